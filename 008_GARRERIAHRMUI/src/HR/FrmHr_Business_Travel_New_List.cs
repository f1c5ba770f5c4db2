/*
 * Lists business-travel records for a date range in an editable grid, and lets the user open a
 * row's detail, refresh the list or delete checked rows. The range is kept in mDay_Start and
 * mDay_End. The user picks it with the report-period combo or the two date editors, and it is
 * copied into the data object's own mDay_Start and mDay_End before DataObject.LoadData runs. The
 * constructor fixes the order: toolbar flags, period list, ConfigGrid, LoadLayout, then LoadData,
 * whose first call only creates the data object. In this class DataObject.LoadData is called only
 * from later LoadData calls and from RefreshData, and BindGrid lays out the columns from the data
 * object's field info.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI.HRM;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer.Commands;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Inherits the grid, toolbar, DataObject and layout groups it configures from FrmDataEditList;
    /// the state it adds is the typed data object, the date range and the delete id list.
    /// </summary>
    public class FrmHr_Business_Travel_New_List : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of the inherited DataObject, set together with it in LoadData; it stays null
        /// until that first call, and RefreshData and DeleteRecord both rely on it, while the
        /// parameterless constructor never calls LoadData.
        /// </summary>
        private Hr_Business_Travel mObject = null;
        private WaitDialogForm dlgWait = null;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbMe_Report_Period;
        private GARRERIA.Base.Controls.GARRERIADateCom FAMEditDate_A1;
        private GARRERIA.Base.Controls.GARRERIADateCom FAMEditDate_A;
        private GARRERIA.Base.Controls.GARRERIAButton FAMButton_Refresh;
        /// <summary>
        /// Current range start; LoadData copies it into the start editor and the data object, and
        /// both the period combo and the Refresh button overwrite it. mDay_End plays the same role
        /// for the end editor.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        /// <summary>
        /// Holds the ROW_ID list built by the last DeleteRecord call; it is cleared at the start of
        /// each delete.
        /// </summary>
        string mStringID = string.Empty;
        string mStringID1 = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Business_Travel_New_List()
            : base()
        {
            // This path only builds the controls: it neither configures the toolbar nor calls
            // LoadData, so mObject stays null on forms made this way.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Business_Travel_New_List(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Both range ends start at today's date before InitializeComponent runs, the same
            // values the field initializers already give.
            mDay_Start = DateTime.Today;
            mDay_End = DateTime.Today;
            mStringID = string.Empty;
            mStringID1 = string.Empty;
            InitializeComponent();

            // Toolbar and grid flags are read from numbered constants; each visibility value is
            // cast straight to BarItemVisibility, so the stored number has to be one of that
            // enum's values.
            this.ShowTextFooter = IntConstants.Get(517768) != 0;
            this.ShowGroupPanel = IntConstants.Get(517772) != 0;
            this.ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517776);
            this.ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517780);
            this.ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517784);
            this.ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517788);
            this.ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517792);
            this.ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517796);
            this.ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517800);
            this.ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517804);
            // This second SaveCloseVisible assignment replaces the value set a few lines above.
            this.ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517808);
            this.ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517812);
            this.ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517816);
            this.ToolBar.SaveEnable = IntConstants.Get(517820) != 0;
            this.ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517824);
            this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517828);
            this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517832);
            this.ToolBar.ImportExcelVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(517836);
            // The period list is filled first, then the grid and layout are prepared, and LoadData
            // runs last; mObject is still null here, so this call only creates the data object and
            // loads no rows through DataObject.LoadData.
            LoadReportPeriod(mDay_Start, mDay_End);
            ConfigGrid();
            LoadLayout();
            LoadData();
        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // First call: create the data object and return early, so the date editors are not
            // written and DataObject.LoadData is not called. Every later call, such as the one
            // after a delete, takes the path below.
            if (mObject == null)
            {
                DataObject = new Hr_Business_Travel(GARRERIAMain, true);
                mObject = (Hr_Business_Travel)DataObject;
                return;
            }
            // Pushes the stored range into both editors and the data object before loading, so the
            // editors show the range that is queried; anything typed in the editors but not yet
            // stored by Refresh is replaced.
            FAMEditDate_A.DateTime.EditValue = mDay_Start;
            FAMEditDate_A1.DateTime.EditValue = mDay_End;
            mObject.mDay_Start = mDay_Start;
            mObject.mDay_End = mDay_End;
            DataObject.LoadData();
        }

        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid over the data object's table, then configures each column by its
            // field info; BindData runs only after all columns are set up.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            //Text, IsVisible, IsLock

            grid.SetTextColumn(DataObject.GetFieldInfo("Row_Id"), IntConstants.Get(517032) != 0, IntConstants.Get(517036) != 0);
            // DetailCount becomes a button column whose clicks arrive in GridButtonClick, and Stt
            // becomes a check column with a header checkbox.
            grid.SetButton(DataObject.GetFieldInfo("DetailCount"), "[BUTTONEDIT]");
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("Stt"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Header_Id"), IntConstants.Get(517040) != 0, IntConstants.Get(517044) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Id"), IntConstants.Get(517048) != 0, IntConstants.Get(517052) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Code"), IntConstants.Get(517056) != 0, IntConstants.Get(517060) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), IntConstants.Get(517064) != 0, IntConstants.Get(517068) != 0);
            // From here the field names come from StringTable lookups; each text column reads one
            // constant for visibility and one for lock, while check columns take no flags and date
            // columns take two empty strings.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(59722)), IntConstants.Get(517072) != 0, IntConstants.Get(517076) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519610)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519631)), IntConstants.Get(517080) != 0, IntConstants.Get(517084) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519668)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1210)), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519677)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1231)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519686)), IntConstants.Get(517088) != 0, IntConstants.Get(517092) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519701)), IntConstants.Get(517096) != 0, IntConstants.Get(517100) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(517104) != 0, IntConstants.Get(517108) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519722)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519745)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519762)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(458643)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519775)), IntConstants.Get(517112) != 0, IntConstants.Get(517116) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519802)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(1519762)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519819)), IntConstants.Get(517120) != 0, IntConstants.Get(517124) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1519850)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5450)), IntConstants.Get(517128) != 0, IntConstants.Get(517132) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3384)), IntConstants.Get(517136) != 0, IntConstants.Get(517140) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5413)), IntConstants.Get(517144) != 0, IntConstants.Get(517148) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(31694)), IntConstants.Get(517152) != 0, IntConstants.Get(517156) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3448)), IntConstants.Get(517160) != 0, IntConstants.Get(517164) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(901724)), IntConstants.Get(517168) != 0, IntConstants.Get(517172) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(661551)), IntConstants.Get(517176) != 0, IntConstants.Get(517180) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5481)), IntConstants.Get(517184) != 0, IntConstants.Get(517188) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5019)), IntConstants.Get(517192) != 0, IntConstants.Get(517196) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5138)), IntConstants.Get(517200) != 0, IntConstants.Get(517204) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(517208) != 0, IntConstants.Get(517212) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1519867)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(381448)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(517216) != 0, IntConstants.Get(517220) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(8203)), IntConstants.Get(517224) != 0, IntConstants.Get(517228) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(321329)), IntConstants.Get(517232) != 0, IntConstants.Get(517236) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(517240) != 0, IntConstants.Get(517244) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(517248) != 0, IntConstants.Get(517252) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(517256) != 0, IntConstants.Get(517260) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(724299)), IntConstants.Get(517264) != 0, IntConstants.Get(517268) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(517272) != 0, IntConstants.Get(517276) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(552277)), IntConstants.Get(517280) != 0, IntConstants.Get(517284) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403794)), IntConstants.Get(517288) != 0, IntConstants.Get(517292) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403895)), IntConstants.Get(517296) != 0, IntConstants.Get(517300) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403996)), IntConstants.Get(517304) != 0, IntConstants.Get(517308) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404097)), IntConstants.Get(517312) != 0, IntConstants.Get(517316) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422203)), IntConstants.Get(517320) != 0, IntConstants.Get(517324) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422230)), IntConstants.Get(517328) != 0, IntConstants.Get(517332) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403821)), IntConstants.Get(517336) != 0, IntConstants.Get(517340) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403922)), IntConstants.Get(517344) != 0, IntConstants.Get(517348) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404023)), IntConstants.Get(517352) != 0, IntConstants.Get(517356) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404124)), IntConstants.Get(517360) != 0, IntConstants.Get(517364) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422257)), IntConstants.Get(517368) != 0, IntConstants.Get(517372) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422288)), IntConstants.Get(517376) != 0, IntConstants.Get(517380) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403852)), IntConstants.Get(517384) != 0, IntConstants.Get(517388) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(403953)), IntConstants.Get(517392) != 0, IntConstants.Get(517396) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(404054)), IntConstants.Get(517400) != 0, IntConstants.Get(517404) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422541)), IntConstants.Get(517408) != 0, IntConstants.Get(517412) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422584)), IntConstants.Get(517416) != 0, IntConstants.Get(517420) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(422627)), IntConstants.Get(517424) != 0, IntConstants.Get(517428) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519890)), IntConstants.Get(517432) != 0, IntConstants.Get(517436) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(660655)), IntConstants.Get(517440) != 0, IntConstants.Get(517444) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519925)), IntConstants.Get(517448) != 0, IntConstants.Get(517452) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519956)), IntConstants.Get(517456) != 0, IntConstants.Get(517460) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1519991)), IntConstants.Get(517464) != 0, IntConstants.Get(517468) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1520036)), IntConstants.Get(517472) != 0, IntConstants.Get(517476) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1520085)), IntConstants.Get(517480) != 0, IntConstants.Get(517484) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1520118)), IntConstants.Get(517488) != 0, IntConstants.Get(517492) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(2901)), IntConstants.Get(517496) != 0, IntConstants.Get(517500) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5099)), IntConstants.Get(517504) != 0, IntConstants.Get(517508) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5228)), IntConstants.Get(517512) != 0, IntConstants.Get(517516) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(361141)), IntConstants.Get(517520) != 0, IntConstants.Get(517524) != 0);

            grid.BindData();
        }

        /// <summary>
        /// LoadLayout
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Runs the base layout first, then sets AllowEdit per column: Stt and DetailCount read
            // one constant and every other column reads another, and because this runs after the
            // base call, any AllowEdit the base set is replaced.
            base.LoadLayout(ftsmain);

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                // Matches on FieldName, while GridButtonClick matches the column's Name instead.
                if (col.FieldName == "Stt" || col.FieldName == "DetailCount")
                    col.OptionsColumn.AllowEdit = IntConstants.Get(517528) != 0;
                else
                    col.OptionsColumn.AllowEdit = IntConstants.Get(517532) != 0;
            }
        }

        /// <summary>
        /// LoadReportPeriod
        /// </summary>
        /// <param name="start">start</param>
        /// <param name="end">end</param>
        private void LoadReportPeriod(DateTime start, DateTime end)
        {
            // The start and end arguments are not used; the list comes entirely from
            // ReportPeriod.LoadReportPeriod.
            ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cbMe_Report_Period.Set(periods);
            // Selects the second entry by index, so the list needs at least two periods; copying a
            // chosen period's dates into the fields and editors is done by the ComboChange
            // handler.
            cbMe_Report_Period.ComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// cbMe_Report_Period_ReportChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cbMe_Report_Period_ReportChanged(
            Object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Picking a period only fills the fields and editors; no rows load until Refresh
                // is pressed. Only GARRERIAException is handled here, and any other exception
                // propagates.
                ReportPeriod period = (ReportPeriod)cbMe_Report_Period.ComboBox.SelectedItem;

                // A propagating case: if nothing is selected, period is null and reading DayStart
                // throws a NullReferenceException, which the GARRERIAException catch does not
                // handle.
                mDay_Start = period.DayStart;
                mDay_End = period.DayEnd;
                FAMEditDate_A.DateTime.EditValue = mDay_Start;
                FAMEditDate_A1.DateTime.EditValue = mDay_End;

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// RefreshData
        /// </summary>
        private void RefreshData()
        {
            try
            {
                // Reads the editors directly rather than the fields, so whatever they hold is
                // queried. A null EditValue converts to DateTime.MinValue, and a value that is not
                // a date throws; that failure, or a null mObject, goes to the catch below.
                mObject.mDay_Start = Convert.ToDateTime(FAMEditDate_A.DateTime.EditValue);
                mObject.mDay_End = Convert.ToDateTime(FAMEditDate_A1.DateTime.EditValue);
                DataObject.LoadData();
            }
            catch (Exception ex)
            {
                // Failures go to BackgroundProcessException instead of being rethrown, so no
                // exception leaves this method.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// FAMButton_Refresh_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FAMButton_Refresh_Click(
            Object sender, EventArgs e)
        {
            // These conversions sit outside RefreshData's try, so a value that cannot convert
            // throws out of the click handler before RefreshData is reached. Storing the range
            // here lets a later LoadData, for example after a delete, query the same dates.
            mDay_Start = Convert.ToDateTime(FAMEditDate_A.DateTime.EditValue);
            mDay_End = Convert.ToDateTime(FAMEditDate_A1.DateTime.EditValue);

            RefreshData();
        }

        /// <summary>
        /// GridButtonClick
        /// </summary>
        /// <param name="buttongrid">GARRERIADataGrid</param>
        /// <param name="button">EditorButton</param>
        /// <param name="nrow">nrow</param>
        /// <param name="ncol">GridColumn</param>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            // Negative row handles are excluded, so a detail opens only while a data row is
            // focused.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // Compares the column Name in upper case, so it relies on the DetailCount column's
                // Name being DetailCount in some letter case.
                if (ncol.Name.ToUpper() == "DETAILCOUNT")
                {
                    Object id = string.Empty;
                    // The cast below needs ROW_ID to be a boxed Guid, or it throws
                    // InvalidCastException; a value whose text is empty skips the dialog.
                    id = grid.ViewGrid.GetFocusedRowCellValue("ROW_ID");
                    if (!string.IsNullOrEmpty(id.ToString()))
                    {

                        // Opens the detail form modally for that id; the dialog result is kept in
                        // a local but never read, and the list is not reloaded after the form
                        // closes.
                        FrmFrmHr_Business_Travel_New_EditDetail frmDetail = new FrmFrmHr_Business_Travel_New_EditDetail(GARRERIAMain, false, (Guid)id);
                        DialogResult result = frmDetail.ShowDialog();

                    }
                }
            }
        }

        /// <summary>
        /// DeleteRecord
        /// </summary>
        public override void DeleteRecord()
        {
            try
            {
                // Moves focus to the toolbar, taking it off the grid, before the marked rows are
                // read from the table; the returned bool is not checked.
                bool baw = ToolBar.Focus();
                DataView dvDelete = new DataView(DataObject.DataTable);
                // The filter runs over DataObject.DataTable, not the grid view, so a row marked
                // with FTSDEL = 1 is included even if a grid filter hides it.
                dvDelete.RowFilter = "FTSDEL = 1";

                mStringID = string.Empty;
                foreach (DataRowView R in dvDelete)
                {
                    // Joins the trimmed ROW_ID values with the separator string from StringTable:
                    // two marked rows with ids A and B give A, separator, B, and one row gives
                    // just A.
                    mStringID = string.IsNullOrEmpty(mStringID) ? R["ROW_ID"].ToString().Trim() : mStringID + StringTable.Get(11829) + R["ROW_ID"].ToString().Trim();
                }
                // An empty list means no row was marked, so the error message is shown and the
                // data object is not called.
                if (mStringID.Length > 0)
                {
                    // Deletes through the data object with the joined ids and shows the success
                    // message, then calls LoadData; mObject exists now, so that call resets the
                    // editors to mDay_Start and mDay_End and reloads.
                    mObject.DeleteInDetailAndLeaveRs(mStringID);
                    GARRERIAMessageBox.ShowInfoMessage("Dữ liệu đã được xóa thành công");
                    LoadData();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("Chưa chọn dữ liệu cần cần xóa!!!");
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so any failure reaches the caller with its original stack
                // trace and no message is shown here.
                throw;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit Dispose, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the period combo, the two date editors and the Refresh button, puts them in
        /// groupTop, and wires ComboChange and Click to the handlers above; positions, sizes and
        /// texts come from IntConstants and StringTable, and layout stays suspended on the groups
        /// and form until the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Business_Travel_New_List));
            this.cbMe_Report_Period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.FAMEditDate_A1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.FAMEditDate_A = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.FAMButton_Refresh = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();

            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(517552), IntConstants.Get(517556));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(517560), IntConstants.Get(517564));

            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(517568), IntConstants.Get(517572));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(517576), IntConstants.Get(517580));

            this.split.Size = new System.Drawing.Size(IntConstants.Get(517584), IntConstants.Get(517588));

            this.groupTop.Controls.Add(this.FAMButton_Refresh);
            this.groupTop.Controls.Add(this.cbMe_Report_Period);
            this.groupTop.Controls.Add(this.FAMEditDate_A1);
            this.groupTop.Controls.Add(this.FAMEditDate_A);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(517592), IntConstants.Get(517596));

            this.cbMe_Report_Period.BackColor = System.Drawing.Color.Transparent;
            this.cbMe_Report_Period.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(517600), (System.Drawing.FontStyle)IntConstants.Get(517604), (System.Drawing.GraphicsUnit)IntConstants.Get(517608), (byte)IntConstants.Get(517612));
            this.cbMe_Report_Period.HelpText = "";
            this.cbMe_Report_Period.LabelText = StringTable.Get(11269);
            this.cbMe_Report_Period.Location = new System.Drawing.Point(IntConstants.Get(517616), IntConstants.Get(517620));
            this.cbMe_Report_Period.Name = StringTable.Get(11292);
            this.cbMe_Report_Period.Size = new System.Drawing.Size(IntConstants.Get(517624), IntConstants.Get(517628));
            this.cbMe_Report_Period.TabIndex = IntConstants.Get(517632);
            this.cbMe_Report_Period.Text = StringTable.Get(11269);
            this.cbMe_Report_Period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbMe_Report_Period_ReportChanged);

            this.FAMEditDate_A1.BackColor = System.Drawing.Color.Transparent;
            this.FAMEditDate_A1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FAMEditDate_A1.HelpText = "";
            this.FAMEditDate_A1.IsChanged = IntConstants.Get(517636) != 0;
            this.FAMEditDate_A1.LabelText = StringTable.Get(188184);
            this.FAMEditDate_A1.Location = new System.Drawing.Point(IntConstants.Get(517640), IntConstants.Get(517644));
            this.FAMEditDate_A1.Margin = new System.Windows.Forms.Padding(IntConstants.Get(517648));
            this.FAMEditDate_A1.Name = StringTable.Get(285818);
            this.FAMEditDate_A1.Size = new System.Drawing.Size(IntConstants.Get(517652), IntConstants.Get(517656));
            this.FAMEditDate_A1.TabIndex = IntConstants.Get(517660);
            this.FAMEditDate_A1.Text = StringTable.Get(188184);

            this.FAMEditDate_A.BackColor = System.Drawing.Color.Transparent;
            this.FAMEditDate_A.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FAMEditDate_A.HelpText = "";
            this.FAMEditDate_A.IsChanged = IntConstants.Get(517664) != 0;
            this.FAMEditDate_A.LabelText = StringTable.Get(188169);
            this.FAMEditDate_A.Location = new System.Drawing.Point(IntConstants.Get(517668), IntConstants.Get(517672));
            this.FAMEditDate_A.Margin = new System.Windows.Forms.Padding(IntConstants.Get(517676));
            this.FAMEditDate_A.Name = StringTable.Get(285837);
            this.FAMEditDate_A.Size = new System.Drawing.Size(IntConstants.Get(517680), IntConstants.Get(517684));
            this.FAMEditDate_A.TabIndex = IntConstants.Get(517688);
            this.FAMEditDate_A.Text = StringTable.Get(188169);

            this.FAMButton_Refresh.HelpText = "";
            this.FAMButton_Refresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(32917))));
            this.FAMButton_Refresh.Location = new System.Drawing.Point(IntConstants.Get(517692), IntConstants.Get(517696));
            this.FAMButton_Refresh.Margin = new System.Windows.Forms.Padding(IntConstants.Get(517700));
            this.FAMButton_Refresh.Name = StringTable.Get(11111);
            this.FAMButton_Refresh.ShowToolTips = IntConstants.Get(517704) != 0;
            this.FAMButton_Refresh.Size = new System.Drawing.Size(IntConstants.Get(517708), IntConstants.Get(517712));
            this.FAMButton_Refresh.TabIndex = IntConstants.Get(517716);
            this.FAMButton_Refresh.Text = StringTable.Get(30460);
            this.FAMButton_Refresh.Click += new System.EventHandler(this.FAMButton_Refresh_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(517720), IntConstants.FloatResources(517724));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(517728);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(517732), IntConstants.Get(517736));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(517740), IntConstants.Get(517744), IntConstants.Get(517748), IntConstants.Get(517752));
            this.Name = StringTable.Get(1520237);
            this.Text = StringTable.Get(1520237);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(517756) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(517760) != 0);
            this.ResumeLayout(IntConstants.Get(517764) != 0);
        }
    }
}
