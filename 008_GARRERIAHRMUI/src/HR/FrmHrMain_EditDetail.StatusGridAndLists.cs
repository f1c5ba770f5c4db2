/*
 * Builds a read-only status-history grid for the current employee and creates a set of embedded
 * sub-forms: education, salary base, politics, exit profile, history, rewards, faults and
 * documents. Each method has the shape of a Paint handler and is guarded by its own boolean field.
 * Its body runs only while that field is true and then sets the field false, so later paints do
 * nothing until the field is set true again. Each sub-form is built only while its field is null
 * and is reused afterwards. All sub-forms read the shared employeeId, originalKey and
 * GARRERIAMain, and each is passed with its own panel to the same helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Runs in a fixed order: load the data, define the columns, bind, then apply the saved
        /// layout. Columns have to be defined before BindData so that the binding uses these
        /// editors and not default ones.
        /// </summary>
        private void SetupHrStatusGrid(object sender, PaintEventArgs e)
        {
            if (allowDelete)
            {
                // Hr_Status is loaded only when it is still null, so a later rebuild reuses the
                // rows that are already in memory.
                if (employeeMain.Hr_Status == null)
                {
                    employeeMain.LoadData(Lookups.StringLookup.Get(1484735));
                }

                StatusGrid.CreateGrid(employeeMain.Hr_Status.DataSet, employeeMain.Hr_Status.DataTable, employeeMain.Hr_Status.TableName);
                // The status combo takes its choices from another table in the same DataSet as the
                // grid. It shows names only, while Status_Id is the stored value.
                StatusGrid.SetComboMultiColumn(employeeMain.Hr_Status.GetFieldInfo("Status_Id"), employeeMain.Hr_Status.DataSet.Tables[Lookups.StringLookup.Get(25844)], Lookups.StringLookup.Get(25881), "Status_Id", ComboComType.NameOnly, true);
                StatusGrid.SetDateColumn(employeeMain.Hr_Status.GetFieldInfo("BirthDay"), "", "");
                StatusGrid.SetTextColumn(employeeMain.Hr_Status.GetFieldInfo("Biography"), false, false);
                StatusGrid.SetCheckColumn(employeeMain.Hr_Status.GetFieldInfo("Working"));
                StatusGrid.SetTextColumn(employeeMain.Hr_Status.GetFieldInfo("Reason"), false, false);
                StatusGrid.SetDateColumn(employeeMain.Hr_Status.GetFieldInfo("Datetime"), "", "");
                StatusGrid.SetTextColumn(employeeMain.Hr_Status.GetFieldInfo("Banking"), false, false);
                StatusGrid.SetDateColumn(employeeMain.Hr_Status.GetFieldInfo("WorkingDate"), "", "");
                StatusGrid.SetTextColumn(employeeMain.Hr_Status.GetFieldInfo("DateOffWork"), false, false);
                StatusGrid.SetTextColumn(employeeMain.Hr_Status.GetFieldInfo("Reason_OffWork"), false, false);
                StatusGrid.BindData();

                // The grid is made read-only, so changes to status rows go through the EditStatus
                // double-click handler and not through in-cell editing.
                StatusGrid.DoubleClick += EditStatus;
                StatusGrid.ViewGrid.OptionsBehavior.Editable = false;
                StatusGrid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

                // First pass: each column gets a stored visible index, falling back to its
                // AbsoluteIndex. For example, the third column gets 2 when nothing is stored for
                // it.
                foreach (GridColumn col in StatusGrid.ViewGrid.Columns)
                {
                    col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, StatusGrid.Name, col.FieldName, col.AbsoluteIndex);
                }

                // Second pass: applies the full saved column info for this form, grid and field.
                // Its VisibleIndex is assigned after the first pass, so that value is the one that
                // remains.
                foreach (GridColumn col in StatusGrid.ViewGrid.Columns)
                {
                    GARRERIAGridColumnInfo gci = GARRERIAMain.GridManager.LoadColumnInfo(Name, StatusGrid.Name, col.FieldName);
                    col.VisibleIndex = gci.VisibleIndex;
                    col.Width = gci.Width;
                    col.OptionsColumn.AllowEdit = gci.Enabled;
                    col.OptionsFilter.AllowFilter = gci.Filtered;
                    col.Caption = gci.DisplayName;
                    col.Fixed = gci.FixColumn ? FixedStyle.Left : FixedStyle.None;
                    // A summary is added only for columns marked IsSum, using the saved SumType.
                    if (gci.IsSum)
                    {
                        StatusGrid.SetSummary(col, gci.SumType);
                    }

                    // Only columns that implement IRequire take the saved Require flag. Required
                    // columns are shaded with the system Info colour so they stand out.
                    if (col is IRequire col1)
                    {
                        col1.Require = gci.Require;
                        if (col1.Require)
                        {
                            col.AppearanceCell.BackColor = SystemColors.Info;
                            col.AppearanceCell.Options.UseBackColor = true;
                        }
                    }
                }

                // The font changes only for JP and LAOS. Every other language keeps the grid's
                // default font.
                if (GARRERIAMain.Language == Language.JP)
                {
                    StatusGrid.SetFont("Yu Mincho");
                }

                if (GARRERIAMain.Language == Language.LAOS)
                {
                    StatusGrid.SetFont("Saysettha OT");
                }

                // Clearing the flag stops the grid from being built again on every repaint.
                allowDelete = false;
            }
        }

        private void ShowEducationEditList(object sender, PaintEventArgs e)
        {
            if (allowReject)
            {
                // The education list is built once with the current employeeId and the user's
                // permission list. Later runs only pass the existing form to the helper again.
                if (EducationListForm == null)
                {
                    EducationListForm = new FrmHr_Employee_Education_EditList(GARRERIAMain, employeeId, false, false, Resources.UserPermissionHolder.UserPermissionList);
                }

                c1dafcd5986dd12535cddd4c507deb685(EducationListForm, photoPanel);
                allowReject = false;
            }
        }

        private void ShowSalaryBaseEditList(object sender, PaintEventArgs e)
        {
            if (allowExport)
            {
                // Access needs a row from the salary security check with Status_Update true. A
                // missing row or a false value shows an error and leaves without building the
                // form.
                DataRow row = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, originalKey);
                if (row == null || !Convert.ToBoolean(row["Status_Update"]))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Message_Error", "msg16"));
                    // The flag is cleared on the error path as well, so the error box does not pop
                    // up again on every paint.
                    allowExport = false;
                    return;
                }
                if (SalaryBaseListForm == null)
                {
                    // The two boolean arguments are taken from IntLookup values, where any
                    // non-zero value counts as true.
                    SalaryBaseListForm = new PR.FrmPr_Employee_Salary_Base_EditList(GARRERIAMain, false, originalKey, employeeId, Lookups.IntLookup.Get(496068) != 0, Lookups.IntLookup.Get(496072) != 0);
                }
                c1dafcd5986dd12535cddd4c507deb685(SalaryBaseListForm, educationPanel);
                allowExport = false;
            }
        }

        private void ShowSalaryBaseNewEditList(object sender, PaintEventArgs e)
        {
            if (allowApprove)
            {
                if (NewSalaryBaseListForm == null)
                {
                    // Unlike the plain salary list, this check runs only while the form is not yet
                    // built, and it only needs the row to exist. Once the form exists, later runs
                    // do not check again.
                    DataRow row = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, originalKey);
                    if (row == null)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(157888), Lookups.StringLookup.Get(157923)));
                        allowApprove = false;
                        return;
                    }

                    // The security row from the check is passed into the new form's constructor.
                    NewSalaryBaseListForm = new PR.FrmPr_Employee_Salary_Base_New_EditList(GARRERIAMain, false, row, originalKey, employeeId, false, Lookups.IntLookup.Get(496092) != 0, null, Lookups.IntLookup.Get(496096));
                }

                c1dafcd5986dd12535cddd4c507deb685(NewSalaryBaseListForm, otherSidePanel20);
                allowApprove = false;
            }
        }

        private void ShowPoliticsDetail(object sender, PaintEventArgs e)
        {
            if (allowAttach)
            {
                if (PoliticsDetailForm == null)
                {
                    // The politics form gets the employee text box's current value as a string.
                    // EditValue must not be null here, because calling ToString on null throws.
                    PoliticsDetailForm = new FrmHr_Employee_Politics_Detail(GARRERIAMain, null, false, employeeId, EmployeeTextCom.Textbox.EditValue.ToString(), false, Resources.UserPermissionHolder.UserPermissionList);
                }

                c1dafcd5986dd12535cddd4c507deb685(PoliticsDetailForm, trainingPanel);
                allowAttach = false;
            }
        }

        private void ShowProfileExit(object sender, PaintEventArgs e)
        {
            if (allowHistory)
            {
                if (ExitProfileForm == null)
                {
                    // Three of the boolean flags and the last integer argument come from IntLookup
                    // values, where non-zero means true.
                    ExitProfileForm = new FrmHr_Profile_Exit(GARRERIAMain, employeeId, Lookups.IntLookup.Get(496116) != 0, Lookups.IntLookup.Get(496120) != 0, Lookups.IntLookup.Get(496124) != 0, null, Lookups.IntLookup.Get(496128));
                }
                c1dafcd5986dd12535cddd4c507deb685(ExitProfileForm, otherSidePanel3);
                allowHistory = false;
            }
        }

        private void ShowProfileExitAlternate(object sender, PaintEventArgs e)
        {
            if (allowCopy)
            {
                if (ExitProfileReviewForm == null)
                {
                    // Uses the same form type as ShowProfileExit, but with all three flags false
                    // and a different final lookup value. The result is kept in its own field and
                    // shown in its own panel.
                    ExitProfileReviewForm = new FrmHr_Profile_Exit(GARRERIAMain, employeeId, false, false, false, null, Lookups.IntLookup.Get(496148));
                }
                c1dafcd5986dd12535cddd4c507deb685(ExitProfileReviewForm, otherSidePanel2);
                allowCopy = false;
            }
        }

        private void ShowEmployeeHistory(object sender, PaintEventArgs e)
        {
            if (allowImport)
            {
                if (HistoryForm == null)
                {
                    // Two boolean flags come from non-zero IntLookup values, and the last argument
                    // is passed as an integer.
                    HistoryForm = new FrmHr_Employee_History(GARRERIAMain, employeeId, Lookups.IntLookup.Get(496156) != 0, Lookups.IntLookup.Get(496160) != 0, null, Lookups.IntLookup.Get(496164));
                }

                c1dafcd5986dd12535cddd4c507deb685(HistoryForm, otherSidePanel1);
                allowImport = false;
            }
        }

        private void ShowEmployeeHistoryInCompany(object sender, PaintEventArgs e)
        {
            if (allowRefresh)
            {
                if (InCompanyHistoryForm == null)
                {
                    // The in-company history form takes only employeeId and a single flag from a
                    // lookup.
                    InCompanyHistoryForm = new FrmHr_Employee_History_InCompany(GARRERIAMain, employeeId, Lookups.IntLookup.Get(496172) != 0);
                }
                c1dafcd5986dd12535cddd4c507deb685(InCompanyHistoryForm, otherSidePanel4);
                allowRefresh = false;
            }
        }

        private void ShowEmployeeRewards(object sender, PaintEventArgs e)
        {
            if (allowFilter)
            {
                if (RewardsFaultsForm == null)
                {
                    // The rewards view and the faults view below share
                    // FrmHr_Employee_Rewards_Faults. They differ only in the type enum and the
                    // last lookup value, and each keeps its own field and panel.
                    RewardsFaultsForm = new FrmHr_Employee_Rewards_Faults(GARRERIAMain, employeeId, Hr_Employee_Rewards_Faults_Type.Rewards, false, false, null, Lookups.IntLookup.Get(496188));
                }

                c1dafcd5986dd12535cddd4c507deb685(RewardsFaultsForm, otherSidePanel5);
                allowFilter = false;
            }
        }

        private void ShowEmployeeFaults(object sender, PaintEventArgs e)
        {
            if (allowSort)
            {
                if (RewardsFaultsDetailForm == null)
                {
                    // Same form type as the rewards view, opened in Faults mode.
                    RewardsFaultsDetailForm = new FrmHr_Employee_Rewards_Faults(GARRERIAMain, employeeId, Hr_Employee_Rewards_Faults_Type.Faults, false, false, null, Lookups.IntLookup.Get(496204));
                }

                c1dafcd5986dd12535cddd4c507deb685(RewardsFaultsDetailForm, otherSidePanel6);
                allowSort = false;
            }
        }

        private void ShowDocumentFilestreamList(object sender, PaintEventArgs e)
        {
            if (allowReport)
            {
                if (DocumentFilestreamListForm == null)
                {
                    // Server time is used rather than the local clock, so the organisation chosen
                    // by latest date does not depend on the workstation's clock.
                    DateTime dateTimeServer = Functions.GetDateTimeServer(GARRERIAMain);
                    // The organisation id is worked out once, when the form is first built. It is
                    // not updated if the employee's position changes later in the session.
                    string PrOrganizationId = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, employeeId, dateTimeServer);
                    DocumentFilestreamListForm = new FrmHr_Document_Filestream_EditList(GARRERIAMain, employeeId, "", "", string.Empty, Lookups.StringLookup.Get(1485760), "", PrOrganizationId);
                }

                c1dafcd5986dd12535cddd4c507deb685(DocumentFilestreamListForm, otherSidePanel7);
                allowReport = false;
            }
        }
    }
}
