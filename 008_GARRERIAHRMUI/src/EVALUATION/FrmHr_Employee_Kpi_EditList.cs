/*
 * Shows one employee's KPI records in an editable grid backed by a Hr_Employee_Kpi data object,
 * which also serves as the form's DataObject. Each data-loading constructor stores the employee id
 * (and optionally a date range), builds the controls, sets footer, group panel and toolbar
 * visibility from numeric flags, then calls ConfigGrid and LoadLayout. LoadData creates the data
 * object on its first call and refreshes it with the current filter on later calls. BindGrid
 * declares the columns, including combo columns fed from lookup tables in the same DataSet, and
 * attaches a click handler that shows a row's URL_ATTACH text as a hint. LoadLayout and
 * Check_Rule_Layout decide which columns can be edited, and UpdateRecord commits and saves the
 * edits.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using Resources;

namespace GARRERIA.HRMUI.EVALUATION
{
    /// <summary>
    /// Editable KPI list form; most display and edit switches are read through IntConstants.ReadInt
    /// and converted to bool with != 0 or cast to an enum.
    /// </summary>
    public class FrmHr_Employee_Kpi_EditList : FrmDataEditList
    {
        /// <summary>
        /// Holds the same instance as DataObject once LoadData has run. grid_CellClick,
        /// GridComboChanged, GridChanged, UpdateRecord and DeleteAllRecord use it directly, so
        /// LoadData must have assigned it first.
        /// </summary>
        public Hr_Employee_Kpi pHr_Employee_Kpi;

        /// <summary>
        /// Employee filter passed to the data object when it is created and on every reload; it
        /// stays empty when the parameterless constructor is used.
        /// </summary>
        private string emloyee_id = string.Empty;
        /// <summary>
        /// Together with end_date, this is the period handed to the data object. Only the
        /// six-argument constructor changes it, so otherwise both dates stay at the day the form
        /// was built.
        /// </summary>
        private DateTime start_date = DateTime.Today;
        private DateTime end_date = DateTime.Today;
        /// <summary>
        /// Set only by the six-argument constructor from system settings; until then it keeps the
        /// initial value 1.
        /// </summary>
        private decimal mNormal_day = 1;
        private decimal mWorking_day = 1;
        /// <summary>
        /// Filled from the HRM_Attend_Working_Days setting by the six-argument constructor; it
        /// stays 0 on any other path.
        /// </summary>
        private decimal mDefault_total_work_days = 0;
        /// <summary>
        /// Chooses the save path in UpdateRecord: when true, saving is delegated to the base class.
        /// </summary>
        private bool pIsDialog = false;
        /// <summary>
        /// Read once when the object is built. Check_Rule_Layout checks it first, and because it is
        /// public a caller can change it before that call.
        /// </summary>
        public bool mAllow_edit = IntConstants.ReadInt(464980) != 0;
        /// <summary>
        /// A single tooltip controller that BindGrid styles and grid_CellClick reuses to show and
        /// hide the attachment hint.
        /// </summary>
        private ToolTipController mToolTipController1 = new ToolTipController();
        private IContainer components;

        /// <summary>
        /// Builds the controls only; it creates no data object and sets no employee or dates.
        /// </summary>
        public FrmHr_Employee_Kpi_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the KPI list for one employee without a date range. The steps run in this order:
        /// store the arguments, build the controls, set the toolbar, configure the grid, load the
        /// layout, then refresh the data object.
        /// </summary>
        public FrmHr_Employee_Kpi_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg)
           : base(ftsmain, isdlg)
        {
            // The id is stored before any loading, so that LoadData and the refresh below both see
            // it.
            emloyee_id = employee_id;
            pIsDialog = isdlg;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(464988) != 0;
            ShowGroupPanel = IntConstants.ReadInt(464992) != 0;
            // If the caller asks for no toolbar, only the toolbar's overall Visible flag is set;
            // otherwise the New, Print and Filter buttons each get their own BarItemVisibility,
            // cast from a numeric flag.
            if (!isshowtoolbar)
                this.ToolBar.Visible = IntConstants.ReadInt(464996) != 0;
            else
            {
                this.ToolBar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(465000);
                this.ToolBar.PrintVisible = (BarItemVisibility)IntConstants.ReadInt(465004);
                this.ToolBar.FilterVisible = (BarItemVisibility)IntConstants.ReadInt(465008);
            }
            // Runs after the toolbar settings and before LoadLayout, so the saved layout is
            // applied to a grid that is already configured.
            ConfigGrid();

            LoadLayout();

            // This refresh needs pHr_Employee_Kpi to exist already, and it is assigned only in
            // LoadData. The dates keep their initial value of today on this path.
            pHr_Employee_Kpi.EMPLOYEE_ID = emloyee_id; ;
            pHr_Employee_Kpi.LoadData();

        }

        /// <summary>
        /// Same setup as the constructor above, but with a date range. It calls LoadData itself
        /// before configuring the grid, and then reads three attendance settings.
        /// </summary>
        public FrmHr_Employee_Kpi_EditList(GARRERIAMain ftsmain, string employee_id,DateTime start_date,DateTime end_date, bool isshowtoolbar, bool isdlg)
           : base(ftsmain, isdlg)
        {
            emloyee_id = employee_id;
            this.start_date = start_date;
            this.end_date = end_date;
            pIsDialog = isdlg;
            InitializeComponent();
            // On this first call LoadData creates the data object from the employee id and both
            // dates. The object therefore exists before ConfigGrid and LoadLayout run.
            LoadData();
            ShowTextFooter = IntConstants.ReadInt(465016) != 0;
            ShowGroupPanel = IntConstants.ReadInt(465020) != 0;
            if (!isshowtoolbar)
                this.ToolBar.Visible = IntConstants.ReadInt(465024) != 0;
            else
            {
                this.ToolBar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(465028);
                this.ToolBar.PrintVisible = (BarItemVisibility)IntConstants.ReadInt(465032);
                this.ToolBar.FilterVisible = (BarItemVisibility)IntConstants.ReadInt(465036);
            }
            ConfigGrid();

            LoadLayout();

            // Each setting is read as a string and passed through Convert.ToInt32, so a value that
            // is not a whole number throws FormatException here. The result is stored as a
            // decimal.
            mNormal_day = Convert.ToInt32(GARRERIAMain.SystemVars["HRM_ATTE_Today_Normal_Minute"].ToString());
            mWorking_day = Convert.ToInt32(GARRERIAMain.SystemVars["HRM_ATTE_Working_Day_Type_Hour"].ToString());
            mDefault_total_work_days = Convert.ToInt32(GARRERIAMain.SystemVars["HRM_Attend_Working_Days"].ToString());

        }

        #region  ObjectBase

        /// <summary>
        /// Works in two modes. If no data object exists yet, it builds a Hr_Employee_Kpi from the
        /// employee and the dates, stores it as both DataObject and pHr_Employee_Kpi, and returns
        /// without calling the object's LoadData. Otherwise it copies the current employee and
        /// dates into the existing object and reloads it.
        /// </summary>
        public override void LoadData()
        {
            if (pHr_Employee_Kpi == null)
            {
                DataObject = new Hr_Employee_Kpi(GARRERIAMain, emloyee_id, start_date, end_date);
                pHr_Employee_Kpi = (Hr_Employee_Kpi)DataObject;
                return;
            }

            pHr_Employee_Kpi.EMPLOYEE_ID = emloyee_id;
            pHr_Employee_Kpi.Start_date = start_date;
            pHr_Employee_Kpi.End_date = end_date;
            pHr_Employee_Kpi.LoadData();
        }

        #endregion

        #region  GridFormBase

        public override void BindGrid()
        {
            // The grid is built from the data object's main table. The combo columns below look up
            // Hr_Kpi_Master, Owner, Hr_Employee, Status and Hr_Employee_New by name in the same
            // DataSet, so those tables must be loaded with it.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // One precision value shared by the five Kpi_Level_Point percent columns.
            int per = IntConstants.ReadInt(464548);

            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), IntConstants.ReadInt(464552) != 0, IntConstants.ReadInt(464556) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), IntConstants.ReadInt(464560) != 0, IntConstants.ReadInt(464564) != 0); 
            // Combo column that displays KPI_NAME from Hr_Kpi_Master and stores KPI_MASTER_ID in
            // the row.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("KPI_MASTER_ID"), DataObject.DataSet.Tables["Hr_Kpi_Master"], "KPI_NAME", "KPI_MASTER_ID", (ComboComType)IntConstants.ReadInt(464568), IntConstants.ReadInt(464572) != 0);
            // The two date columns receive empty strings for both format arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo("TH_APPLY"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("VD_APPLY"), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("TARGET_SET_DATE"), StringTable.Get(1258087));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ACTION_PLAN_DATE"), StringTable.Get(1258087));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ACTION_PLAN_DONE_DATE"), StringTable.Get(1258087));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("ANNUAL_REVIEW_DATE"), StringTable.Get(1258087));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SET_BY"), DataObject.DataSet.Tables["Owner"], "USER_NAME", "SET_BY", (ComboComType)IntConstants.ReadInt(464576), IntConstants.ReadInt(464580) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MOT_SET_BY"), DataObject.DataSet.Tables["Hr_Employee"], StringTable.Get(1255535), "MOT_SET_BY", (ComboComType)IntConstants.ReadInt(464584), IntConstants.ReadInt(464588) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACTION_PLAN"), IntConstants.ReadInt(464592) != 0, IntConstants.ReadInt(464596) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACTION_PLAN_DONE"), IntConstants.ReadInt(464600) != 0, IntConstants.ReadInt(464604) != 0);
            grid.SetPercentColumn(DataObject.GetFieldInfo("Kpi_Score"), IntConstants.ReadInt(464608));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ATTAINED_LEVEL"), IntConstants.ReadInt(464612));
            grid.SetTextColumn(DataObject.GetFieldInfo("TARGET_SET_DESCRIPTION"), IntConstants.ReadInt(464616) != 0, IntConstants.ReadInt(464620) != 0);
            // Here both the field name and the value member come from StringTable instead of
            // literals; the display member is STATUS_NAME from the Status table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(1258343)), DataObject.DataSet.Tables["Status"],"STATUS_NAME",StringTable.Get(10931), (ComboComType)IntConstants.ReadInt(464624), IntConstants.ReadInt(464628) != 0);
            grid.SetPercentColumn(DataObject.GetFieldInfo("Kpi_Level_Point1"), per);
            grid.SetPercentColumn(DataObject.GetFieldInfo("Kpi_Level_Point2"), per);
            grid.SetPercentColumn(DataObject.GetFieldInfo("Kpi_Level_Point3"), per);
            grid.SetPercentColumn(DataObject.GetFieldInfo("Kpi_Level_Point4"), per);
            grid.SetPercentColumn(DataObject.GetFieldInfo("Kpi_Level_Point5"), per);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("APPROVE_DATE"), StringTable.Get(1258087));
            // APPROVED stores EMPLOYEE_NAME from Hr_Employee_New; the display member comes from
            // StringTable.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("APPROVED"), DataObject.DataSet.Tables["Hr_Employee_New"], StringTable.Get(1110), "EMPLOYEE_NAME", (ComboComType)IntConstants.ReadInt(464632), IntConstants.ReadInt(464636) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_APPROVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Remark"), IntConstants.ReadInt(464640) != 0, IntConstants.ReadInt(464644) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_GROUP"));
            grid.SetTextColumn(DataObject.GetFieldInfo("URL_ATTACH"), IntConstants.ReadInt(464648) != 0, IntConstants.ReadInt(464652) != 0);


            // Data is bound only after every column above has been configured.
            grid.BindData();

            //Tool tip 
            this.mToolTipController1.Rounded = IntConstants.ReadInt(464656) != 0;
            this.mToolTipController1.ShowBeak = IntConstants.ReadInt(464660) != 0;
            this.mToolTipController1.ToolTipType = (DevExpress.Utils.ToolTipType)IntConstants.ReadInt(464664);
            this.mToolTipController1.ShowShadow = IntConstants.ReadInt(464668) != 0;
            this.mToolTipController1.AllowHtmlText = IntConstants.ReadInt(464672) != 0;

            // Cell clicks go to grid_CellClick, which uses the controller styled just above.
            grid.CellClick += new CellClickEventHandler(grid_CellClick);
        }

        /// <summary>
        /// For a click on Kpi_Score or one of the five Kpi_Level_Point columns, it takes the row
        /// number from the event, reads URL_ATTACH from that position in the data object's table,
        /// and shows the text as a hint. A click on any other column hides any open hint.
        /// </summary>
        private void grid_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                string mCol_Error = e.col.Name;
                if (mCol_Error == "Kpi_Score" || mCol_Error == "Kpi_Level_Point1" || mCol_Error == "Kpi_Level_Point2" || mCol_Error == "Kpi_Level_Point3" || mCol_Error == "Kpi_Level_Point4" || mCol_Error == "Kpi_Level_Point5")
                {
                    this.mToolTipController1.SetToolTip(grid, pHr_Employee_Kpi.DataTable.Rows[e.row]["URL_ATTACH"].ToString());
                    // The hint is placed at the clicked control's Location, converted to screen
                    // coordinates through the grid.
                    this.mToolTipController1.ShowHint(this.mToolTipController1.GetToolTip(grid), grid.PointToScreen(e.control.Location));
                    return;
                }
                this.mToolTipController1.HideHint();
                return;
            }
            catch (GARRERIAException ex)
            {
                // Both catch blocks pass the error to the shared exception manager, so a failed
                // lookup does not escape the click handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lets the base class restore the saved layout first, then sets AllowEdit from flags for
        /// nine named columns. These settings override whatever the saved layout held for those
        /// columns.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            ((ColumnView)grid.ViewGrid).Columns["EMPLOYEE_NAME"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464676) != 0;
            ((ColumnView)grid.ViewGrid).Columns["KPI_MASTER_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464680) != 0;
            ((ColumnView)grid.ViewGrid).Columns["TH_APPLY"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464684) != 0;
            ((ColumnView)grid.ViewGrid).Columns["VD_APPLY"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464688) != 0;
            ((ColumnView)grid.ViewGrid).Columns["APPROVE_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464692) != 0;
            ((ColumnView)grid.ViewGrid).Columns["APPROVED"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464696) != 0;
            ((ColumnView)grid.ViewGrid).Columns["IS_APPROVE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464700) != 0;
            ((ColumnView)grid.ViewGrid).Columns["Remark"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464704) != 0;
            ((ColumnView)grid.ViewGrid).Columns["TARGET_SET_DESCRIPTION"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464708) != 0;

        }

        /// <summary>
        /// If mAllow_edit is false, it sets only the view's Editable flag and returns, leaving
        /// column settings as they are. Otherwise it sets Editable, then gives the same fifteen
        /// columns AllowEdit values from one of two flag sets, chosen by is_manage.
        /// </summary>
        public void Check_Rule_Layout(bool is_manage)
        {
            if (!mAllow_edit)
            {
                ((ColumnViewOptionsBehavior)this.grid.ViewGrid.OptionsBehavior).Editable = IntConstants.ReadInt(464712) != 0;
                return;
            }

            ((ColumnViewOptionsBehavior)this.grid.ViewGrid.OptionsBehavior).Editable = IntConstants.ReadInt(464716) != 0;
            // The manager and non-manager branches cover exactly the same columns and differ only
            // in the flags they read.
            if (is_manage)
            {
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN_DONE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464720) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ATTAINED_LEVEL"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464724) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point1"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464728) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point2"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464732) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point3"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464736) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point4"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464740) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point5"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464744) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN_DONE_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464748) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ANNUAL_REVIEW_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464752) != 0;
                ((ColumnView)grid.ViewGrid).Columns["SET_BY"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464756) != 0;
                ((ColumnView)grid.ViewGrid).Columns["MOT_SET_BY"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464760) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464764) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Score"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464768) != 0;
                ((ColumnView)grid.ViewGrid).Columns["TARGET_SET_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464772) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464776) != 0;
            }
            else
            {
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN_DONE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464780) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ATTAINED_LEVEL"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464784) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point1"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464788) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point2"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464792) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point3"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464796) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point4"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464800) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Level_Point5"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464804) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN_DONE_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464808) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ANNUAL_REVIEW_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464812) != 0;
                ((ColumnView)grid.ViewGrid).Columns["SET_BY"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464816) != 0;
                ((ColumnView)grid.ViewGrid).Columns["MOT_SET_BY"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464820) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464824) != 0;
                ((ColumnView)grid.ViewGrid).Columns["Kpi_Score"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464828) != 0;
                ((ColumnView)grid.ViewGrid).Columns["TARGET_SET_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464832) != 0;
                ((ColumnView)grid.ViewGrid).Columns["ACTION_PLAN_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(464836) != 0;
            }
        }

        /// <summary>
        /// Gets the grid's DataRow at nrow and casts the combo's selected item to DataRowView, then
        /// passes both to Kpi_Level_Point1_Change whatever the column (ncol) is. Only
        /// GARRERIAException is caught; a failed cast or any other error propagates.
        /// </summary>
        public override void GridComboChanged(int nrow, GridColumn ncol, object row)
        {
            try
            {
                DataRow _GridRow = ((ColumnView)grid.ViewGrid).GetDataRow(nrow);
                DataRowView _DataRow = (DataRowView)row;
                pHr_Employee_Kpi.Kpi_Level_Point1_Change(_GridRow, _DataRow);
            }
            catch (GARRERIAException ex) { GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }

        /// <summary>
        /// When at least one row is selected, it reads the focused row's KPI_MASTER_ID and loads a
        /// localized Status table into the data object's DataSet. The filter is built by joining
        /// StringTable text around the id. GARRERIAException is swallowed.
        /// </summary>
        public override void GridChanged()
        {
            try
            {
                if (((ColumnView)grid.ViewGrid).SelectedRowsCount > 0)
                {
                    string mKpi_ID = ((ColumnView)grid.ViewGrid).GetFocusedRowCellValue("KPI_MASTER_ID").ToString();

                    DataTable mTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(pHr_Employee_Kpi.DataSet, "Status", StringTable.Get(23943), StringTable.Get(1258776) + mKpi_ID + StringTable.Get(6511));
                }
            }
            catch (GARRERIAException) { }
        }

        /// <summary>
        /// Deletes every row in the data object, then calls UpdateData so the deletions are saved.
        /// Without the second call they would stay only in memory.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Employee_Kpi.DeleteAll();
            pHr_Employee_Kpi.UpdateData();
        }
        /// <summary>
        /// Dialog forms save through the base class. Otherwise the order is to commit the edit in
        /// progress, check required cells, then save through the data object. Any exception goes to
        /// the exception manager, so a failed check or save does not escape.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                
                if (this.pIsDialog)
                {
                    base.UpdateRecord();
                    return;
                }
               
                
                
                // Commits the cell being edited, so that its value is in the table before the
                // required-field check and the save.
                EndEdit();

                // Runs before UpdateData; if it throws, the catch below skips the save.
                CheckGridRequire(grid);

                pHr_Employee_Kpi.UpdateData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }


        #endregion

        #region GARRERIA control

        /// <summary>
        /// Picks the dictionary list form type for a lookup table by its name, through the shared
        /// UI helper.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Picks the edit-detail form type for a lookup table by its name, through the HRM
        /// dictionary helper.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }



        #endregion

        /// <summary>
        /// Disposes the component container on explicit disposal, then lets the base form release
        /// its own resources.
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
        /// Sizes and positions the inherited group panels and splitter between
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout, so layout runs once at the end. The
        /// form's Name and Text use the same StringTable entry.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupTop).BeginInit();
            this.SuspendLayout();
            this.groupGrid.Location = new Point(IntConstants.ReadInt(464904), IntConstants.ReadInt(464908));
            this.groupGrid.Size = new Size(IntConstants.ReadInt(464912), IntConstants.ReadInt(464916));
            this.groupBox.Location = new Point(IntConstants.ReadInt(464920), IntConstants.ReadInt(464924));
            this.groupBox.Size = new Size(IntConstants.ReadInt(464928), IntConstants.ReadInt(464932));
            this.split.Size = new Size(IntConstants.ReadInt(464936), IntConstants.ReadInt(464940));
            this.groupTop.Size = new Size(IntConstants.ReadInt(464944), IntConstants.ReadInt(464948));
            this.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(464952), IntConstants.ReadFloat(464956));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(464960);
            this.ClientSize = new Size(IntConstants.ReadInt(464964), IntConstants.ReadInt(464968));
            this.Name = StringTable.Get(1258815);
            this.Text = StringTable.Get(1258815);
            ((ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(464972) != 0);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupTop).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(464976) != 0);
        }
    }
}
