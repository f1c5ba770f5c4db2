/*
 * Handles the user actions of the permission form. These cover editing, deleting, adding and
 * mailing users, rebuilding permission data, switching function type, printing, batch-setting one
 * column across selected function rows, and an administrator page toggle. User edits and deletions
 * follow one path: read the id from the focused DetailGrid row, load that user into a Sec_User
 * table, key it on User_Id, find the row, change it and save it through UpdateData. Each handler
 * then calls permissionEditor.ReLoadSecUser so the grids show what was stored. The fields
 * isChecked, isActive, isLoading, FunctionType and permissionType carry state between these
 * handlers and the reload methods.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using static GARRERIA.Tools.Utilities;
using System.Collections;
using System;
using DevExpress.XtraGrid.Columns;
using CastHelpers;
using Sec_FunctionInfo = GARRERIA.Base.Classes.ItemCombobox;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        /// <summary>
        /// Opens the user editor seeded from SECUSER_PERMISSION for the focused DetailGrid row,
        /// then writes the dialog's values to storage. It does nothing when either DetailGrid or
        /// userGroupGrid has a negative focused handle, which means no data row is focused.
        /// </summary>
        private void EditUser(object sender, System.EventArgs e)
        {
            try
            {
                // The handle is kept so the same grid position can be focused again after the user
                // list is reloaded at the end.
                int selectedRow = this.DetailGrid.ViewGrid.FocusedRowHandle;

                if (selectedRow < 0)
                {
                    return;
                }
                if (this.userGroupGrid.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }
                if (selectedRow < 0)
                {
                    return;
                }

                // This User_Id value is the key for both lookups, the permission table here and
                // the Sec_User table after the dialog closes.
                string funcID = this.DetailGrid.ViewGrid.GetDataRow(this.DetailGrid.ViewGrid.FocusedRowHandle)["User_Id"].ToString();

                DataTable dt = DataObject.DataSet.Tables[GARRERIATableType.SECUSER_PERMISSION];
                DataColumn[] keys = new DataColumn[1];
                keys[0] = DataObject.DataSet.Tables[GARRERIATableType.SECUSER_PERMISSION].Columns["User_Id"];
                // Rows.Find needs a primary key. Keying on User_Id lets a single row match; if the
                // column holds duplicate ids, setting the key throws, and the catch below handles
                // it.
                dt.PrimaryKey = keys;

                // Find returns null when no row has this id, and then the method ends without
                // opening the dialog.
                DataRow permissionRow = DataObject.DataSet.Tables[GARRERIATableType.SECUSER_PERMISSION].Rows.Find(funcID);
                if (permissionRow != null)
                {
                    // The stored password is decrypted before it reaches the dialog, so the dialog
                    // gets plain text. The current isChecked value and the whole permission table
                    // are passed along too.
                    FrmAdminUser_New frm = new FrmAdminUser_New(this.GARRERIAMain, permissionRow[GARRERIATableType.COL_User_Id].ToString(), permissionRow[GARRERIATableType.COL_User_Name].ToString(),
                        permissionRow[GARRERIATableType.COL_UserGroup].ToString(),
                        permissionRow[GARRERIATableType.COL_Org_Id].ToString(),
                        permissionRow[GARRERIATableType.OACOL_EMPLOYEE_ID].ToString(), permissionRow[GARRERIATableType.COL_Email].ToString(), Utilities.Functions.Decrypt(permissionRow[GARRERIATableType.COL_Password].ToString()),
                        Convert.ToBoolean(permissionRow[GARRERIATableType.COL_Active]), isChecked, DataObject.DataSet.Tables[GARRERIATableType.SECUSER_PERMISSION]);

                    DialogResult result = frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // The record is loaded fresh by the dialog's UserId, not edited in the
                        // permission table. It is then looked up by funcID, the id read from the
                        // grid, so the save happens only when a row with that id is loaded.
                        Sec_User user = new Sec_User(this.GARRERIAMain, false);
                        user.LoadDataByID(frm.UserId);
                        DataTable dt2 = user.DataTable;
                        DataColumn[] keys2 = new DataColumn[1];
                        keys2[0] = user.DataTable.Columns["User_Id"];
                        dt2.PrimaryKey = keys2;

                        DataRow userRow = user.DataTable.Rows.Find(funcID);

                        if (userRow != null)
                        {
                            userRow["User_Name"] = frm.UserName;
                            userRow["UserGroup"] = frm.UserGroup;
                            userRow["Org_Id"] = frm.OrganizationID;
                            userRow["EMPLOYEE_ID"] = frm.EmployeeID;
                            // The password goes back through Encrypt, mirroring the Decrypt used
                            // when the dialog was opened.
                            userRow["Password"] = Utilities.Functions.Encrypt(frm.PassWord);
                            userRow["Active"] = frm.Active;
                            userRow["FIRST_USER"] = frm.FirstLogin;
                            userRow["CHANGE_PASS_DATE"] = frm.ChangePassDate;
                            userRow["List_GroupUser"] = frm.List_GroupUser;
                            userRow["List_PrOrganization"] = frm.List_PrOrganization;
                            userRow["RoleID"] = frm.RoleID;

                            // Only this call persists the edited fields; until then they live in
                            // the in-memory table.
                            user.UpdateData();
                        }
                        // The reload runs whether or not a row was saved. Focus then returns to
                        // the old handle, which shows whichever user now sits at that position.
                        permissionEditor.ReLoadSecUser();
                        this.DetailGrid.ViewGrid.FocusedRowHandle = selectedRow;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the application's exception manager rather than a plain message
                // box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Deletes the user focused in DetailGrid after a Yes/No confirmation, using the same
        /// load-by-id, key and find steps as EditUser.
        /// </summary>
        private void DeleteUser(object sender, System.EventArgs e)
        {
            try
            {
                if (this.DetailGrid.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }

                DialogResult result = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetString("SPERMISSION_006"), "");
                // Any answer other than Yes, including closing the box, cancels the deletion.
                if (result != DialogResult.Yes) return;

                string funcID = this.DetailGrid.ViewGrid.GetDataRow(this.DetailGrid.ViewGrid.FocusedRowHandle)["User_Id"].ToString();

                Sec_User user = new Sec_User(this.GARRERIAMain, false);
                user.LoadDataByID(funcID);
                DataTable dt = user.DataTable;
                DataColumn[] keys = new DataColumn[1];
                keys[0] = user.DataTable.Columns["User_Id"];
                dt.PrimaryKey = keys;

                DataRow userRow = user.DataTable.Rows.Find(funcID);

                if (userRow != null)
                {
                    // Delete only marks the row in the table; the record is removed from storage
                    // by UpdateData on the next line.
                    userRow.Delete();

                    user.UpdateData();
                }
                // The user list is reloaded even when no matching row was found.
                permissionEditor.ReLoadSecUser();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void RefreshPermissions(object sender, System.EventArgs e)
        {
            try
            {
                // Pending changes are checked before anything is rebuilt.
                ChangedStatus orgCode = CheckPendingChanges();

                // The wait dialog reports step n of 5. Steps run in order: rebuild permission
                // data, reload user groups, reload users, reload the form's data, then apply
                // access rules.
                GARRERIAMain.WaitDialogShow(GARRERIAMessageType.CHECK_PERMISSION, "", 1, 5);
                permissionEditor.CreateDataPermission(string.Empty, false);

                GARRERIAMain.WaitDialogShow(GARRERIAMessageType.SETUP_PERMISSION, "", 2, 5);
                permissionEditor.ReLoadSecUserGroup();

                GARRERIAMain.WaitDialogShow(GARRERIAMessageType.LOADED_USER, "", 3, 5);
                permissionEditor.ReLoadSecUser();

                GARRERIAMain.WaitDialogShow(GARRERIAMessageType.LOADED_PERMISSION, "", 4, 5);
                LoadData();

                ApplyAccessRules();
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining steps and is shown as a message; the finally
                // block still hides the wait dialog.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Null or empty combo values are ignored. TYPE_VIEWEXECU selects the WEB permission type
        /// and every other value selects WIN, then permissions are reloaded for that type.
        /// </summary>
        private void OnTypeChanged(object sender, System.EventArgs e)
        {
            if (this.companyCombo.ComboBox.EditValue != null)
            {
                if (!this.companyCombo.ComboBox.EditValue.ToString().Equals(string.Empty))
                {
                    this.FunctionType = this.companyCombo.ComboBox.EditValue.ToString();

                    if (this.FunctionType.Equals(MIRORIAFunctionType.TYPE_VIEWEXECU))
                    {
                        this.permissionType = Sec_Permission_New_Type.WEB;
                    }
                    else
                    {
                        this.permissionType = Sec_Permission_New_Type.WIN;
                    }
                    ReloadPermissions();
                }
            }
        }

        /// <summary>
        /// Prints only while the toolbar's print option is enabled.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                string funcID = string.Empty;
                // With no user group row focused, the print form receives an empty code.
                if (userGroupGrid.ViewGrid.FocusedRowHandle >= 0)
                {
                    funcID = this.userGroupGrid.ViewGrid.GetRowCellValue(this.userGroupGrid.ViewGrid.FocusedRowHandle, "Code").ToString();
                }
                mFrmTranPrint = new FrmTranPrint_Sec_Permission(this.GARRERIAMain, this.DataObject, funcID);
                DialogResult result = mFrmTranPrint.ShowDialog();
            }
        }

        /// <summary>
        /// Sets one value in the focused column for every selected FunctionGrid row. Only the
        /// "itemAddValue" menu item does anything; other items fall through the switch.
        /// </summary>
        private void BatchEditColumn(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                int focusedRowHandle = FunctionGrid.ViewGrid.FocusedRowHandle;
                int[] selectedRows = this.FunctionGrid.ViewGrid.GetSelectedRows();
                string focusedColumnName = this.FunctionGrid.CurrentColumnName;
                // Columns that do not allow editing are refused with an error message instead of
                // being batch-set.
                bool allowEdit = FunctionGrid.ViewGrid.Columns[focusedColumnName].OptionsColumn.AllowEdit;
                if (allowEdit)
                {
                    switch (e.ClickedItem.Name)
                    {
                        case "itemAddValue":
                            {
                                if (selectedRows.Length > 0)
                                {
                                    // Rows are gathered before the dialog opens. Negative handles,
                                    // which are group rows, are skipped; for example, selected
                                    // handles {-1, 2, 5} yield the data rows at 2 and 5.
                                    ArrayList drArray = new ArrayList();
                                    for (int i = 0; i < FunctionGrid.ViewGrid.SelectedRowsCount; i++)
                                    {
                                        if (selectedRows[i] >= 0)
                                            drArray.Add(FunctionGrid.ViewGrid.GetDataRow(selectedRows[i]));
                                    }
                                    GridColumn xcol_Func_Id = FunctionGrid.ViewGrid.Columns[focusedColumnName];
                                    FrmAdd_Value_Column_Permission frmAddValue_Column = new FrmAdd_Value_Column_Permission(GARRERIAMain, xcol_Func_Id);
                                    DialogResult result = frmAddValue_Column.ShowDialog();
                                    if (frmAddValue_Column.DialogResult == DialogResult.OK)
                                    {
                                        try
                                        {
                                            // BeginUpdate holds off grid redraw while the rows are
                                            // written. The finally block makes sure EndUpdate runs
                                            // even if a value cannot be stored in the column.
                                            this.FunctionGrid.ViewGrid.BeginUpdate();
                                            for (int i = 0; i < drArray.Count; i++)
                                            {
                                                DataRow row = (DataRow)drArray[i];
                                                row[focusedColumnName] = frmAddValue_Column.value;
                                                // EndEdit commits each row's new value one row at a
                                                // time.
                                                row.EndEdit();
                                            }
                                        }
                                        finally
                                        {
                                            FunctionGrid.ViewGrid.EndUpdate();
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MTRAN_731", "SHR_30130016.TXT_PERMISSION_111"));
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; any other exception propagates to the
                // caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Them nguoi sử dụng
        /// </summary>
        private void AddUser(object sender, System.EventArgs e)
        {
            // Opens employee selection in add-user mode and reloads users when it closes with OK.
            // GARRERIAException goes to the exception manager; any other error is shown as a
            // message.
            try
            {
                FrmSelectEmployeeAddUser_EditList frm = new FrmSelectEmployeeAddUser_EditList(this.GARRERIAMain, SelectEmployeeAddUser.SELECT_ADD_USER, "", "");
                DialogResult result = frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    permissionEditor.ReLoadSecUser();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Administrator-only toggle driven by isActive; non-administrators return at once.
        /// </summary>
        private void ToggleAllPages(object sender, System.EventArgs e)
        {
            try
            {
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    return;
                }
                // The flag changes before each LoadData call, so each reload runs with the new
                // state, and the button text shows which way the next click goes.
                if (!isActive)
                {
                    isActive = true;
                    this.LoadData();
                    this.adminOnlyButton.Text = GARRERIAMain.ResourceManager.GetString("SHR_30130016.TXT_PERMISSION_112");
                }
                else
                {
                    this.adminOnlyButton.Text = GARRERIAMain.ResourceManager.GetString("SHR_30130016.TXT_PERMISSION_113");
                    foreach (XtraTabPage tabPage in this.functionTypeTabs.TabPages)
                    {
                        // Each tab's Tag is cast to the function info type; a Tag of another type
                        // or null throws, and the catch below reports it. Only the first tab
                        // matching the current ModuleID is made visible.
                        if (((Sec_FunctionInfo)tabPage.Tag).Id .Equals(this.GARRERIAMain.ModuleID))
                        {
                            tabPage.PageVisible = true;
                            break;
                        }
                    }
                    isActive = false;
                    this.LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OnCheckChanged(object sender, System.EventArgs e)
        {
            // isChecked is updated even while loading, so later dialogs opened from EditUser and
            // OpenUserGroupPermission get the current value; only the reload is skipped during
            // loading.
            isChecked = checkOption.CheckBox.Checked;
            if (isLoading)
            {
                return;
            }
            ReloadPermissions();
        }

        private void SelectMailRecipients(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the same selection form as AddUser but in send-mail mode, and reloads users
                // on OK just the same.
                FrmSelectEmployeeAddUser_EditList frm = new FrmSelectEmployeeAddUser_EditList(this.GARRERIAMain, SelectEmployeeAddUser.SELECT_SEND_MAIL, "", "");
                DialogResult result = frm.ShowDialog(this);
                if (frm.DialogResult == DialogResult.OK)
                {
                    permissionEditor.ReLoadSecUser();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void OpenUserGroupPermission(object sender, EventArgs e)
        {
            try
            {
                // Non-administrators get nothing; the group-permission dialog receives the current
                // isChecked value.
                if (Functions.IsAdmin(this.GARRERIAMain))
                {
                    FrmSec_User_Group_Permission_EditList frm = new FrmSec_User_Group_Permission_EditList(this.GARRERIAMain, isChecked);
                    DialogResult result = frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer;
            // the base class always runs afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
