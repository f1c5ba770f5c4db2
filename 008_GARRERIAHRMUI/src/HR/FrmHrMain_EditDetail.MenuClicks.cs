/*
 * Lazily builds one child list or detail form per tab page of the employee editor and embeds it in
 * that tab's panel, and opens modal dialogs that add or edit the employee's position and
 * working-status records. The tab handler switches on the sender control's name. A per-tab boolean
 * flag gates each case, and the cached form field means each child form is built at most once.
 * SetPosition turns any of these forms into a borderless child filling a panel. The three click
 * handlers each open a dialog, reload the affected data sets afterwards and set Result_close to
 * Yes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Recruitment;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Form hiển thị chi tiết thông tin cá nhân nhân viên
    /// </summary>
    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        #region "Events"

        /// <summary>
        /// Its signature takes PaintEventArgs, so it can be wired to a Paint event that fires
        /// repeatedly; the per-tab flags keep each tab's setup to a single run.
        /// </summary>
        private void tsmEmergencyContact_Click(object sender, PaintEventArgs e)
        {
            // Dispatches on the Name of the control that raised the event; a name matching no case
            // does nothing.
            switch (((Control)sender).Name)
            {
                case "tpHr":
                    // The flag is cleared after the form is placed, so later calls for this tab
                    // skip the whole block; the null check below also reuses an already built
                    // form.
                    if (allowArchive)
                    {
                        if (EmergencyContactListForm == null)
                        {
                            // Every child form gets the shared main context and the current
                            // employeeId, so it shows data for the employee being edited.
                            EmergencyContactListForm = new FrmHr_Emergency_Contact_EditList(GARRERIAMain, employeeId, true, false,
                                null, 0);
                        }
                        // Must come after construction, because SetPosition ignores a null form.
                        SetPosition(EmergencyContactListForm, otherSidePanel17);
                        allowArchive = false;
                    }
                    break;
                case "tpSalary":
                    if (allowLock)
                    {
                        if (CertificationForm == null)
                        {
                            // Guid.Empty and the shared permission list are passed as they stand;
                            // the form is built with the same two leading flags as its siblings.
                            CertificationForm = new FrmHr_Certification(GARRERIAMain, employeeId, true, false, Guid.Empty,
                                global::Lookups.UserPermissionHolder.UserPermissionList);
                        }
                        SetPosition(CertificationForm, otherSidePanel16);
                        allowLock = false;
                    }
                    break;
                case "tpOut":
                    if (allowNotify)
                    {
                        if (UnjoinInsuranceListForm == null)
                        {
                            UnjoinInsuranceListForm = new FrmHr_Employee_History_Unjoin_Ins_EditList(
                                GARRERIAMain, employeeId, true, false, null, 0);
                        }
                        SetPosition(UnjoinInsuranceListForm, otherSidePanel15);
                        allowNotify = false;
                    }
                    break;
                case "tpSkill":
                    if (allowComment)
                    {
                        if (HealthListForm == null)
                        {
                            HealthListForm = new FrmHr_Employee_Health_EditList(GARRERIAMain, employeeId, true, false,
                                global::Lookups.UserPermissionHolder.UserPermissionList);
                        }
                        SetPosition(HealthListForm, otherSidePanel14);
                        allowComment = false;
                    }
                    break;
                case "tpOthers":
                    if (allowForward)
                    {
                        if (OtherDetailForm == null)
                        {
                            // Differs from the other constructors: the employee text box's current
                            // EditValue is passed as a string along with the id.
                            OtherDetailForm = new FrmHr_Employee_Other_Detail(GARRERIAMain, null, true, employeeId,
                                EmployeeTextCom.Textbox.EditValue.ToString(), false, null, 0);
                        }
                        SetPosition(OtherDetailForm, otherSidePanel13);
                        allowForward = false;
                    }
                    break;
                case "tpContract":
                    if (allowRevert)
                    {
                        if (TrainingForm == null)
                        {
                            TrainingForm = new FrmHr_Employee_Training(GARRERIAMain, employeeId, true, false);
                        }
                        SetPosition(TrainingForm, otherSidePanel12);
                        allowRevert = false;
                    }
                    break;
                case "tpLeaveDay":
                    if (allowSubmit)
                    {
                        if (LeaveByEmployeeForm == null)
                        {
                            // The leave form is bounded by the current year's first and last day
                            // taken from the main context, plus the employee id and the text box
                            // value.
                            LeaveByEmployeeForm = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain,
                                GARRERIAMain.DayStartOfCurrentYear, GARRERIAMain.DayEndOfCurrentYear, employeeId, EmployeeTextCom.Textbox.EditValue.ToString());
                        }
                        SetPosition(LeaveByEmployeeForm, otherSidePanel11);
                        allowSubmit = false;
                    }
                    break;
                case "tpSummarize":
                    if (allowCancel)
                    {
                        if (CandidateDocumentListForm == null)
                        {
                            // An empty string is passed as the first argument, with employeeId
                            // last.
                            CandidateDocumentListForm = new FrmHr_Candidates_Document_Detail_EditList(GARRERIAMain,
                                string.Empty, employeeId);
                        }
                        SetPosition(CandidateDocumentListForm, otherSidePanel10);
                        allowCancel = false;
                    }
                    break;
                case "tpLabourRegimentation":
                    if (allowConfirm)
                    {
                        if (RegisterRecordsListForm == null)
                        {
                            RegisterRecordsListForm = new FrmHr_Register_Records_EditList(GARRERIAMain, employeeId, true, false);
                        }
                        SetPosition(RegisterRecordsListForm, otherSidePanel9);
                        allowConfirm = false;
                    }
                    break;
                case "tpSocialRelation":
                    if (allowEditHeader)
                    {
                        if (SalaryDevelopmentsListForm == null)
                        {
                            SalaryDevelopmentsListForm = new FrmHr_Productivity_Salary_Developments_EditList(
                                GARRERIAMain, employeeId, true, false);
                        }
                        SetPosition(SalaryDevelopmentsListForm, otherSidePanel8);
                        allowEditHeader = false;
                    }
                    break;
                case "tpState":
                    if (allowEditDetail)
                    {
                        if (PoliticsLevelListForm == null)
                        {
                            // The same list form class backs two tabs; this instance gets
                            // Hr_Politics_Level_Type.STATE and is cached in its own field.
                            PoliticsLevelListForm = new FrmHr_Employee_Politics_Level_EditList(
                                GARRERIAMain, employeeId, true, false, Hr_Politics_Level_Type.STATE,
                                global::Lookups.UserPermissionHolder.UserPermissionList);
                        }
                        SetPosition(PoliticsLevelListForm, otherSidePanel19);
                        allowEditDetail = false;
                    }
                    break;
                case "tpGroup":
                    if (allowEditAttachments)
                    {
                        if (PoliticsLevelAltListForm == null)
                        {
                            // This second instance of the class gets
                            // Hr_Politics_Level_Type.POLITICS and lives in a separate field, so
                            // the two tabs never share one form.
                            PoliticsLevelAltListForm = new FrmHr_Employee_Politics_Level_EditList(
                                GARRERIAMain, employeeId, true, false, Hr_Politics_Level_Type.POLITICS,
                                global::Lookups.UserPermissionHolder.UserPermissionList);
                        }
                        SetPosition(PoliticsLevelAltListForm, otherSidePanel18);
                        allowEditAttachments = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Set vị trí form cha cho form cần mở
        /// </summary>
        /// <param name="frmMdi">Form cần mở và set vị trí form cha</param>
        private void SetPosition(Form frmMdi, Panel pnParent)
        {
            // A null form leaves the panel untouched.
            if (frmMdi != null)
            {
                frmMdi.Location = new Point(0, 0);
                // TopLevel must be false before Parent is set below, because WinForms refuses to
                // add a top-level form as a child of another control.
                frmMdi.TopLevel = false;
                frmMdi.TopMost = false;
                frmMdi.ControlBox = false;
                frmMdi.FormBorderStyle = FormBorderStyle.None;
                frmMdi.StartPosition = FormStartPosition.Manual;
                // The size is matched to the panel first; Dock.Fill then keeps the form filling
                // the panel as it resizes.
                frmMdi.Size = pnParent.ClientSize;
                frmMdi.Dock = DockStyle.Fill;
                // Setting Parent moves the form into the panel's control collection, and the form
                // then draws inside it at (0, 0).
                frmMdi.Parent = pnParent;
                frmMdi.AutoScroll = false;
                // A non-top-level form is not shown by being parented; it only appears once
                // Visible is set.
                frmMdi.Visible = true;
            }
        }

        /// <summary>
        /// Thêm mới thông tin chức vụ.
        /// </summary>
        /// <param name="sender">Đối tượng khởi tạo sự kiện</param>
        /// <param name="e">Định nghĩa tham số cho sự kiện</param>
        private void tsmPosition_Click(object sender, EventArgs e)
        {
            // Proceeds only when exactly one employee info row is loaded, because the Hr_Id below
            // is read from row 0; with zero or several rows the click does nothing.
            if (employeeMain.Hr_Info.DataTable.Rows.Count == 1)
            {
                if (employeeMain.Hr_Position == null)
                {
                    // Loads the position data set on first use so that Hr_Position is available
                    // for the next-record date.
                    employeeMain.LoadData(Lookups.StringLookup.Get(1484712));
                }

                // The default time for the new record comes from the position data set.
                DateTime dVe_Time = employeeMain.Hr_Position.GetDateTimeNextRecord();
                object objHr_Id = employeeMain.Hr_Info.DataTable.Rows[0]["Hr_Id"];
                FrmHr_Employee_Position_EditDetail pFrmHr_Employee_Position_EditDetail =
                    new FrmHr_Employee_Position_EditDetail(GARRERIAMain, null, false, true, objHr_Id, string.Empty, employeeId,
                        EmployeeTextCom.Textbox.EditValue.ToString(), dVe_Time);
                // Modal; the dialog's result is not checked, so the reloads below run whether the
                // user saved or cancelled.
                var result = pFrmHr_Employee_Position_EditDetail.ShowDialog();
                // Reloads positions and then the info row so this form shows whatever the dialog
                // wrote.
                employeeMain.Hr_Position.LoadData();
                employeeMain.Hr_Info.LoadData();
                // Set on every completed dialog, marking this form's close result as changed.
                Result_close = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Thêm mới thông tin trạng thái làm việc..
        /// </summary>
        /// <param name="sender">Đối tượng khởi tạo sự kiện</param>
        /// <param name="e">Định nghĩa tham số cho sự kiện</param>
        private void tsmStatus_Click(object sender, EventArgs e)
        {
            // Same single-row rule as the position handler: the Hr_Id is read from row 0 of the
            // info table.
            if (employeeMain.Hr_Info.DataTable.Rows.Count == 1)
            {
                if (employeeMain.Hr_Status == null)
                {
                    // Loads the status data set on first use, keyed by a looked-up string, so
                    // Hr_Status exists for the date call.
                    employeeMain.LoadData(Lookups.StringLookup.Get(1484735));
                }

                DateTime dVe_Time = employeeMain.Hr_Status.GetDateTimeNextRecord();
                object objHr_Id = employeeMain.Hr_Info.DataTable.Rows[0]["Hr_Id"];
                // The final argument is false here and true in tsEdit_Click; with it, Hr_Id and
                // the next-record date, the same dialog class serves both the add and edit paths.
                FrmHr_Employee_Status_EditDetail pFrmHr_Employee_Status_EditDetail = new FrmHr_Employee_Status_EditDetail(
                    GARRERIAMain, null, false, true, objHr_Id, string.Empty, employeeId, EmployeeTextCom.Textbox.EditValue.ToString(), dVe_Time, false);
                var result = pFrmHr_Employee_Status_EditDetail.ShowDialog();
                employeeMain.Hr_Status.LoadData();
                employeeMain.Hr_Info.LoadData();
                // As with positions, the status and info data are reloaded and Result_close is set
                // to Yes regardless of how the dialog closed.
                Result_close = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Chỉnh sửa thông tin.
        /// </summary>
        /// <param name="sender">Đối tượng khởi tạo sự kiện</param>
        /// <param name="e">Định nghĩa tham số cho sự kiện</param>
        private void tsEdit_Click(object sender, EventArgs e)
        {
            // DevExpress uses negative row handles for group rows and for no focused row, so only
            // a real data row continues.
            if (StatusGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                DateTime dVe_Time = employeeMain.Hr_Status.GetDateTimeNextRecord();
                // The record id is read from the focused data row using the column named by
                // Hr_Status.IdField, not from the info table.
                object objHr_Id = StatusGrid.ViewGrid.GetDataRow(StatusGrid.ViewGrid.FocusedRowHandle)[employeeMain.Hr_Status.IdField];
                FrmHr_Employee_Status_EditDetail pFrmHr_Employee_Status_EditDetail = new FrmHr_Employee_Status_EditDetail(
                    GARRERIAMain, null, false, true, objHr_Id, string.Empty, employeeId, EmployeeTextCom.Textbox.EditValue.ToString(), dVe_Time, true);
                // After the modal edit, status and info data are reloaded so the grid and header
                // reflect the change.
                var result = pFrmHr_Employee_Status_EditDetail.ShowDialog();
                employeeMain.Hr_Status.LoadData();
                employeeMain.Hr_Info.LoadData();
                Result_close = DialogResult.Yes;
            }
        }
        #endregion "Events"
    }
}
