/*
 * Builds a warehouse balance report broken down by item, serial numbers, dimensions, location,
 * account, warehouse, unit, cost method, price, shift and job, with opening, receipt, issue and
 * closing quantities and amounts. CalculateReport runs five aggregate queries that share one
 * column layout and loads each into Template_Table_Tmp: the opening snapshot, receipts and negated
 * issues before the period, then receipts and issues inside the period. GroupTable then merges the
 * rows by key, and expression columns derive the closing figures. Average-cost prices are then
 * recomputed, and lot-costed rows get expiry data. Prepare sets decimal digits on the report
 * fields and builds a print condition that hides rows whose visible numeric columns are all zero.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// Warehouse balance report keyed by serial number, built on the GARRERIAReport base, which
    /// supplies the filter, period, grouping and field-definition state used below.
    /// </summary>
    [Serializable]
    public class Rpt_WarehouseBalanceBySeriNo : GARRERIAReport
    {
        public Rpt_WarehouseBalanceBySeriNo(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // DM_SHIFT is registered as an excluded filter table, and its condition is read from
            // FilterStringTables further down. It is appended only to the queries that join
            // POS_SHIFT, not to the opening-snapshot query.
            ExcludedFilterStringTables = "DM_SHIFT";
        }

        /// <summary>
        /// Each query selects the same columns in the same order and fills columns it does not
        /// cover with SUM(x * 0). This keeps all five result sets union-compatible in
        /// Template_Table_Tmp, so GroupTable can later add them into one row per key.
        /// </summary>
        public override void CalculateReport()
        {
            string shiftCondition = string.Empty;
            // A blank system variable turns off the transaction exclusion entirely, and
            // refCondition keeps its neutral value.
            string tran_idExclude = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE").ToString().Trim();
            // This neutral predicate lets refCondition be concatenated into the in-period queries
            // without checking whether an exclusion applies.
            string refCondition = " and 1 = 1 ";

            //Chi tinh ton nhung chung tu hop le khi kh chon group theo ref
            bool groupRef = false;
            // Five group slots, 0 to 4, are checked. groupRef becomes true when any slot groups by
            // WAREHOUSE_ID.
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] == "WAREHOUSE_ID")
                {
                    groupRef = true;
                    break;
                }
            }

            if (tran_idExclude != string.Empty)
            {
                // Excluded transaction ids are filtered out only when no warehouse is selected and
                // the report is not grouped by warehouse. Otherwise those transactions still
                // count.
                if (GetNumberOfSelectedItems("WAREHOUSE_ID") == 0 && !groupRef)
                {
                    // The exclusion list goes through Functions.PopulateString to form the IN
                    // list. It is used only by the in-period receipt and issue queries, so opening
                    // balances are unaffected.
                    refCondition = " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(tran_idExclude);
                }
            }

            // The shift clause is added only when a non-blank DM_SHIFT condition exists. Otherwise
            // shiftCondition stays empty and the queries are unchanged.
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                shiftCondition += " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }

            // The opening snapshot comes from WAREHOUSE_BALANCE_VIEW, dated exactly
            // DayStartOfFirstYear. That view is not joined to POS_SHIFT, so SHIFT_ID is an empty
            // literal, and all in/out columns are zero.
            string sql = "select ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as SHIFT_ID, JOB_ID, SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                     " FROM WAREHOUSE_BALANCE_VIEW " +
                     " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString + " and tran_date = " + Functions.ParseDate((ReportPeriod.DayStartOfFirstYear)) +
                     " GROUP BY ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD, JOB_ID";
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

            //Du no dau ky            
            sql = "select ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID, JOB_ID, " +
                     " SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                     " FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                     " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + shiftCondition + " and tran_date >= " + Functions.ParseDate((ReportPeriod.DayStartOfFirstYear)) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                     " GROUP BY ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID, JOB_ID";
            // The query just built adds receipts (ISSUE_RECEIVE = 'N') from DayStartOfFirstYear up
            // to, but excluding, DayStart to the beginning columns. FilterString has
            // ORGANIZATION_ID qualified so it is not ambiguous after the POS_SHIFT join.
            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

            // Issues (ISSUE_RECEIVE = 'X') in the same pre-period range are multiplied by -1 into
            // the beginning columns. For example, a snapshot of 100, 30 received and 20 issued
            // before DayStart sum to a QTY_BEGINNING of 110 after grouping.
            sql = "select ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID, JOB_ID, " +
                 " SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                 " FROM WAREHOUSE_VIEW " + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                 " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + shiftCondition + " and tran_date >= " + Functions.ParseDate((ReportPeriod.DayStartOfFirstYear)) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                 " GROUP BY ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID, JOB_ID";
            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

            //Thu nhap
            sql = "select ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID, JOB_ID, " +
                 " SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA,SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
                 " FROM WAREHOUSE_VIEW " + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                 " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + shiftCondition + " and tran_date >= " + Functions.ParseDate((ReportPeriod.DayStart)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + refCondition +
                 " GROUP BY ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID, JOB_ID";
            // The query just built puts receipts from DayStart through DayEnd inclusive into the
            // IN columns. Unlike the pre-period queries, it also applies refCondition.
            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

            //Xuat
            sql = "select ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH AS UNIT_ID,UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,SHIFT_ID, JOB_ID, " +
                 " SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA " +
                 " FROM WAREHOUSE_VIEW " + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY" +
                 " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + shiftCondition + " and tran_date >= " + Functions.ParseDate((ReportPeriod.DayStart)) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + refCondition +
                 " GROUP BY ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,JOB_ID";
            // The query just built puts issues for the same inclusive period, also with
            // refCondition, into the OUT columns as positive values. They are subtracted only in
            // the ending expressions.
            sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Template_Table_Tmp);

            //Nhung mat hang co coost_method bq hoac bqtt
            //lay don gia lai bang so luong cuoi ky va so renbevan cuoi ky
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // UNIT_PRICE is a grouping key. Zeroing it for average-cost rows (BQ, BQTT) lets
                // rows with different transaction prices merge into one, and the price is
                // recomputed from the ending totals after grouping.
                if (r["cost_method"].ToString() == CostMethod.BQ || r["cost_method"].ToString() == CostMethod.BQTT)
                {
                    r["UNIT_PRICE"] = 0;
                    // EndEdit is called after the change, following the pattern used wherever rows
                    // are edited below.
                    r.EndEdit();
                }
            }
            //De hien thi cong va xuat tren cung don vi
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // UNIT_ID_EXTRA is also a grouping key, so it is overwritten before GroupTable
                    // runs. Rows that differed only in extra unit then merge.
                    r["UNIT_ID_EXTRA"] = r["UNIT_ID_ACTUAL"];
                }
            }

            //Group table
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                 "ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ACCOUNT_ID,ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID,UNIT_ID_EXTRA,COST_METHOD,UNIT_PRICE,SHIFT_ID,JOB_ID",
                 "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");

            //Gop xong thi tinh ton cuoi su dung cac field tinh toan
            DataColumn dtc = new DataColumn("QTY_ENDING", Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
            // Expression columns are evaluated by the DataTable from the grouped values, so they
            // are added only after grouping. For example, 110 beginning + 50 in - 40 out gives a
            // QTY_ENDING of 120.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);
            dtc = new DataColumn("QTY_ENDING_EXTRA", Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);

            // Amounts follow the same rule. For example, 1,320,000 + 600,000 - 420,000 gives an
            // AMOUNT_ENDING of 1,500,000.
            dtc = new DataColumn("AMOUNT_ENDING", Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);
            dtc = new DataColumn("AMOUNT_ENDING_EXTRA", Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);

            //Cac truong xu ly rieng
            dtc = new DataColumn("EXPIRED_DATE", Type.GetType("System.DateTime"));
            // Rows that get no lot expiry below keep today's date as EXPIRED_DATE and 0 as
            // REMAIN_DAYS.
            dtc.DefaultValue = DateTime.Today;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);
            dtc = new DataColumn("REMAIN_DAYS", Type.GetType("System.Int32"));
            dtc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dtc);

            // DECIMAL_PRICE sets the rounding of the recomputed average unit price.
            int decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

            // The lookup table combines distinct lot and expiry pairs from the balance view and
            // from receipt rows of WAREHOUSE. A lot can therefore appear more than once, and only
            // the first match in the view is used.
            sql = "(SELECT DISTINCT LOT_NO,EXPIRE_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE_VIEW) UNION (SELECT DISTINCT LOT_NO,EXPIRED_DATE FROM WAREHOUSE WHERE ISSUE_RECEIVE='N')";
            DataTable lot = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "lot");
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (r["cost_method"].ToString() == CostMethod.BQ || r["cost_method"].ToString() == CostMethod.BQTT)
                {
                    // Rows with zero ending quantity keep the UNIT_PRICE of 0 set before grouping,
                    // which avoids a division by zero. For example, 1,500,000 / 120 gives 12,500,
                    // rounded to DECIMAL_PRICE digits.
                    if ((decimal)r["QTY_ENDING"] != 0)
                    {
                        r["UNIT_PRICE"] = Functions.Round((decimal)r["AMOUNT_ENDING"] / (decimal)r["QTY_ENDING"], decimalPrice);
                        r.EndEdit();
                    }
                }

                // Expiry data is filled only for rows whose cost method is DDLOT. A match whose
                // EXPIRED_DATE is DBNull leaves the defaults in place.
                if (r["cost_method"].ToString() == CostMethod.DDLOT)
                {
                    // Single quotes in the lot number are doubled so the value stays a valid
                    // string literal inside the RowFilter expression.
                    lot.DefaultView.RowFilter = "LOT_NO='" + r["LOT_NO"].ToString().Replace("'", "''") + "'";
                    if (lot.DefaultView.Count > 0 && lot.DefaultView[0]["EXPIRED_DATE"] != DBNull.Value)
                    {
                        r["EXPIRED_DATE"] = lot.DefaultView[0]["EXPIRED_DATE"];
                        // The day count is measured against the end of the period, not today, and
                        // is negative for lots that expired before DayEnd. An expiry 10 days after
                        // DayEnd gives 10.
                        r["REMAIN_DAYS"] = (((DateTime)r["EXPIRED_DATE"]).Date - ReportPeriod.DayEnd.Date).Days;
                    }
                }
            }
            // Commits the edits made above, so the rows no longer carry a modified state.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Adjusts the report's field definitions and print filter. It runs base.Prepare first,
        /// then edits rows of sys_reportfield and saves them.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Amount columns use DECIMAL_AMOUNT, the _EXTRA amount columns use
            // DECIMAL_AMOUNT_ORIG, and every quantity column, extra or not, uses DECIMAL_QTY.
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");

            //Dieu kien hien thi them de loai nhung dong 0 0 0
            string conditionExtra = string.Empty;
            // The same step repeats for each of the sixteen numeric fields. A missing field row is
            // skipped, and a field whose VISIBLE is 1 adds an "<> 0 or " clause so it takes part
            // in the zero-row test.
            DataRow fieldRow = sys_reportfield.GetRow("AMOUNT_BEGINNING");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount;
                // VISIBLE is unboxed as short, so the stored value must be exactly that type.
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_BEGINNING <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("AMOUNT_IN");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_IN <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("AMOUNT_OUT");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_OUT <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("AMOUNT_ENDING");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_ENDING <> 0 or ";
                }
            }

            // The _EXTRA amount fields take the original-currency digit count rather than
            // DECIMAL_AMOUNT.
            fieldRow = sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_BEGINNING_EXTRA <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_IN_EXTRA <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_OUT_EXTRA <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_amount_orig;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "AMOUNT_ENDING_EXTRA <> 0 or ";
                }
            }

            // The quantity fields follow, using DECIMAL_QTY.
            fieldRow = sys_reportfield.GetRow("QTY_BEGINNING");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_BEGINNING <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("QTY_IN");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_IN <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("QTY_OUT");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_OUT <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("QTY_ENDING");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_ENDING <> 0 or ";
                }
            }

            // The _EXTRA quantity fields also use DECIMAL_QTY, not a separate setting.
            fieldRow = sys_reportfield.GetRow("QTY_BEGINNING_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_BEGINNING_EXTRA <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("QTY_IN_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_IN_EXTRA <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("QTY_OUT_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_OUT_EXTRA <> 0 or ";
                }
            }
            fieldRow = sys_reportfield.GetRow("QTY_ENDING_EXTRA");
            if (fieldRow != null)
            {
                fieldRow["DECIMAL_DIGIT"] = decimal_qty;
                if ((short)fieldRow["VISIBLE"] == 1)
                {
                    conditionExtra += "QTY_ENDING_EXTRA <> 0 or ";
                }
            }

            // Cuts the last three characters, the trailing "or ". For example, "QTY_IN <> 0 or
            // QTY_OUT <> 0 or " becomes "QTY_IN <> 0 or QTY_OUT <> 0 ".
            if (conditionExtra != string.Empty) conditionExtra = conditionExtra.Substring(0, conditionExtra.Length - 3);
            // A row prints only when the existing Print_Condition holds and at least one visible
            // numeric column is non-zero.
            Print_Condition_Extra = "(" + Print_Condition + ") and (" + conditionExtra + ")";

            // The DECIMAL_DIGIT edits made to the field rows above are passed on through
            // sys_reportfield.UpdateData.
            sys_reportfield.UpdateData();
        }
    }
}
