/*
 * Lists vehicle records in a grid and works in two ways: as a normal management list whose edit
 * action opens FrmHr_Vm_Vehicle_EditDetail, or as a picker (is_select) that hides editing tools
 * and closes with the focused row in row_select. Each constructor fills the grid columns from
 * DataObject, then configures the grid and loads the saved layout. LoadData creates one
 * Hr_Vm_Vehicle on its first call and caches it in objHr_Vm_Vehicle, so later calls reload that
 * same object instead of replacing the grid's source.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.VM;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.VM
{
    public class FrmHr_Vm_Vehicle_List : FrmDataList
    {
        /// <summary>
        /// True when the form is opened as a picker; it changes LoadData, ShowFormEditor, SelectRow
        /// and the toolbar.
        /// </summary>
        public bool is_select = false;
        /// <summary>
        /// Start and end of the time window handed to the data object when a picker reloads.
        /// </summary>
        public DateTime time_start;
        public DateTime time_end;
        /// <summary>
        /// Cached data object; null until the first non-View LoadData call creates it.
        /// </summary>
        private Hr_Vm_Vehicle objHr_Vm_Vehicle = null;
        /// <summary>
        /// Row chosen in picker mode, read by the caller after the form closes; stays null if
        /// nothing was focused.
        /// </summary>
        public DataRow row_select = null;
        private System.ComponentModel.IContainer components;

        public FrmHr_Vm_Vehicle_List()
        {
            InitializeComponent();
        }

        public FrmHr_Vm_Vehicle_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Quản lý xe")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            base.LoadLayout();
            this.LoadData();
        }

        public FrmHr_Vm_Vehicle_List(GARRERIAMain ftsmain, bool _is_select, DateTime _time_start, DateTime _time_end)
            : base(ftsmain, "Quản lý xe")
        {
            // Set before the grid is built so the picker flag is already in place when later calls
            // check it.
            is_select = _is_select;
            time_start = _time_start;
            time_end = _time_end;
            InitializeComponent();
            this.MdiParent = Resources.MainFormHolder.MainForm;
            // Gives the picker instance a name different from the plain "FrmHr_Vm_Vehicle_List"
            // set in InitializeComponent.
            this.Name = string.Concat(this.Name, "FrmHr_Vm_Vehicle_List");
            this.BindGrid();
            this.ConfigGrid();
            base.LoadLayout();
            this.LoadData();
        }

        public FrmHr_Vm_Vehicle_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            // Clears any filter value before the grid is bound.
            base.FilterValue = string.Empty;
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            base.LoadLayout();
        }

        public override void LoadData()
        {
            // Tải dữ liệu
            if (is_select)
            {
                // First load creates the picker data object; a later load copies the picker flag
                // and time window onto the cached object and reloads it.
                if (objHr_Vm_Vehicle == null)
                {
                    DataObject = new Hr_Vm_Vehicle(GARRERIAMain, isSelect: true);
                    objHr_Vm_Vehicle = (Hr_Vm_Vehicle)DataObject;
                }
                else
                {
                    objHr_Vm_Vehicle.is_select = true;
                    objHr_Vm_Vehicle.time_start = time_start;
                    objHr_Vm_Vehicle.time_end = time_end;
                    objHr_Vm_Vehicle.LoadData();
                }
            }
            else if (Mode == FormMode.View)
            {
                // View mode builds a fresh object over the supplied DataSet and TableName and does
                // not cache it.
                base.DataObject = new Hr_Vm_Vehicle(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                if (objHr_Vm_Vehicle == null)
                {
                    base.DataObject = new Hr_Vm_Vehicle(GARRERIAMain, isSelect: false);
                    objHr_Vm_Vehicle = (Hr_Vm_Vehicle)DataObject;
                }
                else
                {
                    objHr_Vm_Vehicle.LoadData();
                }
            }
        }

        public override void BindGrid()
        {
            // Bind dữ liệu vào Grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // BindGrid reads DataObject, so a data object must exist before this runs.
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), editable: false, visible: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("vehicle_code"), visible: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("vehicle_name"), visible: true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("qty"));
            grid.SetTextColumn(DataObject.GetFieldInfo("departure_time"), visible: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("license_plate"), visible: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("arrival_time"), visible: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("origin"), visible: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("destination"), visible: true);
            // Employee and department cells are check-list combos that store IDs and show
            // iFullName or name, so the DataSet must hold the hr_emp_item and fw_group tables.
            grid.SetComboCheckList(DataObject.GetFieldInfo("employee_id"), DataObject.DataSet.Tables["hr_emp_item"], "ID",
                "iFullName", ComboComType.NameOnly, true);
            grid.SetComboCheckList(DataObject.GetFieldInfo("department_id"), DataObject.DataSet.Tables["fw_group"], "ID",
                "name", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("driver_name"), visible: true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_picked_up"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("is_sent"));
            grid.SetTextColumn(DataObject.GetFieldInfo("notes"), visible: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("description"), visible: true);
            grid.BindData();
            // Attached after BindData so cell styling applies to the bound view.
            grid.ViewGrid.RowCellStyle += viewGrid_RowCellStyle;
        }

        public override void ShowFormEditor(bool flgnew)
        {
            // In picker mode the edit action picks the focused row instead of opening the editor.
            if (is_select)
            {
                SelectRow();
            }
            else
            {
                base.ShowFormEditor(flgnew);
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The editor gets this form as its owner, can move between records and receives the
            // current Condition.
            frmDataEditDetail = new FrmHr_Vm_Vehicle_EditDetail(base.GARRERIAMain, this, isnew, allowNavigate: true, id, Condition);
        }

        protected override void SelectRow()
        {
            if (is_select)
            {
                // GetDataRow returns null when no data row is focused, for example on an empty
                // grid.
                row_select = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);

                if (row_select == null)
                {
                    // Setting DialogResult closes a form shown with ShowDialog; No tells the
                    // caller nothing was picked.
                    DialogResult = DialogResult.No;
                    return;
                }
                DialogResult = DialogResult.Yes;
            }
            else
            {
                base.SelectRow();
            }
        }

        private void viewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles belong to non-data rows such as group rows, so only real
                // records are styled.
                if (e.RowHandle >= 0)
                {
                    switch (e.Column.FieldName)
                    {
                        case "description":
                            // A non-empty description shades the cell grey so rows with notes
                            // stand out.
                            if (e.CellValue.ToString() != string.Empty)
                            {
                                e.Appearance.BackColor = Functions.String2Color("#a4a8b4");
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the exception manager instead of escaping the draw event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Dictionary edit forms are resolved through the HRM lookup by table name.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // A picker only chooses rows, so every create, edit, delete and choice button is
            // hidden after the base layout loads.
            if (is_select)
            {
                base.ToolBar.NewVisible = BarItemVisibility.Never;
                base.ToolBar.EditVisible = BarItemVisibility.Never;
                base.ToolBar.DeleteVisible = BarItemVisibility.Never;
                base.ToolBar.ChangeIDVisible = BarItemVisibility.Never;
                base.ToolBar.EditListVisible = BarItemVisibility.Never;
                base.ToolBar.ChoiceVisible = BarItemVisibility.Never;
            }
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Set after the base layout so ID and vehicle_code always lead, whatever order was
            // saved.
            grid.ViewGrid.Columns["ID"].VisibleIndex = 0;
            grid.ViewGrid.Columns["vehicle_code"].VisibleIndex = 1;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base form disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: sizes and positions the inherited toolbar, panels and splitters and sets
        /// the window title.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1041, 29);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(1041, 425);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1041, 6);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Location = new System.Drawing.Point(0, 460);
            this.palBottom.Size = new System.Drawing.Size(1041, 200);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(909, 29);
            this.palRight.Size = new System.Drawing.Size(150, 425);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(903, 29);
            this.splitRight.Size = new System.Drawing.Size(6, 425);
            // 
            // FrmHr_Vm_Vehicle_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 660);
            this.Name = "FrmHr_Vm_Vehicle_List";
            this.Text = "Quản lý xe";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
