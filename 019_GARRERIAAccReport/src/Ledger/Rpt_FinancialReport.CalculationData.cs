/*
 * Builds the data table of a configurable financial report. For each indicator row in
 * sys_report_formula, it runs that indicator's data-source formulas from REPORTFORMULAVIEW for up
 * to 27 value columns, collects their results in a scratch table, totals them by group key and
 * appends them to the table loaded from report_template. Sources that need the previous year read
 * from the main database when it already holds that year, or else from a second database whose
 * name and connection are derived first; if that connection fails, those sources contribute
 * nothing. When the two currencies differ, each value column gets a C_EXTRA twin. Finally the
 * table is keyed on main_key, TinhCacTruongCongThuc runs, and stored REPORT_DATA amounts are added
 * on.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Business;

namespace GARRERIA.AccReport.Ledger
{
	public partial class Rpt_FinancialReport:GARRERIAReport
	{
		/// <summary>
		/// Must run before anything reads the report table, because it creates C_EXTRA columns,
		/// rebuilds every indicator row and resets the shared DataSet scratch tables tmp,
		/// tmp_extra, tmpTable and tmpTableSum as it goes.
		/// </summary>
		public void CalculationData()
		{
			//---------------------------------------------------
			//Lay so tai khoan nam truoc
			string strDatabaseLastYear = string.Empty;
			// Names of four characters or fewer give no previous-year name, so mDbLastYear is
			// never set here and only sources the main database can serve get values.
			if(GARRERIAMain.DatabaseName.Length>4)
			{
				// Drops the last four characters of the current database name and appends the year
				// before DayStartOfFirstYear, so the previous year's database name has the same
				// stem.
				strDatabaseLastYear = GARRERIAMain.DatabaseName.Substring(0,GARRERIAMain.DatabaseName.Length - 4);
				strDatabaseLastYear += System.Convert.ToString(GARRERIAMain.DayStartOfFirstYear.Year-1);
			}
			try
			{
				if (strDatabaseLastYear != string.Empty)
				{
					// Starts from the MainCNN configuration and then swaps in a connection string
					// that points at the previous year's database.
					mDbLastYear = Microsoft.Practices.EnterpriseLibrary.Data.DatabaseFactory.CreateDatabase("MainCNN");

					// Empty SERVERNAME and USERID settings fall back to "(local)" and "sa"; the
					// PASSWORD setting goes through Functions.Decrypt before use.
					string strServerName = GARRERIAMain.Config.AppSettings.Settings["SERVERNAME"].Value;
					if(strServerName == string.Empty)
						strServerName = "(local)";

					string strUserID = GARRERIAMain.Config.AppSettings.Settings["USERID"].Value;
					if(strUserID == string.Empty)
						strUserID = "sa";
					string strPassWord = Base.Utilities.Functions.Decrypt(GARRERIAMain.Config.AppSettings.Settings["PASSWORD"].Value);

					mDbLastYear.SetConnectionString("Database=" + strDatabaseLastYear 
						+ ";Server=" + strServerName
						+ ";User ID=" + strUserID
						+ ";Password=" + strPassWord + ";");

					// Opening and closing at once only tests that the database is reachable. Any
					// exception lands in the catch below.
					System.Data.Common.DbConnection conn = mDbLastYear.CreateConnection();
					conn.Open();
					conn.Close();
				}
			}
			catch (Exception)
			{
				// A null mDbLastYear is the signal every previous-year branch below checks; those
				// sources then load nothing and their columns stay zero.
				mDbLastYear = null;
			}
			//-----------------------------------------------------------------
			group = false;
			grouplist = "";
			// GROUP_FIELD holds the comma-separated column names that split one indicator into
			// several report rows.
			grouplist = Sys_Report_Config .GetConfigValue("GROUP_FIELD").ToString().Trim();

			string strSql;System.Data.Common.DbCommand dbcmd;

			string strCrossTableName = string.Empty;
			// The crosstab column is appended to the group list. If reading the setting or the key
			// column throws, the catch keeps grouplist as it was.
			try
			{
				strCrossTableName = Sys_Report_Config .GetConfigValue("CROSS_TAB_TABLE_NAME").ToString().Trim();
				if (strCrossTableName == "MONTH" || strCrossTableName == "QUATER")
					grouplist += ",MONTH_ID";
				else if (strCrossTableName == "DM_ORGANIZATION_JOB")
					grouplist += ",JOB_ID";
				else
					grouplist = grouplist + "," + GARRERIAMain.TableManager.GetKeyColumn(strCrossTableName) ;
			}
			catch
			{}
			// With an empty GROUP_FIELD the list starts as ",MONTH_ID" or similar; the leading
			// comma is dropped so the parser and the GroupTable key list get clean names.
			if (grouplist.StartsWith(","))
			{
				grouplist = grouplist.Substring(1,grouplist.Length - 1);
			}
			grouplistarray = Base.Utilities.FunctionsBase.ParseString(grouplist);

			// 27 matches the C1..C27 (and C_EXTRA1..C_EXTRA27) lists passed to GroupTable below;
			// changing one means changing the others.
			numColumns = 27;
			NewForList = new ArrayList();
			MaSoList = new ArrayList();

			// The report_template rows loaded under Template_Table_Tmp serve as dtReport. Every
			// indicator row below is appended to it, and tmpTable clones its schema.
			GARRERIAMain.DbMain.LoadDataSet (GARRERIAMain.DbMain.GetSqlStringCommand( @"select * from report_template" ), DataSet, Template_Table_Tmp);
			DataTable dtReport = DataSet.Tables[Template_Table_Tmp];
			// Every later read or write of a C_EXTRA column sits behind this same currency test,
			// because the columns exist only when it is true.
			if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency)
			{
				for(int i=1; i<=numColumns; i++)
				{
					DataColumn dColumn = new DataColumn("C_EXTRA" + i, System.Type.GetType("System.Decimal"));
					dColumn.DefaultValue = 0;
					dtReport.Columns.Add(dColumn);
				}
			}
			
			// Formula rows come ordered by pr_key. The per-column DataView below re-sorts them by
			// operator.
			strSql = "select * from REPORTFORMULAVIEW where report_id=" + GARRERIAMain.BuildParameterName("REPORT_ID") + " order by pr_key";

			dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(dbcmd,"REPORT_ID",System.Data.DbType.String,Report_ID);
			System.Data.DataTable dtCongThuc = GARRERIAMain.DbMain.LoadDataTable(dbcmd,"CONGTHUC");

			strSql = "select * from sys_report_formula where report_id=" + GARRERIAMain.BuildParameterName("REPORT_ID") + " order by ID_FIELD";
			dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(dbcmd,"REPORT_ID",System.Data.DbType.String,Report_ID);
			System.Data.DataTable dtChitieu = GARRERIAMain.DbMain.LoadDataTable(dbcmd,"CHITIEU");
			// Each indicator produces either computed rows (empty ROW_FORMULA) or one zero row
			// left for TinhCacTruongCongThuc, which runs only after this loop ends.
			foreach(System.Data.DataRow drChitieu in dtChitieu.Rows)
			{
				string strIDField = drChitieu["ID_FIELD"].ToString().Trim();
				string strRowFormula = drChitieu["ROW_FORMULA"].ToString().Trim();
				
				if(strRowFormula.Length == 0)
				{
					DataRow dr;
					// The clone gives the scratch table the same columns as dtReport, including
					// the C_EXTRA columns and their default of 0.
					DataTable dtNghiepVu = dtReport.Clone();
					dtNghiepVu.TableName = "tmpTable";
					// DataSet.Tables.Add fails if a table of the same name is already present. The
					// previous indicator leaves tmpTable in place, so it is removed first.
					if (DataSet.Tables["tmpTable"]!=null)
					{
						Base.Utilities.Functions.ClearTable(DataSet.Tables["tmpTable"]);
						DataSet.Tables.Remove("tmpTable");
					}
					DataSet.Tables.Add(dtNghiepVu);

					DataView dv;
					//-------------------------------------------------------------------------
					for(int i=1; i<= numColumns; i++)
					{
						// Picks the formula rows for this indicator and value column i. Each row
						// found loads its result into tmp, which the code further down turns into
						// rows of tmpTable.
						dv = new DataView(dtCongThuc, "id_field='" + strIDField.Trim() + "' and column_no=" + i.ToString().Trim(),"operator",DataViewRowState.CurrentRows);
						foreach(DataRowView dr1 in dv)
						{
							string strDataSourceColumn = dr1["datasource_id"].ToString().Trim();
							string strOperator = dr1["operator"].ToString().Trim();
							// The direct cast needs a non-null sqlstring on every formula row;
							// DBNull would throw an InvalidCastException.
							string strChitieuSql = ((string) dr1["sqlstring"]).Trim();
							if (strDataSourceColumn == "000000")
							{
								//CHI TIEU VE DOANH THU, CHI PHI
								string strSqlTamTT = "select top 1 "  + Convert.ToString((Decimal) dr1["fix_value"], ci) + 
									" as tong_renbevan from SYS_DATASOURCE";
								// A fixed value is turned into a one-row result named tong_renbevan,
								// so it goes through the same "tmp" path as query results.
								GARRERIAMain.DbMain.LoadDataSet (GARRERIAMain.DbMain.GetSqlStringCommand( strSqlTamTT ), DataSet, "tmp");
							}
							else if (strDataSourceColumn == "KT0901" || strDataSourceColumn == "KT0902" || strDataSourceColumn == "KT0903" || strDataSourceColumn == "KT0904" || strDataSourceColumn == "KT0905" || strDataSourceColumn == "KT0906" || strDataSourceColumn == "KT0911" || strDataSourceColumn == "KT0912" || strDataSourceColumn == "KT0913" || strDataSourceColumn == "KT0914" || strDataSourceColumn == "KT0915" || strDataSourceColumn == "KT0916")
							{
								//TIM SO DU CO
								TinhCno(strChitieuSql, strDataSourceColumn, strOperator);
							}
							else if (strDataSourceColumn == "TSCD01" || strDataSourceColumn == "TSCD02" || strDataSourceColumn == "TSCD03" || strDataSourceColumn == "TSCD04" || strDataSourceColumn == "TSCD05" || strDataSourceColumn == "TSCD08" || strDataSourceColumn == "TSCD09" || strDataSourceColumn == "TSCD14" || strDataSourceColumn == "TSCD10")
							{
								// TinhCno and TinhTSCD get the operator as well. Only rows they
								// leave in the tmp table are counted further down.
								TinhTSCD(dr1.Row, strChitieuSql, strDataSourceColumn, strOperator);
							}
							else if (strDataSourceColumn == "KT0001" || strDataSourceColumn == "KT0002")
							{
								// KT0001/KT0002 use the current year's start date against the main
								// database.
								TinhSoDu(GARRERIAMain.DbMain, drChitieu, strDataSourceColumn, strChitieuSql, ReportPeriod.DayStartOfCurrentYear);
							}
							else if (strDataSourceColumn == "KT2001" || strDataSourceColumn == "KT2002")
							{
								// The main database holds the previous year only when the current
								// year is later than the first year. Otherwise the previous-year
								// database is used if it connected, and if it did not, nothing is
								// loaded.
								if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
								{
									TinhSoDu(GARRERIAMain.DbMain, drChitieu, strDataSourceColumn, strChitieuSql, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
								}
								else if (mDbLastYear != null)
								{
									TinhSoDu(mDbLastYear, drChitieu, strDataSourceColumn, strChitieuSql, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
								}
							}
							else if (strDataSourceColumn == "SL0001" || strDataSourceColumn == "SL0002")
							{
								TinhSoDuSL(GARRERIAMain.DbMain, drChitieu, strDataSourceColumn, strChitieuSql, ReportPeriod.DayStartOfCurrentYear);
							}
							else if (strDataSourceColumn == "SL2001" || strDataSourceColumn == "SL2002")
							{
								// Same previous-year routing as for KT2001/KT2002, but through
								// TinhSoDuSL.
								if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
								{
									TinhSoDuSL(GARRERIAMain.DbMain, drChitieu, strDataSourceColumn, strChitieuSql, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
								}
								else if (mDbLastYear != null)
								{
									TinhSoDuSL(mDbLastYear, drChitieu, strDataSourceColumn, strChitieuSql, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
								}
							}
							else if (strDataSourceColumn == "VT0000" || strDataSourceColumn == "VT0100")
							{
								// VT0000 and VT0100 differ only in the start date (current year or
								// one year earlier); both query the main database.
								if (strDataSourceColumn == "VT0000")
								{
									//ton kho
									TinhTonkho(GARRERIAMain.DbMain, drChitieu, strChitieuSql, ReportPeriod.DayStartOfCurrentYear);
								}
								else
								{
									//ton kho nam truoc
									TinhTonkho(GARRERIAMain.DbMain, drChitieu, strChitieuSql, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
								}
							}
							else if (strDataSourceColumn == "VT0010" || strDataSourceColumn == "VT0110")
							{
								// VT0010 and VT0110 mirror the VT0000/VT0100 pair but go through
								// TinhRenbevanTonkho.
								if (strDataSourceColumn == "VT0010")
								{
									//ton kho
									TinhRenbevanTonkho(GARRERIAMain.DbMain, drChitieu, strChitieuSql, ReportPeriod.DayStartOfCurrentYear);
								}
								else
								{
									//ton kho nam truoc
									TinhRenbevanTonkho(GARRERIAMain.DbMain, drChitieu, strChitieuSql, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
								}
							}
							else
							{
								// ParseString turns the formula's SQL template into a query for
								// this indicator; an empty result means nothing is loaded for this
								// source.
								string strSqlTam = ParseString(drChitieu,strDataSourceColumn, strChitieuSql );
								if(strSqlTam != string.Empty)
								{
									// These source IDs are served by the previous year's data,
									// with the same main-or-last-year database routing as KT2001.
									if (strDataSourceColumn == "KT2003" || strDataSourceColumn == "KT2004" || strDataSourceColumn == "KT2005" || strDataSourceColumn == "KT2006" || strDataSourceColumn == "KT2007" || strDataSourceColumn == "KT2008" || strDataSourceColumn == "VT1100" || strDataSourceColumn == "VT1110" || strDataSourceColumn == "VT1105" || strDataSourceColumn == "VT1115" || strDataSourceColumn == "VT1125" || strDataSourceColumn == "VT1135" || strDataSourceColumn == "VT2100" || strDataSourceColumn == "VT2110" || strDataSourceColumn == "VT2105" || strDataSourceColumn == "VT2115" || strDataSourceColumn == "VT2125" || strDataSourceColumn == "VT2135" || strDataSourceColumn == "VT1101" || strDataSourceColumn == "VT1111" || strDataSourceColumn == "VT1106" || strDataSourceColumn == "VT1116" || strDataSourceColumn == "VT1126" || strDataSourceColumn == "VT1136" || strDataSourceColumn == "VT2101" || strDataSourceColumn == "VT2111" || strDataSourceColumn == "VT2106" || strDataSourceColumn == "VT2116" || strDataSourceColumn == "VT2126" || strDataSourceColumn == "VT2136" || strDataSourceColumn == "VT1102" || strDataSourceColumn == "VT1112" || strDataSourceColumn == "VT1107" || strDataSourceColumn == "VT1117" || strDataSourceColumn == "VT1127" || strDataSourceColumn == "VT1137" || strDataSourceColumn == "VT2102" || strDataSourceColumn == "VT2112" || strDataSourceColumn == "VT2107" || strDataSourceColumn == "VT2117" || strDataSourceColumn == "VT2127" || strDataSourceColumn == "VT2137" || strDataSourceColumn == "VT1103" || strDataSourceColumn == "VT1113" || strDataSourceColumn == "VT1108" || strDataSourceColumn == "VT1118" || strDataSourceColumn == "VT1128" || strDataSourceColumn == "VT1138" || strDataSourceColumn == "VT2103" || strDataSourceColumn == "VT2113" || strDataSourceColumn == "VT2108" || strDataSourceColumn == "VT2118" || strDataSourceColumn == "VT2128" || strDataSourceColumn == "VT2138")
									{
										if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
										{
											GARRERIAMain.DbMain.LoadDataSet (GARRERIAMain.DbMain.GetSqlStringCommand( strSqlTam ), DataSet, "tmp");
										}
										else if (mDbLastYear != null)
										{
											mDbLastYear.LoadDataSet (mDbLastYear.GetSqlStringCommand( strSqlTam ), DataSet, "tmp");
										}
									}
									else
									{
										GARRERIAMain.DbMain.LoadDataSet (GARRERIAMain.DbMain.GetSqlStringCommand( strSqlTam ), DataSet, "tmp");
									}
								}

								if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency)
								{
									// The amount column is switched to its second-currency twin.
									// For example "SUM(AMOUNT)" becomes "SUM(AMOUNT_EXTRA)", while
									// "SUM(FIXED_AMOUNT)" first becomes "SUM(FIXED_AMOUNT_EXTRA)"
									// and is then changed back by the second Replace.
									string strSqlTamExtra = ParseString(drChitieu,strDataSourceColumn, strChitieuSql).Replace("AMOUNT)","AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA","FIXED_AMOUNT");
									if(strSqlTamExtra != string.Empty)
									{
										// For the second-currency query only KT2003 through KT2008
										// are routed to the previous year's database; every other
										// ID, the VT ones included, reads the main database.
										if (strDataSourceColumn == "KT2003" || strDataSourceColumn == "KT2004" || strDataSourceColumn == "KT2005" || strDataSourceColumn == "KT2006" || strDataSourceColumn == "KT2007" || strDataSourceColumn == "KT2008")
										{
											if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
											{
												GARRERIAMain.DbMain.LoadDataSet (GARRERIAMain.DbMain.GetSqlStringCommand( strSqlTamExtra ), DataSet, "tmp_extra");
											}
											else if (mDbLastYear != null)
											{
												mDbLastYear.LoadDataSet (mDbLastYear.GetSqlStringCommand( strSqlTamExtra ), DataSet, "tmp_extra");
											}
										}
										else
										{
											GARRERIAMain.DbMain.LoadDataSet (GARRERIAMain.DbMain.GetSqlStringCommand( strSqlTamExtra ), DataSet, "tmp_extra");
										}
									}
								}
							}

							// tmp exists only if a branch above loaded something. Each of its rows
							// becomes one scratch row carrying its amount in column i alone.
							if (DataSet.Tables["tmp"]!=null)
							{
								foreach(DataRow drNghiepVu in DataSet.Tables["tmp"].Rows)
								{
									dr = dtNghiepVu.NewRow();
									dr["main_key"] = "";
									string sKey = string.Empty;
					
									// With APPLY_ALL_ROWS set, no group values enter the key, so
									// every result row of this indicator gets main_key equal to
									// ID_FIELD and they all total into one row.
									if((Int16)drChitieu["APPLY_ALL_ROWS"]==0)
									{
										for(int j=0; j<grouplistarray.Length;j++)
										{
											// sKey ends as the padded earlier values plus the last
											// value unpadded. With groups ACCOUNT_ID,MONTH_ID and
											// values "111","01": sKey is "111" and then
											// "111_________01", while main_key becomes
											// "111_________01__________" before ID_FIELD is
											// appended.
											sKey = dr["main_key"]+ drNghiepVu[grouplistarray[j]].ToString().Trim();
											dr["main_key"] = dr["main_key"] + drNghiepVu[grouplistarray[j]].ToString().Trim().PadRight(12,'_');
											dr[grouplistarray[j]] = drNghiepVu[grouplistarray[j]].ToString().Trim();
										}
									}
									dr["main_key"] = dr["main_key"] + strIDField;
									dr["ID_FIELD"]=strIDField;
									if (sKey!=string.Empty)
										dr["LIST_ORDER"]=sKey;
									else
										dr["LIST_ORDER"] =  drChitieu["LIST_ORDER"].ToString().Trim();
									dr["DESCRIPTION"] =  string.Empty;
									dr["font_bold"] = (Int16)drChitieu["font_bold"];
									dr["visible"] = (Int16)drChitieu["visible"];
									dr["POSITIVE_RESULT"] = drChitieu["POSITIVE_RESULT"] ;
									dr["ROW_FORMULA"] = strRowFormula;

									// All C columns start at 0 so that the column-wise totals in
									// GroupTable add only column i from this row.
									for(int j=1; j<=numColumns; j++)
									{
										dr["C" + j.ToString().Trim()] = 0;
									}
									// A DBNull amount leaves column i at 0 instead of failing the
									// decimal totals.
									if (drNghiepVu["tong_renbevan"] != DBNull.Value)
										dr["C" + i.ToString().Trim()] = drNghiepVu["tong_renbevan"];
									if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency)
									{
										// Not every query returns tong_renbevan_extra, so the column
										// is checked before it is read.
										if (drNghiepVu.Table.Columns.IndexOf("TONG_RENBEVAN_EXTRA")>=0 && drNghiepVu["tong_renbevan_extra"] != DBNull.Value)
											dr["C_EXTRA" + i.ToString().Trim()] = drNghiepVu["tong_renbevan_extra"];
									}

									dtNghiepVu.Rows.Add(dr);
								}
								// Clearing and removing tmp means the next formula row or column
								// starts without a tmp table and does not count these results
								// twice.
								Base.Utilities.Functions.ClearTable(DataSet.Tables["tmp"]);
								DataSet.Tables.Remove("tmp");
							}

							// Second-currency results become separate scratch rows with the same
							// key layout, so the totals combine them with the main-currency rows.
							if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency && DataSet.Tables["tmp_extra"]!=null)
							{
								foreach(DataRow drNghiepVu in DataSet.Tables["tmp_extra"].Rows)
								{
									dr = dtNghiepVu.NewRow();
									dr["main_key"] = "";
									string sKey = string.Empty;
					
									if((Int16)drChitieu["APPLY_ALL_ROWS"]==0)
									{
										for(int j=0; j<grouplistarray.Length;j++)
										{
											sKey = dr["main_key"]+ drNghiepVu[grouplistarray[j]].ToString().Trim();
											// The second-currency key pads to 12 as well. Its rows
											// therefore get the same main_key as the
											// main-currency rows for the same group values when
											// grouping applies.
											dr["main_key"] = dr["main_key"] + drNghiepVu[grouplistarray[j]].ToString().Trim().PadRight(12,'_');
											dr[grouplistarray[j]] = drNghiepVu[grouplistarray[j]].ToString().Trim();
										}
									}
									dr["main_key"] = dr["main_key"] + strIDField;
									dr["ID_FIELD"]=strIDField;
									if (sKey!=string.Empty)
										dr["LIST_ORDER"]=sKey;
									else
										dr["LIST_ORDER"] =  drChitieu["LIST_ORDER"].ToString().Trim();
									dr["DESCRIPTION"] =  string.Empty;
									dr["font_bold"] = (Int16)drChitieu["font_bold"];
									dr["visible"] = (Int16)drChitieu["visible"];
									dr["POSITIVE_RESULT"] = drChitieu["POSITIVE_RESULT"] ;
									dr["ROW_FORMULA"] = strRowFormula;

									for(int j=1; j<=numColumns; j++)
									{
										dr["C_EXTRA" + j.ToString().Trim()] = 0;
									}
									// In the second-currency result the amount column is still
									// named tong_renbevan, and it goes into C_EXTRA for column i.
									if (drNghiepVu["tong_renbevan"] != DBNull.Value)
										dr["C_EXTRA" + i.ToString().Trim()] = drNghiepVu["tong_renbevan"];

									dtNghiepVu.Rows.Add(dr);
								}
								// Removed for the same reason as tmp: a later source must not see
								// these rows again.
								Base.Utilities.Functions.ClearTable(DataSet.Tables["tmp_extra"]);
								DataSet.Tables.Remove("tmp_extra");
							}
						}
					}
					//----------------------------------------
					if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency)
					{
						// An empty group list would give a key list starting with a comma, so only
						// ID_FIELD,MAIN_KEY are passed in that case.
						if(grouplist == string.Empty)
						{
							Base.Utilities.Functions.GroupTable(DataSet, "tmpTable","tmpTableSum",
								"ID_FIELD,MAIN_KEY",
								"C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27,C_EXTRA1,C_EXTRA2,C_EXTRA3,C_EXTRA4,C_EXTRA5,C_EXTRA6,C_EXTRA7,C_EXTRA8,C_EXTRA9,C_EXTRA10,C_EXTRA11,C_EXTRA12,C_EXTRA13,C_EXTRA14,C_EXTRA15,C_EXTRA16,C_EXTRA17,C_EXTRA18,C_EXTRA19,C_EXTRA20,C_EXTRA21,C_EXTRA22,C_EXTRA23,C_EXTRA24,C_EXTRA25,C_EXTRA26,C_EXTRA27");
						}
						else
						{
							// The C_EXTRA columns are in the total list only in this currency
							// branch, because they exist only when the currencies differ.
							Base.Utilities.Functions.GroupTable(DataSet, "tmpTable","tmpTableSum",
								grouplist + ",ID_FIELD,MAIN_KEY",
								"C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27,C_EXTRA1,C_EXTRA2,C_EXTRA3,C_EXTRA4,C_EXTRA5,C_EXTRA6,C_EXTRA7,C_EXTRA8,C_EXTRA9,C_EXTRA10,C_EXTRA11,C_EXTRA12,C_EXTRA13,C_EXTRA14,C_EXTRA15,C_EXTRA16,C_EXTRA17,C_EXTRA18,C_EXTRA19,C_EXTRA20,C_EXTRA21,C_EXTRA22,C_EXTRA23,C_EXTRA24,C_EXTRA25,C_EXTRA26,C_EXTRA27");
						}
					}
					else
					{	
						if(grouplist == string.Empty)
						{
							Base.Utilities.Functions.GroupTable(DataSet, "tmpTable","tmpTableSum",
								"ID_FIELD,MAIN_KEY",
								"C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27");
						}
						else
						{
							Base.Utilities.Functions.GroupTable(DataSet, "tmpTable","tmpTableSum",
								grouplist + ",ID_FIELD,MAIN_KEY",
								"C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27");
						}
					}
					//---------------------------------------
					foreach(DataRow drSum in DataSet.Tables["tmpTableSum"].Rows)
					{
						DataRow newRow = dtReport.NewRow();
						newRow.ItemArray = (Object[]) drSum.ItemArray.Clone();
						newRow["main_key"] = drSum["main_key"];
						newRow["ID_FIELD"] = strIDField;
						newRow["ORDER_FIELD"] = drChitieu["ORDER_FIELD"].ToString().Trim();
						newRow["DESCRIPTION"] = string.Empty;
						newRow["font_bold"] = (Int16)drChitieu["font_bold"];
						newRow["visible"] = (Int16)drChitieu["visible"];
						newRow["POSITIVE_RESULT"] = drChitieu["POSITIVE_RESULT"] ;
						newRow["ROW_FORMULA"] = strRowFormula;
						// POSITIVE_RESULT 1 clamps negative totals to zero per column. For example
						// C3 = -150 becomes 0, while C4 = 80 stays 80.
						Int16 iInt = (Int16)drChitieu["POSITIVE_RESULT"];
						if (iInt == 1)
						{
							for(int j=1; j<=numColumns; j++)
							{
								if ((decimal) newRow["C" + j.ToString().Trim()] < 0)
									newRow["C" + j.ToString().Trim()] = 0;
								if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency)
								{
									if ((decimal) newRow["C_EXTRA" + j.ToString().Trim()] < 0)
										newRow["C_EXTRA" + j.ToString().Trim()] = 0;
								}
							}
						}

						dtReport.Rows.Add(newRow);
					}
					// An indicator with no data still gets one zero row keyed by its ID_FIELD, so
					// later lookups and formulas find it.
					if (DataSet.Tables["tmpTableSum"].Rows.Count == 0)
					{
						DataRow newRow = dtReport.NewRow();
						newRow["main_key"] = strIDField;
						newRow["ID_FIELD"] = strIDField;
						newRow["ORDER_FIELD"] = drChitieu["ORDER_FIELD"].ToString().Trim();
						newRow["DESCRIPTION"] = string.Empty;
						newRow["font_bold"] = (Int16)drChitieu["font_bold"];
						newRow["visible"] = (Int16)drChitieu["visible"];
						newRow["POSITIVE_RESULT"] = drChitieu["POSITIVE_RESULT"] ;
						newRow["ROW_FORMULA"] = strRowFormula;
						for(int j=1; j<=numColumns; j++)
						{
							newRow["C" + j.ToString().Trim()] = 0;
							if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency)
							{
								newRow["C_EXTRA" + j.ToString().Trim()] = 0;
							}
						}

						dtReport.Rows.Add(newRow);
					}
					dtReport.AcceptChanges();

					// tmpTable is emptied but kept; the next indicator removes it before adding
					// its fresh clone. tmpTableSum is removed so GroupTable can build it again.
					DataSet.Tables["tmpTable"].Clear();
					Base.Utilities.Functions.ClearTable(DataSet.Tables["tmpTableSum"]);
					DataSet.Tables.Remove("tmpTableSum");
				}
				else
				{
					// Formula rows get only their layout fields and zero values here; their
					// amounts are not computed in this loop.
					DataRow dr;
					dr = dtReport.NewRow();
					dr["main_key"] = strIDField;
					dr["ID_FIELD"] = strIDField;
					dr["ORDER_FIELD"] = drChitieu["ORDER_FIELD"].ToString().Trim();
					dr["DESCRIPTION"] = string.Empty;
					dr["font_bold"] = (Int16)drChitieu["font_bold"];
					dr["visible"] = (Int16)drChitieu["visible"];
					dr["POSITIVE_RESULT"] = drChitieu["POSITIVE_RESULT"] ;
					dr["ROW_FORMULA"] = strRowFormula;
					for(int i=1; i<=numColumns; i++)
					{
						dr["C" + i.ToString().Trim()] = 0;
						if(GARRERIAMain.MainCurrency!=GARRERIAMain.SecondCurrency)
						{
							dr["C_EXTRA" + i.ToString().Trim()] = 0;
						}
					}
					dtReport.Rows.Add(dr);
					dtReport.AcceptChanges();
				}
			}
			dtChitieu.Clear();
			//-----------------------------------------------------------------
			dtReport.PrimaryKey = new DataColumn[] {
				dtReport.Columns["main_key"]};
			// Runs once, after every indicator row is present and the table is keyed on main_key.
			TinhCacTruongCongThuc();

			DataTable dmOrgTable = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION","ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");

			// Only REPORT_DATA rows for exactly this DayStart and DayEnd, this report and the
			// active organizations filter are added on.
			strSql = @"SELECT * FROM REPORT_DATA WHERE DAY_START = " + Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + @" and DAY_END=" + Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + @" and report_id=" + GARRERIAMain.BuildParameterName("REPORT_ID") + " and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain,dmOrgTable);
			dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(dbcmd,"REPORT_ID",System.Data.DbType.String,Report_ID);
			DataTable dt_SourceData = GARRERIAMain.DbMain.LoadDataTable(dbcmd,"report_data");
			foreach(DataRow drSource in dt_SourceData.Rows)
			{
				//tim
				DataRow drTarget = dtReport.Rows.Find(drSource["ID_FIELD"]);
				if (drTarget != null)
				{
					// Stored amounts are added to the computed ones, not substituted for them.
					// Only C1..C27 are touched, and both values must be non-null decimals for the
					// casts to succeed.
					drTarget["C1"] = (decimal) drTarget["C1"] + (decimal) drSource["C1"];
					drTarget["C2"] = (decimal) drTarget["C2"] + (decimal) drSource["C2"];
					drTarget["C3"] = (decimal) drTarget["C3"] + (decimal) drSource["C3"];
					drTarget["C4"] = (decimal) drTarget["C4"] + (decimal) drSource["C4"];
					drTarget["C5"] = (decimal) drTarget["C5"] + (decimal) drSource["C5"];
					drTarget["C6"] = (decimal) drTarget["C6"] + (decimal) drSource["C6"];
					drTarget["C7"] = (decimal) drTarget["C7"] + (decimal) drSource["C7"];
					drTarget["C8"] = (decimal) drTarget["C8"] + (decimal) drSource["C8"];
					drTarget["C9"] = (decimal) drTarget["C9"] + (decimal) drSource["C9"];
					drTarget["C10"] = (decimal) drTarget["C10"] + (decimal) drSource["C10"];
					drTarget["C11"] = (decimal) drTarget["C11"] + (decimal) drSource["C11"];
					drTarget["C12"] = (decimal) drTarget["C12"] + (decimal) drSource["C12"];
					drTarget["C13"] = (decimal) drTarget["C13"] + (decimal) drSource["C13"];
					drTarget["C14"] = (decimal) drTarget["C14"] + (decimal) drSource["C14"];
					drTarget["C15"] = (decimal) drTarget["C15"] + (decimal) drSource["C15"];
					drTarget["C16"] = (decimal) drTarget["C16"] + (decimal) drSource["C16"];
					drTarget["C17"] = (decimal) drTarget["C17"] + (decimal) drSource["C17"];
					drTarget["C18"] = (decimal) drTarget["C18"] + (decimal) drSource["C18"];
					drTarget["C19"] = (decimal) drTarget["C19"] + (decimal) drSource["C19"];
					drTarget["C20"] = (decimal) drTarget["C20"] + (decimal) drSource["C20"];
					drTarget["C21"] = (decimal) drTarget["C21"] + (decimal) drSource["C21"];
					drTarget["C22"] = (decimal) drTarget["C22"] + (decimal) drSource["C22"];
					drTarget["C23"] = (decimal) drTarget["C23"] + (decimal) drSource["C23"];
					drTarget["C24"] = (decimal) drTarget["C24"] + (decimal) drSource["C24"];
					drTarget["C25"] = (decimal) drTarget["C25"] + (decimal) drSource["C25"];
					drTarget["C26"] = (decimal) drTarget["C26"] + (decimal) drSource["C26"];
					drTarget["C27"] = (decimal) drTarget["C27"] + (decimal) drSource["C27"];
					drTarget.EndEdit();
				}
			}
			// Commits the added amounts so the table holds no pending row changes.
			dtReport.AcceptChanges();
		}
	}
}
