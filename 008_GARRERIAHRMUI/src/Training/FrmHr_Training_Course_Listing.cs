/*
 * Lists training course records in a grid beside a department tree, and filters them by a
 * course-date range and a training result status. The constructor loads the table schema and
 * lookup tables into one DataSet, registers field metadata, binds the grid and tree, and then
 * fills the filter controls with defaults. Filter runs on activation, on the Search button, on
 * each tree node change and after a record dialog closes. Grid rows are not read from the
 * database: they are added, replaced or removed by RefreshList, driven by RefreshList events from
 * the FrmHr_Training_Course dialog that LoadTransaction and NewTransaction open. Filter reads the
 * date editors and the status combo, so those controls must hold values before it first runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.Training;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.Training
{
    /// <summary>
    /// Listing form for Hr_Training_Course rows, built on FrmBase2ListingTree, which supplies the
    /// grid, tree list, toolbar and group panels used here.
    /// </summary>
    public class FrmHr_Training_Course_Listing : FrmBase2ListingTree
    {
        /// <summary>
        /// Row of the dataset that matched the key last passed to LoadTransaction, found before the
        /// detail dialog opens.
        /// </summary>
        private DataRow drSelected;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Report-period picker; choosing a period copies its DayStart and DayEnd into the two date
        /// editors but does not filter by itself.
        /// </summary>
        private GARRERIASingleComboCom fsc_ReportPeriod;
        /// <summary>
        /// Lower bound, inclusive, of the course-date filter; Filter casts its value to DateTime,
        /// so it must hold a date.
        /// </summary>
        private GARRERIADateCom fdd_DayStart;
        /// <summary>
        /// Upper bound, inclusive, of the course-date filter; like the start date, it must hold a
        /// DateTime when Filter runs.
        /// </summary>
        private GARRERIADateCom fdd_DayEnd;
        private GARRERIAButton fBT_Search;
        /// <summary>
        /// Result-status picker filled from Status_Training.GetResultStatus; an empty selection
        /// adds no status filter.
        /// </summary>
        private GARRERIAComboCom fcb_FittingStatus;
        /// <summary>
        /// Controls must exist before data binding, so InitializeComponent runs first; then data,
        /// fields, grid, tree, layout and defaults follow in that order, each step using what the
        /// one before it built.
        /// </summary>
        public FrmHr_Training_Course_Listing(GARRERIAMain ftsmain, Hr_Training_Course_Manager hr_training_course_manager, string tran_class, string tran_id, bool Dialog)
            :
            base(ftsmain, hr_training_course_manager, tran_class, tran_id, "Hr_Training_Course", Dialog)
        {
            InitializeComponent();
            // Set again after the base constructor, so the name is in place before LoadData,
            // LoadFields and BindGrid use it.
            this.TableName = "Hr_Training_Course";

            // A non-empty tran_id gives the form a distinct name; for example, with tran_id "X1"
            // the name becomes "FRMHR_TRAINING_COURSE_LISTING_X1". A null or empty tran_id leaves
            // the designer name as it is.
            if (tran_id != null)
            {
                if (string.IsNullOrEmpty(tran_id) == false)
                {
                    this.Name = this.Name.ToUpper() + "_" + tran_id;
                }
            }

            // The department id links a tree node to grid rows; the parent id field gives the tree
            // its hierarchy.
            this.RelTreeListIdField = "Hv_Department_Id";
            this.RelGridIdField = "Hv_Department_Id";
            this.ParentRelGridIdField = "Hv_DepartmentParent_Id";
            
            // LoadData must come before LoadFields and BindGrid, because the grid and its combo
            // columns read DataSet tables that LoadData creates.
            this.LoadData();
            this.LoadFields();
            this.BindGrid();
            this.ConfigGrid();

            // ShowTreeList is set from a stored constant before the tree is bound; any non-zero
            // value shows the tree.
            this.ShowTreeList = IntConstants.Get(23820) != 0;
            this.BindTreeList();
            this.ConfigTreeList();

            // Initialize_DataDefault comes last, so the date editors and status combo hold values
            // before any Filter call made on activation.
            this.LoadLayout();
            this.Initialize_DataDefault();
        }
		
        /// <summary>
        /// Runs the base layout, then sets toolbar button visibility from stored constants cast to
        /// BarItemVisibility. When there is no transaction id, or the form is in LIST mode, only
        /// the New button is adjusted. Otherwise both the New and Edit buttons are adjusted.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (this.Tran_Id == string.Empty || this.Mode == FindMode.LIST)
            {
                this.toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(22816);
            }
            else
            {
                this.toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(22820);
                this.toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(22824);
            }
            // The filter panel with the date, period and status controls shows only when the
            // stored constant is non-zero.
            this.groupControl.Visible = IntConstants.Get(22828) != 0;
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch, one FieldInfo per column, fetched from
        /// FieldManager with its DbType and a flag taken from IntConstants. Some column names come
        /// from StringTable instead of literals. BindGrid and BindTreeList look fields up by name
        /// through GetFieldInfo, so any column they use must be registered here first.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Course_Id", DbType.Guid, IntConstants.Get(22836) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51618), (DbType)IntConstants.Get(22840), IntConstants.Get(22844) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Course_No", DbType.String, IntConstants.Get(22852) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Course_Date", DbType.DateTime, IntConstants.Get(22860) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Course_So", DbType.String, IntConstants.Get(22868) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Sex_Id", DbType.Guid, IntConstants.Get(22876) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Ways_Id", DbType.Guid, IntConstants.Get(22884) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Current_Id", DbType.Guid, IntConstants.Get(22892) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Skill_Id", DbType.Guid, IntConstants.Get(22900) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", DbType.String, IntConstants.Get(22908) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1110), (DbType)IntConstants.Get(22912), IntConstants.Get(22916) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sex_Id", DbType.String, IntConstants.Get(22924) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Birthday", DbType.DateTime, IntConstants.Get(22932) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Birthplace", DbType.String, IntConstants.Get(22940) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nationality", DbType.String, IntConstants.Get(22948) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "National_Other", DbType.String, IntConstants.Get(22956) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "National", DbType.String, IntConstants.Get(22964) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Official_Salary_Start_Date", DbType.DateTime, IntConstants.Get(22972) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary_Level", DbType.String, IntConstants.Get(22980) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary_Level_Start_Date", DbType.DateTime, IntConstants.Get(22988) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary_Level_End_Date", DbType.DateTime, IntConstants.Get(22996) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Position", DbType.String, IntConstants.Get(23004) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Starting_Date", DbType.DateTime, IntConstants.Get(23012) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Started_Date", DbType.DateTime, IntConstants.Get(23020) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Qualifications", DbType.String, IntConstants.Get(23028) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51183), (DbType)IntConstants.Get(23032), IntConstants.Get(23036) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51224), (DbType)IntConstants.Get(23040), IntConstants.Get(23044) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51290), (DbType)IntConstants.Get(23048), IntConstants.Get(23052) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51255), (DbType)IntConstants.Get(23056), IntConstants.Get(23060) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Education_Id", DbType.Guid, IntConstants.Get(23068) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Specialized_Id", DbType.Guid, IntConstants.Get(23076) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_School_Id", DbType.Guid, IntConstants.Get(23084) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Specialized_Id", DbType.Guid, IntConstants.Get(23092) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51453), (DbType)IntConstants.Get(23096), IntConstants.Get(23100) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51488), (DbType)IntConstants.Get(23104), IntConstants.Get(23108) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hv_Department_Id", DbType.Guid, IntConstants.Get(23116) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, IntConstants.Get(23124) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hv_DepartmentParent_Id", DbType.Guid, IntConstants.Get(23132) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3162), (DbType)IntConstants.Get(23136), IntConstants.Get(23140) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51702), (DbType)IntConstants.Get(23144), IntConstants.Get(23148) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Status_Id", DbType.Guid, IntConstants.Get(23156) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ps", DbType.String, IntConstants.Get(23164) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(51550), (DbType)IntConstants.Get(23168), IntConstants.Get(23172) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Training_Name_Id", (DbType)IntConstants.Get(23176), IntConstants.Get(23180) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reason", (DbType)IntConstants.Get(23184), IntConstants.Get(23188) != 0));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result", (DbType)IntConstants.Get(23192), IntConstants.Get(23196) != 0));
        }

        /// <summary>
        /// CreateGrid must run before any column is configured, and BindData only after all of
        /// them, so the settings apply when data is attached.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataSet, this.DataTable, this.TableName);
            grid.SetTextColumn(GetFieldInfo("Hr_Training_Course_No"), IntConstants.Get(23200) != 0, IntConstants.Get(23204) != 0);
            grid.SetTextColumn(GetFieldInfo("Hr_Training_Course_Date"), IntConstants.Get(23208) != 0, IntConstants.Get(23212) != 0);
            grid.SetTextColumn(GetFieldInfo("Hr_Training_Course_So"), IntConstants.Get(23216) != 0, IntConstants.Get(23220) != 0);
            // Combo columns store an id and display the Name found in a lookup table loaded by
            // LoadData; for example, Hr_Training_Current_Id is matched against the
            // Hr_Training_Class table.
            grid.SetComboMultiColumn(GetFieldInfo("Hr_Sex_Id"), DataSet.Tables["Hr_Sex"], "Name", "Hr_Sex_Id", (ComboComType)IntConstants.Get(23224), IntConstants.Get(23228) != 0);
            grid.SetComboMultiColumn(GetFieldInfo("Hr_Training_Ways_Id"), DataSet.Tables["Hr_Training_Ways"], "Name", "Hr_Training_Ways_Id", (ComboComType)IntConstants.Get(23232), IntConstants.Get(23236) != 0);
            grid.SetComboMultiColumn(GetFieldInfo("Hr_Training_Current_Id"), DataSet.Tables["Hr_Training_Class"], "Name", "Hr_Training_Current_Id", (ComboComType)IntConstants.Get(23240), IntConstants.Get(23244) != 0);
            grid.SetComboMultiColumn(GetFieldInfo("Hr_Training_Skill_Id"), DataSet.Tables["Hr_Training_Skill"], "Name", "Hr_Training_Skill_Id", (ComboComType)IntConstants.Get(23248), IntConstants.Get(23252) != 0);
            grid.SetComboMultiColumn(GetFieldInfo("Hv_Department_Id"), DataSet.Tables["Hv_Department"], "Name", "Hv_Department_Id", (ComboComType)IntConstants.Get(23256), IntConstants.Get(23260) != 0);
            grid.SetTextColumn(GetFieldInfo("Name"), IntConstants.Get(23264) != 0, IntConstants.Get(23268) != 0);
            grid.SetTextColumn(GetFieldInfo("Hv_DepartmentParent_Id"), IntConstants.Get(23272) != 0, IntConstants.Get(23276) != 0);
            grid.SetTextColumn(GetFieldInfo("Address"), IntConstants.Get(23280) != 0, IntConstants.Get(23284) != 0);
            grid.SetTextColumn(GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(23288) != 0, IntConstants.Get(23292) != 0);
            // Sex_Id and, further down, Hr_Training_Status_Id take their choices from fixed lists
            // built in code, not from DataSet tables.
            grid.SetComboMultiColumn(GetFieldInfo("Sex_Id"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(GetFieldInfo("Birthday"), IntConstants.Get(23296) != 0, IntConstants.Get(23300) != 0);
            grid.SetTextColumn(GetFieldInfo("Birthplace"), IntConstants.Get(23304) != 0, IntConstants.Get(23308) != 0);
            grid.SetTextColumn(GetFieldInfo("Nationality"), IntConstants.Get(23312) != 0, IntConstants.Get(23316) != 0);
            grid.SetTextColumn(GetFieldInfo("National"), IntConstants.Get(23320) != 0, IntConstants.Get(23324) != 0);
            grid.SetTextColumn(GetFieldInfo("National_Other"), IntConstants.Get(23328) != 0, IntConstants.Get(23332) != 0);
            grid.SetTextColumn(GetFieldInfo("Ps"), IntConstants.Get(23336) != 0, IntConstants.Get(23340) != 0);
            grid.SetNumberColumn(GetFieldInfo("Official_Salary_Start_Date"), IntConstants.Get(23344));
            grid.SetNumberColumn(GetFieldInfo("Salary_Level"), IntConstants.Get(23348));
            grid.SetNumberColumn(GetFieldInfo("Salary_Level_Start_Date"), IntConstants.Get(23352));
            grid.SetNumberColumn(GetFieldInfo("Salary_Level_End_Date"), IntConstants.Get(23356));
            grid.SetNumberColumn(GetFieldInfo("Job_Position"), IntConstants.Get(23360));
            grid.SetNumberColumn(GetFieldInfo("Starting_Date"), IntConstants.Get(23364));
            grid.SetNumberColumn(GetFieldInfo("Work_Started_Date"), IntConstants.Get(23368));
            grid.SetNumberColumn(GetFieldInfo("Qualifications"), IntConstants.Get(23372));
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(51183)), IntConstants.Get(23376));
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(51224)), IntConstants.Get(23380));
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(51255)), IntConstants.Get(23384));
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(51290)), IntConstants.Get(23388));
            grid.SetDateColumn(GetFieldInfo("Education_Id"), "", "");
            grid.SetDateColumn(GetFieldInfo("Specialized_Id"), "", "");
            grid.SetDateColumn(GetFieldInfo("Hr_Training_School_Id"), "", "");
            grid.SetDateColumn(GetFieldInfo("Hr_Training_Specialized_Id"), "", "");
            grid.SetDateColumn(GetFieldInfo(StringTable.Get(51453)), "", "");
            grid.SetDateColumn(GetFieldInfo(StringTable.Get(51488)), "", "");
            grid.SetComboMultiColumn(GetFieldInfo("Hr_Training_Status_Id"), Status_Training.GetResultStatus(GARRERIAMain));
            grid.SetTextColumn(GetFieldInfo(StringTable.Get(51550)), IntConstants.Get(23392) != 0, IntConstants.Get(23396) != 0);
            grid.SetComboMultiColumn(GetFieldInfo("Hr_Training_Name_Id"), DataSet.Tables["Hr_Training_Name"], "Name", "Hr_Training_Name_Id", (ComboComType)IntConstants.Get(23400), IntConstants.Get(23404) != 0);
            grid.SetTextColumn(GetFieldInfo("Reason"), IntConstants.Get(23408) != 0, IntConstants.Get(23412) != 0);
            grid.SetTextColumn(GetFieldInfo("Result"), IntConstants.Get(23416) != 0, IntConstants.Get(23420) != 0);

            this.grid.BindData();
            // Summaries are recalculated once the data is bound, so footer totals match the rows.
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Hiển thị các thông tin trên cây thư mục.
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built only when LoadData has produced a DataSet; its nodes come from
            // Hv_Department, linked by department id and parent id.
            if (DataSet != null)
            {
                this.treeList.CreateTreeList(DataSet.Tables["Hv_Department"], "Hv_Department_Id", "Hv_DepartmentParent_Id");
                this.treeList.SetTextColumn(GetFieldInfo("Hv_Department_Id"), IntConstants.Get(23424) != 0);
                this.treeList.SetTextColumn(GetFieldInfo("Hv_DepartmentParent_Id"), IntConstants.Get(23428) != 0);
                this.treeList.SetTextColumn(GetFieldInfo("Name"), IntConstants.Get(23432) != 0);
                this.treeList.BindData();
                // Whether the grid filter is cleared when the tree selection changes comes from a
                // stored constant; any non-zero value means true.
                this.ClearFilter = IntConstants.Get(23436) != 0;
            }
        }

        /// <summary>
        /// Xử lý (lọc dữ liệu trên lưới) khi chọn nút trên cây thư mục.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            // Filters are applied again first, so the indicator column width is sized from the row
            // count after filtering.
            Filter();
            grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Lọc dữ liệu trên Grid
        /// </summary>
        public override void Filter()
        {
            // The selected status is read as trimmed text; an empty value skips the status filter.
            string reportid = fcb_FittingStatus.ComboBox.EditValue.ToString().Trim();
            // Both dates go through Functions.ParseDateAccess, so the filter text uses the date
            // format that method produces; a null editor value makes the DateTime cast throw.
            string strColumnFilterInfo = "[" + "Hr_Training_Course_Date" + "] >= " + Functions.ParseDateAccess((DateTime)fdd_DayStart.DateTime.EditValue) + " And " + "[" + "Hr_Training_Course_Date" + "] <= " + Functions.ParseDateAccess((DateTime)fdd_DayEnd.DateTime.EditValue);
            this.grid.ViewGrid.Columns["Hr_Training_Course_Date"].FilterInfo = new ColumnFilterInfo(strColumnFilterInfo);
            // When no status is chosen, the status column keeps whatever filter it already had.
            if (string.IsNullOrEmpty(reportid) == false)
            {
                string strFilter = "[" + "Hr_Training_Status_Id" + "]" + " = '" + reportid + "'";
                this.grid.ViewGrid.Columns["Hr_Training_Status_Id"].FilterInfo = new ColumnFilterInfo(strFilter);
            }
            // Summaries are recomputed so the footer reflects only the rows that pass the filters.
            this.grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Builds a new DataSet holding the course table and the lookup tables used by the grid
        /// combos and the department tree.
        /// </summary>
        public override void LoadData()
        {
            this.DataSet = new DataSet();
            // The condition 1=2 is never true, so the query returns only the column schema of
            // Hr_Training_Course and no rows; the grid starts empty and gets its rows through
            // RefreshList.
            this.SqlQuery = @"
                            Select *      
                            From Hr_Training_Course 
                            Where 1=2 ";

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
            // DataTable points at the table just loaded; BindGrid and RefreshList both work on
            // this reference.
            this.DataTable = this.DataSet.Tables[this.TableName];
            DataTable tableHv_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hv_Employee", @"Select * From hv_Employee", StringTable.Get(55744));
            // The department table feeds both the department combo column and the tree built in
            // BindTreeList.
            DataTable tableHv_Department = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hv_Department", StringTable.Get(55744));
            DataTable tableHr_Training_Name = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Training_Name", StringTable.Get(55761), StringTable.Get(55744));
            DataTable tableHr_Sex = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Sex", StringTable.Get(55834), StringTable.Get(55744));
            DataTable tableHr_Training_Ways = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Training_Ways", StringTable.Get(55911), StringTable.Get(55744));
            DataTable tableHr_Training_Class = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Training_Class", StringTable.Get(55988), StringTable.Get(55744));
            DataTable tableHr_Training_Skill = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Training_Skill", StringTable.Get(56073), StringTable.Get(55744));
            DataTable tableLookup = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, StringTable.Get(8084), StringTable.Get(56158), StringTable.Get(8117));
        }

        #region Function

        /// <summary>
        /// Fills the filter controls with their starting values; the constructor calls it after
        /// layout, before the first Filter.
        /// </summary>
        private void Initialize_DataDefault()
        {
            this.fcb_FittingStatus.Set(Status_Training.GetResultStatus(GARRERIAMain));

            ArrayList arrayList = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            fsc_ReportPeriod.Set(arrayList);
            // Period index 1 is selected first; the date assignments below run afterwards, so they
            // decide the starting dates either way.
            fsc_ReportPeriod.ComboBox.SelectedIndex = 1;

            // The Global_Year_Interval system variable is cast to bool, so it must hold a bool.
            // When true, the range is the current year; otherwise it is the current month, for
            // example the first to the last day of March when today is in March.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("Global_Year_Interval"))
            {
                this.fdd_DayStart.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                this.fdd_DayEnd.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                this.fdd_DayStart.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                this.fdd_DayEnd.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }
        }

        #endregion
        #region Training_Course
        /// <summary>
        /// Records the matching dataset row, then opens the course dialog modally for the same key.
        /// The key is cast to Guid, so it must be a Guid. The dialog's RefreshList event updates
        /// this grid while it is open, and Filter runs again once it closes.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            // The table and key column come from constants given as indexes; the match compares
            // string forms, so a Guid key matches its text in the row.
            foreach (DataRow dr in this.DataSet.Tables[IntConstants.Get(23448)].Rows)
            {
                if (key.ToString() == dr[IntConstants.Get(23452)].ToString())
                {
                    this.drSelected = dr;
                    break;
                }
            }
            FrmHr_Training_Course frmHr_Training_Course = new FrmHr_Training_Course(this.GARRERIAMain, "Hr_Training_Course", (Guid)key);
            // Saves and deletes made in the dialog come back through frmDetails_RefreshList and
            // change DataTable in place.
            frmHr_Training_Course.RefreshList += frmDetails_RefreshList;
            frmHr_Training_Course.MdiParent = null;
            frmHr_Training_Course.UpdateInfo();
            // Execution waits here until the dialog closes, so Filter below sees every change the
            // dialog pushed.
            DialogResult dr1 = frmHr_Training_Course.ShowDialog();
            Filter();
        }

        /// <summary>
        /// Hiển thị thông tin dưới dạng nhập mới
        /// </summary>
        public override void NewTransaction()
        {
            // A new record can be opened only when the form has a transaction id. No Filter
            // follows; the new row reaches the grid through the RefreshList event.
            if (this.Tran_Id != string.Empty)
            {
                FrmHr_Training_Course dlg = new FrmHr_Training_Course(this.GARRERIAMain, "Hr_Training_Course", "Hr_Training_Course");
                dlg.RefreshList += frmDetails_RefreshList;
                dlg.MdiParent = null;
                dlg.NewRecord();
                DialogResult dr1 = dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Hiển thị thông tin dưới dạng xóa
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("Are you sure want to delete the selected data?")) == DialogResult.Yes)
            {
                Hr_Training_Course_Manager hr_Training_Course_manager = new Hr_Training_Course_Manager(this.GARRERIAMain, tranid);
                hr_Training_Course_manager.LoadRecordWithPrkey((Guid)key);
                // A key with no matching record loads zero rows and is skipped, so nothing is
                // deleted and Filter does not run.
                if (hr_Training_Course_manager.ObjectList[IntConstants.Get(23460)].DataTable.Rows.Count > 0)
                {
                    hr_Training_Course_manager.DeleteData();
                    Filter();
                }
                // The manager is disposed whether or not a row was deleted.
                hr_Training_Course_manager.Dispose();
                hr_Training_Course_manager = null;
            }
        }

        #region Process from FrmBase
        /// <summary>
        /// Hands RefreshList events from the detail dialog to RefreshList, sending any exception to
        /// the ExceptionManager so it does not propagate back to the raising dialog.
        /// </summary>
        void frmDetails_RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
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
        /// Load hiển thị dữ liệu vừa lưu lên dataset, dataTable, gridsource
        /// </summary>
        public override void RefreshList(RefreshListEventArgs e)
        {
            switch (e.Action)
            {
                case TranActions.Delete:
                    // Selects current rows whose course id equals the key as text, and marks each
                    // not-yet-deleted one as deleted.
                    foreach (DataRowView drv in new DataView(this.DataTable, "Hr_Training_Course_Id" + " = " + "'" + Convert.ToString(e.PrKeyTran) + "'", "Hr_Training_Course_Id", DataViewRowState.CurrentRows))
                    {
                        if (drv.Row.RowState != DataRowState.Deleted)
                        {
                            drv.Delete();
                        }
                    }
                    // AcceptChanges removes the rows marked as deleted from the table for good, so
                    // the grid no longer shows them.
                    this.DataTable.AcceptChanges();
                    break;
				case TranActions.Update:
                    // The manager's first object holds a header row (Rows[0]) and the row set; the
                    // update is skipped when that set is empty or the header was deleted.
                    if (e.ManagerBase.ObjectList[IntConstants.Get(23476)].DataTable.Rows.Count > 0)
                    {
						// i keeps the table index of the first old row for this key, so
						// replacement rows go back where it was; -1 means no old row was found.
						int i = -1;
                        DataRow drt = e.ManagerBase.ObjectList[IntConstants.Get(23488)].DataTable.Rows[0];
                        if (drt.RowState != DataRowState.Deleted)
                        {
                            Guid Hr_Training_Course_Id = (Guid)drt[e.ManagerBase.ObjectList[IntConstants.Get(23500)].IdField];
                            foreach (DataRowView drv in new DataView(this.DataTable, "Hr_Training_Course_Id" + " = " + "'" + Hr_Training_Course_Id + "'", "Hr_Training_Course_Id", DataViewRowState.CurrentRows))
                            {
                                if (drv.Row.RowState != DataRowState.Deleted)
                                {
									// Deleted rows stay in the Rows collection until
									// AcceptChanges, so the index taken here is still valid for
									// InsertAt. For example, an old row at index 3 and two
									// incoming rows: the first is inserted at 3 and the second at
									// 4, then AcceptChanges drops the deleted row and they stay at
									// 3 and 4.
									if (i == -1) i = Functions.GetRowIndex(this.DataTable, drv.Row);
                                    drv.Delete();
                                }
                            }
                            // Builds one new row per non-deleted manager row, copying each column
                            // from the header row drt first.
                            foreach (DataRow dr in e.ManagerBase.ObjectList[IntConstants.Get(23516)].DataTable.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    DataRow newrow = this.DataTable.NewRow();
                                    newrow["Hr_Training_Course_Id"] = Hr_Training_Course_Id;
                                    foreach (DataColumn col in this.DataTable.Columns)
                                    {
                                        if (col.ColumnName.Trim().ToUpper() != "Hr_Training_Course_Id".ToUpper())
                                        {
                                            try
                                            {
                                                // If the header row lacks a column or the value
                                                // cannot be assigned, the value is taken from the
                                                // manager row dr; if that fails too, the column
                                                // keeps the new row's default value.
                                                newrow[col.ColumnName] = drt[col.ColumnName];
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    newrow[col.ColumnName] = dr[col.ColumnName];
                                                }
                                                catch { }
                                            }
                                        }
                                        else
                                        {
                                            // For the course id column itself, the value comes
                                            // from dr, replacing the one set just after NewRow.
                                            newrow[col.ColumnName] = dr[col.ColumnName];
                                        }
                                        newrow.EndEdit();
                                    }
									// With no old row found, the new row goes at the end;
									// otherwise it goes at i, and i moves on so the next rows
									// follow in order.
									if (i == -1)
									{
										this.DataTable.Rows.Add(newrow);
									}
									else
									{
										this.DataTable.Rows.InsertAt(newrow, i);
										i += 1;
									}
                                }
                            }

                            // Commits the deletions and insertions at once, so the table has no
                            // pending changes.
                            this.DataTable.AcceptChanges();
                        }
                    }
					break;
                case TranActions.New:
					// Same copy rules as Update, but the rows are always added at the end because
					// there is no old position to keep.
					if (e.ManagerBase.ObjectList[IntConstants.Get(23532)].DataTable.Rows.Count > 0)
                    {
                        DataRow drt = e.ManagerBase.ObjectList[IntConstants.Get(23540)].DataTable.Rows[0];
                        if (drt.RowState != DataRowState.Deleted)
                        {
                            Guid Hr_Training_Course_Id = (Guid)drt[e.ManagerBase.ObjectList[IntConstants.Get(23552)].IdField];
                            foreach (DataRow dr in e.ManagerBase.ObjectList[IntConstants.Get(23556)].DataTable.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    DataRow newrow = this.DataTable.NewRow();
                                    newrow["Hr_Training_Course_Id"] = Hr_Training_Course_Id;
                                    foreach (DataColumn col in this.DataTable.Columns)
                                    {
                                        if (col.ColumnName.Trim().ToUpper() != "Hr_Training_Course_Id".ToUpper())
                                        {
                                            try
                                            {
                                                newrow[col.ColumnName] = drt[col.ColumnName];
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    newrow[col.ColumnName] = dr[col.ColumnName];
                                                }
                                                catch { }
                                            }
                                        }
                                        else
                                        {
                                            newrow[col.ColumnName] = dr[col.ColumnName];
                                        }
                                        newrow.EndEdit();
                                    }
                                    this.DataTable.Rows.Add(newrow);
                                }
                            }
                            this.DataTable.AcceptChanges();
                        }
                    }
                    break;
                default: break;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Returns the form type that GetTypeDic.GetTypeList gives for a table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Copies the chosen ReportPeriod's start and end dates into the date editors; a
        /// SelectedIndex below zero means nothing is selected, so nothing is changed.
        /// </summary>
        void cboList_ReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (fsc_ReportPeriod != null)
                {
                    if (fsc_ReportPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        // Items of this combo are the ReportPeriod objects loaded in
                        // Initialize_DataDefault, so the cast holds for any selected item.
                        ReportPeriod rp = (ReportPeriod)fsc_ReportPeriod.ComboBox.SelectedItem;
                        this.fdd_DayStart.DateTime.EditValue = rp.DayStart;
                        this.fdd_DayEnd.DateTime.EditValue = rp.DayEnd;
                    }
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

        void cboList_FittingStatus_ComboChange(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Search button applies the current date and status values to the grid.
        /// </summary>
        void fBT_Search_Click(object sender, EventArgs e)
        {
            Filter();
        }

        #region Explorer

        /// <summary>
        /// Filters again each time the form is activated, for example when focus comes back from
        /// another window.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            Filter();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Training_Course_Listing));
            this.fsc_ReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.fdd_DayStart = new GARRERIADateCom();
            this.fdd_DayEnd = new GARRERIADateCom();
            this.fBT_Search = new GARRERIAButton();
            this.fcb_FittingStatus = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize) (this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.Controls.Add(this.fcb_FittingStatus);
            this.groupControl.Controls.Add(this.fdd_DayEnd);
            this.groupControl.Controls.Add(this.fdd_DayStart);
            this.groupControl.Controls.Add(this.fBT_Search);
            this.groupControl.Controls.Add(this.fsc_ReportPeriod);
            this.groupControl.Size = new System.Drawing.Size(814, 88);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(814, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(814, 293);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(814, 473);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(2, 29);
            this.palFill.Size = new System.Drawing.Size(810, 350);
            // 
            // groupBottom
            // 
            this.groupBottom.Size = new System.Drawing.Size(814, 85);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Size = new System.Drawing.Size(685, 120);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(120, 474);
            // 
            // fsc_ReportPeriod
            // 
            this.fsc_ReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.fsc_ReportPeriod.HelpText = "";
            this.fsc_ReportPeriod.LabelLength = 120;
            this.fsc_ReportPeriod.LabelText = "Chọn báo cáo";
            this.fsc_ReportPeriod.Location = new System.Drawing.Point(7, 7);
            this.fsc_ReportPeriod.Name = "fsc_ReportPeriod";
            this.fsc_ReportPeriod.Size = new System.Drawing.Size(375, 24);
            this.fsc_ReportPeriod.TabIndex = 0;
            this.fsc_ReportPeriod.Text = "Chọn báo cáo";
            this.fsc_ReportPeriod.ComboChange += new ComboChangedEventHandler(cboList_ReportPeriod_ComboChange);
            // 
            // fdd_DayStart
            // 
            this.fdd_DayStart.BackColor = System.Drawing.Color.Transparent;
            this.fdd_DayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fdd_DayStart.HelpText = "";
            this.fdd_DayStart.IsChanged = false;
            this.fdd_DayStart.LabelLength = 120;
            this.fdd_DayStart.LabelText = "Từ ngày";
            this.fdd_DayStart.Location = new System.Drawing.Point(7, 33);
            this.fdd_DayStart.Name = "fdd_DayStart";
            this.fdd_DayStart.Size = new System.Drawing.Size(161, 24);
            this.fdd_DayStart.TabIndex = 1;
            this.fdd_DayStart.Text = "Từ ngày";
            // 
            // fdd_DayEnd
            // 
            this.fdd_DayEnd.BackColor = System.Drawing.Color.Transparent;
            this.fdd_DayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fdd_DayEnd.HelpText = "";
            this.fdd_DayEnd.IsChanged = false;
            this.fdd_DayEnd.LabelLength = 120;
            this.fdd_DayEnd.LabelText = "Đến ngày";
            this.fdd_DayEnd.Location = new System.Drawing.Point(7, 59);
            this.fdd_DayEnd.Name = "fdd_DayEnd";
            this.fdd_DayEnd.Size = new System.Drawing.Size(161, 24);
            this.fdd_DayEnd.TabIndex = 2;
            this.fdd_DayEnd.Text = "Đến ngày";
            // 
            // fBT_Search
            // 
            this.fBT_Search.HelpText = "";
            this.fBT_Search.Image = ((System.Drawing.Image) (resources.GetObject("fBT_Search.Image")));
            this.fBT_Search.Location = new System.Drawing.Point(583, 7);
            this.fBT_Search.Name = "fBT_Search";
            this.fBT_Search.Size = new System.Drawing.Size(85, 22);
            this.fBT_Search.TabIndex = 6;
            this.fBT_Search.Text = "Xem";
            this.fBT_Search.Click += new EventHandler(fBT_Search_Click);
            // 
            // fcb_FittingStatus
            // 
            this.fcb_FittingStatus.BackColor = System.Drawing.Color.Transparent;
            this.fcb_FittingStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fcb_FittingStatus.HelpText = "";
            this.fcb_FittingStatus.IsChanged = false;
            this.fcb_FittingStatus.LabelLength = 120;
            this.fcb_FittingStatus.LabelText = "Kết quả học";
            this.fcb_FittingStatus.Location = new System.Drawing.Point(381, 7);
            this.fcb_FittingStatus.Name = "fcb_FittingStatus";
            this.fcb_FittingStatus.Size = new System.Drawing.Size(196, 24);
            this.fcb_FittingStatus.TabIndex = 8;
            this.fcb_FittingStatus.Text = "Kết quả học";
            this.fcb_FittingStatus.ComboChange += new EventHandler(cboList_FittingStatus_ComboChange);
            // 
            // FrmHr_Training_Course_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 570);
            this.Name = "FrmHr_Training_Course_Listing";
            this.Text = "FrmHr_Training_Course_Listing";
            ((System.ComponentModel.ISupportInitialize) (this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.palLeft)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }


}
