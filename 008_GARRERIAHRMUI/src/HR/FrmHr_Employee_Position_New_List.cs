/*
 * Shows employee position records in an editable list grid, built on FrmDataEditList. The main
 * constructor reads toolbar and grid options from DMData.cSetting, fills the report-period combo,
 * and then calls ConfigGrid, LoadLayout and LoadData in that order. The current date range is held
 * in mDay_Start and mDay_End and is copied into the Hr_Employee_Position data object before each
 * reload. Choosing a period rewrites the two date boxes, and the Load button reads them back and
 * reloads. PrintRecord collects the rows ticked in the Status column and opens a print dialog for
 * them.
 */
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;

namespace GARRERIA.HRMUI.HR
{
    #region FrmHr_Employee_Position_New_List
    public partial class FrmHr_Employee_Position_New_List : FrmDataEditList
    {
        #region Declare

        /// <summary>
        /// Stays null until the first LoadData call creates the data object, and LoadData uses that
        /// null to choose between creating and reloading. After that it refers to the same object
        /// as DataObject, cast to its concrete type.
        /// </summary>
        Hr_Employee_Position mEmployee = null;
        /// <summary>
        /// Public range fields, both today at construction. Only the period combo and the Load
        /// button change them, and LoadData writes them back into the date boxes and the data
        /// object.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls only. No settings are applied and no period, layout or data is
        /// loaded, so a form made this way shows an empty grid.
        /// </summary>
        public FrmHr_Employee_Position_New_List()
        {
            InitializeComponent();
        }
        public FrmHr_Employee_Position_New_List(GARRERIAMain ftsmain) : base(ftsmain)
        {
            // The range starts as the single day of today until a period is chosen or Load is
            // pressed.
            mDay_Start = DateTime.Today;
            mDay_End = DateTime.Today;
            InitializeComponent();
            // customize
            ShowTextFooter = DMData.cSetting.ShowFooterList != 0;
            ShowGroupPanel = DMData.cSetting.ShowFooterList != 0;
            ToolBar.CopyVisible = DMData.cSetting.CopyVisible;
            ToolBar.SaveCloseVisible = DMData.cSetting.SaveCloseVisible;
            ToolBar.FilterVisible = DMData.cSetting.FilterVisible;
            ToolBar.PreviousVisible = DMData.cSetting.PrevVisible;
            ToolBar.NextVisible = DMData.cSetting.NextVisible;
            ToolBar.RefreshVisible = DMData.cSetting.RefreshVisible;
            ToolBar.UndoVisible = DMData.cSetting.UndoVisible;
            ToolBar.HelpVisible = DMData.cSetting.HelpVisible;

            ToolBar.SaveCloseVisible = DMData.cSetting.SaveCloseVisible;
            ToolBar.SaveVisible = DMData.cSetting.SaveVisible;
            ToolBar.SaveNewVisible = DMData.cSetting.SaveNewVisible;
            // SaveEnable is stored as a number, so any nonzero value enables saving.
            ToolBar.SaveEnable = DMData.cSetting.SaveEnable != 0;
            ToolBar.PrintVisible = DMData.cSetting.PrintVisible;
            ToolBar.NewVisible = DMData.cSetting.NewVisible;
            ToolBar.DeleteVisible = DMData.cSetting.DeleteVisible;
            ToolBar.ImportExcelVisible = DMData.cSetting.ExcelImportVisible;
            // The period combo is filled before the grid is configured and the data loaded. In
            // that first LoadData call mEmployee is still null, so it only creates the data
            // object.
            LoadReportPeriod(mDay_Start, mDay_End);
            ConfigGrid();
            LoadLayout();
            LoadData();
        }
        #endregion

        #region LoadData
        /// <summary>
        /// On the first call it creates the Hr_Employee_Position object and sets the period flag to
        /// CapNhatTuDong == 0 (for example, a setting of 0 gives true). This branch does not call
        /// LoadData on the object. Later calls push the stored range into the date boxes and the
        /// object, refresh the flag from the current setting, and reload.
        /// </summary>
        public override void LoadData()
        {
            if (mEmployee == null)
            {
                DataObject = new Hr_Employee_Position(GARRERIAMain, DMData.cSetting.CapNhatTuDong == 0);
                mEmployee = (Hr_Employee_Position)DataObject;
            }
            else
            {
                // The boxes are reset to the last range stored in the fields, so a date typed into
                // a box without pressing Load is replaced here.
                txtDayStart.DateTime.EditValue = mDay_Start;
                txtDayEnd.DateTime.EditValue = mDay_End;
                mEmployee.Start_day = mDay_Start;
                mEmployee.End_day = mDay_End;
                mEmployee.isLoadPeriodData = DMData.cSetting.CapNhatTuDong == 0;
                mEmployee.LoadData();
            }
        }
        #endregion

        #region-BindGrid
        /// <summary>
        /// Creates the grid from DataObject's DataSet and table, then gives each field a column
        /// editor. Most text columns take two booleans, each true when its setting or integer
        /// constant is nonzero. Combo columns draw their items from another table in the same
        /// DataSet, looked up by name. BindData must come last, after every column has been
        /// configured.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // EmployeeID is always visible. Only its second flag depends on a setting.
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeID"), true, DMData.cSetting.CodeFilterWhenNewVisble != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeNumber"), DMData.cSetting.SoNhanVienVisible != 0, true);
            // Status gets a check-box header. It is the selection flag that PrintRecord reads and
            // the only column LoadLayout leaves editable.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Status"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Name_E"), DMData.cSetting.VNameVisible != 0, DMData.cSetting.VNameWhenNewVisble != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CodeFilter"), DMData.cSetting.NameFilterVisible != 0, DMData.cSetting.NameFilterWhenNewVisble != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("InTime_N"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            grid.SetTextColumn(DataObject.GetFieldInfo("InTime"), DMData.cSetting.GioVao_Visible != 0, DMData.cSetting.GioVao_WhenNewVisible != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("OutTime_N"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            grid.SetTextColumn(DataObject.GetFieldInfo("OutTime"), DMData.cSetting.GioRa_Visible != 0, DMData.cSetting.GioRa_WhenNewVisible != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("InTime_M"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            grid.SetTextColumn(DataObject.GetFieldInfo("InTime_M1"), DMData.cSetting.GioVaoM_Visible != 0, DMData.cSetting.GioVaoM_WhenNewVisible != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(5304)), Resources.IntConstants.Get(656248) != 0, Resources.IntConstants.Get(656252) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3162)));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3199)), Resources.IntConstants.Get(656256) != 0, Resources.IntConstants.Get(656260) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3463)));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3509)), Resources.IntConstants.Get(656264) != 0, Resources.IntConstants.Get(656268) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(300950)), Resources.IntConstants.Get(656272) != 0, Resources.IntConstants.Get(656276) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(724299)), Resources.IntConstants.Get(656280) != 0, Resources.IntConstants.Get(656284) != 0);
            // The lookup table is found by name in DataObject.DataSet. A name that is not in the
            // collection gives null from the DataTableCollection indexer.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(329986)), DataObject.DataSet.Tables[Resources.StringTable.Get(143813)]
                , Resources.StringTable.Get(1262350), Resources.StringTable.Get(329986), ComboComType.NameOnly, Resources.IntConstants.Get(656292) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(675676)), Resources.IntConstants.Get(656296) != 0, Resources.IntConstants.Get(656300) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3536)));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3606)), Resources.IntConstants.Get(656304) != 0, Resources.IntConstants.Get(656308) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(10391)), Resources.IntConstants.Get(656312) != 0, Resources.IntConstants.Get(656316) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1485543)), Resources.IntConstants.Get(656320) != 0, Resources.IntConstants.Get(656324) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1705601)), DataObject.DataSet.Tables[Resources.StringTable.Get(3571)]
                , Resources.StringTable.Get(3606), Resources.StringTable.Get(3536), ComboComType.NameOnly, Resources.IntConstants.Get(656332) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1099506)), Resources.IntConstants.Get(656336) != 0, Resources.IntConstants.Get(656340) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(25922)), DataObject.DataSet.Tables[Resources.StringTable.Get(25941)]
                , Resources.StringTable.Get(25966), Resources.StringTable.Get(25922), ComboComType.NameOnly, Resources.IntConstants.Get(656348) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1705646)), DataObject.DataSet.Tables[Resources.StringTable.Get(25941)]
                , Resources.StringTable.Get(25966), Resources.StringTable.Get(25922), ComboComType.NameOnly, Resources.IntConstants.Get(656356) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(196803)), DataObject.DataSet.Tables[Resources.StringTable.Get(80952)]
                , Resources.StringTable.Get(199022), Resources.StringTable.Get(196803), ComboComType.NameOnly, Resources.IntConstants.Get(656364) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("BHXH_InTime"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            grid.SetDateColumn(DataObject.GetFieldInfo("BHXH_OutTime"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            grid.SetCheckColumn(DataObject.GetFieldInfo("DongBH"));
            // DeactivationCode is a free combo filled from the DM_DeactivationCode table in the
            // same DataSet.
            grid.SetFreeComboColumn(DataObject.GetFieldInfo("DeactivationCode"), DataObject.DataSet.Tables["DM_DeactivationCode"], "DeactivationCode");
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("DeptID"));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("SalaryCodeID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DeptName"), DMData.cSetting.DeptVisible != 0, DMData.cSetting.DeptWhenPrevVisible != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("DeptNameT"));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(189185)), Resources.IntConstants.Get(656376) != 0, Resources.IntConstants.Get(656380) != 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(189320)));
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(189293)), Resources.IntConstants.Get(656384) != 0, Resources.IntConstants.Get(656388) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(765251)), Resources.IntConstants.Get(656392) != 0, Resources.IntConstants.Get(656396) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(10931)), Resources.IntConstants.Get(656400) != 0, Resources.IntConstants.Get(656404) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(684745)), Resources.IntConstants.Get(656408) != 0, Resources.IntConstants.Get(656412) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1149725)), Resources.IntConstants.Get(656416) != 0, Resources.IntConstants.Get(656420) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1149754)), Resources.IntConstants.Get(656424) != 0, Resources.IntConstants.Get(656428) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1265471)), Resources.IntConstants.Get(656432) != 0, Resources.IntConstants.Get(656436) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1265500)), Resources.IntConstants.Get(656440) != 0, Resources.IntConstants.Get(656444) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(3890)), Resources.IntConstants.Get(656448) != 0, Resources.IntConstants.Get(656452) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1705675)), Resources.IntConstants.Get(656456) != 0, Resources.IntConstants.Get(656460) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1705712)), Resources.IntConstants.Get(656464) != 0, Resources.IntConstants.Get(656468) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1705749)), Resources.IntConstants.Get(656472) != 0, Resources.IntConstants.Get(656476) != 0);
            // BirthDay_N uses a date-time editor with the _NgayDisplay format, not the no-mask
            // date format used by the other date columns.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("BirthDay_N"), FrmMain._NgayDisplay);
            grid.SetDateColumn(DataObject.GetFieldInfo("AnHan1"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            grid.SetDateColumn(DataObject.GetFieldInfo("AnHan2"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            grid.SetDateColumn(DataObject.GetFieldInfo("AnHan3"), FrmMain._Date_NoDisplay, FrmMain._Date_NoMaskDisplay);
            // The three allowance columns are numeric, and each gets its own settings value for
            // pc_an_tinh, pc_an_toi and pc_an_nong.
            grid.SetNumberColumn(DataObject.GetFieldInfo("pc_an_tinh"), DMData.cSetting.Pc_ANTinhSD);
            grid.SetNumberColumn(DataObject.GetFieldInfo("pc_an_toi"), DMData.cSetting.Pc_ANToiSD);
            grid.SetNumberColumn(DataObject.GetFieldInfo("pc_an_nong"), DMData.cSetting.Pc_ANNongSD);
            grid.SetTextColumn(DataObject.GetFieldInfo("UserName"), DMData.cSetting.UserNameVisible != 0, DMData.cSetting.UserNameWhenNewVisible != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1705996)), Resources.IntConstants.Get(656500) != 0, Resources.IntConstants.Get(656504) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1685924)), DataObject.DataSet.Tables[Resources.StringTable.Get(138847)]
                , Resources.StringTable.Get(1685945), Resources.StringTable.Get(1685924), ComboComType.NameOnly, Resources.IntConstants.Get(656512) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1598501)), DataObject.DataSet.Tables[Resources.StringTable.Get(138868)]
                , Resources.StringTable.Get(1598532), Resources.StringTable.Get(1598501), ComboComType.NameOnly, Resources.IntConstants.Get(656520) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(201489)), DataObject.DataSet.Tables[Resources.StringTable.Get(138899)]
                , Resources.StringTable.Get(19123), Resources.StringTable.Get(201489), ComboComType.NameOnly, Resources.IntConstants.Get(656528) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Resources.StringTable.Get(1598567)), DataObject.DataSet.Tables[Resources.StringTable.Get(139063)]
                , Resources.StringTable.Get(1598592), Resources.StringTable.Get(1598567), ComboComType.NameOnly, Resources.IntConstants.Get(656536) != 0);

            // These two fields get button editors captioned "Button1".
            grid.SetButton(DataObject.GetFieldInfo(Resources.StringTable.Get(57600)), "Button1");
            grid.SetButton(DataObject.GetFieldInfo(Resources.StringTable.Get(1462567)), "Button1");
            grid.SetCheckColumn(DataObject.GetFieldInfo("Status1"));
            grid.BindData();
        }
        #endregion

        #region PrintRecord
        /// <summary>
        /// Collects every non-deleted row whose Status is 1 and joins their EmployeeID values into
        /// one list for the print form. Nothing opens when no row is ticked.
        /// </summary>
        public override void PrintRecord()
        {
            ToolBar.Focus();
            string user_no = string.Empty, stt_nums = string.Empty;
            string names = string.Empty;
            // Deleted rows are skipped because reading a field of a deleted DataRow throws
            // DeletedRowInaccessibleException.
            foreach (DataRow rw in DataObject.DataTable.Rows)
            {
                if (rw.RowState != DataRowState.Deleted)
                {
                    // Convert.ToInt16 throws InvalidCastException if Status is DBNull, so every
                    // row that is not deleted needs a value here.
                    if (Convert.ToInt16(rw["Status"]) == 1)
                    {
                        user_no = rw["EmployeeID"].ToString().Trim();
                        // Each ID gets the resource prefix and a trailing comma. For example, IDs
                        // A1 and B2 give prefix+A1,prefix+B2, and the final comma is removed
                        // below.
                        stt_nums = stt_nums + Resources.StringTable.Get(6511) + user_no + ",";
                        names = names + Resources.StringTable.Get(6511) + rw["EmployeeNumber"].ToString().Trim() + ",";
                    }
                }
            }
            // names grows together with stt_nums, so it is empty exactly when no row was ticked.
            if (names.Length > 0)
            {
                // Removes only the last separator, one character because "," has length one.
                stt_nums = stt_nums.Remove(stt_nums.Length - ",".Length);
                names = names.Remove(names.Length - ",".Length);
                // The print form receives the same data object, the joined ID list, the setting
                // flag and today's date, not the range chosen on this form.
                DialogResult dg = new FrmHr_Employee_Position_Print(GARRERIAMain, mEmployee, stt_nums, null, DMData.cSetting.ReportTiengCungCapVisible != 0, DateTime.Today).ShowDialog();
            }
        }
        #endregion
        #region-LoadLayout
        /// <summary>
        /// Applies the base layout first and then locks every grid column except Status. This call
        /// sets AllowEdit last, so these values are the ones left in place, and users can only tick
        /// rows.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            foreach (DevExpress.XtraGrid.Columns.GridColumn Col in grid.ViewGrid.Columns)
            {
                if (Col.FieldName == "Status")
                {
                    Col.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    Col.OptionsColumn.AllowEdit = false;
                }
            }
        }
        #endregion

        #region LoadReportPeriod

        /// <summary>
        /// Fills the combo from ReportPeriod.LoadReportPeriod and selects the CurrentMonth entry by
        /// casting the enum to an index. This relies on the list order matching the enum's
        /// numbering.
        /// </summary>
        private void LoadReportPeriod(DateTime dtS, DateTime dtE)
        {
            System.Collections.ArrayList alPeriod = ReportPeriod.LoadReportPeriod(this.GARRERIAMain);
            Cbo_ReportPeriod.Set(alPeriod);
            Cbo_ReportPeriod.ComboBox.SelectedIndex = (int)ReportPeriod.ReportPeriodType.CurrentMonth;
        }
        #endregion
        #region ReportPeriodChanged
        /// <summary>
        /// Copies the selected period's start and end into the range fields and the date boxes. It
        /// does not reload, so the grid changes only when Load is pressed or LoadData runs.
        /// </summary>
        private void Cbo_ReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The cast assumes every combo item is a ReportPeriod. Only GARRERIAException is
                // handled here; any other exception propagates to the caller.
                ReportPeriod rp = (ReportPeriod)Cbo_ReportPeriod.ComboBox.SelectedItem;
                mDay_Start = rp.DayStart;
                mDay_End = rp.DayEnd;
                txtDayStart.DateTime.EditValue = mDay_Start;
                txtDayEnd.DateTime.EditValue = mDay_End;
            }
            catch (Base.Systems.GARRERIAException ex)
            {
                // Framework exceptions go to the main form's exception manager instead of escaping
                // the event handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
        #region-LoadDataPeriod
        /// <summary>
        /// load data via date choice
        /// </summary>
        private void LoadDataPeriod()
        {
            // Reads the date boxes directly rather than the range fields. Convert.ToDateTime turns
            // a null edit value into DateTime.MinValue, and a value it cannot convert throws.
            try
            {
                mEmployee.Start_day = Convert.ToDateTime(txtDayStart.DateTime.EditValue);
                mEmployee.End_day = Convert.ToDateTime(txtDayEnd.DateTime.EditValue);
                mEmployee.LoadData();
            }
            catch (Exception ex)
            {
                // Every exception, including a bad date conversion, is passed to the background
                // handler, so a failed reload leaves the form open with its previous rows.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Saves the box values into the range fields first, so a later LoadData call reloads the
        /// same range and shows it again in the boxes. LoadDataPeriod then reads the same boxes and
        /// reloads.
        /// </summary>
        private void BtnLoad_Click(object sender, EventArgs e)
        {
            mDay_Start = Convert.ToDateTime(txtDayStart.DateTime.EditValue);
            mDay_End = Convert.ToDateTime(txtDayEnd.DateTime.EditValue);
            LoadDataPeriod();
        }
    }
    #endregion
}
