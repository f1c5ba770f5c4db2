using System;
using System.Data;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Print dialog of a construction test (FrmPr_Construction_Test; templates of its table). No file of the first commit holds this form; it is written from
    /// its caller, as FrmHt_Shift_Print: the chosen template is filled by its report class.
    /// </summary>
    public class FrmPr_Construction_Test_Print : FrmTranPrint
    {
        private string mTableName; private string mPr_Key;

        public FrmPr_Construction_Test_Print(GARRERIAMain ftsmain, string tablename, string pr_key)
            : base(ftsmain, null, tablename, true)
        {
            mTableName = tablename; mPr_Key = pr_key;
            this.Name = "FrmPr_Construction_Test_Print";
            this.Text = "FrmPr_Construction_Test_Print";
            LoadLayout();
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject items = listReport.SelectedItem as TransactionOutputObject;
            if (items != null)
            {
                string fileName = GetFile(items.Pr_Key);
                DateTime rpFileLastTime = File.GetLastWriteTimeUtc(fileName);
                XtraReport report = new Rpt_Pr_Construction_Test(GARRERIAMain, mTableName, fileName, 0, mPr_Key);
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.ShowDialog();
                if (DateTime.Compare(rpFileLastTime, File.GetLastWriteTimeUtc(fileName)) != 0)
                {
                    StoreReportFile(items.Pr_Key, fileName);
                }
                Functions.FileDelete(fileName);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject items = listReport.SelectedItem as TransactionOutputObject;
            if (items != null)
            {
                string fileName = GetFile(items.Pr_Key);
                XtraReport report = new Rpt_Pr_Construction_Test(GARRERIAMain, mTableName, fileName, 0, mPr_Key);
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(fileName);
            }
        }
    }
}
