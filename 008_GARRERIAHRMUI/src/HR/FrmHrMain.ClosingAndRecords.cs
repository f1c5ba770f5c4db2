/*
 * Handles the HR main form's layout text, its closing rules and two actions that cover all of an
 * employee's data: printing a CV and deleting every record. HasPendingEdits asks each child form
 * that has already been created whether it holds unsaved edits. OnClosing uses that answer only
 * when the form runs as a dialog, where it offers to save before closing. DeleteAllRecords creates
 * any child form not yet opened so that each one can run its own delete, then resets the tabs and
 * the dialog result. The methods share the child-form fields and employeeId.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Common;
using GARRERIA.HRMUI.Recruitment;
using GARRERIA.ShareBusiness;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain : FrmBaseForm
    {
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The base loader runs first, then the tab's caption is looked up through the resource
            // manager using the tab's Name and its current Text.
            localizedTabPage.Text = base.GARRERIAMain.ResourceManager.GetLocalizedText(localizedTabPage.Name, localizedTabPage.Text);
        }
        
        /// <summary>
        /// Sets the result reported after all records are deleted: OK when the form was opened as a
        /// dialog, Cancel when it was not.
        /// </summary>
        private void ApplyDialogResult()
        {
            if (isDialog)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Returns true at the first created child form whose Check_Edit_HrMain reports an edit,
        /// and skips the rest. A field that is still null means its form was never opened, so it
        /// cannot hold edits and is skipped. If every created form reports no edit, the result is
        /// false.
        /// </summary>
        private bool HasPendingEdits()
        {
            if (employeeInfo != null)
            {
                if (employeeInfo.Check_Edit_HrMain()) return true;
            }

            if (educationEditList != null)
            {
                if (educationEditList.Check_Edit_HrMain()) return true;
            }

            if (trainingForm != null)
            {
                if (trainingForm.Check_Edit_HrMain()) return true;
            }

            if (certificationForm != null)
            {
                if (certificationForm.Check_Edit_HrMain()) return true;
            }

            if (statusEditList != null)
            {
                if (statusEditList.Check_Edit_HrMain()) return true;
            }

            if (otherDetail != null)
            {
                if (otherDetail.Check_Edit_HrMain()) return true;
            }

            if (healthEditList != null)
            {
                if (healthEditList.Check_Edit_HrMain()) return true;
            }

            if (profileExitAlt != null)
            {
                // The two profile-exit forms and the two rewards/faults forms are separate
                // instances, so each must be checked on its own.
                if (profileExitAlt.Check_Edit_HrMain()) return true;
            }

            if (profileExit != null)
            {
                if (profileExit.Check_Edit_HrMain()) return true;
            }

            if (emergencyContactEditList != null)
            {
                if (emergencyContactEditList.Check_Edit_HrMain()) return true;
            }

            if (politicsDetail != null)
            {
                if (politicsDetail.Check_Edit_HrMain()) return true;
            }

            if (positionEditList != null)
            {
                if (positionEditList.Check_Edit_HrMain()) return true;
            }

            if (photoForm != null)
            {
                if (photoForm.Check_Edit_HrMain()) return true;
            }

            if (contractDetail != null)
            {
                if (contractDetail.Check_Edit_HrMain()) return true;
            }

            if (contractEditList != null)
            {
                if (contractEditList.Check_Edit_HrMain()) return true;
            }

            if (historyForm != null)
            {
                if (historyForm.Check_Edit_HrMain()) return true;
            }

            if(rewardsFaults != null)
            {
                if (rewardsFaults.Check_Edit_HrMain()) return true;
            }

            if (rewardsFaultsAlt != null)
            {
                if (rewardsFaultsAlt.Check_Edit_HrMain()) return true;
            }

            if (candidateDocumentEditList != null)
            {
                if (candidateDocumentEditList.Check_Edit_HrMain()) return true;
            }

            if (emergencyContactEditList != null)
            {
                if (emergencyContactEditList.Check_Edit_HrMain()) return true;
            }

            return false;
        }

        /// <summary>
        /// Picks the DialogResult the caller will see. A non-dialog form always closes with Abort.
        /// A dialog with no pending edits gets Cancel and returns without calling the base handler;
        /// e.Cancel is left false, so the close still goes ahead.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (this.isDialog)
            {
                if (HasPendingEdits())
                {
                    // A Yes/No/Cancel prompt decides between saving, discarding and staying open.
                    DialogResult dlgResult = GARRERIAMessageBox.ShowYesNoCancelMessage(appMain.MsgManager.Localize(MessageConstant.ALERT_CONFIRM_SAVE_CHANGE));

                    if (dlgResult == DialogResult.Yes)
                    {
                        try
                        {
                            // The result is Yes while SaveEmployee runs. It becomes OK only after
                            // the save and the confirmation message both succeed.
                            this.DialogResult = DialogResult.Yes;
                            SaveEmployee();
                            GARRERIAMessageBox.ShowInfoMessage(appMain.MsgManager.Localize(MessageConstant.INFO_SAVE_COMPLETE));
                            this.DialogResult = DialogResult.OK;
                            base.OnClosing(e);
                        }
                        catch (GARRERIAException fex)
                        {
                            appMain.ExceptionManager.ProcessException(fex);
                            e.Cancel = true;
                        }
                    }
                    else if (dlgResult == DialogResult.Cancel)
                    {
                        // Setting e.Cancel keeps the form open with all child edits in place.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // The No answer closes with OK and without saving, so a caller cannot tell
                        // it apart from a successful save by DialogResult alone.
                        this.DialogResult = DialogResult.OK;
                        base.OnClosing(e);
                    }

                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            else
            {
                this.DialogResult = DialogResult.Abort;
                base.OnClosing(e);
            }
        }

        private void PrintEmployeeCV()
        {
            // Only the exact empty string is excluded; any other id builds a manager for that
            // employee and opens the CV print dialog modally.
            if (employeeId != string.Empty)
            {
                Hr_Employee_Manager empManager = new Hr_Employee_Manager(appMain, true, employeeId, true);
                DialogResult res = new FrmHr_Employee_PrintCV(appMain, false, empManager,employeeId).ShowDialog();
            }
        }

        /// <summary>
        /// Runs only after the user confirms, and deletes in a fixed order: certifications,
        /// education, contracts, emergency contacts, health, both profile-exit forms, other detail,
        /// politics, positions, status, training, photo, history, and finally the employee record.
        /// </summary>
        private void DeleteAllRecords()
        {
            // new Guid() is Guid.Empty. It stays empty unless the certification form has to be
            // created here.
            Guid gTranId = new Guid();
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(this.appMain.MsgManager.Localize(MessageConstant.ALERT_CONFIRM_DELETE_ALL_RECORD)) == DialogResult.Yes)
                {
                    if (certificationForm == null)
                    {
                        // A fresh transaction id is made only for a newly built certification
                        // form. An existing one keeps the id it was created with.
                        gTranId = Guid.NewGuid();
                        // Child forms built here get employeeId with both boolean flags false and
                        // are never shown; they exist only to run their delete methods.
                        certificationForm = new FrmHr_Certification(appMain, employeeId, false, false, gTranId, Lookups.UserPermissionHolder.UserPermissionList);                        
                    }
                    certificationForm.DeleteAllRecord();

                    if (educationEditList == null)
                    {
                        educationEditList = new FrmHr_Employee_Education_EditList(appMain, employeeId, false, false, Lookups.UserPermissionHolder.UserPermissionList);
                    }
                    educationEditList.DeleteAllRecord();


                    if (contractEditList == null)
                    {
                        contractEditList = new FrmHr_Employee_Contract_EditList(appMain, employeeId, false, false, Lookups.UserPermissionHolder.UserPermissionList);
                    }
                    contractEditList.DeleteAllRecord();

                    if (emergencyContactEditList == null)
                    {
                        emergencyContactEditList = new FrmHr_Emergency_Contact_EditList(appMain, employeeId, false, false);
                    }
                    emergencyContactEditList.DeleteAllRecord();

                    if (healthEditList == null)
                    {
                        healthEditList = new FrmHr_Employee_Health_EditList(appMain, employeeId, false, false, Lookups.UserPermissionHolder.UserPermissionList);
                    }
                    healthEditList.DeleteAllRecord();

                    if (profileExit == null)
                    {
                        // The fifth constructor argument is true here and false for
                        // profileExitAlt, so the two instances are set up differently and each
                        // runs its own delete.
                        profileExit = new FrmHr_Profile_Exit(appMain, employeeId, false, false, true, null);
                    }
                    profileExit.DeleteAllRecord();

                    if (profileExitAlt == null)
                    {
                        profileExitAlt = new FrmHr_Profile_Exit(appMain, employeeId, false, false, false, null);
                    }
                    profileExitAlt.DeleteAllRecord();                
                    if (otherDetail == null)
                    {
                        otherDetail = new FrmHr_Employee_Other_Detail(appMain, null, false, employeeId);
                    }
                    // The other-detail, politics and photo forms expose DeleteRecord instead of
                    // DeleteAllRecord.
                    otherDetail.DeleteRecord();

                    if (politicsDetail == null)
                    {
                        politicsDetail = new FrmHr_Employee_Politics_Detail(appMain, null, false, employeeId, "", false, Lookups.UserPermissionHolder.UserPermissionList);
                    }
                    politicsDetail.DeleteRecord();

                    if (positionEditList == null)
                    {
                        positionEditList = new FrmHr_Employee_Position_EditList(appMain, employeeId, false, false, string.Empty, Lookups.UserPermissionHolder.UserPermissionList);
                    }
                    positionEditList.DeleteAllRecord();

                    if (statusEditList == null)
                    {
                        statusEditList = new FrmHr_Employee_Status_EditList(appMain, employeeId, false, false, Lookups.UserPermissionHolder.UserPermissionList);                        
                    }
                    statusEditList.DeleteAllRecord();

                    if (trainingForm == null)
                    {
                        trainingForm = new FrmHr_Employee_Training(appMain, employeeId, false, false);
                    }
                    trainingForm.DeleteAllRecord();

                    if (photoForm == null)
                    {
                        photoForm = new FrmHr_Employee_Photo(appMain, null, false, employeeId);
                    }
                    photoForm.DeleteRecord();
                    if (historyForm == null)
                    {
                        historyForm = new FrmHr_Employee_History(appMain, employeeId, false, false);
                    }
                    historyForm.DeleteAllRecord();
                    // Unlike the child forms, employeeInfo is never created here, so the employee
                    // record is deleted only if that form is already open.
                    if (employeeInfo != null)
                    {
                        employeeInfo.DeleteRecord();
                    }
                    // Moving back to the first tab before CloseChildForms keeps the selected tab
                    // off any page whose child form is being closed.
                    this.tabControl.SelectedTabPage = firstTabPage;
                    CloseChildForms();
                    ApplyDialogResult();
                }
            }
            catch (Base.Systems.GARRERIAException fex)
            {
                appMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                appMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
