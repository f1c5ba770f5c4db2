/*
 * Lists sale journal rows in the report period whose voucher key has no matching ledger entry. In
 * the detail print style, drilling into a row opens its transaction.
 */
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System;

namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public class Rpt_SaleJournalAllNoLedger : GARRERIAReport
    {
        public Rpt_SaleJournalAllNoLedger(string ma_baocao, Base.Systems.GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            // DM_SHIFT is named as an excluded filter table once, in the constructor, before any
            // calculation runs.
            ExcludedFilterStringTables = "DM_SHIFT";
        }

        public override void CalculateReport()
        {
            string statement;
            // The NOT EXISTS subquery keeps a sale row only when no ledger_total_view row shares
            // its PR_KEY_CTU.
            statement = "select SALE_ALL_VIEW.* from SALE_ALL_VIEW   where not exists(select 'true' from ledger_total_view where ledger_total_view.pr_key=sale_all_view.pr_key_ctu) and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);                     
        }

        #region DrillDown
        public override void DrillDown(DataRow row)
        {
            // Drill-down does something only in the detail print style; in any other style it does
            // nothing.
            if (Print_Style == "DETAIL")
            {                
                // The transaction is opened from the row's TRAN_ID and voucher key, so both
                // columns must be present in the row.
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
        #endregion
    }
}
