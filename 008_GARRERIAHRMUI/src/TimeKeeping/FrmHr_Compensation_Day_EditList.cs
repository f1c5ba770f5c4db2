/*
 * Shows compensation-day records for one reporting period in an editable grid, next to a tree of
 * work places. The constructor stores the employee id and dates in fields, and LoadData turns them
 * into one Hr_Compensation_Day object that backs both the grid and the tree. Binding, period
 * selection and the user layout all run after that load. Choosing a period in the combo copies its
 * bounds into the date boxes and reloads; the Load button reloads from whatever the date boxes
 * hold. Quick add inserts the employees picked in a dialog, and the grid's context menu opens
 * leave registration for the focused employee.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public class FrmHr_Compensation_Day_EditList : FrmDataEditList
	{
		/// <summary>
		/// Null until the first LoadData, which creates it and makes it the same instance as
		/// DataObject; later loads reuse it instead of creating a new one.
		/// </summary>
		public Hr_Compensation_Day mHr_Compensation_Day = null;

        /// <summary>
        /// Holds the date_eff constructor argument, which becomes the data object's Date_Eff; it is
        /// not the period start.
        /// </summary>
        DateTime mReport_Date_Start = DateTime.Today;
        DateTime mReport_Date_End = DateTime.Today;
        /// <summary>
        /// reportOptionTwo and reportPeriodDate hold the period start and end; the period combo
        /// updates them, but the Load button reads the date boxes instead.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        DateTime reportPeriodDate = DateTime.Today;

        /// <summary>
        /// Employee id passed in by the caller; LoadData hands it to the data object as
        /// Employee_ID.
        /// </summary>
        string recipientFilter = string.Empty;
        /// <summary>
        /// Nothing in this class assigns it anything but empty; it is copied to the data object
        /// before a reload and before a new row is added.
        /// </summary>
        public string mEmployee_Name = string.Empty;

        #region "Windows Form Designer"

        private System.ComponentModel.IContainer components;
		GARRERIASingleComboCom cbxMonth;
        GARRERIADateCom dtbStart;
        GARRERIADateCom dtbEnd;
        GARRERIAButton cmdLoad;
        GARRERIAButton cmdEmployee;
        GARRERIADateCom dtbDate_Eff;
        private Panel panel1;
        private ContextMenuStrip mnuListContext;
        private ToolStripMenuItem mnuReg;
        #endregion

        #region "Event Methods"

		/// <summary>
		/// Only builds the controls: it loads no data, binds nothing and leaves every field at its
		/// default.
		/// </summary>
		public FrmHr_Compensation_Day_EditList()
		{			
			InitializeComponent();    	
		}

        /// <summary>
        /// The order matters: the fields are filled before LoadData, and the grid and tree are
        /// bound only after the data exists.
        /// </summary>
        public FrmHr_Compensation_Day_EditList(GARRERIAMain ftsmain, string employee_id, DateTime date_eff, DateTime start_date, DateTime end_date) : base(ftsmain)
        {
            mReport_Date_Start = DateTime.Today;
            mReport_Date_End = DateTime.Today;
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            recipientFilter = string.Empty;
            mEmployee_Name = string.Empty;

            // Points the base form's tree and grid relation settings at the work-place location id
            // and its parent field, before any binding happens.
            RelTreeListIdField = Hr_Work_Place.LOCATION_ID_FIELD;
            RelGridIdField = Hr_Work_Place.LOCATION_ID_FIELD;
            ParentRelGridIdField = Hr_Work_Place.Location_Parent_FIELD;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // These assignments must come before LoadData, because the first load passes them to
            // the data object's constructor.
            recipientFilter = employee_id;

            reportOptionTwo = start_date;
            reportPeriodDate = end_date;
            mReport_Date_Start = date_eff;

            // Attaches the context menu so that right-clicking a grid row offers leave
            // registration.
            grid.ContextMenuStrip = mnuListContext;
            LoadData();

            dtbStart.DateTime.EditValue = reportOptionTwo;
            dtbEnd.DateTime.EditValue = reportPeriodDate;
            // The registration date box starts at today; it does not show the date_eff argument,
            // which only reaches the data object.
            dtbDate_Eff.DateTime.EditValue = DateTime.Today;

            // Selects the combo entry whose bounds equal the given period; if none matches, the
            // current month's entry stays selected.
            LoadMonth(reportOptionTwo, reportPeriodDate);

            ShowTreeList = true;
            // BindTreeList reads the work-place table from DataObject's DataSet, so it only works
            // after LoadData has run.
            BindTreeList();
            ShowTextFooter = true;
            ShowContextMenu = false;
            ConfigTreeList();

            ConfigGrid();

            // Focuses the first root node only when the tree has any nodes, so an empty tree is
            // left alone.
            if (treeList.Nodes.Count > 0)
            {
                int FocusIndex = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            // display user layout
            LoadLayout();
        }

		#endregion
		#region "Overridable methods"

        /// <summary>
        /// Creates the data object with the current filter and dates on the first call. Later calls
        /// write the same fields onto the existing object and reload it. Employee_Name is only
        /// passed on the reload path.
        /// </summary>
        public override void LoadData()
        {
            if (mHr_Compensation_Day == null)
            {
                DataObject = new Hr_Compensation_Day(GARRERIAMain, recipientFilter, mReport_Date_Start, reportOptionTwo, reportPeriodDate);
                mHr_Compensation_Day = (Hr_Compensation_Day)DataObject;
            }
            else
            {
                mHr_Compensation_Day.Employee_ID = recipientFilter;
                mHr_Compensation_Day.Date_Eff = mReport_Date_Start;
                mHr_Compensation_Day.Start_Date = reportOptionTwo;
                mHr_Compensation_Day.End_Date = reportPeriodDate;
                mHr_Compensation_Day.Employee_Name = mEmployee_Name;
                mHr_Compensation_Day.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid columns from the loaded DataSet. The group, title, SGare and
        /// working-time-type combos take their options from tables inside that DataSet, so the data
        /// object must have loaded those tables.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Field định dạng chuẩn.

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.COMPENTATION_ID_FIELD), true, false);
            // Employee id is a lookup column; GridTextBoxLookup handles the lookup when it is
            // edited.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.EMPLOYEE_ID_FIELD), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.DESCRIPTION_FIELD), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.LOCATION_ID_FIELD), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.DEPARTMENT_ID_FIELD), true, false);

            // Uses the work-place parent field name, so the compensation table must carry that
            // column for the grid to show it.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Work_Place.Location_Parent_FIELD), true, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.GROUP_ID_FIELD), DataObject.DataSet.Tables[Hr_Compensation_Day.HR_GROUP_TABLE]
                                , Hr_Group.GROUP_ID_FIELD, Hr_Compensation_Day.GROUP_ID_FIELD, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.TITLE_ID_FIELD), DataObject.DataSet.Tables[Hr_Compensation_Day.HR_TITLE_TABLE]
                                , Hr_Title.TITLE_ID_FIELD, Hr_Compensation_Day.TITLE_ID_FIELD, ComboComType.NameOnly, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.SGare_ID_FIELD), DataObject.DataSet.Tables[Hr_Compensation_Day.HR_SGare_TABLE]
                                , Hr_SGare.SGare_ID_FIELD, Hr_Compensation_Day.SGare_ID_FIELD, ComboComType.NameOnly, false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.WORKINGTIMETYPE_ID_FIELD), DataObject.DataSet.Tables[Hr_Compensation_Day.HR_WORKINGTIMETYPE_TABLE]
                                , Hr_Compensation_Day.WORKINGTIMETYPE_ID_FIELD, Hr_Compensation_Day.WORKINGTIMETYPE_ID_FIELD, ComboComType.NameOnly, false);

            // Workday-type options come from a separate query, not from the loaded DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Workday_Type.WORKDAY_TYPE_ID_FIELD), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));

            // Field định dạng Date.            
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.DATE_EFF_FIELD), "", "");

            // Compensation value is shown with 2 decimals, for example 1.5 appears as 1.50.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.COMPENSATION_VALUE_FIELD), 2);
            // VALUE_1 and VALUE_2 use the opposite flag pair from the other text columns.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.VALUE_1_FIELD), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Compensation_Day.VALUE_2_FIELD), false, true);

            // bind data
            grid.BindData();
        }

        /// <summary>
        /// Builds the tree from the work-place table, nesting each row under the row whose location
        /// id equals its parent field.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Work_Place.TABLE_NAME], Hr_Work_Place.LOCATION_ID_FIELD, Hr_Work_Place.Location_Parent_FIELD);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Work_Place.LOCATION_ID_FIELD), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Work_Place.Location_Parent_FIELD), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Work_Place.DESCRIPTION_FIELD), true);
            treeList.BindData();
        }

        /// <summary>
        /// Runs after the base layout, so these settings override it. The tall 50 px header row
        /// leaves room for the captions that GridColumnHeaderCustomDraw wraps. Every field listed
        /// below must exist as a grid column, because each one is looked up by name.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            grid.ViewGrid.ColumnPanelRowHeight = 50;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.TITLE_ID_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.SGare_ID_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.WORKINGTIMETYPE_ID_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.GROUP_ID_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.LOCATION_ID_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.DEPARTMENT_ID_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Work_Place.Location_Parent_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.DESCRIPTION_FIELD].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Compensation_Day.VALUE_2_FIELD].OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Adds a row only when the data object exists and Check_Dulicate returns true; otherwise
        /// it does nothing.
        /// </summary>
        public void New_Row()
        {
            if (mHr_Compensation_Day != null)
            {
                if (mHr_Compensation_Day.Check_Dulicate())
                {
                    mHr_Compensation_Day.Employee_Name = mEmployee_Name;
                    DataRow addrow = mHr_Compensation_Day.AddNew();
                }
            }
        }

        /// <summary>
        /// Fills the combo with report periods and selects today's month minus one by default, for
        /// example index 6 in July; this assumes the list is ordered by month. It then selects the
        /// first entry whose DayStart and DayEnd both equal the given dates exactly, time of day
        /// included, so a date carrying a time never matches.
        /// </summary>
        private void LoadMonth(DateTime DateStart, DateTime DateEnd)
        {
            System.Collections.ArrayList al = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
            cbxMonth.Set(al);
            cbxMonth.ComboBox.SelectedIndex = DateTime.Today.Month - 1;
            for (int i = 0; i < cbxMonth.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)cbxMonth.ComboBox.Properties.Items[i];

                if (rp.DayStart == DateStart)
                {
                    if (rp.DayEnd == DateEnd)
                    {
                        cbxMonth.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before the comparison, so the constant must be
                // upper case for a match.
                if (ncol.FieldName.ToUpper() == Hr_Compensation_Day.EMPLOYEE_ID_FIELD)
                {
                    // Looks up the employee table by employee id and copies the description column
                    // back into the edited row.
                    bool rowChosen = ProcessLookupColumn(gr, textbox, Hr_Employee.TABLE_NAME, Hr_Employee.EMPLOYEE_ID_FIELD, nrow, ncol, new string[] { Hr_Compensation_Day.DESCRIPTION_FIELD }, new string[] { Hr_Compensation_Day.DESCRIPTION_FIELD });
                }
            }
            catch (GARRERIAException garreriaException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return;
            }
        }

        /// <summary>
        /// Finds the dictionary list form for a table name through the shared UI lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Finds the dictionary edit-detail form for a table name through the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Wraps every header's text and colours three headers: the effective date in blue italic,
        /// workday type in bold yellow, and compensation value in bold green.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                    if (e.Column.FieldName == Hr_Compensation_Day.DATE_EFF_FIELD)
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                    }
                    else if (e.Column.FieldName == Hr_Workday_Type.WORKDAY_TYPE_ID_FIELD)
                    {
                        e.Appearance.ForeColor = Color.Yellow;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == Hr_Compensation_Day.COMPENSATION_VALUE_FIELD)
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        #region "Event Methods"

        /// <summary>
        /// Copies the chosen period into the fields and the date boxes, then reloads through the
        /// Load handler, which reads the boxes just set. Only GARRERIAException is caught here.
        /// </summary>
        private void cbxMonth_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod rptp = (ReportPeriod)cbxMonth.ComboBox.SelectedItem;
                reportOptionTwo = rptp.DayStart;
                reportPeriodDate = rptp.DayEnd;

                dtbStart.DateTime.EditValue = reportOptionTwo;
                dtbEnd.DateTime.EditValue = reportPeriodDate;

                cmdLoad_Click(null, null);
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        /// <summary>
        /// UpdateData is called on the existing object before the dates change and the rows are
        /// reloaded. The dates come from the date boxes, not the fields, so dates typed in by hand
        /// take effect while reportOptionTwo and reportPeriodDate stay as they were.
        /// </summary>
        private void cmdLoad_Click(object sender, EventArgs e)
        {
            if (mHr_Compensation_Day != null)
            {
                mHr_Compensation_Day.UpdateData();
            }
            try
            {
                mHr_Compensation_Day.Start_Date = Convert.ToDateTime(dtbStart.DateTime.EditValue);
                mHr_Compensation_Day.End_Date = Convert.ToDateTime(dtbEnd.DateTime.EditValue);
                this.mHr_Compensation_Day.LoadData();
                grid.BindData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// The designer wires this to the Load button's Click event; it only forwards to
        /// cmdLoad_Click.
        /// </summary>
        private void cmdReg_Click(object sender, EventArgs e)
        {
            cmdLoad_Click(null, null);
        }

        /// <summary>
        /// Requires a registration date; without one nothing happens. After the picker dialog
        /// returns OK, unselected rows are deleted and AcceptChanges drops them, so the row count
        /// is the number selected. For example, 5 listed with 2 ticked leaves 3 deleted and a Count
        /// of 2. The insert runs only when that count is above zero, and the error text from the
        /// data object is appended to the failure message.
        /// </summary>
        private void cmdEmployee_Click(object sender, EventArgs e)
        {
            string var_data = String.Empty;
            if (dtbDate_Eff.DateTime.EditValue != null)
            {
                if (dtbDate_Eff.DateTime.EditValue != DBNull.Value)
                {
                    DateTime date_eff = Convert.ToDateTime(dtbDate_Eff.DateTime.EditValue);
                    FrmHr_Compensation_List_Em frm = new FrmHr_Compensation_List_Em(GARRERIAMain, date_eff);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        frm.Text = var_data;
                        if (frm.tblEmployee != null)
                        {
                            foreach (DataRow dr in frm.tblEmployee.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    if (Convert.ToInt16(dr[Hr_Employee.SELECT_FIELD]) == 0)
                                    {
                                        dr.Delete();   
                                    }
                                }
                            }
                            frm.tblEmployee.AcceptChanges();
                            if ( frm.tblEmployee.Rows.Count > 0)
                            {
                                // Date_Eff is set before the insert so the new records get the
                                // chosen registration date.
                                mHr_Compensation_Day.Date_Eff = date_eff;
                                if ( mHr_Compensation_Day.Insert_Em_To_Hr_Compensation_Day(frm.tblEmployee))
                                {
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Hr_Common_Function.RECORD_ADD_NEW_OK));
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(Hr_Common_Function.RECORD_ADD_NEW_ERROR) + mHr_Compensation_Day.error);
                                }
                            }
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Opens the leave registration form for the focused row's employee over the current period
        /// fields, and only when the sender is the item named mnuReg.
        /// </summary>
        private void mnuReg_Click(object sender, EventArgs e)
        {
            string employee_ID = string.Empty;
            string class_id = string.Empty;
            var loai_luong = string.Empty;
            employee_ID = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(Hr_Compensation_Day.EMPLOYEE_ID_FIELD));
            class_id = Convert.ToString(grid.ViewGrid.GetFocusedRowCellValue(Hr_Compensation_Day.DESCRIPTION_FIELD));
            if (((ToolStripMenuItem)sender).Name == "mnuReg")
            {
                Form frm = new HR.FrmHr_Employee_Leave_New_By_Employee(this.GARRERIAMain, reportOptionTwo, reportPeriodDate, employee_ID, "");
                frm.Owner = this.MdiParent;
                DialogResult dlr = frm.ShowDialog();
            }
        }

        #endregion

        #region " Dispose "

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region " Chức năng: Thiết kế Form "

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.HRMUI.TimeKeeping.FrmHr_Compensation_Day_EditList));
            cbxMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            dtbStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            dtbEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            cmdLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            cmdEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            dtbDate_Eff = new GARRERIA.Base.Controls.GARRERIADateCom();
            panel1 = new Panel();
            mnuListContext = new ContextMenuStrip(components);
            mnuReg = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).BeginInit();
            groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupTop)).BeginInit();
            groupTop.SuspendLayout();
            panel1.SuspendLayout();
            mnuListContext.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Appearance.BackColor = SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = true;
            groupGrid.Location = new Point(2, 232);
            groupGrid.Size = new Size(1068, 322);
            // 
            // groupBox
            // 
            groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupBox.Size = new Size(1072, 556);
            // 
            // split
            // 
            split.Size = new Size(4, 556);
            // 
            // groupTop
            // 
            groupTop.Appearance.BackColor = SystemColors.Control;
            groupTop.Appearance.Options.UseBackColor = true;
            groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupTop.Controls.Add(panel1);
            groupTop.Size = new Size(1068, 718);
            // 
            // cbxMonth
            // 
            cbxMonth.BackColor = Color.Transparent;
            cbxMonth.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cbxMonth.HelpText = "";
            cbxMonth.LabelLength = 80;
            cbxMonth.LabelText = "Kỳ báo cáo T";
            cbxMonth.Location = new Point(13, 8);
            cbxMonth.Name = "cbxMonth";
            cbxMonth.Size = new Size(1015, 26);
            cbxMonth.TabIndex = 9;
            cbxMonth.Text = "Kỳ báo cáo T";
            cbxMonth.ComboChange += cbxMonth_ComboChange;
            // 
            // dtbStart
            // 
            dtbStart.BackColor = Color.Transparent;
            dtbStart.DisableBackColor = Color.WhiteSmoke;
            dtbStart.HelpText = "";
            dtbStart.IsChanged = false;
            dtbStart.LabelLength = 80;
            dtbStart.LabelText = "Date Start";
            dtbStart.Location = new Point(13, 40);
            dtbStart.Name = "dtbStart";
            dtbStart.Size = new Size(311, 26);
            dtbStart.TabIndex = 11;
            dtbStart.Text = "Date Start";
            // 
            // dtbEnd
            // 
            dtbEnd.BackColor = Color.Transparent;
            dtbEnd.DisableBackColor = Color.WhiteSmoke;
            dtbEnd.HelpText = "";
            dtbEnd.IsChanged = false;
            dtbEnd.LabelLength = 80;
            dtbEnd.LabelText = "Đến ngày";
            dtbEnd.Location = new Point(340, 40);
            dtbEnd.Name = "dtbEnd";
            dtbEnd.Size = new Size(305, 26);
            dtbEnd.TabIndex = 12;
            dtbEnd.Text = "Đến ngày";
            // 
            // cmdLoad
            // 
            cmdLoad.HelpText = "";
            cmdLoad.Image = (Image)resources.GetObject("cmdLoad.Image");
            cmdLoad.Location = new Point(667, 39);
            cmdLoad.Name = "cmdLoad";
            cmdLoad.Size = new Size(96, 28);
            cmdLoad.TabIndex = 14;
            cmdLoad.Text = "Lấy/Load";
            cmdLoad.ToolTip = "Lấy ở bảng chấm công";
            cmdLoad.Click += cmdReg_Click;
            // 
            // cmdEmployee
            // 
            cmdEmployee.HelpText = "";
            cmdEmployee.Image = (Image)resources.GetObject("cmdEmployee.Image");
            cmdEmployee.Location = new Point(904, 84);
            cmdEmployee.Name = "cmdEmployee";
            cmdEmployee.Size = new Size(125, 28);
            cmdEmployee.TabIndex = 16;
            cmdEmployee.Text = "Thêm nhanh";
            cmdEmployee.ToolTip = "Đăng ký nhanh";
            cmdEmployee.Click += cmdEmployee_Click;
            // 
            // dtbDate_Eff
            // 
            dtbDate_Eff.BackColor = Color.Transparent;
            dtbDate_Eff.DisableBackColor = Color.WhiteSmoke;
            dtbDate_Eff.HelpText = "";
            dtbDate_Eff.IsChanged = false;
            dtbDate_Eff.LabelLength = 80;
            dtbDate_Eff.LabelText = "Ngày ĐK";
            dtbDate_Eff.Location = new Point(13, 86);
            dtbDate_Eff.Name = "dtbDate_Eff";
            dtbDate_Eff.Size = new Size(311, 26);
            dtbDate_Eff.TabIndex = 20;
            dtbDate_Eff.Text = "Ngày ĐK";
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(cbxMonth);
            panel1.Controls.Add(dtbDate_Eff);
            panel1.Controls.Add(dtbStart);
            panel1.Controls.Add(cmdEmployee);
            panel1.Controls.Add(dtbEnd);
            panel1.Controls.Add(cmdLoad);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(2, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(1064, 129);
            panel1.TabIndex = 21;
            // 
            // mnuListContext
            // 
            mnuListContext.Items.AddRange(new ToolStripItem[] { mnuReg });
            mnuListContext.Name = "contextMenuStrip1";
            mnuListContext.Size = new Size(155, 26);
            // 
            // mnuReg
            // 
            mnuReg.Name = "mnuReg";
            mnuReg.Size = new Size(154, 22);
            mnuReg.Text = "Đăng ký đi làm";
            mnuReg.Click += mnuReg_Click;
            // 
            // FrmHr_Compensation_Day_EditList
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1072, 556);
            Name = "FrmHr_Compensation_Day_EditList";
            Text = "FrmHr_Compensation_Day_EditList";
            Controls.SetChildIndex(groupTop, 0);
            Controls.SetChildIndex(groupBox, 0);
            Controls.SetChildIndex(groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(groupGrid)).EndInit();
            groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupTop)).EndInit();
            groupTop.ResumeLayout(false);
            panel1.ResumeLayout(false);
            mnuListContext.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

    }
}
