/*
 * Builds the rows of a configurable financial report in the template table dt2 and fills their
 * amount columns C1..C27, plus C_EXTRA1..C_EXTRA27 when the main and second currencies differ. It
 * first sets up an optional prior-year database and the list of grouping columns. It then walks
 * each row definition from sys_report_formula. A definition without a ROW_FORMULA runs the
 * per-column datasource queries or helper methods, collects the results in the scratch tables
 * "tmp", "tmp_extra" and "tmpTable", sums them by key, and appends them to dt2; a definition with
 * a ROW_FORMULA gets a zero placeholder row. After the loop dt2 is keyed by main_key,
 * TinhCacTruongCongThuc runs, APPLY_ALL_ROWS values are spread to every row, and matching
 * REPORT_DATA amounts are added on top.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using System.Runtime;
using GARRERIA.AccBusiness;

namespace GARRERIA.AccReport.Ledger
{
    /// <summary>
    /// BCTC
    /// </summary>
    public partial class Rpt_FinancialReport : GARRERIAReport
    {
        /// <summary>
        /// Works entirely through shared fields and DataSet tables rather than a return value; the
        /// result is the rows left in DataSet.Tables[Template_Table_Tmp] (dt2), with mDbLastYear,
        /// grouplist, grouplistarray and grouptable set as side effects that the helper calls below
        /// can see.
        /// </summary>
        public override void CalculateReport()
        {
            #region DAC BIET
            // Stays empty when the database name is too short, and an empty name skips the whole
            // prior-year connection test below.
            string lastYearDbName = string.Empty;
            // Only names longer than four characters are treated as base name plus a
            // four-character suffix; names of four characters or fewer get no prior-year database.
            if (base.GARRERIAMain.DatabaseName.Length > 4)
            {
                // The last four characters are dropped and replaced by the first year's number
                // minus one. A 10-character name keeps its first 6 characters, and the four-digit
                // value of (DayStartOfFirstYear.Year - 1) is appended.
                string casDbName = base.GARRERIAMain.DatabaseName.Substring(0, base.GARRERIAMain.DatabaseName.Length - 4);
                lastYearDbName = casDbName + Convert.ToString(base.GARRERIAMain.DayStartOfFirstYear.Year - 1);
            }
            #region Kiem tra xem CSDL nam ngoai lich trinh su dung trong cau select co tao duoc ko
            try
            {
                if (lastYearDbName != string.Empty)
                {
                    // The database object is created from the "MainCNN" entry only to get a
                    // provider instance; its connection string is replaced on the next lines so
                    // that it points at lastYearDbName.
                    mDbLastYear = DatabaseFactory.CreateDatabase("MainCNN");
                    // An empty setting falls back to a default server; a missing key makes
                    // Settings[...] return null, the .Value access throws, and the catch below
                    // leaves mDbLastYear null.
                    string serverName = base.GARRERIAMain.Config.AppSettings.Settings["SERVERNAME"].Value;
                    if (serverName == string.Empty)
                    {
                        serverName = "(local)";
                    }
                    // Same empty-value fallback as the server name, with a default user id.
                    string userid = base.GARRERIAMain.Config.AppSettings.Settings["USERID"].Value;
                    if (userid == string.Empty)
                    {
                        userid = "sa";
                    }
                    // The stored setting is run through Decrypt before it goes into the connection
                    // string; any exception thrown here also ends in the catch.
                    string password = GARRERIA.Base.Utilities.Functions.Decrypt(base.GARRERIAMain.Config.AppSettings.Settings["PASSWORD"].Value);
                    mDbLastYear.SetConnectionString("Database=" + lastYearDbName + ";Server=" + serverName + ";User ID=" + userid + ";Password=" + password + ";");
                    // Opening and closing the connection straight away is a probe: if the
                    // prior-year database cannot be reached, the exception sends control to the
                    // catch instead of failing later inside a report query.
                    DbConnection mConn = mDbLastYear.CreateConnection();
                    mConn.Open();
                    mConn.Close();
                }
            }
            catch (Exception)
            {
                // A null mDbLastYear is the signal that every prior-year branch further down
                // checks. Those branches then load nothing rather than querying a database that is
                // not there.
                mDbLastYear = null;
            }
            #endregion


            // group and grouplist are rebuilt on every call; grouplist gets a trailing comma per
            // entry that is trimmed off after both sources are read.
            group = false;
            grouplist = "";
            for (int i = 0; i < Group_Field.Length; i++)
            {
                // Blank entries and ID_FIELD itself are skipped because ID_FIELD is added to the
                // grouping keys separately when GroupTable is called.
                if (Group_Field[i].Trim() != "" && Group_Field[i].Trim() != "ID_FIELD")
                {
                    // The length check guards Substring(0, 12); entries starting with EXTRA_STRING
                    // are excluded from grouping. For Group_Field {" A ", "ID_FIELD",
                    // "EXTRA_STRING1", "B"} the list becomes "A,B,".
                    if (Group_Field[i].Trim().Length >= 12
                        && Group_Field[i].Trim().Substring(0, 12) == "EXTRA_STRING")
                    {
                        continue;
                    }
                    group = true;
                    grouplist = grouplist + Group_Field[i].Trim() + ",";
                }
            }

            // add more group from report config
            foreach (DataRow dr in Sys_Report_Config.DataTable.Rows)
            {
                // Every config row forces grouping on and appends config_value untrimmed; nothing
                // removes a value that Group_Field already supplied.
                group = true;
                grouplist = grouplist + dr["config_value"] + ",";
            }

            if (grouplist != "")
            {
                // Removes the single trailing comma, so "A,B," becomes "A,B".
                grouplist = grouplist.Substring(0, grouplist.Length - 1);
            }

            // grouplistarray holds the grouping column names that the row-building loops index
            // into when composing main_key; it is replaced per definition below when there is no
            // global grouping.
            grouplistarray = FunctionsBase.ParseString(grouplist);

            #region KHAI BAO SO DONG
            // 27 must agree with the hard-coded C1..C27 and C_EXTRA1..C_EXTRA27 lists in the
            // GroupTable calls and the REPORT_DATA summation at the end.
            numColumns = 27;
            #endregion

            // Both lists start empty on each call.
            NewForList = new ArrayList();
            MaSoList = new ArrayList();

            // Loads the whole report_template table into DataSet under Template_Table_Tmp; dt2 is
            // that table and collects every output row, and its schema is cloned for each scratch
            // table.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("select * from report_template"), DataSet, Template_Table_Tmp);
            DataTable dt2 = DataSet.Tables[Template_Table_Tmp];

            // The C_EXTRA columns have to be added before dt2.Clone() below, so that tnew and
            // tmpTableSum carry them as well; DefaultValue 0 keeps new rows from holding DBNull,
            // which the (decimal) casts later would reject.
            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                for (int DongBoSung = 1; DongBoSung <= numColumns; DongBoSung++)
                {
                    DataColumn dc1 = new DataColumn(("C_EXTRA") + DongBoSung, System.Type.GetType("System.Decimal"));
                    dc1.DefaultValue = 0;
                    dt2.Columns.Add(dc1);
                }
            }
            //LOAD CONGTHUC
            string sql = "select * from REPORTFORMULAVIEW where report_id=" + GARRERIAMain.BuildParameterName("REPORT_ID") + " order by pr_key";
            // congthuc holds every column formula for this report in pr_key order; it is filtered
            // per definition and column through a DataView inside the loop.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_ID", DbType.String, Report_ID);
            DataTable congthuc = GARRERIAMain.DbMain.LoadDataTable(cmd, "CONGTHUC");

            //LOAD CHITIEU
            sql = "select * from sys_report_formula where report_id=" + GARRERIAMain.BuildParameterName("REPORT_ID") + " order by ID_FIELD";
            // Row definitions are processed in ID_FIELD order, and that is the order in which
            // their rows are appended to dt2.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_ID", DbType.String, Report_ID);
            DataTable chitieu = GARRERIAMain.DbMain.LoadDataTable(cmd, "CHITIEU");

            // maingrouplist keeps the global grouping. When it is empty, each definition may set
            // its own GROUP_FIELD and GROUP_TABLE for its rows only.
            maingrouplist = grouplist;
            foreach (DataRow drChiTieu in chitieu.Rows)
            {
                // grouptable is assigned only in this branch, so with a non-empty global grouping
                // it keeps the value it had before the call.
                if (maingrouplist == string.Empty)
                {
                    # region nhom phan don vi bao cao
                    if (drChiTieu["GROUP_FIELD"].ToString() != string.Empty)
                    {
                        grouplist = drChiTieu["GROUP_FIELD"].ToString();
                        grouptable = drChiTieu["GROUP_TABLE"].ToString();
                        grouplistarray = new string[] { drChiTieu["GROUP_FIELD"].ToString() };
                    }
                    else
                    {
                        grouplist = string.Empty;
                        grouptable = string.Empty;
                        grouplistarray = new string[] { };
                    }
                    # endregion
                }

                // ID_FIELD identifies the output row and is the suffix of every main_key built for
                // it.
                string ID_FIELD = drChiTieu["ID_FIELD"].ToString().Trim();
                string ROW_FORMULA = drChiTieu["ROW_FORMULA"].ToString().Trim();

                // An empty ROW_FORMULA means the row gets its values from datasource queries (Case
                // 1); otherwise its cells are left for TinhCacTruongCongThuc to compute (Case 2).
                if (ROW_FORMULA.Length==0)
                {
                    # region Case 1
                    // Each definition gets a fresh empty tmpTable with dt2's schema; any leftover
                    // from the previous definition is cleared and removed first, because the name
                    // must be free before Add.
                    DataTable tnew = dt2.Clone();
                    tnew.TableName = "tmpTable";
                    if (DataSet.Tables["tmpTable"] != null)
                    {
                        Functions.ClearTable(DataSet.Tables["tmpTable"]);
                        DataSet.Tables.Remove("tmpTable");
                    }

                    DataSet.Tables.Add(tnew);
                    #region TOAN BO DONG
                    // Columns are processed one at a time, and each query result row writes only
                    // into the column currently being processed (cot).
                    for (int cot = 1; cot <= numColumns; cot++)
                    {
                        // The DataView selects the formulas for this definition and column, sorted
                        // by operator; several formulas on the same column each add their own
                        // rows, and grouping later sums them.
                        foreach (DataRowView mdr in new DataView(congthuc, "id_field='" + ID_FIELD.Trim() + "' and column_no=" + cot.ToString().Trim(), "operator", DataViewRowState.CurrentRows))
                        {
                            string datasource_id = mdr["datasource_id"].ToString().Trim();
                            string sqloperator = mdr["operator"].ToString().Trim();
                            // The direct (string) cast requires sqlstring to be non-null in the
                            // view row.
                            string sqlstring = (string)mdr["sqlstring"];
                            sqlstring = sqlstring.Trim();
                            // A fixed value becomes a one-row query. For fix_value 12.5 the SQL is
                            // "select top 1 12.5 as tong_renbevan from SYS_DATASOURCE", formatted
                            // with ci, and it yields a row only if SYS_DATASOURCE has at least one
                            // row.
                            if (datasource_id == "000000")
                            {
                                string sql_tmp = "select top 1 " + Convert.ToString((decimal)mdr["fix_value"], ci) + " as tong_renbevan from SYS_DATASOURCE";
                                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql_tmp), DataSet, "tmp");
                            }
                            else if (datasource_id == "KT0901" ||
                                     datasource_id == "KT0902" ||
                                     datasource_id == "KT0903" ||
                                     datasource_id == "KT0904" ||
                                     datasource_id == "KT0905" ||
                                     datasource_id == "KT0906" ||
                                     datasource_id == "KT0911" ||
                                     datasource_id == "KT0912" ||
                                     datasource_id == "KT0913" ||
                                     datasource_id == "KT0914" ||
                                     datasource_id == "KT0915" ||
                                     datasource_id == "KT0916")
                            {
                                #region Tạm tính giá trị công nợ cho bảng cân đối kế toán
                                // This branch and the TinhTSCD branch load nothing into "tmp" in
                                // this method; the "tmp" and "tmp_extra" checks after the dispatch
                                // run whatever branch was taken.
                                TinhCno(sqlstring, datasource_id, sqloperator);
                                #endregion
                            }
                            else if (datasource_id == "TSCD01" ||
                                     datasource_id == "TSCD02" ||
                                     datasource_id == "TSCD03" ||
                                     datasource_id == "TSCD04" ||
                                     datasource_id == "TSCD05" ||
                                     datasource_id == "TSCD08" ||
                                     datasource_id == "TSCD09" ||
                                     datasource_id == "TSCD14" ||
                                     datasource_id == "TSCD10")
                            {
                                #region Tạm tính giá trị TSCD cho bảng cân đối kế toán
                                TinhTSCD(mdr.Row, sqlstring, datasource_id, sqloperator);
                                #endregion
                            }
                            else if (datasource_id == "KT0001" || datasource_id == "KT0002")
                            {
                                #region tính số dư tài khoản – đầu kỳ
                                // Uses the current database with the current year's start date.
                                TinhSoDu(GARRERIAMain.DbMain, drChiTieu, datasource_id, sqlstring, ReportPeriod.DayStartOfCurrentYear);
                                #endregion
                            }
                            else if (datasource_id == "KT2001" || datasource_id == "KT2002")
                            {
                                #region tính số dư tài khoản – cuối kỳ
                                // When the current year is later than the first year, the previous
                                // year is in the current database. Otherwise the probed prior-year
                                // database is used, and if that probe failed nothing is computed
                                // for this formula.
                                if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
                                {
                                    TinhSoDu(GARRERIAMain.DbMain, drChiTieu, datasource_id, sqlstring, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
                                }
                                else if (mDbLastYear != null)
                                {
                                    TinhSoDu(mDbLastYear, drChiTieu, datasource_id, sqlstring, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
                                }
                                #endregion
                            }
                            //Số lượng tồn đầu kỳ và cuối kỳ
                            //Tìm số dư tồn đầu kỳ của tài khoản 
                            else if (datasource_id == "SL0001" || datasource_id == "SL0002")
                            {
                                #region tính số dư tài khoản – đầu kỳ
                                // Same date choice as the KT0001/KT0002 branch, through
                                // TinhSoDuSL.
                                TinhSoDuSL(GARRERIAMain.DbMain, drChiTieu, datasource_id, sqlstring, ReportPeriod.DayStartOfCurrentYear);
                                #endregion
                            }
                            //Số lượng tồn cuối kỳ
                            else if (datasource_id == "SL2001" || datasource_id == "SL2002")
                            {
                                #region tính số dư tài khoản – cuối kỳ
                                // Same current-versus-prior database rule as the KT2001/KT2002
                                // branch.
                                if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
                                {
                                    TinhSoDuSL(GARRERIAMain.DbMain, drChiTieu, datasource_id, sqlstring, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
                                }
                                else if (mDbLastYear != null)
                                {
                                    TinhSoDuSL(mDbLastYear, drChiTieu, datasource_id, sqlstring, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
                                }
                                #endregion
                            }
                            else if (datasource_id == "VT0000" || datasource_id == "VT0100")
                            {
                                // Both ids use the current database; only the date differs: the
                                // current year start for VT0000, one year earlier for VT0100.
                                if (datasource_id == "VT0000")//Tinh ton dau ky
                                {
                                    TinhTonkho(GARRERIAMain.DbMain, drChiTieu, sqlstring, ReportPeriod.DayStartOfCurrentYear);
                                }
                                else//Tinh ton cuoi ky
                                {
                                    TinhTonkho(GARRERIAMain.DbMain, drChiTieu, sqlstring, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
                                }
                            }
                            else if (datasource_id == "VT0010" || datasource_id == "VT0110")
                            {
                                // Same date choice as the VT0000/VT0100 pair, through
                                // TinhRenbevanTonkho.
                                if (datasource_id == "VT0010")//Tinh ton dau ky
                                {
                                    TinhRenbevanTonkho(GARRERIAMain.DbMain, drChiTieu, sqlstring, ReportPeriod.DayStartOfCurrentYear);
                                }
                                else//Tinh ton cuoi ky
                                {
                                    TinhRenbevanTonkho(GARRERIAMain.DbMain, drChiTieu, sqlstring, ReportPeriod.DayStartOfCurrentYear.AddYears(-1));
                                }
                            }
                            else
                            {
                                #region Case
                                // Every id not handled above goes through ParseString; an empty
                                // result skips the main-currency query for this formula.
                                string sql1 = ParseString(drChiTieu, datasource_id, sqlstring);
                                if (sql1 != String.Empty)
                                {
                                    // The listed ids follow the same rule as the KT2001 branch:
                                    // the current database when the current year is later than the
                                    // first year, otherwise mDbLastYear. When mDbLastYear is null
                                    // no "tmp" table is loaded.
                                    if (datasource_id == "KT2003" || datasource_id == "KT2004" || datasource_id == "KT2005" || datasource_id == "KT2006" || datasource_id == "KT2007" || datasource_id == "KT2008" ||
                                        datasource_id == "VT1100" || datasource_id == "VT1110" ||
                                            datasource_id == "VT1105" || datasource_id == "VT1115" || datasource_id == "VT1125" || datasource_id == "VT1135" ||
                                            datasource_id == "VT2100" || datasource_id == "VT2110" ||
                                            datasource_id == "VT2105" || datasource_id == "VT2115" || datasource_id == "VT2125" || datasource_id == "VT2135" ||

                                            datasource_id == "VT1101" || datasource_id == "VT1111" ||
                                            datasource_id == "VT1106" || datasource_id == "VT1116" || datasource_id == "VT1126" || datasource_id == "VT1136" ||
                                            datasource_id == "VT2101" || datasource_id == "VT2111" ||
                                            datasource_id == "VT2106" || datasource_id == "VT2116" || datasource_id == "VT2126" || datasource_id == "VT2136" ||

                                            datasource_id == "VT1102" || datasource_id == "VT1112" ||
                                            datasource_id == "VT1107" || datasource_id == "VT1117" || datasource_id == "VT1127" || datasource_id == "VT1137" ||
                                            datasource_id == "VT2102" || datasource_id == "VT2112" ||
                                            datasource_id == "VT2107" || datasource_id == "VT2117" || datasource_id == "VT2127" || datasource_id == "VT2137" ||

                                            datasource_id == "VT1103" || datasource_id == "VT1113" ||
                                            datasource_id == "VT1108" || datasource_id == "VT1118" || datasource_id == "VT1128" || datasource_id == "VT1138" ||
                                            datasource_id == "VT2103" || datasource_id == "VT2113" ||
                                            datasource_id == "VT2108" || datasource_id == "VT2118" || datasource_id == "VT2128" || datasource_id == "VT2138")
                                    {
                                        //if current year = first year install the software for client (that is using Accounting first and when build some new year then implement this way. Giai quyet van de ma so loi trong cac thang , nam)
                                        
                                        //if current year = first year install the software for client (that is using Accounting first and when build some new year then implement this way. 
                                        //Giai quyet van de ma so loi trong cac thang , nam)
                                        if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
                                        {
                                            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql1), DataSet, "tmp");
                                        }
                                        else if (mDbLastYear != null)
                                        {
                                            mDbLastYear.LoadDataSet(mDbLastYear.GetSqlStringCommand(sql1), DataSet, "tmp");
                                        }
                                    }
                                    else
                                    {
                                        // All other ids query the current database.
                                        GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql1), DataSet, "tmp");
                                    }
                                }
                                if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                                {
                                    // Rebuilds the SQL for the second currency.
                                    // "SUM(DEBIT_AMOUNT)" becomes "SUM(DEBIT_AMOUNT_EXTRA)", while
                                    // "SUM(FIXED_AMOUNT)" first becomes "SUM(FIXED_AMOUNT_EXTRA)"
                                    // and is then turned back into "SUM(FIXED_AMOUNT)".
                                    string sql_extra = ParseString(drChiTieu, datasource_id, sqlstring).Replace("AMOUNT)", "AMOUNT_EXTRA)").Replace("FIXED_AMOUNT_EXTRA", "FIXED_AMOUNT");

                                    if (sql_extra != String.Empty)
                                    {
                                        // Only KT2003..KT2008 take the prior-year route for the
                                        // extra query; the VT ids listed above run their extra
                                        // query against the current database.
                                        if (datasource_id == "KT2003" || datasource_id == "KT2004" ||
                                            datasource_id == "KT2005" || datasource_id == "KT2006" || datasource_id == "KT2007" || datasource_id == "KT2008")
                                        {
                                            //if current year = first year install the software for client (that is using Accounting first and when build some new year then implement this way. Giai quyet van de ma so loi trong cac thang , nam)
                                            if (GARRERIAMain.DayStartOfCurrentYear.Year > GARRERIAMain.DayStartOfFirstYear.Year)
                                            {
                                                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql_extra), DataSet, "tmp_extra");
                                            }
                                            else if (mDbLastYear != null)
                                            {
                                                mDbLastYear.LoadDataSet(mDbLastYear.GetSqlStringCommand(sql_extra), DataSet, "tmp_extra");
                                            }
                                        }
                                        else
                                        {
                                            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql_extra), DataSet, "tmp_extra");
                                        }
                                    }
                                }
                                #endregion
                            }
                            // Main currency table
                            if (DataSet.Tables["tmp"] != null)
                            {
                                // Each result row becomes one tnew row. Rows that share a main_key
                                // are summed later by GroupTable.
                                foreach (DataRow dr in DataSet.Tables["tmp"].Rows)
                                {
                                    DataRow t_n = tnew.NewRow();
                                    t_n["main_key"] = "";
                                    string sTemp = string.Empty;
                                    // When APPLY_ALL_ROWS is 0 the key is prefixed with each group
                                    // value padded to 20 with '_'. Group value "A01" with ID_FIELD
                                    // "100" gives "A01_________________100", and sTemp becomes the
                                    // key so far plus the unpadded last value, "A01".
                                    if ((short)drChiTieu["APPLY_ALL_ROWS"] == 0)
                                    {
                                        for (int i = 0; i < grouplistarray.Length; i++)
                                        {
                                            sTemp = t_n["main_key"] + dr[grouplistarray[i]].ToString().Trim();
                                            t_n["main_key"] = t_n["main_key"] + dr[grouplistarray[i]].ToString().Trim().PadRight(20, '_');
                                            t_n[grouplistarray[i]] = dr[grouplistarray[i]].ToString().Trim();
                                        }
                                    }
                                    // Appending ID_FIELD keeps rows of different definitions apart
                                    // even when their group values are equal; with no grouping, or
                                    // APPLY_ALL_ROWS 1, main_key is just ID_FIELD.
                                    t_n["main_key"] = t_n["main_key"] + ID_FIELD;
                                    t_n["ID_FIELD"] = ID_FIELD;
                                    if (sTemp != string.Empty)
                                    {
                                        t_n["LIST_ORDER"] = sTemp;
                                    }
                                    else
                                    {
                                        // Without group values LIST_ORDER falls back to the
                                        // definition's own value.
                                        t_n["LIST_ORDER"] = drChiTieu["LIST_ORDER"].ToString().Trim();
                                    }
                                    t_n["DESCRIPTION"] = String.Empty;
                                    // These (short) casts need the definition columns to hold
                                    // Int16 values; any other type throws InvalidCastException.
                                    t_n["font_bold"] = (short)drChiTieu["font_bold"];
                                    t_n["visible"] = (short)drChiTieu["visible"];
                                    t_n["POSITIVE_RESULT"] = drChiTieu["POSITIVE_RESULT"];
                                    t_n["APPLY_ALL_ROWS"] = drChiTieu["APPLY_ALL_ROWS"];
                                    t_n["IS_SUMMARY"] = drChiTieu["IS_SUMMARY"];
                                    t_n["ROW_FORMULA"] = ROW_FORMULA;
                                    // All 27 columns are zeroed so that summing the partial rows
                                    // gives each column only its own query results.
                                    for (int dc = 1; dc <= numColumns; dc++)
                                    {
                                        t_n["C" + dc.ToString().Trim()] = 0;
                                    }
                                    // A DBNull total leaves the column at zero.
                                    if (dr["tong_renbevan"] != System.DBNull.Value)
                                    {
                                        t_n["C" + cot.ToString().Trim()] = dr["tong_renbevan"];
                                    }
                                    if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                                    {
                                        // The extra amount is copied only when the query actually
                                        // returned a tong_renbevan_extra column.
                                        if (dr.Table.Columns.IndexOf("TONG_RENBEVAN_EXTRA") >= 0 && dr["tong_renbevan_extra"] != System.DBNull.Value)
                                        {
                                            t_n["C_EXTRA" + cot.ToString().Trim()] = dr["tong_renbevan_extra"];
                                        }
                                    }
                                    tnew.Rows.Add(t_n);
                                }
                                // Removing "tmp" makes the null check above detect whether the
                                // next dispatch produced any rows.
                                Functions.ClearTable(DataSet.Tables["tmp"]);
                                DataSet.Tables.Remove("tmp");
                            }
                            // currency extra table
                            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency && DataSet.Tables["tmp_extra"] != null)
                            {
                                // Mirrors the main-currency loop but zeroes and fills only C_EXTRA
                                // columns; its rows share main_key with the main rows, so
                                // GroupTable merges the two currencies into one row.
                                foreach (DataRow dr in DataSet.Tables["tmp_extra"].Rows)
                                {
                                    DataRow t_n = tnew.NewRow();
                                    t_n["main_key"] = "";
                                    string sTemp = string.Empty;
                                    if ((short)drChiTieu["APPLY_ALL_ROWS"] == 0)
                                    {
                                        for (int i = 0; i < grouplistarray.Length; i++)
                                        {
                                            sTemp = t_n["main_key"] + dr[grouplistarray[i]].ToString().Trim();
                                            t_n["main_key"] = t_n["main_key"] + dr[grouplistarray[i]].ToString().Trim().PadRight(20, '_');
                                            t_n[grouplistarray[i]] = dr[grouplistarray[i]].ToString().Trim();
                                        }
                                    }
                                    t_n["main_key"] = t_n["main_key"] + ID_FIELD;
                                    t_n["ID_FIELD"] = ID_FIELD;
                                    if (sTemp != string.Empty)
                                    {
                                        t_n["LIST_ORDER"] = sTemp;
                                    }
                                    else
                                    {
                                        t_n["LIST_ORDER"] = drChiTieu["LIST_ORDER"].ToString().Trim();
                                    }
                                    t_n["DESCRIPTION"] = String.Empty;
                                    t_n["font_bold"] = (short)drChiTieu["font_bold"];
                                    t_n["visible"] = (short)drChiTieu["visible"];
                                    t_n["POSITIVE_RESULT"] = drChiTieu["POSITIVE_RESULT"];
                                    t_n["APPLY_ALL_ROWS"] = drChiTieu["APPLY_ALL_ROWS"];
                                    t_n["IS_SUMMARY"] = drChiTieu["IS_SUMMARY"];
                                    t_n["ROW_FORMULA"] = ROW_FORMULA;
                                    for (int dc = 1; dc <= numColumns; dc++)
                                    {
                                        t_n["C_EXTRA" + dc.ToString().Trim()] = 0;
                                    }
                                    if (dr["tong_renbevan"] != System.DBNull.Value)
                                    {
                                        // In the second-currency query the amount still comes back
                                        // as tong_renbevan, so it is written to C_EXTRA rather than C.
                                        t_n["C_EXTRA" + cot.ToString().Trim()] = dr["tong_renbevan"];
                                    }
                                    tnew.Rows.Add(t_n);
                                }
                                // Removed for the same reason as "tmp".
                                Functions.ClearTable(DataSet.Tables["tmp_extra"]);
                                DataSet.Tables.Remove("tmp_extra");
                            }
                        }
                    }
                    #endregion

                    // GroupTable sums the listed columns of tmpTable into tmpTableSum per distinct
                    // key; the C_EXTRA list is included only when those columns exist.
                    if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                    {
                        if (grouplist == string.Empty)
                        {
                            // Without grouping the keys are ID_FIELD and MAIN_KEY; with grouping
                            // the group columns come first, so each combination of group values
                            // yields its own row.
                            Functions.GroupTable(DataSet, "tmpTable", "tmpTableSum", "ID_FIELD,MAIN_KEY",
                                                 "C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27,C_EXTRA1,C_EXTRA2,C_EXTRA3,C_EXTRA4,C_EXTRA5,C_EXTRA6,C_EXTRA7,C_EXTRA8,C_EXTRA9,C_EXTRA10,C_EXTRA11,C_EXTRA12,C_EXTRA13,C_EXTRA14,C_EXTRA15,C_EXTRA16,C_EXTRA17,C_EXTRA18,C_EXTRA19,C_EXTRA20,C_EXTRA21,C_EXTRA22,C_EXTRA23,C_EXTRA24,C_EXTRA25,C_EXTRA26,C_EXTRA27");
                        }
                        else
                        {
                            Functions.GroupTable(DataSet, "tmpTable", "tmpTableSum", grouplist + ",ID_FIELD,MAIN_KEY",
                                                 "C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27,C_EXTRA1,C_EXTRA2,C_EXTRA3,C_EXTRA4,C_EXTRA5,C_EXTRA6,C_EXTRA7,C_EXTRA8,C_EXTRA9,C_EXTRA10,C_EXTRA11,C_EXTRA12,C_EXTRA13,C_EXTRA14,C_EXTRA15,C_EXTRA16,C_EXTRA17,C_EXTRA18,C_EXTRA19,C_EXTRA20,C_EXTRA21,C_EXTRA22,C_EXTRA23,C_EXTRA24,C_EXTRA25,C_EXTRA26,C_EXTRA27");
                        }
                    }
                    else
                    {
                        if (grouplist == string.Empty)
                        {
                            Functions.GroupTable(DataSet, "tmpTable", "tmpTableSum", "ID_FIELD,MAIN_KEY",
                                                 "C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27");
                        }
                        else
                        {
                            Functions.GroupTable(DataSet, "tmpTable", "tmpTableSum", grouplist + ",ID_FIELD,MAIN_KEY",
                                                 "C1,C2,C3,C4,C5,C6,C7,C8,C9,C10,C11,C12,C13,C14,C15,C16,C17,C18,C19,C20,C21,C22,C23,C24,C25,C26,C27");
                        }
                    }
                    // ItemArray is assigned by position, so this copy depends on tmpTableSum
                    // having dt2's column order; the key and definition fields are then set
                    // explicitly.
                    foreach (DataRow dr in DataSet.Tables["tmpTableSum"].Rows)
                    {
                        DataRow newrow = dt2.NewRow();
                        newrow.ItemArray = (object[])dr.ItemArray.Clone();
                        newrow["main_key"] = dr["main_key"];
                        newrow["ID_FIELD"] = ID_FIELD;
                        newrow["ORDER_FIELD"] = drChiTieu["ORDER_FIELD"].ToString().Trim();
                        if (grouptable != string.Empty)
                        {
                            // The description is looked up in grouptable using only the first
                            // group column's value of the row.
                            newrow["DESCRIPTION"] = GARRERIAMain.TableManager.QueryValue(grouptable, GARRERIAMain.TableManager.GetSequenceName(grouptable), grouplist, newrow[grouplistarray[0]].ToString());
                        }
                        else
                        {
                            newrow["DESCRIPTION"] = string.Empty;
                        }
                        newrow["font_bold"] = (short)drChiTieu["font_bold"];
                        newrow["visible"] = (short)drChiTieu["visible"];
                        newrow["POSITIVE_RESULT"] = drChiTieu["POSITIVE_RESULT"];
                        newrow["APPLY_ALL_ROWS"] = drChiTieu["APPLY_ALL_ROWS"];
                        newrow["IS_SUMMARY"] = drChiTieu["IS_SUMMARY"];
                        newrow["ROW_FORMULA"] = ROW_FORMULA;
                        // With POSITIVE_RESULT 1 negative results are clamped: -150 becomes 0,
                        // while 200 stays 200, in both currency sets.
                        if ((short)drChiTieu["POSITIVE_RESULT"] == 1)
                        {
                            for (int dc = 1; dc <= numColumns; dc++)
                            {
                                if ((decimal)newrow["C" + dc.ToString().Trim()] < 0)
                                {
                                    newrow["C" + dc.ToString().Trim()] = 0;
                                }
                                if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                                {
                                    if ((decimal)newrow["C_EXTRA" + dc.ToString().Trim()] < 0)
                                    {
                                        newrow["C_EXTRA" + dc.ToString().Trim()] = 0;
                                    }
                                }
                            }
                        }
                        dt2.Rows.Add(newrow);
                    }
                    // When no query returned rows, a single zero row keyed by ID_FIELD is added so
                    // that the definition still appears and formulas can find it.
                    if (DataSet.Tables["tmpTableSum"].Rows.Count == 0)
                    {
                        DataRow newrow = dt2.NewRow();
                        newrow["main_key"] = ID_FIELD;
                        newrow["ID_FIELD"] = ID_FIELD;
                        newrow["ORDER_FIELD"] = drChiTieu["ORDER_FIELD"].ToString().Trim();
                        newrow["DESCRIPTION"] = String.Empty;
                        newrow["font_bold"] = (short)drChiTieu["font_bold"];
                        newrow["visible"] = (short)drChiTieu["visible"];
                        newrow["POSITIVE_RESULT"] = drChiTieu["POSITIVE_RESULT"];
                        newrow["APPLY_ALL_ROWS"] = drChiTieu["APPLY_ALL_ROWS"];
                        newrow["IS_SUMMARY"] = drChiTieu["IS_SUMMARY"];
                        newrow["ROW_FORMULA"] = ROW_FORMULA;
                        for (int dc = 1; dc <= numColumns; dc++)
                        {
                            newrow["C" + dc.ToString().Trim()] = 0;
                            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                            {
                                newrow["C_EXTRA" + dc.ToString().Trim()] = 0;
                            }
                        }
                        dt2.Rows.Add(newrow);
                    }
                    // tmpTable is emptied but kept, and the next Case 1 definition removes it;
                    // tmpTableSum is removed so that GroupTable can create it again.
                    dt2.AcceptChanges();
                    DataSet.Tables["tmpTable"].Clear();
                    Functions.ClearTable(DataSet.Tables["tmpTableSum"]);
                    DataSet.Tables.Remove("tmpTableSum");
                    #endregion
                }
                else
                {
                    #region Case 2
                    // A formula row is a zero placeholder keyed by ID_FIELD; its values are filled
                    // by TinhCacTruongCongThuc after all rows exist.
                    DataRow newrow = dt2.NewRow();
                    newrow["main_key"] = ID_FIELD;
                    newrow["ID_FIELD"] = ID_FIELD;
                    newrow["ORDER_FIELD"] = drChiTieu["ORDER_FIELD"].ToString().Trim();
                    newrow["DESCRIPTION"] = String.Empty;
                    newrow["font_bold"] = (short)drChiTieu["font_bold"];
                    newrow["visible"] = (short)drChiTieu["visible"];
                    newrow["POSITIVE_RESULT"] = drChiTieu["POSITIVE_RESULT"];
                    newrow["APPLY_ALL_ROWS"] = drChiTieu["APPLY_ALL_ROWS"];
                    newrow["IS_SUMMARY"] = drChiTieu["IS_SUMMARY"];
                    newrow["ROW_FORMULA"] = ROW_FORMULA;
                    for (int dc = 1; dc <= numColumns; dc++)
                    {
                        newrow["C" + dc.ToString().Trim()] = 0;
                        if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                        {
                            newrow["C_EXTRA" + dc.ToString().Trim()] = 0;
                        }
                    }
                    dt2.Rows.Add(newrow);
                    dt2.AcceptChanges();
                    #endregion
                }
            }

            // The definition table is no longer needed once every row has been built.
            chitieu.Clear();
            // main_key becomes the primary key, which Rows.Find below depends on; setting it
            // throws if two rows share a main_key.
            dt2.PrimaryKey = new DataColumn[] { dt2.Columns["main_key"] };
            #region tính các ô có công thức trong từng dòng (phức tạp quá)
            //Case row not include formula check with db structure is not good!
            TinhCacTruongCongThuc();
            #endregion

            #region Copy dòng đại diện
            // Each APPLY_ALL_ROWS row copies every non-zero column value into that column of every
            // dt2 row. Zero values copy nothing, and a later flagged row overwrites an earlier one
            // in the same column.
            for (int RowIndex = 0; RowIndex < dt2.Rows.Count; RowIndex++)
            {
                DataRow dr1 = dt2.Rows[RowIndex];
                if ((short)dr1["APPLY_ALL_ROWS"] == 1)
                {
                    for (int dc = 1; dc <= numColumns; dc++)
                    {
                        decimal t1 = (decimal)dr1["C" + dc.ToString().Trim()];
                        if (t1 != 0)
                        {
                            foreach (DataRow m1 in dt2.Rows)
                            {
                                m1["C" + dc.ToString().Trim()] = t1;
                            }
                        }
                        if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
                        {
                            t1 = (decimal)dr1["C_EXTRA" + dc.ToString().Trim()];
                            if (t1 != 0)
                            {
                                foreach (DataRow m1 in dt2.Rows)
                                {
                                    m1["C_EXTRA" + dc.ToString().Trim()] = t1;
                                }
                            }
                        }
                    }

                }
            }
            #endregion

            //Tìm số dư của năm trước chuyển qua (chỉ trên cấp bảng do nó có nhiều dòng
            //nếu ID_field nào ko có trên bảng data thì bỏ qua không tính đến

            DataTable tdonvi = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION",
                                                                    "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID",
                                                                    "ACTIVE=1");

            // Stored REPORT_DATA rows are matched on the exact DayStart and DayEnd, the report id
            // and the organization filter built from the active organizations.
            sql = "SELECT * FROM REPORT_DATA WHERE DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) +
                                                           " and DAY_END=" + Functions.ParseDate(ReportPeriod.DayEnd) +
                                                           " and report_id=" + GARRERIAMain.BuildParameterName("REPORT_ID") + " and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, tdonvi);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REPORT_ID", DbType.String, Report_ID);

            DataTable activeTable = GARRERIAMain.DbMain.LoadDataTable(cmd, "report_data");

            foreach (DataRow drDataSrc in activeTable.Rows)
            {
                // Find matches only rows whose main_key equals the ID_FIELD value, that is
                // ungrouped rows: "100" is found, "A01_________________100" is not.
                DataRow drDes = dt2.Rows.Find(drDataSrc["ID_FIELD"]);
                if (drDes != null)
                {
                    // Only C1..C27 are accumulated; C_EXTRA columns are untouched, and a DBNull on
                    // either side makes the (decimal) cast throw.
                    drDes["C1"] = (decimal)drDes["C1"] + (decimal)drDataSrc["C1"];
                    drDes["C2"] = (decimal)drDes["C2"] + (decimal)drDataSrc["C2"];
                    drDes["C3"] = (decimal)drDes["C3"] + (decimal)drDataSrc["C3"];
                    drDes["C4"] = (decimal)drDes["C4"] + (decimal)drDataSrc["C4"];
                    drDes["C5"] = (decimal)drDes["C5"] + (decimal)drDataSrc["C5"];
                    drDes["C6"] = (decimal)drDes["C6"] + (decimal)drDataSrc["C6"];
                    drDes["C7"] = (decimal)drDes["C7"] + (decimal)drDataSrc["C7"];
                    drDes["C8"] = (decimal)drDes["C8"] + (decimal)drDataSrc["C8"];
                    drDes["C9"] = (decimal)drDes["C9"] + (decimal)drDataSrc["C9"];
                    drDes["C10"] = (decimal)drDes["C10"] + (decimal)drDataSrc["C10"];
                    drDes["C11"] = (decimal)drDes["C11"] + (decimal)drDataSrc["C11"];
                    drDes["C12"] = (decimal)drDes["C12"] + (decimal)drDataSrc["C12"];
                    drDes["C13"] = (decimal)drDes["C13"] + (decimal)drDataSrc["C13"];
                    drDes["C14"] = (decimal)drDes["C14"] + (decimal)drDataSrc["C14"];
                    drDes["C15"] = (decimal)drDes["C15"] + (decimal)drDataSrc["C15"];
                    drDes["C16"] = (decimal)drDes["C16"] + (decimal)drDataSrc["C16"];
                    drDes["C17"] = (decimal)drDes["C17"] + (decimal)drDataSrc["C17"];
                    drDes["C18"] = (decimal)drDes["C18"] + (decimal)drDataSrc["C18"];
                    drDes["C19"] = (decimal)drDes["C19"] + (decimal)drDataSrc["C19"];
                    drDes["C20"] = (decimal)drDes["C20"] + (decimal)drDataSrc["C20"];
                    drDes["C21"] = (decimal)drDes["C21"] + (decimal)drDataSrc["C21"];
                    drDes["C22"] = (decimal)drDes["C22"] + (decimal)drDataSrc["C22"];
                    drDes["C23"] = (decimal)drDes["C23"] + (decimal)drDataSrc["C23"];
                    drDes["C24"] = (decimal)drDes["C24"] + (decimal)drDataSrc["C24"];
                    drDes["C25"] = (decimal)drDes["C25"] + (decimal)drDataSrc["C25"];
                    drDes["C26"] = (decimal)drDes["C26"] + (decimal)drDataSrc["C26"];
                    drDes["C27"] = (decimal)drDes["C27"] + (decimal)drDataSrc["C27"];
                    drDes.EndEdit();
                }
            }

            // Commits the edits so that dt2 leaves the method with no pending row changes.
            dt2.AcceptChanges();
        }
        #endregion
    }
}
