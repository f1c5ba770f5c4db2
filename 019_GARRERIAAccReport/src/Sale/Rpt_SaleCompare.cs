/*
 * Builds a sales comparison report that sets each item's figures for the report period beside its
 * figures for the same dates one year earlier. CalculateReport reads sale_view twice into one
 * temporary table, zeroing the other period's columns in each read, then groups that table so each
 * item's rows merge into one row holding both periods.
 */
#region

using System;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

#endregion

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SaleCompare : GARRERIAReport
    {
        public Rpt_SaleCompare(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Both queries use the same FilterString and the same column names and order, so their
        /// rows can land in one table and be combined by grouping.
        /// </summary>
        public override void CalculateReport()
        {
            // Expressions such as 0*QUANTITY give zero columns, so current-period rows add nothing
            // to the PREV columns.
            string sql = "select ORGANIZATION_ID,PR_DETAIL_ID, PR_DETAIL_NAME,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID, ITEM_ID, ITEM_NAME, UNIT_ID, QUANTITY as QUANTITY_CURRENT, QUANTITY_WH as QUANTITY_WH_CURRENT, AMOUNT AS AMOUNT_CURRENT, AMOUNT_ORIG as AMOUNT_ORIG_CURRENT, DISCOUNT_AMOUNT as DISCOUNT_AMOUNT_CURRENT, DISCOUNT_AMOUNT_ORIG as DISCOUNT_AMOUNT_ORIG_CURRENT, TOTAL_AMOUNT as TOTAL_AMOUNT_CURRENT, TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_CURRENT, 0*QUANTITY as QUANTITY_PREV, 0*QUANTITY as QUANTITY_WH_PREV, 0*AMOUNT as AMOUNT_PREV, 0*AMOUNT as AMOUNT_ORIG_PREV, 0*DISCOUNT_AMOUNT as DISCOUNT_AMOUNT_PREV, 0*DISCOUNT_AMOUNT as DISCOUNT_AMOUNT_ORIG_PREV, 0*TOTAL_AMOUNT as TOTAL_AMOUNT_PREV, 0*TOTAL_AMOUNT as TOTAL_AMOUNT_ORIG_PREV from sale_view " + " where " + FilterString +
                         " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                         " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // AddYears(-1) shifts both bounds by one year; for example, a period ending on 29
            // February ends on 28 February a year earlier.
            sql = "select ORGANIZATION_ID,PR_DETAIL_ID, PR_DETAIL_NAME,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID, ITEM_ID, ITEM_NAME, UNIT_ID, 0*QUANTITY as QUANTITY_CURRENT,  0*QUANTITY_WH as QUANTITY_WH_CURRENT, 0*AMOUNT AS AMOUNT_CURRENT, 0*AMOUNT_ORIG as AMOUNT_ORIG_CURRENT, 0*DISCOUNT_AMOUNT as DISCOUNT_AMOUNT_CURRENT, 0*DISCOUNT_AMOUNT_ORIG as DISCOUNT_AMOUNT_ORIG_CURRENT, 0*TOTAL_AMOUNT as TOTAL_AMOUNT_CURRENT, 0*TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_CURRENT, QUANTITY as QUANTITY_PREV, QUANTITY_WH as QUANTITY_WH_PREV, AMOUNT as AMOUNT_PREV, AMOUNT_ORIG as AMOUNT_ORIG_PREV, DISCOUNT_AMOUNT as DISCOUNT_AMOUNT_PREV, DISCOUNT_AMOUNT_ORIG as DISCOUNT_AMOUNT_ORIG_PREV, TOTAL_AMOUNT as TOTAL_AMOUNT_PREV, TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_PREV from sale_view " + " where " + FilterString +
                  " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart.AddYears(-1)) +
                  " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd.AddYears(-1));

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // This load targets the same table name as the first load, so prior-year rows sit with
            // the current rows before grouping.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // The first list gives the eight key columns; the second names the sixteen period
            // columns to combine. An item sold in only one period keeps zeros for the other.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp,
                                 "ORGANIZATION_ID,PR_DETAIL_ID, PR_DETAIL_NAME,ITEM_CLASS_ID,PR_DETAIL_CLASS_ID,ITEM_ID,ITEM_NAME,UNIT_ID",
                                 "QUANTITY_CURRENT,QUANTITY_WH_CURRENT,AMOUNT_CURRENT,AMOUNT_ORIG_CURRENT,DISCOUNT_AMOUNT_CURRENT,DISCOUNT_AMOUNT_ORIG_CURRENT,TOTAL_AMOUNT_CURRENT,TOTAL_AMOUNT_ORIG_CURRENT,QUANTITY_PREV,QUANTITY_WH_PREV,AMOUNT_PREV,AMOUNT_ORIG_PREV,DISCOUNT_AMOUNT_PREV,DISCOUNT_AMOUNT_ORIG_PREV,TOTAL_AMOUNT_PREV,TOTAL_AMOUNT_ORIG_PREV");
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}
