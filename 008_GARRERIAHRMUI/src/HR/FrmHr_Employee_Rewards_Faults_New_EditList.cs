/*
 * Shows an editable grid of reward and fault records for one employee, limited to the reporting
 * period picked in a combo box. Both full constructors build the form in a fixed order: fill the
 * period combo, create the data object through LoadData, define the grid columns, apply the
 * layout, then load the business object with the employee id and filter condition. The period
 * combo's change handler and the show-list button copy the daystart/dayend fields into the
 * business object's DayStart/DayEnd before reloading. Most visibility, edit and format switches
 * are read through IntConstants.ReadInt, so behaviour changes mostly come from those settings.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Rewards_Faults_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject, assigned only in the first branch
        /// of LoadData; it stays null until LoadData has run once.
        /// </summary>
        public Hr_Employee_Rewards_Faults_New mHr_Employee_Rewards_Faults;
        /// <summary>
        /// Set only by the first full constructor; the overload with isshowtoolbar passes isdlg to
        /// the base constructor instead and leaves this field false.
        /// </summary>
        private bool isdlg;

        /// <summary>
        /// Employee key passed in by the caller; it is copied into EMPLOYEE_ID before every load
        /// and wrapped into the {FILTER_CONDITION} SQL parameter.
        /// </summary>
        private string employee_id = string.Empty;
        private string condition = string.Empty;
        /// <summary>
        /// Both period bounds start at the current time and change only when cboPeriod_ComboChange
        /// reads the selected ReportPeriod.
        /// </summary>
        private DateTime daystart = DateTime.Now;
        private DateTime dayend = DateTime.Now;

        /// <summary>
        /// Parameterless constructor only builds the designer controls; it creates no data object,
        /// so none of the loading methods can be used on an instance made this way.
        /// </summary>
        public FrmHr_Employee_Rewards_Faults_New_EditList()
        {
            InitializeComponent();
        }
        public FrmHr_Employee_Rewards_Faults_New_EditList(GARRERIAMain ftsmain, string employee_id, string condition, bool isdlg)
            : base(ftsmain)
        {
            // These four assignments repeat the field initializers; the caller's employee_id,
            // isdlg and condition then replace the defaults.
            this.employee_id = string.Empty;
            this.condition = string.Empty;
            this.daystart = DateTime.Now;
            this.dayend = DateTime.Now;
            this.employee_id = employee_id;
            this.isdlg = isdlg;
            this.condition = condition;
            
            // Designer controls must exist before the toolbar, combo and grid calls below touch
            // them.
            InitializeComponent();

            //HIEN THI TONG HOP
            ShowTextFooter = IntConstants.ReadInt(662016) != 0;
            ShowGroupPanel = IntConstants.ReadInt(662020) != 0;

            // Toolbar button visibility is configured only when the form is not shown as a dialog;
            // in dialog mode the toolbar keeps the base class settings.
            if (!isdlg)
            {
                ToolBar.CloseVisible = (BarItemVisibility)IntConstants.ReadInt(662024);
                ToolBar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(662028);
                ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.ReadInt(662032);
                ToolBar.SaveVisible = (BarItemVisibility)IntConstants.ReadInt(662036);
                ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(662040);
                ToolBar.SaveEnable = IntConstants.ReadInt(662044) != 0;
                ToolBar.FilterVisible = (BarItemVisibility)IntConstants.ReadInt(662048);
                ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.ReadInt(662052);
                ToolBar.NextVisible = (BarItemVisibility)IntConstants.ReadInt(662056);
                ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.ReadInt(662060);
                ToolBar.UndoVisible = (BarItemVisibility)IntConstants.ReadInt(662064);
                ToolBar.HelpVisible = (BarItemVisibility)IntConstants.ReadInt(662068);
            }
            // LoadData must run before BindGrid because its first call creates the data object
            // whose DataSet and field info BindGrid reads.
            LoadData_cboPeriod();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();

            // After the grid is bound, the employee and filter condition are pushed into the
            // business object and its own LoadData is called directly, bypassing the form's
            // LoadData and its ParaSQL setup.
            mHr_Employee_Rewards_Faults.EMPLOYEE_ID = this.employee_id;
            mHr_Employee_Rewards_Faults.Filter_Condition = this.condition;
            mHr_Employee_Rewards_Faults.LoadData();
            SetControls();
            // The expression buttons are configured after loading and regardless of dialog mode.
            ToolBar.ExpressionCalculationEnable = IntConstants.ReadInt(662072) != 0;
            ToolBar.ExpressionCalculationVisible = (BarItemVisibility)IntConstants.ReadInt(662076);
            ToolBar.AddExpressionEnable = IntConstants.ReadInt(662080) != 0;
            ToolBar.AddExpressionVisible = (BarItemVisibility)IntConstants.ReadInt(662084);
        }
        /// <summary>
        /// Overloading 
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="employee_id"></param>
        /// <param name="condition"></param>
        /// <param name="isshowtoolbar"></param>
        public FrmHr_Employee_Rewards_Faults_New_EditList(GARRERIAMain ftsmain, string employee_id, string condition, bool isshowtoolbar, bool isdlg)
            : base(ftsmain, isdlg)
        {
            this.employee_id = string.Empty;
            this.condition = string.Empty;
            this.daystart = DateTime.Now;
            this.dayend = DateTime.Now;
            this.employee_id = employee_id;
            this.condition = condition;
            InitializeComponent();

            //HIEN THI TONG HOP
            ShowTextFooter = IntConstants.ReadInt(662088) != 0;
            ShowGroupPanel = IntConstants.ReadInt(662092) != 0;

            // Here isdlg is the constructor argument, not the field, so the dialog check follows
            // what the caller passed.
            if (!isdlg)
            {
                ToolBar.CloseVisible = (BarItemVisibility)IntConstants.ReadInt(662096);
                ToolBar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(662100);
                ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.ReadInt(662104);
                ToolBar.FilterVisible = (BarItemVisibility)IntConstants.ReadInt(662108);
                ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.ReadInt(662112);
                ToolBar.NextVisible = (BarItemVisibility)IntConstants.ReadInt(662116);
                ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.ReadInt(662120);
                ToolBar.UndoVisible = (BarItemVisibility)IntConstants.ReadInt(662124);
                ToolBar.HelpVisible = (BarItemVisibility)IntConstants.ReadInt(662128);
            }
            else
            {
                // In dialog mode only the print button's visibility is set from configuration.
                ToolBar.PrintVisible = (BarItemVisibility)IntConstants.ReadInt(662132);
            }
            // Same construction order as the first constructor: period combo, data object,
            // columns, layout.
            LoadData_cboPeriod();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();

            // This overload sets the employee and the filter condition on the data object.
            mHr_Employee_Rewards_Faults.EMPLOYEE_ID = this.employee_id;
            mHr_Employee_Rewards_Faults.Filter_Condition = this.condition;
            mHr_Employee_Rewards_Faults.LoadData();
            SetControls();
            // Expression buttons are configured from their own settings after loading, as in the
            // other constructor.
            ToolBar.ExpressionCalculationEnable = IntConstants.ReadInt(662136) != 0;
            ToolBar.ExpressionCalculationVisible = (BarItemVisibility)IntConstants.ReadInt(662140);
            ToolBar.AddExpressionEnable = IntConstants.ReadInt(662144) != 0;
            ToolBar.AddExpressionVisible = (BarItemVisibility)IntConstants.ReadInt(662148);
        }
        /// <summary>
        /// Runs the base layout first, then sets the edit permission of the six ERROR_* columns so
        /// saved layout settings cannot override it.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // cải tiến cột dữ liệu
            grid.ViewGrid.Columns["ERROR_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(661572) != 0;
            grid.ViewGrid.Columns["ERROR_NAME"].OptionsColumn.AllowEdit = IntConstants.ReadInt(661576) != 0;
            grid.ViewGrid.Columns["ERROR_NAME_EN"].OptionsColumn.AllowEdit = IntConstants.ReadInt(661580) != 0;
            grid.ViewGrid.Columns["ERROR_SHORT_NAME"].OptionsColumn.AllowEdit = IntConstants.ReadInt(661584) != 0;
            grid.ViewGrid.Columns["ERROR_EMPLOYEE_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(661588) != 0;
            grid.ViewGrid.Columns["ERROR_EMPLOYEE_NAME"].OptionsColumn.AllowEdit = IntConstants.ReadInt(661592) != 0;
        }
        /// <summary>
        /// Builds every grid column from the data object's field info and then binds the data;
        /// CreateGrid must come first and BindData last, with each column type chosen by its Set*
        /// call.
        /// </summary>
        public void BindGrid()
        {
            // Creates the grid over the data object's DataSet and main table; all column setup
            // below depends on it.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Add cột vào datagrid
            grid.SetNumberColumn(DataObject.GetFieldInfo("GRID_STT"), IntConstants.ReadInt(661596));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("MONTH_NAME"), IntConstants.ReadInt(661600) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("KE_KHAI_THUE_TNCN_VN"), IntConstants.ReadInt(661604) != 0,
                                        IntConstants.ReadInt(661608) != 0);
            // Date columns are set with two empty strings rather than configured values.
            grid.SetDateColumn(DataObject.GetFieldInfo("ERROR_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL1_ID"), IntConstants.ReadInt(661612) != 0,
                                 IntConstants.ReadInt(661616) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("END_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL2_ID"), IntConstants.ReadInt(661620) != 0,
                                 IntConstants.ReadInt(661624) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL3_ID"), IntConstants.ReadInt(661628) != 0,
                                 IntConstants.ReadInt(661632) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1715681)), IntConstants.ReadInt(661636) != 0,
                                 IntConstants.ReadInt(661640) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NUMBER_MEMY"), IntConstants.ReadInt(661644));
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), IntConstants.ReadInt(661648) != 0,
                                 IntConstants.ReadInt(661652) != 0);

            // THEO DOI HIEU SUAT CONG REWARDS/ FAULT
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELEMENT_VALUE1"), IntConstants.ReadInt(661656));
            grid.SetNumberColumn(DataObject.GetFieldInfo("ELEMENT_VALUE2"), IntConstants.ReadInt(661660));
            // Created and updated user columns are combos over the GT_USERS table from the same
            // DataSet, showing FULL_USER_NAME; the table must be loaded with the data object or
            // the combo has no source.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CREATED_USER"), DataObject.DataSet.Tables["GT_USERS"], "FULL_USER_NAME", "CREATED_USER",
                                        (ComboComType)IntConstants.ReadInt(661664),
                                        IntConstants.ReadInt(661668) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("CREATED_USER_NAME_USER"), IntConstants.ReadInt(661672) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("UPDATED_USER"), DataObject.DataSet.Tables["GT_USERS"], "FULL_USER_NAME", "UPDATED_USER",
                                        (ComboComType)IntConstants.ReadInt(661676),
                                        IntConstants.ReadInt(661680) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_DATE"), IntConstants.ReadInt(661684) != 0,
                                 IntConstants.ReadInt(661688) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_WS"), IntConstants.ReadInt(661692) != 0,
                                 IntConstants.ReadInt(661696) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("UPDATED_DATE"), IntConstants.ReadInt(661700) != 0,
                                 IntConstants.ReadInt(661704) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("UPDATED_WS"), IntConstants.ReadInt(661708) != 0,
                                 IntConstants.ReadInt(661712) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVED_YN"), IntConstants.ReadInt(661716) != 0,
                                 IntConstants.ReadInt(661720) != 0);
            // Several field names here come from StringTable rather than literals; each must match
            // a real field of the data object.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203337)), IntConstants.ReadInt(661724));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203348)), IntConstants.ReadInt(661728));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203359)), IntConstants.ReadInt(661732));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203370)), IntConstants.ReadInt(661736));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203381)), IntConstants.ReadInt(661740));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203392)), IntConstants.ReadInt(661744));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203403)), IntConstants.ReadInt(661748));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203414)), IntConstants.ReadInt(661752));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(203425)), IntConstants.ReadInt(661756));
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVED_USER"), IntConstants.ReadInt(661760) != 0,
                                 IntConstants.ReadInt(661764) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVED_DATE"), IntConstants.ReadInt(661768) != 0,
                                 IntConstants.ReadInt(661772) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(277263)), IntConstants.ReadInt(661776) != 0,
                                 IntConstants.ReadInt(661780) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660901)), IntConstants.ReadInt(661784) != 0,
                                 IntConstants.ReadInt(661788) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660918)), IntConstants.ReadInt(661792) != 0,
                                 IntConstants.ReadInt(661796) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1715980)), IntConstants.ReadInt(661800) != 0,
                                 IntConstants.ReadInt(661804) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1715997)), IntConstants.ReadInt(661808) != 0,
                                 IntConstants.ReadInt(661812) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1716014)), IntConstants.ReadInt(661816) != 0,
                                 IntConstants.ReadInt(661820) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1716031)), IntConstants.ReadInt(661824) != 0,
                                 IntConstants.ReadInt(661828) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(285584)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(285601)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(285618)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1716048)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1716065)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1716082)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1716099)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1716116)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1716133)), "", "");
            // Check columns take no configuration flags and are always shown as check boxes.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IMPORTED_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("DELETED_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("PENDING_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CHECKED_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("APPROVED1_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("APPROVED2_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("APPROVED3_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IMPORTED_GROUP_YN"));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1716201)));

            //ẩn hiện trường dữ liệu
            grid.SetTextColumn(DataObject.GetFieldInfo("ERROR_ID"), IntConstants.ReadInt(661832) != 0,
                                 IntConstants.ReadInt(661836) != 0);
            // ERROR_NAME, ERROR_NAME_EN and ERROR_SHORT_NAME read the same pair of settings, so
            // they are always shown and edited together.
            grid.SetTextColumn(DataObject.GetFieldInfo("ERROR_NAME"), IntConstants.ReadInt(661840) != 0,
                                 IntConstants.ReadInt(661844) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ERROR_NAME_EN"), IntConstants.ReadInt(661840) != 0,
                                 IntConstants.ReadInt(661844) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ERROR_SHORT_NAME"), IntConstants.ReadInt(661840) != 0,
                                 IntConstants.ReadInt(661844) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ERROR_EMPLOYEE_ID"), IntConstants.ReadInt(661848) != 0,
                                 IntConstants.ReadInt(661852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ERROR_EMPLOYEE_NAME"), IntConstants.ReadInt(661856) != 0,
                                 IntConstants.ReadInt(661860) != 0);

            grid.BindData();
        }

        /// <summary>
        /// Handles lookup requests from grid text cells; the field name is uppercased so the match
        /// ignores case.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string fieldname = ncol.FieldName.ToUpper();
                
                // Both handled columns open the same HR_EMPLOYEE lookup keyed by EMPLOYEE_ID; any
                // other column is ignored and nothing happens.
                if ("CREATED_USER_NAME_USER".Equals(fieldname))
                {
                    ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE", "EMPLOYEE_ID", nrow,
                                 ncol, null, StringArrayHolder.Values);
                }
                else if ("MONTH_NAME".Equals(fieldname))
                {
                    ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE", "EMPLOYEE_ID", nrow,
                                 ncol, null, StringArrayHolder.Values);
                }
            }
            catch (GARRERIAException fx)
            {
                // Lookup errors go to the exception manager and are not rethrown, so the grid
                // keeps running after a failed lookup.
                GARRERIAMain.ExceptionManager.ProcessException(fx);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Fills the period combo with monthly report periods and selects the first one whose start
        /// year matches the current year's start; index 0 is set first as the fallback.
        /// </summary>
        private void LoadData_cboPeriod()
        {
            
            // Periods are returned by ReportPeriod.LoadReportPeriodByMonth, one combo item per
            // returned period.
            ArrayList alPeriod = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cboPeriod.Set(alPeriod);
            cboPeriod.ComboBox.SelectedIndex = 0;
            // Linear scan; break keeps the first match, so if items 0 to 11 are one year and items
            // 12 to 23 the current one, index 12 is selected. With no match the selection stays at
            // 0.
            for (int i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod)cboPeriod.ComboBox.Properties.Items[i]).DayStart.Year == GARRERIAMain.DayStartOfCurrentYear.Year)
                {
                    cboPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
       
        /// <summary>
        /// Two roles: the first call creates the data object and returns without loading; later
        /// calls set up ParaSQL once and then reload with the current employee and period.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                // The second constructor argument is passed as false here; the typed field is set
                // from the same instance so both references stay in step.
                DataObject = new Hr_Employee_Rewards_Faults_New(GARRERIAMain, false);
                mHr_Employee_Rewards_Faults = (Hr_Employee_Rewards_Faults_New)DataObject;
                return;
            }
            else
            {
                // Chỉnh lại số params cho đúng

                if (mHr_Employee_Rewards_Faults.FormName == string.Empty)
                {
                    mHr_Employee_Rewards_Faults.FormName = Name;
                    mHr_Employee_Rewards_Faults.ParaSQL = new System.Collections.Hashtable();
                    // Each parameter value is the date in yy/MM/dd form wrapped on both sides in
                    // StringTable.Get(6511); a four-digit year keeps only its last two digits,
                    // with month and day zero-padded to two.
                    mHr_Employee_Rewards_Faults.ParaSQL.Add("{DATE_START}", StringTable.Get(6511) + daystart.ToString("yy/MM/dd") + StringTable.Get(6511));
                    mHr_Employee_Rewards_Faults.ParaSQL.Add("{DATE_END}", StringTable.Get(6511) + dayend.ToString("yy/MM/dd") + StringTable.Get(6511));
                    mHr_Employee_Rewards_Faults.ParaSQL.Add("{DATE_START_UPDATE}", StringTable.Get(6511) + dayend.ToString("yy/MM/dd") + StringTable.Get(6511));
                    mHr_Employee_Rewards_Faults.ParaSQL.Add("{DATE_END_UPDATE}", StringTable.Get(6511) + dayend.ToString("yy/MM/dd") + StringTable.Get(6511));
                    // Hashtable.Add throws on a duplicate key, which is one reason this block is
                    // guarded so it runs only once.
                    mHr_Employee_Rewards_Faults.ParaSQL.Add("{FILTER_CONDITION}", StringTable.Get(6511) + employee_id + StringTable.Get(6511));
                }
            }
            // Employee and period are pushed into the business object on every reload, so changes
            // to the fields take effect here.
            mHr_Employee_Rewards_Faults.EMPLOYEE_ID = employee_id;
            mHr_Employee_Rewards_Faults.DayStart = daystart;
            mHr_Employee_Rewards_Faults.DayEnd = dayend;
            mHr_Employee_Rewards_Faults.LoadData();
        }
        /// <summary>
        /// Marks every row deleted and then persists; UpdateData must follow DeleteAll or the
        /// deletion stays only in memory.
        /// </summary>
        public void DeleteAllRecord()
        {
            mHr_Employee_Rewards_Faults.DeleteAll();
            mHr_Employee_Rewards_Faults.UpdateData();
        }
        /// <summary>
        /// Wraps the base save so any exception is sent to the exception manager instead of
        /// reaching the caller, which therefore cannot tell a save failed.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (Exception fx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fx);
            }
        }

        /// <summary>
        /// hàm in báo cáo
        /// </summary>
        public override void PrintRecord()
        {
            // Acts only when a real data row is focused; a negative handle means no row or a group
            // row in the DevExpress grid.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string psGuidKey = StringTable.Get(6511) + ((object)grid.ViewGrid.GetFocusedRowCellValue("GRID_STT")).ToString() + StringTable.Get(6511);
            }
        }
        /// <summary>
        /// Dictionary list forms are resolved through the shared UI type lookup by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Edit-detail forms come from the HRM-specific lookup instead of the shared one.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Kiểm tra nếu dữ liệu đang Edit thì Update trước khi
        /// transactions đóng lại, nếu không nó sẽ bị Rollback
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            // EndEdit commits any cell still being edited into the data, so HasChanged also sees
            // that pending change.
            EndEdit();
            // Returns true only when the data object reports unsaved changes; callers use it to
            // decide whether to save first.
            if (DataObject.HasChanged())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reloads with the current employee and period without rebuilding ParaSQL, so SQL
        /// parameters keep the values set earlier.
        /// </summary>
        private void cmdShowList_Click(object sender, System.EventArgs e)
        {
            mHr_Employee_Rewards_Faults.EMPLOYEE_ID = employee_id;
            mHr_Employee_Rewards_Faults.DayStart = daystart;
            mHr_Employee_Rewards_Faults.DayEnd = dayend;
            mHr_Employee_Rewards_Faults.LoadData();
        }

        /// <summary>
        /// Select period combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            
            try
            {
                // Runs only when an item is selected; a negative SelectedIndex means nothing is
                // picked and the handler does nothing.
                if (cboPeriod != null)
                {
                    if (cboPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        // The selected item is cast to ReportPeriod, which LoadData_cboPeriod put
                        // into the combo; the fields and the business object get the same bounds.
                        ReportPeriod period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                        daystart = period.DayStart;
                        dayend = period.DayEnd; 
                        mHr_Employee_Rewards_Faults.DayStart = daystart;
                        mHr_Employee_Rewards_Faults.DayEnd = dayend;
                        // The business object loads once with the new dates before the SQL
                        // parameters are rebuilt.
                        mHr_Employee_Rewards_Faults.LoadData();
                        // ParaSQL is non-null only after the form's LoadData has built it, so the
                        // parameter rebuild and second load are skipped until then.
                        if (mHr_Employee_Rewards_Faults.ParaSQL != null)
                        {
                            // A fresh Hashtable drops all old entries; indexer assignment then
                            // adds each key without the duplicate-key exception Add would raise.
                            mHr_Employee_Rewards_Faults.ParaSQL = new System.Collections.Hashtable();
                            mHr_Employee_Rewards_Faults.ParaSQL["{DATE_START}"] = StringTable.Get(6511) + daystart.ToString("yy/MM/dd") + StringTable.Get(6511);
                            mHr_Employee_Rewards_Faults.ParaSQL["{DATE_END}"] = StringTable.Get(6511) + dayend.ToString("yy/MM/dd") + StringTable.Get(6511);
                            mHr_Employee_Rewards_Faults.ParaSQL["{DATE_START_UPDATE}"] = StringTable.Get(6511) + dayend.ToString("yy/MM/dd") + StringTable.Get(6511);
                            mHr_Employee_Rewards_Faults.ParaSQL["{DATE_END_UPDATE}"] = StringTable.Get(6511) + dayend.ToString("yy/MM/dd") + StringTable.Get(6511);
                            mHr_Employee_Rewards_Faults.ParaSQL["{FILTER_CONDITION}"] = StringTable.Get(6511) + employee_id + StringTable.Get(6511);
                            // FormName is already set at this point, so the form's LoadData skips
                            // its ParaSQL block, keeps the table built here, and reloads with the
                            // same dates.
                            LoadData();
                        }
                    }
                }
            }
            catch (GARRERIAException fx)
            {
                // GARRERIAException is caught before the general Exception, so both reach the same
                // exception manager by separate paths.
                GARRERIAMain.ExceptionManager.ProcessException(fx);
            }
            catch (Exception ex)
            {
                // Any other exception also goes to the exception manager, so a failed period
                // change leaves the previous data shown and the form open.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
