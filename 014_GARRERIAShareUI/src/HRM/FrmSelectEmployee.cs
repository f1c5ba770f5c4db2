/*
 * Shows a modal picker of employees for a given view date, with a department tree beside a
 * read-only grid of employees. The constructor stores the date, binds the tree and grid to a
 * Hrm_Employee_Selected data object created in LoadData, and hides the editing toolbar items. The
 * user marks rows by selecting them and using the tstl_chon_tu_luoi menu item, which writes a
 * chosen value into their IsCheck column. On OK, the checked rows are copied into TblResult, and
 * the first one supplies Employee_ID and Employee_Name before the dialog closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System.Data;
using System.Diagnostics;

namespace GARRERIA.ShareUI.HRM
{
    /// <summary>
    /// Class frmselectemployee
    /// </summary>
    public class FrmSelectEmployee : FrmDataList
    {
        #region Fields

        /// <summary>
        /// The HRM employeeselected
        /// </summary>
        private Hrm_Employee_Selected Hrm_EmployeeSelected;

        /// <summary>
        /// The tbl result
        /// </summary>
        private DataTable tblResult;
        /// <summary>
        /// The component
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The BTN ok
        /// </summary>
        private GARRERIAButton btnOK;
        /// <summary>
        /// The BTN cancel
        /// </summary>
        private GARRERIAButton btnCancel;

        /// <summary>
        /// The date view
        /// </summary>
        private DateTime DateView = DateTime.Today;
        /// <summary>
        /// The list employee
        /// </summary>
        private string list_employee = string.Empty;
        /// <summary>
        /// The employee id
        /// </summary>
        private string employee_ID = string.Empty;
        /// <summary>
        /// The employee name
        /// </summary>
        private string employee_Name = string.Empty;
        /// <summary>
        /// The department identifier
        /// </summary>
        private string departmentID = string.Empty;
        /// <summary>
        /// Context menu attached to the grid in the data constructor; its tstl_chon_tu_luoi item
        /// runs the bulk IsCheck assignment.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cos_chon_tu_luoi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tstl_chon_tu_luoi;
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmSelectEmployee"/> class.
        /// </summary>
        public FrmSelectEmployee()
        {
            // Builds only the designer layout; no data object is created and nothing is bound, so
            // the form lists no employees.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmSelectEmployee"/> class.
        /// </summary>
        /// <param name="ftsmain">The ftsmain.</param>
        public FrmSelectEmployee(GARRERIAMain ftsmain, DateTime DateView)
            : base(ftsmain, "HrmEmployeeSelected", ((GARRERIA.ShareBusiness.HR.GARRERIA_HrmConfig)ftsmain.Config).School_Registration_Valid != 0)
        {
            // Stored before LoadData runs below, because LoadData copies it onto the data object
            // before loading.
            this.DateView = DateView;
            // These field names key the department tree (id and parent id) and are read by
            // BindTreeList and FocusedNodeChanged.
            RelTreeListIdField = "Department_ID";
            RelGridIdField = "Department_ID";
            ParentRelGridIdField = "Department_Parent_ID";

            InitializeComponent();

            #region Cấu hình cây hiển thị

            // Any nonzero config value shows the tree; zero hides it.
            ShowTreeList = ((GARRERIA.ShareBusiness.HR.GARRERIA_HrmConfig)ftsmain.Config).ShowTreeList != 0;

            #endregion

            BindTreeList();

            LoadData();

            BindGrid();

            ConfigGrid();

            LoadLayout();

            ConfigTreeList();


            #region Cấu hình show focus node
            // Opens the form with the first root department focused.
            treeList.SetFocusedNode(treeList.Nodes[0]);
            #endregion

            #region Cấu hình không cho phép sửa các bản ghi trên lưới
            // With the grid neither editable nor writable, IsCheck values change through the
            // tstl_chon_tu_luoi menu action rather than by editing a cell.
            grid.ViewGrid.OptionsBehavior.ReadOnly = true;
            grid.ViewGrid.OptionsBehavior.Editable = false;
            #endregion

            #region Form chọn, biến mức độ hiển thị của toolstrip trên mỗi form chọn riêng biệt

            // This is a pick-only form, so the create, edit, delete, choice and list buttons are
            // hidden.
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ErrorListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.WaitingListVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            #endregion
            // Attaches the menu whose item sets IsCheck on the selected rows.
            this.grid.ContextMenuStrip = cos_chon_tu_luoi;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the tbl result.
        /// </summary>
        /// <value>The tbl result.</value>
        public DataTable TblResult
        {
            // Filled by btnOK_Click with copies of the checked rows; a caller reads it after the
            // dialog returns OK.
            get { return tblResult; }
            set { tblResult = value; }
        }

        /// <summary>
        /// Gets the list_employee.
        /// </summary>
        /// <value>The list_employee.</value>
        public string List_Employee
        {
            get { return list_employee; }
        }
        /// <summary>
        /// Gets the employee_ ID.
        /// </summary>
        /// <value>The employee_ ID.</value>
        public string Employee_ID
        {
            // Taken from the first checked row when OK succeeds; it stays empty until then.
            get { return employee_ID; }
        }

        /// <summary>
        /// Gets the employee_ name.
        /// </summary>
        /// <value>The employee_ name.</value>
        public string Employee_Name
        {
            // Comes from the same first checked row as Employee_ID.
            get { return employee_Name; }
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The first call creates the data object and makes it the form's DataObject, and
                // later calls reuse it; either way, DateView is pushed before loading so rows
                // reflect the date given to the constructor.
                if (Hrm_EmployeeSelected == null)
                {
                    DataObject = new Hrm_Employee_Selected(this.GARRERIAMain, true);
                    Hrm_EmployeeSelected = ((Hrm_Employee_Selected)DataObject);
                    Hrm_EmployeeSelected.DateView = DateView;
                    Hrm_EmployeeSelected.LoadData();
                }
                else
                {
                    Hrm_EmployeeSelected.DateView = DateView;
                    Hrm_EmployeeSelected.LoadData();
                }

            }
            catch (Exception ex)
            {
                // Load failures of any type are reported with the full exception text instead of
                // being rethrown, so the form can still open.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Binds the TreeList.
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the tree from the data object's main table, linking each row's Department_ID
            // to its Department_Parent_ID to form the hierarchy.
            TreeList.CreateTreeList(DataObject.DataSet.Tables[DataObject.GetTableName()], RelTreeListIdField, ParentRelGridIdField);

            TreeList.SetTextColumn(DataObject.GetFieldInfo(RelTreeListIdField), true);
            TreeList.SetTextColumn(DataObject.GetFieldInfo(ParentRelGridIdField), true);
            TreeList.SetTextColumn(DataObject.GetFieldInfo("Department_Name"), true);

            TreeList.BindData();
        }

        /// <summary>
        /// Binds the grid.
        /// </summary>
        public override void BindGrid()
        {
            // Columns are configured after the grid is created on the data object's table and
            // before BindData attaches the rows.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), true, false);
            // IsCheck is the marker column that btnOK_Click filters on.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsCheck"));
            // Employee_Sex shows as a lookup combo whose items come from
            // Hr_Employee_Sex.GetEmployeeSexList.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Employee_Sex"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Job_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Position_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PositionGroup_Name"), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("Department_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Parent_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Branch_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Branch_Name"), true, false);

            grid.SetDateColumn(DataObject.GetFieldInfo("Employee_Birthday"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Official_Date"));
            grid.SetDateColumn(DataObject.GetFieldInfo("InProbation_Form"));
            grid.BindData();
        }

        #endregion

        /// <summary>
        /// focus node focused changed
        /// </summary>
        /// <param name="node">node</param>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Cleared first, so an exception below leaves no stale department id from the
                // previous node.
                departmentID = string.Empty;
                base.FocusedNodeChanged(node);
                // Reads the department id from the data row behind the newly focused node.
                departmentID = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();

                // Resizes the row indicator to the grid's current row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the tstl_chon_tu_luoi control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tstl_chon_tu_luoiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative focused handle means no data row is focused, so there is nothing to
                // act on.
                if (grid.ViewGrid.FocusedRowHandle < 0)
                    return;
                string columnName = grid.CurrentColumnName;
                bool isChecked = Convert.ToBoolean(grid.ViewGrid.GetFocusedRowCellValue("IsCheck"));
                
                // Acts only when the click comes from the tstl_chon_tu_luoi item itself.
                if (((ToolStripMenuItem)sender).Name != tstl_chon_tu_luoi.Name)
                    return;
                // Only the IsCheck column may be bulk-set; any other focused column shows an error
                // and stops.
                if (columnName != "IsCheck")
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Label_ColumnMustBeIsCheck", "Trường dữ liệu được chọn phải là trường IsCheck"));
                    return;
                }
                // For example, selected handles {2, 5, 7} produce three DataRows below, which all
                // receive the same value.
                int[] RowChoose = grid.ViewGrid.GetSelectedRows();
                if (RowChoose.Length == 0)
                    return;
                ArrayList lst = new ArrayList();
                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                {
                    // A negative handle does not map to a DataRow, so it is skipped instead of
                    // being passed to GetDataRow.
                    if (RowChoose[i] < 0)
                        continue;
                    // Rows are captured before the value dialog opens, so the update applies to
                    // the selection made at click time.
                    lst.Add(grid.ViewGrid.GetDataRow(RowChoose[i]));
                }

                string name_value = string.Empty;
                // The dialog is built for the focused column, which is IsCheck after the check
                // above, and supplies the value to write.
                FrmAdd_Value_Column frmAdd_Value_Column = new FrmAdd_Value_Column(GARRERIAMain, grid.ViewGrid.Columns[columnName]);

                DialogResult resdialog = frmAdd_Value_Column.ShowDialog();
                // If the dialog closes with anything but OK, the rows stay unchanged.
                if (frmAdd_Value_Column.DialogResult != DialogResult.OK)
                    return;
                GARRERIAMain.WaitDialogShow(null, null, 0, 40);
                Stopwatch sw = new Stopwatch();
                try
                {
                    sw.Start();

                    try
                    {
                        // Suspends view refreshes during the batch; the finally block resumes them
                        // even when an assignment throws.
                        grid.ViewGrid.BeginUpdate();

                        for (int i = 0; i < lst.Count; i++)
                        {
                            DataRow row = (DataRow)lst[i];
                            // For example, choosing true here marks every captured row, so
                            // btnOK_Click will return all of them.
                            row[columnName] = frmAdd_Value_Column.value;
                            row.EndEdit();
                        }
                    }
                    finally
                    {
                        grid.ViewGrid.EndUpdate();
                    }

                    GARRERIAMain.WaitDialogHide();
                    sw.Stop();
                }
                catch (Exception ex)
                {
                    // A failure during the update closes the wait dialog and shows the message
                    // instead of propagating.
                    GARRERIAMain.WaitDialogHide();
                    sw.Stop();
                    GARRERIAMessageBox.ShowInfoMessage(ex.Message);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked rows are collected in the table's row order; that order decides which
                // row supplies Employee_ID below.
                DataRow[] rows = ((Hrm_Employee_Selected)DataObject).DataTable.Select("IsCheck = true");
                // Empties the previous result table before a new one replaces it.
                if (tblResult != null)
                    tblResult.Clear();

                // CopyToDataTable throws when given no rows, so an empty selection uses an empty
                // Clone that keeps the schema.
                tblResult = rows.Length > 0 ? rows.CopyToDataTable() : ((Hrm_Employee_Selected)DataObject).DataTable.Clone();
                // With nothing checked, an error is shown and DialogResult stays unset, so the
                // dialog remains open.
                if (tblResult.Rows.Count <= 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Label_PleaseChoiceAtLeastOne", "Hãy chọn ít nhất một bản ghi"));
                    return;
                }
                else
                {
                    // For example, if rows A, B and C are listed and only B and C are checked,
                    // TblResult holds B and C, and Employee_ID and Employee_Name come from B.
                    employee_ID = tblResult.Rows[0]["Employee_ID"].ToString();
                    employee_Name = tblResult.Rows[0]["Employee_Name"].ToString();

                    // Setting DialogResult on a modal form closes it and returns OK to the caller
                    // of ShowDialog.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the modal form with Cancel and leaves TblResult and the employee fields
                // as they were.
                DialogResult = DialogResult.Cancel;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu, when called from
            // Dispose rather than from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectEmployee));
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cos_chon_tu_luoi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tstl_chon_tu_luoi = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.cos_chon_tu_luoi.SuspendLayout();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(2, 74);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(641, 99);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(853, 109);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnCancel);
            this.palBottom.Controls.Add(this.btnOK);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 555);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(209, 51);
            // 
            // palRight
            // 
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(209, 555);
            // 
            // splitRight
            // 
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(5, 555);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(14, 8);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 33);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(113, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 33);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cos_chon_tu_luoi
            // 
            this.cos_chon_tu_luoi.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cos_chon_tu_luoi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.tstl_chon_tu_luoi});
            this.cos_chon_tu_luoi.Name = "cosSelect";
            this.cos_chon_tu_luoi.Size = new System.Drawing.Size(183, 34);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(179, 6);
            // 
            // tstl_chon_tu_luoi
            // 
            this.tstl_chon_tu_luoi.Image = ((System.Drawing.Image)(resources.GetObject("tstl_chon_tu_luoi.Image")));
            this.tstl_chon_tu_luoi.Name = "tstl_chon_tu_luoi";
            this.tstl_chon_tu_luoi.Size = new System.Drawing.Size(182, 32);
            this.tstl_chon_tu_luoi.Text = "&Chọn";
            this.tstl_chon_tu_luoi.Click += new System.EventHandler(this.tstl_chon_tu_luoiToolStripMenuItem_Click);
            // 
            // FrmSelectEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 606);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmSelectEmployee";
            this.Text = "Chọn nhân viên";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.cos_chon_tu_luoi.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
