using System;
using System.Data;
using System.IO;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Print dialog of the room class plan (FrmRoom_Class_Plan; templates of ROOM_CLASS_PLAN). No file of the first commit holds this form; it is written from
    /// its caller, as FrmHt_Shift_Print: the chosen template is filled by its report class.
    /// </summary>
    public class FrmRoom_Class_Plan_Print : FrmTranPrint
    {
        private DataTable mTable; private int mDays; private DateTime mDateStart;

        public FrmRoom_Class_Plan_Print(GARRERIAMain ftsmain, DataTable table, int days, DateTime datestart)
            : base(ftsmain, null, "ROOM_CLASS_PLAN", true)
        {
            mTable = table; mDays = days; mDateStart = datestart;
            this.Name = "FrmRoom_Class_Plan_Print";
            this.Text = "FrmRoom_Class_Plan_Print";
            LoadLayout();
        }

        public override void PreviewTransaction()
        {
            TransactionOutputObject items = listReport.SelectedItem as TransactionOutputObject;
            if (items != null)
            {
                string fileName = GetFile(items.Pr_Key);
                DateTime rpFileLastTime = File.GetLastWriteTimeUtc(fileName);
                XtraReport report = new Template_Room_Class_Plan(GARRERIAMain, mTable, mDays, mDateStart, fileName, 0);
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
                XtraReport report = new Template_Room_Class_Plan(GARRERIAMain, mTable, mDays, mDateStart, fileName, 0);
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(fileName);
            }
        }
    }
}
