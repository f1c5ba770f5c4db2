/*
 * Lists purchase lines from PURCHASE_ALL_VIEW within the report period whose document has no entry
 * in ledger_total_view, which the code's own note calls not yet posted. In DETAIL style a row can
 * be opened as its source transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness;

namespace GARRERIA.AccReport.Purchase
{
    [Serializable()]
    public class Rpt_PurchaseJournalAllNoLedger : GARRERIAReport
    {

        public Rpt_PurchaseJournalAllNoLedger(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            this.ExcludedFilterStringTables = "DM_SHIFT";
        }

        public override void CalculateReport()
        {
            DbCommand cmd;
            string sql;

            //Mua hang
            //Chi lay chua hach toan
            sql = "select PURCHASE_ALL_VIEW.* " +
                    "from PURCHASE_ALL_VIEW " +
                    " where not exists(select 'true' from ledger_total_view where ledger_total_view.pr_key=PURCHASE_ALL_VIEW.pr_key_ctu) and " + FilterString +
                    " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                    " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);


            // NOT EXISTS matches PURCHASE_ALL_VIEW.pr_key_ctu against ledger_total_view.pr_key, so
            // a single ledger row for a document hides all of its lines; FilterString is spliced
            // in as raw SQL.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
        }

        #region GARRERIA.Report.IReport Members

        public override void DrillDown(DataRow row)
        {
            // Any other print style ignores the click; DETAIL rows must carry TRAN_ID and
            // PR_KEY_CTU for the transaction to open.
            if (this.Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }

        #endregion
    }
}
