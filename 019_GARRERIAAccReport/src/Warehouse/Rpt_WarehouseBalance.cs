/*
 * Builds a warehouse balance report of opening, incoming, outgoing and ending quantities and
 * amounts, each in a main and an extra unit, and lets a row open a stock card. CalculateReport
 * runs five queries into the one table Template_Table_Tmp: the balance view at the first-year
 * start, receipts ('N') and negated issues ('X') before the period, then receipts into the IN
 * columns and issues into the OUT columns within the period. Each query returns zero for the
 * columns it does not feed, so the rows line up for summing. Then prices and receive dates are
 * normalised by cost method, rows are grouped on a key list built from the chosen grouping fields,
 * ending columns are added, and lot expiry and stock limits are filled in. Prepare sets decimal
 * digits on report fields and adds a print condition that hides rows whose visible amounts and
 * quantities are all zero.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.ReportBase;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccReport;

namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// Report class whose base, GARRERIAReport, supplies FilterString, FilterStringTables,
    /// Group_Field, ReportPeriod, sys_reportfield, DataSet and the Template_Table_Tmp name used
    /// below.
    /// </summary>
    [Serializable]
    public class Rpt_WarehouseBalance : GARRERIAReport
    {
         #region --- Constructors ---

        /// <summary>
        /// Passes the report code and the main object to the base, then names DM_SHIFT as an
        /// excluded filter table. CalculateReport reads the DM_SHIFT condition from
        /// FilterStringTables itself and adds it only to the four queries that join POS_SHIFT,
        /// never to the balance-view query.
        /// </summary>
        public Rpt_WarehouseBalance(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // Set here so the setting is in place before any filtering or calculation runs on this
            // instance.
            ExcludedFilterStringTables = "DM_SHIFT";
        }

        #endregion

        #region --- Methods ---

        /// <summary>
        /// Fills Template_Table_Tmp in order: five loads, per-row fixes, grouping, computed
        /// columns, then lookups. The grouping has to come after all five loads so that the
        /// opening, in and out rows for one key add up into a single row.
        /// </summary>
        public override void CalculateReport()
        {
            // Holds the shift condition. It stays empty when no shift filter is given, so the
            // queries then gain no extra text.
            string filter_tran_id = string.Empty;
            //Thuc hien loai tru hinh thuc nhap tu che do tu dong sang
            string trn_id = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE").ToString().Trim();
            //Ngoai tru trong truong hop bao cao theo kho
            string ngoaitru_trn_id_begin = " and 1 = 1 ";
            // Set when the report groups by warehouse. The excluded transaction types are then
            // kept in the in-period figures.
            bool iskho = false;
            // Checks only the first five grouping slots, the same five that the key-list loop
            // further down reads.
            for (int i = 0; i <= 4; i++)
            {
                if (Group_Field[i] == "WAREHOUSE_ID")
                {
                    iskho = true;
                    break;
                }
            }
            // The exclusion applies only when the system variable is non-empty, no warehouse is
            // selected in the filter, and no grouping slot is WAREHOUSE_ID. If any one of these
            // fails, the no-op " and 1 = 1 " stays in place, so the query text remains valid.
            if (trn_id != string.Empty && GetNumberOfSelectedItems("WAREHOUSE_ID") == 0 && iskho == false) 
            {
                // The NOT IN list comes from Functions.PopulateString. It is added only to the two
                // in-period queries, so opening balances still count those transaction types.
                ngoaitru_trn_id_begin = " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(trn_id) + "";
            }
            // Contains is checked before indexing, and the condition must be non-blank after
            // trimming. Only then is it prefixed with " and " and joined to the WAREHOUSE_VIEW
            // queries.
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
            {
                filter_tran_id = filter_tran_id + " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }
            // Opening base comes from WAREHOUSE_BALANCE_VIEW rows dated exactly at the first-year
            // start. SHIFT_ID and ITEM_OP_ID are selected as empty strings because this query has
            // no POS_SHIFT join. The IN and OUT sums are multiplied by zero so this query returns
            // the same column set as the other four.
            string sqlCommand = "select ACCOUNT_ID,ORGANIZATION_ID," +
                                "LOT_NO,RECEIVE_DATE,ORIGIN,WAREHOUSE_ID,ITEM_ID, " +
                                "ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID," +
                                        "ITEM_STATUS_ID," +
                                        "ITEM_GRADE_ID, " +
                                        "UNIT_ID_ACTUAL, " +
                                        "UNIT_ID_WH AS UNIT_ID," +
                                        "UNIT_ID_EXTRA, " +
                                        "COST_METHOD,UNIT_PRICE," +
                                        "'' as SHIFT_ID," +
                                        "'' as ITEM_OP_ID," +
                                        "SUM(QUANTITY) AS QTY_BEGINNING," +
                                        "SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, " +
                                        "SUM(AMOUNT) AS AMOUNT_BEGINNING," +
                                        "SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,"+
                                        "SUM(QUANTITY * 0) AS QTY_IN," +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_IN," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +

                                        "SUM(QUANTITY * 0) AS QTY_OUT, " +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_OUT," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA" +
                                        "  FROM WAREHOUSE_BALANCE_VIEW " +
                                        " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> ''" +
                                        " AND " + FilterString + " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                                        " GROUP BY ACCOUNT_ID,ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID,ITEM_STATUS_ID,ITEM_GRADE_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD";

            // Each of the five loads adds its rows to the same Template_Table_Tmp table in
            // DataSet. No load replaces an earlier one.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Receipts from the first-year start up to, but not including, DayStart are added to
            // the opening columns. For example, a balance-view row of 100 plus receipts of 30 and
            // issues of 10 before DayStart give QTY_BEGINNING 120 after grouping.
            sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID," +
                                        "RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, " +
                                        "ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID," +
                                        "ITEM_STATUS_ID," +
                                        "ITEM_GRADE_ID," +
                                        "UNIT_ID_ACTUAL, " +
                                        "UNIT_ID_WH AS UNIT_ID," +
                                        "UNIT_ID_EXTRA, " +
                                        "COST_METHOD,UNIT_PRICE," +
                                        "SHIFT_ID," +
                                        "ITEM_OP_ID," +
                                        "SUM(QUANTITY) AS QTY_BEGINNING, " +
                                        "SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, " +
                                        "SUM(AMOUNT) AS AMOUNT_BEGINNING," +
                                        "SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA,"+

                                        "SUM(QUANTITY * 0) AS QTY_IN," +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_IN," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +

                                        "SUM(QUANTITY * 0) AS QTY_OUT, " +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_OUT," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA" +

                                        "  FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                                        " WHERE ISSUE_RECEIVE = 'N'" +
                                        " AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''" +
                                        " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + filter_tran_id + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                                        " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                                        " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID,ITEM_STATUS_ID,ITEM_GRADE_ID, UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";

            // The DbCommand variable is reused for each new query text.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Issues before DayStart enter the opening columns multiplied by -1, so grouping
            // subtracts them from the opening balance. ORGANIZATION_ID in the filter is rewritten
            // to WAREHOUSE_VIEW.ORGANIZATION_ID to match the select and GROUP BY lists of the
            // joined query.
            sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID," +
                                        "RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, " +
                                        "ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID," +
                                        "ITEM_STATUS_ID," +
                                        "ITEM_GRADE_ID," +
                                        "UNIT_ID_ACTUAL, " +
                                        "UNIT_ID_WH AS UNIT_ID," +
                                        "UNIT_ID_EXTRA, " +
                                        "COST_METHOD,UNIT_PRICE," +
                                        "SHIFT_ID," +
                                        "ITEM_OP_ID," +
                                        "SUM(QUANTITY * (-1)) AS QTY_BEGINNING, " +
                                        "SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, " +
                                        "SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING," +
                                        "SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA," +

                                        "SUM(QUANTITY * 0) AS QTY_IN," +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_IN," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +

                                        "SUM(QUANTITY * 0) AS QTY_OUT, " +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_OUT," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA" +
                                        "  FROM WAREHOUSE_VIEW " +
                                        " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                                        " WHERE ISSUE_RECEIVE = 'X'" +
                                        " AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''" +
                                        " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + filter_tran_id + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                                        " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                                        " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID,ITEM_STATUS_ID,ITEM_GRADE_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";

            // Adds the negated pre-period issues to the table.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Receipts dated from DayStart through DayEnd, both ends included, go into the IN
            // columns. This query and the next are the only ones that carry ngoaitru_trn_id_begin.
            sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID," +
                                        "RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, " +
                                        "ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID," +
                                        "ITEM_STATUS_ID," +
                                        "ITEM_GRADE_ID," +
                                        "UNIT_ID_ACTUAL, " +
                                        "UNIT_ID_WH AS UNIT_ID," +
                                        "UNIT_ID_EXTRA, " +
                                        "COST_METHOD,UNIT_PRICE," +
                                        "SHIFT_ID," +
                                        "ITEM_OP_ID," +
                                        "SUM(QUANTITY * 0) AS QTY_BEGINNING," +
                                        "SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +

                                        "SUM(QUANTITY) AS QTY_IN, " +
                                        "SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA," +
                                        "SUM(AMOUNT) AS AMOUNT_IN, " +
                                        "SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA,"+

                                        "SUM(QUANTITY * 0) AS QTY_OUT, " +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_OUT," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA" +
                                        "  FROM WAREHOUSE_VIEW " +
                                        " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
                                        " WHERE ISSUE_RECEIVE = 'N'" +
                                        " AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''" +
                                        " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + filter_tran_id + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                                        " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ngoaitru_trn_id_begin +
                                        " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID,ITEM_STATUS_ID,ITEM_GRADE_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";

            // Adds the in-period receipts to the table.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Issues in the period go into the OUT columns as positive values. The ending
            // expressions further down subtract them.
            sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID," +
                                        "RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID, " +
                                        "ITEM_NAME, ITEM_CLASS_ID, ITEM_CLASS1_ID," +
                                        "ITEM_STATUS_ID," +
                                        "ITEM_GRADE_ID," +
                                        "UNIT_ID_ACTUAL, " +
                                        "UNIT_ID_WH AS UNIT_ID," +
                                        "UNIT_ID_EXTRA, " +
                                        "COST_METHOD,UNIT_PRICE," +
                                        "SHIFT_ID," +
                                        "ITEM_OP_ID," +
                                        "SUM(QUANTITY * 0) AS QTY_BEGINNING," +
                                        "SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +

                                        "SUM(QUANTITY * 0) AS QTY_IN," +
                                        "SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, " +
                                        "SUM(AMOUNT * 0) AS AMOUNT_IN," +
                                        "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,"+

                                        "SUM(QUANTITY) AS QTY_OUT, " +
                                        "SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, " +
                                        "SUM(AMOUNT) AS AMOUNT_OUT," +
                                        "SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA" +

                                        "  FROM WAREHOUSE_VIEW " +
                                        " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY" +
                                        " WHERE ISSUE_RECEIVE = 'X'" +
                                        " AND WAREHOUSE_ID <> '' AND ITEM_ID <> ''" +
                                        " AND " + FilterString.Replace("ORGANIZATION_ID", "WAREHOUSE_VIEW.ORGANIZATION_ID") + filter_tran_id + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                                        " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ngoaitru_trn_id_begin +
                                        " GROUP BY ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,ITEM_NAME," +
                                        " ITEM_CLASS_ID, ITEM_CLASS1_ID,ITEM_STATUS_ID,ITEM_GRADE_ID,UNIT_ID_ACTUAL, UNIT_ID_WH,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD,SHIFT_ID,ITEM_OP_ID";

            // Last of the five loads. The table now holds opening, in and out rows that are still
            // ungrouped.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            //cap nhat dong gia neu la bq tinh tu
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Rows using CostMethod.BQ or BQTT get UNIT_PRICE 0, so rows that differ only in
                // price merge when grouped. The price is recomputed from ending amount and
                // quantity once the ending columns exist.
                if (r["cost_method"].ToString() == CostMethod.BQ || r["cost_method"].ToString() == CostMethod.BQTT)
                {
                    r["UNIT_PRICE"] = 0;
                    r.EndEdit();
                }
                // RECEIVE_DATE is always part of the grouping key. Setting it to the current
                // year's start for every cost method except NTXT collapses those rows to one date
                // per key.
                if (r["cost_method"].ToString() != CostMethod.NTXT)
                {
                    r["RECEIVE_DATE"] = GARRERIAMain.DayStartOfCurrentYear;
                }
            }
            // The system variable is cast straight to bool. When it is true, the extra unit is
            // overwritten with the actual unit before grouping, so the grouped rows carry the
            // actual unit.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    r["UNIT_ID_EXTRA"] = r["UNIT_ID_ACTUAL"];
                }
            }

            //dua tren dieu kien grouping ma ta gop bang 

            string field = "ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID,ITEM_OP_ID,ITEM_STATUS_ID,ITEM_GRADE_ID,UNIT_ID_ACTUAL,UNIT_ID,UNIT_ID_EXTRA,COST_METHOD,UNIT_PRICE,SHIFT_ID";

            // Base grouping key list. RECEIVE_DATE is always in it, while LOT_NO, WAREHOUSE_ID and
            // the other fields enter only through the grouping slots.
            string truongCotChuaCongHetTruyenVao = "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID, ITEM_CLASS1_ID,COST_METHOD,RECEIVE_DATE";

            // A grouping slot is appended to the key list only when it appears in field and is not
            // already in the list. For example, slot WAREHOUSE_ID turns the list into
            // "ITEM_ID,...,RECEIVE_DATE,WAREHOUSE_ID".
            for (int i = 0; i < 5; i++)
            {
                if (Functions.InListAbsolute(Group_Field[i], field) && !Functions.InListAbsolute(Group_Field[i], truongCotChuaCongHetTruyenVao))
                {
                    truongCotChuaCongHetTruyenVao = truongCotChuaCongHetTruyenVao + "," + Group_Field[i];
                }
                // A grouping field can have a FORMULA in sys_reportfield. Each '+'-separated part
                // is checked against field in the same way, so a formula "ACCOUNT_ID+LOT_NO" adds
                // both columns to the key list.
                DataRow rpt_row = sys_reportfield.GetRow(Group_Field[i]);
                if (rpt_row != null && rpt_row["FORMULA"].ToString() != string.Empty)
                {
                    string[] formula = rpt_row["FORMULA"].ToString().Split(new char[] { '+' });
                    for (int j = 0; j < formula.Length; j++)
                    {
                        if (Functions.InListAbsolute(formula[j], field) && !Functions.InListAbsolute(formula[j], truongCotChuaCongHetTruyenVao))
                        {
                            truongCotChuaCongHetTruyenVao = truongCotChuaCongHetTruyenVao + "," + formula[j];
                        }
                    }
                }
            }

            // Collapses the table in place. Rows with equal values in the key list become one row,
            // and the twelve listed opening, in and out columns are summed. The output is written
            // back under the same table name.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, truongCotChuaCongHetTruyenVao, "QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");

            // Expression columns are added after grouping so they compute on the summed values.
            // For example, opening 120, in 50 and out 30 give QTY_ENDING 140. The amount and extra
            // columns follow the same begin + in - out pattern.
            DataColumn col = new DataColumn("QTY_ENDING", System.Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("QTY_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            // Rows already in the table take these defaults when the columns are added:
            // EXPIRED_DATE today, REMAIN_DAYS 0 and both limits 0. Rows that find no lot or limit
            // match below keep them.
            col = new DataColumn("EXPIRED_DATE", System.Type.GetType("System.DateTime"));
            col.DefaultValue = DateTime.Today;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("MIN_WAREHOUSE_BALANCE", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("MAX_WAREHOUSE_BALANCE", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // Number of decimal places for the recomputed average unit price. The system variable
            // is cast directly to int.
            int decimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

            // Builds the lot lookup from distinct lot and expiry pairs in the balance view and in
            // receipts. A lot listed with two expiry dates gives two rows, and the first row the
            // view returns is the one used.
            sqlCommand = "(SELECT DISTINCT LOT_NO,EXPIRED_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE_VIEW) UNION (SELECT DISTINCT LOT_NO,EXPIRED_DATE FROM WAREHOUSE WHERE ISSUE_RECEIVE='N')";
            DataTable lot = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "lot");

            // Only active stock limits are loaded. The validity dates are checked per row against
            // DayEnd further down.
            sqlCommand = "SELECT * FROM DM_ITEM_WAREHOUSE_LIMIT WHERE ACTIVE=1";
            DataTable warehouseLimit=GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "warehouselimit");

            // Completes each grouped row: average price, lot expiry and remaining days, then stock
            // limits.
            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // For BQ and BQTT rows, the unit price becomes ending amount divided by ending
                // quantity, rounded to DECIMAL_PRICE places. For example, 1,400,000 / 140 gives
                // 10000. Rows with zero ending quantity are skipped, which avoids a division by
                // zero, and they keep the 0 set earlier.
                if (r["cost_method"].ToString() == CostMethod.BQ || r["cost_method"].ToString() == CostMethod.BQTT)
                {
                    if((decimal)r["QTY_ENDING"]!=0)
                    {
                        r["UNIT_PRICE"] = Functions.Round((decimal)r["AMOUNT_ENDING"] / (decimal)r["QTY_ENDING"], decimalPrice);
                        r.EndEdit();
                    }
                }
                // Expiry is looked up only for DDLOT rows and only when LOT_NO is in the grouping
                // key. Otherwise a grouped row can mix several lots.
                if (r["cost_method"].ToString() == CostMethod.DDLOT && Functions.InListAbsolute("LOT_NO", truongCotChuaCongHetTruyenVao))
                {
                    lot.DefaultView.RowFilter = "LOT_NO='" + r["LOT_NO"] + "'";
                    // The first lot row with a non-null expiry is used. Rows with no match or a
                    // null expiry keep today's date and 0 days.
                    if (lot.DefaultView.Count > 0 && lot.DefaultView[0]["EXPIRED_DATE"] != DBNull.Value)
                    {
                        r["EXPIRED_DATE"] = lot.DefaultView[0]["EXPIRED_DATE"];
                        // Remaining days are the expiry date minus DayEnd, counted in whole days
                        // on dates only. An expiry ten days after DayEnd gives 10, and an expiry
                        // before DayEnd gives a negative number.
                        r["REMAIN_DAYS"] = (((DateTime)r["EXPIRED_DATE"]).Date - ReportPeriod.DayEnd.Date).Days;
                    }
                }

                // A limit matches on warehouse, item, and a validity range that contains DayEnd.
                warehouseLimit.DefaultView.RowFilter = "WAREHOUSE_ID='" + r["WAREHOUSE_ID"] + "' AND ITEM_ID='" + r["ITEM_ID"] + "' AND VALID_DAY_START <= " + Functions.ParseDateFilter(ReportPeriod.DayEnd) + " AND VALID_DAY_END >= " + Functions.ParseDateFilter(ReportPeriod.DayEnd) ;
                // When more than one limit matches, the first row of the filtered view supplies
                // both min and max.
                if (warehouseLimit.DefaultView.Count > 0)
                {
                    r["MIN_WAREHOUSE_BALANCE"] = warehouseLimit.DefaultView[0]["MIN_WAREHOUSE_BALANCE"];
                    r["MAX_WAREHOUSE_BALANCE"] = warehouseLimit.DefaultView[0]["MAX_WAREHOUSE_BALANCE"];

                }

            }

            // Commits all edits and added values, so the table leaves this method with no pending
            // row changes.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

        }

        /// <summary>
        /// Prepares printing. The print style is set before base.Prepare, so the base preparation
        /// already uses SUMMARY. Decimal digits are then set per measure field, and the per-row
        /// print condition is built from the visible ones.
        /// </summary>
        public override void Prepare()
        {
            this.Print_Style = "SUMMARY";
            // Runs after Print_Style is set and before sys_reportfield is edited below.
            base.Prepare();

            // Three digit settings are used: DECIMAL_AMOUNT for main amounts, DECIMAL_AMOUNT_ORIG
            // for extra amounts, and DECIMAL_QTY for every quantity column, main or extra. Each is
            // cast directly to int.
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");

            // Collects "COLUMN <> 0 or " for each visible measure field, so a row is printed if
            // any visible column is non-zero.
            string temp2=string.Empty ;

            // Each field is changed only if sys_reportfield has a row for it. VISIBLE is read as a
            // short, and only the value 1 adds the field to the condition.
            DataRow row2 = sys_reportfield.GetRow("AMOUNT_BEGINNING");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmount;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_BEGINNING <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("AMOUNT_IN");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmount;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_IN <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("AMOUNT_OUT");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmount;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_OUT <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("AMOUNT_ENDING");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmount;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_ENDING <> 0 or ";
                }
            }
            // Extra-unit amount fields take the DECIMAL_AMOUNT_ORIG digits rather than the
            // DECIMAL_AMOUNT digits.
            row2 = sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmountOrig;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_BEGINNING_EXTRA <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmountOrig;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_IN_EXTRA <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmountOrig;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_OUT_EXTRA <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalAmountOrig;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "AMOUNT_ENDING_EXTRA <> 0 or ";
                }
            }
            // Quantity fields, main and extra alike, take DECIMAL_QTY.
            row2 = sys_reportfield.GetRow("QTY_BEGINNING");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_BEGINNING <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("QTY_IN");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_IN <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("QTY_OUT");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_OUT <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("QTY_ENDING");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_ENDING <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("QTY_BEGINNING_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_BEGINNING_EXTRA <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("QTY_IN_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_IN_EXTRA <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("QTY_OUT_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_OUT_EXTRA <> 0 or ";
                }
            }
            row2 = sys_reportfield.GetRow("QTY_ENDING_EXTRA");
            if (row2 != null)
            {
                row2["DECIMAL_DIGIT"] = decimalQty;
                if ((short)row2["VISIBLE"] == 1)
                {
                    temp2 += "QTY_ENDING_EXTRA <> 0 or ";
                }
            }
            // Removes the trailing "or " (3 characters). For example, "QTY_IN <> 0 or " becomes
            // "QTY_IN <> 0 ", keeping the space.
            if (temp2 != string.Empty)
            {
                temp2 = temp2.Substring(0, temp2.Length - 3);
            }
            // Combines the base print condition with the non-zero check, each group in parentheses
            // so the inner "or" terms stay together.
            this.Print_Condition_Extra = "(" + this.Print_Condition + ") and (" + temp2 + ")";
            // Saves the DECIMAL_DIGIT changes made to the field rows above.
            this.sys_reportfield.UpdateData();
        }

        /// <summary>
        /// Opens the stock card for the clicked row's warehouse and item, using the same period and
        /// filter. It returns without doing anything when the row is null or either key is empty,
        /// for example on subtotal rows without a warehouse or item.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (row == null)
            {
                return;
            }
            string warehouse = row["WAREHOUSE_ID"].ToString();
            if (warehouse == string.Empty)
            {
                return;
            }
            string itemCode = row["ITEM_ID"].ToString();
            if (itemCode == string.Empty)
            {
                return;
            }
            // Creates a new stock card report instance with its own report code.
            GARRERIAReport r = new Rpt_StockCard("RPT_STOCKCARD", GARRERIAMain);
            // Reuses this report's period, so the stock card covers the same dates.
            r.ReportPeriod = ReportPeriod;
            // Preselects the warehouse and the item in the stock card's selectors.
            r.SetSelectedValue("DM_WAREHOUSE", "WAREHOUSE_ID", warehouse, warehouse);
            r.SetSelectedValue("DM_ITEM", "ITEM_ID", itemCode, itemCode);
            // Single quotes are doubled in both keys before quoting. The item is written as an N''
            // literal. This report's own FilterString sits between the warehouse and item
            // conditions.
            r.FilterString = "WAREHOUSE_ID = '" + warehouse.Replace("'", "''") + "' AND " + FilterString + " AND ITEM_ID=N'" + itemCode.Replace("'", "''") + "'";
            
            // Tiêu đề
            r.SubtitleString[0] = GARRERIAMain.TableManager.GetMessage("DM_WAREHOUSE") + ": " + warehouse + " - " 
                + GARRERIAMain.TableManager.QueryValue("DM_WAREHOUSE", "WAREHOUSE_NAME", "WAREHOUSE_ID", warehouse);
            // Each subtitle is a message-table caption, then the code, then the name looked up in
            // DM_WAREHOUSE or DM_ITEM.
            r.SubtitleString[1] = GARRERIAMain.TableManager.GetMessage("DM_ITEM") + ": " + itemCode + " - " 
                + GARRERIAMain.TableManager.QueryValue("DM_ITEM", "ITEM_NAME", "ITEM_ID", itemCode);

            // Runs the stock card straight away without showing the parameter prompt.
            ReportManager manager = new ReportManager(r, GARRERIAMain);
            manager.RunWithoutPrompt();
        }

        #endregion
    
    }
}
