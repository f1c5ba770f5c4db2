/*
 * Handles tab switches on the HR main form by creating each tab's child editor forms the first
 * time that tab is shown and keeping their employee ID in step with the employee info form. The
 * first tab gets the info form and a visible dock panel. Any other tab hides the panel and reads
 * the current employee ID from the info form. That ID is pushed into every child form that already
 * exists, and then, unless the form is view-only, the selected tab's missing forms are built. Each
 * child form is stored in a field and placed in a layout group by EmbedFormInGroup, and every
 * exception goes to appMain.ExceptionManager.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTab;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Recruitment;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Runs on every tab change. A child form is only constructed while its field is null, so
        /// returning to a tab reuses the same instance and keeps whatever state the user left in
        /// it.
        /// </summary>
        private void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                // The first tab is the only one that shows the dock panel and hosts the employee
                // info form; all other tabs take the else branch.
                if (tabControl.SelectedTabPage == firstTabPage)
                {
                    // The info form is built once, on the first visit to this tab, and kept for
                    // the life of the main form.
                    if (employeeInfo == null)
                    {
                        // Each IntConstants.Get call is turned into a flag by comparing with zero,
                        // so any nonzero stored value gives true. The user permission list is
                        // passed through unchanged.
                        employeeInfo = new FrmHr_Employee_Info(appMain, employeeId, IntConstants.Get(492192) != 0, UserPermissionHolder.UserPermissionList);
                        EmbedFormInGroup(employeeInfo, infoGroup);
                    }

                    // The panel is made visible here and hidden in the else branch, so its state
                    // follows the selected tab on every switch.
                    dockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                }
                else
                {
                    dockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                    // employeeInfo must already exist at this point. It is only created on the
                    // first tab, so this line depends on that tab having been shown before any
                    // other. If it was not, the null access throws and the generic catch below
                    // ends the handler.
                    employeeId = employeeInfo.EMPLOYEE_ID;

                    // Every child form that already exists gets the ID written twice: once into
                    // its typed EMPLOYEE_ID property and once through SetValue under the column
                    // name. Forms not yet created are skipped and get the ID through their
                    // constructor instead.
                    if (positionEditList != null)
                    {
                        positionEditList.pHr_Position.EMPLOYEE_ID = employeeId;
                        positionEditList.pHr_Position.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (statusEditList != null)
                    {
                        statusEditList.pHr_Status.EMPLOYEE_ID = employeeId;
                        statusEditList.pHr_Status.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (otherDetail != null)
                    {
                        otherDetail.pHr_Other.EMPLOYEE_ID = employeeId;
                        otherDetail.pHr_Other.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (emergencyContactEditList != null)
                    {
                        emergencyContactEditList.pHr_Emergency_Contact.EMPLOYEE_ID = employeeId;
                        emergencyContactEditList.pHr_Emergency_Contact.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (healthEditList != null)
                    {
                        healthEditList.pHr_Employee_Health.EMPLOYEE_ID = employeeId;
                        healthEditList.pHr_Employee_Health.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (profileExit != null)
                    {
                        // The exit profile object exposes the ID as Employee_ID, but it is still
                        // stored through SetValue under the Hr_Employee_Col column name.
                        profileExit.hr_profile_exit.Employee_ID = employeeId;
                        profileExit.hr_profile_exit.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (profileExitAlt != null)
                    {
                        profileExitAlt.hr_profile_exit.Employee_ID = employeeId;
                        profileExitAlt.hr_profile_exit.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (politicsDetail != null)
                    {
                        politicsDetail.pHr_Politics.EMPLOYEE_ID = employeeId;
                        politicsDetail.pHr_Politics.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (contractDetail != null)
                    {
                        contractDetail.pHr_Contract.EMPLOYEE_ID = employeeId;
                        contractDetail.pHr_Contract.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (contractEditList != null)
                    {
                        contractEditList.pHr_Contract.EMPLOYEE_ID = employeeId;
                        contractEditList.pHr_Contract.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (trainingForm != null)
                    {
                        trainingForm.pHr_Training.EMPLOYEE_ID = employeeId;
                        trainingForm.pHr_Training.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (certificationForm != null)
                    {
                        certificationForm.pHr_Cerfitication.EMPLOYEE_ID = employeeId;
                        certificationForm.pHr_Cerfitication.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (educationEditList != null)
                    {
                        educationEditList.pHr_Education.EMPLOYEE_ID = employeeId;
                        educationEditList.pHr_Education.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (emergencyContactEditList != null)
                    {
                        emergencyContactEditList.pHr_Emergency_Contact.EMPLOYEE_ID = employeeId;
                        emergencyContactEditList.pHr_Emergency_Contact.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (candidateDocumentEditList != null)
                    {
                        // The candidate document and document stream objects are keyed with the
                        // Hr_Document_Filestream_EditList_Col column enumeration rather than
                        // Hr_Employee_Col.
                        candidateDocumentEditList.mHr_Candidates_Document_Detail.Employee_ID = employeeId;
                        candidateDocumentEditList.mHr_Candidates_Document_Detail.SetValue(Hr_Document_Filestream_EditList_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (candidateDocumentEditList != null)
                    {
                        candidateDocumentEditList.mHr_Candidates_Document_Detail.Employee_ID = employeeId;
                        candidateDocumentEditList.mHr_Candidates_Document_Detail.SetValue(Hr_Document_Filestream_EditList_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }
                    if (documentStreamListForm != null)
                    {
                        documentStreamListForm.mHr_Document_Filestream.Employee_ID = employeeId;
                        documentStreamListForm.mHr_Document_Filestream.SetValue(Hr_Document_Filestream_EditList_Col.EMPLOYEE_ID.ToString(), employeeId);
                    }

                    // When isViewOnly is true, no new child forms are created on any tab. Only the
                    // forms that already exist are resynchronised in the else branch.
                    if (!isViewOnly)
                    {
                        // Exactly one of the following branches runs, picked by comparing the
                        // selected page with each known page. A page that matches none of them
                        // creates nothing.
                        if (tabControl.SelectedTabPage == tabPageSix)
                        {
                            if (profileExit == null)
                            {
                                // The first three settings are nonzero checks, but the last
                                // argument is the raw integer from IntConstants.Get, passed
                                // through without conversion.
                                profileExit = new FrmHr_Profile_Exit(appMain, employeeId, IntConstants.Get(492204) != 0, IntConstants.Get(492208) != 0, IntConstants.Get(492212) != 0, null, IntConstants.Get(492216));
                                EmbedFormInGroup(profileExit, exitGroup);
                            }

                            if (profileExitAlt == null)
                            {
                                // A second FrmHr_Profile_Exit instance is built with its own set
                                // of constants and placed in exitDetailGroup, so the tab shows two
                                // separately configured exit views.
                                profileExitAlt = new FrmHr_Profile_Exit(appMain, employeeId, IntConstants.Get(492224) != 0, IntConstants.Get(492228) != 0, IntConstants.Get(492232) != 0, null, IntConstants.Get(492236));
                                EmbedFormInGroup(profileExitAlt, exitDetailGroup);
                            }

                            if (historyForm == null)
                            {
                                // The history form is embedded in contactGroup and, like the two
                                // exit forms, is created only if its field is still null.
                                historyForm = new FrmHr_Employee_History(appMain, employeeId, IntConstants.Get(492244) != 0, IntConstants.Get(492248) != 0, null, IntConstants.Get(492252));
                                EmbedFormInGroup(historyForm, contactGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == tabPageThree)
                        {
                            if (politicsDetail == null)
                            {
                                // The politics detail form takes employeeId as its fourth argument
                                // and is embedded in trainingGroup. Its first argument is null and
                                // one text argument is empty.
                                politicsDetail = new FrmHr_Employee_Politics_Detail(appMain, null, IntConstants.Get(492260) != 0, employeeId, "", IntConstants.Get(492264) != 0, UserPermissionHolder.UserPermissionList);
                                EmbedFormInGroup(politicsDetail, trainingGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == secondaryTabPage)
                        {
                            if (statusEditList == null)
                            {
                                statusEditList = new FrmHr_Employee_Status_EditList(appMain, employeeId, IntConstants.Get(492272) != 0, IntConstants.Get(492276) != 0, UserPermissionHolder.UserPermissionList);
                                EmbedFormInGroup(statusEditList, statusGroup);
                            }

                            if (positionEditList == null)
                            {
                                // The position list receives an empty string argument alongside
                                // its two flags and the permission list.
                                positionEditList = new FrmHr_Employee_Position_EditList(appMain, employeeId, IntConstants.Get(492284) != 0, IntConstants.Get(492288) != 0, "", UserPermissionHolder.UserPermissionList);
                                // The organization ID is copied into the position data object
                                // after construction and before the form is embedded.
                                positionEditList.pHr_Position.Organiztion_ID = ORGANIZATION_ID;
                                EmbedFormInGroup(positionEditList, positionGroup);
                            }
                            if (contractEditList == null)
                            {
                                // The contract list is created on this tab. The earlier sync step
                                // also updates contractDetail, which this handler never creates.
                                contractEditList = new FrmHr_Employee_Contract_EditList(appMain, employeeId, IntConstants.Get(492296) != 0, IntConstants.Get(492300) != 0, UserPermissionHolder.UserPermissionList);
                                EmbedFormInGroup(contractEditList, contractGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == tabPageFour)
                        {
                            if (trainingForm == null)
                            {
                                // The training form is embedded in faultsGroup, and the health
                                // list is embedded in candidateGroup.
                                trainingForm = new FrmHr_Employee_Training(appMain, employeeId, IntConstants.Get(492308) != 0, IntConstants.Get(492312) != 0);
                                EmbedFormInGroup(trainingForm, faultsGroup);
                            }

                            if (healthEditList == null)
                            {
                                healthEditList = new FrmHr_Employee_Health_EditList(appMain, employeeId, IntConstants.Get(492320) != 0, IntConstants.Get(492324) != 0, UserPermissionHolder.UserPermissionList);
                                EmbedFormInGroup(healthEditList, candidateGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == localizedTabPage)
                        {
                            if (educationEditList == null)
                            {
                                // The education list is embedded in politicsGroup, and the
                                // certification form is embedded in healthGroup.
                                educationEditList = new FrmHr_Employee_Education_EditList(appMain, employeeId, IntConstants.Get(492332) != 0, IntConstants.Get(492336) != 0, UserPermissionHolder.UserPermissionList);
                                EmbedFormInGroup(educationEditList, politicsGroup);
                            }

                            if (certificationForm == null)
                            {
                                // A Guid is declared and then passed by ref to
                                // GuidResetter.ResetGuid. Whatever value that call leaves in it is
                                // handed to the certification form's constructor.
                                Guid NDTD_DANH_GIA_ID = new Guid();
                                GuidResetter.ResetGuid(ref NDTD_DANH_GIA_ID);
                                certificationForm = new FrmHr_Certification(appMain, employeeId, IntConstants.Get(492344) != 0, IntConstants.Get(492348) != 0, NDTD_DANH_GIA_ID, UserPermissionHolder.UserPermissionList);
                                EmbedFormInGroup(certificationForm, healthGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == tabPageSeven)
                        {
                            if (otherDetail == null)
                            {
                                // The other-detail form takes employeeId as its fourth argument,
                                // with null and empty-string placeholders, and the raw integer
                                // from IntConstants.Get as its last argument.
                                otherDetail = new FrmHr_Employee_Other_Detail(appMain, null, IntConstants.Get(492356) != 0, employeeId, "", IntConstants.Get(492360) != 0, null, IntConstants.Get(492364));
                                EmbedFormInGroup(otherDetail, otherDetailGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == tabPageEight)
                        {
                            if (rewardsFaults == null)
                            {
                                // The same rewards/faults form class is used twice, once with the
                                // Rewards type for the left group and once, below, with the Faults
                                // type for the right group.
                                rewardsFaults = new FrmHr_Employee_Rewards_Faults(appMain, employeeId, Hr_Employee_Rewards_Faults_Type.Rewards, IntConstants.Get(492372) != 0);
                                EmbedFormInGroup(rewardsFaults, leftGroup);
                            }

                            if (rewardsFaultsAlt == null)
                            {
                                rewardsFaultsAlt = new FrmHr_Employee_Rewards_Faults(appMain, employeeId, Hr_Employee_Rewards_Faults_Type.Faults, IntConstants.Get(492380) != 0);
                                EmbedFormInGroup(rewardsFaultsAlt, rightGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == tabPageTen)
                        {
                            if (emergencyContactEditList == null)
                            {
                                // Like the exit forms, the emergency contact list receives the raw
                                // integer from IntConstants.Get as its final argument.
                                emergencyContactEditList = new FrmHr_Emergency_Contact_EditList(appMain, employeeId, IntConstants.Get(492388) != 0, IntConstants.Get(492392) != 0, null, IntConstants.Get(492396));
                                EmbedFormInGroup(emergencyContactEditList, emergencyContactGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == tabPageEleven)
                        {
                            if (candidateDocumentEditList == null)
                            {
                                // The candidate document list comes from the Recruitment namespace
                                // and is reused here to show documents for the current employee
                                // ID.
                                candidateDocumentEditList = new HRMUI.Recruitment.FrmHr_Candidates_Document_Detail_EditList(appMain, employeeId, IntConstants.Get(492404) != 0);
                                EmbedFormInGroup(candidateDocumentEditList, candidateDocumentGroup);
                            }
                        }
                        else if (tabControl.SelectedTabPage == tabPageTwelve && documentStreamListForm == null)
                        {
                            // The date is read from the server through GARRERIAMain. It is then
                            // used to look up an organization ID from the employee's position
                            // records as of that date.
                            DateTime currentDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
                            String sPrOrganizationId = GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetPrOrganizationIdMaxByDate(this.GARRERIAMain, employeeId, currentDate);
                            // Apart from the employee ID and the organization ID found above,
                            // every string argument of the document stream form is empty.
                            documentStreamListForm = new FrmHr_Document_Filestream_EditList(appMain, employeeId, "", "", "", "", sPrOrganizationId, "");

                            EmbedFormInGroup(documentStreamListForm, documentStreamGroup);
                        }
                    }
                    else
                    {
                        // In view-only mode the same ID is written once more into the position,
                        // status, other-detail, emergency contact and document forms, the same
                        // values the sync block above already set.
                        if (positionEditList != null)
                        {
                            positionEditList.pHr_Position.EMPLOYEE_ID = employeeId;
                            positionEditList.pHr_Position.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                        }
                        if (statusEditList != null)
                        {
                            statusEditList.pHr_Status.EMPLOYEE_ID = employeeId;
                            statusEditList.pHr_Status.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                        }
                        if (otherDetail != null)
                        {
                            otherDetail.pHr_Other.EMPLOYEE_ID = employeeId;
                            otherDetail.pHr_Other.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                        }
                        if (emergencyContactEditList != null)
                        {
                            emergencyContactEditList.pHr_Emergency_Contact.EMPLOYEE_ID = employeeId;
                            emergencyContactEditList.pHr_Emergency_Contact.SetValue(Hr_Employee_Col.EMPLOYEE_ID.ToString(), employeeId);
                        }
                        if (candidateDocumentEditList != null)
                        {
                            candidateDocumentEditList.mHr_Candidates_Document_Detail.Employee_ID = employeeId;
                            candidateDocumentEditList.mHr_Candidates_Document_Detail.SetValue(Hr_Document_Filestream_EditList_Col.EMPLOYEE_ID.ToString(), employeeId);
                        }
                        if (documentStreamListForm != null)
                        {
                            documentStreamListForm.mHr_Document_Filestream.Employee_ID = employeeId;
                            documentStreamListForm.mHr_Document_Filestream.SetValue(Hr_Document_Filestream_EditList_Col.EMPLOYEE_ID.ToString(), employeeId);
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catch clauses pass the exception to the application's exception manager and
                // do not rethrow. The GARRERIAException clause must come first, because a clause
                // for Exception would also catch it.
                appMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                // Any other failure, such as the null access when employeeInfo has not been
                // created yet, ends up here. Any sync or form creation left after the failing step
                // is skipped for this tab change.
                appMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
