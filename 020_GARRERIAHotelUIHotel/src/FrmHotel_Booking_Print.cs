using System;
using System.Data;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Print dialog of a group booking (FrmHotel_Booking). No file of the first commit holds this form; it is written from
    /// its caller, as FrmHt_Shift_Print: the chosen template is filled by its report class.
    /// </summary>
    public class FrmHotel_Booking_Print : FrmTranPrint
    {
        private Ht_Booking_Manager mManager;

        public FrmHotel_Booking_Print(GARRERIAMain ftsmain, Ht_Booking_Manager manager)
            : base(ftsmain, manager)
        {
            mManager = manager;
            this.Name = "FrmHotel_Booking_Print";
            this.Text = "FrmHotel_Booking_Print";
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
                XtraReport report = new Template_Booking(GARRERIAMain, mManager, fileName, 0);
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
                XtraReport report = new Template_Booking(GARRERIAMain, mManager, fileName, 0);
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(fileName);
            }
        }
    }
}
