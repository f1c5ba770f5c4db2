/*
 * Sets up the employee info edit list: which toolbar buttons and context menu show, which grid
 * columns can be edited, the header height, and which dictionary forms open for a given table
 * name. Users can write one value into a column across every selected row through a dialog, and
 * can add a row by typing text and pressing Enter. Saving the layout also stores the context menu
 * item settings. Two validation handlers on lookup controls commit the binding edit and, for the
 * employee type control, reload the employee type table, filtered by organisation when that option
 * is on.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI.HRM;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_EditList : FrmDataEditList
    {
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The grid gets this form's context menu, so the later ShowContextMenu flag and the
            // separator test in SaveLayout both work on the same menu.
            grid.ContextMenuStrip = contextMenu;
            base.LoadLayout(ftsmain);
            this.ShowContextMenu = Convert.ToBoolean(Convert.ToInt32("1"));
            this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)Convert.ToInt32("1");
            this.ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Convert.ToInt32("1");
            this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)Convert.ToInt32("1");
            this.ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Convert.ToInt32("0");
            this.ToolBar.ConfigVisible = (DevExpress.XtraBars.BarItemVisibility)Convert.ToInt32("1");
            // These eight columns are set editable, and ApplyValueToSelectedRows checks exactly
            // this AllowEdit flag before it writes a bulk value.
            this.grid.ViewGrid.Columns["Collective_Code"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
            this.grid.ViewGrid.Columns["Grade"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
            this.grid.ViewGrid.Columns["Shift_Group"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
            this.grid.ViewGrid.Columns["Shift_Code"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
            this.grid.ViewGrid.Columns["OT_Day"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
            this.grid.ViewGrid.Columns["OT_Night"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
            this.grid.ViewGrid.Columns["Promotion_Date"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
            this.grid.ViewGrid.Columns["Promotion_Effect_Date"].OptionsColumn.AllowEdit = Convert.ToBoolean(Convert.ToInt32("1"));
        }

        protected override void LayoutGrid()
        {
            // The header height is set after the base layout has run.
            base.LayoutGrid();
            // set height header
            grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt16("25");
        }

        public override Type GetFrmDicList(string tablename)
        {
            // The list form type comes from the shared dictionary mapper, while
            // GetFrmDicEditDetail below uses the HRM mapper for the edit form.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Writes one value, chosen in FrmAdd_Value_Column, into the current column of every
        /// selected data row.
        /// </summary>
        private void ApplyValueToSelectedRows(object sender, EventArgs e)
        {
            try
            {
                int rowHandle = grid.ViewGrid.FocusedRowHandle;
                int[] indices = grid.ViewGrid.GetSelectedRows();
                string columnName = grid.CurrentColumnName;
                bool boolAllowEdit = grid.ViewGrid.Columns[columnName].OptionsColumn.AllowEdit;
                // The edit permission check and the ending of pending edits both happen before
                // anything is shown or changed.
                CheckSecurityBussiess(DataAction.EditAction);
                this.EndEdit();

                if (boolAllowEdit)
                {
                    GridColumn column = grid.ViewGrid.Columns[columnName];
                    FrmAdd_Value_Column frm;
                    // A negative focused handle means no data row has focus, so no dialog opens
                    // and nothing is written.
                    if (rowHandle >= 0)
                    {
                        frm = new FrmAdd_Value_Column(GARRERIAMain, column);
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                // Selected handles become DataRow objects before any write, so the
                                // writes target fixed rows rather than view positions.
                                System.Collections.ArrayList selectedRows = new System.Collections.ArrayList();
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    // Negative handles, such as DevExpress group rows, are
                                    // skipped. Selecting two data rows and one group row sets the
                                    // value on two rows.
                                    if (indices[i] >= 0)
                                        selectedRows.Add(grid.ViewGrid.GetDataRow(indices[i]));
                                }
                                // BeginUpdate holds view updates during the loop, and the finally
                                // block makes sure EndUpdate runs even if a write throws.
                                grid.ViewGrid.BeginUpdate();
                                for (int j = 0; j < selectedRows.Count; j++)
                                {
                                    DataRow rowItem = (DataRow)selectedRows[j];
                                    rowItem[columnName] = frm.value;
                                    rowItem.EndEdit();
                                }
                            }
                            finally
                            {
                                grid.ViewGrid.EndUpdate();
                            }
                        }
                    }
                }
                else
                {
                    // The current column is not editable, so a localized error is shown and no row
                    // changes.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SYS0003", "SYST0020"));
                }
            }
            catch (Exception ex)
            {
                // Any failure is passed on to the caller instead of being shown here.
                throw ex;
            }
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // After the base layout is saved, each context menu item that is not a separator is
            // stored under this form's name and the "MenuStrip1" key, with its name, availability,
            // width and image index.
            base.SaveLayout(ftsmain);
            if (contextMenu != null)
            {
                ToolStripItem ts;
                for (int i = 0; i < contextMenu.Items.Count; i++)
                {
                    if (grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        ts = contextMenu.Items[i];
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, "MenuStrip1", ts.Name, Convert.ToBoolean(Convert.ToInt32("1")), ts.Available, ts.Width, ts.ImageIndex, Convert.ToInt32("0"), Convert.ToBoolean(Convert.ToInt32("1")), Convert.ToBoolean(Convert.ToInt32("1")),
                            Convert.ToBoolean(Convert.ToInt32("1")), "FrmFilter", "");
                    }
                }
            }
        }

        private void OnNewRowKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter with text that is not blank after trimming adds a row; the trimmed
                // text is what gets passed on.
                if (e.KeyCode == Keys.Enter && !string.IsNullOrEmpty(newRowEdit.EditValue.ToString().Trim()))
                {
                    // Column filters are cleared before the row is added, so the grid is
                    // unfiltered afterwards.
                    grid.ViewGrid.ClearColumnsFilter();
                    AddNewRowToGrid(newRowEdit.EditValue.ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box and not passed on.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs after a name or ID lookup control validates: the lookup is processed and, if the
        /// value changed, the bound edit is committed.
        /// </summary>
        private void OnLookupValidated(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();

                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // This assists in the Data Binding events so the actual data object in cache is updated.
                    this.BindingContext[employeeInfoView.DataSet].EndCurrentEdit();
                    // Both names are upper-cased, so the control name match ignores case.
                    if (((Control)sender).Name.ToUpper() == "txtEMPLOYEE_TYPE".ToUpper())
                    {
                        // This path restricts types by organisation only when the ID differs from
                        // filterKeyword. OnCodeValidated uses the same test.
                        if (GARRERIAMain.isSelect_Pos_By_Org && identityCombo.txtID.EditValue.ToString().Length > 0 && identityCombo.txtID.EditValue.ToString() != filterKeyword)
                        {
                            // Loads the employee types linked to organisations whose ORG_CODE
                            // contains the ID. For example, an ID of "HN" matches "HN01". Single
                            // quotes in the ID are doubled, so O'Neil becomes O''Neil inside the
                            // SQL literal.
                            DataTable DTEmp_Type = GARRERIAMain.TableManager.LoadTableByFilter(employeeInfoView.DataSet, "Hr_Emp_Type", "SELECT CAST(Hr_Office_PLUS.Emp_Type as int) as Emp_Type, CAST(Hr_EmpType.Emp_Type_Name as nvarchar(250)) as Emp_Type_Name FROM Hr_Office_PLUS inner join Hr_EmpType " +
                                                                                    "ON Hr_Office_PLUS.Emp_Type = Hr_EmpType.Emp_Type WHERE " +
                                                                                    "ORG_CODE like N'%" + identityCombo.txtID.EditValue.ToString().Replace("'", "''") + "%' order by Emp_Type");
                        }
                        else
                        {
                            // Without an organisation restriction, every employee type is loaded,
                            // ordered by its integer code.
                            DataTable DTEmp_Type = GARRERIAMain.TableManager.LoadTableByFilter(employeeInfoView.DataSet, "Hr_Emp_Type", "SELECT CAST(Emp_Type as int) as Emp_Type, CAST(Emp_Type_Name as nvarchar(250)) as Emp_Type_Name FROM Hr_EmpType order by Emp_Type");
                        }
                    }
                }
            }
            catch (GARRERIAException garreriaEx)
            {
                // GARRERIAException is caught before the general handler, and both go to the
                // central exception manager instead of reaching the validation caller.
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as OnLookupValidated, but it starts with ProcessMa and clears the comboCom
        /// value before the employee type list is reloaded.
        /// </summary>
        private void OnCodeValidated(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();

                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // This assists in the Data Binding events so the actual data object in cache is updated.
                    this.BindingContext[employeeInfoView.DataSet].EndCurrentEdit();
                    if (((Control)sender).Name.ToUpper() == "txtEMPLOYEE_TYPE".ToUpper())
                    {
                        // The combo value is emptied as soon as the employee type changes, before
                        // the new type list loads.
                        comboCom.ComboBox.EditValue = string.Empty;
                        if (GARRERIAMain.isSelect_Pos_By_Org && identityCombo.txtID.EditValue.ToString().Length > 0 && identityCombo.txtID.EditValue.ToString() != filterKeyword)
                        {
                            // This uses the same organisation-filtered query and quote doubling as
                            // the lookup handler, so both validation paths fill Hr_Emp_Type the
                            // same way.
                            DataTable DTEmp_Type = GARRERIAMain.TableManager.LoadTableByFilter(employeeInfoView.DataSet, "Hr_Emp_Type", "SELECT CAST(Hr_Office_PLUS.Emp_Type as int) as Emp_Type, CAST(Hr_EmpType.Emp_Type_Name as nvarchar(250)) as Emp_Type_Name FROM Hr_Office_PLUS inner join Hr_EmpType " +
                                                                                    "ON Hr_Office_PLUS.Emp_Type = Hr_EmpType.Emp_Type WHERE " +
                                                                                    "ORG_CODE like N'%" + identityCombo.txtID.EditValue.ToString().Replace("'", "''") + "%' order by Emp_Type");
                        }
                        else
                        {
                            // This is the unrestricted branch, which loads all employee types.
                            DataTable DTEmp_Type = GARRERIAMain.TableManager.LoadTableByFilter(employeeInfoView.DataSet, "Hr_Emp_Type", "SELECT CAST(Emp_Type as int) as Emp_Type, CAST(Emp_Type_Name as nvarchar(250)) as Emp_Type_Name FROM Hr_EmpType order by Emp_Type");
                        }
                    }
                }
            }
            catch (GARRERIAException garreriaEx)
            {
                // Exceptions are handled the same way as in OnLookupValidated.
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
