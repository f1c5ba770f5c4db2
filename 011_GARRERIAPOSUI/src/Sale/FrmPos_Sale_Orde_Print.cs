using System;
using System.Data;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Print dialog of a POS sale order (FrmPos_Sale_Order). No file of the first commit holds this form; it is written from
    /// its caller, as FrmHt_Shift_Print: the chosen template is filled by its report class.
    /// </summary>
    public class FrmPos_Sale_Orde_Print : FrmTranPrint
    {
        private Pos_Sale_OrderManager mManager;

        public FrmPos_Sale_Orde_Print(GARRERIAMain ftsmain, Pos_Sale_OrderManager manager)
            : base(ftsmain, manager)
        {
            mManager = manager;
            this.Name = "FrmPos_Sale_Orde_Print";
            this.Text = "FrmPos_Sale_Orde_Print";
            LoadLayout();
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject items = listReport.SelectedItem as TransactionOutputObject;
            if (items != null)
            {
                if (mManager.HasChanged())
                {
                    mManager.UpdateData();
                }
                string fileName = GetFile(items.Pr_Key);
                DateTime rpFileLastTime = File.GetLastWriteTimeUtc(fileName);
                XtraReport report = new Rpt_Pos_Sale_Order(GARRERIAMain, mManager, fileName, 0, false);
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
                if (mManager.HasChanged())
                {
                    mManager.UpdateData();
                }
                string fileName = GetFile(items.Pr_Key);
                XtraReport report = new Rpt_Pos_Sale_Order(GARRERIAMain, mManager, fileName, 0, false);
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(fileName);
            }
        }
    }
}
