/*
 * Shows a per-employee grid of yearly leave-balance figures for one chosen yearly period, filtered
 * by a department tree, and lets the user recalculate, move or overwrite balance columns and fill
 * columns from configured SQL. The constructor fills the period combo, creates the business object
 * through LoadData, builds the tree and grid, applies layout and then per-column settings from a
 * configuration table held inside that business object. The fields reportOptionTwo and
 * reportPeriodDate hold the chosen period; the combo handler writes them, and LoadData, the button
 * handlers and the context-menu dialogs read them. The checkbox-backed mShowZero flag is passed
 * into the recalculation and also gates the configured-SQL fill. Edits made by the row buttons go
 * only into the grid cells.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMUI.TimeKeeping;
using Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Timesheet_Year_Sabbatical : FrmDataEditList
    {
        /// <summary>
        /// Same instance as DataObject once LoadData has run the first time; LoadData treats null
        /// as "first load". Its nested mForm_Config holds the configuration rows read by
        /// ConfigColor_For_Framework, btn_Calc_Config_Click and Group_Click.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical mForm_Config;
        /// <summary>
        /// A new wait dialog is created for each long action. Most handlers only hide it, and
        /// btn_Calc_Config_Click also disposes it.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm mWaitDialog;
        /// <summary>
        /// Mirrors the checkbox through chkShow_ToggleChanged. It is passed to Re_Calc_Sabbatical
        /// on reload, and btn_Calc_Config_Click refuses to run while it is false.
        /// </summary>
        private bool mShowZero = false;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btn_Reload_Data;
        private GARRERIASingleComboCom cbo_SelectTimeSheetPeriod;
        private GARRERIAButton btn_Update2Mandatory;
        private GARRERIAButton btn_UpdateToZoro;
        private GARRERIAButton btn_Repare_TimeSheet;
        private GARRERIAButton btn_Repare_TimeSheet1;
        private GARRERIAButton btn_Config;
        private GARRERIAButton btn_Calc_Config;
        private GARRERIACheckCom chkShow;
        private ContextMenuStrip mnuGridContext;
        private ToolStripMenuItem xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem;
        private ToolStripMenuItem xemchitiethopdongtrongkhoangthoigianToolStripMenuItem;
        private ToolStripMenuItem xemchitietsocongtactrongkhoangthoigianToolStripMenuItem;
        private ToolStripMenuItem xemchitietnhanvienToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem xembaochamcongToolStripMenuItem;
        private ToolStripMenuItem xemngaynghiphepToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Set from the focused tree node in FocusedNodeChanged: Department_ID here and Parent_ID
        /// in GroupWorkID. Both are cleared first, so a failed read leaves them empty rather than
        /// holding the previous node's values.
        /// </summary>
        private string DepartmentID = string.Empty;
        private string GroupWorkID = string.Empty;
        /// <summary>
        /// Start and end of the period selected in the combo. They start as today and are replaced
        /// whenever the combo selection changes.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Loaded once on first LoadData. ViewGrid_RowCellStyle compares a status column against
        /// it.
        /// </summary>
        private string EmployeeStatusDefault = string.Empty;
        /// <summary>
        /// Accumulates the names of COLOR/FORMAT columns whose configuration value is empty, each
        /// followed by a separator string, in ConfigColor_For_Framework.
        /// </summary>
        private string constControlFormat = string.Empty;
        /// <summary>
        /// Filled by reference by Re_Calc_Sabbatical and appended to the info message when
        /// recalculation reports failure.
        /// </summary>
        private string Message = string.Empty;

        /// <summary>
        /// Builds only the controls. No data object is created, so nothing that reads DataObject or
        /// mForm_Config can work on an instance made this way.
        /// </summary>
        public FrmDm_Timesheet_Year_Sabbatical()
        {
            InitializeComponent();
        }

        public FrmDm_Timesheet_Year_Sabbatical(GARRERIAMain ftsmain) : base(ftsmain)
        {

            DepartmentID = string.Empty;
            GroupWorkID = string.Empty;
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            EmployeeStatusDefault = string.Empty;
            constControlFormat = string.Empty;
            Message = string.Empty;

            try
            {
                // Created before InitializeComponent so the dialog covers the whole load. It is
                // hidden at the end of the try block or in the catch block.
                mWaitDialog = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText("FormWaitForLoadData_Caption", StringTable.Get(197202)), new Size(150,60));
                InitializeComponent();
                // The combo is filled and a default period selected before any data object exists.
                // The first LoadData builds the object with today for both ends and does not read
                // these period fields.
                GetListTimeSheetPeriod(reportOptionTwo, reportPeriodDate);
                LoadData();

                // The tree-list field names are read by FocusedNodeChanged to pull Department_ID
                // and Parent_ID out of the focused node's row.
                this.RelTreeListIdField = @"Department_ID";
                this.RelGridIdField = @"Department_ID";
                this.ParentRelGridIdField = @"Parent_ID";
                ShowTreeList = IntConstants.Get(485700) != 0;
                // BindTreeList reads the department table from DataObject.DataSet, so it must run
                // after LoadData has created DataObject.
                this.BindTreeList();
                this.ShowTextFooter = IntConstants.Get(485704) != 0;
                this.ConfigGrid();
                this.ConfigTreeList();
                // LoadLayout indexes grid.ViewGrid.Columns by field name, so it runs after
                // ConfigGrid. A column missing at that point would throw into the catch below.
                this.LoadLayout(ftsmain);

                // Runs last so its per-column AllowEdit choices for COLOR/FORMAT columns override
                // the ones LoadLayout has just set. It needs the configuration rows loaded by
                // LoadData's LoadDataConfig call.
                ConfigColor_For_Framework();

                // Focusing the first root node triggers the department selection. An empty tree
                // leaves DepartmentID and GroupWorkID empty.
                if (this.treeList.Nodes.Count > 0)
                {
                    this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                }
                mWaitDialog.Hide();
            }
            catch (Exception ex)
            {
                // On any failure the dialog is hidden, the full exception text is shown and
                // logged, and the exception is rethrown, so the form is never returned half-built.
                if (mWaitDialog != null)
                {
                    mWaitDialog.Hide();
                }
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                throw;
            }
        }

        /// <summary>
        /// Calls the base handler first, then reads the focused node's data row as a DataRowView
        /// and copies its department and parent ids into the fields. Only GARRERIAException is
        /// caught here; other exceptions propagate.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            string objValue;
            
            try
            {
                DepartmentID = string.Empty;
                GroupWorkID = string.Empty;
                base.FocusedNodeChanged(node);
                objValue = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                DepartmentID = objValue;

                objValue = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                GroupWorkID = objValue;

                // Resizes the row indicator column to fit the current row count, which can change
                // after the base handler refocuses on another department.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch(GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds the department tree from the Iv_All_Section table as a self-referencing
        /// hierarchy: each row's Parent_ID points at another row's Department_ID.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["Iv_All_Section"], @"Department_ID", "Parent_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo(@"Department_ID"), IntConstants.Get(484372) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Parent_ID"), IntConstants.Get(484376) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Department_Name"), IntConstants.Get(484380) != 0);
            treeList.BindData();
        }

        
        /// <summary>
        /// Attaches the context menu before base.LoadLayout so the base layout code works with the
        /// menu already on the grid. ShowContextMenu is set twice in this method, and the second
        /// assignment below decides the final value.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            grid.ContextMenuStrip = mnuGridContext;
            this.ShowContextMenu = IntConstants.Get(484384) != 0;
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(484388);
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(484392);
            ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(484396);
            ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(484400);

            // Restores the checkbox from the system variable that CloseForm writes, so the setting
            // survives between sessions.
            chkShow.CheckBox.Checked = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("FrmHR_TimeSheet_V4_EditList_ShowZero"));
            
            // The tooltips use the same localized resource keys as the confirmation prompts in the
            // matching click handlers.
            this.btn_Update2Mandatory.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1469461), StringTable.Get(1469595));
            this.btn_UpdateToZoro.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1469763), StringTable.Get(1469868));
            
            this.ShowContextMenu = IntConstants.Get(484404) != 0;
            // Each column's edit permission comes from a constant. Indexing by name throws if the
            // grid lacks the column, so every name here must also be bound in BindGrid.
            grid.ViewGrid.Columns["Employee_No"].OptionsColumn.AllowEdit = IntConstants.Get(484408) != 0;
            grid.ViewGrid.Columns[StringTable.Get(26092)].OptionsColumn.AllowEdit = IntConstants.Get(484412) != 0;
            grid.ViewGrid.Columns["Day_Start"].OptionsColumn.AllowEdit = IntConstants.Get(484416) != 0;
            grid.ViewGrid.Columns["Day_End"].OptionsColumn.AllowEdit = IntConstants.Get(484420) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470048)].OptionsColumn.AllowEdit = IntConstants.Get(484424) != 0;
            grid.ViewGrid.Columns[StringTable.Get(510037)].OptionsColumn.AllowEdit = IntConstants.Get(484428) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1271)].OptionsColumn.AllowEdit = IntConstants.Get(484432) != 0;
            grid.ViewGrid.Columns[StringTable.Get(26092)].OptionsColumn.AllowEdit = IntConstants.Get(484436) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3724)].OptionsColumn.AllowEdit = IntConstants.Get(484440) != 0;
            grid.ViewGrid.Columns[StringTable.Get(25636)].OptionsColumn.AllowEdit = IntConstants.Get(484444) != 0;
            grid.ViewGrid.Columns[StringTable.Get(69162)].OptionsColumn.AllowEdit = IntConstants.Get(484448) != 0;
            grid.ViewGrid.Columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = IntConstants.Get(484452) != 0;
            grid.ViewGrid.Columns["Department_ID"].OptionsColumn.AllowEdit = IntConstants.Get(484456) != 0;
            grid.ViewGrid.Columns["Department_Name"].OptionsColumn.AllowEdit = IntConstants.Get(484460) != 0;
            grid.ViewGrid.Columns["Parent_ID"].OptionsColumn.AllowEdit = IntConstants.Get(484464) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(484468) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470093)].OptionsColumn.AllowEdit = IntConstants.Get(484472) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(484476) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470116)].OptionsColumn.AllowEdit = IntConstants.Get(484480) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470129)].OptionsColumn.AllowEdit = IntConstants.Get(484484) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470142)].OptionsColumn.AllowEdit = IntConstants.Get(484488) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470155)].OptionsColumn.AllowEdit = IntConstants.Get(484492) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470168)].OptionsColumn.AllowEdit = IntConstants.Get(484496) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470181)].OptionsColumn.AllowEdit = IntConstants.Get(484500) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470194)].OptionsColumn.AllowEdit = IntConstants.Get(484504) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470207)].OptionsColumn.AllowEdit = IntConstants.Get(484508) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470220)].OptionsColumn.AllowEdit = IntConstants.Get(484512) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470233)].OptionsColumn.AllowEdit = IntConstants.Get(484516) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470248)].OptionsColumn.AllowEdit = IntConstants.Get(484520) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470263)].OptionsColumn.AllowEdit = IntConstants.Get(484524) != 0;
            grid.ViewGrid.Columns[StringTable.Get(510140)].OptionsColumn.AllowEdit = IntConstants.Get(484528) != 0;
            grid.ViewGrid.Columns[StringTable.Get(510313)].OptionsColumn.AllowEdit = IntConstants.Get(484532) != 0;
            grid.ViewGrid.Columns[StringTable.Get(510274)].OptionsColumn.AllowEdit = IntConstants.Get(484536) != 0;
            grid.ViewGrid.Columns[StringTable.Get(510198)].OptionsColumn.AllowEdit = IntConstants.Get(484540) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1470278)].OptionsColumn.AllowEdit = IntConstants.Get(484544) != 0;
            grid.ViewGrid.Columns[StringTable.Get(510344)].OptionsColumn.AllowEdit = IntConstants.Get(484548) != 0;
            grid.ViewGrid.Columns[StringTable.Get(510355)].OptionsColumn.AllowEdit = IntConstants.Get(484552) != 0;

        }
        
        /// <summary>
        /// Adds the auto-filter row and sets the header height after the base layout has been
        /// applied.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(484556) != 0;
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(484560);
        }

        /// <summary>
        /// The first call, when mForm_Config is null, creates the business object and loads
        /// configuration with an empty key. Later calls apply the selected period, reload the data,
        /// load configuration keyed by this form's Name and then run the recalculation.
        /// </summary>
        public override void LoadData()
        {
            if (mForm_Config == null)
            {
                // Both dates are today on first load. The period chosen in the combo takes effect
                // only on a later reload.
                DataObject = new GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical(GARRERIAMain, DateTime.Today, DateTime.Today);
                // A typed reference to the same object, so the period properties and recalculation
                // methods can be reached without casting DataObject each time.
                mForm_Config = (GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical)DataObject;

                EmployeeStatusDefault = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);

                mForm_Config.LoadDataConfig(string.Empty);
                
             }
            else
            {
                // The period is pushed into the object before DataObject.LoadData so the reload
                // uses the currently selected range.
                mForm_Config.Day_Start = reportOptionTwo;
                mForm_Config.Day_End = reportPeriodDate;
                DataObject.LoadData();
                mForm_Config.LoadDataConfig(this.Name);

                // A false result does not stop the form. The user sees an info message with the
                // callee's Message text appended, and the reloaded data stays in place.
                if (!mForm_Config.Re_Calc_Sabbatical(mShowZero, string.Empty, ref Message))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1470323), StringTable.Get(289383))
                                           + StringTable.Get(749797)
                                           + Message);

                }
            }
        }

        /// <summary>
        /// Declares each column's editor kind. All numeric columns share one digit count, which
        /// ConfigColor_For_Framework can later replace per column from the configuration's
        /// Digits_After value.
        /// </summary>
        public override void BindGrid()
        {
            int DigitsAfter = IntConstants.Get(484564);
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Status_Name"), IntConstants.Get(484568) != 0, IntConstants.Get(484572) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_No"), IntConstants.Get(484576) != 0, IntConstants.Get(484580) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name"), IntConstants.Get(484584) != 0, IntConstants.Get(484588) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_Start"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_End"));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1470048)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(510037)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1271)), IntConstants.Get(484592) != 0, IntConstants.Get(484596) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(26092)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3724)), IntConstants.Get(484600) != 0, IntConstants.Get(484604) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), IntConstants.Get(484608) != 0, IntConstants.Get(484612) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(69162)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(484616) != 0, IntConstants.Get(484620) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5304)), IntConstants.Get(484624) != 0, IntConstants.Get(484628) != 0);
            
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_ID"), IntConstants.Get(484632) != 0, IntConstants.Get(484636) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Department_Name"), IntConstants.Get(484640) != 0, IntConstants.Get(484644) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Parent_ID"), IntConstants.Get(484648) != 0, IntConstants.Get(484652) != 0);
            // A multi-column lookup whose list comes from another table in the same DataSet, with
            // a display field and a value field named by string-table entries.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), (ComboComType)IntConstants.Get(484656), IntConstants.Get(484660) != 0);

            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470116)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470129)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470142)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470155)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470168)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470181)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470194)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470207)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470220)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470233)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470248)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470263)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510140)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510157)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510198)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470278)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470364)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510080)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510313)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510233)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510274)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510344)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(510355)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470421)), DigitsAfter);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(1470440)), DigitsAfter);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(42156)), IntConstants.Get(484664) != 0, IntConstants.Get(484668) != 0);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(StringTable.Get(1470093)), StringTable.Get(383676));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(484672) != 0, IntConstants.Get(484676) != 0);
            grid.BindData();
            // Cell colouring is attached after BindData. ViewGrid_RowCellStyle then applies to
            // every painted data cell.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
        }

        /// <summary>
        /// Maps a table name to the list-form type used for dictionary lookups, using the shared
        /// lookup helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to the edit-detail form type through the HR-specific lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Builds two periods from the current-year start S: the previous year, from S minus one
        /// year to the day before S, and the current year, from S to one day before S plus one
        /// year. The first label uses the year of its start day and the second the year of its end
        /// day. If S falls mid-year in year Y, the labels read Y−1 and Y+1. Both language branches
        /// build the same list with the same localized key.
        /// </summary>
        private void GetListTimeSheetPeriod(DateTime Day_Start, DateTime Day_End)
        {
            ArrayList myAL = new ArrayList();
            GARRERIA.Base.Systems.ReportPeriod reportPeriod;

            if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.VN)
            {
                string key = GARRERIAMain.MsgManager.Localize("FrmDm_TimeSheet_Period_Key_01");

                reportPeriod = new GARRERIA.Base.Systems.ReportPeriod(key + StringTable.Get(4915) + GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).Year.ToString(),
                                      GARRERIAMain.DayStartOfFirstYear,
                                      GARRERIAMain.DayStartOfCurrentYear.AddYears(-1),
                                      GARRERIAMain.DayStartOfCurrentYear.AddDays(-1),
                                      GARRERIAMain.DayStartOfCurrentYear.AddYears(-1));
                myAL.Add(reportPeriod);

                reportPeriod = new GARRERIA.Base.Systems.ReportPeriod(key + StringTable.Get(4915) + GARRERIAMain.DayStartOfCurrentYear.AddYears(1).AddDays(-1).Year.ToString(),
                                    GARRERIAMain.DayStartOfFirstYear,
                                    GARRERIAMain.DayStartOfCurrentYear,
                                    GARRERIAMain.DayStartOfCurrentYear.AddYears(1).AddDays(-1),
                                    GARRERIAMain.DayStartOfCurrentYear);

                myAL.Add(reportPeriod);

            }
            else
            {
                string key = GARRERIAMain.MsgManager.Localize("FrmDm_TimeSheet_Period_Key_01");

                reportPeriod = new GARRERIA.Base.Systems.ReportPeriod(key + StringTable.Get(4915) + GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).Year.ToString(),
                                    GARRERIAMain.DayStartOfFirstYear,
                                    GARRERIAMain.DayStartOfCurrentYear.AddYears(-1),
                                    GARRERIAMain.DayStartOfCurrentYear.AddDays(-1),
                                    GARRERIAMain.DayStartOfCurrentYear.AddYears(-1));

                myAL.Add(reportPeriod);

                key = GARRERIAMain.MsgManager.Localize("FrmDm_TimeSheet_Period_Key_01");

                reportPeriod = new GARRERIA.Base.Systems.ReportPeriod(key + StringTable.Get(4915) + GARRERIAMain.DayStartOfCurrentYear.AddYears(1).AddDays(-1).Year.ToString(),
                                    GARRERIAMain.DayStartOfFirstYear,
                                    GARRERIAMain.DayStartOfCurrentYear,
                                    GARRERIAMain.DayStartOfCurrentYear.AddYears(1).AddDays(-1),
                                    GARRERIAMain.DayStartOfCurrentYear);

                myAL.Add(reportPeriod);


            }
            cbo_SelectTimeSheetPeriod.Set(myAL);

            // Index 1 is preselected, then the loop picks the first period whose start year equals
            // S's year. The first period starts a year earlier, so the loop normally lands on
            // index 1, the current period, again.
            cbo_SelectTimeSheetPeriod.ComboBox.SelectedIndex = 1;
            int i = 0;
            while (i < this.cbo_SelectTimeSheetPeriod.ComboBox.Properties.Items.Count)
            {
                if (((ReportPeriod)this.cbo_SelectTimeSheetPeriod.ComboBox.Properties.Items[i]).DayStart.Year == GARRERIAMain.DayStartOfCurrentYear.Year)
                {
                    this.cbo_SelectTimeSheetPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
                i = i + 1;
            }
        }

        /// <summary>
        /// Records the chosen period's start and end in the fields and, once the business object
        /// exists, in its Day_Start and Day_End. No data is reloaded here; the Reload button
        /// applies the change through LoadData.
        /// </summary>
        private void cbo_SelectTimeSheetPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
               
                if (cbo_SelectTimeSheetPeriod != null)
                {
                    // A negative index means nothing is selected, and then the previous period
                    // stays in force.
                    if (this.cbo_SelectTimeSheetPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        ReportPeriod reportPeriod = (ReportPeriod)cbo_SelectTimeSheetPeriod.ComboBox.SelectedItem;
                        reportOptionTwo = reportPeriod.DayStart;
                        reportPeriodDate = reportPeriod.DayEnd;
                        if (mForm_Config != null)
                        {
                            mForm_Config.Day_Start = reportPeriod.DayStart;
                            mForm_Config.Day_End = reportPeriod.DayEnd;
                        }
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// One handler serves every context-menu item and dispatches on the clicked item's Name. It
        /// reads the focused row's employee number, name and date range, then opens the matching
        /// dialog modally.
        /// </summary>
        private void ItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string employee_id = string.Empty;
                string employee_name = string.Empty;
                DateTime start_date = DateTime.Today;
                DateTime end_date = DateTime.Today;

                int iRow = grid.ViewGrid.FocusedRowHandle;
                string currentColumnName = grid.CurrentColumnName;
                bool allowEdit = grid.ViewGrid.Columns[currentColumnName].OptionsColumn.AllowEdit;
                // A negative handle means no data row is focused. employee_id then stays empty and
                // the early return below makes the click do nothing.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    employee_id = grid.ViewGrid.GetFocusedRowCellValue("Employee_No").ToString();
                    employee_name = grid.ViewGrid.GetFocusedRowCellValue("Employee_Name").ToString();
                    start_date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(@"Day_Start"));
                    end_date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(@"Day_End"));
                    // Moves the end to the last minute of Day_End. A Day_End at midnight becomes
                    // 23:59 of the same day, so that day is included in the range.
                    end_date = end_date.AddDays(1);
                    end_date = end_date.AddMinutes(-1);
                }

                if (string.IsNullOrEmpty(employee_id))
                {
                    return;
                }

                string NameMenu = ((System.Windows.Forms.ToolStripMenuItem)(sender)).Name;
                
                // The leave dialog gets the row's own extended Day_Start to Day_End range, whereas
                // the timesheet dialog below gets the period selected in the combo.
                if (NameMenu == StringTable.Get(385077))
                {
                    // MdiParent is cleared so the form can be shown with ShowDialog. On OK, focus
                    // returns to the row that was focused before the dialog opened.
                    if (new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, start_date, end_date, employee_id, employee_name, IntConstants.Get(484804) != 0) { MdiParent = null }.ShowDialog() == DialogResult.OK)
                    {
                        grid.ViewGrid.FocusedRowHandle = iRow;
                    }
                }
                else if (NameMenu == "xembaochamcongToolStripMenuItem")
                {
                    if (new FrmHr_Time_Work_V3_Month_EditList(GARRERIAMain, employee_id, reportOptionTwo, reportPeriodDate, String.Empty) { MdiParent = null }.ShowDialog() == DialogResult.OK)
                    {
                        grid.ViewGrid.FocusedRowHandle = iRow;
                    }
                }
                else if (NameMenu == "xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem")
                {
                    // The title gets the employee number and name appended while the dialog is
                    // open and is put back afterwards. The same pattern is used for the contract,
                    // status and employee-detail dialogs.
                    FrmHr_Employee_Position_EditList positionForm = new FrmHr_Employee_Position_EditList(GARRERIAMain, employee_id, IntConstants.Get(484816) != 0, IntConstants.Get(484820) != 0, string.Empty, null);
                    string formText = positionForm.Text;
                    positionForm.Text = formText + StringTable.Get(26722) + employee_id + StringTable.Get(26727) + employee_name;

                    if (positionForm.ShowDialog() == DialogResult.OK) grid.ViewGrid.FocusedRowHandle = iRow;

                    positionForm.Text = formText;

                }
                else if (NameMenu == "xemchitiethopdongtrongkhoangthoigianToolStripMenuItem")
                {
                    FrmHr_Employee_Contract_EditList contractForm = new FrmHr_Employee_Contract_EditList(GARRERIAMain, employee_id, IntConstants.Get(484852) != 0, IntConstants.Get(484856) != 0, null);
                    string formText = contractForm.Text;
                    contractForm.Text = formText + StringTable.Get(26722) + employee_id + StringTable.Get(26727) + employee_name;

                    if (contractForm.ShowDialog() == DialogResult.OK) grid.ViewGrid.FocusedRowHandle = iRow;

                    contractForm.Text = formText;
                    
                }
                else if (NameMenu == "xemchitietsocongtactrongkhoangthoigianToolStripMenuItem")
                {
                    FrmHr_Employee_Status_EditList statusForm = new FrmHr_Employee_Status_EditList(GARRERIAMain, employee_id, IntConstants.Get(484888) != 0, IntConstants.Get(484892) != 0, null);
                    string formText = statusForm.Text;
                    statusForm.Text = formText + StringTable.Get(26722) + employee_id + StringTable.Get(26727) + employee_name;
                    
                    if (statusForm.ShowDialog() == DialogResult.OK) grid.ViewGrid.FocusedRowHandle = iRow;

                    statusForm.Text = formText;
                    
                }
                else if (NameMenu == "xemchitietnhanvienToolStripMenuItem")
                {
                    // The detail form opens only after CheckSecurity returns. Any exception it
                    // raises lands in the catch blocks below and is shown as a message.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_MAINBOARD_VIEW_EMPLOYEE,
                        MIRORIAFunctionCollection.EXECU_MAINBOARD_EDIT,
                        DataAction.EditAction, DataAction.ExecuteAction);

                    // The detail form gets a DataSet.Copy, so edits made there do not change the
                    // tables behind this grid.
                    DataSet ds = ((ObjectBase)mForm_Config).DataSet.Copy();
                    FrmHrMain_EditDetail editForm = new FrmHrMain_EditDetail(GARRERIAMain, null, ds,
                                                employee_id, IntConstants.Get(484924) != 0, IntConstants.Get(484928) != 0,
                                                string.Empty, string.Empty,
                                                IntConstants.Get(484932) != 0, string.Empty, null, IntConstants.Get(484936));
                    string formText = editForm.Text;
                    editForm.Text = formText + StringTable.Get(26722) + employee_id + StringTable.Get(26727) + employee_name;

                    DialogResult drs = editForm.ShowDialog();
                    editForm.Text = formText;

                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// After a Yes to the confirmation, runs Calc_Sabbatical_Last_Year for the selected period
        /// behind a wait dialog. The grid is not reloaded here; Reload shows the new values.
        /// </summary>
        private void btn_Update2Mandatory_Click(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1469461), StringTable.Get(1469595)))
                                                          == System.Windows.Forms.DialogResult.Yes)
                {
                    mWaitDialog = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText("FormWaitForLoadData_Caption", StringTable.Get(197202)), new Size(150, 60));

                    bool iResult = mForm_Config.Calc_Sabbatical_Last_Year(reportOptionTwo, reportPeriodDate);

                    mWaitDialog.Hide();
                }
            }
            catch (Exception ex)
            {
                mWaitDialog.Hide();
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// For every selected row, writes total minus deduction, floored at zero, into the target
        /// column. For example, total 12 and deduction 5 give 7, while total 3 and deduction 5 give
        /// 0. A focused data row is required; otherwise an error message is shown.
        /// </summary>
        private void btn_UpdateToZoro_Click(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1469763), StringTable.Get(1470478)))
                                                      == System.Windows.Forms.DialogResult.Yes)
                {
                    int iRow = grid.ViewGrid.SelectedRowsCount;
                    int[] selRowHandles = grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < selRowHandles.Length; i++)
                    {
                        int selectedRowHandle = selRowHandles[i];

                        decimal total = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(selectedRowHandle, StringTable.Get(510157)));
                        decimal deduct = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(selectedRowHandle, StringTable.Get(510140)));
                        decimal sub = total - deduct;

                        // Negative differences are replaced by zero, so the target column never
                        // receives a value below zero from this button.
                        if (sub > decimal.Zero)
                        {
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(510198), sub);
                        }
                        else
                        {
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(510198), 0);
                        }

                    }
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(379841)));
            }

        }

        /// <summary>
        /// Runs LoadData behind a wait dialog. After the first load, this is how a new period
        /// selection and the current checkbox state reach the data.
        /// </summary>
        private void btn_Reload_Data_Click(object sender, EventArgs e)
        {
            try
            {
                mWaitDialog = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText("FormWaitForLoadData_Caption", StringTable.Get(197202)), new Size(150, 60));

                LoadData();

                mWaitDialog.Hide();
            }
            catch (Exception ex)
            {
                mWaitDialog.Hide();
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }

        /// <summary>
        /// Only records the state. It takes effect on the next reload or configured-SQL run.
        /// </summary>
        private void chkShow_ToggleChanged(object sender, EventArgs e)
        {
            mShowZero = chkShow.CheckBox.Checked;
        }

        /// <summary>
        /// Colours data cells only (non-negative row handles) by three rules. The two balance
        /// columns are green when zero and orange-red when negative. Zero values in T_ and
        /// OtherType columns and two other named columns are hidden by painting the text in the
        /// background colour. Rows whose status differs from the default status turn red.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {

            try
            {
                if (e.RowHandle >= 0)
                {

                    if (e.Column.Name == StringTable.Get(510355) ||
                        e.Column.Name == StringTable.Get(1470421))
                    {
                        object cellValue = grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                        // DBNull counts as zero here, so an empty balance cell is coloured the
                        // same as an explicit zero.
                        decimal objValue = cellValue is DBNull ? decimal.Zero : Convert.ToDecimal(cellValue);
                        if (objValue == decimal.Zero)
                        {
                            e.Appearance.BackColor = Color.YellowGreen;
                        }
                        else if (objValue < decimal.Zero)
                        {
                            e.Appearance.BackColor = Color.OrangeRed;
                        }

                    }
                    else if (e.Column.FieldName.StartsWith("T_") ||
                            e.Column.FieldName.StartsWith("OtherType") ||
                            e.Column.FieldName == StringTable.Get(510344) ||
                            e.Column.FieldName == StringTable.Get(510140))
                    {
                        decimal objValue = e.CellValue is DBNull ? decimal.Zero : Convert.ToDecimal(e.CellValue);
                        if (objValue == decimal.Zero)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }

                    }
                    else if (e.Column.Name == StringTable.Get(25636))
                    {
                        // Compares the cell's text with the default status id loaded in LoadData.
                        // Any other value, including an empty one, marks the cell red.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != EmployeeStatusDefault)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        
        /// <summary>
        /// Enables word wrap on every column header and draws two balance-column captions in bold,
        /// one red and one orange. Any exception is ignored so header painting goes on.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                if (e.Column != null)
                {
                    if (e.Column.FieldName == StringTable.Get(510344))
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == StringTable.Get(510355))
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Saves the checkbox state under the same system-variable name LoadLayout reads, before
        /// the base class closes the form.
        /// </summary>
        public override void CloseForm()
        {
            GARRERIAMain.SystemVars.SetSystemVarBool("FrmHR_TimeSheet_V4_EditList_ShowZero", chkShow.CheckBox.Checked);
            base.CloseForm();
        }

        /// <summary>
        /// For each selected row with a non-zero source balance, sets the transfer column to that
        /// amount, adds it to the net column and zeroes the source. For example, source 4 and net
        /// 10 become transfer 4, net 14 and source 0. Rows whose source is zero are left untouched.
        /// An existing transfer value is replaced, not added to.
        /// </summary>
        private void RepareTimeSheetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1470683), StringTable.Get(1470798))) == System.Windows.Forms.DialogResult.Yes)
                {

                    int iRow = grid.ViewGrid.SelectedRowsCount;
                    int[] selRowHandles = grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < selRowHandles.Length; i++)
                    {
                        int selectedRowHandle = selRowHandles[i];
                        decimal moved = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(selectedRowHandle, StringTable.Get(510355)));
                        if (moved != decimal.Zero)
                        {
                            decimal net = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(selectedRowHandle, StringTable.Get(1470278)));
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(1470364), moved);
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(1470278), moved + net);
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(510355), 0);
                        }

                    }
                }
                return;
            }
            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(379841)));
        }

        /// <summary>
        /// Reverses the transfer: a non-zero transfer amount is subtracted from net and added back
        /// to the source, and the transfer is zeroed. Continuing the example, transfer 4, net 14
        /// and source 0 become 0, 10 and 4. Rows with zero transfer are skipped.
        /// </summary>
        private void RepareTimeSheetToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1470956), StringTable.Get(1471090))) == System.Windows.Forms.DialogResult.Yes)
                {

                    int iRow = grid.ViewGrid.SelectedRowsCount;
                    int[] selRowHandles = grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < selRowHandles.Length; i++)
                    {
                        int selectedRowHandle = selRowHandles[i];
                        decimal moved = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(selectedRowHandle, StringTable.Get(1470364)));
                        if (moved != decimal.Zero)
                        {
                            decimal net = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(selectedRowHandle, StringTable.Get(1470278)));
                            decimal source = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(selectedRowHandle, StringTable.Get(510355)));
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(1470364), 0);
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(1470278), net - moved);
                            grid.ViewGrid.SetRowCellValue(selectedRowHandle, StringTable.Get(510355), source + moved);
                        }

                    }
                }
                return;
            }
            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(379841)));

        }

        /// <summary>
        /// Fills grid columns from SQL text stored in the configuration rows. The run is refused
        /// unless the checkbox flag is set. Each row's result replaces the target column's values
        /// for every non-deleted employee row, and the elapsed time is reported at the end.
        /// </summary>
        private void btn_Calc_Config_Click(object sender, EventArgs e)
        {
            if (!mShowZero)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1471230), StringTable.Get(1471307)));
                return;
            }
            try
            {
                mWaitDialog = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197927), StringTable.Get(204153)), new Size(IntConstants.Get(485156), IntConstants.Get(485160)));
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                DataRow foundRow = null;

                // Walks the configuration table. Only rows whose Value_Config text is longer than
                // a constant threshold are treated as holding SQL.
                foreach (DataRow configRow in ((ObjectBase)mForm_Config.mForm_Config).DataTable.Rows)
                {
                    if (configRow["Value_Config"].ToString().Trim().Length > IntConstants.Get(485164))
                    {
                        string fieldName = configRow[StringTable.Get(383861)].ToString();
                        // The target column is named by the configuration row. Its DataType
                        // decides whether the row is processed and which result column types are
                        // accepted.
                        Type columnType = ((ObjectBase)mForm_Config).DataTable.Columns[fieldName].DataType;
                        if (columnType == Type.GetType(StringTable.Get(207499)) || columnType == Type.GetType(StringTable.Get(207441)))
                        {
                            string sql = configRow["Value_Config"].ToString();
                            // Placeholders in the SQL are replaced by the period end and the
                            // period start, both formatted with the same format string, so the
                            // query runs for the selected period.
                            sql = sql.Replace(StringTable.Get(386975), reportPeriodDate.ToString(StringTable.Get(93627)));
                            sql = sql.Replace(StringTable.Get(386994), reportOptionTwo.ToString(StringTable.Get(93627)));
                            string error = string.Empty;
                            DataTable result = GARRERIA.IIBusiness.PR.Pr_Employee_Salary_Eva_Config.Execute_SQl_Column(GARRERIAMain, sql, ref error);
                            // A null result means the query failed. The error is shown and only
                            // this configuration row is skipped; the remaining ones still run.
                            if (result == null)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(fieldName + StringTable.Get(198350) + error);
                                continue;
                            }

                            // The returned column's type must be compatible with the target
                            // column's type. A mismatch is reported together with the SQL text,
                            // and that configuration row is skipped.
                            if (columnType == Type.GetType(StringTable.Get(207499)))
                            {
                                if (result.Columns[IntConstants.Get(485168)].DataType != Type.GetType(StringTable.Get(207499)) &&
                                    result.Columns[IntConstants.Get(485172)].DataType != Type.GetType(StringTable.Get(387261)) &&
                                    result.Columns[IntConstants.Get(485176)].DataType != Type.GetType(StringTable.Get(365396)) &&
                                    result.Columns[IntConstants.Get(485180)].DataType != Type.GetType(StringTable.Get(387286)))
                                {
                                    error = StringTable.Get(1471410) + sql;
                                    GARRERIAMessageBox.ShowErrorMessage(fieldName + StringTable.Get(198350) + error);
                                    continue;
                                }
                            }
                            if (columnType == Type.GetType(StringTable.Get(365396)))
                            {
                                if (result.Columns[IntConstants.Get(485184)].DataType != Type.GetType(StringTable.Get(365396)) &&
                                    result.Columns[IntConstants.Get(485188)].DataType != Type.GetType(StringTable.Get(387286)))
                                {
                                    error = StringTable.Get(1471509) + sql;
                                    GARRERIAMessageBox.ShowErrorMessage(fieldName + StringTable.Get(198350) + error);
                                    continue;
                                }
                            }
                            if (columnType == Type.GetType(StringTable.Get(207468)))
                            {
                                if (result.Columns[IntConstants.Get(485192)].DataType != Type.GetType(StringTable.Get(207468)) &&
                                    result.Columns[IntConstants.Get(485196)].DataType != Type.GetType(StringTable.Get(387626)))
                                {
                                    error = StringTable.Get(387649) + sql;
                                    GARRERIAMessageBox.ShowErrorMessage(fieldName + StringTable.Get(198350) + error);
                                    continue;
                                }
                            }

                            // DataRowCollection.Find needs a primary key on the result table; the
                            // employee number is the lookup value. Employees missing from the
                            // result get a constant value instead of keeping their old one.
                            foreach (DataRow row in ((ObjectBase)mForm_Config).DataTable.Rows)
                            {
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    foundRow = result.Rows.Find(new object[] { row["Employee_No"] });
                                    if (foundRow != null)
                                    {
                                        row[fieldName] = foundRow[IntConstants.Get(485212)];
                                    }
                                    else
                                    {
                                        row[fieldName] = IntConstants.Get(485216);
                                    }
                                    // EndEdit commits each changed row, so the new values become
                                    // the rows' current values before the next configuration row
                                    // runs.
                                    row.EndEdit();
                                }
                            }
                        }
                    }
                }

                // The wait dialog is hidden and disposed before the success message, so the
                // message is not covered by it.
                mWaitDialog.Hide();
                mWaitDialog.Dispose();
                stopwatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(288848), StringTable.Get(204257))
                                              + StringTable.Get(385808)
                                              + stopwatch.Elapsed.ToString(StringTable.Get(385841)));
            }
            catch (Exception ex)
            {
                // On failure the dialog is still closed, a generic message is shown, and the
                // exception is passed to the exception manager.
                mWaitDialog.Hide();
                mWaitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(385862), StringTable.Get(204351)));
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After the base layout is saved, stores visibility, width and image index for each
        /// non-separator context-menu item under this form's name. The loop counts mnuGridContext
        /// items but reads grid.ContextMenuStrip, which LoadLayout set to the same menu.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (mnuGridContext != null)
            {
                ToolStripItem item = null;
                for (int i = 0; i < mnuGridContext.Items.Count; i++)
                {
                    if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        item = mnuGridContext.Items[i];
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, StringTable.Get(30884), item.Name, IntConstants.Get(485224) != 0, item.Available, item.Width, item.ImageIndex,
                            IntConstants.Get(485228), IntConstants.Get(485232) != 0, IntConstants.Get(485236) != 0, IntConstants.Get(485240) != 0, StringTable.Get(30919), string.Empty);
                    }
                }
            }
        }

        #region "Configgrid color"
        private void Group_Click(Object sender, EventArgs e)
        {
            // UpdateData writes pending configuration changes before the editor opens. After the
            // editor closes, the configuration is reloaded whatever the dialog result, and column
            // settings are applied again.
            try
            {
                ((ObjectBase)mForm_Config.mForm_Config).UpdateData();
                // The editor is keyed by this form's upper-cased Name and the selected period
                // start, matching the key ConfigColor_For_Framework uses to look up rows.
                DialogResult drlog = new FrmPr_Employee_Salary_Eva_Config_EditList(GARRERIAMain, this.Name.ToUpper(), reportOptionTwo).ShowDialog();

                ((ObjectBase)mForm_Config.mForm_Config).LoadData();
                ConfigColor_For_Framework();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// For each grid column, finds its configuration row by a three-part key: the upper-cased
        /// form name, a fixed section name and the field name. A match sets the tooltip, cell back
        /// colour, editability and numeric format. Columns without a matching row keep their
        /// current settings.
        /// </summary>
        private void ConfigColor_For_Framework()
        {
            DataRow _data = null;

            foreach (GridColumn mCol in grid.ViewGrid.Columns)
            {
                _data = ((ObjectBase)mForm_Config.mForm_Config).DataTable.Rows.Find(new Object[] { this.Name.ToUpper(), @"MS_Report_Config", mCol.FieldName });

                if (_data != null)
                {
                    // COLOR and FORMAT columns get a tooltip only when their trimmed value has
                    // more than eight characters, and that value is appended. Other columns always
                    // get a tooltip with their key value.
                    if (mCol.FieldName.ToUpper().StartsWith("COLOR") ||
                        mCol.FieldName.ToUpper().StartsWith("FORMAT"))
                    {
                        if (_data["Value_Config"].ToString().Trim().Length > 8)
                        {
                            mCol.ToolTip = mCol.FieldName + StringTable.Get(8584) + mCol.Caption + StringTable.Get(384498)
                                                + _data["Key_Value"].ToString() + "M?C ??NH:" + _data["Value_Config"].ToString().Trim();
                        }
                    }
                    else
                    {
                        mCol.ToolTip = mCol.FieldName + StringTable.Get(8584) + mCol.Caption + StringTable.Get(384498)
                                                + _data["Key_Value"].ToString();
                    }

                    // A colour string that parses as an integer is used as a packed ARGB value.
                    // Any other non-empty text goes through String2Color. An empty value leaves
                    // the back colour unchanged.
                    if (!string.IsNullOrEmpty(_data["Color_Backcolor"].ToString()))
                    {
                        int _colorInt = 0;
                        if (int.TryParse(_data["Color_Backcolor"].ToString(), out _colorInt))
                        {
                            mCol.AppearanceCell.BackColor = Color.FromArgb(Convert.ToInt32(_colorInt));
                        }
                        else
                        {
                            mCol.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color((string)_data["Color_Backcolor"]);
                        }
                    }

                    if (mCol.FieldName.ToUpper().StartsWith("COLOR") ||
                        mCol.FieldName.ToUpper().StartsWith("FORMAT"))
                    {
                        // A COLOR or FORMAT column with no configured value is made read-only and
                        // its name is added to constControlFormat. A column with a value is made
                        // editable, overriding the flag LoadLayout set.
                        if (_data["Value_Config"].ToString().Trim().Length == 0)
                        {
                            mCol.OptionsColumn.AllowEdit = false;
                            if (string.IsNullOrEmpty(constControlFormat))
                            {
                                constControlFormat = mCol.Name + StringTable.Get(11829);
                            }
                            else
                            {
                                constControlFormat = constControlFormat + mCol.Name + StringTable.Get(11829);
                            }
                        }
                        else
                        {
                            mCol.OptionsColumn.AllowEdit = true;
                        }
                    }

                    // Only numeric editors are reformatted. Digits_After above zero sets the
                    // decimal places, and zero or a negative value gives no decimals. For example,
                    // Digits_After 2 appends "2" to the format prefix for display, editing and the
                    // input mask alike.
                    if (mCol.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        Int16 DigitsAfter = 0;
                        if (Convert.ToInt16(_data["Digits_After"]) > 0)
                        {
                            DigitsAfter = (Int16)Convert.ToInt16(_data["Digits_After"]);
                        }
                        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritm = mCol.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;

                        // BeginInit and EndInit bracket the three format changes so the editor
                        // applies them together.
                        ritm.BeginInit();

                        ritm.DisplayFormat.FormatString = StringTable.Get(384623) + DigitsAfter.ToString();
                        ritm.EditFormat.FormatString = StringTable.Get(384623) + DigitsAfter.ToString();
                        ritm.Mask.EditMask = StringTable.Get(384623) + DigitsAfter.ToString();

                        ritm.EndInit();
                    }

                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the context menu, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their handlers. Both Repare buttons reuse the
        /// ToolStripMenuItem handlers, btn_Config goes to Group_Click, and every context-menu item
        /// goes to ItemEdit_Click, which dispatches on item Name. Those Names must stay equal to
        /// the strings ItemEdit_Click compares against (one comes from the string table in both
        /// places), and SaveLayout stores settings under the same Names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Timesheet_Year_Sabbatical));
            this.btn_Reload_Data = new GARRERIAButton();
            this.cbo_SelectTimeSheetPeriod = new GARRERIASingleComboCom();
            this.btn_Update2Mandatory = new GARRERIAButton();
            this.btn_UpdateToZoro = new GARRERIAButton();
            this.btn_Repare_TimeSheet = new GARRERIAButton();
            this.btn_Repare_TimeSheet1 = new GARRERIAButton();
            this.btn_Config = new GARRERIAButton();
            this.btn_Calc_Config = new GARRERIAButton();
            this.chkShow = new GARRERIACheckCom();
            this.mnuGridContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xemchitiethopdongtrongkhoangthoigianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xemchitietsocongtactrongkhoangthoigianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xemchitietnhanvienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.xembaochamcongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xemngaynghiphepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.mnuGridContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(485248) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(485252), IntConstants.Get(485256));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(485260), IntConstants.Get(485264));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(485268);
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(485272), IntConstants.Get(485276));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(485280), IntConstants.Get(485284));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = IntConstants.Get(485288) != 0;
            this.groupTop.Controls.Add(this.chkShow);
            this.groupTop.Controls.Add(this.btn_Calc_Config);
            this.groupTop.Controls.Add(this.btn_Config);
            this.groupTop.Controls.Add(this.btn_Repare_TimeSheet1);
            this.groupTop.Controls.Add(this.btn_Repare_TimeSheet);
            this.groupTop.Controls.Add(this.btn_UpdateToZoro);
            this.groupTop.Controls.Add(this.btn_Update2Mandatory);
            this.groupTop.Controls.Add(this.btn_Reload_Data);
            this.groupTop.Controls.Add(this.cbo_SelectTimeSheetPeriod);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(485292), IntConstants.Get(485296));
            // 
            // btn_Reload_Data
            // 
            this.btn_Reload_Data.Appearance.Options.UseTextOptions = IntConstants.Get(485300) != 0;
            this.btn_Reload_Data.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(485304);
            this.btn_Reload_Data.HelpText = "";
            this.btn_Reload_Data.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1471612))));
            this.btn_Reload_Data.Location = new System.Drawing.Point(IntConstants.Get(485308), IntConstants.Get(485312));
            this.btn_Reload_Data.Name = StringTable.Get(1471651);
            this.btn_Reload_Data.Size = new System.Drawing.Size(IntConstants.Get(485316), IntConstants.Get(485320));
            this.btn_Reload_Data.TabIndex = IntConstants.Get(485324);
            this.btn_Reload_Data.Text = StringTable.Get(1471678);
            this.btn_Reload_Data.Click += new System.EventHandler(this.btn_Reload_Data_Click);
            // 
            // cbo_SelectTimeSheetPeriod
            // 
            this.cbo_SelectTimeSheetPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbo_SelectTimeSheetPeriod.HelpText = "";
            this.cbo_SelectTimeSheetPeriod.LabelLength = IntConstants.Get(485328);
            this.cbo_SelectTimeSheetPeriod.LabelText = StringTable.Get(56363);
            this.cbo_SelectTimeSheetPeriod.Location = new System.Drawing.Point(IntConstants.Get(485332), IntConstants.Get(485336));
            this.cbo_SelectTimeSheetPeriod.Name = StringTable.Get(56386);
            this.cbo_SelectTimeSheetPeriod.Size = new System.Drawing.Size(IntConstants.Get(485340), IntConstants.Get(485344));
            this.cbo_SelectTimeSheetPeriod.TabIndex = IntConstants.Get(485348);
            this.cbo_SelectTimeSheetPeriod.Text = StringTable.Get(56363);
            this.cbo_SelectTimeSheetPeriod.ComboChange += new ComboChangedEventHandler(this.cbo_SelectTimeSheetPeriod_ComboChange);
            // 
            // btn_Update2Mandatory
            // 
            this.btn_Update2Mandatory.Appearance.Options.UseTextOptions = IntConstants.Get(485352) != 0;
            this.btn_Update2Mandatory.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(485356);
            this.btn_Update2Mandatory.HelpText = "";
            this.btn_Update2Mandatory.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1471697))));
            this.btn_Update2Mandatory.Location = new System.Drawing.Point(IntConstants.Get(485360), IntConstants.Get(485364));
            this.btn_Update2Mandatory.Name = StringTable.Get(1471742);
            this.btn_Update2Mandatory.Size = new System.Drawing.Size(IntConstants.Get(485368), IntConstants.Get(485372));
            this.btn_Update2Mandatory.TabIndex = IntConstants.Get(485376);
            this.btn_Update2Mandatory.Text = StringTable.Get(1471775);
            this.btn_Update2Mandatory.Click += new System.EventHandler(this.btn_Update2Mandatory_Click);
            // 
            // btn_UpdateToZoro
            // 
            this.btn_UpdateToZoro.Appearance.Options.UseTextOptions = IntConstants.Get(485380) != 0;
            this.btn_UpdateToZoro.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(485384);
            this.btn_UpdateToZoro.HelpText = "";
            this.btn_UpdateToZoro.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1471830))));
            this.btn_UpdateToZoro.Location = new System.Drawing.Point(IntConstants.Get(485388), IntConstants.Get(485392));
            this.btn_UpdateToZoro.Name = StringTable.Get(1471869);
            this.btn_UpdateToZoro.Size = new System.Drawing.Size(IntConstants.Get(485396), IntConstants.Get(485400));
            this.btn_UpdateToZoro.TabIndex = IntConstants.Get(485404);
            this.btn_UpdateToZoro.Text = StringTable.Get(1471896);
            this.btn_UpdateToZoro.Click += new System.EventHandler(this.btn_UpdateToZoro_Click);
            // 
            // btn_Repare_TimeSheet
            // 
            this.btn_Repare_TimeSheet.Appearance.Options.UseTextOptions = IntConstants.Get(485408) != 0;
            this.btn_Repare_TimeSheet.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(485412);
            this.btn_Repare_TimeSheet.HelpText = "";
            this.btn_Repare_TimeSheet.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1471921))));
            this.btn_Repare_TimeSheet.Location = new System.Drawing.Point(IntConstants.Get(485416), IntConstants.Get(485420));
            this.btn_Repare_TimeSheet.Name = StringTable.Get(1471970);
            this.btn_Repare_TimeSheet.Size = new System.Drawing.Size(IntConstants.Get(485424), IntConstants.Get(485428));
            this.btn_Repare_TimeSheet.TabIndex = IntConstants.Get(485432);
            this.btn_Repare_TimeSheet.Text = StringTable.Get(1472007);
            this.btn_Repare_TimeSheet.Click += new System.EventHandler(this.RepareTimeSheetToolStripMenuItem_Click);
            // 
            // btn_Repare_TimeSheet1
            // 
            this.btn_Repare_TimeSheet1.Appearance.Options.UseTextOptions = IntConstants.Get(485436) != 0;
            this.btn_Repare_TimeSheet1.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(485440);
            this.btn_Repare_TimeSheet1.HelpText = "";
            this.btn_Repare_TimeSheet1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1472034))));
            this.btn_Repare_TimeSheet1.Location = new System.Drawing.Point(IntConstants.Get(485444), IntConstants.Get(485448));
            this.btn_Repare_TimeSheet1.Name = StringTable.Get(1472097);
            this.btn_Repare_TimeSheet1.Size = new System.Drawing.Size(IntConstants.Get(485452), IntConstants.Get(485456));
            this.btn_Repare_TimeSheet1.TabIndex = IntConstants.Get(485460);
            this.btn_Repare_TimeSheet1.Text = StringTable.Get(1472148);
            this.btn_Repare_TimeSheet1.Click += new System.EventHandler(this.RepareTimeSheetToolStripMenuItem1_Click);
            // 
            // btn_Config
            // 
            this.btn_Config.HelpText = "";
            this.btn_Config.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(289728))));
            this.btn_Config.ImageLocation = (DevExpress.XtraEditors.ImageLocation)IntConstants.Get(485464);
            this.btn_Config.Location = new System.Drawing.Point(IntConstants.Get(485468), IntConstants.Get(485472));
            this.btn_Config.Name = StringTable.Get(94905);
            this.btn_Config.Size = new System.Drawing.Size(IntConstants.Get(485476), IntConstants.Get(485480));
            this.btn_Config.TabIndex = IntConstants.Get(485484);
            this.btn_Config.ToolTip = StringTable.Get(389548);
            this.btn_Config.Click += new System.EventHandler(this.Group_Click);
            // 
            // btn_Calc_Config
            // 
            this.btn_Calc_Config.HelpText = "";
            this.btn_Calc_Config.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(388797))));
            this.btn_Calc_Config.Location = new System.Drawing.Point(IntConstants.Get(485488), IntConstants.Get(485492));
            this.btn_Calc_Config.Name = StringTable.Get(388838);
            this.btn_Calc_Config.Size = new System.Drawing.Size(IntConstants.Get(485496), IntConstants.Get(485500));
            this.btn_Calc_Config.TabIndex = IntConstants.Get(485504);
            this.btn_Calc_Config.Text = StringTable.Get(388867);
            this.btn_Calc_Config.ToolTip = StringTable.Get(1472173);
            this.btn_Calc_Config.Click += new System.EventHandler(this.btn_Calc_Config_Click);
            // 
            // chkShow
            // 
            this.chkShow.HelpText = "";
            this.chkShow.LabelLenght = IntConstants.Get(485508);
            this.chkShow.LabelText = StringTable.Get(1472284);
            this.chkShow.Location = new System.Drawing.Point(IntConstants.Get(485512), IntConstants.Get(485516));
            this.chkShow.Name = StringTable.Get(1472361);
            this.chkShow.RightToLeft = (System.Windows.Forms.RightToLeft)IntConstants.Get(485520);
            this.chkShow.Size = new System.Drawing.Size(IntConstants.Get(485524), IntConstants.Get(485528));
            this.chkShow.TabIndex = IntConstants.Get(485532);
            this.chkShow.Tag = StringTable.Get(1472412);
            this.chkShow.Text = StringTable.Get(1472284);
            this.toolTipController.SetTitle(this.chkShow, StringTable.Get(1472431));
            this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_ToggleChanged);
            // 
            // mnuGridContext
            // 
            this.mnuGridContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xemngaynghiphepToolStripMenuItem,
            this.xembaochamcongToolStripMenuItem,
            this.toolStripSeparator1,
            this.xemchitiethopdongtrongkhoangthoigianToolStripMenuItem,
            this.xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem,
            this.xemchitietsocongtactrongkhoangthoigianToolStripMenuItem,
            this.xemchitietnhanvienToolStripMenuItem,
            this.toolStripSeparator2});
            this.mnuGridContext.Name = StringTable.Get(26962);
            this.mnuGridContext.Size = new System.Drawing.Size(IntConstants.Get(485572), IntConstants.Get(485576));
            // 
            // xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem
            // 
            this.xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(390632))));
            this.xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem.Name = "xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem";
            this.xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem.Size = new System.Drawing.Size(IntConstants.Get(485580), IntConstants.Get(485584));
            this.xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem.Text = StringTable.Get(390667);
            this.xemchitietchucdanhtrongkhoangthoigianToolStripMenuItem.Click += new System.EventHandler(this.ItemEdit_Click);
            // 
            // xemchitiethopdongtrongkhoangthoigianToolStripMenuItem
            // 
            this.xemchitiethopdongtrongkhoangthoigianToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(390720))));
            this.xemchitiethopdongtrongkhoangthoigianToolStripMenuItem.Name = "xemchitiethopdongtrongkhoangthoigianToolStripMenuItem";
            this.xemchitiethopdongtrongkhoangthoigianToolStripMenuItem.Size = new System.Drawing.Size(IntConstants.Get(485588), IntConstants.Get(485592));
            this.xemchitiethopdongtrongkhoangthoigianToolStripMenuItem.Text = StringTable.Get(390755);
            this.xemchitiethopdongtrongkhoangthoigianToolStripMenuItem.Click += new System.EventHandler(this.ItemEdit_Click);
            // 
            // xemchitietsocongtactrongkhoangthoigianToolStripMenuItem
            // 
            this.xemchitietsocongtactrongkhoangthoigianToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(390806))));
            this.xemchitietsocongtactrongkhoangthoigianToolStripMenuItem.Name = "xemchitietsocongtactrongkhoangthoigianToolStripMenuItem";
            this.xemchitietsocongtactrongkhoangthoigianToolStripMenuItem.Size = new System.Drawing.Size(IntConstants.Get(485596), IntConstants.Get(485600));
            this.xemchitietsocongtactrongkhoangthoigianToolStripMenuItem.Text = StringTable.Get(390845);
            this.xemchitietsocongtactrongkhoangthoigianToolStripMenuItem.Click += new System.EventHandler(this.ItemEdit_Click);
            // 
            // xemchitietnhanvienToolStripMenuItem
            // 
            this.xemchitietnhanvienToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(390884))));
            this.xemchitietnhanvienToolStripMenuItem.Name = "xemchitietnhanvienToolStripMenuItem";
            this.xemchitietnhanvienToolStripMenuItem.Size = new System.Drawing.Size(IntConstants.Get(485604), IntConstants.Get(485608));
            this.xemchitietnhanvienToolStripMenuItem.Text = StringTable.Get(390921);
            this.xemchitietnhanvienToolStripMenuItem.Click += new System.EventHandler(this.ItemEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.Get(27105);
            this.toolStripSeparator1.Size = new System.Drawing.Size(IntConstants.Get(485612), IntConstants.Get(485616));
            // 
            // xembaochamcongToolStripMenuItem
            // 
            this.xembaochamcongToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(390956))));
            this.xembaochamcongToolStripMenuItem.Name = "xembaochamcongToolStripMenuItem";
            this.xembaochamcongToolStripMenuItem.Size = new System.Drawing.Size(IntConstants.Get(485620), IntConstants.Get(485624));
            this.xembaochamcongToolStripMenuItem.Text = StringTable.Get(391017);
            this.xembaochamcongToolStripMenuItem.Click += new System.EventHandler(this.ItemEdit_Click);
            // 
            // xemngaynghiphepToolStripMenuItem
            // 
            this.xemngaynghiphepToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(391196))));
            this.xemngaynghiphepToolStripMenuItem.Name = StringTable.Get(385077);
            this.xemngaynghiphepToolStripMenuItem.Size = new System.Drawing.Size(IntConstants.Get(485628), IntConstants.Get(485632));
            this.xemngaynghiphepToolStripMenuItem.Text = StringTable.Get(391241);
            this.xemngaynghiphepToolStripMenuItem.Click += new System.EventHandler(this.ItemEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = StringTable.Get(27244);
            this.toolStripSeparator2.Size = new System.Drawing.Size(IntConstants.Get(485636), IntConstants.Get(485640));
            // 
            // FrmDm_Timesheet_Year_Sabbatical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(485644), IntConstants.FloatResources(485648));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(485652);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(485656), IntConstants.Get(485660));
            this.Name = StringTable.Get(1472585);
            this.Text = StringTable.Get(1472585);
            this.Controls.SetChildIndex(this.groupTop, IntConstants.Get(485664));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.Get(485668));
            this.Controls.SetChildIndex(this.groupGrid, IntConstants.Get(485672));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(485676) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(485680) != 0);
            this.mnuGridContext.ResumeLayout(IntConstants.Get(485684) != 0);
            this.ResumeLayout(IntConstants.Get(485688) != 0);

        }
    }
}
