/*
 * Shows user and employee records from Sec_User in a grid so the caller can pick rows, and returns
 * them as a DataTable. The constructor loads the data and adds an Int16 "selected" column that
 * defaults to 0. It then builds the grid columns and pre-ticks rows whose employee code appears in
 * a pipe-separated input string. Pressing the execute button copies the ticked rows (or, in
 * single-select mode, the focused row) into TblResult and closes with OK. A context-menu command
 * writes one value into the current column of all selected rows, and ticked cells are painted red.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.Common
{
    public class FrmSelectEmployeeUser : FrmDataEditList
    {
        /// <summary>
        /// Holds the same object as DataObject once LoadData has run the first time. SetSelectedRow
        /// and btnEnter_Click read its DataTable directly.
        /// </summary>
        private Sec_User _user;
        /// <summary>
        /// Pipe-separated employee codes to pre-tick, e.g. "E01|E02|". Empty entries are dropped
        /// before matching.
        /// </summary>
        private string strSelectedRow = string.Empty;
        private IContainer components;
        private ContextMenuStrip contextMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MenuItemChangedValue;
        private GARRERIAButton btnEnter;
        private GARRERIAButton btnCancer;
        /// <summary>
        /// Decides both whether the grid allows multi-row selection and whether the result is the
        /// ticked rows or only the focused row.
        /// </summary>
        private bool IsMultiSelect;
        /// <summary>
        /// Stays null until the execute button completes successfully. Cancel leaves it unchanged.
        /// </summary>
        private DataTable _tblResult;

        /// <summary>
        /// Only builds the controls and loads no data, so _user stays null and the grid is not
        /// configured.
        /// </summary>
        public FrmSelectEmployeeUser()
        {
            InitializeComponent();
        }

        public FrmSelectEmployeeUser(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end,
            string selectedRow = "", bool isMultiSelect = true) :
            base(ftsmain)
        {
            // Order matters in the steps below. LoadData must create DataObject before
            // SetGridConfig adds the Selected column to its table. BindGrid needs that column for
            // its check column, and SetSelectedRow writes into it.
            strSelectedRow = string.Empty;
            strSelectedRow = selectedRow;
            IsMultiSelect = isMultiSelect;
            InitializeComponent();
            ConfigGrid();
            LoadLayout();
            LoadData();
            SetGridConfig();
            BindGrid();
            SetSelectedRow();
            // Only the Selected column is made editable, so the user can tick rows while the other
            // columns keep their edit setting.
            grid.ViewGrid.Columns[DataSum_HR_EMP_USER_PayEntry.sSelected].OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Read by the caller after the dialog returns OK. It has the same schema as the loaded
        /// table.
        /// </summary>
        public DataTable TblResult
        {
            get { return _tblResult; }
            set { _tblResult = value; }
        }

        void SetGridConfig()
        {
            DataColumn column;
            // Resolves to System.Int16. The default of 0 starts every existing row unticked.
            // Adding the column a second time would throw, because the name already exists in the
            // table.
            column = new DataColumn(DataSum_HR_EMP_USER_PayEntry.sSelected, Type.GetType("System." + DbType.Int16.ToString()));
            column.DefaultValue = 0;
            DataObject.DataTable.Columns.Add(column);
        }

        public override void LoadData()
        {
            // The first call creates the Sec_User object and stores it in both DataObject and
            // _user. Later calls reload that same object instead of replacing it.
            if (_user == null)
            {
                DataObject = new Sec_User(GARRERIAMain);
                _user = (Sec_User)DataObject;
            }
            else
            {
                _user.LoadData();
            }
        }

        void SetSelectedRow()
        {
            // Trace: "A01|B02|" splits into "A01" and "B02", and every row whose trimmed employee
            // code equals one of them gets Selected = 1. Items themselves are not trimmed, and the
            // match is case-sensitive. A duplicate code simply sets 1 again.
            if (strSelectedRow != string.Empty)
            {
                string selectedRow = strSelectedRow;
                char[] separator = "|".ToArray();
                foreach (string item in selectedRow.Split(separator).Where(t => t != string.Empty).ToList())
                {
                    foreach (DataRow _row in _user.DataTable.Rows)
                    {
                        if (_row[DataSum_HR_EMP_USER_PayEntry.sEmployeeCode].ToString().Trim() == item)
                        {
                            _row[DataSum_HR_EMP_USER_PayEntry.sSelected] = 1;
                            _row.EndEdit();
                        }
                    }
                }
            }
        }
        
        public void BindGrid()
        {
            
            // Column definitions below are applied to the grid built from DataObject's own DataSet
            // and table. BindData is called only after all of them are set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckHeaderColumn(GARRERIAMain.FieldManager.GetFieldInfo(DataObject.DataTable.TableName, DataSum_HR_EMP_USER_PayEntry.sSelected, DbType.Int32, false));
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.sEmployeeCode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.sFullName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.sUserCode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.sUserName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.sInfoTax), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SHRPositionCode), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.sInActive));
            
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SHRPositionName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SGenderFlag), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SInsMaternityFlag));
            grid.SetDateColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SPregnancyDue), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SPregnancyDueA), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SHRPositionOrder), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SHRDepartmentCode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SHRDepartmentName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DataSum_HR_EMP_USER_PayEntry.SHRDepartmentOrder), false, false);
            
            
            grid.BindData();
            // set mau cho cac dong
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ContextMenuStrip = contextMenu;
            // Sets a 60-pixel header row so the headers have room to wrap.
            grid.ViewGrid.ColumnPanelRowHeight = 60;
            base.ShowContextMenu = true;

            base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // Every column is set read-only here. The context-menu command later checks AllowEdit
            // and refuses any column left in this state.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.OptionsColumn.AllowEdit = false;
            }
            // When multi-select is not requested, the grid keeps its existing selection setting.
            if (IsMultiSelect)
            {
                grid.ViewGrid.OptionsSelection.MultiSelect = true;
            }
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows, so they get no colour.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.Equals(DataSum_HR_EMP_USER_PayEntry.sSelected))
                    {
                        // Convert.ToInt16 throws on DBNull. The catch below passes that to the
                        // exception manager instead of breaking painting.
                        int NumG = Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, DataSum_HR_EMP_USER_PayEntry.sSelected));
                        if (NumG > 0) { e.Appearance.BackColor = Color.Red; }
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Always reports no pending changes, since ticks are only a selection and not data to
        /// save.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            return ChangedStatus.None;
        }

        private void MenuItemChangedValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus, selection and column are captured before the prompt form opens and can
                // change them.
                int rowIndex = grid.ViewGrid.FocusedRowHandle;
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                string column = grid.CurrentColumnName;
                bool allowChange = grid.ViewGrid.Columns[column].OptionsColumn.AllowEdit;

                // The edit-permission check runs before anything changes. EndEdit commits any
                // value still open in a cell editor.
                CheckSecurityBussiess(DataAction.EditAction);
                EndEdit();

                if (allowChange)
                {
                    // A focused data row is required even though the new value is applied to all
                    // selected rows.
                    if (rowIndex >= 0)
                    {
                        GridColumn gridColumn = grid.ViewGrid.Columns[column];

                        FrmAdd_Value_Column_Permission f = new FrmAdd_Value_Column_Permission(GARRERIAMain, gridColumn);

                        DialogResult result = f.ShowDialog();

                        if (f.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                // Handles are turned into DataRows before any write, so the loop
                                // still targets the rows that were selected if the view reorders
                                // after a change. Negative handles are skipped.
                                ArrayList arrRows = new ArrayList();
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (selectedRows[i] >= 0)
                                    {
                                        int result2 = arrRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                                    }
                                }
                                // EndUpdate sits in the finally block so the view is unlocked and
                                // repainted once, even if a write throws.
                                grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < arrRows.Count; i++)
                                {
                                    DataRow _row = (DataRow)arrRows[i];
                                    _row[column] = f.value;
                                    _row.EndEdit();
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
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIALanguageConst.MESSAGE,
                        "SELECTED_COLUMN_NOT_PERMISSION_EDIT"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // Saves each menu item except separators through GridManager under this form's Name.
            // With the separator at index 0 and the change-value item at index 1, only index 1 is
            // saved.
            base.SaveLayout(ftsmain);
            if (contextMenu != null)
            {
                ToolStripItem item;
                for (int i = 0; i < contextMenu.Items.Count; i++)
                {
                    if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        item = contextMenu.Items[i];
                        GARRERIAMain.GridManager.SetGridContextMenu(Name,
                            GARRERIALanguageConst.GRIDSTRIP, item.Name, true, item.Available, item.Width,
                            item.ImageIndex, 0, false, false, false, GARRERIALanguageConst.MENUITEM, "");
                    }
                }
            }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsMultiSelect)
                {
                    // The filter picks rows with a tick. CopyToDataTable throws on an empty array,
                    // so Clone supplies an empty table with the same schema instead.
                    DataRow[] selectedRows = _user.DataTable.Select("Selected > 0");
                    TblResult = selectedRows.Length > 0 ? selectedRows.CopyToDataTable() : _user.DataTable.Clone();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // With no focused row, an error is shown and the dialog stays open with
                    // TblResult unchanged.
                    if (grid.ViewGrid.FocusedRowHandle < 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(LanguageConst.FORM_VISM131,
                            LanguageConst.MESSAGE_BOXP_SELECT_UNITINFO));
                    }
                    else
                    {
                        DataRow _row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                        // Clone copies only the schema. ImportRow then copies the focused row into
                        // it.
                        TblResult = _user.DataTable.Clone();
                        TblResult.ImportRow(_row);
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
            finally
            {
                // The wait dialog is hidden on every path, including errors.
                GARRERIAMain.WaitDialogHide();
            }
        }

        private void btnCancer_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes with Cancel and leaves TblResult as it was.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex) { GARRERIAMessageBox.ShowErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Frees the designer container, which owns the context menu, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the context menu with a separator and the change-value item, and places the
        /// execute and cancel buttons in groupTop.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectEmployeeUser));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemChangedValue = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEnter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancer = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(5, 65);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.groupGrid.Size = new System.Drawing.Size(1879, 617);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(748, -5);
            this.groupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.groupBox.Size = new System.Drawing.Size(94, 60);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.split.Size = new System.Drawing.Size(948, 60);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnEnter);
            this.groupTop.Controls.Add(this.btnCancer);
            this.groupTop.Margin = new System.Windows.Forms.Padding(5, 60, 5, 0);
            this.groupTop.Size = new System.Drawing.Size(1879, 60);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.MenuItemChangedValue});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(200, 32);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // MenuItemChangedValue
            // 
            this.MenuItemChangedValue.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemChangedValue.Image")));
            this.MenuItemChangedValue.Name = "MenuItemChangedValue";
            this.MenuItemChangedValue.Size = new System.Drawing.Size(199, 26);
            this.MenuItemChangedValue.Text = "Thay đổi giá trị";
            this.MenuItemChangedValue.Click += new System.EventHandler(this.MenuItemChangedValue_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Appearance.Options.UseTextOptions = true;
            this.btnEnter.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnEnter.HelpText = "";
            this.btnEnter.Location = new System.Drawing.Point(432, 16);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(4);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(155, 41);
            this.btnEnter.TabIndex = 80;
            this.btnEnter.Text = "Execute";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnCancer
            // 
            this.btnCancer.Appearance.Options.UseTextOptions = true;
            this.btnCancer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCancer.HelpText = "";
            this.btnCancer.Location = new System.Drawing.Point(594, 16);
            this.btnCancer.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancer.Name = "btnCancer";
            this.btnCancer.Size = new System.Drawing.Size(155, 41);
            this.btnCancer.TabIndex = 81;
            this.btnCancer.Text = "Cancer";
            this.btnCancer.Click += new System.EventHandler(this.btnCancer_Click);
            // 
            // FrmSelectEmployeeUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1908, 695);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmSelectEmployeeUser";
            this.Text = "Choose information";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
