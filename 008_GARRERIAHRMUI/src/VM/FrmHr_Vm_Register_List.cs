/*
 * Shows registration records for one date range: a tree of employees under their company on one
 * side and a grid of registration rows on the other, with status cells coloured. The fields
 * time_start and time_end are the state the parts share. The period combo writes them and fills
 * both date editors, the refresh button reads the editors back into them, and LoadData pushes them
 * into the cached data object before reloading it. The main constructor binds the tree and grid,
 * focuses the first node and preselects the current month before the first load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.VM;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.HR;
using System.Collections;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMUI.VM
{
    public class FrmHr_Vm_Register_List : FrmDataList
    {
        /// <summary>
        /// Cached data object for list mode. It stays null until the first non-search LoadData
        /// creates it, and every later LoadData reloads this same instance instead of building a
        /// new one.
        /// </summary>
        private Hr_Vm_Register _data_register = null;
        private IContainer components;
        private GARRERIAButton btnRefresh;
        /// <summary>
        /// Date range handed to the data object on reload. It starts as today, is overwritten by
        /// the period combo and by Refresh, and is read only by LoadData.
        /// </summary>
        public DateTime time_start = DateTime.Today;
        public DateTime time_end = DateTime.Today;
        private GARRERIADateCom cmpTime_End;
        private GARRERIADateCom cmpTime_Start;
        private GARRERIASingleComboCom cmpPeriod;
        /// <summary>
        /// Set from the focused tree node's row in FocusedNodeChanged; FK_PARENT_Name is never
        /// assigned after construction.
        /// </summary>
        string FK_ID = "";
        string FK_Name = "";
        string FK_PARENT_ID = "";
        string FK_PARENT_Name = "";
        public FrmHr_Vm_Register_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Main list constructor. The relation field names are set before InitializeComponent and
        /// before the tree and grid are bound, because binding and focus handling read them.
        /// </summary>
        public FrmHr_Vm_Register_List(GARRERIAMain ftsmain)
                : base(ftsmain, Constant.TABLE_VM_REGISTER_VIEW)
        {
            // The tree and grid are keyed by the employee id column, and the company id column
            // serves as the parent link.
            this.RelTreeListIdField = Hr_Vm_Register_Info.PER_VM_EMPLOY_ID;
            this.RelGridIdField = Hr_Vm_Register_Info.PER_VM_EMPLOY_ID;
            this.ParentRelGridIdField = Hr_Vm_Register_Info.PER_VM_COMPANY_ID;

            InitializeComponent();

            // The tree must be bound before the first node is focused, and both must exist before
            // LoadData runs at the end.
            this.ShowTreeList = true;
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            // Focuses the first root node only when the tree has any; the returned index is not
            // used.
            if (treeList.Nodes.Count > 0)
            {
                int index = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            // Passes the first and last day of the current month, so the combo preselects a period
            // whose bounds equal those two values exactly, or falls back to the first entry.
            GetReportPeriodValue(Functions.DayStartOfMonth(DateTime.Now.Month, DateTime.Now.Year), Functions.DayEndOfMonth(DateTime.Now.Month, DateTime.Now.Year));
            LoadData();
        }
        /// <summary>
        /// Form Select từ chi tiết data.
        /// </summary>
        public FrmHr_Vm_Register_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
                : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            this.time_start = DateTime.Today;
            this.time_end = DateTime.Today;
            this.FK_ID = "";
            this.FK_Name = "";
            this.FK_PARENT_ID = "";
            this.FK_PARENT_Name = "";
            this.RelTreeListIdField = Hr_Vm_Register_Info.PER_VM_EMPLOY_ID;
            this.RelGridIdField = Hr_Vm_Register_Info.PER_VM_EMPLOY_ID;
            this.ParentRelGridIdField = Hr_Vm_Register_Info.PER_VM_COMPANY_ID;

            InitializeComponent();

            this.FilterValue = string.Empty;
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

        }

        /// <summary>
        /// Fills the period combo and selects the first entry whose DayStart and DayEnd both equal
        /// the given bounds, keeping index 0 when none match. For example, if entries 0 to 2 differ
        /// and entry 3 matches on both dates, index 3 is selected and the loop stops. The
        /// comparison uses DateTime.Equals, so a differing time of day counts as a mismatch.
        /// </summary>
        private void GetReportPeriodValue(DateTime startDate, DateTime endDate)
        {
            ArrayList alReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cmpPeriod.Set(alReportPeriod);
            cmpPeriod.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cmpPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)cmpPeriod.ComboBox.Properties.Items[i];
                if (DateTime.Equals(rp.DayStart, startDate))
                {
                    if (DateTime.Equals(rp.DayEnd, endDate))
                    {
                        cmpPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the chosen period into the fields and both date editors but does not reload; the
        /// list changes only on Refresh. Only GARRERIAException is handled here; other exceptions
        /// propagate.
        /// </summary>
        private void cmpPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {

            try
            {
                ReportPeriod reportPeriod = (ReportPeriod)cmpPeriod.ComboBox.SelectedItem;
                time_start = reportPeriod.DayStart;
                time_end = reportPeriod.DayEnd;
                cmpTime_Start.DateTime.EditValue = reportPeriod.DayStart;
                cmpTime_End.DateTime.EditValue = reportPeriod.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Resets the two ids before the base handler runs, then reads name, id and parent id from
        /// the node's DataRowView. FK_Name is not cleared first. Only GARRERIAException is caught;
        /// any other exception propagates.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                FK_ID = "";
                FK_PARENT_ID = "";
                base.FocusedNodeChanged(node);
                FK_Name = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[Hr_Vm_Register_Info.PER_VM_EMPLOY_NAME].ToString();
                FK_ID = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                FK_PARENT_ID = ((System.Data.DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the grid's current row count after the base
                // handler has updated the grid.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// In search mode a new data object is built from the passed DataSet and TableName on every
        /// call. Otherwise, the first call creates and caches the object. Later calls copy
        /// time_start and time_end into it and reload it in place, so the dates reach it only from
        /// the second call onward.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == FormMode.SEARCH)
                DataObject = new Hr_Vm_Register(GARRERIAMain, DataSet, TableName);
            else
            {
                if (_data_register == null)
                {

                    DataObject = new Hr_Vm_Register(GARRERIAMain, true);
                    _data_register = (Hr_Vm_Register)DataObject;
                }
                else
                {
                    _data_register.time_start = time_start;
                    _data_register.time_end = time_end;
                    _data_register.LoadData();
                }
            }
        }
        /// <summary>
        /// Builds the tree from the employee table, with the employee id as node key and the
        /// company id as parent key. Both id columns are hidden (false), and only the name column
        /// is shown.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Constant.TABLE_EMPLOYEE], Hr_Vm_Register_Info.PER_VM_EMPLOY_ID, Hr_Vm_Register_Info.PER_VM_COMPANY_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_EMPLOY_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COMPANY_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_EMPLOY_NAME));

            treeList.BindData();
        }
        /// <summary>
        /// Declares every grid column and then binds. The RowCellStyle handler is attached after
        /// BindData, so colouring applies to the view that binding produced.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COMPANY_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_LIST_TYPE_OF_VACATION_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_LIST_TYPE_OF_VACATION_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_EMPLOY_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COMPANY_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_EMPLOY_CODE), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COMPANY_CODE), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COUNTRY_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COUNTRY_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COUNTRY_LOCATION), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_DESTINATION), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_EMPLOY_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_DEPARTMENT_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_DEPARTMENT_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_POSITION_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_POSITION_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_MANAGER_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_MANAGER_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_EMAIL), false, false);
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_REGISTER_DATE_START), Constant.FORMAT_DATE);
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_REGISTER_DATE_END), Constant.FORMAT_DATE);
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_REGISTER_DATE), Constant.FORMAT_DATE);
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_CREATE_ON), Constant.FORMAT_DATE);
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_MODIFY_ON), Constant.FORMAT_DATE);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_REGISTER_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_TOTAL_DAYS), false, false);
            // Both type-of-vacation name columns use the same lookup table, id column and name
            // column, and show the name only.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_TYPE_OF_VACATION_CUS_NAME), DataObject.DataSet.Tables[Constant.TABLE_LIST_TYPE_OF_VACATION], Hr_Vm_Register_Info.PER_LIST_TYPE_OF_VACATION_ID, Hr_Vm_Register_Info.PER_LIST_TYPE_OF_VACATION_NAME, ComboComType.NameOnly, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_REASON), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_APPROVER_ID), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_APPROVER_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_CREATE_BY), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_MODIFY_BY), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_PHONE_NUMBER), false, false);
            // The status column takes its choices from the status list for this GARRERIAMain;
            // grvData_RowCellStyle colours these same status values.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_REGISTER_STATUS), Hr_Vm_Register_Status.Get_Hr_Vm_Register_Status(GARRERIAMain));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_COMMENT), false, false);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_TYPE_OF_VACATION_RATE_NAME), DataObject.DataSet.Tables[Constant.TABLE_LIST_TYPE_OF_VACATION], Hr_Vm_Register_Info.PER_LIST_TYPE_OF_VACATION_ID, Hr_Vm_Register_Info.PER_LIST_TYPE_OF_VACATION_NAME, ComboComType.NameOnly, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_REGISTER_CODE), false, false);
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_TRIP_REGISTRATION));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_LEAVE));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Vm_Register_Info.PER_VM_ADDITIONAL_INFO), false, false);
            this.grid.BindData();

            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(grvData_RowCellStyle);
        }

        /// <summary>
        /// Builds the edit form, telling it whether the tree holds any nodes and passing the
        /// current Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmHr_Vm_Register_EditDetail(GARRERIAMain, this, isnew, (TreeList.Nodes.Count > 0), id, Condition);
        }

        /// <summary>
        /// Colours status cells: CANCEL red, APPROVAL lawn green and WAIT pale green; any other
        /// value keeps the default colour. Rows with negative handles, such as group rows, are
        /// skipped. A null cell value throws in ToString and is routed to the exception manager by
        /// the catch.
        /// </summary>
        private void grvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {

                    switch (e.Column.FieldName)
                    {
                        case Hr_Vm_Register_Info.PER_VM_REGISTER_STATUS:
                            if (e.CellValue.ToString().Equals(Hr_Vm_Register_Status.CANCEL)) e.Appearance.BackColor = Functions.String2Color(Color.Red.Name);
                            if (e.CellValue.ToString().Equals(Hr_Vm_Register_Status.APPROVAL)) e.Appearance.BackColor = Functions.String2Color(Color.LawnGreen.Name);
                            if (e.CellValue.ToString().Equals(Hr_Vm_Register_Status.WAIT)) e.Appearance.BackColor = Functions.String2Color(Color.PaleGreen.Name);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        /// <summary>
        /// Resolves the edit-list form type for a table name through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Applies the base layout first, then hides the EditList toolbar item so the base call
        /// cannot show it again.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ToolBar.EditListVisible = BarItemVisibility.Never;
        }
        #region " Layout "

        /// <summary>
        /// Adds nothing to the base grid layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        #endregion

        /// <summary>
        /// Adds nothing to the base closing behaviour.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Reads both date editors back into the range and reloads. Convert.ToDateTime turns a null
        /// EditValue into DateTime.MinValue instead of throwing.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.time_start = Convert.ToDateTime(cmpTime_Start.DateTime.EditValue);
            this.time_end = Convert.ToDateTime(cmpTime_End.DateTime.EditValue);
            this.LoadData();
        }
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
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
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Vm_Register_List));
            this.btnRefresh = new GARRERIAButton();
            this.cmpTime_End = new GARRERIADateCom();
            this.cmpTime_Start = new GARRERIADateCom();
            this.cmpPeriod = new GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(993, 32);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 32);
            this.palMain.Size = new System.Drawing.Size(993, 472);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(997, 534);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.btnRefresh);
            this.palBottom.Controls.Add(this.cmpTime_End);
            this.palBottom.Controls.Add(this.cmpTime_Start);
            this.palBottom.Controls.Add(this.cmpPeriod);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 504);
            this.palBottom.Size = new System.Drawing.Size(993, 30);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(0, 536);
            this.palRight.Size = new System.Drawing.Size(997, 2);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(0, 533);
            this.splitRight.Size = new System.Drawing.Size(997, 2);
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(372, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(26, 22);
            this.btnRefresh.TabIndex = 18;
            this.btnRefresh.ToolTip = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cmpTime_End
            // 
            this.cmpTime_End.BackColor = System.Drawing.Color.Transparent;
            this.cmpTime_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmpTime_End.HelpText = "";
            this.cmpTime_End.IsChanged = false;
            this.cmpTime_End.LabelLength = 110;
            this.cmpTime_End.LabelText = "Đến ngày";
            this.cmpTime_End.Location = new System.Drawing.Point(232, 4);
            this.cmpTime_End.Name = "cmpTime_End";
            this.cmpTime_End.Size = new System.Drawing.Size(132, 24);
            this.cmpTime_End.TabIndex = 19;
            this.cmpTime_End.Text = "Đến ngày";
            // 
            // cmpTime_Start
            // 
            this.cmpTime_Start.BackColor = System.Drawing.Color.Transparent;
            this.cmpTime_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmpTime_Start.HelpText = "";
            this.cmpTime_Start.IsChanged = false;
            this.cmpTime_Start.LabelLength = 100;
            this.cmpTime_Start.LabelText = "Từ ngày";
            this.cmpTime_Start.Location = new System.Drawing.Point(100, 4);
            this.cmpTime_Start.Name = "cmpTime_Start";
            this.cmpTime_Start.Size = new System.Drawing.Size(164, 24);
            this.cmpTime_Start.TabIndex = 20;
            this.cmpTime_Start.Text = "Từ ngày";
            // 
            // cmpPeriod
            // 
            this.cmpPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cmpPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmpPeriod.HelpText = "";
            this.cmpPeriod.LabelLength = 98;
            this.cmpPeriod.LabelText = "Period";
            this.cmpPeriod.Location = new System.Drawing.Point(4, 4);
            this.cmpPeriod.Name = "cmpPeriod";
            this.cmpPeriod.Size = new System.Drawing.Size(205, 24);
            this.cmpPeriod.TabIndex = 21;
            this.cmpPeriod.Text = "Period";
            this.cmpPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmpPeriod_ComboChange);
            // 
            // FrmHr_Vm_Register_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 534);
            this.Name = "FrmHr_Vm_Register_List";
            this.Text = "Thông tin đăng ký phép";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
