/*
 * Lets the user preview or print a time-sheet sending report for the output entry selected in
 * listReport, on a FrmTranPrint base form. The two richer constructors store the work record,
 * report date and optional employee id, fill one check list with timekeeping notification types,
 * and bind another to an organization table. For each report, a file for the selected entry's
 * Pr_Key is fetched with GetFile, passed to Rpt_Option_Send_TimeSheet along with employeeId and
 * reportDate, then deleted. Preview writes the file back with StoreReportFile only if the viewer
 * changed it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraEditors;
using System.IO;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmOption_Send_TimeSheet_Print : FrmTranPrint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        GARRERIAButton previewButton;
        GARRERIAButton printButton;
        GARRERIA.Base.Controls.GARRERIACheckListCom notificationList;
        GARRERIA.Base.Controls.GARRERIACheckListCom endEmployeeList;
        /// <summary>
        /// Set only by the two richer constructors; with the one-argument constructor it stays null
        /// and printing skips the save step.
        /// </summary>
        private Hr_Time_Work_V3 timeWork;
        /// <summary>
        /// Day_Start of the work record in the two-argument constructor, or the explicit send date
        /// in the four-argument one; passed to the report.
        /// </summary>
        DateTime reportDate;
        /// <summary>
        /// Assigned only by the four-argument constructor, so other paths pass null to the report.
        /// </summary>
        string employeeId;
        string sheetTitle;
        string endEmployeeCode;
        /// <summary>
        /// Holds the organization table that endEmployeeList is bound to.
        /// </summary>
        DataSet timeSheetData;
        object reportBlob;
        string departmentName;
        string periodLabel;
        string signatureName;
        int layoutIndex;
        int rowIndex;
        bool hasChanges;
        string footerText;
        string headerText;
        string filePrefix;
        string fileSuffix;

        /// <summary>
        /// This constructor fills no lists and leaves timeWork null and reportDate at
        /// default(DateTime).
        /// </summary>
        public FrmOption_Send_TimeSheet_Print(GARRERIAMain ftsmain)
            : base(ftsmain, null, StringTable.Get(762505), IntConstants.Get(319060) != 0)
        {
            InitializeComponent2();
        }


        public FrmOption_Send_TimeSheet_Print(GARRERIAMain ftsmain, Hr_Time_Work_V3 hr_Time_Work)
            : base(ftsmain, null, StringTable.Get(762505), IntConstants.Get(319064) != 0)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent2();
            base.LoadLayout();

            this.timeWork = hr_Time_Work;
            this.reportDate = hr_Time_Work.Day_Start;
            this.notificationList.Set(this.GARRERIAMain, Hr_Notifications_Type_Timekeeping.GetNotifications_Type_Object(this.GARRERIAMain), StringTable.Get(3753), StringTable.Get(81514));
            this.timeSheetData = new DataSet(StringTable.Get(767562));
            // The table must be loaded into the dataset before endEmployeeList.Set binds to it.
            this.GARRERIAMain.TableManager.LoadOrganizationTable(this.timeSheetData, StringTable.Get(80977));
            this.endEmployeeList.Set(this.GARRERIAMain, this.timeSheetData, StringTable.Get(80977));
        }

        public FrmOption_Send_TimeSheet_Print(GARRERIAMain ftsmain, Hr_Time_Work_V3 hr_Time_Work, string employee_id, DateTime _date_send)
            : base(ftsmain, null, StringTable.Get(762505), IntConstants.Get(319068) != 0)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent2();
            base.LoadLayout();

            this.timeWork = hr_Time_Work;
            this.employeeId = employee_id;
            this.reportDate = _date_send;
            this.notificationList.Set(this.GARRERIAMain, Hr_Notifications_Type_Timekeeping.GetNotifications_Type_Object(this.GARRERIAMain), StringTable.Get(3753), StringTable.Get(81514));
            this.timeSheetData = new DataSet(StringTable.Get(767562));
            this.GARRERIAMain.TableManager.LoadOrganizationTable(this.timeSheetData, StringTable.Get(80977));
            this.endEmployeeList.Set(this.GARRERIAMain, this.timeSheetData, StringTable.Get(80977));
        }


        /// <summary>
        /// Does nothing when no output entry is selected.
        /// </summary>
        public override void PreviewTransaction()
        {
            TransactionOutputObject pTransactionOutputObject = this.listReport.SelectedItem as TransactionOutputObject;

            if (pTransactionOutputObject != null)
            {
                string pFileName = this.GetFile(pTransactionOutputObject.Pr_Key);
                // The write time is captured before the viewer opens, so edits made while
                // previewing can be detected.
                DateTime datetime = File.GetLastWriteTimeUtc(pFileName);

                DevExpress.XtraReports.UI.XtraReport report = new Rpt_Option_Send_TimeSheet(this.GARRERIAMain, StringTable.Get(762505), pFileName, IntConstants.Get(317464), employeeId, this.reportDate);
                FrmTranPrintOutput frmShow = new FrmTranPrintOutput(this.GARRERIAMain, report, IntConstants.Get(317468) != 0, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                DialogResult dlr = frmShow.ShowDialog();

                // If the two timestamps are equal, nothing is stored; the local file is deleted
                // afterwards either way.
                if (DateTime.Compare(datetime, File.GetLastWriteTimeUtc(pFileName)) != 0)
                {
                    this.StoreReportFile(pTransactionOutputObject.Pr_Key, pFileName);
                }

                Functions.FileDelete(pFileName);
            }
        }

        /// <summary>
        /// Like preview, does nothing without a selected output entry, and never stores the file
        /// back.
        /// </summary>
        public override void PrintTransaction()
        {
            TransactionOutputObject pTransactionOutputObject1 = this.listReport.SelectedItem as TransactionOutputObject;

            if (pTransactionOutputObject1 != null)
            {
                // Pending edits to the work record are saved before the report is built.
                if (timeWork != null && ((ObjectBase)timeWork).HasChanged() == true)
                    ((ObjectBase)timeWork).UpdateData();

                string pFileName = this.GetFile(pTransactionOutputObject1.Pr_Key);

                DevExpress.XtraReports.UI.XtraReport report = new Rpt_Option_Send_TimeSheet(this.GARRERIAMain, StringTable.Get(762505), pFileName, IntConstants.Get(317472), employeeId, this.reportDate);

                FrmTranPrintOutput frmShow = new FrmTranPrintOutput(this.GARRERIAMain, report, IntConstants.Get(317476) != 0, Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                frmShow.Close();
                Functions.FileDelete(pFileName);
            }
        }
    }
}
