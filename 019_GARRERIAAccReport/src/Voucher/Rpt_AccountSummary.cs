/*
 * Builds an account summary table in which each account gets rows tagged by DATA_TYPE: '01'
 * opening position, '02' period movements per contra account, '03' period totals, '04' totals from
 * DayStartOfCurrentYear to DayEnd, and '05' closing position. CalculateReport adds the results of
 * a series of grouped SQL queries to the inherited DataSet table named by Template_Table_Tmp. It
 * can cut account ids to three characters, regroups the rows, nets the '01' and '05' rows by each
 * account's balance type, and fills the display columns. Prepare runs the base preparation, sorts
 * by DATA_TYPE and refreshes the report. The only state this class adds is the flag passed to the
 * constructor.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Voucher
{
	/// <summary>
	/// Because the class is marked [Serializable], its fields, mAccountLevel1 included, are part of
	/// its serialized state.
	/// </summary>
	[Serializable]
	public class Rpt_AccountSummary : GARRERIAReport
	{
		/// <summary>
		/// When true, ACCOUNT_ID and ACCOUNT_ID_CONTRA are cut to their first three characters
		/// before grouping, so sub-accounts that share a three-character prefix roll up into one
		/// line.
		/// </summary>
		private bool mAccountLevel1;
		/// <summary>
		/// Hands the report code and main object to the base report; the third argument only sets
		/// mAccountLevel1.
		/// </summary>
		public Rpt_AccountSummary(string ma_baocao, GARRERIAMain garreriaMain, bool accountlevel1)
			: base(ma_baocao, garreriaMain)
		{
			mAccountLevel1 = accountlevel1;
		}

		//**------------------**---------------------------------------------------
		//** CALCULATE THE REPORT;
		//**------------------**---------------------------------------------------
		public override void CalculateReport()
		{
		
			// Stored-balance part of the '01' rows: debit-side BALANCE_VIEW entries dated on or
			// before DayStartOfCurrentYear, summed per account. The credit columns come out as
			// SUM(x*0), so every query returns the same six amount columns and each row carries
			// its amount on one side only.
			string sqlstr = "select '01' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG * 0) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT " +
				" from BALANCE_VIEW where DEBIT_CREDIT='DEB' and " + FilterString +
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " group by ACCOUNT_ID";
			System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			// Each LoadDataSet call adds its rows to the same Template_Table_Tmp table, and
			// nothing is merged before the grouping step further down, so one account can hold
			// several rows per DATA_TYPE at this point.
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Same stored balance for credit-side entries, with the debit columns zero.
			sqlstr = "select '01' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT " +
				" from BALANCE_VIEW where DEBIT_CREDIT='CRD' and " + FilterString +
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// The two balance queries are repeated under DATA_TYPE '05' because the closing
			// position also starts from the stored balance; its ledger part is added below.
			sqlstr = "select '05' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG * 0) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT " +
				" from BALANCE_VIEW where DEBIT_CREDIT='DEB' and " + FilterString +
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			sqlstr = "select '05' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT " +
				" from BALANCE_VIEW where DEBIT_CREDIT='CRD' and " + FilterString +
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Ledger part of the '01' rows: entries from DayStartOfFirstYear up to but excluding
			// DayStart. Together with the '01' balance rows above, this gives the position as at
			// DayStart.
			sqlstr = "select '01' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG * 0) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='DEB' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(base.ReportPeriod.DayStart) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			sqlstr = "select '01' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='CRD' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE < " + Functions.ParseDate(base.ReportPeriod.DayStart) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Ledger part of the '05' rows: same start date, but through DayEnd inclusive, so the
			// period is counted. Example: a debit balance of 1000, 200 debit before DayStart and
			// 50 credit in the period give '01' debit 1200 and '05' debit 1200 with credit 50,
			// before netting.
			sqlstr = "select '05' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG * 0) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='DEB' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			sqlstr = "select '05' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='CRD' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) + " and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// '04' rows: movements from DayStartOfCurrentYear through DayEnd, per account and
			// side.
			sqlstr = "select '04' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG * 0) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='DEB' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) + 
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			sqlstr = "select '04' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='CRD' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear) +
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// '03' rows: movements inside the report period only, DayStart to DayEnd.
			sqlstr = "select '03' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG * 0) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='DEB' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) +
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			sqlstr = "select '03' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='CRD' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + 
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


			// '02' rows: period movements split by contra account and grouped on both ids. These
			// are the only queries where ACCOUNT_ID_CONTRA comes from the data and not from an
			// empty literal.
			sqlstr = "select '02' AS DATA_TYPE,ACCOUNT_ID, ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT*0) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG * 0) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='DEB' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) +
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID,ACCOUNT_ID_CONTRA";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			sqlstr = "select '02' AS DATA_TYPE,ACCOUNT_ID, ACCOUNT_ID_CONTRA, " +
				"SUM(AMOUNT*0) AS AMOUNT_DEBIT, SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXTRA_DEBIT, " +
				" SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_ORIG) " +
				"AS AMOUNT_ORIG_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA_CREDIT " +
				" from LEDGER_VIEW where DEBIT_CREDIT='CRD' and " + FilterString +
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + 
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " group by ACCOUNT_ID,ACCOUNT_ID_CONTRA";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Zero-valued '01' row for each DM_ACCOUNT account with any filtered ledger entry
			// between DayStartOfFirstYear and DayEnd. It makes sure an opening row exists for an
			// account whose only activity lies inside the period, since the ledger '01' query
			// returns nothing for it. Here FilterString is applied inside the EXISTS subquery on
			// LEDGER_VIEW.
			sqlstr = "select '01' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"0 AS AMOUNT_DEBIT, 0 AS AMOUNT_ORIG_DEBIT, 0 AS AMOUNT_EXTRA_DEBIT, " +
				" 0 AS AMOUNT_CREDIT, 0 " +
				"AS AMOUNT_ORIG_CREDIT, 0 AS AMOUNT_EXTRA_CREDIT " +
				" from DM_ACCOUNT WHERE EXISTS(SELECT 'TRUE' FROM LEDGER_VIEW WHERE LEDGER_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID  "+
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) + 
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + 
				" AND " + FilterString+")";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			// Matching zero '05' row for the same accounts, so those accounts also get a closing
			// row.
			sqlstr = "select '05' AS DATA_TYPE,ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA, " +
				"0 AS AMOUNT_DEBIT, 0 AS AMOUNT_ORIG_DEBIT, 0 AS AMOUNT_EXTRA_DEBIT, " +
				" 0 AS AMOUNT_CREDIT, 0 " +
				"AS AMOUNT_ORIG_CREDIT, 0 AS AMOUNT_EXTRA_CREDIT " +
				" from DM_ACCOUNT WHERE EXISTS(SELECT 'TRUE' FROM LEDGER_VIEW WHERE LEDGER_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID  "+
				" and TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear) + 
				" and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) +
				" AND " + FilterString+")";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			if (mAccountLevel1)
			{
				// Trims each id and then cuts it to three characters. Ids of three characters or
				// fewer are left as stored, without trimming. Example: "1311" becomes "131", while
				// "131" and an empty contra stay unchanged.
				foreach (DataRow irow in DataSet.Tables[Template_Table_Tmp].Rows)
				{
					if (irow["ACCOUNT_ID_CONTRA"].ToString().Trim().Length>3)
						irow["ACCOUNT_ID_CONTRA"] = irow["ACCOUNT_ID_CONTRA"].ToString().Trim().Substring(0,3);
					if (irow["ACCOUNT_ID"].ToString().Trim().Length>3)
						irow["ACCOUNT_ID"] = irow["ACCOUNT_ID"].ToString().Trim().Substring(0,3);
					irow.EndEdit();
				}
			}
			
		
			// Collapses rows that share DATA_TYPE, ACCOUNT_ID and ACCOUNT_ID_CONTRA, with the six
			// amount columns as value columns, and writes the result back into the same table. The
			// netting loop below reads both the debit and credit sides from one '01' or '05' row,
			// so it depends on this step running first.
			Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp,Template_Table_Tmp,"DATA_TYPE,ACCOUNT_ID,ACCOUNT_ID_CONTRA",
				"AMOUNT_DEBIT,AMOUNT_ORIG_DEBIT,AMOUNT_EXTRA_DEBIT,AMOUNT_CREDIT,AMOUNT_ORIG_CREDIT,AMOUNT_EXTRA_CREDIT");
			// The display columns are added after grouping, and rows already in the table take the
			// defaults: 0 for FONT_BOLD and an empty DESCRIPTION.
			DataColumn dc = new DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
			dc.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
			dc = new DataColumn("DESCRIPTION", Type.GetType("System.String"));
			dc.DefaultValue=string.Empty;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

			// Loads account definitions with no restriction ("1=1"). The table is used both for
			// each row's balance type and for contra-account descriptions.
			DataTable dmAccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE","1=1");
			foreach(DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				string accStr = row["ACCOUNT_ID"].ToString();
				// The balance type is looked up for every row by its ACCOUNT_ID, which is the cut
				// id when mAccountLevel1 is set.
				string _BalanceType = ShareBusiness.Acc.Dm_Account.GetBalanceType(GARRERIAMain,dmAccount,accStr);

				// Only the '01' and '05' rows are netted; the '02', '03' and '04' rows keep debit
				// and credit turnover side by side.
				if (row["DATA_TYPE"].ToString() == "01" || row["DATA_TYPE"].ToString() == "05")
				{
					// For two-sided accounts the net goes to whichever side is positive. Example:
					// debit 500 and credit 800 give amt -300, so debit becomes 0 and credit 300.
					// The original and extra amounts are netted separately, so each pair can land
					// on a different side.
					if (_BalanceType==ShareBusiness.Acc.DebitCredit.DEBCRD)
					{
						decimal amt= ((decimal)row["AMOUNT_DEBIT"]-(decimal)row["AMOUNT_CREDIT"]);
						row["AMOUNT_DEBIT"] = amt>=0?amt:0;
						row["AMOUNT_CREDIT"] = amt>=0?0:amt*-1;
						amt= ((decimal)row["AMOUNT_ORIG_DEBIT"]-(decimal)row["AMOUNT_ORIG_CREDIT"]);
						row["AMOUNT_ORIG_DEBIT"] = amt>=0?amt:0;
						row["AMOUNT_ORIG_CREDIT"] = amt>=0?0:amt*-1;
						amt= ((decimal)row["AMOUNT_EXTRA_DEBIT"]-(decimal)row["AMOUNT_EXTRA_CREDIT"]);
						row["AMOUNT_EXTRA_DEBIT"] = amt>=0?amt:0;
						row["AMOUNT_EXTRA_CREDIT"] = amt>=0?0:amt*-1;
					}
					else if (_BalanceType==ShareBusiness.Acc.DebitCredit.DEB)
					{
						// Debit-type accounts keep the net on the debit side even when it is
						// negative. The debit is computed before the credit is zeroed because the
						// calculation reads the credit.
						row["AMOUNT_DEBIT"] = (decimal)row["AMOUNT_DEBIT"]-(decimal)row["AMOUNT_CREDIT"];
						row["AMOUNT_CREDIT"] = 0;
						row["AMOUNT_ORIG_DEBIT"] = (decimal)row["AMOUNT_ORIG_DEBIT"]-(decimal)row["AMOUNT_ORIG_CREDIT"];
						row["AMOUNT_ORIG_CREDIT"] = 0;
						row["AMOUNT_EXTRA_DEBIT"] = (decimal)row["AMOUNT_EXTRA_DEBIT"]-(decimal)row["AMOUNT_EXTRA_CREDIT"];
						row["AMOUNT_EXTRA_CREDIT"] = 0;
					}
					else
					{
						// Any other balance type is handled as credit-type: the net goes to the
						// credit side, possibly negative, and is computed before the debit column
						// is cleared.
						row["AMOUNT_CREDIT"] = (decimal)row["AMOUNT_CREDIT"]-(decimal)row["AMOUNT_DEBIT"];
						row["AMOUNT_DEBIT"] = 0;
						row["AMOUNT_ORIG_CREDIT"] = (decimal)row["AMOUNT_ORIG_CREDIT"]-(decimal)row["AMOUNT_ORIG_DEBIT"];
						row["AMOUNT_ORIG_DEBIT"] = 0;
						row["AMOUNT_EXTRA_CREDIT"] = (decimal)row["AMOUNT_EXTRA_CREDIT"]-(decimal)row["AMOUNT_EXTRA_DEBIT"];
						row["AMOUNT_EXTRA_DEBIT"] = 0;
					}

				}
				
                // Rows with a contra account (the '02' rows) get their description from dmAccount
                // for that contra id. Other rows get a localized label chosen by DATA_TYPE.
                if(!string.Equals(row["ACCOUNT_ID_CONTRA"].ToString(), string.Empty)) 
					row["DESCRIPTION"] = GARRERIAMain.TableManager.GetRowValue(dmAccount,"DM_ACCOUNT",row["ACCOUNT_ID_CONTRA"].ToString());
				else 
				{
					// These labelled rows are set bold. An '02' row with an empty contra matches
					// no case, so it keeps FONT_BOLD 0 and an empty description.
					switch (row["DATA_TYPE"].ToString()) 
					{
						case "01":
							row["FONT_BOLD"] = 1;
							row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
							break;
						case "03":
							row["FONT_BOLD"] = 1;
							row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH");
							break;
						case "04":
							row["FONT_BOLD"] = 1;
							row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("TONG_PHAT_SINH_LKE");
							break;
						case "05":
							row["FONT_BOLD"] = 1;
							row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
							break;
					}
				}
				row.EndEdit();
			}
			
			// Commits all edits so the rows no longer show as modified.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}

		//**------------------------**-----------------------------------------------------------
		//** CHUẨN BỊ CÁC THAM SỐ ĐỂ CẬP NHẬT LẠI  (CẬP NHẬTLẠI BẢNG Sort_Field, Sort_Direction)
		//**------------------------**-----------------------------------------------------------
		public override void Prepare() 
		{
			// The sort is set after base.Prepare returns and before UpdateReport. DATA_TYPE is a
			// two-character string, so ascending order lists the '01' through '05' blocks in
			// sequence.
			base.Prepare();	
			// Cập nhật lại bộ tham số sắp xếp
			Sort_Field[0] = "DATA_TYPE"; Sort_Direction[0] = "ASC";
			// CẬP NHẬT LẠI BÁO CÁO
			this.UpdateReport();			
		}
	}
}
