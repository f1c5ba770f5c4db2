/*
 * A print-options form for timesheet reports. Constructors bind a Hr_Time_Work_V4 record, a report
 * date and, in one overload, an employee code, and fill two check lists: notification types, and
 * the employee organization table loaded into reportData. PreviewTransaction and PrintTransaction
 * both take the report chosen in listReport and write its layout to a file via GetFile. Each
 * builds Rpt_Option_Send_TimeSheet_V4 from that file with the stored employee code and date, and
 * passes it to FrmTranPrintOutput along with the txtNoCopy value. Preview hands the file to
 * StoreReportFile if it changed, and both delete the file at the end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet_V4_Print : FrmTranPrint
    {
        Hr_Time_Work_V4 timeWork;
        DateTime reportDate;
        string employeeCode;
        string fromCode;
        string reportTitle;
        DataTable timeSheetTable = null;
        DataSet reportData = null;
        object pendingState;
        string outputName;
        string outputPath;
        string sendSubject;
        int startCount;
        int copyCount;
        bool includeDetail;
        string mailBody;
        string mailSubject;
        string mailAddress;
        string mailCopyAddress;
        private IContainer components = null;
        private GARRERIACheckListCom fromCheckList;
        private GARRERIACheckListCom dataCheckList;
        private GARRERIAButton btnPreview;
        private GARRERIAButton btnPrint;
        /// <summary>
        /// Only InitializeComponent runs here, so timeWork, reportDate, employeeCode and both check
        /// lists keep their defaults.
        /// </summary>
        public FrmOption_Send_TimeSheet_V4_Print(GARRERIAMain ftsmain) : base(ftsmain, null, "", false)
        {
            InitializeComponent();
        }
        public FrmOption_Send_TimeSheet_V4_Print(GARRERIAMain ftsmain, Hr_Time_Work_V4 hr_Time_Work) : base(ftsmain, null, "", false)
        {
            InitializeComponent();
            base.LoadLayout();
            this.timeWork = hr_Time_Work;
            // The report date defaults to the record's Day_Start, and employeeCode stays null in
            // this overload.
            this.reportDate = hr_Time_Work.Day_Start;

            fromCheckList.Set(GARRERIAMain, Hr_Notifications_Type_Timekeeping.GetNotifications_Type_Object(GARRERIAMain), "pr_key", "type_name_vn");

            // The employee table must be loaded into reportData first, because dataCheckList binds
            // to it by the name tbl_Employees.
            reportData = new DataSet("Dataset");
            var dt_temp = GARRERIAMain.TableManager.LoadOrganizationTable(reportData, "tbl_Employees");
            dataCheckList.Set(GARRERIAMain, reportData, "tbl_Employees");

        }
        public FrmOption_Send_TimeSheet_V4_Print(GARRERIAMain ftsmain, Hr_Time_Work_V4 hr_Time_Work,string employee_id, DateTime _date_send) : base(ftsmain, null, "", false)
        {
            InitializeComponent();
            base.LoadLayout();
            this.timeWork = hr_Time_Work;
            this.employeeCode = employee_id;
            // This overload takes the date from the caller instead of from Day_Start.
            reportDate = _date_send;
            fromCheckList.Set(GARRERIAMain, Hr_Notifications_Type_Timekeeping.GetNotifications_Type_Object(GARRERIAMain), "pr_key", "type_name_vn");

            reportData = new DataSet("Dataset");
            var dt_temp = GARRERIAMain.TableManager.LoadOrganizationTable(reportData, "tbl_Employees");
            dataCheckList.Set(GARRERIAMain, reportData, "tbl_Employees");

        }


        public override void PreviewTransaction()
        {
            TransactionOutputObject tr = listReport.SelectedItem as TransactionOutputObject;
            if (tr != null)
            {

                string file = GetFile(tr.Pr_Key);

                // The UTC write time is taken before the dialog opens, so a later difference shows
                // that the layout file was rewritten while the dialog was open.
                DateTime dateWr = File.GetLastWriteTimeUtc(file);
                DevExpress.XtraReports.UI.XtraReport rpt;

                rpt = new Rpt_Option_Send_TimeSheet_V4(GARRERIAMain, "", file, null, this.employeeCode, this.reportDate, IsDebug);
               
                // The value in txtNoCopy goes through Convert.ToInt32 before it is passed to the
                // output form.
                FrmTranPrintOutput frmO = new FrmTranPrintOutput(GARRERIAMain, rpt, IsDebug, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmO.ShowDialog();

                // CompareTo returns zero only for equal times, so any change, earlier or later,
                // makes the file get stored.
                if (File.GetLastWriteTimeUtc(file).CompareTo(dateWr) != 0)
                {
                    StoreReportFile(tr.Pr_Key, file);
                }
                // The file is removed whether or not it was stored.
                Functions.FileDelete(file);
            }
        }

        public override void PrintTransaction()
        {
            TransactionOutputObject tr = listReport.SelectedItem as TransactionOutputObject;
            if (tr != null)
            {
                // Unsaved changes to timeWork are written before the report is built from the
                // file.
                if (timeWork.HasChanged())
                {
                    timeWork.UpdateData();
                }

                string file = GetFile(tr.Pr_Key);
                DevExpress.XtraReports.UI.XtraReport rpt;

                rpt = new Rpt_Option_Send_TimeSheet_V4(GARRERIAMain, "", file, null, this.employeeCode, this.reportDate, IsDebug);


                // Unlike preview, the output form is built with the report and copy count and then
                // closed without ShowDialog.
                FrmTranPrintOutput frmO = new FrmTranPrintOutput(GARRERIAMain, rpt, IsDebug, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmO.Close();

                // As in preview, the file from GetFile is deleted once the output form is done.
                Functions.FileDelete(file);
            }
        }

     
    }
}
