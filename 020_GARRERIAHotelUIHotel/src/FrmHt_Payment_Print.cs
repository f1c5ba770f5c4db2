/*
 * Previews or prints a payment voucher through the Template_Payment report. It uses the template
 * file of the output entry selected in listReport and the copy count from txtNoCopy. Both paths
 * first save the payment manager's unsaved changes, so the report reads stored data, and both
 * delete the template file from GetFile afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HotelReport;
using DevExpress.XtraReports.UI;
using GARRERIA.ReportBase;

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmHt_Payment_Print : FrmTranPrint
    {
        private Ht_PaymentManager mHtPaymentManager;
        #region - FrmHt_Payment_Print
        public FrmHt_Payment_Print()
        {
            InitializeComponent();
        }
        public FrmHt_Payment_Print(GARRERIAMain ftsmain, Ht_PaymentManager vouchermanager)
            : base(ftsmain, vouchermanager)
        {
            InitializeComponent();
            base.LoadLayout();
            // The base constructor keeps the manager in ManagerBase, and it is cast back here to
            // reach the payment-specific members.
            this.mHtPaymentManager = (Ht_PaymentManager)this.ManagerBase;
        }
        #endregion

        #region - PreviewTransaction
        public override void PreviewTransaction()
        {
            TransactionOutputObject item = this.listReport.SelectedItem as TransactionOutputObject;
            if (item != null)
            {
                if (mHtPaymentManager.HasChanged())
                {
                    mHtPaymentManager.UpdateData();
                }

                string xmlfile = this.GetFile(item.Pr_Key);
                // The template's write time is taken before the preview. If it differs afterwards,
                // because the layout was saved during the preview, the file is stored back for
                // this output entry before it is deleted.
                DateTime lasttime = File.GetLastWriteTimeUtc(xmlfile);

                XtraReport report = new Template_Payment(this.GARRERIAMain, this.mHtPaymentManager, xmlfile, 0);
                FrmTranPrintOutput frmprint = new FrmTranPrintOutput(this.GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmprint.ShowDialog();

                if (DateTime.Compare(lasttime, File.GetLastWriteTimeUtc(xmlfile)) != 0)
                {
                    this.StoreReportFile(item.Pr_Key, xmlfile);
                }
                Functions.FileDelete(xmlfile);
            }
        }
        #endregion

        #region - PrintTransaction
        public override void PrintTransaction()
        {
            TransactionOutputObject item = this.listReport.SelectedItem as TransactionOutputObject;
            if (item != null)
            {
                if (mHtPaymentManager.HasChanged())
                {
                    mHtPaymentManager.UpdateData();
                }

                string xmlfile = this.GetFile(item.Pr_Key);

                XtraReport report = new Template_Payment(this.GARRERIAMain, this.mHtPaymentManager, xmlfile, 0);
                // Here the output form is created with the flag true and closed without being
                // shown, and the template file is not checked for changes.
                FrmTranPrintOutput frmprint = new FrmTranPrintOutput(this.GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmprint.Close();
                Functions.FileDelete(xmlfile);
            }
        }

        #endregion
    }
}
