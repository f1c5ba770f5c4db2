/*
 * Loads product cost rows for the report period into Template_Table_Tmp without grouping, with
 * job, expense class, item, amounts and unit amounts. Only rows whose DAY_START and DAY_END equal
 * the period bounds exactly are read.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Cost
{
    [Serializable]
    public class Rpt_CostReport : GARRERIAReport
    {
        public Rpt_CostReport(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            string strsql;
            System.Data.Common.DbCommand cmd;
            strsql = "SELECT JOB_CLASS_ID,JOB_ID,EXPENSE_CLASS_ID,ITEM_ID,AMOUNT,AMOUNT_EXTRA,AMOUNT_UNIT,AMOUNT_UNIT_EXTRA FROM CA_PRODUCT_COST_VIEW " +
                    " where " + FilterString +
                    " and DAY_START = " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and DAY_END = " + Functions.ParseDate(ReportPeriod.DayEnd);

            // FilterString must be a non-empty condition, since ' and ...' follows it directly.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp); 
        }
    }
}
