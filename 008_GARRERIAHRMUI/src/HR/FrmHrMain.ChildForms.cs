/*
 * Manages the child forms of the HR main window, which are hosted inside group boxes on its tabs.
 * EmbedFormInGroup turns a form into a hidden, borderless child that fills a group box.
 * CloseChildForms closes and disposes every child form field through CloseAndDispose.
 * AddNewEmployee saves the current employee and starts a new record before the child forms are
 * released.
 */
using DevExpress.XtraTab;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.Tools;
using GARRERIA.ShareUI;
using GARRERIA.HRMUI.Recruitment;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain : FrmBaseForm
    {
        private void InitializeForm()
        {
            SaveEmployee();
            ApplyDialogResult();
        }
        
        /// <summary>
        /// 释放窗体
        /// </summary>
        private void CloseChildForms()
        {
            // Each child form field is handed over in turn, and fields that are still null are
            // skipped by CloseAndDispose.
            CloseAndDispose(this.certificationForm);
            CloseAndDispose(this.educationEditList);
            CloseAndDispose(this.emergencyContactEditList);
            CloseAndDispose(this.healthEditList);
            CloseAndDispose(this.profileExit);
            CloseAndDispose(this.profileExitAlt);
            CloseAndDispose(this.photoForm);
            CloseAndDispose(this.otherDetail);
            CloseAndDispose(this.politicsDetail);
            CloseAndDispose(this.positionEditList);
            CloseAndDispose(this.statusEditList);
            CloseAndDispose(this.trainingForm);
            CloseAndDispose(this.historyForm);
            CloseAndDispose(this.rewardsFaults);
            CloseAndDispose(this.rewardsFaultsAlt);
            CloseAndDispose(this.contractEditList);
            CloseAndDispose(this.candidateDocumentEditList);
            CloseAndDispose(this.emergencyContactEditList);
        }
       
        /// <summary>
        /// Calls Close before Dispose on a non-null form, and does nothing for null.
        /// </summary>
        private void CloseAndDispose(Form f)
        {
            if (f != null)
            {
                f.Close();
                f.Dispose();
                f = null;
            }
        }
        
        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="form">窗体</param>
        /// <param name="garreriaGroupBox">放入的组</param>
        private void EmbedFormInGroup(Form form, GARRERIAGroupBox garreriaGroupBox)
        {
            if (form != null)
            {
                form.Location = new System.Drawing.Point(0, 0);
                // TopLevel must be false before the form can take a control as its Parent.
                form.TopLevel = false;
                form.TopMost = false;
                form.ControlBox = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.StartPosition = FormStartPosition.CenterParent;
                // The size matches the group box at first, and Dock Fill keeps it filling the box
                // when the group resizes.
                form.Size = garreriaGroupBox.ClientSize;
                form.Dock = DockStyle.Fill;
                form.Parent = garreriaGroupBox;
                form.AutoScroll = false;
                // The form stays hidden after embedding until it is made visible.
                form.Visible = false;
            }
        }
        
        private void AddNewEmployee()
        {
            // The first tab is selected and the current employee saved before NewRecord replaces
            // the record, so edits in progress are kept.
            this.tabControl.SelectedTabPage = this.firstTabPage;
            this.SaveEmployee();
            this.employeeInfo.NewRecord();
            this.CloseChildForms();
        }
        
    }
}
