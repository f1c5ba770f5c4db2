/*
 * Edits employee shift assignments: each row gives an employee, an effective day, a group-shift
 * code and a list of working-shift names, shown in a grid linked to a department tree. The
 * constructor links tree and grid through the department code, puts today's date in both range
 * pickers and fills the report-period combo; picking a period copies its start and end dates into
 * those pickers. The load buttons copy the pickers into the Hr_Sg_Employees object's Start_day and
 * End_day, set its three load flags and call its LoadData. New rows come from the employee codes
 * in the memo box, which the selection dialog fills, together with the chosen group shift, working
 * shifts and effective day. The shift button rewrites the shift names on the selected grid rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMUI.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using Resources;


namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Built on FrmDataEditList, which supplies grid, treeList, DataObject and the ConfigGrid,
    /// LoadLayout and ConfigTreeList calls that the constructor uses; none of these are declared in
    /// this class.
    /// </summary>
    public class FrmHr_Sg_Employees_EditList : FrmDataEditList
    {
        #region Field

        /// <summary>
        /// Typed alias of DataObject, set only on the first LoadData call. The click handlers and
        /// AddListNew dereference it, so they depend on LoadData having created it first.
        /// </summary>
        Hr_Sg_Employees _hrSgEmployees;
        /// <summary>
        /// Employee codes split from the memo text by AddListNew; only that method reads them.
        /// </summary>
        private string[] _pheps;
        private System.ComponentModel.IContainer components;
        GARRERIAButton cmdShow;
        GARRERIADateCom dtimeDayChange;
        GARRERIADateCom dtimeEffectiveDay;
        GARRERIASingleComboCom _garreriaScbxPeriod;
        private GARRERIAButton cmdSelectEmployee;
        private GARRERIAMemoCom txtManEmployee;
        /// <summary>
        /// A separate picker from dtimeEffectiveDay (note the lower-case d): it gives the effective
        /// day stamped on rows added by AddListNew. dtimeEffectiveDay is the start of the load
        /// range.
        /// </summary>
        private GARRERIADateCom dtimeEffectiveday;
        private GARRERIAComboCom cbxGrpShift;
        private GARRERIAButton cmdCreateEmployee;
        private GARRERIACheckListCom cbxWorkingShift;
        private GARRERIAButton cmdLoadNew;
        private GARRERIAButton cmdLoadEmpty;
        private GARRERIAButton cmdQuetShiftCa;
        /// <summary>
        /// Hold the start and end of the load range. The period combo and the load buttons write
        /// them; the constructor reads them to seed the pickers.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Employee codes joined with the separator from StringTable.Get(11829).
        /// cmdSelectEmployee_Click reads it back from the memo and writes it to the memo.
        /// </summary>
        public string list_check = string.Empty;
        DateTime _dayEffective = DateTime.Today;
        string _string_work_shift = string.Empty;
        /// <summary>
        /// Group-shift code read from cbxGrpShift by AddListNew and written into every row it adds.
        /// </summary>
        string FRDayText = string.Empty;
        /// <summary>
        /// Department id of the focused tree node. It is cleared before the base handler runs, so a
        /// failed read leaves it empty rather than stale.
        /// </summary>
        string _focusedDepartment = string.Empty;
        #endregion Field

        #region Constructor

        /// <summary>
        /// Builds the controls only. No data object, tree or grid setup happens on this path.
        /// </summary>
        public FrmHr_Sg_Employees_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The relation fields are set before the controls are built. The
        /// pickers get values before LoadComboData selects a period, which can replace them through
        /// ComboChange. The tree is bound before ConfigTreeList and before a node is focused.
        /// </summary>
        public FrmHr_Sg_Employees_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            list_check = string.Empty;
            _dayEffective = DateTime.Today;
            _string_work_shift = string.Empty;
            FRDayText = string.Empty;
            _focusedDepartment = string.Empty;
            // Tree nodes and grid rows are related by department code; grid rows also carry
            // Parent_ID for the parent relation.
            RelTreeListIdField = Hr_Sg_Employees.FN.DepartmentCode;
            RelGridIdField = Hr_Sg_Employees.FN.DepartmentCode;
            ParentRelGridIdField = Hr_Sg_Employees.FN.Parent_ID;
            InitializeComponent();
            dtimeEffectiveDay.DateTime.EditValue = reportOptionTwo;
            dtimeDayChange.DateTime.EditValue = reportPeriodDate;
            LoadComboData(reportOptionTwo, reportPeriodDate);

            ShowTreeList = IntConstants.Get(240284) != 0;
            this.BindTreeList();

            ShowTextFooter = IntConstants.Get(240288) != 0;

            base.ConfigGrid();
            base.LoadLayout();
            this.ConfigTreeList();
            // Focuses a root node at an index taken from IntConstants, then sets up the top-panel
            // combos, which need DataObject's DataSet.
            treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(240292)]);
            this.SetControls();
        }

        #endregion Constructor

        #region Overrides of FrmDataEditList

        #region Data

        /// <summary>
        /// The first call creates the data object, passing a flag from IntConstants, and stores it
        /// in both DataObject and _hrSgEmployees. Later calls reuse that object and reload it for
        /// the range in the two pickers. An empty picker converts to DateTime.MinValue.
        /// </summary>
        public override void LoadData()
        {
            if (_hrSgEmployees == null)
            {
                base.DataObject = new Hr_Sg_Employees(base.GARRERIAMain, IntConstants.Get(239408) != 0);
                _hrSgEmployees = (Hr_Sg_Employees)DataObject;
            }
            else
            {
                _hrSgEmployees.Start_day = Convert.ToDateTime(dtimeEffectiveDay.DateTime.EditValue);
                _hrSgEmployees.End_day = Convert.ToDateTime(dtimeDayChange.DateTime.EditValue);
                _hrSgEmployees.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid on the data object's main table. Each SetTextColumn gets two flags from
        /// IntConstants, and BindData comes last, once every column is configured.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.EmployeeCode));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.EmployeeName),
                IntConstants.Get(239412) != 0,
                IntConstants.Get(239416) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.EmployeeCode_VIEW),
                IntConstants.Get(239420) != 0,
                IntConstants.Get(239424) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.CompanyID),
                IntConstants.Get(239428) != 0,
                IntConstants.Get(239432) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.CompanyName),
                IntConstants.Get(239436) != 0,
                IntConstants.Get(239440) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.DepartmentCode),
                IntConstants.Get(239444) != 0,
                IntConstants.Get(239448) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.DepartmentName),
                IntConstants.Get(239452) != 0,
                IntConstants.Get(239456) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Parent_ID),
                IntConstants.Get(239460) != 0,
                IntConstants.Get(239464) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Position_Title),
                IntConstants.Get(239468) != 0,
                IntConstants.Get(239472) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Work_DateTime), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Note),
                  IntConstants.Get(239476) != 0,
                  IntConstants.Get(239480) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Remark),
                 IntConstants.Get(239484) != 0,
                 IntConstants.Get(239488) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Effective_Day), "", "");

            // The shift and group-shift tables must be in the same DataSet as the main table.
            // Working_Shift_Code is edited through a check list of shift names keyed by Shift_ID.
            grid.SetComboCheckList(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Working_Shift_Code), DataObject.DataSet.Tables[Hr_Ca_LVCaLam.TableName], Hr_Ca_LVCaLam.FN.Shift_ID, Hr_Ca_LVCaLam.FN.Shift_Name,
                 ComboComType.NameOnly, IntConstants.Get(239496) != 0);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.Grp_Shift_Code), DataObject.DataSet.Tables[Hr_Sg_Grp_Shift.TableName], Hr_Sg_Grp_Shift.FN.Grp_Shift_Code, Hr_Sg_Employees.FN.Grp_Shift_Code,
                ComboComType.NameOnly, IntConstants.Get(239504) != 0);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Employees.FN.INTERN), IntConstants.Get(239508) != 0, IntConstants.Get(239512) != 0);
            grid.BindData();
        }

        /// <summary>
        /// The department table forms the hierarchy, with DEPARTMENT_ID as the node key and
        /// PARENT_ID as the link to its parent.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Sg_Departments.TableName], Hr_Sg_Departments.FN.DEPARTMENT_ID, Hr_Sg_Departments.FN.PARENT_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Departments.FN.DEPARTMENT_ID), IntConstants.Get(239516) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Departments.FN.PARENT_ID), IntConstants.Get(239520) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Sg_Departments.FN.DEPARTMENT_NAME), IntConstants.Get(239524) != 0);

            treeList.BindData();
        }

        /// <summary>
        /// Lets the base class handle the node first, then reads the node's department id through
        /// RelTreeListIdField and sizes the row indicator to the grid's current row count. Only
        /// GARRERIAException is caught here.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                _focusedDepartment = string.Empty;
                base.FocusedNodeChanged(node);
                this._focusedDepartment = ((DataRowView)TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                
            }
            catch (GARRERIAException garreriaException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException);

            }
        }

        #endregion Data

        #region Setup

        /// <summary>
        /// Binds the two top combos to tables in the same DataSet. The working-shift check list
        /// shows Shift_Name; AddListNew and cmdQueyBtn_Click split its value on commas and look
        /// each part up as a key of the shift table.
        /// </summary>
        public override void SetControls()
        {
            txtManEmployee.Memo.Properties.ReadOnly = IntConstants.Get(239528) != 0;
            cbxGrpShift.Set(GARRERIAMain, Hr_Sg_Grp_Shift.TableName, DataObject.DataSet, Hr_Sg_Employees.FN.Grp_Shift_Code, Hr_Sg_Grp_Shift.FN.Grp_Shift_Code, ComboComType.NameOnly, IntConstants.Get(239536) != 0);
            cbxWorkingShift.Set(GARRERIAMain, DataObject.DataSet, Hr_Ca_LVCaLam.TableName, Hr_Ca_LVCaLam.FN.Shift_Name, Hr_Ca_LVCaLam.FN.Shift_ID);
        }

        #endregion Setup

        #region Load Layout

        /// <summary>
        /// After the base layout, sets edit permission for the name and view-code columns. It then
        /// applies one set of header font, alignment and wrap options, all from IntConstants, to
        /// every column.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[Hr_Sg_Employees.FN.EmployeeName].OptionsColumn.AllowEdit = IntConstants.Get(239540) != 0;
            grid.ViewGrid.Columns[Hr_Sg_Employees.FN.EmployeeCode_VIEW].OptionsColumn.AllowEdit = IntConstants.Get(239544) != 0;
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.AppearanceHeader.Options.UseFont = IntConstants.Get(239548) != 0;
                col.AppearanceHeader.Options.UseTextOptions = IntConstants.Get(239552) != 0;
                col.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.Get(239556);
                col.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(239560);
                col.AppearanceHeader.TextOptions.VAlignment = (DevExpress.Utils.VertAlignment)IntConstants.Get(239564);

            }
            
        }

        #endregion Load Layout

        #region LookUp Grid

        /// <summary>
        /// Only the EmployeeCode column gets a lookup, and the two field lists passed are
        /// identical. The field name is upper-cased before comparing, so this branch runs only if
        /// FN.EmployeeCode is itself upper case.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {

            try
            {
                if (ncol.FieldName.ToUpper() == Hr_Sg_Employees.FN.EmployeeCode)
                {
                    base.ProcessLookupColumn(sendgrid, textbox, StringTable.Get(285635),
                        "", nrow, ncol,
                        new string[] { Hr_Sg_Employees.FN.EmployeeName, Hr_Sg_Employees.FN.EmployeeCode_VIEW },
                        new string[] { Hr_Sg_Employees.FN.EmployeeName, Hr_Sg_Employees.FN.EmployeeCode_VIEW });
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion LookUp Grid

        #region Other methods

        /// <summary>
        /// Called during grid configuration. cmdQueyBtn_Click works through GetSelectedRows, so it
        /// changes more than one row only when the multi-select flag here is on.
        /// </summary>
        protected override void ConfigGridOther()
        {
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(239608) != 0;
            grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.Get(239612) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(239616) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(239620) != 0;
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = IntConstants.Get(239624) != 0;
        }

        /// <summary>
        /// Resolves dictionary list forms through the shared UI lookup; edit-detail forms come from
        /// the HRM lookup below.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion Other methods

        #endregion Overrides of FrmDataEditList

        /// <summary>
        /// The memo text is passed to the dialog as its preselection, with the separator replaced
        /// by commas. On the accepted result the memo is rebuilt from the result rows, skipping
        /// rows whose RowState equals a configured value. If the row count is not above the
        /// configured threshold, the memo keeps its old text.
        /// </summary>
        private void cmdSelectEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                list_check = txtManEmployee.Memo.EditValue != null ? txtManEmployee.Memo.EditValue.ToString() : string.Empty;
                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(GARRERIAMain, DateTime.Today, DateTime.Today,
                    list_check.Replace(StringTable.Get(11829), ","), IntConstants.Get(239568) != 0, "", "", "");
                if ((int)frm.ShowDialog(this) == IntConstants.Get(239572))
                {
                    if (frm.TblResult != null)
                    {
                        if (frm.TblResult.Rows.Count > IntConstants.Get(239576))
                        {
                            list_check = string.Empty;
                            foreach (DataRow row in frm.TblResult.Rows)
                            {
                                if ((int)row.RowState != IntConstants.Get(239580))
                                {
                                    // The first code goes in bare and each later one is prefixed
                                    // by the separator, so codes X and Y give X, separator, Y,
                                    // with no trailing separator.
                                    if (list_check.Length == 0)
                                        list_check = row[Hr_Sg_Employees.FN.EmployeeCode].ToString();
                                    else
                                        list_check = list_check + StringTable.Get(11829) + row[Hr_Sg_Employees.FN.EmployeeCode].ToString();
                                }
                            }
                            txtManEmployee.Memo.EditValue = list_check;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here go to a message box, not to the exception manager.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and selects the index given by
        /// IntConstants.
        /// </summary>
        private void LoadComboData(DateTime StartDay, DateTime EndDay)
        {
            ArrayList dataReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            _garreriaScbxPeriod.Set(dataReportPeriod);
            _garreriaScbxPeriod.ComboBox.SelectedIndex = IntConstants.Get(239628);
        }

        /// <summary>
        /// Copies the period's start and end into both the stored fields and the pickers, so the
        /// next load uses that period.
        /// </summary>
        void _garreriaScbxPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Assumes the selected item is a ReportPeriod. A null selection throws
                // NullReferenceException, which the GARRERIAException handler does not catch.
                ReportPeriod rp = (ReportPeriod)_garreriaScbxPeriod.ComboBox.SelectedItem;
                reportOptionTwo = rp.DayStart;
                reportPeriodDate = rp.DayEnd;
                dtimeEffectiveDay.DateTime.EditValue = reportOptionTwo;
                dtimeDayChange.DateTime.EditValue = reportPeriodDate;
            }
            catch (GARRERIAException garreriaException)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
            }
        }

        #region Lick Search
        /// <summary>
        /// Same reload as the later-call branch of LoadData, except that errors go to
        /// BackgroundProcessException. Callers set the load flags before calling it.
        /// </summary>
        private void LoadSearch()
        {
            try
            {
                _hrSgEmployees.Start_day = Convert.ToDateTime(dtimeEffectiveDay.DateTime.EditValue);
                _hrSgEmployees.End_day = Convert.ToDateTime(dtimeDayChange.DateTime.EditValue);
                _hrSgEmployees.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion Lick Search
        /// <summary>
        /// Every load button sets all three flags, isLoadDefaul, isLoadNewEff and isLoadWHEmpty,
        /// before loading, so no flag value is carried over from another button.
        /// </summary>
        private void cmdShow_Click(object sender, EventArgs e)
        {
            reportOptionTwo = Convert.ToDateTime(dtimeEffectiveDay.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(dtimeDayChange.DateTime.EditValue);
            _hrSgEmployees.isLoadDefaul = IntConstants.Get(239632) != 0;
            _hrSgEmployees.isLoadNewEff = IntConstants.Get(239636) != 0;
            _hrSgEmployees.isLoadWHEmpty = IntConstants.Get(239640) != 0;
            LoadSearch();
        }
        /// <summary>
        /// A null memo raises a GARRERIAException with a localized message, so AddListNew runs only
        /// when the memo has a value.
        /// </summary>
        private void cmdCreateEmployee_Click(object sender, EventArgs e)
        {
            if (txtManEmployee.Memo.EditValue == null)
            {
                throw new GARRERIAException(null, base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(285678), StringTable.Get(285723)));
            }
            else
            {
                AddListNew();
            }
        }

        /// <summary>
        /// Adds a blank row and commits it at once with EndEdit.
        /// </summary>
        public override void NewRecord()
        {
            _hrSgEmployees.AddNew().EndEdit();
        }
        /// <summary>
        /// For each memo code, adds one row carrying the effective day, the group-shift code, the
        /// joined shift names, and the employee's name and view code. The row key is the pair
        /// EmployeeCode and Effective_Day. Example: codes A and B, where B already has a row for
        /// that day, adds A's row, then shows the message for B and stops.
        /// </summary>
        public void AddListNew()
        {
            try
            {
                // Splits on one character from IntConstants. The split works only if that
                // character matches the separator cmdSelectEmployee_Click uses to join the codes.
                _pheps = txtManEmployee.Memo.EditValue.ToString().Split(new char[] { (char)IntConstants.Get(239652) });
                // An empty effective-day picker falls back to today.
                _dayEffective = dtimeEffectiveday.DateTime.EditValue != null ? Convert.ToDateTime(dtimeEffectiveday.DateTime.EditValue) : DateTime.Today;
                // A group shift must be chosen: a null value throws here, before any row is added.
                FRDayText = cbxGrpShift.ComboBox.EditValue.ToString();
                DataTable table = _hrSgEmployees.DataTable;
                // The two-column primary key lets Rows.Find below detect a row that already exists
                // for the same employee and day. Assigning it throws if the table already holds a
                // duplicate pair.
                table.PrimaryKey = new DataColumn[]{_hrSgEmployees.DataTable.Columns[Hr_Sg_Employees.FN.EmployeeCode],
                        _hrSgEmployees.DataTable.Columns[Hr_Sg_Employees.FN.Effective_Day]
                };
                string wordList = string.Empty;
                if (cbxWorkingShift.PopupEdit.EditValue != null)
                    {
                        // Shift ids are turned into names through the shift table's key. For
                        // example, ids S1 and S2 named Day and Night give "Day, Night"; empty ids
                        // and empty names are skipped.
                        var collection = Functions.ParseStringbySymbol(cbxWorkingShift.PopupEdit.EditValue.ToString().Trim(), ",");
                        for (int i = 0; i < collection.Length; i++)
                        {
                            if (collection[i] != "")
                            {
                                var Working_Shift_Name = DataObject.DataSet.Tables[Hr_Ca_LVCaLam.TableName].Rows.Find(collection[i])[Hr_Ca_LVCaLam.FN.Shift_Name].ToString();
                                if (wordList.Length == 0)
                                {
                                    if (Working_Shift_Name.Length > 0)
                                        wordList = Working_Shift_Name;
                                }
                                else
                                {
                                    if (Working_Shift_Name.Length > 0)
                                        wordList = wordList + ", " + Working_Shift_Name;
                                }
                            }
                        }
                    }
                for (int i = 0; i < _pheps.Length; i++)
                {
                    // Row lookup by employee code in the employee table. It returns null when the
                    // code is not in that table, so an unknown or mistyped code is skipped before
                    // any row is added.
                    DataRow dr = (DataRow)_hrSgEmployees.DataSet.Tables[StringTable.Get(285635)].Rows.Find(_pheps[i]);
                    if (dr == null) continue;
                    DataTable tblframe = _hrSgEmployees.DataSet.Tables[Hr_Sg_Employees.TableName];
                    // The key columns are in the order code, effective day, which is the order of
                    // the values in ojb.
                    tblframe.PrimaryKey = new DataColumn[]{_hrSgEmployees.DataSet.Tables[Hr_Sg_Employees.TableName].Columns[Hr_Sg_Employees.FN.EmployeeCode],
                        _hrSgEmployees.DataSet.Tables[Hr_Sg_Employees.TableName].Columns[Hr_Sg_Employees.FN.Effective_Day]
                };
                    DataRowCollection drc = _hrSgEmployees.DataSet.Tables[Hr_Sg_Employees.TableName].Rows;
                    var ojb = new object[] {
                    _pheps[i].ToString(),
                    _dayEffective,
                    };
                    // An existing row for this employee and day shows a message naming the code
                    // and ends the whole method, not only this code.
                    if (drc.Find(ojb) != null)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(StringTable.Get(669373) + _pheps[i].ToString() + StringTable.Get(669424));
                        return;
                    }
                    else
                    {
                        // The name and view code are copied from the lookup row dr, not taken from
                        // the memo; EndEdit commits each row before the next code is handled.
                        DataRow newRow = _hrSgEmployees.AddNew();
                        newRow[Hr_Sg_Employees.FN.Effective_Day] = _dayEffective;
                        newRow[Hr_Sg_Employees.FN.Grp_Shift_Code] = FRDayText;
                        newRow[Hr_Sg_Employees.FN.Working_Shift_Code] = wordList;
                        newRow[Hr_Sg_Employees.FN.EmployeeCode] = _pheps[i];
                        newRow[Hr_Sg_Employees.FN.EmployeeName] = dr[Hr_Sg_Employees.FN.EmployeeName];
                        newRow[Hr_Sg_Employees.FN.EmployeeCode_VIEW] = dr[Hr_Sg_Employees.FN.EmployeeCode_VIEW];
                        newRow.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same range handling as cmdShow_Click but with its own flag values. It calls LoadData
        /// directly, so an exception here is not caught.
        /// </summary>
        private void cmdLoadNew_Click(object sender, EventArgs e)
        {
            _hrSgEmployees.Start_day = Convert.ToDateTime(dtimeEffectiveDay.DateTime.EditValue);
            _hrSgEmployees.End_day = Convert.ToDateTime(dtimeDayChange.DateTime.EditValue);
            reportOptionTwo = Convert.ToDateTime(dtimeEffectiveDay.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(dtimeDayChange.DateTime.EditValue);
            _hrSgEmployees.isLoadWHEmpty = IntConstants.Get(239724) != 0;
            _hrSgEmployees.isLoadDefaul = IntConstants.Get(239728) != 0;
            _hrSgEmployees.isLoadNewEff = IntConstants.Get(239732) != 0;
            _hrSgEmployees.LoadData();
        }

        /// <summary>
        /// Same as cmdLoadNew_Click except for the flag values read from IntConstants.
        /// </summary>
        private void cmdLoadEmpty_Click(object sender, EventArgs e)
        {
            _hrSgEmployees.Start_day = Convert.ToDateTime(dtimeEffectiveDay.DateTime.EditValue);
            _hrSgEmployees.End_day = Convert.ToDateTime(dtimeDayChange.DateTime.EditValue);
            reportOptionTwo = Convert.ToDateTime(dtimeEffectiveDay.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(dtimeDayChange.DateTime.EditValue);
            _hrSgEmployees.isLoadDefaul = IntConstants.Get(239736) != 0;
            _hrSgEmployees.isLoadNewEff = IntConstants.Get(239740) != 0;
            _hrSgEmployees.isLoadWHEmpty = IntConstants.Get(239744) != 0;
            _hrSgEmployees.LoadData();
        }
        /// <summary>
        /// Builds the same joined shift-name string as AddListNew and writes it into
        /// Working_Shift_Code of every selected row. Negative handles, which are group rows, are
        /// skipped, as are handles with no DataRow. An empty check list writes an empty string,
        /// which clears the column on those rows.
        /// </summary>
        private void cmdQueyBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string wordList = string.Empty;
                if (cbxWorkingShift.PopupEdit.EditValue != null)
                {
                    var collection = Functions.ParseStringbySymbol(cbxWorkingShift.PopupEdit.EditValue.ToString().Trim(), ",");
                    for (int i = 0; i < collection.Length; i++)
                    {
                        if (collection[i] != "")
                        {
                            var Working_Shift_Name = DataObject.DataSet.Tables[Hr_Ca_LVCaLam.TableName].Rows.Find(collection[i])[Hr_Ca_LVCaLam.FN.Shift_Name].ToString();
                            if (wordList.Length == 0)
                            {
                                if (Working_Shift_Name.Length > 0)
                                    wordList = Working_Shift_Name;
                            }
                            else
                            {
                                if (Working_Shift_Name.Length > 0)
                                    wordList = wordList + ", " + Working_Shift_Name;
                            }
                        }
                    }
                }
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                int intIndex;
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    intIndex = Convert.ToInt32(selectedRows[i]);
                    if (intIndex >= 0)
                    {
                        DataRow dr = grid.ViewGrid.GetDataRow(intIndex);
                        if (dr != null)
                            dr[Hr_Sg_Employees.FN.Working_Shift_Code] = wordList;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Disposes the components container, then lets the base class dispose.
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
        /// Creates the top-panel controls, adds them to groupTop and hooks the click and
        /// ComboChange handlers. Sizes, positions, flags and texts come from IntConstants and
        /// StringTable. The base panels are held in BeginInit and SuspendLayout until every setting
        /// is applied, then resumed together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Sg_Employees_EditList));
            this.cmdShow = new GARRERIAButton();
            this.dtimeDayChange = new GARRERIADateCom();
            this.dtimeEffectiveDay = new GARRERIADateCom();
            this._garreriaScbxPeriod = new GARRERIASingleComboCom();
            this.cmdSelectEmployee = new GARRERIAButton();
            this.txtManEmployee = new GARRERIAMemoCom();
            this.dtimeEffectiveday = new GARRERIADateCom();
            this.cbxGrpShift = new GARRERIAComboCom();
            this.cmdCreateEmployee = new GARRERIAButton();
            this.cbxWorkingShift = new GARRERIACheckListCom();
            this.cmdLoadNew = new GARRERIAButton();
            this.cmdLoadEmpty = new GARRERIAButton();
            this.cmdQuetShiftCa = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(239784), IntConstants.Get(239788));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239792));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(239796), IntConstants.Get(239800));
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239804), IntConstants.Get(239808), IntConstants.Get(239812), IntConstants.Get(239816));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(239820), IntConstants.Get(239824));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239828));
            this.split.Size = new System.Drawing.Size(IntConstants.Get(239832), IntConstants.Get(239836));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdQuetShiftCa);
            this.groupTop.Controls.Add(this.cmdLoadNew);
            this.groupTop.Controls.Add(this.cmdLoadEmpty);
            this.groupTop.Controls.Add(this.cbxWorkingShift);
            this.groupTop.Controls.Add(this.cmdCreateEmployee);
            this.groupTop.Controls.Add(this.cbxGrpShift);
            this.groupTop.Controls.Add(this.dtimeEffectiveday);
            this.groupTop.Controls.Add(this.cmdSelectEmployee);
            this.groupTop.Controls.Add(this.txtManEmployee);
            this.groupTop.Controls.Add(this.cmdShow);
            this.groupTop.Controls.Add(this.dtimeDayChange);
            this.groupTop.Controls.Add(this.dtimeEffectiveDay);
            this.groupTop.Controls.Add(this._garreriaScbxPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239840));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(239844), IntConstants.Get(239848));
            // 
            // cmdShow
            // 
            this.cmdShow.HelpText = "";
            this.cmdShow.ImageOptions.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(32917));
            this.cmdShow.Location = new System.Drawing.Point(IntConstants.Get(239852), IntConstants.Get(239856));
            this.cmdShow.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239860));
            this.cmdShow.Name = StringTable.Get(11111);
            this.cmdShow.ShowToolTips = IntConstants.Get(239864) != 0;
            this.cmdShow.Size = new System.Drawing.Size(IntConstants.Get(239868), IntConstants.Get(239872));
            this.cmdShow.TabIndex = IntConstants.Get(239876);
            this.cmdShow.Text = StringTable.Get(30460);
            this.cmdShow.Click += new System.EventHandler(this.cmdShow_Click);
            // 
            // dtimeDayChange
            // 
            this.dtimeDayChange.BackColor = System.Drawing.Color.Transparent;
            this.dtimeDayChange.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtimeDayChange.HelpText = "";
            this.dtimeDayChange.IsChanged = IntConstants.Get(239880) != 0;
            this.dtimeDayChange.LabelText = StringTable.Get(188184);
            this.dtimeDayChange.Location = new System.Drawing.Point(IntConstants.Get(239884), IntConstants.Get(239888));
            this.dtimeDayChange.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239892));
            this.dtimeDayChange.Name = StringTable.Get(285818);
            this.dtimeDayChange.Size = new System.Drawing.Size(IntConstants.Get(239896), IntConstants.Get(239900));
            this.dtimeDayChange.TabIndex = IntConstants.Get(239904);
            this.dtimeDayChange.Text = StringTable.Get(188184);
            // 
            // dtimeEffectiveDay
            // 
            this.dtimeEffectiveDay.BackColor = System.Drawing.Color.Transparent;
            this.dtimeEffectiveDay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtimeEffectiveDay.HelpText = "";
            this.dtimeEffectiveDay.IsChanged = IntConstants.Get(239908) != 0;
            this.dtimeEffectiveDay.LabelText = StringTable.Get(188169);
            this.dtimeEffectiveDay.Location = new System.Drawing.Point(IntConstants.Get(239912), IntConstants.Get(239916));
            this.dtimeEffectiveDay.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239920));
            this.dtimeEffectiveDay.Name = StringTable.Get(285837);
            this.dtimeEffectiveDay.Size = new System.Drawing.Size(IntConstants.Get(239924), IntConstants.Get(239928));
            this.dtimeEffectiveDay.TabIndex = IntConstants.Get(239932);
            this.dtimeEffectiveDay.Text = StringTable.Get(188169);
            // 
            // _garreriaScbxPeriod
            // 
            this._garreriaScbxPeriod.BackColor = System.Drawing.Color.Transparent;
            this._garreriaScbxPeriod.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(239936), (System.Drawing.FontStyle)IntConstants.Get(239940), (System.Drawing.GraphicsUnit)IntConstants.Get(239944), (byte)IntConstants.Get(239948));
            this._garreriaScbxPeriod.HelpText = "";
            this._garreriaScbxPeriod.LabelLength = IntConstants.Get(239952);
            this._garreriaScbxPeriod.LabelText = StringTable.Get(11269);
            this._garreriaScbxPeriod.Location = new System.Drawing.Point(IntConstants.Get(239956), IntConstants.Get(239960));
            this._garreriaScbxPeriod.Margin = new System.Windows.Forms.Padding(IntConstants.Get(239964));
            this._garreriaScbxPeriod.Name = StringTable.Get(11292);
            this._garreriaScbxPeriod.Size = new System.Drawing.Size(IntConstants.Get(239968), IntConstants.Get(239972));
            this._garreriaScbxPeriod.TabIndex = IntConstants.Get(239976);
            this._garreriaScbxPeriod.Text = StringTable.Get(11269);
            this._garreriaScbxPeriod.ComboChange += new ComboChangedEventHandler(this._garreriaScbxPeriod_ComboChange);
            // 
            // cmdSelectEmployee
            // 
            this.cmdSelectEmployee.Appearance.Options.UseTextOptions = IntConstants.Get(239980) != 0;
            this.cmdSelectEmployee.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(239984);
            this.cmdSelectEmployee.HelpText = "";
            this.cmdSelectEmployee.Location = new System.Drawing.Point(IntConstants.Get(239988), IntConstants.Get(239992));
            this.cmdSelectEmployee.Name = StringTable.Get(285860);
            this.cmdSelectEmployee.Size = new System.Drawing.Size(IntConstants.Get(239996), IntConstants.Get(240000));
            this.cmdSelectEmployee.TabIndex = IntConstants.Get(240004);
            this.cmdSelectEmployee.Text = StringTable.Get(12450);
            this.cmdSelectEmployee.Click += new System.EventHandler(this.cmdSelectEmployee_Click);
            // 
            // txtManEmployee
            // 
            this.txtManEmployee.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(240008);
            this.txtManEmployee.HelpText = "";
            this.txtManEmployee.LabelLength = IntConstants.Get(240012);
            this.txtManEmployee.LabelPosition = (GARRERIA.Base.Controls.Position)IntConstants.Get(240016);
            this.txtManEmployee.LabelText = StringTable.Get(285887);
            this.txtManEmployee.Location = new System.Drawing.Point(IntConstants.Get(240020), IntConstants.Get(240024));
            this.txtManEmployee.Name = StringTable.Get(285922);
            this.txtManEmployee.Size = new System.Drawing.Size(IntConstants.Get(240028), IntConstants.Get(240032));
            this.txtManEmployee.TabIndex = IntConstants.Get(240036);
            this.txtManEmployee.Text = StringTable.Get(285887);
            // 
            // dtimeEffectiveday
            // 
            this.dtimeEffectiveday.BackColor = System.Drawing.Color.Transparent;
            this.dtimeEffectiveday.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtimeEffectiveday.HelpText = "";
            this.dtimeEffectiveday.IsChanged = IntConstants.Get(240040) != 0;
            this.dtimeEffectiveday.LabelLength = IntConstants.Get(240044);
            this.dtimeEffectiveday.LabelText = StringTable.Get(24899);
            this.dtimeEffectiveday.Location = new System.Drawing.Point(IntConstants.Get(240048), IntConstants.Get(240052));
            this.dtimeEffectiveday.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240056));
            this.dtimeEffectiveday.Name = StringTable.Get(285961);
            this.dtimeEffectiveday.Size = new System.Drawing.Size(IntConstants.Get(240060), IntConstants.Get(240064));
            this.dtimeEffectiveday.TabIndex = IntConstants.Get(240068);
            this.dtimeEffectiveday.Text = StringTable.Get(24899);
            // 
            // cbxGrpShift
            // 
            this.cbxGrpShift.BackColor = System.Drawing.Color.Transparent;
            this.cbxGrpShift.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxGrpShift.HelpText = "";
            this.cbxGrpShift.IsChanged = IntConstants.Get(240072) != 0;
            this.cbxGrpShift.LabelLength = IntConstants.Get(240076);
            this.cbxGrpShift.LabelText = StringTable.Get(305161);
            this.cbxGrpShift.Location = new System.Drawing.Point(IntConstants.Get(240080), IntConstants.Get(240084));
            this.cbxGrpShift.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240088));
            this.cbxGrpShift.Name = StringTable.Get(669471);
            this.cbxGrpShift.Size = new System.Drawing.Size(IntConstants.Get(240092), IntConstants.Get(240096));
            this.cbxGrpShift.TabIndex = IntConstants.Get(240100);
            this.cbxGrpShift.Text = StringTable.Get(305161);
            // 
            // cmdCreateEmployee
            // 
            this.cmdCreateEmployee.HelpText = "";
            this.cmdCreateEmployee.ImageOptions.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(286038));
            this.cmdCreateEmployee.Location = new System.Drawing.Point(IntConstants.Get(240104), IntConstants.Get(240108));
            this.cmdCreateEmployee.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240112));
            this.cmdCreateEmployee.Name = StringTable.Get(286117);
            this.cmdCreateEmployee.Size = new System.Drawing.Size(IntConstants.Get(240116), IntConstants.Get(240120));
            this.cmdCreateEmployee.TabIndex = IntConstants.Get(240124);
            this.cmdCreateEmployee.Text = StringTable.Get(286158);
            this.cmdCreateEmployee.Click += new System.EventHandler(this.cmdCreateEmployee_Click);
            // 
            // cbxWorkingShift
            // 
            this.cbxWorkingShift.LabelLength = IntConstants.Get(240128);
            this.cbxWorkingShift.LabelText = StringTable.Get(669510);
            this.cbxWorkingShift.Location = new System.Drawing.Point(IntConstants.Get(240132), IntConstants.Get(240136));
            this.cbxWorkingShift.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240140));
            this.cbxWorkingShift.Name = StringTable.Get(669539);
            this.cbxWorkingShift.Size = new System.Drawing.Size(IntConstants.Get(240144), IntConstants.Get(240148));
            this.cbxWorkingShift.TabIndex = IntConstants.Get(240152);
            this.cbxWorkingShift.Text = StringTable.Get(669510);
            // 
            // cmdLoadNew
            // 
            this.cmdLoadNew.HelpText = "";
            this.cmdLoadNew.ImageOptions.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(669578));
            this.cmdLoadNew.Location = new System.Drawing.Point(IntConstants.Get(240156), IntConstants.Get(240160));
            this.cmdLoadNew.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240164));
            this.cmdLoadNew.Name = StringTable.Get(669657);
            this.cmdLoadNew.ShowToolTips = IntConstants.Get(240168) != 0;
            this.cmdLoadNew.Size = new System.Drawing.Size(IntConstants.Get(240172), IntConstants.Get(240176));
            this.cmdLoadNew.TabIndex = IntConstants.Get(240180);
            this.cmdLoadNew.Text = StringTable.Get(669698);
            this.cmdLoadNew.Click += new System.EventHandler(this.cmdLoadNew_Click);
            // 
            // cmdLoadEmpty
            // 
            this.cmdLoadEmpty.HelpText = "";
            this.cmdLoadEmpty.ImageOptions.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(307034));
            this.cmdLoadEmpty.Location = new System.Drawing.Point(IntConstants.Get(240184), IntConstants.Get(240188));
            this.cmdLoadEmpty.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240192));
            this.cmdLoadEmpty.Name = StringTable.Get(298252);
            this.cmdLoadEmpty.ShowToolTips = IntConstants.Get(240196) != 0;
            this.cmdLoadEmpty.Size = new System.Drawing.Size(IntConstants.Get(240200), IntConstants.Get(240204));
            this.cmdLoadEmpty.TabIndex = IntConstants.Get(240208);
            this.cmdLoadEmpty.Text = StringTable.Get(305277);
            this.cmdLoadEmpty.Click += new System.EventHandler(this.cmdLoadEmpty_Click);
            // 
            // cmdQuetShiftCa
            // 
            this.cmdQuetShiftCa.HelpText = "";
            this.cmdQuetShiftCa.ImageOptions.Image = (System.Drawing.Image)resourceManager.GetObject(StringTable.Get(669707));
            this.cmdQuetShiftCa.Location = new System.Drawing.Point(IntConstants.Get(240212), IntConstants.Get(240216));
            this.cmdQuetShiftCa.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240220));
            this.cmdQuetShiftCa.Name = StringTable.Get(669786);
            this.cmdQuetShiftCa.Size = new System.Drawing.Size(IntConstants.Get(240224), IntConstants.Get(240228));
            this.cmdQuetShiftCa.TabIndex = IntConstants.Get(240232);
            this.cmdQuetShiftCa.Text = StringTable.Get(669827);
            this.cmdQuetShiftCa.Click += new System.EventHandler(this.cmdQueyBtn_Click);
            // 
            // FrmHr_Sg_Employees_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(240236), IntConstants.FloatResources(240240));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(240244);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(240248), IntConstants.Get(240252));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(240256), IntConstants.Get(240260), IntConstants.Get(240264), IntConstants.Get(240268));
            this.Name = StringTable.Get(669878);
            this.Text = StringTable.Get(286248);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(240272) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(240276) != 0);
            this.ResumeLayout(IntConstants.Get(240280) != 0);
        }
    }
}
