/*
 * Preview and print window for recruitment records that builds one of two report types depending
 * on which constructor ran. The request-manager constructor stores m_hrRecruitmentRequest, while
 * the recruitment-manager constructor stores mHr_Recruitment_New_Manager and sets
 * isWorkActivities, which PreviewTransaction reads to choose the report class and its data source.
 * Preview takes a file path from GetFile for the selected output, shows the report, stores the
 * file back through StoreReportFile when its write time changed, and then deletes the file.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmTranPrintRec_Request : FrmTranPrint
    {
        private Hr_Recruitment_Request_New_Manager m_hrRecruitmentRequest;
        public Hr_Recruitment_New_Manager mHr_Recruitment_New_Manager;
        /// <summary>
        /// Set only by the Hr_Recruitment_New_Manager constructor and left false otherwise.
        /// </summary>
        private bool isWorkActivities;
        #region "Designer Standard Code"

        private System.ComponentModel.IContainer components;
        public FrmTranPrintRec_Request()
        {
            InitializeComponent();
        }
        public FrmTranPrintRec_Request(GARRERIAMain ftsmain,
                                           Hr_Recruitment_Request_New_Manager hr_Recruitment_Request_New_Manager)
            : base(ftsmain,
                   hr_Recruitment_Request_New_Manager)
        {
            m_hrRecruitmentRequest = hr_Recruitment_Request_New_Manager;
            InitializeComponent();
            LoadLayout();
        }
        public FrmTranPrintRec_Request(GARRERIAMain ftsmain,
                                           Hr_Recruitment_New_Manager mHr_Recruitment_New_Manager)
            : base(ftsmain,
                   mHr_Recruitment_New_Manager)
        {
            isWorkActivities = true;
            this.mHr_Recruitment_New_Manager = mHr_Recruitment_New_Manager;
            InitializeComponent();
            LoadLayout();
        }

        #endregion
        public override void PreviewTransaction()
        {
            // Nothing happens when listReport has no selection or the selected item is not a
            // TransactionOutputObject.
            TransactionOutputObject transOutput = (listReport.SelectedItem as TransactionOutputObject);
            if (transOutput != null)
            {
                string sFile = GetFile(transOutput.Pr_Key);
                // The UTC write time is captured before the viewer opens, so comparing it
                // afterwards shows whether the file was rewritten while the viewer was open.
                DateTime dtLastWrite = File.GetLastWriteTimeUtc(sFile);
                XtraReport report = null;
                if (isWorkActivities)
                {
                    // Recruitment_Plan_Id is read through GetValue and then ToString, so a null
                    // value here would throw before any report is built.
                    string Pr_RecruitmentPlan_Id = mHr_Recruitment_New_Manager.Hr_Recruitment_New.GetValue("Recruitment_Plan_Id").ToString();
                    report = new Rpt_Recruitment_New(base.GARRERIAMain, mHr_Recruitment_New_Manager, mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable, Error_Code.VALIDATE_TRAN_OUTPUT_DATA, sFile, true, Pr_RecruitmentPlan_Id);
                }
                else
                {
                    string Pr_RecruitmentPlan_Id = m_hrRecruitmentRequest.Hr_Recruitment_New.GetValue("Recruitment_Plan_Id").ToString();
                    report = new Rpt_Request_Recruitment(base.GARRERIAMain, m_hrRecruitmentRequest, m_hrRecruitmentRequest.Hr_Recruitment_New.DataTable, Error_Code.VALIDATE_TRAN_OUTPUT_DATA, sFile, true, Pr_RecruitmentPlan_Id);
                }

                // The copy count is taken from txtNoCopy's edit value through Convert.ToInt32,
                // which throws on non-numeric input.
                FrmTranPrintOutput frmReportView = new FrmTranPrintOutput(base.GARRERIAMain, report, true, Convert.ToInt32(txtNoCopy.UpDown.EditValue));

                DialogResult rs = frmReportView.ShowDialog();
                // Compare returns a nonzero value only when the two timestamps differ, and only
                // then is the file stored back under the same Pr_Key.
                if (DateTime.Compare(dtLastWrite, File.GetLastWriteTimeUtc(sFile)) != 0)
                {
                    //update file to db
                    StoreReportFile(transOutput.Pr_Key, sFile);
                }
                // The file is deleted after the optional store, whatever result the viewer dialog
                // returned.
                Functions.FileDelete(sFile);
            }
        }
        public override void PrintTransaction()
        {
            TransactionOutputObject transOutput = (listReport.SelectedItem as TransactionOutputObject);
            if (transOutput != null)
            {
                string sFile = GetFile(transOutput.Pr_Key);
                XtraReport report = null;
                FrmTranPrintOutput frmReportView = new FrmTranPrintOutput(base.GARRERIAMain, report, false, Convert.ToInt32(txtNoCopy.UpDown.EditValue));
                frmReportView.Close();
                // Removes the file obtained from GetFile for the selected output.
                Functions.FileDelete(sFile);
            }
        }

    }

}
