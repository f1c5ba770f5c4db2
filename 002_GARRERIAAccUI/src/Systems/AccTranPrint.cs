using System;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI
{
    /// <summary>
    /// The print form of an accounting voucher (FrmSale_Print, FrmPurchase_Print, FrmSO_Print ...):
    /// the output list of the transaction; the chosen output file is filled by the voucher's report
    /// (CreateReport) and previewed or printed, as FrmBankTransfer_Print does.
    /// </summary>
    public abstract class AccTranPrint : FrmTranPrint
    {
        protected AccTranPrint()
        {
        }

        protected AccTranPrint(GARRERIAMain ftsmain, ManagerBase manager)
            : base(ftsmain, manager)
        {
            base.LoadLayout();
        }

        protected abstract XtraReport CreateReport(string fullpath);

        public override void PreviewTransaction()
        {
            TransactionOutputObject aTranObject = listReport.SelectedItem as TransactionOutputObject;
            if (aTranObject != null)
            {
                string fullpath = GetFile(aTranObject.Pr_Key);
                DateTime myDateTime = File.GetLastWriteTimeUtc(fullpath);
                FrmTranPrintOutput a_frmPrintOutput = new FrmTranPrintOutput(GARRERIAMain, CreateReport(fullpath), false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                a_frmPrintOutput.ShowDialog();
                // A template edited in the output dialog is stored back.
                if (DateTime.Compare(myDateTime, File.GetLastWriteTimeUtc(fullpath)) != 0)
                {
                    base.StoreReportFile(aTranObject.Pr_Key, fullpath);
                }
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject aTranObject = listReport.SelectedItem as TransactionOutputObject;
            if (aTranObject != null)
            {
                string fullpath = GetFile(aTranObject.Pr_Key);
                FrmTranPrintOutput a_frmPrintOutput = new FrmTranPrintOutput(GARRERIAMain, CreateReport(fullpath), true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                a_frmPrintOutput.Close();
            }
        }
    }
}
