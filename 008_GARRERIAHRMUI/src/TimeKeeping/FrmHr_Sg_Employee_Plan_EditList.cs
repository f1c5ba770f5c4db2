/*
 * Edits a work plan with one row per employee, where columns strDay_1 to strDay_31 hold plan codes
 * from the Hr_Sg_Inyear_Plan table, filtered by a tree of units. The date-range constructor stores
 * the range, picks the matching month, creates the business object through LoadData, binds tree
 * and grid, lays out the day columns and then sets each day column's editability from the lock
 * check. The fields reportOptionTwo and reportPeriodDate carry the range's start and end and are
 * read by layout, lock checks, filling and child dialogs. Changing the month rewrites them and the
 * SQL parameters before reloading. Buttons add or pick employees, delete rows, fill a code over a
 * date sub-range, lock the period, and import a sheet from an Excel file chosen with the browse
 * button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Employee work plan list
    /// </summary>
    public partial class FrmHr_Sg_Employee_Plan_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Properties and MemberVars
        /// <summary>
        /// Start day
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;

        /// <summary>
        /// End day
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;

        /// <summary>
        /// Business
        /// </summary>
        public GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Employee_PlanV2 mSg_Employee_PlanV2;
        /// <summary>
        /// Each date of the current range, in order. LoadLayout takes day column captions from it
        /// by position, and cmdLoadData_Click maps a date to column number index plus one.
        /// ViewGrid_RowCellStyle instead matches columns by each entry's day of month.
        /// </summary>
        List<DateTime> lstdate = new List<DateTime>();
        /// <summary>
        /// Holds the focused tree node's RelTreeListIdField value, which is strCode as set in the
        /// date-range constructor. FocusedNodeChanged clears it first, so a failed lookup leaves it
        /// empty.
        /// </summary>
        string workShiftDefaultDate = string.Empty;
        #endregion

        /// <summary>
        /// Shared by cmdRefresh_Click and cmdClearEmployee_Click. Each handler creates a new dialog
        /// here and hides it in its finally block.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm _waitDialog;
        /// <summary>
        /// Builds the controls only. It configures no grid, binds nothing and loads no data.
        /// </summary>
        public FrmHr_Sg_Employee_Plan_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Zero-based index of the chosen sheet. It is reset to 0 when a file passes FileOk, and it
        /// is updated on a sheet change and again just before an import.
        /// </summary>
        public int sheetindex;
        /// <summary>
        /// The table last read from the chosen sheet. A sheet change or an import replaces it, and
        /// cmdInportTmp_Click hands it to the business import.
        /// </summary>
        public DataTable tblExcelColumn;
        #region Khai bao bien
        OpenFileDialog dlgOpenFile;
        /// <summary>
        /// Stays empty until a chosen file passes the existence check in dlgOpenFile_FileOk. While
        /// it is empty, cmdInportTmp_Click stops with a message.
        /// </summary>
        public string mPathFile = "";
        string strExtension = "";
        /// <summary>
        /// Set false before the month combo's index is assigned, and true only after a month
        /// containing the start day is found. cmpSelectMonth_ComboChange reloads layout and data
        /// only while this is true, so if no month matched, later month changes update the dates
        /// without reloading.
        /// </summary>
        private bool isFirstSelected = false;
        private const string MSG_CAN_NOT_OPEN_EXPORTED_FILE = "Không mở được file vừa kết xuất.";
        private const string MSG_DO_YOU_WANT_TO_OPEN_EXPORTED_FILE = "Bạn có muốn mở file vừa kế xuất không?";
        /// <summary>
        /// checkLock sets this to true and nothing shown here resets it. After the first checkLock,
        /// LoadData stops calling checkLock, and callers that need fresh lock state call checkLock
        /// directly.
        /// </summary>
        private bool isLoading = false;
        private const string EXPORT_MESSAGE = "Đang kết xuất... Xin vui lòng chờ...";
        private const string EXPORT_CAPTION = "Kết xuất ra File Excel";
        private string fileNameExported = string.Empty;
        #endregion
        /// <summary>
        /// Builds the form without a date range. The range fields keep their default of today, and
        /// no data is loaded or bound here.
        /// </summary>
        public FrmHr_Sg_Employee_Plan_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.InitializeComponent();
            this.ShowTextFooter = true;
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();

        }

        public FrmHr_Sg_Employee_Plan_EditList(GARRERIAMain ftsmain, DateTime dayStart, DateTime dayEnd) : base(ftsmain)
        {
            // The base form relates tree nodes to grid rows through these field names: strCode on
            // both sides, with strUnit_Code_Paren as the parent unit link.
            this.RelTreeListIdField = ("strCode");
            this.RelGridIdField = ("strCode");
            this.ParentRelGridIdField = ("strUnit_Code_Paren");
            // The range is stored before any step below, because GetListDate, LoadData, LoadLayout
            // and checkLock all read these two fields.
            this.reportOptionTwo = dayStart;
            this.reportPeriodDate = dayEnd;
            this.InitializeComponent();

            this.ShowTextFooter = true;
            this.ShowTreeList = true;
            this.ConfigGrid();
            // Runs before LoadData, so the business object does not exist yet while the month
            // combo is being set.
            this.GetListDate(dayStart, dayEnd);
            this.SetControls();
            // At this point mSg_Employee_PlanV2 is null, so this call only creates the business
            // object and returns. Only later calls reach the parameter setup and the actual load.
            this.LoadData();
            this.BindTreeList();
            this.BindGrid();
            // ConfigGrid runs a second time here, now that BindGrid has created the columns.
            this.ConfigGrid();
            this.LoadLayout();
            this.ConfigTreeList();
            // checkLock also sets isLoading, so later LoadData calls skip their own lock check.
            this.checkLock();

            // Assumes the tree has at least one root node. Nodes[0] fails on an empty tree.
            this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }

        #region Functions

        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            // The first call creates the business object, makes it the form's DataObject and
            // returns without loading.
            if (this.mSg_Employee_PlanV2 == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Employee_PlanV2(GARRERIAMain);
                this.mSg_Employee_PlanV2 = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Employee_PlanV2)this.DataObject;
                return;
            }
            else
            {
                // FormName is empty only until this branch first runs. The SQL parameters are
                // therefore built once, and later range changes go through
                // cmpSelectMonth_ComboChange, which overwrites the same two keys.
                if (this.mSg_Employee_PlanV2.FormName == "")
                {
                    this.mSg_Employee_PlanV2.FormName = this.Name;
                    this.mSg_Employee_PlanV2.ParaSQL = new System.Collections.Hashtable();
                    // Each placeholder becomes the date formatted with the current culture's short
                    // date pattern and wrapped in single quotes.
                    this.mSg_Employee_PlanV2.ParaSQL.Add("{DayStart}", "'" + this.reportOptionTwo.ToString("d") + "'");
                    this.mSg_Employee_PlanV2.ParaSQL.Add("{DayEnd}", "'" + this.reportPeriodDate.ToString("d") + "'");

                }
            }

            // The date edits and the business object's Start_day and End_day are set from the
            // stored range before DataObject.LoadData runs.
            this.cmpDayStart.DateTime.EditValue = this.reportOptionTwo;
            this.cmpDayEnd.DateTime.EditValue = this.reportPeriodDate;
            this.mSg_Employee_PlanV2.Start_day = this.reportOptionTwo;
            this.mSg_Employee_PlanV2.End_day = this.reportPeriodDate;
            this.DataObject.LoadData();
            // Skipped once checkLock has run, because checkLock leaves isLoading true.
            if (!this.isLoading)
            {
                checkLock();
            }
        }

        /// <summary>
        /// Bind to grid control
        /// </summary>
        public void BindGrid()
        {

            // The grid is built over the business DataSet, using the business object's temporary
            // table and table name.
            this.grid.CreateGrid(DataObject.DataSet, this.mSg_Employee_PlanV2.DataTableTmp , this.mSg_Employee_PlanV2.TableNameTmp);
            // Only the employee code column is a lookup column. GridTextBoxLookup supplies its
            // search.
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("strEmployee_Code"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strEmployee_Name"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strEmployee_SPA"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strJobtitle_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strCode"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strName"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strUnit_Code_Paren"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strJobCategory_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strFunctitle_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strGrade_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strSteep_Code"), false, false);
            
            // All 31 day columns are always created. Each is a combo over Hr_Sg_Inyear_Plan that
            // stores strCode and shows strName. LoadLayout hides the columns whose day does not
            // exist in the start month.
            for (int i = 1; i <= 31; i++)
            {
                this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("strDay_" + i.ToString())
                    , this.DataObject.DataSet.Tables["Hr_Sg_Inyear_Plan"], "strCode", "strName", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            }
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strInyear_Plan_1"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strInyear_Plan_2"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strInyear_Plan_3"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strInyear_Plan_4"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strInyear_Plan_5"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("strInyear_Plan_6"), false, false);
            this.grid.BindData();
            // Attaches the handler that colors day cells by their plan's color. It is attached
            // each time BindGrid runs.
            this.grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;

        }

        /// <summary>
        /// Bind to treelist control
        /// </summary>
        public override void BindTreeList()
        {

            // Builds the unit tree from Hr_Unit, keyed on strCode with its parent in
            // strUnit_Code_Paren.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["Hr_Unit"], "strCode", "strUnit_Code_Paren");
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("strCode"), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("strUnit_Code_Paren"), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("strName"), false);
            this.treeList.BindData();
        }

        /// <summary>
        /// treelist Focusnode changed event
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                this.workShiftDefaultDate = string.Empty;
                // The base handling runs first, then the focused node's record is read as a
                // DataRowView.
                base.FocusedNodeChanged(node);
                this.workShiftDefaultDate = ((System.Data.DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                // The row indicator width is resized to the row count after the base handling.
                // Only GARRERIAException is caught here; other exceptions propagate.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
    
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// LoadDefaultValue
        /// </summary>
        public void LoadDefaultValue()
        {

        }

        /// <summary>
        /// Show control to GroupBox
        /// </summary>
        public override void SetControls()
        {
            // Fills the combo from Hr_Sg_Inyear_Plan, showing strName with strCode as its value.
            // cmdLoadData_Click writes this selected code into day cells.
            this.cmbOrganization.Set(this.GARRERIAMain, "Hr_Sg_Inyear_Plan", this.DataObject.DataSet, "strName", "strCode", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
        
        }

        /// <summary>
        /// Load the month list and select the month that holds the start day
        /// </summary>
        /// <param name="dayStart"></param>
        /// <param name="dayEnd"></param>
        private void GetListDate(DateTime dayStart, DateTime dayEnd)
        {
            this.isFirstSelected = false;
            // The periods come back as ReportPeriod items, one per month, which the loop below
            // reads through DayStart and DayEnd.
            ArrayList periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain, false);
            this.cmpSelectMonth.Set(periods);
            for (int j = 0; j < this.cmpSelectMonth.ComboBox.Properties.Items.Count; ++j)
            {
                GARRERIA.Base.Systems.ReportPeriod rp = ((GARRERIA.Base.Systems.ReportPeriod)this.cmpSelectMonth.ComboBox.Properties.Items[j]);
                // A month matches when DayStart <= dayStart <= DayEnd, inclusive at both ends. For
                // example, a start on a month's last day still selects that month.
                if ((rp.DayStart.CompareTo(dayStart) <= 0) && (rp.DayEnd.CompareTo(dayStart) >= 0))
                {
                    this.cmpSelectMonth.ComboBox.SelectedIndex = j;
                    this.isFirstSelected = true;
                    break;
                }
            }
            // If no month matched, the first item is chosen and isFirstSelected stays false.
            if (this.cmpSelectMonth.ComboBox.SelectedIndex < 0)
            {
                this.cmpSelectMonth.ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// LoadLayout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.groupTop.Visible = true;

            // Each tooltip comes from the resource manager, with the given text as the fallback.
            this.cmdBrown.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText("cmdAdd_ToolTip", "Chọn file excel");
            this.cmbSheet.ComboBox.ToolTipTitle = this.GARRERIAMain.ResourceManager.GetLocalizedText("cmb_Lock_Reason_ToolTip_Title", "File excel");
            this.cmbSheet.ComboBox.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText("cmb_Lock_Reason_ToolTip", "Chọn sheet dữ liệu");
            this.cmdChonSheet.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText("cmdLockData_ToolTip", "Nhập dữ liệu từ file excel");
            // The sheet combo and the import button stay disabled until cmdBrown_Click has shown
            // the file dialog.
            this.cmdChonSheet.Enabled = false;
            this.cmbSheet.ComboBox.Enabled = false;

            // fixedcol counts the visible columns whose Name passes InList against these entries.
            // Day columns then take visible indexes that continue from that count.
            string[] notfixCol = new string[] {  "strDay_", "strInyear_Plan_" };//Các cột cố định
            int fixedcol = 0;
            int dayIndex = 0;
            // lstdate is rebuilt from the current range here, so captions and the fill mapping
            // follow the latest month.
            this.lstdate = GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Inyear_Plan.GetDateList(this.reportOptionTwo, this.reportPeriodDate);
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                // Every column starts read-only. Only day columns that form a valid date get
                // editing back below, and checkLock may change that again later.
                col.OptionsColumn.AllowEdit = false;
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, notfixCol))
                {
                    if (col.Visible)
                    {
                        fixedcol = fixedcol + 1;
                    }
                }

                // The employee code, employee name, strName and strJobCategory_Code columns are
                // pinned left, get a bold italic blue header and are forced visible.
                if (col.FieldName.ToUpper() == "strEmployee_Code".ToUpper() || col.FieldName.ToUpper() == "strEmployee_Name".ToUpper() || col.FieldName.ToUpper() == "strName".ToUpper() || col.FieldName.ToUpper() == "strJobCategory_Code".ToUpper())
                {
                    col.AppearanceHeader.Font = new System.Drawing.Font("Times New Roman", 11F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
                    col.AppearanceHeader.Options.UseFont = true;
                    col.AppearanceHeader.Options.UseTextOptions = true;
                    col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    col.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    col.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
                    col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
                    col.Visible = true;

                }
                if (col.FieldName.IndexOf("strDay_") == 0)
                {
                    // The text after the seven characters of "strDay_" is the day number, so
                    // "strDay_12" gives 12.
                    int day = Convert.ToInt32(col.FieldName.Substring(7));
                    try
                    {
                        // The date is built in the start date's month. For strDay_31 in a 30-day
                        // month this constructor throws, and the catch hides the column with the
                        // caption "NN".
                        System.DateTime datetime = new System.DateTime(this.reportOptionTwo.Year, this.reportOptionTwo.Month, day);

                        col.AppearanceHeader.Font = new System.Drawing.Font("Times New Roman", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
                        col.AppearanceHeader.Options.UseFont = true;
                        col.AppearanceHeader.Options.UseTextOptions = true;
                        col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        col.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                        col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                        // The caption uses lstdate by position, not the parsed day. dayIndex
                        // advances once per day column in the grid's column order. A column past
                        // the end of lstdate throws here and is hidden by the same catch.
                        col.Caption = FormatTitle(this.Name, this.lstdate[dayIndex]);
                        col.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                        col.AppearanceCell.Options.UseTextOptions = true;
                        string ToolTip = col.FieldName + "Column" + col.Caption;
                        col.ToolTip = ToolTip;

                        col.Visible = true;
                        col.Width = 100;
                        // A Sunday gets a red header; every other day gets a black one.
                        if (this.lstdate[dayIndex].DayOfWeek.ToString().ToUpper() == "SUNDAY")
                        {
                            col.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        { 
                            col.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                        }
                        fixedcol = fixedcol + 1;
                        // Each valid day column is placed right after the counted columns, in the
                        // order it is met.
                        col.VisibleIndex = fixedcol;
                        col.OptionsColumn.AllowEdit = true;
                    }
                    catch
                    {
                        col.Caption = "NN";
                        col.Visible = false;
                    }
                    dayIndex = dayIndex + 1;

                }
            }

        }

        /// <summary>
        /// grid Textbox search data event
        /// </summary>
        /// <param name="sendgrid"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Only the employee code column has a lookup. It searches
                // Hr_Per_Personal_List_Choose and passes strCode and strName as both field lists.
                if (ncol.FieldName.ToUpper() == "strEmployee_Code".ToUpper())
                {
                    this.ProcessLookupColumn(sendgrid, textbox, "Hr_Per_Personal_List_Choose", "", nrow, ncol, new string[] { "strCode", "strName" }, new string[] { "strCode", "strName" });
                }
            }
            catch (System.Exception er)
            {
                GARRERIAMain.ExceptionManager.ProcessException(er);
            }
        }

        /// <summary>
        /// Config Grid
        /// </summary>
        protected override void ConfigGridOther()
        {
            //don't add code here
        }
        #endregion

        #region get Form
        /// <summary>
        /// get From dictionnary data
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Maps a table name to a list form type through the shared helper. Unknown names
            // follow that helper's behavior.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// get From add data
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to an edit-detail form type through the HRM helper.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Button events
        private void cmdAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If there are unsaved changes, the user is asked first. Yes saves, No restores
                // the record, and Cancel stops before the employee form opens.
                if (DataObject.HasChanged())
                {
                    System.Windows.Forms.DialogResult res = GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SaveConfirmChanges", "Dữ liệu đã thay đổi. Bạn có muốn lưu lại không?"));
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.UpdateRecord();
                    }
                    else
                    {
                        if (res == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                        else
                        {
                            this.RestoreRecord();
                        }
                    }
                }

                // The employee form gets the current range.
                GARRERIA.HRMUI.TimeKeeping.FrmHr_Sg_Employee_EditList f = new GARRERIA.HRMUI.TimeKeeping.FrmHr_Sg_Employee_EditList(this.GARRERIAMain, reportOptionTwo, reportPeriodDate);
                // The form's MdiParent is cleared because WinForms refuses to show an MDI child as
                // a modal dialog.
                f.MdiParent = null;
                System.Windows.Forms.DialogResult result = f.ShowDialog(this);

                // The plan reloads only when the child form reports an update, whatever the dialog
                // result.
                if (f.IsUpdate)
                {
                    this.LoadData();
                }



            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }
        #endregion

        #region cmdSelectEmployee
        /// <summary>
        /// Chon nhan vien
        /// </summary>
        private void SelectEmployee()
        {
            try
            {
                // The picker is opened with the range start.
                GARRERIA.ShareUI.HRM.FrmSelectEmployee frm = new GARRERIA.ShareUI.HRM.FrmSelectEmployee(this.GARRERIAMain, this.reportOptionTwo);
                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string msg = "";
                    // On OK, AddEmployeeBeCot adds the rows in TblResult. When it returns false,
                    // the message it set through the ref parameter is shown.
                    if (!this.mSg_Employee_PlanV2.AddEmployeeBeCot(frm.TblResult, ref msg))
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(msg);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The toolbar's New action opens the employee picker instead of adding a blank row.
        /// </summary>
        public override void NewRecord()
        {
            this.SelectEmployee();
        }
        #endregion

        #region cmdDelete
        public override void DeleteRecord()
        {
            // EndEdit commits any pending cell edit before rows are removed.
            this.EndEdit();

            if (this.grid.ViewGrid.GetSelectedRows() != null)
            {

                // The selected rows are collected as DataRow objects before any delete. Each
                // delete then acts on the chosen row, not on a handle that an earlier delete may
                // have shifted.
                List<System.Data.DataRow> listDelete = new List<System.Data.DataRow>();
                int[] dongChons = this.grid.ViewGrid.GetSelectedRows();

                for (int i = 0; i < dongChons.Length; i = i + 1)
                {
                    int chon = dongChons[i]; //Lấy dòng được chọn
                    System.Data.DataRow row = this.grid.ViewGrid.GetDataRow(chon); //Lấy thông tin row tại dòng được chọn
                    listDelete.Add(row);
                }

                foreach (System.Data.DataRow row in listDelete)
                {
                    DataObject.DeleteRow(row);
                }


            }
            else if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                System.Data.DataRow row = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                DataObject.DeleteRow(row);
            }
            // After deleting, the indicator width and the footer info are refreshed from the new
            // row count.
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            this.UpdateInfo();

        }
        #endregion

        #region cmdLoadData
        private void cmdLoadData_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both date edits must have a value; otherwise S_MSG_CHECK_TIME_LOCK_DATA is
                // shown.
                if (cmpDayStart.DateTime.EditValue != null && cmpDayEnd.DateTime.EditValue != null)
                {
                    DateTime _start_day = Convert.ToDateTime(this.cmpDayStart.DateTime.EditValue);
                    DateTime _end_day = Convert.ToDateTime(this.cmpDayEnd.DateTime.EditValue);
                    string reason = Convert.ToString(this.cmbOrganization.ComboBox.EditValue);
                    // Both ends of the sub-range must lie within [reportOptionTwo,
                    // reportPeriodDate]. Failing any of the four comparisons stops the fill with a
                    // message.
                    if (_start_day < reportOptionTwo || _end_day < reportOptionTwo || _start_day > reportPeriodDate || _end_day > reportPeriodDate)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_DATE_IN_MUST_SMALLER_DATE_CHANGE"));
                        return;
                    }
                    // The code to write comes from the combo. An empty value stops the fill with a
                    // message.
                    if (reason == string.Empty)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_CHECK_REASON_LOCK_DATA"));
                    }
                    else
                    {
                        // At least one row must be focused before selected rows are filled.
                        if (grid.ViewGrid.FocusedRowHandle < 0)
                        {
                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_NOT_SELECT_ROW"));
                        }
                        else
                        {
                            int[] dongChons = this.grid.ViewGrid.GetSelectedRows();
                            ArrayList listDelete = new ArrayList();

                            System.Collections.Generic.List<System.DateTime> _lstDate = GARRERIA.HRMBusiness.TimeKeeping.Hr_Sg_Employee_PlanV2.GetDateList(_start_day, _end_day);
                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i = i + 1)
                            {
                                // Negative handles, such as group rows, are skipped, so only data
                                // rows are filled.
                                if (dongChons[i] >= 0)
                                {
                                    listDelete.Add(this.grid.ViewGrid.GetDataRow(dongChons[i])); //Lấy thông tin row tại dòng được chọn
                                }
                            }
                            try
                            {
                                // BeginUpdate and the EndUpdate in the finally block batch all
                                // cell writes into one redraw and release the grid even if a write
                                // throws.
                                this.grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < listDelete.Count; i = i + 1)
                                {
                                    System.Data.DataRow drow = (System.Data.DataRow)listDelete[i];
                                    foreach (System.DateTime item in _lstDate)
                                    {
                                        // A date maps to the column numbered by its position in
                                        // lstdate plus one. A date outside lstdate gives 0 and is
                                        // skipped. For example, with the range starting on day 1,
                                        // the date on day 5 is at index 4, so strDay_5 is written.
                                        int iday = this.lstdate.IndexOf(item) + 1;
                                        if (iday > 0)
                                        {
                                            drow["strDay_" + iday.ToString()] = reason;
                                        }
                                    }
                                }

                            }
                            finally
                            {
                                this.grid.ViewGrid.EndUpdate();

                            }
                        }
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_CHECK_TIME_LOCK_DATA"));
                }
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// cmdRefresh_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Shows a wait dialog, then reloads with isLoadAll false. cmdClearEmployee_Click
                // does the same with true.
                _waitDialog = new DevExpress.Utils.WaitDialogForm("Xin vui lòng chờ...", this.GARRERIAMain.ResourceManager.GetLocalizedText("LoadingData", "Đang nạp dữ liệu"), new System.Drawing.Size(250, 150));
                _waitDialog.SetCaption("Đang nạp dữ liệu...");
                this.mSg_Employee_PlanV2.isLoadAll = false;
                this.LoadData();
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                _waitDialog.Hide();
            }
        }

        private void checkLock()
        {
            // isLoading is set at the start and never cleared here, so LoadData stops repeating
            // this check.
            this.isLoading = true;
            System.DateTime currentDay = this.reportOptionTwo;
            try
            {
                for (int i = 1; i <= 31; i = i + 1)
                {
                    // Column i stands for the range start plus i-1 days. For example, with a start
                    // on day 1 of a 30-day month, i=31 checks day 1 of the next month.
                    currentDay = this.reportOptionTwo.AddDays(i - 1);
                    // Day columns are editable exactly when Check_LockData returns true for their
                    // date.
                    if (this.mSg_Employee_PlanV2.Check_LockData(currentDay))
                    {
                        this.grid.ViewGrid.Columns["strDay_" + i.ToString()].OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        this.grid.ViewGrid.Columns["strDay_" + i.ToString()].OptionsColumn.AllowEdit = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On an error, the message includes the last date tried. Columns before that date
                // keep the editability already set.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_ERROR_DAY") + currentDay.ToShortDateString() + ex.ToString());
            }
        }

        private void cmdLockData_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The security check runs before the lock dialog opens. Any exception it raises is
                // caught below and shown.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TIME_WORK_CLOCK, GARRERIA.Base.Security.MIRORIAFunctionCollection.EXECU_HR_TIME_WORK_CLOCK, GARRERIA.Base.Classes.DataAction.ExecuteAction, "");
                // The lock period comes from the month combo's selected period, not from the day
                // edits.
                ReportPeriod rp = ((ReportPeriod)this.cmpSelectMonth.ComboBox.SelectedItem);
                // Opens the lock dialog for the selected period with lock type
                // HR_SG_EMPLOYEE_PLAN.
                GARRERIA.HRMUI.PR.FrmPr_Sa_Lock frm = new GARRERIA.HRMUI.PR.FrmPr_Sa_Lock(this.GARRERIAMain, rp.DayStart, rp.DayEnd, HRMBusiness.PR.Pr_Sa_Lock_Type.HR_SG_EMPLOYEE_PLAN, false);
                // Only an OK result re-runs checkLock, so column editability follows the new lock
                // state.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bool isWarning = this.mSg_Employee_PlanV2.Check_LockData(this.mSg_Employee_PlanV2.Start_day);
                    checkLock();
                }
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        #endregion

        #region Grid cell color
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Only data rows are styled; negative handles are skipped.
                if (e.RowHandle >= 0)
                {
                    foreach (System.DateTime d in this.lstdate)
                    {
                        // Columns are matched by day of month, case-insensitively. For example, a
                        // date on day 7 matches strDay_7.
                        if (e.Column.FieldName.ToUpper() == "strDay_".ToUpper() + d.Day.ToString())
                        {
                            // Rows.Find looks up the cell's plan code. It needs a primary key on
                            // Hr_Sg_Inyear_Plan, and it throws otherwise, which the catch below
                            // hands to the exception manager.
                            System.Data.DataRow drow = this.DataObject.DataSet.Tables["Hr_Sg_Inyear_Plan"].Rows.Find(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                            if ((drow != null) && (drow["bytColor_Range"] != null) && (drow["bytColor_Range"].ToString() != string.Empty))
                            {
                                // Only a non-empty color string that differs from white's string
                                // form is applied. The grid also records that color under the
                                // column and the cell's display text.
                                if (!drow["bytColor_Range"].ToString().Equals(GARRERIA.Base.Utilities.Functions.Color2String(System.Drawing.Color.White)))
                                {
                                    e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)drow["bytColor_Range"]);
                                    this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), GARRERIA.Base.Utilities.Functions.String2Color((string)drow["bytColor_Range"]));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        private void cmpSelectMonth_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // The selected period replaces both date edits and the stored range.
                GARRERIA.Base.Systems.ReportPeriod rp = ((GARRERIA.Base.Systems.ReportPeriod)this.cmpSelectMonth.ComboBox.SelectedItem);
                this.cmpDayStart.DateTime.EditValue = rp.DayStart;
                this.cmpDayEnd.DateTime.EditValue = rp.DayEnd;
                this.reportOptionTwo = rp.DayStart;
                this.reportPeriodDate = rp.DayEnd;
                // ParaSQL exists only after LoadData has built it. Before that, only Start_day and
                // End_day are updated.
                if (this.mSg_Employee_PlanV2.ParaSQL != null)
                {
                    this.mSg_Employee_PlanV2.ParaSQL["{DayStart}"] = "'" + this.reportOptionTwo.ToString("d") + "'";
                    this.mSg_Employee_PlanV2.ParaSQL["{DayEnd}"] = "'" + this.reportPeriodDate.ToString("d") + "'";
                }
                this.mSg_Employee_PlanV2.Start_day = this.reportOptionTwo;
                this.mSg_Employee_PlanV2.End_day = this.reportPeriodDate;
                // LoadLayout runs before LoadData, so lstdate and the day captions already match
                // the new month when the data arrives.
                if (this.isFirstSelected)
                {
                    this.LoadLayout();
                    this.LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region "Nhap tu exel sheet"
        private void dlgOpenFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A missing file shows a message and returns. mPathFile, strExtension and the
                // sheet list then keep their previous values.
                if (System.IO.File.Exists(this.dlgOpenFile.FileName) == false)
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_FILE_OR_FOLDER_NOT_EXISTS"));
                    return;
                }
                this.mPathFile = this.dlgOpenFile.FileName;               

                // The extension keeps its dot, for example ".xlsx". A later import reads the file
                // only when it equals ".xlsx" or ".xls" exactly.
                int lastIndex = this.dlgOpenFile.FileName.LastIndexOf('.');
                this.strExtension = this.dlgOpenFile.FileName.Substring(lastIndex);              

                // The sheet combo is filled from the workbook, and the first sheet is selected
                // with index 0.
                this.cmbSheet.Set(GARRERIA.ShareBusiness.Common.ImportBase.GetNewSheetExcel(this.mPathFile));
                this.cmbSheet.ComboBox.ItemIndex = 0;
                this.sheetindex = 0;


            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdChonSheet_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The sheet is read through the dialog's file name with a zero-based index. If the
                // read throws, tblExcelColumn keeps its previous table.
                this.sheetindex = this.cmbSheet.ComboBox.ItemIndex;
                DataTable tblTemp = GARRERIA.ShareBusiness.Common.ImportBase.GetSheetData2007(this.dlgOpenFile.FileName, this.sheetindex);
                if (this.tblExcelColumn != null)
                {
                    this.tblExcelColumn = null;
                }

                this.tblExcelColumn = tblTemp;
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }



        }

        private void cmdBrown_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A new dialog, with a new FileOk subscription, is created on each click.
                this.dlgOpenFile = new OpenFileDialog();
                this.dlgOpenFile.Filter = "Excel Files|*.xls;*.xlsx|Access Files|*.mdb|Text Files|*.txt|dBase Files|*.dbf|Microsoft office 2007 Files | *.xlsx;*.xls";
                this.dlgOpenFile.FileOk += new System.ComponentModel.CancelEventHandler(this.dlgOpenFile_FileOk);
                this.dlgOpenFile.Title = this.GARRERIAMain.ResourceManager.GetLocalizedText("Select_file", "Chọn file");
                DialogResult DlgRes = this.dlgOpenFile.ShowDialog();
                // Both controls are enabled after the dialog closes, whatever the user chose.
                this.cmbSheet.ComboBox.Enabled = true;
                this.cmdChonSheet.Enabled = true;
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }


        }
        private void cmdInportTmp_Click(object sender, System.EventArgs e)
        {
            // The wait dialog is created before the try block, so each exit path below can hide
            // and dispose it.
            DevExpress.Utils.WaitDialogForm waitDialog = new DevExpress.Utils.WaitDialogForm("Xin vui lòng chờ...", this.GARRERIAMain.ResourceManager.GetLocalizedText("LoadingData", "Đang nạp dữ liệu"), new System.Drawing.Size(250, 150));
            try
            {
                // Stops early with a message if no file has passed the FileOk check.
                if (this.mPathFile.Length == 0)
                {
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_SELECT_FILE_BEFORE_UPDATE"));
                    return;
                }
                else
                {
                    // With no sheet selected, no file is read here. The import below then uses
                    // whatever tblExcelColumn holds from an earlier sheet change.
                    if (this.cmbSheet.ComboBox.ItemIndex >= 0)
                    {
                        string strMessages = "";
                        System.Data.DataTable tblTemp = new System.Data.DataTable();

                        // For any extension other than ".xlsx" or ".xls", tblTemp stays an empty new
                        // table and that empty table is passed on to the import.
                        if (this.strExtension == ".xlsx" || this.strExtension == ".xls")
                        {
                            int lastIndex = this.mPathFile.LastIndexOf('\\');
                            // The caption shows the file name without its folder or extension. For
                            // example, "D:\plan.xlsx" has lastIndex 2 and length 12, so
                            // Substring(3, 4) gives "plan".
                            string caption = "Đang đọc dữ liệu từ file " + this.mPathFile.Substring(lastIndex + 1, this.mPathFile.Length - this.strExtension.Length - lastIndex - 1);
                            waitDialog.SetCaption(caption);
                            this.sheetindex = this.cmbSheet.ComboBox.ItemIndex;
                            List<string> lstRowIsNull = new List<string>();
                            Hashtable htblDataType = new Hashtable();
                            // This reader takes a one-based sheet number, so the zero-based
                            // ItemIndex is increased by one. Any reader messages come back in
                            // strMessages and are shown below.
                            tblTemp = GARRERIA.ShareBusiness.Common.ImportBase.ExcelToDataTable(this.dlgOpenFile.FileName, this.cmbSheet.ComboBox.ItemIndex + 1, false, out strMessages, htblDataType, lstRowIsNull);
                        }

                        if (this.tblExcelColumn != null)
                        {
                            tblExcelColumn = null;
                        }

                        tblExcelColumn = tblTemp;

                        this.tblExcelColumn.TableName = tblTemp.TableName;

                        if (strMessages != string.Empty)
                        {
                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(strMessages);
                        }
                    }



                }
                if (tblExcelColumn != null && tblExcelColumn.Rows.Count >= 0)
                {
                    try
                    {
                        waitDialog.SetCaption("Đang cập nhật dữ liệu...");
                        try
                        {
                            // On success, the wait dialog closes with no message and the grid is
                            // not reloaded. A false result shows S_MSG_UPDATE_ERROR.
                            if (this.mSg_Employee_PlanV2.Import_Hr_Shift_Plan(this.tblExcelColumn))
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                            }
                            else
                            {
                                waitDialog.Hide();
                                waitDialog.Dispose();
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_UPDATE_ERROR"));

                            }
                        }
                        catch (System.Exception exx)
                        {
                            // An exception from the import shows S_MSG_UPDATE_ERROR followed by
                            // the full exception text.
                            waitDialog.Hide();
                            waitDialog.Dispose();
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_UPDATE_ERROR") + '\n' + exx.ToString());

                        }
                    }
                    catch (System.Exception dv)
                    {
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(dv.ToString());
                    }
                }
                else
                {
                    // Shown when there is no table to import.
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("S_MSG_NOT_DATA"));
                }
            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        #endregion

        private void cmdClearEmployee_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The cmdSelectEmployee button is wired to this handler. It reloads with isLoadAll
                // true, where cmdRefresh_Click uses false.
                _waitDialog = new DevExpress.Utils.WaitDialogForm("Xin vui lòng chờ...", this.GARRERIAMain.ResourceManager.GetLocalizedText("LoadingData", "Đang nạp dữ liệu"), new System.Drawing.Size(250, 150));
                _waitDialog.SetCaption("Đang nạp dữ liệu...");
                mSg_Employee_PlanV2.isLoadAll = true;
                LoadData();
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                _waitDialog.Hide();
            }

        }

        private string FormatTitle(string _tableName, DateTime ngay)
        {
            // Starts from the English day-of-week name that DateTime gives.
            string title = ngay.DayOfWeek.ToString();

            // Only the "vi" language localizes the name. It looks up the key formName_DayName,
            // such as FrmHr_Sg_Employee_Plan_EditList_Tuesday, and falls back to the given text.
            // Other languages keep the English name.
            if (this.GARRERIAMain.Language == "vi")
            {
                switch (title.ToUpper())
                {
                    case "MONDAY":

                        title = this.GARRERIAMain.ResourceManager.GetLocalizedText(_tableName + "_" + title, "Thứ hai");

                        break;
                    case "TUESDAY":

                        title = this.GARRERIAMain.ResourceManager.GetLocalizedText(_tableName + "_" + title, "Thứ ba");
                        break;

                    case "WEDNESDAY":

                        title = this.GARRERIAMain.ResourceManager.GetLocalizedText(_tableName + "_" + title, "Thứ tư");
                        break;
                    case "THURSDAY":

                        title = this.GARRERIAMain.ResourceManager.GetLocalizedText(_tableName + "_" + title, "Thứ năm");
                        break;
                    case "FRIDAY":

                        title = this.GARRERIAMain.ResourceManager.GetLocalizedText(_tableName + "_" + title, "Thứ sáu");
                        break;
                    case "SATURDAY":

                        title = this.GARRERIAMain.ResourceManager.GetLocalizedText(_tableName + "_" + title, "Thứ bảy");
                        break;
                    case "SUNDAY":

                        title = this.GARRERIAMain.ResourceManager.GetLocalizedText(_tableName + "_" + title, "Chủ nhật");
                        break;
                    default:
                        break;
                }
            }
            // Returns the day of month, a line break, then the day name. For example, a Tuesday on
            // day 3 in a non-"vi" language gives "3\nTuesday".
            return ngay.Day.ToString() + "\n" + title;
        }
    }
}
