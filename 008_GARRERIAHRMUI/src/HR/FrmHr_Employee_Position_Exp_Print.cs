/*
 * Builds an Rpt_Hr_Position_Exp report for the transaction selected in listReport and hands it to
 * FrmTranPrintOutput, either for preview or for printing. Both actions fetch the item's file by
 * its Pr_Key and pass it, the stored table name and, when one was given, the key list to the
 * report. The copy count comes from txtNoCopy. Preview stores the file back if it changed during
 * the dialog, and both actions then delete the local file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Position_Exp_Print : FrmTranPrint
    {
        /// <summary>
        /// Null means the report is built without a key list; only the three-argument constructor
        /// sets it.
        /// </summary>
        private string ps_list_pr_key = null;
        private string _TableName = "";

        public FrmHr_Employee_Position_Exp_Print()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Position_Exp_Print(GARRERIAMain ftsmain, string tablename)
            : base(ftsmain, null, Hr_Notifications_Type.POSITION_EXP, false)
        {
            _TableName = tablename;
            InitializeComponent();
            LoadLayout();
        }
        public FrmHr_Employee_Position_Exp_Print(GARRERIAMain ftsmain, string tablename, string list_pr_key)
            : base(ftsmain, null, Hr_Notifications_Type.POSITION_EXP, true)
        {
            ps_list_pr_key = list_pr_key;
            _TableName = tablename;
            InitializeComponent();
            LoadLayout();
        }
        public override void PreviewTransaction()
        {
            var transItem = listReport.SelectedItem as TransactionOutputObject;
            if (transItem != null)
            {
                string fileout = GetFile(transItem.Pr_Key);
                // The UTC write time is taken before the dialog opens. If the file is rewritten
                // while previewing, it gets a newer stamp, Compare returns nonzero and the file is
                // stored under the item's Pr_Key.
                var dt = File.GetLastWriteTimeUtc(fileout);
                XtraReport report = this.GARRERIAMain.ReportTemplate;
                if (ps_list_pr_key ==null)
                    report = new GARRERIA.HRMReport.HR.Rpt_Hr_Position_Exp(GARRERIAMain, Hr_Notifications_Type.POSITION_EXP, fileout, _TableName);
                else
                    report = new GARRERIA.HRMReport.HR.Rpt_Hr_Position_Exp(GARRERIAMain, Hr_Notifications_Type.POSITION_EXP, fileout, _TableName, ps_list_pr_key);
                if (report != null)
                {
                    FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true,
                              Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                    var dlg = frm.ShowDialog();

                    if (DateTime.Compare(dt, File.GetLastWriteTimeUtc(fileout)) != 0)
                    {
                        this.StoreReportFile(transItem.Pr_Key, fileout);
                    }

                    // The local file is deleted whether or not it was stored back.
                    Functions.FileDelete(fileout);
                }
            }
        }
        public override void PrintTransaction()
        {
            var transItem = listReport.SelectedItem as TransactionOutputObject;
            if (transItem != null)
            {
                string fileout = GetFile(transItem.Pr_Key);
                XtraReport report = this.GARRERIAMain.ReportTemplate;

                if (ps_list_pr_key == null)
                    report = new GARRERIA.HRMReport.HR.Rpt_Hr_Position_Exp(GARRERIAMain, Hr_Notifications_Type.POSITION_EXP, fileout, _TableName);
                else
                    report = new GARRERIA.HRMReport.HR.Rpt_Hr_Position_Exp(GARRERIAMain, Hr_Notifications_Type.POSITION_EXP, fileout, _TableName, ps_list_pr_key);
                // Unlike preview, the output form is built and then closed without ShowDialog, and
                // no write-time check is made.
                FrmTranPrintOutput frm = new FrmTranPrintOutput(GARRERIAMain, report, true,
                        Convert.ToInt32(this.txtNoCopy.UpDown.EditValue));
                frm.Close();
                Functions.FileDelete(fileout);
            }
        }
    }
}
