/*
 * Loads the PURCHASE_ALL_VIEW rows that match the report filter and fall between the period start
 * and end dates. When the DETAIL print style is used, clicking a row opens the transaction behind
 * it.
 */
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness;
using GARRERIA.AccBusiness;
using GARRERIA.ShareBusiness.Acc;

using GARRERIA.ReportBase;
using GARRERIA.AccReport.Ledger;

namespace GARRERIA.AccReport.Purchase
{
    public class Rpt_PurchaseTranJournal : GARRERIAReport
    {
        #region "Constructor"

        public Rpt_PurchaseTranJournal(string ma_baocao, GARRERIAMain ftsmaim)
            : base(ma_baocao, ftsmaim)
        {
          
        }

        #endregion

        #region "Public methods"

        public override void CalculateReport()
        {
            // Both date bounds are inclusive and are formatted with Functions.ParseDate before
            // being added to the SQL text.
            string str = "SELECT P.* FROM PURCHASE_ALL_VIEW P WHERE " + FilterString + " AND tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " AND tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
        }


        public override void DrillDown(DataRow row)
        {
            // Only the DETAIL print style opens a transaction, and the row must have TRAN_ID and
            // PR_KEY_CTU columns.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }

        #endregion

    }
}
