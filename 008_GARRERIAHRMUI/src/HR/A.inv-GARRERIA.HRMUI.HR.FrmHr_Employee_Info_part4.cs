/*
 * Backs an employee information edit form by checking a newly typed employee ID against existing
 * ones, loading the employee business object, enabling or disabling bound editors from the user's
 * column permission list, and saving the record. LoadData creates the business object on its first
 * call and reloads it on later calls, and only the reload path applies permissions. Permissions
 * are applied by walking the panel's control tree recursively and matching each editor's first
 * data-binding field against the permitted column names. Saving runs UpdateInfo, then the base
 * save, then locks the ID field and calls CopyEmployeeAddressData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Does nothing unless the ID text changed. If the ID field is enabled and
        /// Check_Employee_ID returns true for the trimmed text, it shows an error, puts focus back
        /// on the field and returns early, so employeeId keeps its previous value. Otherwise
        /// employeeId takes the untrimmed text: " E01 " is checked as "E01" but stored as " E01 ".
        /// </summary>
        private void ValidateEmployeeId(object sender, EventArgs e)
        {
            if (EmployeeIdText.IsChanged)
            {
                // When the ID field is disabled, the Check_Employee_ID lookup is skipped and the
                // value is accepted as it stands.
                if (EmployeeIdText.Enabled && pHr_Info.Check_Employee_ID(EmployeeIdText.Textbox.EditValue.ToString().Trim()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(MSGCode.MSG_LabEmployeeID));
                    // The field is recorded in FocusControl as well as given input focus, so the
                    // form knows which control the failed entry belongs to.
                    FocusControl = EmployeeIdText;
                    EmployeeIdText.Textbox.Focus();
                    return;
                }
                employeeId = EmployeeIdText.Textbox.EditValue.ToString();
            }
        }
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        /// <summary>
        /// Returns DataObject.HasChanged() as it stands after EndEdit has run, so the result
        /// reflects the state after EndEdit rather than before it.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (DataObject.HasChanged()) return true;
            else return false;
        }
        /// <summary>
        /// Three cases. With no DataObject, it creates the business object and points pHr_Info at
        /// the same instance, without calling pHr_Info.LoadData. With no UserPermissions, it
        /// reloads through pHr_Info. Otherwise it turns off isUsingJsonData, reloads, then applies
        /// permissions. The later branches rely on pHr_Info having been set, as the first branch
        /// does.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new HRMBusiness.HR.Hr_Employee_Infor(GARRERIAMain, true);
                pHr_Info = (HRMBusiness.HR.Hr_Employee_Infor)DataObject;
            }
            else if (UserPermissions == null)
            {
                pHr_Info.LoadData();
            }
            else
            {
                // Only this branch clears isUsingJsonData; the branch without permissions loads
                // with whatever value the flag already has.
                pHr_Info.isUsingJsonData = false;
                pHr_Info.LoadData();

                // Runs after the reload so that it works on editors whose bindings now point at
                // the reloaded data.
                ApplyPermissions();
            }
        }
        /// <summary>
        /// Picks the first entry in UserPermissions that IsPermissionForDataObject accepts and
        /// applies its ListColumnEdit to palMain. If no entry matches, or UserPermissions is null,
        /// no editor's Enabled state is touched.
        /// </summary>
        private void ApplyPermissions()
        {
            if (UserPermissions != null)
            {
                GARRERIA.HRMBusiness.Common.UserPermission permessionControl = UserPermissions.Where(IsPermissionForDataObject).FirstOrDefault();
                if (permessionControl != null)
                {
                    ApplyColumnEditPermissions(palMain, permessionControl.ListColumnEdit);
                }
            }
        }


        /// <summary>
        /// For each child of control, the editor inside a known composite control is enabled only
        /// if the field name of its first data binding is in listColumnEdit. For example, with a
        /// list holding only "FullName", an editor bound to "FullName" is enabled and one bound to
        /// "Phone" is disabled. Editors with no bindings keep their current state. Shadow panels,
        /// GroupBox and LayoutControl children are searched recursively, and any other control type
        /// is skipped. List.Contains compares the names with the default string equality, so a name
        /// that differs only in case counts as missing.
        /// </summary>
        private void ApplyColumnEditPermissions(Control control, List<string> listColumnEdit)
        {
            foreach (Control item in control.Controls)
            {
                // con is the same reference as item and is what each recursive call receives.
                Control con = item;
                if (item as GARRERIATextCom != null)
                {

                    Control textBox = (item as GARRERIATextCom).Textbox;
                    // Only DataBindings[0] is checked, so a second binding on the same editor has
                    // no effect on the result.
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIATextMemo != null)
                {

                    // For GARRERIATextMemo and GARRERIATextPassword, the inner editor is the
                    // member named ComboBox.
                    Control textBox = (item as GARRERIATextMemo).ComboBox;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIATextPassword != null)
                {

                    Control textBox = (item as GARRERIATextPassword).ComboBox;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIADateCom != null)
                {

                    Control textBox = (item as GARRERIADateCom).DateTime;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIAMoneyTextCom != null)
                {

                    Control textBox = (item as GARRERIAMoneyTextCom).NumericTextBox;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIAQuantityCom != null)
                {

                    Control textBox = (item as GARRERIAQuantityCom).NumericTextBox;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIAFindCom != null)
                {

                    // For GARRERIAFindCom, the inner editor whose binding is tested is its
                    // Calculator member.
                    Control textBox = (item as GARRERIAFindCom).Calculator;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;

                }
                else if (item as GARRERIANameIDCom != null)
                {

                    // GARRERIANameIDCom and GARRERIA_ListValue are judged only by their txtID
                    // editor's binding.
                    Control textBox = (item as GARRERIANameIDCom).txtID;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;

                }
                else if (item as GARRERIA_ListValue != null)
                {

                    Control textBox = (item as GARRERIA_ListValue).txtID;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;

                }
                else if (item as GARRERIAPercentCom != null)
                {

                    Control textBox = (item as GARRERIAPercentCom).txtPercent;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;

                }
                else if (item as GARRERIAMemoCom != null)
                {

                    Control textBox = (item as GARRERIAMemoCom).Memo;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIAImageCom != null)
                {

                    // The image control's Picture is enabled or disabled by the same rule as the
                    // text editors.
                    Control textBox = (item as GARRERIAImageCom).Picture;
                    if (textBox.DataBindings.Count > 0)
                    {
                        if (!listColumnEdit.Contains(textBox.DataBindings[0].BindingMemberInfo.BindingField))
                        {
                            textBox.Enabled = false;
                        }
                        else
                        {
                            textBox.Enabled = true;
                        }
                    }
                    continue;
                }
                else if (item as GARRERIAShadowPanel != null)
                {
                    // Recursion handles nesting to any depth, such as a layout control inside a
                    // group box inside palMain.
                    ApplyColumnEditPermissions(con, listColumnEdit);
                }
                else if (item as GroupBox != null)
                {
                    ApplyColumnEditPermissions(con, listColumnEdit);
                }
                else if (item as LayoutControl != null)
                {
                    ApplyColumnEditPermissions(con, listColumnEdit);
                }

            }
        }
        /// <summary>
        /// UpdateInfo runs before the base save so that the fields it refreshes, including
        /// NameIdField01, are part of what gets saved.
        /// </summary>
        public override void UpdateRecord()
        {
            UpdateInfo();
            base.UpdateRecord();
            // Once a record is saved the ID can no longer be edited, and ValidateEmployeeId then
            // skips the duplicate check for that field.
            EmployeeIdText.Enabled = false;
            // The address copy runs only after the base save has completed.
            CopyEmployeeAddressData();
        }

        /// <summary>
        /// Runs the base form's update first, then refreshes NameIdField01 through its own
        /// UpdateInfo.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            NameIdField01.UpdateInfo();
        }
    }
}
