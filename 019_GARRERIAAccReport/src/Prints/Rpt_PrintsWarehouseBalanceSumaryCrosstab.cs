using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Builds the warehouse stock report for serially numbered forms. Opening stock and pre-period
    /// issues are first netted into opening ranges. Each receipt range is then split around the
    /// issues taken from it into issued, remaining and closing ranges, with optional per-column
    /// issue totals.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsWarehouseBalanceSumaryCrosstab : GARRERIAReport
    {
        private string crosstablename = null;
        private DataTable crosstabledata = null;
        private DataTable crosstable = null;
        private string crossidfield = null;
        private bool mIsByOrganization = false;

        /// <summary>
        /// When isbyorganization is true, every query is limited to the logged-in user's
        /// organization.
        /// </summary>
        public Rpt_PrintsWarehouseBalanceSumaryCrosstab(string report_id, GARRERIAMain ftsmain, bool isbyorganization)
            : base(report_id, ftsmain)
        {
            mIsByOrganization = isbyorganization;
        }

        public override void CalculateReport()
        {
            string sql = String.Empty;
            // An always-true condition is the default so the clause can be ANDed into every WHERE
            // without a special case.
            String sMammoquyetoan = " 1= 1";
            if (mIsByOrganization)
            {
                // Single quotes are doubled so the organization id stays inside its SQL string
                // literal.
                sMammoquyetoan = " ORGANIZATION_ID='" + Convert.ToString(GARRERIAMain.UserInfo.OrganizationID).Replace("'", "''") + "' ";
            }
            // Opening stock as of the first day of the first year. Every row has the same column
            // list as the other TMP queries, so all of them can be loaded into one table. "0*col"
            // gives a zero of the column's own type, and NULL where the source is NULL.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,'' AS DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,'' as DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,RECEIPT_TRAN_NO,RECEIPT_DATE,'' as EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,"
                + " SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END"
                + " as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,"
                + " SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*AMOUNT as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,"
                + "0*SERI_END as SERI_END_ENDDING, AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING "
                + " FROM PRINTS_BALANCE_VIEW "
                + " WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " and " + FilterString + " AND " + sMammoquyetoan;

            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The table is emptied before loading so rows from an earlier run are not mixed with
            // this run.
            if (DataSet.Tables["TMP"] != null)
            {
                DataSet.Tables["TMP"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "TMP");
            // The same opening rows also go into the template table. This gives it the balance
            // schema, and the table is cleared again before the balance rows are built.
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, Template_Table_Tmp);

            // Receipts from the start of the first year up to, but not including, the report
            // start. They count toward opening stock.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,TRAN_NO as RECEIPT_TRAN_NO,TRAN_DATE as RECEIPT_DATE,'' as EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,"
                + " QUANTITY as QUANTITY_BEGINNING,SERI_START as SERI_START_BEGINNING,SERI_END as SERI_END_BEGINNING, 0*QUANTITY as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, "
                + "0*AMOUNT as  QUANTITY_OUT,0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,SERI_QUANTITY as SERI_QUANTITY_BEGINNING, "
                + "SERI_QUANTITY as SERI_QUANTITY_IN,0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, "
                + "AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING "
                + " FROM PRINTS_RECEIPT_VIEW "
                + " WHERE TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString
                + " AND " + sMammoquyetoan;
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "TMP");

            // Other non-receipt transactions with ISSUE_RECEIVE = 'N' before the period. Grouping
            // by PR_KEY and PR_KEY_DETAIL keeps each detail line as its own row, while min/max
            // give its serial bounds.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,TRAN_NO as RECEIPT_TRAN_NO,TRAN_DATE as RECEIPT_DATE,'' as EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,min(SERI_START) as SERI_START,max(SERI_END) as SERI_END,UNIT_ID,"
                + " sum(QUANTITY) as QUANTITY_BEGINNING,min(SERI_START) as SERI_START_BEGINNING,max(SERI_END) as SERI_END_BEGINNING, 0*sum(QUANTITY) as QUANTITY_IN,0*sum(AMOUNT) as SERI_START_IN,"
                + "0*sum(AMOUNT) as SERI_END_IN, 0*sum(AMOUNT) as  QUANTITY_OUT,0*sum(AMOUNT) as SERI_START_OUT,0*sum(AMOUNT) as SERI_END_OUT,0*sum(AMOUNT) as QUANTITY_ENDDING,"
                + "sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING, sum(SERI_QUANTITY) as SERI_QUANTITY_IN,0*sum(AMOUNT) as SERI_QUANTITY_OUT,0*sum(AMOUNT) as SERI_QUANTITY_ENDDING,0*sum(AMOUNT) "
                + "as SERI_START_ENDDING,0*sum(AMOUNT) as SERI_END_ENDDING, sum(AMOUNT) as AMOUNT_BEGINNING, 0*sum(AMOUNT) as AMOUNT_IN, 0*sum(AMOUNT) as AMOUNT_OUT, 0*sum(AMOUNT) as  AMOUNT_ENDDING "
                + " FROM PRINTS_VIEW LEFT JOIN SYS_TRAN on SYS_TRAN.TRAN_ID = PRINTS_VIEW.TRAN_ID "
                + " WHERE TRAN_CLASS <> 'PRINTS_RECEIPT' and ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString + " AND " + sMammoquyetoan
                + " GROUP BY PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,TRAN_DATE,TRAN_NO,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,UNIT_ID,PR_KEY,PR_KEY_DETAIL";
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "TMP");

            // Issues before the period. IS_INSERT = 0 marks an issue not yet matched against a
            // receipt range.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,'' as RECEIPT_TRAN_NO,RECEIPT_DATE,'' as EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as "
                + "SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, QUANTITY as  QUANTITY_OUT,"
                + "SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,"
                + "SERI_QUANTITY as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, "
                + "0*AMOUNT as AMOUNT_IN,AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING, 0 as IS_INSERT "
                + " FROM PRINTS_ISSUE_VIEW " + "  WHERE TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString
                + " AND " + sMammoquyetoan;
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Cleared before loading so issues from a previous run cannot be matched again.
            if (DataSet.Tables["PRINTS_OUT_BEGINNING"] != null)
            {
                DataSet.Tables["PRINTS_OUT_BEGINNING"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "PRINTS_OUT_BEGINNING");

            // Remaining non-receipt, non-issue transactions before the period are also treated as
            // issues against opening stock.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,'' as RECEIPT_TRAN_NO,RECEIPT_DATE,'' as EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, "
                + "QUANTITY as  QUANTITY_OUT,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, "
                + "0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_QUANTITY as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, "
                + "0*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN,AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING, 0 as IS_INSERT "
                + " FROM PRINTS_VIEW LEFT JOIN SYS_TRAN on SYS_TRAN.TRAN_ID = PRINTS_VIEW.TRAN_ID "
                + " WHERE TRAN_CLASS not in ('PRINTS_RECEIPT','PRINTS_ISSUE') and TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(ReportPeriod.DayStart) + " AND " + FilterString
                + " AND " + sMammoquyetoan;
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "PRINTS_OUT_BEGINNING");

            // The copy is the input for the loop below. TMP itself is emptied and refilled with
            // opening rows net of pre-period issues.
            DataTable TableIn = DataSet.Tables["TMP"].Copy();
            DataTable TableBalance = DataSet.Tables["TMP"];
            TableBalance.Clear();

            string filter = string.Empty;
            // Newest receipts are processed first, so an issue that fits more than one range is
            // claimed by the most recent one.
            DataView TableIn_Sorted = new DataView(TableIn, "", "TRAN_DATE desc", DataViewRowState.CurrentRows);
            DataView dvOut = null;
            DataRow rowinsert = null;
            foreach (DataRowView rowIn in TableIn_Sorted)
            {
                int seri_start = Convert.ToInt32(rowIn["SERI_START"]);
                int seri_end = Convert.ToInt32(rowIn["SERI_END"]);
                // Matches unconsumed issues of the same organization, warehouse, form and series.
                // The first serial must fall inside this receipt's range, and its receipt
                // date must not be earlier than this receipt's.
                filter = "ORGANIZATION_ID = '" + rowIn["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + rowIn["WAREHOUSE_ID"]
                    + "' and PRINTS_ID = '" + rowIn["PRINTS_ID"] + "' and PRINTS_SERIE = '" + rowIn["PRINTS_SERIE"]
                    + "' and SERI_START >= " + rowIn["SERI_START"] + " and SERI_START <= " + rowIn["SERI_END"]
                    + " AND IS_INSERT = 0" + " AND RECEIPT_DATE >= " + Functions.ParseDateFilter((DateTime)rowIn["RECEIPT_DATE"]);
                // Sorting by SERI_START lets consecutive issues be detected as start == previous
                // end + 1.
                dvOut = new DataView(DataSet.Tables["PRINTS_OUT_BEGINNING"], filter, "SERI_START,SERI_END,RECEIPT_DATE", DataViewRowState.CurrentRows);
                if (dvOut.Count > 0)
                {
                    foreach (DataRowView rowOut in dvOut)
                    {
                        // The issue starts where the current range starts, so the stock left over
                        // begins just after the issue.
                        if (seri_start == Convert.ToInt32(rowOut["SERI_START"]))
                        {
                            if (seri_end != Convert.ToInt32(rowOut["SERI_END"]) && Convert.ToInt32(rowIn["SERI_END"]) <= seri_end)
                            {
                                rowinsert = TableBalance.NewRow();
                                rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();
                                rowinsert["SERI_START_BEGINNING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                rowinsert["SERI_END_BEGINNING"] = rowIn["SERI_END"];
                                rowinsert["QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["QUANTITY_BEGINNING"]) - Convert.ToInt32(rowOut["QUANTITY_OUT"]);
                                rowinsert["AMOUNT_BEGINNING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);
                                rowinsert["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                TableBalance.Rows.Add(rowinsert);
                            }
                        }
                        else
                            if (rowinsert != null && Convert.ToInt32(rowOut["SERI_START"]) == (seri_end + 1))
                            {
                                rowinsert["SERI_START_BEGINNING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                rowinsert["AMOUNT_BEGINNING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);
                                rowinsert["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                            }
                            else
                            {
                                // There is a gap before this issue. The previous remainder is cut
                                // to end just before it, and a row is added for the part preceding
                                // the issue. Example: receipt 1-100 with issue 20-29 gives
                                // SERI_END 19.
                                if (rowinsert != null)
                                    rowinsert["SERI_END_BEGINNING"] = Convert.ToInt32(rowOut["SERI_START_OUT"]) - 1;
                                rowinsert = TableBalance.NewRow();
                                rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();
                                rowinsert["SERI_START"] = seri_start;
                                rowinsert["SERI_START_BEGINNING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                rowinsert["SERI_END_BEGINNING"] = rowIn["SERI_END"];
                                rowinsert["SERI_END"] = Convert.ToInt32(rowOut["SERI_START_OUT"]) - 1;
                                rowinsert["QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["QUANTITY_BEGINNING"]) - Convert.ToInt32(rowOut["QUANTITY_OUT"]);
                                rowinsert["AMOUNT_BEGINNING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);
                                rowinsert["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                TableBalance.Rows.Add(rowinsert);
                                // Serials remain after the issue, so a further row covers them. In
                                // the example above, that row is 30-100.
                                if (Convert.ToInt32(rowOut["SERI_END"]) < seri_end)
                                {
                                    rowinsert = TableBalance.NewRow();
                                    rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();
                                    rowinsert["SERI_START_BEGINNING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                    rowinsert["SERI_END_BEGINNING"] = rowIn["SERI_END"];
                                    rowinsert["SERI_START"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                    rowinsert["SERI_END"] = seri_end;
                                    rowinsert["QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["QUANTITY_BEGINNING"]) - Convert.ToInt32(rowOut["QUANTITY_OUT"]);
                                    rowinsert["AMOUNT_BEGINNING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);
                                    rowinsert["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                    TableBalance.Rows.Add(rowinsert);
                                }
                            }
                        // Marks the issue as consumed so a later, older receipt cannot subtract it
                        // a second time.
                        rowOut["IS_INSERT"] = 1;

                        // From here on, comparisons are against the last issue, not against the
                        // receipt.
                        seri_start = Convert.ToInt32(rowOut["SERI_START"]);
                        seri_end = Convert.ToInt32(rowOut["SERI_END"]);
                    }
                }
                else
                {
                    // No pre-period issue touched this range, so it enters the opening balance
                    // unchanged.
                    rowinsert = TableBalance.NewRow();
                    rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();
                    rowinsert["SERI_QUANTITY_BEGINNING"] = rowIn["SERI_QUANTITY_BEGINNING"];
                    rowinsert["QUANTITY_BEGINNING"] = rowIn["QUANTITY_BEGINNING"];
                    rowinsert["AMOUNT_BEGINNING"] = rowIn["AMOUNT_BEGINNING"];
                    rowinsert["SERI_START_BEGINNING"] = rowIn["SERI_START_BEGINNING"];
                    rowinsert["SERI_END_BEGINNING"] = rowIn["SERI_END_BEGINNING"];
                    TableBalance.Rows.Add(rowinsert);
                }
            }

            // In-period receipts are appended to TMP after the opening rows. Their BEGINNING
            // columns are zero and their IN columns carry the values.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,TRAN_NO as RECEIPT_TRAN_NO,TRAN_DATE as RECEIPT_DATE,'' as EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,0*AMOUNT as QUANTITY_BEGINNING,"
                + "0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, QUANTITY as QUANTITY_IN,SERI_START as SERI_START_IN,SERI_END as SERI_END_IN, 0*AMOUNT as  QUANTITY_OUT,"
                + "0*SERI_START as SERI_START_OUT,0*SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, SERI_QUANTITY as SERI_QUANTITY_IN,"
                + "0*AMOUNT as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, "
                + "AMOUNT as AMOUNT_IN, 0*AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING "
                + " FROM PRINTS_RECEIPT_VIEW "
                + " WHERE TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString
                + " AND " + sMammoquyetoan;
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "TMP");

            // In-period non-receipt transactions with ISSUE_RECEIVE = 'N', grouped per detail line
            // as for the opening period.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,TRAN_NO as RECEIPT_TRAN_NO,TRAN_DATE as RECEIPT_DATE,'' as EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,min(SERI_START) as SERI_START, max(SERI_END) as SERI_END,UNIT_ID,0*sum(AMOUNT) as QUANTITY_BEGINNING,0*sum(AMOUNT) as SERI_START_BEGINNING,0*sum(AMOUNT) as SERI_END_BEGINNING, sum(QUANTITY) as QUANTITY_IN,min(SERI_START) as SERI_START_IN,"
                + "max(SERI_END) as SERI_END_IN, 0*sum(AMOUNT) as  QUANTITY_OUT,0*sum(AMOUNT) as SERI_START_OUT,0*sum(AMOUNT) as SERI_END_OUT,0*sum(AMOUNT) as QUANTITY_ENDDING,0*sum(SERI_QUANTITY) as SERI_QUANTITY_BEGINNING, sum(SERI_QUANTITY) as SERI_QUANTITY_IN,0*sum(AMOUNT) as SERI_QUANTITY_OUT,0*sum(AMOUNT) as SERI_QUANTITY_ENDDING,0*sum(AMOUNT) as SERI_START_ENDDING,0*sum(AMOUNT) as SERI_END_ENDDING, 0*sum(AMOUNT) as AMOUNT_BEGINNING, sum(AMOUNT) as AMOUNT_IN, 0*sum(AMOUNT) as AMOUNT_OUT, 0*sum(AMOUNT) as  AMOUNT_ENDDING "
                + " FROM PRINTS_VIEW LEFT JOIN SYS_TRAN on SYS_TRAN.TRAN_ID = PRINTS_VIEW.TRAN_ID "
               + " WHERE TRAN_CLASS <> 'PRINTS_RECEIPT' and ISSUE_RECEIVE = 'N' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString + " AND " + sMammoquyetoan
               + " GROUP BY PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,TRAN_DATE,TRAN_NO,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,UNIT_ID,PR_KEY,PR_KEY_DETAIL";

            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "TMP");


            // In-period issues. EXPORT_TYPE_ID is kept here because the export-type columns are
            // split on it.
            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,'' as RECEIPT_TRAN_NO,RECEIPT_DATE,EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, QUANTITY as  QUANTITY_OUT,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_QUANTITY as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN,AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING, 0 as IS_INSERT "
                + " FROM PRINTS_ISSUE_VIEW "
                + " WHERE TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString
                + " AND " + sMammoquyetoan;
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataSet.Tables["PRINTS_OUT"] != null)
            {
                DataSet.Tables["PRINTS_OUT"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "PRINTS_OUT");

            sql = " SELECT PRINTS_ID, WAREHOUSE_ID,ORGANIZATION_ID,EMPLOYEE_ID,DEALER_ID,DEPARTMENT_ID,EMPLOYEE_NAME,DEALER_NAME,DEPARTMENT_NAME,"
                + " TRAN_DATE,'' as RECEIPT_TRAN_NO,RECEIPT_DATE,EXPORT_TYPE_ID,PRINTS_SERIE,PRINTS_NAME,BATCH_QUANTITY,SERI_START,SERI_END,UNIT_ID,0*AMOUNT as QUANTITY_BEGINNING,0*SERI_START as SERI_START_BEGINNING,0*SERI_END as SERI_END_BEGINNING, 0*AMOUNT as QUANTITY_IN,0*SERI_START as SERI_START_IN,0*SERI_END as SERI_END_IN, QUANTITY as  QUANTITY_OUT,SERI_START as SERI_START_OUT,SERI_END as SERI_END_OUT,0*AMOUNT as QUANTITY_ENDDING,0*SERI_QUANTITY as SERI_QUANTITY_BEGINNING, 0*SERI_QUANTITY as SERI_QUANTITY_IN,SERI_QUANTITY as SERI_QUANTITY_OUT,0*AMOUNT as SERI_QUANTITY_ENDDING,0*SERI_START as SERI_START_ENDDING,0*SERI_END as SERI_END_ENDDING, 0*AMOUNT as AMOUNT_BEGINNING, 0*AMOUNT as AMOUNT_IN,AMOUNT as AMOUNT_OUT, 0*AMOUNT as  AMOUNT_ENDDING, 0 as IS_INSERT "
                + " FROM PRINTS_VIEW LEFT JOIN SYS_TRAN on SYS_TRAN.TRAN_ID = PRINTS_VIEW.TRAN_ID "
                + " WHERE TRAN_CLASS not in ('PRINTS_RECEIPT','PRINTS_ISSUE') and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString
                + " AND " + sMammoquyetoan;
            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, "PRINTS_OUT");

            // The template table now only supplies the schema for the final balance rows.
            DataTable TableBalances = DataSet.Tables[Template_Table_Tmp];
            TableBalances.Clear();

            // Every balance row gets the report end date, which is used to work out the days held.
            DataColumn column = new DataColumn("DAYEND", System.Type.GetType("System.DateTime"));
            column.DefaultValue = ReportPeriod.DayEnd;
            TableBalances.Columns.Add(column);
            column = new DataColumn("DAYS_IN_WAREHOUSE", System.Type.GetType("System.Int16"));
            column.DefaultValue = 0;
            TableBalances.Columns.Add(column);

            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // Empty, DAY, MONTH and QUARTER produce no per-value issue columns, and the cross-tab
            // variables stay null.
            if (crosstablename != string.Empty && crosstablename != "DAY" && crosstablename != "MONTH" && crosstablename != "QUARTER")
            {
                if (crosstablename == "DM_ORGANIZATION_RECEIPT")
                {
                    crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    crosstabledata = new DataTable(crosstablename);
                    crossidfield = "ORGANIZATION_ID";

                    // Lists the organizations that received stock in the period, found through the
                    // receiving warehouse. Filter column names are qualified with
                    // PRINTS_ISSUE_VIEW because the joined tables share them.
                    sql = "select distinct DM_WAREHOUSE.ORGANIZATION_ID as ORGANIZATION_ID, DM_ORGANIZATION.ORGANIZATION_NAME "
                        + "from PRINTS_ISSUE_VIEW, DM_WAREHOUSE,DM_ORGANIZATION  WHERE PRINTS_ISSUE_VIEW.ORGANIZATION_ID = "
                        + "DM_ORGANIZATION.ORGANIZATION_ID and PRINTS_ISSUE_VIEW.RECEIVE_WAREHOUSE_ID = DM_WAREHOUSE.WAREHOUSE_ID and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString.Replace("ORGANIZATION_ID", "PRINTS_ISSUE_VIEW.ORGANIZATION_ID").Replace("WAREHOUSE_ID", "PRINTS_ISSUE_VIEW.WAREHOUSE_ID").Replace("PR_DETAIL_ID", "PRINTS_ISSUE_VIEW.PR_DETAIL_ID") + " AND " + sMammoquyetoan.Replace("ORGANIZATION_ID", "PRINTS_ISSUE_VIEW.ORGANIZATION_ID");

                    _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(_cmd, crosstablename);
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        // Expression column on the issue table. It holds SERI_QUANTITY_OUT only
                        // when the row's crossidfield + "_RECEIPT" value equals this organization,
                        // and 0 otherwise.
                        column = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"), "iif(" + crossidfield + "_RECEIPT = '" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(column);

                        // A plain column of the same name in the balance table, defaulting to 0.
                        column = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"));
                        column.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    }
                    crosstable = crosstabledata;
                    crosstable.TableName = "DM_ORGANIZATION";
                    // The primary key lets the organization name be looked up by id when the field
                    // captions are set.
                    crosstable.PrimaryKey = new DataColumn[] { crosstable.Columns["ORGANIZATION_ID"] };
                }
                else if (crosstablename == "EXPORT_TYPE")
                {
                    crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
                    crosstabledata = new DataTable(crosstablename);
                    crossidfield = "EXPORT_TYPE_ID";
                    column = new DataColumn(crossidfield, System.Type.GetType("System.String"));
                    column.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(column);

                    column = new DataColumn("EXPORT_TYPE_NAME", System.Type.GetType("System.String"));
                    column.DefaultValue = string.Empty;
                    crosstabledata.Columns.Add(column);
                    foreach (ItemCombobox row in ExportType.GetExportTypeList(GARRERIAMain))
                    {
                        // Receive-type entries are left out because they are not issues.
                        if (row.Id.ToString().Trim() != ExportType.NHAN && row.Id.ToString().Trim() != ExportType.NHANDOI && row.Id.ToString().Trim() != ExportType.XUAT_TRA_LAI)
                        {
                            rowinsert = crosstabledata.NewRow();
                            rowinsert[crossidfield] = row.Id;
                            rowinsert["EXPORT_TYPE_NAME"] = GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + row.Id);
                            crosstabledata.Rows.Add(rowinsert);
                        }
                    }
                    // A catch-all column for issues that have no export type. Its column name ends
                    // in "_" with no id after it.
                    rowinsert = crosstabledata.NewRow();
                    rowinsert[crossidfield] = "";
                    rowinsert["EXPORT_TYPE_NAME"] = "Xuất bàn giao";
                    crosstabledata.Rows.Add(rowinsert);
                    crosstable = crosstabledata;
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        column = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"), "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(column);
                        column = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"));
                        column.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                        // Serial-list text columns exist only for real export types other than
                        // SU_DUNG, matching the test in GetSeriNoExportType.
                        if (row["EXPORT_TYPE_ID"].ToString().Trim() != string.Empty && row["EXPORT_TYPE_ID"].ToString().Trim() != ExportType.SU_DUNG)
                        {
                            column = new DataColumn("SERI_NO_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.String"));
                            DataSet.Tables["PRINTS_OUT"].Columns.Add(column);
                            column = new DataColumn("SERI_NO_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.String"));
                            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        }
                    }
                }
                else
                {
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);

                    // Columns are created only for id values that actually occur among issues in
                    // the period.
                    sql = "select distinct " + crossidfield + " from PRINTS_VIEW  WHERE ISSUE_RECEIVE = 'X' and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart)
                        + " AND TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterString + " AND " + sMammoquyetoan + " order by " + crossidfield;

                    _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(_cmd, crosstablename);
                    crosstable = crosstabledata;
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        column = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"),
                            "iif(" + crossidfield + "='" + row[crossidfield].ToString() + "',SERI_QUANTITY_OUT,0)");
                        DataSet.Tables["PRINTS_OUT"].Columns.Add(column);
                        column = new DataColumn("SERI_QUANTITY_OUT_" + row[crossidfield].ToString(), System.Type.GetType("System.Int32"));
                        column.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    }
                    // Replaced by the full lookup table for captions. Ids that have no column are
                    // skipped in UpdateField by the Find check.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }

            // Same newest-first pass as before, now over opening rows plus in-period receipts,
            // against in-period issues.
            TableIn_Sorted = new DataView(DataSet.Tables["TMP"], "", "TRAN_DATE desc", DataViewRowState.CurrentRows);
            foreach (DataRowView rowIn in TableIn_Sorted)
            {
                int seri_start = Convert.ToInt32(rowIn["SERI_START"]);
                int seri_end = Convert.ToInt32(rowIn["SERI_END"]);

                filter = "ORGANIZATION_ID = '" + rowIn["ORGANIZATION_ID"] + "' and WAREHOUSE_ID = '" + rowIn["WAREHOUSE_ID"]
                    + "' and PRINTS_ID = '" + rowIn["PRINTS_ID"] + "' and PRINTS_SERIE = '" + rowIn["PRINTS_SERIE"] + "' and SERI_START >= "
                    + rowIn["SERI_START"] + " and SERI_START <= " + rowIn["SERI_END"] + " AND IS_INSERT = 0" + " AND RECEIPT_DATE >= " + Functions.ParseDateFilter((DateTime)rowIn["RECEIPT_DATE"]);

                dvOut = new DataView(DataSet.Tables["PRINTS_OUT"], filter, "SERI_START,SERI_END,RECEIPT_DATE", DataViewRowState.CurrentRows);
                if (dvOut.Count > 0)
                {
                    foreach (DataRowView rowOut in dvOut)
                    {
                        if (seri_start == Convert.ToInt32(rowOut["SERI_START"]))
                        {
                            // The issue covers exactly the current range, so nothing is left and
                            // the closing range stays zero.
                            if (seri_end == Convert.ToInt32(rowOut["SERI_END"]))//insert balance
                            {
                                rowinsert = TableBalances.NewRow();
                                rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();
                                rowinsert["SERI_START_OUT"] = rowOut["SERI_START_OUT"];
                                rowinsert["SERI_END_OUT"] = rowOut["SERI_END_OUT"];
                                rowinsert["SERI_QUANTITY_OUT"] = rowOut["SERI_QUANTITY_OUT"];
                                rowinsert["AMOUNT_OUT"] = rowOut["AMOUNT_OUT"];
                                rowinsert["QUANTITY_OUT"] = rowOut["QUANTITY_OUT"];
                                rowinsert["QUANTITY_BEGINNING"] = GetQuantity(rowinsert["SERI_START_BEGINNING"]
                                    , rowinsert["SERI_END_BEGINNING"], rowinsert["SERI_QUANTITY_BEGINNING"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_IN"] = GetQuantity(rowinsert["SERI_START_IN"]
                                    , rowinsert["SERI_END_IN"], rowinsert["SERI_QUANTITY_IN"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_ENDDING"] = GetQuantity(rowinsert["SERI_START_ENDDING"]
                                    , rowinsert["SERI_END_ENDDING"], rowinsert["SERI_QUANTITY_ENDDING"], rowinsert["BATCH_QUANTITY"]);
                                GetDaysInWarehouse(rowinsert);
                                GetSeriNoExportType(rowOut.Row, rowinsert);
                                TableBalances.Rows.Add(rowinsert);
                            }
                            else//insert balance
                            {
                                rowinsert = TableBalances.NewRow();
                                rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();
                                rowinsert["SERI_START_OUT"] = rowOut["SERI_START_OUT"];
                                rowinsert["SERI_END_OUT"] = rowOut["SERI_END_OUT"];
                                rowinsert["SERI_QUANTITY_OUT"] = rowOut["SERI_QUANTITY_OUT"];
                                rowinsert["AMOUNT_OUT"] = rowOut["AMOUNT_OUT"];
                                rowinsert["QUANTITY_OUT"] = rowOut["QUANTITY_OUT"];
                                // The part after the issue stays in stock. Example: range 1-100
                                // with issue 1-40 gives a closing range of 41-100.
                                rowinsert["SERI_START_ENDDING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                rowinsert["SERI_END_ENDDING"] = seri_end;
                                rowinsert["QUANTITY_BEGINNING"] = GetQuantity(rowinsert["SERI_START_BEGINNING"]
                                    , rowinsert["SERI_END_BEGINNING"], rowinsert["SERI_QUANTITY_BEGINNING"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_IN"] = GetQuantity(rowinsert["SERI_START_IN"]
                                    , rowinsert["SERI_END_IN"], rowinsert["SERI_QUANTITY_IN"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_ENDDING"] = GetQuantity(rowinsert["SERI_START_ENDDING"]
                                    , rowinsert["SERI_END_ENDDING"], rowinsert["SERI_QUANTITY_ENDDING"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["SERI_QUANTITY_IN"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                rowinsert["AMOUNT_ENDDING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["AMOUNT_IN"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);
                                GetDaysInWarehouse(rowinsert);
                                GetSeriNoExportType(rowOut.Row, rowinsert);
                                TableBalances.Rows.Add(rowinsert);
                            }
                        }
                        else
                            if (rowinsert != null && Convert.ToInt32(rowOut["SERI_START"]) == (seri_end + 1))
                            {
                                rowinsert["SERI_END_OUT"] = rowOut["SERI_END"];
                                rowinsert["SERI_QUANTITY_OUT"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_OUT"]) + Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                rowinsert["AMOUNT_OUT"] = Convert.ToInt32(rowinsert["AMOUNT_OUT"]) + Convert.ToInt32(rowOut["AMOUNT_OUT"]);

                                rowinsert["SERI_START_ENDDING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                rowinsert["SERI_END_ENDDING"] = rowIn["SERI_END"];
                                rowinsert["QUANTITY_BEGINNING"] = GetQuantity(rowinsert["SERI_START_BEGINNING"]
                                    , rowinsert["SERI_END_BEGINNING"], rowinsert["SERI_QUANTITY_BEGINNING"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_IN"] = GetQuantity(rowinsert["SERI_START_IN"]
                                    , rowinsert["SERI_END_IN"], rowinsert["SERI_QUANTITY_IN"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_OUT"] = GetQuantity(rowinsert["SERI_START_OUT"]
                                    , rowinsert["SERI_END_OUT"], rowinsert["SERI_QUANTITY_OUT"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_ENDDING"] = GetQuantity(rowinsert["SERI_START_ENDDING"]
                                    , rowinsert["SERI_END_ENDDING"], rowinsert["SERI_QUANTITY_ENDDING"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["SERI_QUANTITY_IN"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                rowinsert["AMOUNT_ENDDING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["AMOUNT_IN"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);

                            }
                            else
                            {
                                // The previous row is cut to end just before this issue. Its range
                                // is rewritten as opening if it had an opening start, and as
                                // received otherwise.
                                if (rowinsert != null)
                                {
                                    rowinsert["SERI_END"] = Convert.ToInt32(rowOut["SERI_START_OUT"]) - 1;
                                    rowinsert["SERI_END_ENDDING"] = Convert.ToInt32(rowOut["SERI_START_OUT"]) - 1;
                                    if (Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) > 0)
                                    {
                                        rowinsert["SERI_START_BEGINNING"] = rowinsert["SERI_START"];
                                        rowinsert["SERI_END_BEGINNING"] = rowinsert["SERI_END"];
                                    }
                                    else
                                    {
                                        rowinsert["SERI_START_IN"] = rowinsert["SERI_START"];
                                        rowinsert["SERI_END_IN"] = rowinsert["SERI_END"];
                                    }
                                }
                                // The serial count is end - start + 1, or 0 when either bound is
                                // 0. For example, 30-100 gives 71.
                                rowinsert["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["SERI_END_BEGINNING"]) == 0
                                    || Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) == 0
                                    ? 0 : Convert.ToInt32(rowinsert["SERI_END_BEGINNING"]) - Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) + 1;
                                rowinsert["SERI_QUANTITY_IN"] = Convert.ToInt32(rowinsert["SERI_END_IN"]) == 0
                                    || Convert.ToInt32(rowinsert["SERI_START_IN"]) == 0
                                    ? 0 : Convert.ToInt32(rowinsert["SERI_END_IN"]) - Convert.ToInt32(rowinsert["SERI_START_IN"]) + 1;
                                rowinsert["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["SERI_QUANTITY_IN"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                rowinsert["QUANTITY_BEGINNING"] = GetQuantity(rowinsert["SERI_START_BEGINNING"]
                                    , rowinsert["SERI_END_BEGINNING"], rowinsert["SERI_QUANTITY_BEGINNING"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_IN"] = GetQuantity(rowinsert["SERI_START_IN"]
                                    , rowinsert["SERI_END_IN"], rowinsert["SERI_QUANTITY_IN"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_OUT"] = GetQuantity(rowinsert["SERI_START_OUT"]
                                    , rowinsert["SERI_END_OUT"], rowinsert["SERI_QUANTITY_OUT"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_ENDDING"] = GetQuantity(rowinsert["SERI_START_ENDDING"]
                                    , rowinsert["SERI_END_ENDDING"], rowinsert["SERI_QUANTITY_ENDDING"], rowinsert["BATCH_QUANTITY"]);

                                // A new row for this issue, starting at the first serial.
                                rowinsert = TableBalances.NewRow();
                                rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();

                                rowinsert["SERI_START_OUT"] = rowOut["SERI_START_OUT"];
                                rowinsert["SERI_END_OUT"] = rowOut["SERI_END_OUT"];
                                rowinsert["SERI_QUANTITY_OUT"] = rowOut["SERI_QUANTITY_OUT"];
                                rowinsert["AMOUNT_OUT"] = rowOut["AMOUNT_OUT"];
                                rowinsert["QUANTITY_OUT"] = rowOut["QUANTITY_OUT"];
                                rowinsert["SERI_START_ENDDING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                rowinsert["SERI_END_ENDDING"] = rowIn["SERI_END"];

                                rowinsert["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["SERI_QUANTITY_IN"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                rowinsert["AMOUNT_ENDDING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["AMOUNT_IN"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);

                                rowinsert["SERI_START"] = rowinsert["SERI_START_OUT"];
                                rowinsert["SERI_END"] = rowinsert["SERI_END_ENDDING"];
                                if (Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) > 0)
                                {
                                    rowinsert["SERI_START_BEGINNING"] = rowinsert["SERI_START"];
                                    rowinsert["SERI_END_BEGINNING"] = rowinsert["SERI_END"];
                                }
                                else
                                {
                                    rowinsert["SERI_START_IN"] = rowinsert["SERI_START"];
                                    rowinsert["SERI_END_IN"] = rowinsert["SERI_END"];
                                }

                                rowinsert["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["SERI_END_BEGINNING"]) == 0
                                    || Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) == 0
                                    ? 0 : Convert.ToInt32(rowinsert["SERI_END_BEGINNING"]) - Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) + 1;
                                rowinsert["SERI_QUANTITY_IN"] = Convert.ToInt32(rowinsert["SERI_END_IN"]) == 0
                                    || Convert.ToInt32(rowinsert["SERI_START_IN"]) == 0
                                    ? 0 : Convert.ToInt32(rowinsert["SERI_END_IN"]) - Convert.ToInt32(rowinsert["SERI_START_IN"]) + 1;
                                rowinsert["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["SERI_QUANTITY_IN"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                rowinsert["QUANTITY_BEGINNING"] = GetQuantity(rowinsert["SERI_START_BEGINNING"]
                                    , rowinsert["SERI_END_BEGINNING"], rowinsert["SERI_QUANTITY_BEGINNING"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_IN"] = GetQuantity(rowinsert["SERI_START_IN"]
                                    , rowinsert["SERI_END_IN"], rowinsert["SERI_QUANTITY_IN"], rowinsert["BATCH_QUANTITY"]);
                                rowinsert["QUANTITY_ENDDING"] = GetQuantity(rowinsert["SERI_START_ENDDING"]
                                    , rowinsert["SERI_END_ENDDING"], rowinsert["SERI_QUANTITY_ENDDING"], rowinsert["BATCH_QUANTITY"]);

                                GetDaysInWarehouse(rowinsert);
                                GetSeriNoExportType(rowOut.Row, rowinsert);
                                TableBalances.Rows.Add(rowinsert);

                                // Serials after the issue and up to the end of the receipt get
                                // their own row.
                                if (Convert.ToInt32(rowOut["SERI_END"]) < seri_end)
                                {
                                    rowinsert = TableBalances.NewRow();
                                    rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();

                                    rowinsert["SERI_START_ENDDING"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                    rowinsert["SERI_END_ENDDING"] = seri_end;

                                    rowinsert["SERI_START"] = Convert.ToInt32(rowOut["SERI_END"]) + 1;
                                    rowinsert["SERI_END"] = seri_end;

                                    if (Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) > 0)
                                    {
                                        rowinsert["SERI_START_BEGINNING"] = rowinsert["SERI_START"];
                                        rowinsert["SERI_END_BEGINNING"] = rowinsert["SERI_END"];
                                    }
                                    else
                                    {
                                        rowinsert["SERI_START_IN"] = rowinsert["SERI_START"];
                                        rowinsert["SERI_END_IN"] = rowinsert["SERI_END"];
                                    }

                                    rowinsert["AMOUNT_ENDDING"] = Convert.ToInt32(rowinsert["AMOUNT_BEGINNING"])
                                    + Convert.ToInt32(rowinsert["AMOUNT_IN"]) - Convert.ToInt32(rowOut["AMOUNT_OUT"]);

                                    rowinsert["SERI_QUANTITY_BEGINNING"] = Convert.ToInt32(rowinsert["SERI_END_BEGINNING"]) == 0
                                    || Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) == 0
                                    ? 0 : Convert.ToInt32(rowinsert["SERI_END_BEGINNING"]) - Convert.ToInt32(rowinsert["SERI_START_BEGINNING"]) + 1;
                                    rowinsert["SERI_QUANTITY_IN"] = Convert.ToInt32(rowinsert["SERI_END_IN"]) == 0
                                        || Convert.ToInt32(rowinsert["SERI_START_IN"]) == 0
                                        ? 0 : Convert.ToInt32(rowinsert["SERI_END_IN"]) - Convert.ToInt32(rowinsert["SERI_START_IN"]) + 1;
                                    rowinsert["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(rowinsert["SERI_QUANTITY_BEGINNING"])
                                        + Convert.ToInt32(rowinsert["SERI_QUANTITY_IN"]) - Convert.ToInt32(rowOut["SERI_QUANTITY_OUT"]);
                                    rowinsert["QUANTITY_BEGINNING"] = GetQuantity(rowinsert["SERI_START_BEGINNING"]
                                        , rowinsert["SERI_END_BEGINNING"], rowinsert["SERI_QUANTITY_BEGINNING"], rowinsert["BATCH_QUANTITY"]);
                                    rowinsert["QUANTITY_IN"] = GetQuantity(rowinsert["SERI_START_IN"]
                                        , rowinsert["SERI_END_IN"], rowinsert["SERI_QUANTITY_IN"], rowinsert["BATCH_QUANTITY"]);
                                    rowinsert["QUANTITY_OUT"] = GetQuantity(rowinsert["SERI_START_OUT"]
                                        , rowinsert["SERI_END_OUT"], rowinsert["SERI_QUANTITY_OUT"], rowinsert["BATCH_QUANTITY"]);
                                    rowinsert["QUANTITY_ENDDING"] = GetQuantity(rowinsert["SERI_START_ENDDING"]
                                        , rowinsert["SERI_END_ENDDING"], rowinsert["SERI_QUANTITY_ENDDING"], rowinsert["BATCH_QUANTITY"]);
                                    GetDaysInWarehouse(rowinsert);
                                    GetSeriNoExportType(rowOut.Row, rowinsert);
                                    TableBalances.Rows.Add(rowinsert);
                                }
                            }
                        rowOut["IS_INSERT"] = 1;

                        seri_start = Convert.ToInt32(rowOut["SERI_START"]);
                        seri_end = Convert.ToInt32(rowOut["SERI_END"]);
                    }
                }
                else
                {
                    // No in-period issue matched, so closing equals opening plus received.
                    rowinsert = TableBalances.NewRow();
                    rowinsert.ItemArray = (object[])rowIn.Row.ItemArray.Clone();
                    rowinsert["SERI_QUANTITY_ENDDING"] = Convert.ToInt32(rowIn["SERI_QUANTITY_BEGINNING"]) + Convert.ToInt32(rowIn["SERI_QUANTITY_IN"]);
                    rowinsert["QUANTITY_ENDDING"] = Convert.ToInt32(rowIn["QUANTITY_BEGINNING"]) + Convert.ToInt32(rowIn["QUANTITY_IN"]);
                    rowinsert["AMOUNT_ENDDING"] = Convert.ToDecimal(rowIn["AMOUNT_BEGINNING"]) + Convert.ToDecimal(rowIn["AMOUNT_IN"]);
                    // Start and end bounds are added together. This works because a row carries
                    // either an opening range or a received range, and the other one is zero.
                    // Example: opening 1-100 with received 0-0 gives 1-100.
                    rowinsert["SERI_START_ENDDING"] = Convert.ToInt32(rowIn["SERI_START_BEGINNING"]) + Convert.ToInt32(rowIn["SERI_START_IN"]);
                    rowinsert["SERI_END_ENDDING"] = Convert.ToInt32(rowIn["SERI_END_BEGINNING"]) + Convert.ToInt32(rowIn["SERI_END_IN"]);
                    GetDaysInWarehouse(rowinsert);
                    TableBalances.Rows.Add(rowinsert);
                }
            }
            // Commits the rows so the report sees them as unchanged data.
            TableBalances.AcceptChanges();
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Works out how many batches (books) a serial range touches. A partly used batch at either
        /// end counts as a whole one. Returns 0 when any input is null or DBNull, or when
        /// seri_quantity is 0. batch_quantity must be non-zero, or the modulo and
        /// division throw DivideByZeroException.
        /// </summary>
        private int GetQuantity(object seri_start, object seri_end, object seri_quantity, object batch_quantity)
        {
            int quantity = 0;
            if (seri_quantity != null && seri_start != null && seri_end != null && batch_quantity != null && seri_quantity != System.DBNull.Value
                && seri_start != System.DBNull.Value && seri_end != System.DBNull.Value && batch_quantity != System.DBNull.Value)
            {
                if (Convert.ToInt32(seri_quantity) != 0)
                {
                    // Treated as a range starting at a batch boundary. Example: 1-100 with 100
                    // serials and a batch of 50 gives 2. If 100 is not a multiple of the batch,
                    // one more is added for the partial last batch.
                    if ((Convert.ToInt32(seri_start) - 1) % Convert.ToInt32(batch_quantity) == 0)
                    {
                        if (Convert.ToInt32(seri_end) % Convert.ToInt32(batch_quantity) == 0)
                            quantity = Convert.ToInt32(seri_quantity) / Convert.ToInt32(batch_quantity);
                        else
                            quantity = Convert.ToInt32(seri_quantity) / Convert.ToInt32(batch_quantity) + 1;
                    }
                    else
                        if (Convert.ToInt32(seri_end) % Convert.ToInt32(batch_quantity) == 0
                            || Convert.ToInt32(seri_end) / Convert.ToInt32(batch_quantity) < 1)
                            quantity = Convert.ToInt32(seri_quantity) / Convert.ToInt32(batch_quantity) + 1;
                        else
                            quantity = Convert.ToInt32(seri_quantity) / Convert.ToInt32(batch_quantity) + 2;
                }
                else
                {
                    quantity = 0;
                }
            }
            return quantity;
        }
        /// <summary>
        /// DAYS_IN_WAREHOUSE is the number of whole days from RECEIPT_DATE to the report end, with
        /// any fraction dropped. Example: received on the 1st, period ends on the 31st, giving 30.
        /// </summary>
        public void GetDaysInWarehouse(DataRow row)
        {
            row["DAYEND"] = ReportPeriod.DayEnd;
            TimeSpan daysinware = Convert.ToDateTime(row["DAYEND"]) - Convert.ToDateTime(row["RECEIPT_DATE"]);
            row["DAYS_IN_WAREHOUSE"] = daysinware.Days;
        }

        /// <summary>
        /// For export-type cross-tabs only, appends this serials to the row's list for its
        /// export type and adds its quantity to that type's column.
        /// </summary>
        private void GetSeriNoExportType(DataRow rowOut, DataRow rowIns)
        {
            if (crosstablename == "EXPORT_TYPE")
            {
                if (rowOut["EXPORT_TYPE_ID"].ToString().Trim() != string.Empty && rowOut["EXPORT_TYPE_ID"].ToString().Trim() != ExportType.SU_DUNG && rowOut["EXPORT_TYPE_ID"].ToString().Trim() != ExportType.NHAN && rowOut["EXPORT_TYPE_ID"].ToString().Trim() != ExportType.NHANDOI)
                {
                    // A single serial is written alone, and a range as "start-end".
                    if (Convert.ToInt32(rowOut["SERI_START_OUT"]) != Convert.ToInt32(rowOut["SERI_END_OUT"]))
                        rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()] = "," + rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()]
                            + rowOut["SERI_START_OUT"].ToString() + "-" + rowOut["SERI_END_OUT"].ToString();
                    else
                        rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()] = "," + rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()]
                             + rowOut["SERI_START_OUT"].ToString();
                    // The leading comma left over from an empty list is removed. The text always
                    // begins with a prepended comma, so it is never empty here.
                    if (rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()].ToString().Substring(0, 1) == ",")
                        rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()] = rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()].ToString().Substring(1, rowIns["SERI_NO_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()].ToString().Length - 1);
                    // Both values go through Int16 conversion, so totals above 32767 throw
                    // OverflowException.
                    rowIns["SERI_QUANTITY_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()] = Convert.ToInt16(rowIns["SERI_QUANTITY_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()]) + Convert.ToInt16(rowOut["SERI_QUANTITY_OUT_" + rowOut["EXPORT_TYPE_ID"].ToString()]);
                }
            }
        }

        /// <summary>
        /// Sets up the per-value issue columns in the field definitions once the base fields have
        /// loaded.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // A key on field_id is needed for Rows.Find. It is removed again at the end of the
            // method.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int countquantity = 0;
            int field_order = 0;
            DataRow rows = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
            if (rows != null && (short)rows["visible"] == 1)
            {
                field_order = (int)rows["field_order"];
                countquantity++;
            }
            rows = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (rows != null && (short)rows["visible"] == 1)
            {
                countquantity++;
                // When both quantity fields are visible, SERI_QUANTITY_OUT is placed directly
                // after QUANTITY_OUT.
                if (field_order > 0)
                {
                    field_order++;
                    rows["field_order"] = field_order;
                }
                else
                    field_order = (int)rows["field_order"];
            }

            // If exactly one of the two issue quantities is shown, each per-value column sits in
            // the base field's own position and group. Otherwise each value gets its own group
            // holding both quantities.
            bool onlyone = false;
            if (countquantity == 1)
            {
                onlyone = true;
            }

            rows = sys_reportfield.DataTable.Rows.Find("QUANTITY_OUT");
            if (rows != null)
            {
                UpdateField("QUANTITY_OUT", rows, onlyone);
            }
            rows = sys_reportfield.DataTable.Rows.Find("SERI_QUANTITY_OUT");
            if (rows != null)
            {
                UpdateField("SERI_QUANTITY_OUT", rows, onlyone);
            }
            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Copies visibility, width, decimals and summing from the base field to every per-value
        /// field that exists. It then sets captions, groups and order, and saves the field
        /// definitions.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            DataRow exportsure = sys_reportfield.DataTable.Rows.Find(fieldname);

            for (int i = 0; crosstable != null && i < crosstable.Rows.Count; i++)
            {
                if (sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString()) != null)
                {
                    if (onlyone)
                    {
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["visible"] = row["visible"];
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_width"] = row["field_width"];
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["decimal_digit"] = row["decimal_digit"];
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["is_sum"] = row["is_sum"];

                        if (crosstablename == "EXPORT_TYPE")
                        {
                            sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_group_id"] = exportsure["field_group_id"];
                            sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_order"] = (int)row["field_order"];
                        }
                        else
                        {
                            if (crosstablename == "DM_ORGANIZATION_RECEIPT")
                            {
                                GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, fieldname + "_" + crosstable.Rows[i][crossidfield].ToString(), GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename.Replace("DM_ORGANIZATION_RECEIPT", "DM_ORGANIZATION"), crosstable.Rows[i][crossidfield].ToString()));
                                sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_order"] = (int)row["field_order"];
                            }
                            else
                            {
                                GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, fieldname + "_" + crosstable.Rows[i][crossidfield].ToString(), GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstable.Rows[i][crossidfield].ToString()));

                                if (crosstablename != "EXPORT_TYPE")
                                {
                                    // Per-value columns are spaced 6 apart starting at 12. For
                                    // example, i = 0 gives 12 and i = 1 gives 18.
                                    sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_order"] = (i + 1) * 6 + 6;
                                }
                            }

                        }
                    }
                    else
                    {
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["visible"] = row["visible"];
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_width"] = row["field_width"];
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["decimal_digit"] = row["decimal_digit"];
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["is_sum"] = row["is_sum"];
                        // Groups are named G2, G3 and so on, in lookup row order, with captions
                        // taken from the export-type messages.
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_group_id"] = "G" + Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_group_id"], GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + crosstable.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["field_id"]));
                        // The order is offset from the base field by the same 6-step spacing, so
                        // the groups do not collide.
                        sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield].ToString())["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                    }
                }
            }
            // Saves the changed field definitions.
            sys_reportfield.UpdateData();
        }
    }
}
