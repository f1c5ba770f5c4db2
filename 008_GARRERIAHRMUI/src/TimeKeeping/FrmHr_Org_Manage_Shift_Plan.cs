/*
 * A WinForms screen that edits shift plan rows in a DevExpress grid, built on the FrmDataEditList
 * base form. The constructor builds the controls, loads the Hr_Org_Manage_Shift_Plan data object,
 * configures and lays out the grid, then hides the grid's filter and group panels. BindGrid builds
 * the columns from the field names held in the labels' Tag values. LoadLayout decides which of
 * those columns can be edited. GridTextBoxLookup opens a department or employee lookup, depending
 * on the column being edited.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareUI.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Org_Manage_Shift_Plan : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object stored in base.DataObject. It stays null until the
        /// first LoadData call, and BindGrid reads it for the shift-code table.
        /// </summary>
        private Hr_Org_Manage_Shift_Plan _objData;
        public FrmHr_Org_Manage_Shift_Plan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here: BindGrid reads DataObject and _objData, so the grid cannot be
        /// bound until LoadData has run.
        /// </summary>
        public FrmHr_Org_Manage_Shift_Plan(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            SetControls();
            LoadData();
            ConfigGrid();
            ShowContextMenu = false;
            ShowTextFooter = true;
            LoadLayout();
            // The panels are brought to the front one after another, so groupGrid ends up on top
            // of groupBox.
            groupBox.BringToFront();
            groupGrid.BringToFront();
            // These three settings hide the filter panel, the auto-filter row and the group panel,
            // so the user cannot filter or group the grid.
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
        }
        #region Data Binding & Events

        /// <summary>
        ///  Load dữ liệu mở khởi đầu khi mở màn hình 
        /// check datobject nếu null thì khởi tạo mới
        /// </summary>
        public override void LoadData()
        {
            // On the first call the data object is created, with true passed to its constructor.
            // On later calls the existing object reloads itself, so the grid keeps working against
            // the same instance.
            if (_objData == null)
            {
                // Lưu _objData xuống DataObject
                base.DataObject = new Hr_Org_Manage_Shift_Plan(base.GARRERIAMain, true);
                _objData = (Hr_Org_Manage_Shift_Plan)base.DataObject;
            }
            else
            {
                _objData.LoadData();
            }
        }

        /// <summary>
        /// bind data vào grid
        /// </summary>
        public override void BindGrid() // binding data source
        {

            // The column setup below looks up each column's field info by the field name stored in
            // a label's Tag, so each label Tag must match a field of the data table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(lblDepartmentCode.Tag.ToString()), true, true);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(lbldDepartmentName.Tag.ToString()));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(lblEmployeeCode.Tag.ToString()), true, true);
            grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(lblEmployeeName.Tag.ToString()));
            grid.SetTextColumn(base.DataObject.GetFieldInfo(lblJobTitleCode.Tag.ToString()), true, true);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(lblDatePlan.Tag.ToString()), true, true);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(lblShiftDate.Tag.ToString()), true, true);
            // Shift codes are chosen from a check list filled from the Ms_CA_Work table and keyed
            // by CA_Work_Code. Only the names are shown in the list.
            grid.SetComboCheckList(base.DataObject.GetFieldInfo(lblMs_CA_Work_CodeList.Tag.ToString()), _objData.DataSet.Tables[DataTablePartial.Ms_CA_Work_Table], "CA_Work_Code", lblMs_CA_Work_CodeList.Tag.ToString(), GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(lblIS_MANUAL.Tag.ToString()), true, true);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(lblPlanType.Tag.ToString()), true, true);
            grid.BindData();
        }
        /// <summary>
        /// Runs after the base layout has been applied. It then fixes per-column editing: job title
        /// and employee code stay editable, while plan date, shift date and the manual flag are
        /// read-only.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[lblJobTitleCode.Tag.ToString()].OptionsColumn.AllowEdit = true;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[lblDatePlan.Tag.ToString()].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[lblShiftDate.Tag.ToString()].OptionsColumn.AllowEdit = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[lblEmployeeCode.Tag.ToString()].OptionsColumn.AllowEdit = true;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).Columns[lblIS_MANUAL.Tag.ToString()].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        ///  Bắt sự kiện validate khi thoát ra khỏi cell data 
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
        }
        /// <summary>
        /// Only the department-name and employee-name columns open a lookup. Edits in any other
        /// column do nothing here.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before it is compared, so a match needs the label
                // Tags to be upper-case.
                string fNam = ncol.FieldName.ToUpper();
                if (fNam == lbldDepartmentName.Tag.ToString())
                {
                    // The department code column is passed in both arrays, so choosing a department
                    // acts on the department code of the same row.
                    base.ProcessLookupColumn(gr, textbox, Hr_lkp_Department_TableAdapter.ID, "", nrow, ncol, new string[] { lblDepartmentCode.Tag.ToString() }, new string[] { lblDepartmentCode.Tag.ToString() });
                }
                else if (fNam == lblEmployeeName.Tag.ToString())//Call Search Code
                {
                    // The employee lookup uses a tree, and the same four columns are passed in
                    // both arrays. These are job title, plan date, shift date and the manual flag,
                    // so the employee choice acts on those columns of the same row.
                    base.ProcessLookupColumnTree(gr, textbox, Hr_lkp_Employee_TableAdapter.ID, "", nrow, ncol, new string[] { lblJobTitleCode.Tag.ToString(), lblDatePlan.Tag.ToString(), lblShiftDate.Tag.ToString(), lblIS_MANUAL.Tag.ToString() }, new string[] { lblJobTitleCode.Tag.ToString(), lblDatePlan.Tag.ToString(), lblShiftDate.Tag.ToString(), lblIS_MANUAL.Tag.ToString() });
                }
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException has to be caught before the general Exception. Both kinds go
                // to the same exception manager, so a lookup failure never escapes the grid event.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The table name is passed on to GetTypeDic, which picks the list form type for that
        /// table.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// The layout stacks a 40-pixel groupBox at the top, with groupGrid starting right below it
        /// at y = 40.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTop).BeginInit();
            this.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 40);
            this.groupGrid.Size = new Size(744, 372);
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Dock = DockStyle.None;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(744, 40);
            this.split.Size = new System.Drawing.Size(744, 400);
            this.groupTop.Size = new System.Drawing.Size(744, 400);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 423);
            this.Name = "FrmHr_Org_Department";
            this.Text = "FrmHr_Org_Department";
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.groupBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTop).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
