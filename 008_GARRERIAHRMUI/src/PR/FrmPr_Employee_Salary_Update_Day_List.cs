/*
 * Shows salary and timekeeping rows for a date period and a filter value, with an organization
 * tree beside the grid and a search bar of period and department pickers. The constructor stores
 * the period and filter, creates the data object through LoadData, builds the grid columns and the
 * tree from its DataSet, and then selects the matching period in the combo. Picking a period in
 * the combo only copies its dates into the two date editors and the form's fields. Nothing reloads
 * until refresh runs. Refresh reads the editors and the department ID, pushes them with the filter
 * into the shared data object, and calls its LoadData. That data object is the state every step
 * shares, so it must exist before any binding or refresh.
 */
#region using directives

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Systems;
using MimeKit;
using GARRERIA.HRMBusiness.HR;
using GARRERIAConst = GARRERIA.Base.Utilities.GARRERIAConst;

#endregion

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Relies on the base list form for the grid, tree, toolbar and layout handling; this class
    /// supplies the data object, the column setup and the search bar.
    /// </summary>
    public class FrmPr_Employee_Salary_Update_Day_List : GARRERIA.Base.Forms.FrmDataList 
    {
        #region Variables Field

        /// <summary>
        /// Start of the period sent to the data object on each load. It is set by the constructor,
        /// by choosing a period in the combo, or by refresh when both date editors hold a value.
        /// </summary>
        public DateTime mDay_Start;
        public DateTime mDay_End;
        /// <summary>
        /// Filter passed as the data object's mData_Type on every load and appended to the form
        /// Name. For filter "A" the form is named FrmPr_Employee_Salary_Update_Day_List_A, so forms
        /// opened with different filters get different names.
        /// </summary>
        public string mTimeKepping_Type = string.Empty.ToString();
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned only when LoadData creates
        /// it. BindGrid, BindTreeList, InitCommon and refresh all dereference it, so LoadData must
        /// run before them.
        /// </summary>
        public Pr_Employee_Salary_Update_Day mPr_Employee_Salary_Update_Day;
        /// <summary>
        /// Department ID to preselect in the department picker; InitCommon copies it only when it
        /// is non-empty.
        /// </summary>
        string ID = string.Empty.ToString();
        #endregion

        #region Constructors

        public FrmPr_Employee_Salary_Update_Day_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of the calls below matters, because the grid, tree and picker setup all read
        /// the DataSet reached through the data object that LoadData sets up.
        /// </summary>
        public FrmPr_Employee_Salary_Update_Day_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string condition, string type_sa_base, string time_TMP, string filter) 
            : base(ftsmain, "FrmPr_Employee_Salary_Update_Day_List")
        {
            InitializeComponent();
            mDay_Start = day_start;
            mDay_End = day_end;
            mTimeKepping_Type = filter;
            // Names the columns the base form uses to relate tree nodes to grid rows, and tree
            // parents to their children.
            this.RelTreeListIdField = "Organization_Id"; //Organization  Id
            this.RelGridIdField = "Organization_Id";
            this.ParentRelGridIdField = "Parent_Id";
            Name = "FrmPr_Employee_Salary_Update_Day_List_" + mTimeKepping_Type;
            this.ShowTreeList = true;

            this.LoadData();
            this.BindGrid();

            //Chọn Node trên Tree
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);

            this.BindTreeList();

            // Runs after binding so the period combo can select the period that matches the
            // constructor dates.
            InitReportPeriod(mDay_Start,mDay_End); 
            InitCommon();
            ConfigGrid();
            base.LoadLayout();
            ConfigTreeList();
        }


        /// <summary>
        /// LoadLayout
        /// </summary>
        /// <param name="ftsmain"></param>

        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            // Calls the base first, then hides the edit, new and delete buttons and makes the grid
            // non-editable, leaving the form for viewing and refreshing.
            base.LoadLayout(ftsmain);
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            this.grid.ViewGrid.OptionsBehavior.Editable = false;
        }
        #endregion

        #region LoadData
        public override void LoadData()
        {
            // On the first call this only creates the data object and keeps the typed reference.
            // Later calls copy the current filter and period into it before it reloads, so changes
            // made through the form reach the load.
            if (this.DataObject == null)
            {
                this.DataObject = new Pr_Employee_Salary_Update_Day(this.GARRERIAMain, false);
                mPr_Employee_Salary_Update_Day = (Pr_Employee_Salary_Update_Day)this.DataObject;
            }
            else
            {
                mPr_Employee_Salary_Update_Day.mData_Type = mTimeKepping_Type;
                mPr_Employee_Salary_Update_Day.mDay_Start = mDay_Start;
                mPr_Employee_Salary_Update_Day.mDay_End = mDay_End;
                mPr_Employee_Salary_Update_Day.LoadData();
            }
        }
        #endregion

        #region BindGrid
        public override void BindGrid()
        {
            //Tạo  column field for grid
            grid.CreateGrid(this.mPr_Employee_Salary_Update_Day.DataSet, this.mPr_Employee_Salary_Update_Day.DataTable, this.mPr_Employee_Salary_Update_Day.TableName);
			// After CreateGrid builds the grid from the data object's table, each call below sets
			// the column kind (text, date, number or check) for one field, taking its settings
			// from the field info.
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Branch_Id"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Id"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("OutSourer_Id"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Organization_Id"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Parent_Id"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Search_Code"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Salary_Id"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("SalaryCal_Id"), true, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Day_Start"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Day_End"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Filter"), true, true);
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Working"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Working_Minute"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Working_Hour"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Working_Day"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Working_Month"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Working_Weight"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("TimeKeeping"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("TimeKeeping_Ok"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Leave_Day_Ok"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Leave_Day_Old"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("LPower_Day_Ok"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("LPower_Day_Old"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("OverTime_Ok"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("OverTime_Old"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("OverPeriod_Ok"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("OverPeriod_Old"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("OverPeriod_Night"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("OverPeriod_Hour"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("OverPeriod_Hour_Ok"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_Base"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_Allowance"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_PC_ATT"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_PC_BB"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_PC_CV"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_PC_BHXH"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_PC_TA"));
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("Salary_PC_TN"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Salary_PC_Friend"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Salary_PC_TK"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Salary_PC_TG"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Salary_PC_TS"), true, true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Salary_PC_TXTP"), true, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Salary_PC_TC"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Salary_PC_CNTP"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Salary_PC_KV"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Salary_PC_KD"));
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Salary_PC_KN"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Update_By"), true, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Update_At"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Last_Update_By"), true, true);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Last_Update_At"));
			grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsCheckMapID"));


            // Binds only after every column has been configured.
            grid.BindData();
        }
        #endregion

        #region GetFrmDicList
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a table name through the shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region Private Functions And Events

         private void InitCommon()
        {
            this.cbbPayrollFormulas.Calculator.Font = new Font(GARRERIAConst.FontPath, GARRERIAConst.FontSizeLabel);
           
            // The department picker's ID length follows the Employee_Id field, which is the same
            // field refresh later writes the picked ID into.
            this.txtDepartment_List_ADV.SetTextLength(mPr_Employee_Salary_Update_Day.GetFieldInfo("Employee_Id"));
            // Binds the picker to the Org_Department table of the data object's DataSet as a tree
            // list, so the DataSet must already be loaded.
            this.txtDepartment_List_ADV.Set(GARRERIAMain, mPr_Employee_Salary_Update_Day.DataSet, "Org_Department", ListType.TREE, false); ;  
            if (ID.Length > 0)
            {
                this.txtDepartment_List_ADV.txtID.EditValue = ID;
                
            }
            // Refreshes the picker's shown info after any preselection.
            this.txtDepartment_List_ADV.UpdateInfo();
            
        }

        /// <summary>
        /// Thay đổi kỳ
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Both date editors must hold a value that is neither null nor DBNull. If either
                // one is empty, the previous mDay_Start and mDay_End stay in use, so a cleared
                // editor does not reset the period.
                if (this.dteStartDayPayroll.DateTime.EditValue != null)
                {
                    if (this.dteStartDayPayroll.DateTime.EditValue != System.DBNull.Value)
                    {
                        if (this.dtePeriodPayroll.DateTime.EditValue != null)
                        {
                            if (this.dtePeriodPayroll.DateTime.EditValue != System.DBNull.Value)
                            {
                                mDay_Start = Convert.ToDateTime(this.dteStartDayPayroll.DateTime.EditValue);
                                mDay_End = Convert.ToDateTime(this.dtePeriodPayroll.DateTime.EditValue);
                            }
                        }
                    }
                }
                
                // If the department ID is empty or the editor value is null, the call gives an
                // empty string.
                mPr_Employee_Salary_Update_Day.Employee_Id = Convert.ToString((object)txtDepartment_List_ADV.txtID.EditValue).Trim();
                // Copies the period and filter into the data object just before LoadData, which
                // reads them together with the department ID set above.
                mPr_Employee_Salary_Update_Day.mDay_Start = mDay_Start;
                mPr_Employee_Salary_Update_Day.mDay_End = mDay_End;
                mPr_Employee_Salary_Update_Day.mData_Type = mTimeKepping_Type;
                mPr_Employee_Salary_Update_Day.LoadData();
            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text, stack trace included, in an error box
                // instead of ending the handler.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void cmpPeriodTimeKeeping_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Only GARRERIAException is handled here. Any other exception, such as a failed
                // cast, propagates to the caller.
                ReportPeriod mData = (ReportPeriod)this.cbbPeriodTimeKeeping.ComboBox.SelectedItem;
                // Only the editors and fields are filled, so the grid keeps its old data until
                // refresh runs. Because the editors now hold the period, a later refresh reads the
                // same dates back.
                this.dteStartDayPayroll.DateTime.EditValue = mData.DayStart;
                this.dtePeriodPayroll.DateTime.EditValue = mData.DayEnd;
                this.mDay_Start = mData.DayStart;
                this.mDay_End = mData.DayEnd;
            }
            catch (GARRERIAException ftsex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsex);
            }
        }

        /// <summary>
        /// Khởi tạo Tuần, tháng, quý, năm
        /// </summary>
        private void InitReportPeriod(System.DateTime day_start, System.DateTime day_end)
        {
            ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);

            //Lưu mảng dữ liệu
            this.cbbPeriodTimeKeeping.Set(periods);

            // Steps through the periods and selects the one whose dates match the given start and
            // end dates. If none matches, nothing is selected and the form keeps the constructor
            // dates.
            for (int i = 0; i < this.cbbPeriodTimeKeeping.ComboBox.Properties.Items.Count; i=i+1)
            {
                ReportPeriod period = (ReportPeriod)this.cbbPeriodTimeKeeping.ComboBox.Properties.Items[i];
                // DateTime equality compares full ticks. A period starting at midnight therefore
                // does not match a day_start that carries a time of day, and in that case nothing
                // is selected.
                if (period.DayStart == day_start && period.DayEnd == day_end)
                {
                    this.cbbPeriodTimeKeeping.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        #endregion
       
        #region TreeList
        public override void BindTreeList()
        { 
            //Tạo treelist
            treeList.CreateTreeList(this.mPr_Employee_Salary_Update_Day.DataSet.Tables["Org_Department"], "Organization_Id", "Parent_Id");
            // The tree is built from Org_Department with Organization_Id as the node key and
            // Parent_Id as the parent link, the same columns the constructor names for relating
            // the tree to the grid.
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Organization_Id"), true);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Parent_Id"), true);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo("Search_Code"), true);

            treeList.BindData();
        }
        #endregion

        private void txtDepartment_List_ADV_Lookup(object sender, EventArgs e)
        {          
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // ProcessLookup runs first so that IsChanged reflects the new pick. Only a changed
                // value ends the current edit, which pushes pending control values into the
                // current row of the data object's table.
                if (((GARRERIANameIDCom)sender).IsChanged)
                { 
                    this.BindingContext[mPr_Employee_Salary_Update_Day.DataSet, mPr_Employee_Salary_Update_Day.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ftsex)
            {
                // GARRERIAException is caught before Exception because the more specific handler
                // must come first; both are passed to the exception manager.
                GARRERIAMain.ExceptionManager.ProcessException(ftsex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }                
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only when called through Dispose and not from the
            // finalizer, then lets the base clean up.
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
        /// Lays out the search panel docked at the top and wires the refresh click, the department
        /// lookup and the period change handlers. cmdDepartment is hidden but shares the refresh
        /// handler.
        /// </summary>
        void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Update_Day_List));
            this.groupSearch = new Base.Controls.GARRERIAShadowPanel();
            this.cbbPayrollFormulas = new Base.Controls.GARRERIACalculatorCom();
            this.cmdRefresh = new Base.Controls.GARRERIAButton();
            this.cboFilter = new Base.Controls.GARRERIAComboCom();
            this.dtePeriodPayroll = new Base.Controls.GARRERIADateCom();
            this.dteStartDayPayroll = new Base.Controls.GARRERIADateCom();
            this.txtDepartment_List_ADV = new Base.Controls.GARRERIANameIDCom();
            this.cmdDepartment = new Base.Controls.GARRERIAButton();
            this.cbbPeriodTimeKeeping = new Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSearch)).BeginInit();
            this.groupSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(300, 30);
            // 
            // palMain
            // 
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palMain.Location = new System.Drawing.Point(0, 87);
            this.palMain.Size = new System.Drawing.Size(1267, 246);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(2, 246);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 333);
            this.palBottom.Size = new System.Drawing.Size(1269, 179);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1269, 30);
            this.palRight.Size = new System.Drawing.Size(369, 482);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1266, 30);
            this.splitRight.Size = new System.Drawing.Size(3, 482);
            // 
            // groupSearch
            // 
            this.groupSearch.BorderColor = System.Drawing.Color.Empty;
            this.groupSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupSearch.Controls.Add(this.cbbPayrollFormulas);
            this.groupSearch.Controls.Add(this.cmdRefresh);
            this.groupSearch.Controls.Add(this.cboFilter);
            this.groupSearch.Controls.Add(this.dtePeriodPayroll);
            this.groupSearch.Controls.Add(this.dteStartDayPayroll);
            this.groupSearch.Controls.Add(this.txtDepartment_List_ADV);
            this.groupSearch.Controls.Add(this.cmdDepartment);
            this.groupSearch.Controls.Add(this.cbbPeriodTimeKeeping);
            this.groupSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSearch.Location = new System.Drawing.Point(0, 30);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.NoBorderColor = false;
            this.groupSearch.ShowCaption = false;
            this.groupSearch.Size = new System.Drawing.Size(1269, 56);
            this.groupSearch.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupSearch.TabIndex = 56;
            this.groupSearch.Text = "groupSearch";
            // 
            // cbbPayrollFormulas
            // 
            this.cbbPayrollFormulas.Font = new System.Drawing.Font(GARRERIAConst.FontPath, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbPayrollFormulas.ForeColor = System.Drawing.Color.Magenta;
            this.cbbPayrollFormulas.HelpText = "";
            this.cbbPayrollFormulas.IsChanged = false;
            this.cbbPayrollFormulas.LabelLength = 120;
            this.cbbPayrollFormulas.LabelText = "F(x)";
            this.cbbPayrollFormulas.Location = new System.Drawing.Point(5, 28);
            this.cbbPayrollFormulas.Name = "cbbPayrollFormulas";
            this.cbbPayrollFormulas.Size = new System.Drawing.Size(792, 25);
            this.cbbPayrollFormulas.TabIndex = 54;
            this.cbbPayrollFormulas.Text = "F(x)";
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.HelpText = "";
            this.cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefresh.Image")));
            this.cmdRefresh.Location = new System.Drawing.Point(1043, 1);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(25, 25);
            this.cmdRefresh.TabIndex = 53;
            this.cmdRefresh.ToolTip = "Tải lại bảng lương.";
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cboFilter
            // 
            this.cboFilter.BackColor = System.Drawing.Color.Transparent;
            this.cboFilter.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFilter.HelpText = "";
            this.cboFilter.IsChanged = false;
            this.cboFilter.LabelText = "cboFilter";
            this.cboFilter.Location = new System.Drawing.Point(1070, 2);
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new System.Drawing.Size(160, 25);
            this.cboFilter.TabIndex = 35;
            this.cboFilter.Text = "cboFilter";
            this.toolTipController.SetTitle(this.cboFilter, "cboFilter");
            this.toolTipController.SetToolTip(this.cboFilter, "cboFilter");
            // 
            // dtePeriodPayroll
            // 
            this.dtePeriodPayroll.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtePeriodPayroll.HelpText = "";
            this.dtePeriodPayroll.IsChanged = false;
            this.dtePeriodPayroll.LabelLength = 120;
            this.dtePeriodPayroll.LabelText = "Ngày đóng bảng";
            this.dtePeriodPayroll.Location = new System.Drawing.Point(338, 2);
            this.dtePeriodPayroll.Name = "dtePeriodPayroll";
            this.dtePeriodPayroll.Size = new System.Drawing.Size(299, 25);
            this.dtePeriodPayroll.TabIndex = 34;
            this.dtePeriodPayroll.Text = "Ngày đóng bảng";
            // 
            // dteStartDayPayroll
            // 
            this.dteStartDayPayroll.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteStartDayPayroll.HelpText = "";
            this.dteStartDayPayroll.IsChanged = false;
            this.dteStartDayPayroll.LabelLength = 120;
            this.dteStartDayPayroll.LabelText = "Ngày bắt đầu tính lương";
            this.dteStartDayPayroll.Location = new System.Drawing.Point(2, 2);
            this.dteStartDayPayroll.Name = "dteStartDayPayroll";
            this.dteStartDayPayroll.Size = new System.Drawing.Size(333, 25);
            this.dteStartDayPayroll.TabIndex = 33;
            this.dteStartDayPayroll.Text = "Ngày bắt đầu tính lương";
            // 
            // txtDepartment_List_ADV
            // 
            this.txtDepartment_List_ADV.BackColor = System.Drawing.Color.Transparent;
            this.txtDepartment_List_ADV.DisplayName = "";
            this.txtDepartment_List_ADV.HelpText = "";
            this.txtDepartment_List_ADV.IsChanged = false;
            this.txtDepartment_List_ADV.LabelText = "Đơn vị trực thuộc";
            this.txtDepartment_List_ADV.Location = new System.Drawing.Point(687, 2);
            this.txtDepartment_List_ADV.Name = "txtDepartment_List_ADV";
            this.txtDepartment_List_ADV.Size = new System.Drawing.Size(325, 25);
            this.txtDepartment_List_ADV.TabIndex = 13;
            this.txtDepartment_List_ADV.Text = "Đơn vị trực thuộc";
            this.txtDepartment_List_ADV.TextIDLength = 150;
            this.txtDepartment_List_ADV.TextNameLength = 170;
            this.txtDepartment_List_ADV.Lookup += new Base.Controls.LookupEventHandler(this.txtDepartment_List_ADV_Lookup);
            // 
            // cmdDepartment
            // 
            this.cmdDepartment.HelpText = "";
            this.cmdDepartment.Image = ((System.Drawing.Image)(resources.GetObject("cmdDepartment.Image")));
            this.cmdDepartment.Location = new System.Drawing.Point(1233, 2);
            this.cmdDepartment.Name = "cmdDepartment";
            this.cmdDepartment.Size = new System.Drawing.Size(30, 25);
            this.cmdDepartment.TabIndex = 14;
            this.cmdDepartment.ToolTip = "Danh sách bổ nhiệm chức danh,Trợ cấp bổ sung";
            this.cmdDepartment.Visible = false;
            this.cmdDepartment.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cbbPeriodTimeKeeping
            // 
            this.cbbPeriodTimeKeeping.BackColor = System.Drawing.Color.Transparent;
            this.cbbPeriodTimeKeeping.Font = new System.Drawing.Font(GARRERIAConst.FontPath, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbPeriodTimeKeeping.HelpText = "";
            this.cbbPeriodTimeKeeping.LabelLength = 200;
            this.cbbPeriodTimeKeeping.LabelText = "Chọn kỳ chấm công";
            this.cbbPeriodTimeKeeping.Location = new System.Drawing.Point(785, 28);
            this.cbbPeriodTimeKeeping.Name = "cbbPeriodTimeKeeping";
            this.cbbPeriodTimeKeeping.Size = new System.Drawing.Size(437, 25);
            this.cbbPeriodTimeKeeping.TabIndex = 55;
            this.cbbPeriodTimeKeeping.Text = "Chọn kỳ chấm công";
            this.cbbPeriodTimeKeeping.ComboChange += new Base.Controls.ComboChangedEventHandler(this.cmpPeriodTimeKeeping_ComboChange);
            // 
            // FrmPr_Employee_Salary_Update_Day_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1269, 512);
            this.Controls.Add(this.groupSearch);
            this.Name = "FrmPr_Employee_Salary_Update_Day_List";
            this.Text = "FrmPr_Employee_Salary_Update_Day_List";
            this.Controls.SetChildIndex(this.toolbar, 2);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.groupSearch, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSearch)).EndInit();
            this.groupSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        private GARRERIA.Base.Controls.GARRERIAShadowPanel groupSearch;
        private GARRERIA.Base.Controls.GARRERIACalculatorCom cbbPayrollFormulas;
        private GARRERIA.Base.Controls.GARRERIAButton cmdRefresh;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboFilter;
        /// <summary>
        /// End and start date editors that refresh reads; the period combo writes both of them.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom dtePeriodPayroll;
        private GARRERIA.Base.Controls.GARRERIADateCom dteStartDayPayroll;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtDepartment_List_ADV;
        private GARRERIA.Base.Controls.GARRERIAButton cmdDepartment;
        /// <summary>
        /// Period picker filled by InitReportPeriod; changing its selection updates the two date
        /// editors.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbbPeriodTimeKeeping;
		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

         #endregion
    }
}
