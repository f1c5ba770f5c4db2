/*
 * Loads every SALE_ALL_VIEW row that matches the report filter and falls within the report period
 * into the report table. In DETAIL print style, a drilled row opens its transaction by TRAN_ID and
 * PR_KEY_CTU.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Sale
{
    public class Rpt_SaleTranJournal : GARRERIAReport
    {
        public Rpt_SaleTranJournal(string ma_baocao, Base.Systems.GARRERIAMain ftsmain) : base(ma_baocao, ftsmain) { }
        public override void CalculateReport()
        {
            string query = "SELECT SALE_ALL_VIEW.* FROM SALE_ALL_VIEW  WHERE " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
        }

        public override void DrillDown(DataRow row)
        {
            if (this.Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }
}
