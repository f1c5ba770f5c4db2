/*
 * Builds a cost card per expense class for the report period. It runs eight grouped queries that
 * all return EXPENSE_CLASS_ID and the same twelve amount columns, each filling one column pair and
 * zeroing the rest, and loads every result into the shared Template_Table_Tmp table.
 * Functions.GroupTable is then called on that table with EXPENSE_CLASS_ID as key, and four display
 * columns are added. One pass names class rows from DM_EXPENSE_CLASS, sums them and picks the
 * blank-ID row as the finished quantity. A total row is appended and unit costs are cost divided
 * by that quantity.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;

namespace GARRERIA.AccReport.Cost
{
    [Serializable]
    public class Rpt_CostCard : GARRERIAReport
    {
        public Rpt_CostCard(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        /// <summary>
        /// Steps must run in this order: the added columns must exist before the loop writes them,
        /// and the quantity found in the loop drives the unit-cost pass. FilterString must be a
        /// non-empty condition, because every query appends ' and ...' right after it.
        /// </summary>
        public override void CalculateReport()
        {
            string strsql;
            System.Data.Common.DbCommand cmd;
            //Load so ton dau ky
            strsql = "select EXPENSE_CLASS_ID, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_BEGINNING_AMOUNT_VIEW " +
                    " where " + FilterString +
                    " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // Opening balance reads only rows whose DAY_START equals the period start exactly. The
            // SUM(AMOUNT * 0) expressions return zeros under the same names and in the same order
            // as in every other query, so all eight results share one column layout.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            // Every LoadDataSet call here names the same table, so one class can appear once per
            // query until the grouping step.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Chi phi phat sinh
            strsql = "select EXPENSE_CLASS_ID,SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(AMOUNT) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_EXPENSE_RESULT_VIEW " +
                    " where " + FilterString +
                    " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " AND ACCOUNT_ID IN " + Functions.GetSubAccountFromList(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("PRODUCT_COST_ACCOUNT_LIST").ToString()) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // Period expenses need DAY_START and DAY_END both inside the period. ACCOUNT_ID is
            // limited to the text GetSubAccountFromList builds from the PRODUCT_COST_ACCOUNT_LIST
            // system variable, placed straight after IN. This is the only query filtered by
            // account.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Chi phi giam
            strsql = "select EXPENSE_CLASS_ID, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(AMOUNT) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_EXPENSE_DECREASE_VIEW " +
                    " where " + FilterString +
                    " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // Decreases fill the AMOUNT_DECREASE pair, using the same inclusive period window as
            // expenses.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Chi phi da ket chuyen
            strsql = "select EXPENSE_CLASS_ID,SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(AMOUNT) AS AMOUNT_PREVIOUS_COST, SUM(AMOUNT_EXTRA) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_PREVIOUS_PRODUCT_COST_VIEW " +
                    " where " + FilterString +
                    " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // CA_PREVIOUS_PRODUCT_COST_VIEW fills the AMOUNT_PREVIOUS_COST pair for the period.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Chi phi da ket chuyen
            strsql = "select EXPENSE_CLASS_ID, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(AMOUNT) AS AMOUNT_COST, SUM(AMOUNT_EXTRA) AS AMOUNT_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_PRODUCT_COST_VIEW " +
                    " where " + FilterString +
                    " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // CA_PRODUCT_COST_VIEW fills the AMOUNT_COST pair, the value later divided by the
            // finished quantity to give unit cost.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Load so ton cuoi ky
            strsql = "select EXPENSE_CLASS_ID,SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_EXPENSE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_DECREASE, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_PREVIOUS_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(AMOUNT * 0) AS AMOUNT_COST, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_COST_EXTRA," +
                     "SUM(AMOUNT) AS AMOUNT_ENDING, SUM(AMOUNT_EXTRA) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_BEGINNING_AMOUNT_VIEW " +
                    " where " + FilterString +
                    " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1)) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // Closing balance comes from the same view as the opening balance, keyed on the day
            // after the period end. A period ending on a month's last day reads rows whose
            // DAY_START is the next month's first day.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Load so luong
            //Load so luong dau ky
            strsql = "select EXPENSE_CLASS_ID,SUM(QUANTITY) AS AMOUNT_BEGINNING, SUM(QUANTITY) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE, SUM(QUANTITY * 0) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_DECREASE, SUM(QUANTITY * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST, SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_COST, SUM(QUANTITY * 0) AS AMOUNT_COST_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_ENDING, SUM(QUANTITY * 0) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_BEGINNING_QUANTITY_VIEW " +
                    " where " + FilterString +
                    " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // Quantity queries reuse the amount column names, so quantities sit in money columns.
            // Here QUANTITY goes into both AMOUNT_BEGINNING and AMOUNT_BEGINNING_EXTRA, keyed to
            // period start.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Load so luong thanh pham
            strsql = "select EXPENSE_CLASS_ID, SUM(QUANTITY * 0) AS AMOUNT_BEGINNING, SUM(QUANTITY * 0) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE, SUM(QUANTITY * 0) AS AMOUNT_EXPENSE_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_DECREASE, SUM(QUANTITY * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST, SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(QUANTITY) AS AMOUNT_COST, SUM(QUANTITY) AS AMOUNT_COST_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_ENDING, SUM(QUANTITY * 0) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_FINISHED_QUANTITY_VIEW " +
                    " where " + FilterString +
                    " and DAY_START >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and DAY_END <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // Finished quantity lands in AMOUNT_COST. The loop reads it from the blank-ID row as
            // the unit-cost divisor.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Load so luong cuoi ky
            strsql = "select EXPENSE_CLASS_ID, SUM(QUANTITY * 0) AS AMOUNT_BEGINNING, SUM(QUANTITY * 0) AS AMOUNT_BEGINNING_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_EXPENSE, SUM(QUANTITY * 0) AS AMOUNT_EXPENSE_EXTRA,SUM(QUANTITY * 0) AS AMOUNT_DECREASE, SUM(QUANTITY * 0) AS AMOUNT_DECREASE_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST, SUM(QUANTITY * 0) AS AMOUNT_PREVIOUS_COST_EXTRA," +
                     "SUM(QUANTITY * 0) AS AMOUNT_COST, SUM(QUANTITY * 0) AS AMOUNT_COST_EXTRA,SUM(QUANTITY) AS AMOUNT_ENDING, SUM(QUANTITY) AS AMOUNT_ENDING_EXTRA " +
                    "FROM CA_BEGINNING_QUANTITY_VIEW " +
                    " where " + FilterString +
                    " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayEnd.AddDays(1)) +
                    " GROUP BY EXPENSE_CLASS_ID";

            // Closing quantity uses the same day-after-period-end key as the closing amounts.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Tong hop vao loai chi phi
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "EXPENSE_CLASS_ID",
                    "AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,AMOUNT_EXPENSE,AMOUNT_EXPENSE_EXTRA," +
                    "AMOUNT_DECREASE,AMOUNT_DECREASE_EXTRA,AMOUNT_PREVIOUS_COST,AMOUNT_PREVIOUS_COST_EXTRA," +
                    "AMOUNT_COST,AMOUNT_COST_EXTRA,AMOUNT_ENDING,AMOUNT_ENDING_EXTRA");

            // Display and unit columns are added after grouping, so no query returns them. Rows
            // the loop leaves alone keep the empty-string or 0 defaults.
            DataColumn dc;
            dc = new DataColumn("EXPENSE_CLASS_NAME", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("DATA_TYPE", System.Type.GetType("System.String"));
            dc.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("AMOUNT_UNIT", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("AMOUNT_UNIT_EXTRA", System.Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            //Cap nhat so luong thanh pham
            DataTable tbl = GARRERIAMain.TableManager.LoadTableDefinition("DM_EXPENSE_CLASS");

            // Totals cover matched class rows only. The quantity row is left out because its
            // quantities share the amount columns. quantity stays 0 if no blank-ID row turns up.
            decimal quantity = 0, beginning, beginning_extra, expense, expense_extra, decrease, decrease_extra,
                    previous_cost, previous_cost_extra, cost, cost_extra, ending, ending_extra;
            beginning = 0;
            beginning_extra = 0;
            expense = 0;
            expense_extra = 0;
            decrease = 0;
            decrease_extra = 0;
            previous_cost = 0;
            previous_cost_extra = 0;
            cost = 0;
            cost_extra = 0;
            ending = 0;
            ending_extra = 0;

            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Rows.Find looks up by primary key, so the DM_EXPENSE_CLASS definition must have
                // one or Find throws. An ID not in it gives null.
                DataRow r = tbl.Rows.Find(dr["EXPENSE_CLASS_ID"]);

                // Matched rows become DATA_TYPE 02 and count toward the totals. The casts need
                // non-null decimal values.
                if (r != null)
                {
                    dr["EXPENSE_CLASS_NAME"] = r["EXPENSE_CLASS_NAME"];
                    dr["DATA_TYPE"] = "02";

                    beginning += (decimal)dr["AMOUNT_BEGINNING"];
                    beginning_extra += (decimal)dr["AMOUNT_BEGINNING_EXTRA"];
                    expense += (decimal)dr["AMOUNT_EXPENSE"];
                    expense_extra += (decimal)dr["AMOUNT_EXPENSE_EXTRA"];
                    decrease += (decimal)dr["AMOUNT_DECREASE"];
                    decrease_extra += (decimal)dr["AMOUNT_DECREASE_EXTRA"];
                    previous_cost += (decimal)dr["AMOUNT_PREVIOUS_COST"];
                    previous_cost_extra += (decimal)dr["AMOUNT_PREVIOUS_COST_EXTRA"];
                    cost += (decimal)dr["AMOUNT_COST"];
                    cost_extra += (decimal)dr["AMOUNT_COST_EXTRA"];
                    ending += (decimal)dr["AMOUNT_ENDING"];
                    ending_extra += (decimal)dr["AMOUNT_ENDING_EXTRA"];
                }

                // A row whose EXPENSE_CLASS_ID is blank after trimming becomes the quantity row
                // (DATA_TYPE 01), and its AMOUNT_COST is the divisor. If several such rows exist,
                // the last one read wins. Rows neither matched nor blank keep an empty name and
                // DATA_TYPE and are skipped by totals and unit costs.
                if (string.IsNullOrEmpty(dr["EXPENSE_CLASS_ID"].ToString().Trim()))
                {
                    dr["EXPENSE_CLASS_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_QUANTITY");
                    quantity = (decimal)dr["AMOUNT_COST"];
                    dr["DATA_TYPE"] = "01";
                }
                dr.EndEdit();
            }
            DataRow rowTotal;

            // The total row, DATA_TYPE 03, is added after the loop, so its empty EXPENSE_CLASS_ID
            // is never taken for the quantity row.
            rowTotal = DataSet.Tables[Template_Table_Tmp].NewRow();
            rowTotal["DATA_TYPE"] = "03";
            rowTotal["EXPENSE_CLASS_ID"] = string.Empty;
            rowTotal["EXPENSE_CLASS_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_TOTAL");
            rowTotal["AMOUNT_BEGINNING"] = beginning;
            rowTotal["AMOUNT_BEGINNING_EXTRA"] = beginning_extra;
            rowTotal["AMOUNT_EXPENSE"] = expense;
            rowTotal["AMOUNT_EXPENSE_EXTRA"] = expense_extra;
            rowTotal["AMOUNT_DECREASE"] = decrease;
            rowTotal["AMOUNT_DECREASE_EXTRA"] = decrease_extra;
            rowTotal["AMOUNT_PREVIOUS_COST"] = previous_cost;
            rowTotal["AMOUNT_PREVIOUS_COST_EXTRA"] = previous_cost_extra;
            rowTotal["AMOUNT_COST"] = cost;
            rowTotal["AMOUNT_COST_EXTRA"] = cost_extra;
            rowTotal["AMOUNT_ENDING"] = ending;
            rowTotal["AMOUNT_ENDING_EXTRA"] = ending_extra;

            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowTotal);

            // The cast needs DECIMAL_PRICE stored as a boxed int. It gives the decimal places for
            // unit costs.
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

            // Skipping when quantity is 0 avoids dividing by zero, and unit columns stay 0.
            if (quantity != 0)
            {
                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {
                    // Only class rows and the total row get unit costs. For example, AMOUNT_COST
                    // 1,000,000 over quantity 400 gives 2,500. With DECIMAL_PRICE 2, a cost of
                    // 1,000 over quantity 3 gives 333.333..., rounded to 333.33.
                    if ((dr["DATA_TYPE"].ToString() == "02") || (dr["DATA_TYPE"].ToString() == "03"))
                    {
                        dr["AMOUNT_UNIT"] = Functions.Round((decimal)dr["AMOUNT_COST"] / quantity, decimal_amount);
                        // The extra column is divided by the same quantity.
                        dr["AMOUNT_UNIT_EXTRA"] = Functions.Round((decimal)dr["AMOUNT_COST_EXTRA"] / quantity, decimal_amount);
                    }
                }
            }
        }
    }
}
