/*
 * Lists every PO_VIEW row that passes the report filter and is dated within the report period, and
 * in DETAIL style lets a row open its source transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;

namespace GARRERIA.AccReport.Purchase
{
    [Serializable]
    public class Rpt_POJournal : GARRERIAReport
    {
        public Rpt_POJournal(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }
        
        public override void CalculateReport()
        {
            string sSql;
            DbCommand cmd;

            // Both period bounds are inclusive, so orders dated on DayStart or DayEnd are listed.
            sSql = "select PO_VIEW.* from PO_VIEW "

            + " where " + FilterString + " and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= "
            + Functions.ParseDate(ReportPeriod.DayEnd);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            return;
        }

        public override void DrillDown(DataRow row)
        {
            // In any other print style a drill-down does nothing.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
            return;
        }
    }
}
