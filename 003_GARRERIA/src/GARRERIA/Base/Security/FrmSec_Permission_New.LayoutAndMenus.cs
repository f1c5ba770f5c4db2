/*
 * Applies saved column layouts to the three permission grids and the permission tree, saves or
 * restores the record, and handles two grid actions. GARRERIAMain.GridManager holds per-form
 * column settings keyed by form name, grid key and field name; the layout methods read it in two
 * passes, first setting a default visible position and then overriding each column from the stored
 * info. The context-menu handler writes one dialog value into the focused column of every selected
 * FunctionGrid row. The user group handler opens an editor fed by BuildModuleItems, which builds
 * module choices from SystemVars and GARRERIAMain.ProjectID, and reloads the user groups when the
 * editor returns OK.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;

using System;
using DevExpress.Utils;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Each grid is read under its own key, the upper-cased control name, so a grid's settings
        /// never mix with another grid's on the same form.
        /// </summary>
        protected void LayoutGrid()
        {
            // First pass: each column gets a visible position from ResolveIntWithDefault, with
            // AbsoluteIndex as the fallback. Designer order stays in place for fields with no
            // stored value.
            foreach (GridColumn column in FunctionGrid.ViewGrid.Columns)
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, FunctionGrid.Name.ToUpper(), column.FieldName, column.AbsoluteIndex);
            foreach (GridColumn column in userGroupGrid.ViewGrid.Columns)
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, userGroupGrid.Name.ToUpper(), column.FieldName, column.AbsoluteIndex);
            foreach (GridColumn column in DetailGrid.ViewGrid.Columns)
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, DetailGrid.Name.ToUpper(), column.FieldName, column.AbsoluteIndex);

            // Second pass: the full stored column info replaces position, width, editability,
            // filtering, caption, fixing and summary for every FunctionGrid column.
            foreach (GridColumn column in FunctionGrid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo GARRERIAGridColumnInf = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, FunctionGrid.Name.ToUpper(), column.FieldName);
                column.VisibleIndex = GARRERIAGridColumnInf.VisibleIndex;
                column.Width = GARRERIAGridColumnInf.Width;
                column.OptionsColumn.AllowEdit = GARRERIAGridColumnInf.Enabled;
                column.OptionsFilter.AllowFilter = GARRERIAGridColumnInf.Filtered;
                column.Caption = GARRERIAGridColumnInf.DisplayName;
                // FixColumn true pins the column to the left edge; false unpins it.
                column.Fixed = (GARRERIAGridColumnInf.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None);
                if (GARRERIAGridColumnInf.IsSum)
                    FunctionGrid.SetSummary(column, GARRERIAGridColumnInf.SumType);

                // Only columns that implement IRequire carry the required flag. Other column types
                // skip this block and keep their current cell colour.
                IRequire irequire = column as IRequire;
                if (irequire != null)
                {
                    irequire.Require = GARRERIAGridColumnInf.Require;
                    if (irequire.Require)
                    {
                        // Required cells get the system Info background so users can see which
                        // fields must be filled.
                        column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }

            }

            // Japanese and Lao interfaces switch the grid to a font set in GARRERIAConstants. Any
            // other language keeps the grid's current font.
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
                FunctionGrid.SetFont(GARRERIAConstants.FONT_NAME_JAPAN);
            if (GARRERIAMain.Language == Language.LAOS)
                FunctionGrid.SetFont(GARRERIAConstants.FONT_NAME_LAOS);

            foreach (GridColumn column in userGroupGrid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo GARRERIAGridColumnInf = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, userGroupGrid.Name.ToUpper(), column.FieldName);
                column.VisibleIndex = GARRERIAGridColumnInf.VisibleIndex;
                column.Width = GARRERIAGridColumnInf.Width;
                column.OptionsColumn.AllowEdit = GARRERIAGridColumnInf.Enabled;
                column.OptionsFilter.AllowFilter = GARRERIAGridColumnInf.Filtered;
                column.Caption = GARRERIAGridColumnInf.DisplayName;
                column.Fixed = (GARRERIAGridColumnInf.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None);
                if (GARRERIAGridColumnInf.IsSum)
                    FunctionGrid.SetSummary(column, GARRERIAGridColumnInf.SumType);

                IRequire irequire = column as IRequire;
                if (irequire != null)
                {
                    irequire.Require = GARRERIAGridColumnInf.Require;
                    if (irequire.Require)
                    {
                        column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
                userGroupGrid.SetFont(GARRERIAConstants.FONT_NAME_JAPAN);
            if (GARRERIAMain.Language == Language.LAOS)
                userGroupGrid.SetFont(GARRERIAConstants.FONT_NAME_LAOS);

            // DetailGrid follows the same two-pass pattern and has its summaries set on itself.
            foreach (GridColumn column in DetailGrid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo GARRERIAGridColumnInf = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, DetailGrid.Name.ToUpper(), column.FieldName);
                column.VisibleIndex = GARRERIAGridColumnInf.VisibleIndex;
                column.Width = GARRERIAGridColumnInf.Width;
                column.OptionsColumn.AllowEdit = GARRERIAGridColumnInf.Enabled;
                column.OptionsFilter.AllowFilter = GARRERIAGridColumnInf.Filtered;
                column.Caption = GARRERIAGridColumnInf.DisplayName;
                column.Fixed = (GARRERIAGridColumnInf.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None);
                if (GARRERIAGridColumnInf.IsSum)
                    DetailGrid.SetSummary(column, GARRERIAGridColumnInf.SumType);

                IRequire irequire = column as IRequire;
                if (irequire != null)
                {
                    irequire.Require = GARRERIAGridColumnInf.Require;
                    if (irequire.Require)
                    {
                        column.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
                DetailGrid.SetFont(GARRERIAConstants.FONT_NAME_JAPAN);
            if (GARRERIAMain.Language == Language.LAOS)
                DetailGrid.SetFont(GARRERIAConstants.FONT_NAME_LAOS);

            // Only FunctionGrid gets gridContextMenu; the other two grids keep their own menus.
            FunctionGrid.ContextMenuStrip = gridContextMenu;
        }

        /// <summary>
        /// The tree uses the fixed key "TreeLayout" in place of a control name, so its settings are
        /// stored apart from the three grids.
        /// </summary>
        private void LayoutTreeList()
        {
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in permissionTree.Columns)
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "TreeLayout", column.FieldName, column.AbsoluteIndex);

            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in permissionTree.Columns)
            {
                GARRERIAGridColumnInfo GARRERIAGridColumnInf = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "TreeLayout", column.FieldName);
                // A negative stored position would hide the column, so it is placed at position 3
                // instead. Every tree column therefore stays visible. For example, a stored -1
                // gives VisibleIndex 3, and a stored 0 stays 0.
                if (GARRERIAGridColumnInf.VisibleIndex < 0)
                {
                    column.VisibleIndex = 3;
                }
                else
                {
                    column.VisibleIndex = GARRERIAGridColumnInf.VisibleIndex;
                }

                column.Width = GARRERIAGridColumnInf.Width;
                column.OptionsColumn.AllowEdit = GARRERIAGridColumnInf.Enabled;
                column.Caption = GARRERIAGridColumnInf.DisplayName;
                column.Fixed = (GARRERIAGridColumnInf.FixColumn ? DevExpress.XtraTreeList.Columns.FixedStyle.Left : DevExpress.XtraTreeList.Columns.FixedStyle.None);
                if (GARRERIAGridColumnInf.IsSum)
                    permissionTree.SetSummary(column, GARRERIAGridColumnInf.SumType);
            }

            if (GARRERIAMain.Language == Systems.Language.JP)
                this.permissionTree.SetFont(GARRERIAConstants.FONT_NAME_JAPAN);

            // The tree width lives in DmFormInfo under the key (form name, form name,
            // "TreeWidth"). With no matching row the designer width stays. When a row exists,
            // Prm_Value must convert to an int, or Convert.ToInt32 throws.
            DataRow findRow = DmFormInfo.Rows.Find(new object[] { this.Name, this.Name, "TreeWidth" });
            if (findRow != null)
                this.permissionTree.Width = Convert.ToInt32(findRow["Prm_Value"]);

            if (GARRERIAMain.Language == Language.LAOS)
                permissionTree.SetFont(GARRERIAConstants.FONT_NAME_LAOS);
        }

        /// <summary>
        /// Saves the form's data and reports success. Any exception goes to ExceptionManager and is
        /// not rethrown.
        /// </summary>
        public override void UpdateRecord()
        {
            try { 
                // Focus moves to the toolbar before the save so an open grid cell editor loses
                // focus before UpdateData reads the data.
                this.toolbar.Focus();

                DataObject.UpdateData();

                ShowToolBarMSG(GARRERIAMain.MsgManager.Localize("EP000"));

                // AcceptChanges runs only after UpdateData has succeeded, and it marks every row
                // unchanged. If UpdateData throws, this step is skipped, so the edits stay
                // pending.
                DataObject.DataSet.AcceptChanges();

            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void RestoreRecord()
        {
            
            // No form-specific steps; the base class restores the record.
            base.RestoreRecord();
        }

        /// <summary>
        /// Sets the focused column of every selected FunctionGrid row to a value picked in a
        /// dialog. This runs only when that column allows editing.
        /// </summary>
        private void OnPermissionGridMenuClick(object sender, EventArgs e)
        {
            try
            {
                int i = (this.FunctionGrid.ViewGrid).FocusedRowHandle;
                int[] arr = this.FunctionGrid.ViewGrid.GetSelectedRows();

                string ColumnName = FunctionGrid.CurrentColumnName;

                bool AllowEdit = this.FunctionGrid.ViewGrid.Columns[ColumnName].OptionsColumn.AllowEdit;
                if (AllowEdit)
                {
                    switch (((System.Windows.Forms.ToolStripMenuItem)sender).Name)
                    {
                        case "btn_add_value_column":
                            if (arr.Length > 0)
                            {
                                ArrayList dataRows = new ArrayList();
                                // Negative row handles are skipped, so only real data rows are
                                // collected. When a group row is selected, dataRows can hold fewer
                                // rows than the selection count.
                                for (int k = 0; k < FunctionGrid.ViewGrid.SelectedRowsCount; k++)
                                {
                                    if (arr[k] >= 0)
                                        dataRows.Add(FunctionGrid.ViewGrid.GetDataRow(arr[k]));
                                }
                                GridColumn column = FunctionGrid.ViewGrid.Columns[ColumnName];
                                // The dialog gets the grid column so it can offer a value for that
                                // column. The value is read back from dialog.value.
                                FrmAdd_Value_Column_Permission dialog = new FrmAdd_Value_Column_Permission(GARRERIAMain, column);

                                System.Windows.Forms.DialogResult dialogResult = dialog.ShowDialog();
                                if (dialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    try
                                    {
                                        // BeginUpdate holds grid repaints while rows change.
                                        // EndUpdate sits in finally, so painting resumes even if a
                                        // row assignment throws.
                                        this.FunctionGrid.ViewGrid.BeginUpdate();
                                        for (int j = 0; j < dataRows.Count; j++)
                                        {
                                            DataRow row = (DataRow)dataRows[j];
                                            row[ColumnName] = dialog.value;
                                            // EndEdit commits each row's change at once, so the
                                            // grid shows the new value when updating resumes.
                                            row.EndEdit();
                                        }
                                    }
                                    finally
                                    {
                                        this.FunctionGrid.ViewGrid.EndUpdate();
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // A read-only column gets the localized EP012 error, and no rows are changed.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("ResourceManager", "EP012"));
                }
            }
            catch (Systems.GARRERIAException exc)
            {
                // Only GARRERIAException is caught here and its message is shown. Other exception
                // types pass to the caller.
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Opens the user group editor for the focused row and reloads the user groups in
        /// permissionEditor when the editor returns OK.
        /// </summary>
        private void OnUserGroupEditClick(object sender, EventArgs e)
        {
            try
            {
                ChangedStatus oldStatus = CheckPendingChanges();
                string user_group = string.Empty;

                // With no focused data row, or a negative handle, the editor gets an empty
                // user_group string.
                if (this.userGroupGrid.ViewGrid.FocusedRowHandle >= 0)
                    user_group = this.userGroupGrid.ViewGrid.GetDataRow(this.userGroupGrid.ViewGrid.FocusedRowHandle)["LanguageList"].ToString();

                // The module list from BuildModuleItems is built fresh each time the editor opens.
                FrmDm_User_Group_New_EditDetail dialog = new FrmDm_User_Group_New_EditDetail(GARRERIAMain, null, true, true, null, "", BuildModuleItems(), user_group, "SEC_PERMISSION", "");

                System.Windows.Forms.DialogResult dialogresult = dialog.ShowDialog(this);
                if (dialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The wait dialog covers the reload. The catch block also hides it, so it is
                    // not left on screen when the reload throws.
                    GARRERIAMain.WaitDialogShow("");
                    permissionEditor.ReLoadSecUserGroup();
                    GARRERIAMain.WaitDialogHide();
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds the module choices for the user group editor: filtered entries from
        /// SystemVars["LanguageList"], then the fixed SYS and SHARE modules, then SYS_REPORT when
        /// enabled.
        /// </summary>
        private List<GARRERIA.Base.Classes.ItemCombobox> BuildModuleItems()
        {
            List<GARRERIA.Base.Classes.ItemCombobox> itemcollection = new List<GARRERIA.Base.Classes.ItemCombobox>();
            string[] _languages_select = GARRERIAMain.ProjectID.ToArray();
            // ProjectID values are joined into a pipe-wrapped string. For example, IDs {"1","2"}
            // give "|1|2|".
            string lstLang = "|";
            for (int i = 0; i < _languages_select.Length; i++)
            {
                lstLang = lstLang + _languages_select[i].ToString() + "|";
            }

            string ct = GARRERIAMain.SystemVars["LanguageList"].ToString();

            // LanguageList is a ';'-separated list of key=value entries. Empty pieces, such as
            // those from ";;" or a trailing ';', are skipped.
            string[] languages = ct.Split(';');
            for (int i = 0; i < languages.Length; i++)
            {
                if (languages[i] != string.Empty)
                {
                    string[] keyValue = languages[i].Split('=');
                    string strng_cob = keyValue[0];
                    // An entry with an empty key, such as "=X", is tested as key "3".
                    if (strng_cob.Equals("")) strng_cob = "3";
                    // An entry is added only when InList accepts its key against the pipe-joined
                    // ProjectID string. Its value is the whole entry, not only the key, and its
                    // caption is the localized text for "MN" plus that entry.
                    if ((Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(strng_cob, lstLang)))
                        itemcollection.Add(new ItemCombobox(languages[i], GARRERIAMain.MsgManager.Localize(string.Format("MN{0}", languages[i]))));
                }
            }
            // SYS and SHARE are always added after the filtered entries, so the list is never
            // empty.
            itemcollection.Add(new ItemCombobox(ModuleList.SYS, GARRERIAMain.MsgManager.Localize(string.Format("MN{0}", ModuleList.SYS))));
            itemcollection.Add(new ItemCombobox(ModuleList.SHARE, GARRERIAMain.MsgManager.Localize(string.Format("MN{0}", ModuleList.SHARE))));
            // SYS_REPORT is added only when the BEN_INSPECT_ENABLE system variable is true.
            if (GARRERIAFunctions.GetSystemVarValue(GARRERIAMain.SystemVars, "BEN_INSPECT_ENABLE")) itemcollection.Add(new ItemCombobox(ModuleList.SYS_REPORT, GARRERIAMain.MsgManager.Localize(string.Format("MN{0}", ModuleList.SYS_REPORT))));
            return itemcollection;
        }
    }
}
