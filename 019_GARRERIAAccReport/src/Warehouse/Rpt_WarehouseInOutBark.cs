/*
 * Builds a warehouse in/out report for items of the configured item classes, comparing the report
 * period with the same dates one year earlier. CalculateReport appends four aggregate queries into
 * one temporary table, renames item codes by a six-character prefix map, regroups the rows and
 * adds ending-balance expression columns. Prepare runs afterwards on the field definitions: it
 * sets decimal places and limits printed rows to those with a non-zero visible figure. DrillDown
 * opens a stock card report filtered to one warehouse and item from a clicked row, reusing this
 * report's period and filter.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Global;

namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// Report class whose results live in DataSet.Tables[Template_Table_Tmp], inherited from
    /// GARRERIAReport; CalculateReport fills that table and Prepare adjusts the field metadata used
    /// to print it.
    /// </summary>
    [Serializable]
    public class Rpt_WarehouseInOutBark : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and main context straight to the base class; no state of its own
        /// is set up here.
        /// </summary>
        public Rpt_WarehouseInOutBark(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        { }

        /// <summary>
        /// Loads and shapes the report data in a fixed order: exclusion filter, code map settings,
        /// four queries, code remapping with name lookup, regrouping, derived columns, then
        /// AcceptChanges.
        /// </summary>
        public override void CalculateReport()
        {
            // System variable listing transaction IDs to leave out of the report; it is trimmed so
            // that a value of only spaces counts as unset.
            string conditionTranIdExclude1 = this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE").ToString().Trim();
            // A no-op predicate, so the queries can always append this string whether or not any
            // exclusion applies.
            string conditionTranIdExclude = " and 1 = 1 ";
            // The exclusion is used only when the variable is set and no WAREHOUSE_ID item is
            // selected; choosing even one warehouse turns it off.
            if (conditionTranIdExclude1 != string.Empty && this.GetNumberOfSelectedItems("WAREHOUSE_ID") == 0)
            {
                // The output of Functions.PopulateString is placed directly after NOT IN, so it
                // has to form a valid SQL list.
                conditionTranIdExclude = " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(conditionTranIdExclude1);
            }

            #region Khởi tạo định dạng vải theo định nghĩa của sys_report_config
            // Item classes whose rows are queried; if this stays empty, none of the four queries
            // runs.
            string classItemVB = string.Empty;
            // Source code prefixes that get renamed; each pairs with the matching target prefix
            // declared on the next line.
            string strVB12_DAP = string.Empty, strVB48_DAP = string.Empty, strVB4K_DAP = string.Empty, strVB9K_DAP = string.Empty;
            string strVB12 = string.Empty, strVB48 = string.Empty, strVB4K = string.Empty, strVB9K = string.Empty;
            // Any exception while reading the config is swallowed, so every value not yet read
            // keeps its empty start value; classItemVB has no default, so a failure on its own
            // read skips all the queries.
            try
            {
                //Lấy mã khai báo các loại vải
                classItemVB = this.Sys_Report_Config.GetConfigValue("ITEM_CLASS_ID_VB").ToString();
                // Each of these values is compared with the first six characters of an ITEM_ID in
                // the remapping loop.
                strVB12_DAP = this.Sys_Report_Config.GetConfigValue("STR_VB12_DAP").ToString();
                strVB48_DAP = this.Sys_Report_Config.GetConfigValue("STR_VB48_DAP").ToString();
                strVB4K_DAP = this.Sys_Report_Config.GetConfigValue("STR_VB4K_DAP").ToString();
                strVB9K_DAP = this.Sys_Report_Config.GetConfigValue("STR_VB9K_DAP").ToString();

                // Target prefixes that replace the matching source prefixes above.
                strVB12 = this.Sys_Report_Config.GetConfigValue("STR_VB12").ToString();
                strVB48 = this.Sys_Report_Config.GetConfigValue("STR_VB48").ToString();
                strVB4K = this.Sys_Report_Config.GetConfigValue("STR_VB4K").ToString();
                strVB9K = this.Sys_Report_Config.GetConfigValue("STR_VB9K").ToString();
            }
            catch 
            { }
            // Every empty prefix setting falls back to a fixed six-character default, so the
            // remapping loop always has a value to test against.
            if (strVB12_DAP == string.Empty)
            {
                strVB12_DAP = "191112";
            }
            if (strVB48_DAP == string.Empty)
            {
                strVB48_DAP = "191148";
            }
            if (strVB4K_DAP == string.Empty)
            {
                strVB4K_DAP = "191104";
            }
            if (strVB9K_DAP == string.Empty)
            {
                strVB9K_DAP = "191109";
            }
            if (strVB12 == string.Empty)
            {
                strVB12 = "191012";
            }
            if (strVB48 == string.Empty)
            {
                strVB48 = "191048";
            }
            if (strVB4K == string.Empty)
            {
                strVB4K = "191004";
            }
            if (strVB9K == string.Empty)
            {
                strVB9K = "191009";
            }
            #endregion
            // The four queries share one shape and append to the same table: each fills one group
            // of figures with SUM(x) and writes SUM(x*0), which is zero, into the other columns it
            // returns.
            if (classItemVB !=string.Empty)
            {
                // Current period, ISSUE_RECEIVE = 'N' rows, summed into the *_IN_CURRENT columns
                // and grouped by ITEM_ID and PR_DETAIL_ID; MAX picks one name per group.
                string sqlCommand = "select PR_DETAIL_ID,  MAX(PR_DETAIL_NAME) AS PR_DETAIL_NAME, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(QUANTITY) AS QTY_IN_CURRENT, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA_CURRENT, SUM(AMOUNT) AS AMOUNT_IN_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA_CURRENT,"
                                    + "SUM(0*QUANTITY) AS QTY_IN_PREV, SUM(0*QUANTITY_EXTRA) AS QTY_IN_EXTRA_PREV, SUM(0*AMOUNT) AS AMOUNT_IN_PREV, SUM(0*AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA_PREV,"
                                    + "SUM(QUANTITY * 0) AS QTY_OUT_CURRENT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA_CURRENT, SUM(AMOUNT * 0) AS AMOUNT_OUT_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA_CURRENT,"
                                    + " SUM(QUANTITY * 0) AS QTY_OUT_PREV, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA_PREV, SUM(AMOUNT * 0) AS AMOUNT_OUT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA_PREV "
                                    + " FROM WAREHOUSE_VIEW "
                                    + " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                                    + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + conditionTranIdExclude
                                    + " AND ITEM_CLASS_ID IN " + Functions.PopulateString(classItemVB)
                                    + " GROUP BY ITEM_ID,PR_DETAIL_ID";
                // LoadDataSet is given Template_Table_Tmp as the target table, and the three later
                // loads name the same table, so all four result sets end up in it together.
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // The same 'N' rows for the prior-year window go into *_IN_PREV; for a period
                // 2024-01-01..2024-03-31, AddYears(-1) gives 2023-01-01..2023-03-31.
                sqlCommand = "select PR_DETAIL_ID,  MAX(PR_DETAIL_NAME) AS PR_DETAIL_NAME, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(QUANTITY * 0) AS QTY_IN_CURRENT, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA_CURRENT, SUM(AMOUNT * 0) AS AMOUNT_IN_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA_CURRENT,"
                                + "SUM(QUANTITY) AS QTY_IN_PREV, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA_PREV, SUM(AMOUNT) AS AMOUNT_IN_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA_PREV,"
                                + "SUM(QUANTITY * 0) AS QTY_OUT_CURRENT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA_CURRENT, SUM(AMOUNT * 0) AS AMOUNT_OUT_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA_CURRENT,"
                                + " SUM(QUANTITY * 0) AS QTY_OUT_PREV, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA_PREV, SUM(AMOUNT * 0) AS AMOUNT_OUT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA_PREV "
                                + " FROM WAREHOUSE_VIEW "
                                + " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                                + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + conditionTranIdExclude
                                + " AND ITEM_CLASS_ID IN " + Functions.PopulateString(classItemVB)
                                + " GROUP BY ITEM_ID,PR_DETAIL_ID";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Current-period ISSUE_RECEIVE = 'X' rows are summed into the *_OUT_CURRENT
                // columns; this select does not return the *_IN_PREV columns.
                sqlCommand = "select PR_DETAIL_ID,  MAX(PR_DETAIL_NAME) AS PR_DETAIL_NAME, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(QUANTITY * 0) AS QTY_IN_CURRENT, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA_CURRENT, SUM(AMOUNT * 0) AS AMOUNT_IN_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA_CURRENT,"
                                + "SUM(QUANTITY) AS QTY_OUT_CURRENT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA_CURRENT, SUM(AMOUNT) AS AMOUNT_OUT_CURRENT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA_CURRENT,"
                                + " SUM(QUANTITY * 0) AS QTY_OUT_PREV, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA_PREV, SUM(AMOUNT * 0) AS AMOUNT_OUT_PREV, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA_PREV "
                                + " FROM WAREHOUSE_VIEW "
                                + " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                                + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + conditionTranIdExclude
                                + " AND ITEM_CLASS_ID IN " + Functions.PopulateString(classItemVB)
                                + " GROUP BY ITEM_ID,PR_DETAIL_ID";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // Prior-year 'X' rows are summed into the *_OUT_PREV columns, using the same
                // shifted date window as the second query.
                sqlCommand = "select PR_DETAIL_ID,  MAX(PR_DETAIL_NAME) AS PR_DETAIL_NAME, ITEM_ID, MAX(ITEM_NAME) AS ITEM_NAME, SUM(QUANTITY * 0) AS QTY_IN_CURRENT, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA_CURRENT, SUM(AMOUNT * 0) AS AMOUNT_IN_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA_CURRENT,"
                                        + "SUM(QUANTITY * 0) AS QTY_OUT_CURRENT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA_CURRENT, SUM(AMOUNT * 0) AS AMOUNT_OUT_CURRENT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA_CURRENT,"
                                        + " SUM(QUANTITY) AS QTY_OUT_PREV, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA_PREV, SUM(AMOUNT) AS AMOUNT_OUT_PREV, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA_PREV "
                                        + " FROM WAREHOUSE_VIEW "
                                        + " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString
                                        + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1)) + conditionTranIdExclude
                                        + " AND ITEM_CLASS_ID IN " + Functions.PopulateString(classItemVB)
                                        + " GROUP BY ITEM_ID,PR_DETAIL_ID";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            }

            // Item master used to refresh ITEM_NAME after codes are renamed; Rows.Find below needs
            // this table to have a primary key on ITEM_ID.
            DataTable DM_ITEM = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM");
            DataRow DM_ITEM_Row = null;

            #region Chuyển đổi mã Vải
            // Each row's ITEM_ID must be at least six characters after trimming, because
            // Substring(0, 6) is taken from it before any other check.
            foreach (DataRow dtrow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // When InList matches the six-character prefix with the configured source value,
                // the prefix is replaced by the target; e.g. with the defaults, "191112AB" becomes
                // "191012AB".
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB12_DAP))
                {
                    // String.Replace swaps every occurrence of those six characters in the trimmed
                    // ID, not only the leading one.
                    dtrow["ITEM_ID"] = dtrow["ITEM_ID"].ToString().Trim().Replace(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB12);
                }
                // The four tests run one after another on the current ITEM_ID, so an ID already
                // renamed by an earlier test is checked again by the later ones.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB48_DAP))
                {
                    dtrow["ITEM_ID"] = dtrow["ITEM_ID"].ToString().Trim().Replace(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB48);
                }
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB4K_DAP))
                {
                    dtrow["ITEM_ID"] = dtrow["ITEM_ID"].ToString().Trim().Replace(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB4K);
                }
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB9K_DAP))
                {
                    dtrow["ITEM_ID"] = dtrow["ITEM_ID"].ToString().Trim().Replace(dtrow["ITEM_ID"].ToString().Trim().Substring(0, 6), strVB9K);
                }
                // The name is looked up again after renaming, because the SQL name belongs to the
                // old code; an ID with no match in DM_ITEM gets an empty name.
                if (dtrow["ITEM_ID"].ToString().Trim() != string.Empty)
                {
                    DM_ITEM_Row = DM_ITEM.Rows.Find(dtrow["ITEM_ID"]);
                    if (DM_ITEM_Row != null)
                    {
                        dtrow["ITEM_NAME"] = DM_ITEM_Row["ITEM_NAME"];
                    }
                    else
                    {
                        dtrow["ITEM_NAME"] = string.Empty;
                    }
                }
            }
            #endregion

            // PR_DETAIL_ID and ITEM_ID are the keys passed to GroupTable, along with the sixteen
            // measure columns, so the in/out and current/prior rows from the four queries, and
            // codes merged by renaming, can be combined per key.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_ID, ITEM_ID", "QTY_IN_CURRENT,QTY_IN_EXTRA_CURRENT,AMOUNT_IN_CURRENT,AMOUNT_IN_EXTRA_CURRENT,QTY_OUT_CURRENT,QTY_OUT_EXTRA_CURRENT,AMOUNT_OUT_CURRENT,AMOUNT_OUT_EXTRA_CURRENT, QTY_IN_PREV,QTY_IN_EXTRA_PREV,AMOUNT_IN_PREV,AMOUNT_IN_EXTRA_PREV,QTY_OUT_PREV,QTY_OUT_EXTRA_PREV,AMOUNT_OUT_PREV,AMOUNT_OUT_EXTRA_PREV ");


            // Expression columns are computed by the DataTable and cannot be edited; e.g.
            // QTY_IN_CURRENT 100 and QTY_OUT_CURRENT 30 give 70, and a DBNull operand gives
            // DBNull.
            DataColumn col = new DataColumn("QTY_ENDING_CURRENT", Type.GetType("System.Decimal"), "QTY_IN_CURRENT - QTY_OUT_CURRENT");
            // These columns are added after grouping, so GroupTable never has to handle them.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("QTY_ENDING_EXTRA_CURRENT", Type.GetType("System.Decimal"), "QTY_IN_EXTRA_CURRENT - QTY_OUT_EXTRA_CURRENT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING_CURRENT", Type.GetType("System.Decimal"), "AMOUNT_IN_CURRENT - AMOUNT_OUT_CURRENT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING_EXTRA_CURRENT", Type.GetType("System.Decimal"), "AMOUNT_IN_EXTRA_CURRENT - AMOUNT_OUT_EXTRA_CURRENT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);


            // The prior-year ending figures use the same in-minus-out rule on the *_PREV columns.
            col = new DataColumn("QTY_ENDING_PREV", Type.GetType("System.Decimal"), "QTY_IN_PREV - QTY_OUT_PREV");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("QTY_ENDING_EXTRA_PREV", Type.GetType("System.Decimal"), "QTY_IN_EXTRA_PREV - QTY_OUT_EXTRA_PREV");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING_PREV", Type.GetType("System.Decimal"), "AMOUNT_IN_PREV - AMOUNT_OUT_PREV");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING_EXTRA_PREV", Type.GetType("System.Decimal"), "AMOUNT_IN_EXTRA_PREV - AMOUNT_OUT_EXTRA_PREV");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // Marks the renaming and name edits as unchanged, so the table holds no pending row
            // states afterward.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Runs base.Prepare first and then edits sys_reportfield rows; the changes are saved by
        /// UpdateData at the end.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // The unboxing casts need the system variables stored as int, and later VISIBLE as
            // short; any other stored type throws InvalidCastException.
            int decimal_amount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");//Thành tiền tổng hợp
            int decimal_amount_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");//Thành tiền
            int decimal_qty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            // Builds an OR chain of "<field> <> 0 or " with one clause per visible field, so a
            // printed row must have at least one non-zero visible figure.
            string whereString = string.Empty;
            #region Thành tiền//
            // A field missing from sys_reportfield is skipped entirely: no decimal setting and no
            // clause.
            DataRow theRow = sys_reportfield.GetRow("AMOUNT_IN_CURRENT");
            if (theRow != null)
            {
                // The plain AMOUNT_* fields use DECIMAL_AMOUNT; the *_EXTRA amounts below use
                // DECIMAL_AMOUNT_ORIG, and every QTY field uses DECIMAL_QTY.
                theRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_IN_CURRENT <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_OUT_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_OUT_CURRENT <> 0 or ";
            }
            theRow = sys_reportfield.GetRow("AMOUNT_ENDING_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_ENDING_CURRENT <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_IN_EXTRA_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_IN_EXTRA_CURRENT <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_OUT_EXTRA_CURRENT <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_ENDING_EXTRA_CURRENT <> 0 or ";
            }
           
            // Quantity fields, including the _EXTRA quantities, share DECIMAL_QTY.
            theRow = sys_reportfield.GetRow("QTY_IN_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_IN_CURRENT <> 0 or ";
            }
            theRow = sys_reportfield.GetRow("QTY_OUT_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_OUT_CURRENT <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("QTY_ENDING_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_ENDING_CURRENT <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("QTY_IN_EXTRA_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_IN_EXTRA_CURRENT <> 0 or ";
            }
            theRow = sys_reportfield.GetRow("QTY_OUT_EXTRA_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_OUT_EXTRA_CURRENT <> 0 or ";
            }
            
            theRow = sys_reportfield.GetRow("QTY_ENDING_EXTRA_CURRENT");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_ENDING_EXTRA_CURRENT <> 0 or ";
            }
            #endregion

            #region Kỳ trước//
            // The prior-year fields follow the same rules as the current ones, so hiding a column
            // also drops its test from the filter.
            theRow = sys_reportfield.GetRow("AMOUNT_IN_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_IN_PREV <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_OUT_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_OUT_PREV <> 0 or ";
            }
            theRow = sys_reportfield.GetRow("AMOUNT_ENDING_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_ENDING_PREV <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_IN_EXTRA_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_IN_EXTRA_PREV <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_OUT_EXTRA_PREV <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "AMOUNT_ENDING_EXTRA_PREV <> 0 or ";
            }
            
            theRow = sys_reportfield.GetRow("QTY_IN_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_IN_PREV <> 0 or ";
            }
            theRow = sys_reportfield.GetRow("QTY_OUT_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_OUT_PREV <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("QTY_ENDING_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_ENDING_PREV <> 0 or ";
            }

            theRow = sys_reportfield.GetRow("QTY_IN_EXTRA_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_IN_EXTRA_PREV <> 0 or ";
            }
            theRow = sys_reportfield.GetRow("QTY_OUT_EXTRA_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_OUT_EXTRA_PREV <> 0 or ";
            }
            
            theRow = sys_reportfield.GetRow("QTY_ENDING_EXTRA_PREV");
            if (theRow != null)
            {
                theRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)theRow["VISIBLE"] == (short)C_VISIBLE.YES)
                    whereString += "QTY_ENDING_EXTRA_PREV <> 0 or ";
            }
            // Removing three characters strips the trailing "or " and leaves a space, e.g.
            // "QTY_IN_CURRENT <> 0 or " becomes "QTY_IN_CURRENT <> 0 "; with no visible fields "
            // 1=1 " lets every row through.
            if (whereString != string.Empty)
                whereString = whereString.Substring(0, whereString.Length - 3);
            else
                whereString = " 1=1 ";
            #endregion

            // Both conditions are wrapped in parentheses so the OR chain cannot bind to parts of
            // Print_Condition.
            Print_Condition_Extra = "(" + Print_Condition + ") and (" + whereString + ")";

            // Saves the DECIMAL_DIGIT changes made above to the field definitions.
            sys_reportfield.UpdateData();
        }

        /// <summary>
        /// Returns with no action when the row is null or either WAREHOUSE_ID or ITEM_ID is empty,
        /// so a stock card is opened only for one specific warehouse and item.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (row == null) 
                return;
            string whs_id = row["WAREHOUSE_ID"].ToString();
            if (whs_id == string.Empty) 
                return;
            string item_id = row["ITEM_ID"].ToString();
            if (item_id == string.Empty) 
                return;
            // The stock card takes this report's period and the chosen warehouse and item as its
            // selected values.
            GARRERIAReport retport = new Rpt_StockCard("RPT_STOCKCARD", this.GARRERIAMain);
            retport.ReportPeriod = this.ReportPeriod;
            retport.SetSelectedValue("DM_WAREHOUSE", "WAREHOUSE_ID", whs_id, whs_id);
            retport.SetSelectedValue("DM_ITEM", "ITEM_ID", item_id, item_id);
            // Single quotes are doubled before the IDs go into SQL literals, and the item literal
            // carries the N prefix for Unicode; this report's own FilterString is kept between the
            // two conditions.
            retport.FilterString = "WAREHOUSE_ID = '" + whs_id.Replace("'", "''") + "' AND " + this.FilterString + " AND ITEM_ID=N'" + item_id.Replace("'", "''") + "'";
            // The two subtitle lines show "label: code - name", with the names read from
            // DM_WAREHOUSE and DM_ITEM.
            retport.SubtitleString[0] = this.GARRERIAMain.TableManager.GetMessage("DM_WAREHOUSE") + ": " + whs_id + " - "
                + this.GARRERIAMain.TableManager.QueryValue("DM_WAREHOUSE", "WAREHOUSE_NAME", "WAREHOUSE_ID", whs_id);
            retport.SubtitleString[1] = this.GARRERIAMain.TableManager.GetMessage("DM_ITEM") + ": " + item_id + " - "
                + this.GARRERIAMain.TableManager.QueryValue("DM_ITEM", "ITEM_NAME", "ITEM_ID", item_id);
            // Runs the stock card through RunWithoutPrompt, using the values set above.
            new ReportManager(retport, this.GARRERIAMain).RunWithoutPrompt();
        }
    }
}
