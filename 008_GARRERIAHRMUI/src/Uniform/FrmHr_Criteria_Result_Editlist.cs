/*
 * Shows and edits an employee's criteria result rows in a grid, backed by a Hr_Criteria_Result
 * data object. The constructors read integer settings for the footer text, then configure and lay
 * out the grid; only the constructor that takes an employee id loads data at once. LoadData
 * creates the data object on its first call and later reloads it for the current employee code,
 * and BindGrid maps its fields to text, combo, date, number and check columns. Cell edits are
 * written to the grid and committed through the binding context and the data object. New records
 * are refused while no employee code is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Uniform;
using GARRERIA.HRMUI.Systems;
using Resources;
namespace GARRERIA.HRMUI.Uniform
{
    public class FrmHr_Criteria_Result_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject; it stays null until the first LoadData
        /// call, and GridValidatingCell calls EndEdit on it.
        /// </summary>
        private Hr_Criteria_Result criteria_Result;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Empty string means no employee is attached; NewRecord checks this before adding a row.
        /// </summary>
        private string employeeCode = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Criteria_Result_Editlist()
        {
            InitializeComponent();
        }

        public FrmHr_Criteria_Result_Editlist(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.employeeCode = string.Empty;
            InitializeComponent();
            // Each constructor reads its own setting key for the footer text; any nonzero value
            // turns it on.
            ShowTextFooter = IntConstants.ReadInt(10124) != 0;
            ConfigGrid();
            LoadLayout();
        }

        public FrmHr_Criteria_Result_Editlist(GARRERIAMain ftsmain, bool showdialog)
            : base(ftsmain, showdialog)
        {
            this.employeeCode = string.Empty;
            InitializeComponent();

            ShowTextFooter = IntConstants.ReadInt(10128) != 0;
            ConfigGrid();
            LoadLayout();
            SetControls();
        }

        public FrmHr_Criteria_Result_Editlist(GARRERIAMain ftsmain, bool showdialog, string _employee_id)
            : base(ftsmain, showdialog)
        {
            this.employeeCode = string.Empty;
            InitializeComponent();

            // Set before LoadData so the data object is created for this employee.
            this.employeeCode = _employee_id;
            ShowTextFooter = IntConstants.ReadInt(10132) != 0;
            ConfigGrid();
            LoadLayout();
            // Only this constructor loads data itself; the others leave it to the caller.
            LoadData();
            SetControls();
        }

        #region Load Data
        /// <summary>
        /// Data Loading
        /// </summary>
        public override void LoadData()
        {
            // The first call creates the data object and keeps a typed copy. Later calls reuse it,
            // setting Employee_id before LoadData so the reload uses the current employeeCode.
            if (this.criteria_Result == null)
            {
                DataObject = new Hr_Criteria_Result(this.GARRERIAMain, this.employeeCode);
                this.criteria_Result = (Hr_Criteria_Result)DataObject;
            }
            else
            {
                this.criteria_Result.Employee_id = this.employeeCode;
                this.criteria_Result.LoadData();
            }
        }

        /// <summary>
        /// Set Controls
        /// </summary>
        public override void SetControls()
        {
        }

        /// <summary>
        /// Bind the grid
        /// </summary>
        public override void BindGrid()
        {
            // The lookup tables named "Criteria", "Time_period" and "Criteria_type_code" must
            // already be in DataObject.DataSet for the combo columns below.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Criteria_id"), false, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Criteria_code"), DataObject.DataSet.Tables["Criteria"], "Criteria_code", "Criteria_code", ComboComType.NameOnly, true);
            // Shows Time_period_code in the list but stores Time_period_id in the row, while the
            // other two combos show and store the same code.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Time_period_id"), DataObject.DataSet.Tables["Time_period"], "Time_period_code", "Time_period_id", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Criteria_type_code"), DataObject.DataSet.Tables["Criteria_type_code"], "Criteria_type_code", "Criteria_type_code", ComboComType.NameOnly, true);

            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Criteria_type_code"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("From_date"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("To_date"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Criteria_value"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Average_point"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsTongHop"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Start_time_period_code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Start_time_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("End_time_period_code"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("End_time_id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Time_period_actual"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Time_period_Planned"), false, false);
            // Runs after every column is configured, so the grid binds with the editors set above.
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                base.LoadLayout(ftsmain);
                // Each toolbar button's visibility comes from an integer setting cast straight to
                // BarItemVisibility.
                ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(9964);
                ToolBar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(9968);
                ToolBar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(9972);
                grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.ReadInt(9976) != 0;
                // Columns are looked up by field name, and each one's AllowEdit comes from its own
                // setting, where nonzero allows editing.
                grid.ViewGrid.Columns["Criteria_code"].OptionsColumn.AllowEdit = IntConstants.ReadInt(9980) != 0;
                grid.ViewGrid.Columns["Time_period_id"].OptionsColumn.AllowEdit = IntConstants.ReadInt(9984) != 0;
                grid.ViewGrid.Columns["Criteria_type_code"].OptionsColumn.AllowEdit = IntConstants.ReadInt(9988) != 0;
                grid.ViewGrid.Columns["Value"].OptionsColumn.AllowEdit = IntConstants.ReadInt(9992) != 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Compared in upper case, so any casing of "Value" opens the lookup.
                if (ncol.FieldName.ToUpper() == "VALUE")
                {
                    // Reloads the Criteria_type_code table, filtered to the current row's criteria
                    // code and type code. Single quotes are doubled so a code such as A'B becomes
                    // 'A''B' and stays one literal in the filter.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet,
                        "Criteria_type_code",
                        "Type_data_code",
                        "Criteria_code = '" + Convert.ToString(grid.GetValue(nrow, "Criteria_code")).Replace("'", "''") + "' and Criteria_type_code = '" + Convert.ToString(grid.GetValue(nrow, "Criteria_type_code")).Replace("'", "''") + "'");
                    // Opens the lookup on the reloaded table and copies its Value column into the
                    // row's Value field.
                    ProcessLookupColumn(gr, textbox, "Criteria_type_code", "", nrow, ncol, new string[] { "Value" }, new string[] { "Value" });
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; any other exception leaves the method.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                var textEdit = gridview.ActiveEditor;
                // A date editor with a Tag, on a focused data row (row handle 0 or more), has its
                // value written and committed here first.
                if (!(gridview.ActiveEditor is LookUpEdit))
                {
                    if (gridview.ActiveEditor is DateEdit && textEdit != null)
                    {
                        if (textEdit.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                                    int rowhandle = gridview.FocusedRowHandle;
                                    grid.SetValue(rowhandle, col.FieldName, e.Value);
                                    this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                                    this.criteria_Result.EndEdit();
                                }
                            }
                        }
                    }
                }

                // Then, whatever the editor type, the edited value is written to the focused cell.
                DevExpress.XtraGrid.Columns.GridColumn col_validatingcell = gridview.FocusedColumn;
                int rowhandle_validatingcell = gridview.FocusedRowHandle;
                grid.SetValue(rowhandle_validatingcell, col_validatingcell.FieldName, e.Value);

                // EndCurrentEdit pushes the pending binding edit into the row before the data
                // object ends its own edit.
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                this.criteria_Result.EndEdit();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void NewRecord()
        {

            // Rows can only be added once the form holds an employee code.
            if (employeeCode != string.Empty)
            {
                base.NewRecord();
            }
            else
            {
                // Shows an error message and adds no row.
                GARRERIAMessageBox.ShowErrorMessage("Nhân viên chưa lưu\nVui lòng lưu và nhập lại");
            }
        }

        public override void UpdateRecord()
        {
            base.UpdateRecord();
            // Sets the result to OK after the base save, so a caller that used ShowDialog receives
            // OK, and setting it on a modal form also closes it.
            this.DialogResult = DialogResult.OK;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list form types come from the shared UI resolver, while edit detail types
            // come from the HRM resolver below.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">true to release managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only when called with disposing true; the base
            // class then handles the rest.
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
        /// Initialize Code automatically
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
            this.groupGrid.Location = new System.Drawing.Point(0, 16);
            this.groupGrid.Size = new System.Drawing.Size(952, 321);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 337);
            this.groupBox.Size = new System.Drawing.Size(962, 0);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(952, 10);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(962, 16);
            // 
            // FrmHr_Criteria_Result_Editlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 370);
            this.Name = "Hr_Criteria_Result";
            this.Text = "Hr_Criteria_Result";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
