/*
 * A DevExpress grid form for listing and editing one employee's politics-level rows of a given
 * type. Each constructor stores the employee id, level type, optional column permissions and, in
 * the workflow variant, a JSON key and step id. It then runs ConfigGrid, LoadLayout and LoadData
 * in that order. LoadData fills the shared DataObject from the database or from a saved JSON
 * snapshot. BindGrid sets each column's editor and hooks ShowingEditor, which blocks edits on
 * columns the permission list doesn't allow. ShowingEditor also lets only one row at a time carry
 * the WORK_FLOW_TYPE flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Utils;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using System.Linq;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Politics_Level_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject. It stays null until the first LoadData call creates it, and
        /// every later LoadData call reuses it.
        /// </summary>
        public Hr_Employee_Politics_Level mHr_Employee_Politics_Level = null;
        bool m_isdlg = false;
        /// <summary>
        /// When null, ShowingEditor applies no column restrictions and LoadData always loads from
        /// the database, never from JSON.
        /// </summary>
        private List<UserPermission> ListPermission;
        private System.ComponentModel.IContainer components;
        public FrmHr_Employee_Politics_Level_EditList()
        {
            InitializeComponent();
        }
        string _employee_id_active = string.Empty;
        string _politics_level_type_active = string.Empty;
        /// <summary>
        /// Constructor that can open as a dialog or not. The form name gets the level type as a
        /// suffix before LoadLayout runs, so forms for different level types carry different names.
        /// </summary>
        public FrmHr_Employee_Politics_Level_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, string _politics_level_type, List<UserPermission> listPermission = null)
            : base(ftsmain, isdlg)
        {
            _employee_id_active = employee_id;
            _politics_level_type_active = _politics_level_type;
            m_isdlg = isdlg;
            // An explicit null leaves ListPermission at its default null rather than overwriting
            // it.
            if (listPermission != null) { ListPermission = listPermission; }
            InitializeComponent();
            this.Name = this.Name + "_" + _politics_level_type_active;
            base.ShowTextFooter = false;
            base.ShowGroupPanel = true;
            // When not a dialog, the toolbar is cut down to Save-and-Close, with plain Save
            // disabled.
            if (!isdlg)
            {
                this.ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.SaveEnable = false;
                this.ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            ConfigGrid();
            LoadLayout();
            LoadData();
            // These column settings run after LoadData, so they assume the grid already has the
            // WORK_FLOW_TYPE and color-code columns. The flag column is hidden, pinned left and
            // unsortable, and the two color-code columns become read-only.
            this.grid.ViewGrid.Columns[Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.grid.ViewGrid.Columns[Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD].Visible = false;
            this.grid.ViewGrid.Columns[Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;

            this.grid.ViewGrid.Columns[Hr_Sal_Color_Code.COLOR_CODE_FIELD].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Sal_Color_Code.COLOR_CODE_NAME_FIELD].OptionsColumn.AllowEdit = false;
        }
        int step_id_active = 0;
        /// <summary>
        /// Workflow constructor. It leaves the toolbar as it is, and its fr_key_Json and step_id
        /// choose whether LoadData reads a JSON snapshot.
        /// </summary>
        public FrmHr_Employee_Politics_Level_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string fr_key_Json, string employeeID, string _politics_level_type, List<UserPermission> listPermission = null, int step_id = 0) : base(ftsmain)
        {
            fr_key_Json_active = fr_key_Json;
            _employee_id_active = employeeID;
            _politics_level_type_active = _politics_level_type;
            ListPermission = listPermission;
            step_id_active = step_id;
            InitializeComponent();
            this.Name = this.Name + "_" + _politics_level_type_active;
            base.ShowTextFooter = false;
            base.ShowGroupPanel = true;
            ConfigGrid();
            LoadLayout();

            LoadData();
        }
        #region Process Data
        public override void LoadData()
        {
            // On the first call LoadData only creates the data object and loads no rows. Filters
            // and loading happen on the following calls.
            if (mHr_Employee_Politics_Level == null)
            {
                DataObject = new Hr_Employee_Politics_Level(GARRERIAMain, true);
                mHr_Employee_Politics_Level = (Hr_Employee_Politics_Level)DataObject;
            }
            else
            {
                // Employee, level type and step are set before any load, so both the database path
                // and the JSON path see the same filters.
                mHr_Employee_Politics_Level.EMPLOYEE_ID = _employee_id_active;
                mHr_Employee_Politics_Level.Politics_level_type = _politics_level_type_active;
                mHr_Employee_Politics_Level.Step_ID = step_id_active;
                // With no permission list, FrKeyJson is never set and the rows always come from
                // the database.
                if (ListPermission == null) { DataObject.LoadData(); }
                else
                {
                    mHr_Employee_Politics_Level.FrKeyJson = fr_key_Json_active;
                    mHr_Employee_Politics_Level.IsLoadFromJsonData = false;
                    // An empty key means no snapshot exists, so the database is read. Otherwise
                    // the JSON record for this key and step is loaded and copied into DataObject
                    // in place of database rows.
                    if (fr_key_Json_active == string.Empty)
                    {
                        DataObject.LoadData();
                    }
                    else
                    {
                        GARRERIA.HRMBusiness.Common.Json_Data dt = new GARRERIA.HRMBusiness.Common.Json_Data(this.GARRERIAMain, false);
                        dt.LoadDataByMasterFrKey(fr_key_Json_active, step_id_active);
                        dt.LoadJsonDataToObjectBase(DataObject);
                    }
                }
            }
        }
        /// <summary>
        /// Set only by the workflow constructor; it stays empty for the dialog constructor.
        /// </summary>
        string fr_key_Json_active = string.Empty;
        public override void BindGrid()
        {
            // The grid is built from the data object's current DataSet and table, so LoadData must
            // have filled DataObject first.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD), CheckStyles.Standard);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.COLOR_CODE_FIELD), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.COLOR_CODE_NAME_FIELD), Hr_Politics_Level_Type.GetPoliticsLevelType(this.GARRERIAMain));

            // These two combos read their item lists from the extra STEP_NAME_TEMP and RANK_SALARY
            // tables in the same DataSet, so those tables must exist there.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("STEP_NAME_TEMP"), DataObject.DataSet.Tables["STEP_NAME_TEMP"], "STEP_NAME", "STEP_NAME_TEMP", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Salscale_Rank_Personal_Progressive_Mod.RANK_ID_FIELD), DataObject.DataSet.Tables["RANK_SALARY"], "RANK_NAME1", Hr_Salscale_Rank_Personal_Progressive_Mod.RANK_ID_FIELD, ComboComType.NameOnly, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.CHANGE_DATE_FIELD), "", "");


            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.CHANGE_AMOUNT_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.CHANGE_AMOUNT_PERCENT_FIELD), false, false);


            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.SCALE_AMOUNT_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.SCALE_VALUE_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.COEFFICIENTS_COLLECTIVE_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.COEFFICIENTS_RANK_FIELD), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.COEFFICIENTS_GRADE_FIELD), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.COEFFCIENT_DATE_FIELD), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Sal_Color_Code.EFFECT_DATE_FIELD), "", "");

            // The ShowingEditor handler is attached once the columns are bound.
            grid.BindData();
            ((GridView)this.grid.ViewGrid).ShowingEditor += new CancelEventHandler(gridview_ShowingEditor);
        }
        #endregion

        #region Process function
        /// <summary>
        /// Writes the edited value into the focused row right away, then ends the binding edit and
        /// the DataObject edit. This way the underlying table holds the value before focus moves
        /// on. Only GARRERIAException is caught here; other exceptions propagate.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridColumn col = gridview.FocusedColumn;
                int i = gridview.FocusedRowHandle;
                grid.SetValue(i, col.FieldName, e.Value);
                grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                DataObject.EndEdit();
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }
        /// <summary>
        /// The first event only records its row. A later check on that same row clears the flag in
        /// every table row. For example, the first event on row 2 sets preeRowIndex to 2, and a
        /// second check on row 2 resets all rows to false.
        /// </summary>
        public void CheckBoxChanged(object sender, GridCheckBoxChangeEventArgs e)
        {
            try
            {
                if (e.Col.Name == Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD)
                {
                    bool selectedValue = e.Checkedit.Checked;
                    if (preeRowIndex == -1)
                    {
                        preeRowIndex = e.Row;
                    }
                    else if (preeRowIndex == e.Row && selectedValue == true)
                    {
                        foreach (DataRow dr in mHr_Employee_Politics_Level.DataTable.Rows)
                        {
                            dr[Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD] = false;
                        }
                        preeRowIndex = e.Row;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// -1 means CheckBoxChanged has not yet recorded a row.
        /// </summary>
        int preeRowIndex = -1;
        /// <summary>
        /// Runs before any cell editor opens. It enforces column permissions first and then handles
        /// the single-select flag column.
        /// </summary>
        private void gridview_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (sender as GridView);
            GridColumn col = view.FocusedColumn;
            int _rowHandle = view.FocusedRowHandle;

            if (ListPermission != null)
            {
                // Uses the first permission entry for this table. If none matches, every column
                // stays editable.
                var get_Permission = ListPermission.Where(ca => ca.TableName == DataObject.TableName).FirstOrDefault();
                if (get_Permission != null)
                {
                    if (!get_Permission.ListColumnEdit.Contains(col.FieldName))
                    {
                        // Reports the blocked table and column and cancels, so the editor never
                        // opens.
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetString("ColumnPermissionErrorMssage"), DataObject.TableName, col.FieldName));
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // A click on the flag cell clears the flag in every row and sets it on the focused
            // row. Cancelling keeps the checkbox editor from opening, so a click always selects
            // instead of toggling. For example, if row 1 is flagged, clicking row 3 leaves only
            // row 3 flagged.
            if (view.FocusedColumn.FieldName == Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD)
            {
                foreach (DataRow dr in mHr_Employee_Politics_Level.DataTable.Rows)
                {
                    dr[Hr_Sal_Color_Code.WORK_FLOW_TYPE_FIELD] = false;
                }

                ((GridView)this.grid.ViewGrid).SetRowCellValue(_rowHandle, col.FieldName, true);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Marks all rows deleted and saves at once. No confirmation is asked and the deletion is
        /// not held until a later save.
        /// </summary>
        public void DeleteAllRecord()
        {
            mHr_Employee_Politics_Level.DeleteAll();
            mHr_Employee_Politics_Level.UpdateData();
        }
        /// <summary>
        /// GARRERIAException from the base save goes to the exception manager instead of reaching
        /// the caller. Other exception types still propagate.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Picks the detail form type for a table name through the shared HRM lookup.
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// EndEdit runs first so that a cell still being edited counts toward HasChanged.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            this.EndEdit();
            if (this.DataObject.HasChanged())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: sizes of the grid group, split and top panel, DPI scaling, the default
        /// form name and the title text.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(800, 640);
            this.split.Size = new System.Drawing.Size(800, 659);
            this.groupTop.Size = new System.Drawing.Size(800, 19);
            // 
            // FrmHr_Employee_Politics_Level_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 678);
            this.Name = "FrmHr_Employee_Politics_Level_EditList";
            this.Text = "Bảng thống kê khen thưởng - kỷ luật {0}";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
