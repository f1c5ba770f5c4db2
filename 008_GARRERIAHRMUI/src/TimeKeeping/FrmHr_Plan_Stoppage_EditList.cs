/*
 * Shows planned stoppage records for a date range, with a tree of shifts grouped by organization
 * above a grid of stoppage rows. The constructor seeds the period combo and both date editors with
 * today, then builds the tree and grid. Choosing a period or pressing refresh copies the editor
 * dates into the business object, reloads it and rebinds the grid. The view-employees button opens
 * a selection dialog and merges each selected row into the data table, matching on employee code,
 * shift and work date. LoadData must have set mHr_Plan_Stoppage before LoadParam or the merge run,
 * since both read it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Plan_Stoppage_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject, assigned only in LoadData; LoadParam and the employee merge
        /// work through it.
        /// </summary>
        public GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage mHr_Plan_Stoppage;
        private IContainer components;
        private GARRERIASingleComboCom cbReportPeriod;
        /// <summary>
        /// _DayStart and _DayEnd change only when a period is chosen in the combo. The
        /// view-employees dialog receives these values, while refresh reads the date editors, so
        /// dates typed by hand reach the reload but not the dialog.
        /// </summary>
        private DateTime _DayStart = DateTime.Today;
        private DateTime _DayEnd = DateTime.Today;
        private DateTime _ReportDate = DateTime.Today;
        private GARRERIADateCom dtEndDate;
        private GARRERIADateCom dtStartDate;
        private GARRERIAButton btRefresh;
        private GARRERIAButton btViewEmployees;

        public FrmHr_Plan_Stoppage_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Plan_Stoppage_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            _DayStart = DateTime.Today;
            _DayEnd = DateTime.Today;
            _ReportDate = DateTime.Today;
            // BindTreeList passes these names to CreateTreeList, which builds Hr_Shift nodes with
            // Shift_id as the node field and Organization_id as the parent field.
            RelTreeListIdField = "Shift_id";
            RelGridIdField = "Shift_id";
            ParentRelGridIdField = "Organization_id";
            InitializeComponent();
            // The editors are filled before LoadReportPeriod runs, so they show today even if no
            // period matches.
            dtStartDate.DateTime.EditValue = _DayStart;
            dtEndDate.DateTime.EditValue = _DayEnd;

            // With today as both start and end, the combo keeps the current-month default set in
            // LoadReportPeriod unless some period spans exactly that single day.
            LoadReportPeriod(_DayStart, _DayEnd);

            ShowTreeList = true;
            BindTreeList();
            ConfigTreeList();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            // A node is focused only when the tree has at least one node; indexing Nodes[0] on an
            // empty tree would throw.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);

        }

        public override void LoadData()
        {
            // Builds a fresh business object for the current period; the two empty strings and the
            // true flag are passed through unchanged.
            DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage(GARRERIAMain, _DayStart, _DayEnd, String.Empty, String.Empty, true);
            mHr_Plan_Stoppage = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Plan_Stoppage)DataObject;
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("employee_code"), false, true); //Mã nhân viên
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Name"), true); //Tên nv

            grid.SetTextColumn(DataObject.GetFieldInfo("Name_"), false, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("Shift_id"));
            grid.SetTextColumn(DataObject.GetFieldInfo("shift_name_"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Organization_id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Organization_code"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("organization_name_"), false, true);

            // Stoppage type choices come from the HRM_STOPPAGE table in the same data set, and
            // each choice shows and stores Type_Stoppage.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Type_Stoppage"), DataObject.DataSet.Tables["HRM_STOPPAGE"], "Type_Stoppage", "Type_Stoppage", ComboComType.NameOnly, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("work_date"), string.Empty, string.Empty); //Ngày làm việc
            // Start and end columns show the full timestamp down to seconds, not just the date.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("Start_stoppage"), "MM/dd/yyyy HH:mm:ss"); //Time Start  
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("End_stoppage"), "MM/dd/yyyy HH:mm:ss"); //Time End   
            grid.SetNumberColumn(DataObject.GetFieldInfo("Amout_"), 2);

            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), false, true);
            // Shift_id_stoppage offers the Shift_id values of the HR_PLAN_SHIFT table held in the
            // same data set.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Shift_id_stoppage"), DataObject.DataSet.Tables["HR_PLAN_SHIFT"], "Shift_id", "Shift_id", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Unit_stoppage"), GARRERIA.ShareBusiness.HR.Hr_Unit_Reason_Type.GetHrUnitReasonType_Hours(GARRERIAMain));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Is_local"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Quantity"), false, true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TimeLog"), "MM/dd/yyyy HH:mm:ss");

            grid.BindData();
        }

        public override void BindTreeList()
        {
            // The tree is built from the Hr_Shift table of the loaded data set, so it shows only
            // what the last load returned.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Shift"],
                RelTreeListIdField, ParentRelGridIdField);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_id"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Organization_code"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Name"), false);

            treeList.BindData();
        }

        private void LoadReportPeriod(DateTime st, DateTime et)
        {
            // The index first defaults to the current month, e.g. 2 in March, which assumes the
            // list holds months in calendar order. The loop then picks the first period whose
            // start and end both equal the given values exactly, time part included. If none
            // matches, the month default stays.
            System.Collections.ArrayList myPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbReportPeriod.Set(myPeriod);
            cbReportPeriod.ComboBox.SelectedIndex = DateTime.Today.Month - 1;
            for (int i = 0; i < cbReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod myMonthPeriod = ((ReportPeriod)cbReportPeriod.ComboBox.Properties.Items[i]);
                if (myMonthPeriod.DayStart == st)
                {
                    if (myMonthPeriod.DayEnd == et)
                    {
                        cbReportPeriod.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow row;
                // Field names are compared in upper case, so "Employee_Code" and "employee_code"
                // both take this branch.
                if (ncol.FieldName.ToUpper() == "employee_code".ToUpper())
                {
                    // The employee lookup also copies Shift_id from the chosen Hr_Employee row.
                    // The organization row for that code, as of today, then overwrites Shift_id,
                    // shift_code and Organization_id on the focused row of this form's grid when
                    // one is found.
                    ProcessLookupColumn(gr, textbox, "Hr_Employee", "", nrow, ncol, new string[] { "Shift_id" },
                        new string[] { "Shift_id" });
                    row = GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetRowOrganizationInfo(GARRERIAMain, Convert.ToString(textbox.EditValue), DateTime.Today);
                    if (row != null)
                    {
                        grid.ViewGrid.SetFocusedRowCellValue("Shift_id", row["Shift_id"].ToString());
                        grid.ViewGrid.SetFocusedRowCellValue("shift_code", row["shift_code"].ToString());
                        grid.ViewGrid.SetFocusedRowCellValue("Organization_id", row["Organization_id"].ToString());
                    }
                }
                else if (ncol.FieldName.ToUpper() == "shift_id".ToUpper())
                {
                    // Picking a shift copies its name and code and clears Name and employee_code,
                    // so the row has to be given an employee again after its shift changes.
                    ProcessLookupColumnTree(gr, textbox, "Hr_Shift", "", nrow, ncol, new string[] { "shift_name", "shift_code" },
                        new string[] { "shift_name", "shift_code" });
                    grid.ViewGrid.SetFocusedRowCellValue("Name", "");
                    grid.ViewGrid.SetFocusedRowCellValue("employee_code", "");
                }

            }
            catch (GARRERIAException myException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(myException);
            }
            catch (Exception myException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(myException);
            }


        }

        public override System.Type GetFrmDicList(string tablename)
        {
            // The dictionary list form comes from the shared UI mapping, while the edit-detail
            // form below comes from the HRM mapping.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region Event Control

        private void cbReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                try
                {
                    // The chosen period drives both the stored range and the editors; LoadParam
                    // then reads the editors, so both stay in step.
                    ReportPeriod myPeriod = ((ReportPeriod)cbReportPeriod.ComboBox.SelectedItem);
                    _DayStart = myPeriod.DayStart;
                    _DayEnd = myPeriod.DayEnd;
                    dtStartDate.DateTime.EditValue = _DayStart;
                    dtEndDate.DateTime.EditValue = _DayEnd;
                    LoadParam();
                }
                catch (GARRERIA.Base.Systems.GARRERIAException myException)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(myException);
                }
            }
            catch (GARRERIAException myException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(myException);
            }
        }

        private void LoadParam()
        {
            // UpdateData runs on the current object before its range changes and its data reloads.
            if (mHr_Plan_Stoppage != null)
            {
                mHr_Plan_Stoppage.UpdateData();
            }
            try
            {
                // The range must be set before LoadData, and BindData after it, so the grid shows
                // rows for the new dates.
                mHr_Plan_Stoppage.Start_day = Convert.ToDateTime(dtStartDate.DateTime.EditValue);
                mHr_Plan_Stoppage.End_day = Convert.ToDateTime(dtEndDate.DateTime.EditValue);
                mHr_Plan_Stoppage.LoadData();
                grid.BindData();
            }
            catch (Exception Ex)
            {
                // Reload errors go to the background handler, unlike the lookup and combo errors,
                // which use ProcessException.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(Ex);
            }
        }

        #endregion

        private void btRefresh_Click(object sender, EventArgs e)
        {
            // Reloads with whatever the date editors hold, which may differ from the period in the
            // combo.
            LoadParam();
        }

        private void btViewEmployees_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog works on the period from the combo and on today as its report date.
                DateTime startDate = _DayStart;
                DateTime endDate = _DayEnd;
                DateTime reportDate = DateTime.Today;

                FrmHr_Plan_Stoppage_List_Employee frmHr_Plan_Stoppage_List_Employee = new FrmHr_Plan_Stoppage_List_Employee(GARRERIAMain, reportDate, startDate, endDate, true);
                if (frmHr_Plan_Stoppage_List_Employee.ShowDialog() == DialogResult.OK)
                {
                    if (frmHr_Plan_Stoppage_List_Employee.tblEmployee != null)
                    {
                        try
                        {
                            // The filter expression names the Select column, so only rows whose
                            // Select value is true are merged.
                            DataRow[] rows = frmHr_Plan_Stoppage_List_Employee.tblEmployee.Select("Select");
                            for (int i = 0; i < rows.Length; i++)
                            {
                                DataRow row = rows[i];
                                // Find needs the table's key to be exactly employee_code, Shift_id
                                // and work_date, in that order. Code and shift are trimmed, while
                                // work_date is matched as given, e.g. ("E01", "S1", 2024-03-05)
                                // finds only a row with that date and no other time.
                                DataRow newrow = mHr_Plan_Stoppage.DataTable.Rows.Find(new object[] { row["employee_code"].ToString().Trim(), row["Shift_id"].ToString().Trim(), row["work_date"] });
                                if (newrow == null)
                                {
                                    // If a row with empty code and shift already exists for that
                                    // work date, the selected employee is not added at all.
                                    DataRow checkrow = mHr_Plan_Stoppage.DataTable.Rows.Find(new object[] { String.Empty, String.Empty, row["work_date"] });
                                    if (checkrow == null)
                                    {
                                        // While the new row is added, the table has no key. The
                                        // line after the copy restores the three-part key, which
                                        // the Find calls above rely on for every later selected
                                        // row.
                                        mHr_Plan_Stoppage.DataTable.PrimaryKey = new DataColumn[0];
                                        // EndEdit follows every copied value, so each assignment
                                        // is committed before the next column.
                                        DataRow rownew = mHr_Plan_Stoppage.AddNew();
                                        foreach (DataColumn col in mHr_Plan_Stoppage.DataTable.Columns)
                                        {
                                            // Note is never copied from the selection. Only
                                            // columns present in both tables are copied, and
                                            // extra dialog columns are ignored.
                                            if (col.ColumnName != "Note")
                                            {
                                                if (frmHr_Plan_Stoppage_List_Employee.tblEmployee.Columns.Contains(col.ColumnName))
                                                {
                                                    rownew[col.ColumnName] = row[col.ColumnName];
                                                    rownew.EndEdit();
                                                }
                                            }
                                        }
                                        mHr_Plan_Stoppage.DataTable.PrimaryKey = new DataColumn[] { mHr_Plan_Stoppage.DataTable.Columns["employee_code"], mHr_Plan_Stoppage.DataTable.Columns["Shift_id"], mHr_Plan_Stoppage.DataTable.Columns["work_date"] };
                                    }
                                }
                                else
                                {
                                    // For a row that already exists, every shared column except
                                    // work_date and Note is overwritten; work_date already matches
                                    // through the key.
                                    foreach (DataColumn col in mHr_Plan_Stoppage.DataTable.Columns)
                                    {
                                        if (col.ColumnName != "work_date" && col.ColumnName != "Note")
                                        {
                                            if (frmHr_Plan_Stoppage_List_Employee.tblEmployee.Columns.Contains(col.ColumnName))
                                            {
                                                newrow[col.ColumnName] = row[col.ColumnName];
                                                newrow.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ExImport)
                        {
                            // An error stops the merge at that row, and rows merged before it
                            // remain in the table.
                            GARRERIAMessageBox.ShowErrorMessage(ExImport.Message);
                        }
                        // This runs after the catch, whether or not the merge failed, and accepts
                        // changes only on the dialog's table; rows added or changed on the form
                        // stay as pending changes.
                        frmHr_Plan_Stoppage_List_Employee.tblEmployee.AcceptChanges();
                    }
                }

            }
            catch (Exception Ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(Ex.Message);
            }
        }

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
        /// Lays out a 46-pixel top strip with the period combo, both date editors, refresh and
        /// view-employees from left to right, the grid below it and a 20-pixel strip at the bottom.
        /// The combo's ComboChange event and both button Click events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Plan_Stoppage_EditList));
            cbReportPeriod = new GARRERIASingleComboCom();
            dtStartDate = new GARRERIADateCom();
            dtEndDate = new GARRERIADateCom();
            btRefresh = new GARRERIAButton();
            btViewEmployees = new GARRERIAButton();
            ((ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            ((ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            SuspendLayout();

            groupGrid.Appearance.BackColor = SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = true;
            groupGrid.Location = new Point(0, 46);
            groupGrid.Size = new Size(1008, 496);

            groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupBox.Location = new Point(0, 542);
            groupBox.Size = new Size(1008, 20);

            split.Size = new Size(5, 496);

            groupTop.Appearance.BackColor = SystemColors.Control;
            groupTop.Appearance.Options.UseBackColor = true;
            groupTop.Controls.Add(btViewEmployees);
            groupTop.Controls.Add(btRefresh);
            groupTop.Controls.Add(dtEndDate);
            groupTop.Controls.Add(dtStartDate);
            groupTop.Controls.Add(cbReportPeriod);
            groupTop.Size = new Size(1008, 46);

            cbReportPeriod.BackColor = Color.Transparent;
            cbReportPeriod.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbReportPeriod.HelpText = "";
            cbReportPeriod.LabelLength = 80;
            cbReportPeriod.LabelText = "";
            cbReportPeriod.Location = new Point(10, 12);
            cbReportPeriod.Name = "cbReportPeriod";
            cbReportPeriod.Size = new Size(260, 21);
            cbReportPeriod.TabIndex = 0;
            cbReportPeriod.Text = "";
            cbReportPeriod.ComboChange += new ComboChangedEventHandler(cbReportPeriod_ComboChange);

            dtStartDate.BackColor = Color.Transparent;
            dtStartDate.DisableBackColor = Color.WhiteSmoke;
            dtStartDate.HelpText = "";
            dtStartDate.IsChanged = false;
            dtStartDate.LabelLength = 60;
            dtStartDate.LabelText = "";
            dtStartDate.Location = new Point(280, 12);
            dtStartDate.Name = "dtStartDate";
            dtStartDate.Size = new Size(170, 21);
            dtStartDate.TabIndex = 1;
            dtStartDate.Text = "";

            dtEndDate.BackColor = Color.Transparent;
            dtEndDate.DisableBackColor = Color.WhiteSmoke;
            dtEndDate.HelpText = "";
            dtEndDate.IsChanged = false;
            dtEndDate.LabelLength = 60;
            dtEndDate.LabelText = "";
            dtEndDate.Location = new Point(460, 12);
            dtEndDate.Name = "dtEndDate";
            dtEndDate.Size = new Size(170, 21);
            dtEndDate.TabIndex = 2;
            dtEndDate.Text = "";

            btRefresh.HelpText = "";
            btRefresh.Location = new Point(640, 11);
            btRefresh.Name = "btRefresh";
            btRefresh.Size = new Size(80, 23);
            btRefresh.TabIndex = 3;
            btRefresh.Text = "";
            btRefresh.Click += new EventHandler(btRefresh_Click);

            btViewEmployees.HelpText = "";
            btViewEmployees.Image = (Image)resources.GetObject("btViewEmployees.Image");
            btViewEmployees.Location = new Point(730, 11);
            btViewEmployees.Name = "btViewEmployees";
            btViewEmployees.Size = new Size(120, 23);
            btViewEmployees.TabIndex = 4;
            btViewEmployees.Text = "";
            btViewEmployees.Click += new EventHandler(btViewEmployees_Click);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1008, 562);
            Name = "FrmHr_Plan_Stoppage_EditList";
            Text = "FrmHr_Plan_Stoppage_EditList";
            ((ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(false);
            ((ISupportInitialize)groupBox).EndInit();
            ((ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
