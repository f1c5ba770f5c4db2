/*
 * Handlers for the security permission screen that add, edit and delete user groups and create new
 * users, each driven from the group grid and the form's permission editor. The add, edit and
 * delete handlers share one pattern: require a focused grid row, block protected groups for
 * callers who are not administrators, open a modal dialog or confirmation, then reload the
 * editor's data inside a wait dialog. UserCode is the group these checks test, and later steps
 * filter and delete by it. Failures in every handler go to the application's exception manager
 * rather than escaping the event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        /// <summary>
        /// Opens the group dialog in add mode for the current UserCode, passing the personal values
        /// of its existing rows so the dialog starts from them.
        /// </summary>
        private void AddPermission(object sender, EventArgs e)
        {
            try
            {
                int countRow = ((ColumnView)userGroupGrid.ViewGrid).FocusedRowHandle;
                // A negative handle means no data row is focused, so the user is asked to pick one
                // and nothing else runs.
                if (countRow < 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.BaseChoosePerson));
                    return;
                }
                // 1.
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    // Callers who are not administrators cannot add under an administrator group;
                    // both guards show the same personal-group message.
                    if (Functions.InListAbsolute(UserCode, GARRERIAConstant.AdminGroups))
                    { GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionPersonalGroup)); return; }
                }

                // 2.
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    if (Functions.InListAbsolute(UserCode, RestrictedUserList))
                    { GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionPersonalGroup)); return; }
                }
                ChangedStatus currentStatus = CheckPendingChanges();
                DataTable groupItem = permissionEditor.DataSet.Tables[GARRERIAData.BaseTable.NameSecUserGroup];
                string[] filterNodeGroup = new string[5];
                filterNodeGroup[0] = GARRERIAConstant.BaseRecordStatus;
                filterNodeGroup[1] = UserCode;
                filterNodeGroup[2] = GARRERIAConstant.BaseUserGroupID;
                filterNodeGroup[3] = UserCode;
                filterNodeGroup[4] = GARRERIAConstant.BaseFullPath;

                // The filter expression is built by joining constant fragments with UserCode in
                // two places, and DataTable.Select returns every matching row, or none.
                DataRow[] foundGroupRows = groupItem.Select(string.Concat(filterNodeGroup));
                string personal = string.Empty;
                foreach (DataRow found in foundGroupRows)
                {
                    // Joins the personal values with BaseSeparator, with no separator before the
                    // first value: rows A, B, C give A, separator, B, separator, C. No rows leaves
                    // an empty string. An empty first value also leaves the next value without a
                    // separator.
                    personal += string.Equals(personal, string.Empty) ? found[GARRERIAConstant.BasePersonal].ToString() : GARRERIAConstant.BaseSeparator + found[GARRERIAConstant.BasePersonal].ToString();
                }

                // The two true flags and UserCode open the dialog in add mode; BuildModuleItems
                // supplies the module list the dialog shows.
                FrmDm_User_Group_New_EditDetail frmAddNew = new FrmDm_User_Group_New_EditDetail(GARRERIAMain, null, true, true, UserCode, string.Empty, BuildModuleItems(), string.Empty, string.Empty, personal);
                DialogResult dialogResult = frmAddNew.ShowDialog(this);
                // Only a Yes result counts as saved, so a cancelled dialog leaves the editor's
                // data and the grid untouched.
                if (frmAddNew.DialogResult == DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, 0, 0);
                    // Both groups and users are reloaded because adding a group can change either
                    // table. The handle captured before the dialog is then put back to restore the
                    // grid position.
                    permissionEditor.ReLoadSecUserGroup();
                    permissionEditor.ReLoadSecUser();
                    GARRERIAMain.WaitDialogHide();

                    ((ColumnView)userGroupGrid.ViewGrid).FocusedRowHandle = countRow;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the focused group in the same dialog in edit mode, then reloads the groups and
        /// confirms the update.
        /// </summary>
        private void EditPermission(object sender, EventArgs e)
        {
            try
            {
                int countRow = ((ColumnView)userGroupGrid.ViewGrid).FocusedRowHandle;
                if (countRow < 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.BaseChoosePersonEdit));
                    return;
                }
                // 1.
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    // For callers who are not administrators, the PERSONAL and SYSTEM groups and
                    // any group in RestrictedUserList cannot be edited. All three guards show the
                    // same message.
                    if (string.Equals(UserCode, Sec_Permission_New.PERSONAL))
                    { GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionPersonalGroup)); return; }
                }

                // 2.
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    if (Functions.InListAbsolute(UserCode, RestrictedUserList))
                    { GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionPersonalGroup)); return; }
                }

                // 3.
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    if (string.Equals(UserCode, Sec_Permission_New.SYSTEM))
                    { GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionPersonalGroup)); return; }
                }

                ChangedStatus currentStatus = CheckPendingChanges();
                // Takes the UserGroupID of the focused grid row and looks it up with Rows.Find,
                // which needs a primary key on the user-group table. If no row matches, the
                // handler ends without a message.
                DataRow drEdit = DataObject.DataSet.Tables[GARRERIAData.BaseTable.NameSecUserGroup].Rows.Find(((ColumnView)userGroupGrid.ViewGrid).GetDataRow(((ColumnView)userGroupGrid.ViewGrid).FocusedRowHandle)[GARRERIAConstant.BaseUserGroupID].ToString());
                if (drEdit != null)
                {
                    // The false flags and a null code select edit mode; the row's full path and
                    // group id tell the dialog which group to load.
                    FrmDm_User_Group_New_EditDetail frmUserGroup = new FrmDm_User_Group_New_EditDetail(GARRERIAMain, null, false, false, null, string.Empty, BuildModuleItems(), drEdit[GARRERIAConstant.BaseFullPath].ToString(), drEdit[GARRERIAConstant.BaseUserGroupID].ToString(), string.Empty);
                    DialogResult dialogResult = frmUserGroup.ShowDialog(this);
                    if (frmUserGroup.DialogResult == DialogResult.Yes)
                    {
                        GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, 0, 0);
                        permissionEditor.ReLoadSecUserGroup();
                        GARRERIAMain.WaitDialogHide();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionUpdateSucessGroup));
                    }
                }
            }
            catch (Exception ex)
            {
                // Hides the wait dialog here too, so it does not stay on screen when a reload
                // throws after being shown.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Deletes the whole group named by UserCode after a Yes/No confirmation, then reloads the
        /// groups and reapplies the form's access rules.
        /// </summary>
        private void DeletePermission(object sender, EventArgs e)
        {
            try
            {
                int countRow = ((ColumnView)userGroupGrid.ViewGrid).FocusedRowHandle;
                if (countRow < 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.BaseChoosePersonDelete));
                    return;
                }
                // Applies to administrators as well: administrator groups, SYSTEM, PERSONAL and
                // the signed-in user's own group can never be deleted. The error text is built
                // around UserCode.
                if (Functions.InListAbsolute(UserCode, GARRERIAConstant.AdminGroups) || string.Equals(UserCode, Sec_Permission_New.SYSTEM) || string.Equals(UserCode, Sec_Permission_New.PERSONAL) || string.Equals(GARRERIAMain.UserInfo.UserGroupID, UserCode))
                { GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionCantDelete), UserCode, GARRERIAConstant.PermissionCantDelete01)); return; }

                // 1.
                if (!Functions.IsAdmin(GARRERIAMain))
                {
                    // Callers who are not administrators also cannot delete groups in
                    // RestrictedUserList.
                    if (Functions.InListAbsolute(UserCode, RestrictedUserList))
                    { GARRERIAMessageBox.ShowErrorMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.PermissionCantDelete), UserCode, GARRERIAConstant.PermissionCantDelete01)); return; }
                }

                ChangedStatus currentStatus = CheckPendingChanges();
                if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.DataMessageDelete), UserCode, GARRERIAConstant.DataMessageDelete01)) == DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow(string.Empty, string.Empty, 0, 0);
                    string resucetMessage = string.Empty;
                    // DeleteData reports problems through the ref message. Any non-empty message
                    // is shown as an error and ends the handler before reloading, whatever the
                    // returned flag is.
                    bool isDeleted = permissionEditor.DeleteData(UserCode, ref resucetMessage);
                    if (!string.Equals(resucetMessage, string.Empty))
                    {
                        // Hides the wait dialog before the error box, so the message is not shown
                        // behind it.
                        GARRERIAMain.WaitDialogHide();
                        GARRERIAMessageBox.ShowErrorMessage(resucetMessage);
                        return;
                    }
                    permissionEditor.ReLoadSecUserGroup();
                    // Runs after the reload so the access rules are applied to the group list
                    // without the deleted group.
                    ApplyAccessRules();
                    GARRERIAMain.WaitDialogHide();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAConstant.BaseMessageName, GARRERIAConstant.BaseEntryDeletedSuccessfully));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the admin-user dialog with empty fields and the current user-group table, and on
        /// OK saves a new user record built from the dialog's values.
        /// </summary>
        private void AddAdminUser(object sender, EventArgs e)
        {
            try
            {
                FrmAdminUser_New adminForm = new FrmAdminUser_New(GARRERIAMain, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, true, DataObject.DataSet.Tables[GARRERIAData.BaseTable.NameSecUserGroup]);
                DialogResult adminDialog = adminForm.ShowDialog();
                // Only OK leads to a save; any other result leaves users unchanged and skips the
                // reload.
                if (adminForm.DialogResult == DialogResult.OK)
                {
                    switch (adminForm.DialogResult)
                    {
                        case DialogResult.OK:
                            // A new Sec_User instance supplies an empty row through AddNew, and
                            // UpdateData saves it once every field is set.
                            Sec_User userData = new Sec_User(GARRERIAMain, true);
                            DataRow newUser = userData.AddNew();
                            newUser[GARRERIAConstant.BaseUserID] = adminForm.UserId;
                            newUser[GARRERIAConstant.BaseUserName] = adminForm.UserName;
                            newUser[GARRERIAConstant.BaseUserGroup] = adminForm.UserGroup;
                            newUser[GARRERIAConstant.BaseOrganizationID] = adminForm.OrganizationID;
                            newUser[GARRERIAConstant.BaseEmployeeID] = adminForm.EmployeeID;
                            // The password goes through Functions.Encrypt before it is stored in
                            // the row, never as typed.
                            newUser[GARRERIAConstant.BasePassword] = Functions.Encrypt(adminForm.PassWord);
                            newUser[GARRERIAConstant.BaseActive] = adminForm.Active;
                            newUser[GARRERIAConstant.BaseFirstLogin] = adminForm.FirstLogin;
                            newUser[GARRERIAConstant.BaseChangePassDate] = adminForm.ChangePassDate;
                            newUser[GARRERIAConstant.BaseList_GroupUser] = adminForm.List_GroupUser;
                            newUser[GARRERIAConstant.BaseList_PrOrganization] = adminForm.List_PrOrganization;
                            newUser[GARRERIAConstant.BaseRoleID] = adminForm.RoleID;
                            userData.UpdateData();
                            break;
                    }
                    // Reloads the user list so the new user appears in the editor's data.
                    permissionEditor.ReLoadSecUser();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
