/*
 * Shows and edits work-plan rows for one report period in a grid, with a department tree beside
 * it. The full constructor builds the controls and picks the period in the combo that matches the
 * current month. It then sets up the tree and grid and calls LoadData. LoadData creates the
 * Hrm_Bi_Timework_Plan data object on its first call; on later calls it fills that object's SQL
 * parameters and period dates and tells it to load. Changing the combo rewrites those parameters
 * and reloads, and a context-menu item writes one chosen value into the current column of every
 * selected row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using Resources;

namespace GARRERIA.HRMUI.Common
{
    /// <summary>
    /// Tuần  - frmHrm_Bi_Timework_Plan_EditList
    /// </summary>
    public class FrmHrm_Bi_Timework_Plan_EditList : FrmDataEditList
    {
        /// <summary>
        /// Same object as DataObject, kept with its concrete type. It is null until the first
        /// LoadData call creates it, and LoadData branches on that null.
        /// </summary>
        private Hrm_Bi_Timework_Plan objHrm_Bi_Timework_Plan;
        private IContainer components;
        private ContextMenuStrip ctxPopup;
        private ToolStripSeparator toolStripMenuItemToolStripSeparator;
        private ToolStripMenuItem toolStripMenuItemUpdateColum;
        /// <summary>
        /// Period combo whose items are ReportPeriod objects; its selection is the source of
        /// fromDate and toDate.
        /// </summary>
        private GARRERIASingleComboCom cbFilter;
        private GARRERIAButton btnDataCleaning;
        private GARRERIAButton btnViewData;

        /// <summary>
        /// Start and end of the chosen report period. Both begin as today and are replaced by
        /// SetDateToDate and onComboFilterChanged. LoadData copies them into the data object and
        /// into its SQL parameters.
        /// </summary>
        private DateTime fromDate = DateTime.Today;
        private DateTime toDate = DateTime.Today;
        /// <summary>
        /// Passed to the data object as Pr_Org_Id on every reload; the code shown here only ever
        /// sets it to the empty string.
        /// </summary>
        private string pr_org_id = string.Empty;

        #region "Constructor"

        /// <summary>
        /// Tao form khong co doi
        /// </summary>
        public FrmHrm_Bi_Timework_Plan_EditList()
        {
            // Only builds the designer controls. None of the period, tree, grid or data setup done
            // by the other constructor runs here.
            InitializeComponent();
        }

        /// <summary>
        /// Tao form voi doi tuong
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public FrmHrm_Bi_Timework_Plan_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Reset to today before InitializeComponent. InitializeComponent must run before
            // SetDateToDate, because SetDateToDate fills cbFilter, which it creates.
            fromDate = DateTime.Today;
            toDate = DateTime.Today;
            pr_org_id = string.Empty;
            InitializeComponent();
           // InitializeComponent has just set Name to the designer value, so this appends the
           // resource string and the plan-type constant to it. LoadData later copies this combined
           // Name into FormName.
           Name = Name + ResourceStrings.GetResourceString(ProgramNames.HRM_DD_PHANLOAICA) + Hrm_Bi_Timework_Plan.TIMEWORK_PLAN_TYPE;
            // Picks the period and may replace fromDate and toDate before any load, so the first
            // data load already uses the chosen period rather than today.
            SetDateToDate(fromDate, toDate);
          // The department field links tree nodes to grid rows, and the unit field is the parent
          // link. These match the key and parent fields that BindTreeList passes to
          // CreateTreeList.
          RelTreeListIdField = ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN);
            RelGridIdField = ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN);
            ParentRelGridIdField= ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DONVI);
            // Any non-zero ShowTreeList setting shows the tree; zero hides it.
            ShowTreeList = GeneralProperties.CommonProperties.ShowTreeList != 0;
            BindTreeList();
            ConfigTreeList();
            // Guard: on an empty tree, Nodes[0] would throw, so focusing is skipped.
            if (treeList.Nodes.Count > 0)
              treeList.SetFocusedNode(treeList.Nodes[0]);
            // Data is loaded only after the tree and grid are configured, and the saved layout is
            // applied last, after the load.
            ConfigGrid();
            LoadData();
            LoadLayout();
        }


        /// <summary>
        /// Fills the combo with monthly report periods, then selects the first period whose end
        /// month equals dateTo's month and copies its start and end into fromDate and toDate. Only
        /// the month number is compared, not the year. For example, with dateTo in month 3, the
        /// first item in list order whose DayEnd is in month 3 is taken. If no item matches,
        /// nothing is selected and both fields keep their values.
        /// </summary>
        private void SetDateToDate(DateTime dateFrom,DateTime dateTo)
        {
          // The second argument is true when the IsAppearPR setting is non-zero.
          ArrayList temp = ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain, GeneralProperties.CommonProperties.IsAppearPR != 0);
          cbFilter.Set(temp);
          for (int i = 0; i < cbFilter.ComboBox.Properties.Items.Count; i++)
          {
            ReportPeriod period = (ReportPeriod)cbFilter.ComboBox.Properties.Items[i];
            if (period.DayEnd.Month == dateTo.Month)
            {
              // The break keeps the first match, so later periods ending in the same month are
              // never selected here.
              cbFilter.ComboBox.SelectedIndex = i;
              fromDate = period.DayStart;
              toDate = period.DayEnd;
              break;
            }
          }
        }

        #endregion

        #region "Method"

        /// <summary>
        /// Load du lieu
        /// </summary>
        public override void LoadData()
        {
            // The first call only creates the data object, with paging on when IsPhanTrang is
            // non-zero, and returns without loading. Every later call prepares the parameters if
            // needed and loads.
            if (objHrm_Bi_Timework_Plan == null)
            {
                this.DataObject = new Hrm_Bi_Timework_Plan(this.GARRERIAMain, GeneralProperties.CommonProperties.IsPhanTrang != 0);
                objHrm_Bi_Timework_Plan = (Hrm_Bi_Timework_Plan)this.DataObject;
            }
            else
            {
                // An empty FormName marks a data object whose parameters have not been built yet,
                // so this block fills ParaSQL once. Hashtable.Add throws when a key already
                // exists, so this guard stops later calls from adding the same keys twice. Changes
                // after that go through the indexer in onComboFilterChanged.
                if (objHrm_Bi_Timework_Plan.FormName == string.Empty)
                {
                    objHrm_Bi_Timework_Plan.FormName = Name;
                    objHrm_Bi_Timework_Plan.ParaSQL = new Hashtable();
                    // Dates are written month/day/year with two-digit month and day, and wrapped
                    // on both sides in the string from StringTable.Get(6511). In this custom
                    // format, "/" is replaced by the current culture's date separator.
                    objHrm_Bi_Timework_Plan.ParaSQL.Add(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_FROMDATE), StringTable.Get(6511) + fromDate.ToString("MM/dd/yyyy") + StringTable.Get(6511));
                    objHrm_Bi_Timework_Plan.ParaSQL.Add(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_TODATE), StringTable.Get(6511) + toDate.ToString("MM/dd/yyyy") + StringTable.Get(6511));
                    objHrm_Bi_Timework_Plan.ParaSQL.Add(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_STARTDATE), StringTable.Get(6511) + toDate.ToString("MM/dd/yyyy") + StringTable.Get(6511));
                    objHrm_Bi_Timework_Plan.ParaSQL.Add(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_ENDDATE), StringTable.Get(6511) + toDate.ToString("MM/dd/yyyy") + StringTable.Get(6511));
                    // This parameter gets the bare formatted date, without the wrapping used for
                    // the other four.
                    objHrm_Bi_Timework_Plan.ParaSQL.Add(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CAC_LOAICAC_IP),toDate.ToString("MM/dd/yyyy") );
                }

                // Organisation id and period dates are copied on every call, so a period picked in
                // the combo reaches the data object even though ParaSQL was built earlier.
                objHrm_Bi_Timework_Plan.Pr_Org_Id = pr_org_id;
                objHrm_Bi_Timework_Plan.DayStart = fromDate;
                objHrm_Bi_Timework_Plan.DayEnd = toDate;
                objHrm_Bi_Timework_Plan.LoadData();

            }

        }
        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            // Creates the grid over the data object's table, then declares each column's editor
            // kind by field name: text, lookup text, date, number or check box. BindData at the
            // end attaches the data, so every column declaration must come before it.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_MACHAMCONG)));
            // The two lookup columns declared here, department and CAC_LOAICAC_IP, are exactly the
            // two that GridTextBoxLookup handles.
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MAPHONGBAN)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DONVI)));
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CAC_LOAICAC_IP)));

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MADONVI)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_FROMDATE)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_TODATE)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MONDAY_IN)));
            // The day-of-week in/out, overtime and NC columns below are declared as numeric
            // columns, one call per field.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MONDAY_OUT)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_TUESDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_TUESDAY_OUT)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_WEDNESDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_WEDNESDAY_OUT)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_THURSTDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_THURSTDAY_OUT)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_FRIDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_FRIDAY_OUT)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SATURDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SATURDAY_OUT)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SUNDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SUNDAY_OUT)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MONDAY_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MONDAY_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MONDAY_OT3)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_TUESDAY_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_TUESDAY_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_TUESDAY_OT3)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_WEDNESDAY_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_WEDNESDAY_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_WEDNESDAY_OT3)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_THURSTDAY_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_THURSTDAY_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_THURSTDAY_OT3)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_FRIDAY_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_FRIDAY_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_FRIDAY_OT3)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SATURDAY_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SATURDAY_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SATURDAY_OT3)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SUNDAY_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SUNDAY_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SUNDAY_OT3)));


            // Summary and setting fields, declared as numeric columns.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DAY_DEBT)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_NS)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_NGAY_T7)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_NGAY_CN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_NGAY_LE)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_NGAY_PHEP)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_NGAY_ROI)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_LAM_DEM)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_MIN_OT1)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_MIN_OT2)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_SD_MIN_OT3)));

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MONDAY_NC)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_TUESDAY_NC)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_WEDNESDAY_NC)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_THURSTDAY_NC)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_FRIDAY_NC)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SATURDAY_NC)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_SUNDAY_NC)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_HOLIDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_AFTERNOON_HOLIDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_EVENING_HOLIDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_SATURDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_AFTERNOON_SATURDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_EVENING_SATURDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_SUNDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_AFTERNOON_SUNDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_EVENING_SUNDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_WEEKDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_AFTERNOON_WEEKDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_EVENING_WEEKDAY)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_WEEKDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_SATURDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_SUNDAY_IN)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MORNING_HOLIDAY_IN)));
            // These field names come from the string table by numeric id rather than from
            // ProgramNames constants. They are declared as number columns like the rows above.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203403)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203414)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203425)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203436)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203447)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203458)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203469)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203480)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203491)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203502)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203513)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(203524)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293918)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293929)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293940)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293951)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293962)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293973)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293984)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(293995)));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(294006)));

            // Shift code columns, shown as plain text.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CODE_CA1)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CODE_CA2)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CODE_CA3)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CODE_CA4)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CODE_CA5)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CODE_CA6)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CODE_CA7)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300873)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300892)));

            // Shift creation and expiry dates. LoadLayout makes both read-only.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_NGAYTAO_CA)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_NGAYHETHAN_CA)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DAY_A_CODE)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DAY_B_CODE)));
            // Check-box column, which LoadLayout also makes read-only.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_LOKHONGCHOAO)));
            this.grid.BindData();
        }

        /// <summary>
        /// BindTreeList
        /// </summary>
        public override void BindTreeList()
        {
            // BindTreeList
            treeList.CreateTreeList(this.DataObject.DataSet.Tables[ResourceStrings.GetResourceString(ProgramNames.PAYROLL_TREENODE)],
                ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN),
                ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DONVI));

            // set visible column
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN)),GeneralProperties.CommonProperties.ShowCodeTreeList);
            // Like the department column before it, the unit and department-code columns take the
            // ShowCodeTreeList setting as their second argument.
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DONVI)), GeneralProperties.CommonProperties.ShowCodeTreeList);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MAPHONGBAN)), GeneralProperties.CommonProperties.ShowCodeTreeList);
            // The tree is built from the PAYROLL_TREENODE table of the data object's data set,
            // keyed by department with unit as parent. BindData runs after all three columns are
            // declared.
            this.treeList.BindData();
        }
        /// <summary>
        /// FocusedNodeChanged
        /// </summary>
        /// <param name="node">node duoc chon</param>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            // Only resizes the grid's row indicator from the grid's current row count. Nothing
            // else is done on a node change in this form.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }
        /// <summary>
        /// Load cac lay out ten grid, treelsit (neu co) tren form.
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Load cac layout ten grid, treelsit (neu co) tren form
            base.LoadLayout(ftsmain);

            // After the base restores the saved layout, these columns are made read-only: unit and
            // code fields, period dates, MONDAY_IN, shift dates, day codes and the check column.
            // The string indexer is used, so each named column must exist in the view.
            // toolStripMenuItemUpdateColum_Click reads this AllowEdit flag, so these columns also
            // refuse the bulk update.
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DONVI)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MAPHONGBAN)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MADONVI)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_FROMDATE)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_TODATE)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.TIMEWORK_PLAN_MONDAY_IN)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_NGAYTAO_CA)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_NGAYHETHAN_CA)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DAY_A_CODE)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DAY_B_CODE)].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_LOKHONGCHOAO)].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Dinh dang kieu hien thi
        /// </summary>
        protected override void LayoutGrid()
        {
            // Adds nothing to the base formatting.
            base.LayoutGrid();
        }
        #endregion

        public override Type GetFrmDicList(string tablename)
        {
            // Returns whatever type the shared GetTypeDic helper gives for the table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow objrow = gr.ViewGrid.GetDataRow(nrow);
                // The field name is upper-cased before comparing, so a match needs the resource
                // name in upper case. Department opens a tree-style lookup, CAC_LOAICAC_IP opens a
                // list lookup over the HRM_DD_DM_LOAICAC table keyed by LOAI with the unit code in
                // both field lists, and any other column gets no lookup.
                if (ncol.FieldName.ToUpper() == ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN))
                {
                    // Tree lookup over the PAYROLL_TREENODE table using PB, with department code
                    // and department passed as both field lists.
                    if (this.ProcessLookupColumnTree(gr, textbox, ResourceStrings.GetResourceString(ProgramNames.PAYROLL_TREENODE), ResourceStrings.GetResourceString(ProgramNames.PB), nrow, ncol, new string[] { ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MAPHONGBAN), ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN) }, new string[] { ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MAPHONGBAN), ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_PHONGBAN) })) { }
                }
                else if (ncol.FieldName.ToUpper() == ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CAC_LOAICAC_IP))
                    if (this.ProcessLookupColumn(gr, textbox, ResourceStrings.GetResourceString(ProgramNames.HRM_DD_DM_LOAICAC), ResourceStrings.GetResourceString(ProgramNames.LOAI), nrow, ncol, new string[] { ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MADONVI) }, new string[] { ResourceStrings.GetResourceString(ProgramNames.PAYROLL_DD_MADONVI) })) { }
            }
            catch (Exception ex)
            {
                // Any failure in a lookup goes to the application exception manager instead of
                // reaching the grid editor.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Tao thuc doan su kien

        /// <summary>
        /// Save layout
        /// </summary>
        /// <param name="ftsmain">GARRERIA ung dung</param>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // Save cac layout ten grid, treelsit (neu co) tren form
            base.SaveLayout(ftsmain);
        }

        /// <summary>
        /// Runs when the period combo changes and reads the new period into fromDate and toDate. If
        /// ParaSQL exists, the indexer overwrites the existing keys without the duplicate-key error
        /// that Add would give, and LoadData reloads. If ParaSQL is still null, only the fields
        /// change and the next LoadData picks them up. Only GARRERIAException is caught here; other
        /// exception types propagate to the caller.
        /// </summary>
        private void onComboFilterChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The cast relies on every combo item being a ReportPeriod, as SetDateToDate fills
                // it.
                ReportPeriod period = (ReportPeriod)this.cbFilter.ComboBox.SelectedItem;
                fromDate = period.DayStart;
                toDate = period.DayEnd;
                if (objHrm_Bi_Timework_Plan.ParaSQL != null)
                {
                    objHrm_Bi_Timework_Plan.ParaSQL[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_FROMDATE)] = StringTable.Get(6511) + fromDate.ToString("MM/dd/yyyy") + StringTable.Get(6511); objHrm_Bi_Timework_Plan.ParaSQL[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_TODATE)] = StringTable.Get(6511) + toDate.ToString("MM/dd/yyyy") + StringTable.Get(6511);
                    objHrm_Bi_Timework_Plan.ParaSQL[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_STARTDATE)] = StringTable.Get(6511) + toDate.ToString("MM/dd/yyyy") + StringTable.Get(6511); 
                    objHrm_Bi_Timework_Plan.ParaSQL[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_ENDDATE)] = StringTable.Get(6511) + toDate.ToString("MM/dd/yyyy") + StringTable.Get(6511);
                    objHrm_Bi_Timework_Plan.ParaSQL[ResourceStrings.GetResourceString(ProgramNames.HRM_DD_CAC_LOAICAC_IP)] = (toDate.ToString("MM/dd/yyyy") ?? "");
                    // Reload runs only after all five parameters hold the new period.
                    LoadData();

                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        /// <summary>
        /// Bound to btnDataCleaning. Reloads with the current period and shows the message of any
        /// exception in an error box.
        /// </summary>
        private void btLoad_Data_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        private void btnViewData_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Writes one value, chosen in FrmAdd_Value_Column_Permission, into the focused column of
        /// every selected row. The focused handle, selected handles, column name and the column's
        /// AllowEdit flag are all read before anything else runs.
        /// </summary>
        private void toolStripMenuItemUpdateColum_Click(object sender, EventArgs e)
        {
            try
            {

                //get current cell
                int rowHandle = grid.ViewGrid.FocusedRowHandle;
                // Handles are captured now, before the dialog opens, so the rows updated are those
                // selected when the menu item was clicked.
                int[] selectedRowHandles = grid.ViewGrid.GetSelectedRows();
                //Get current column name
                string currentColid = grid.CurrentColumnName;
                //Get allowedit status of current column
                bool editStatus = grid.ViewGrid.Columns[currentColid].OptionsColumn.AllowEdit;


                // The edit-permission check and EndEdit both run before the editability test, so
                // they happen even when the column turns out to be locked.
                CheckSecurityBussiess(DataAction.EditAction);
                EndEdit();
                // Cho cac lenh sua khac
                if (editStatus)
                {
                    // A negative focused handle means no data row is focused, and then the update
                    // is skipped without any message.
                    if (rowHandle >= 0)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gridCol = grid.ViewGrid.Columns[currentColid];
                        FrmAdd_Value_Column_Permission frm = new FrmAdd_Value_Column_Permission(GARRERIAMain, gridCol);
                        DialogResult myresult = frm.ShowDialog();
                        // Only OK applies the value; any other dialog result leaves the rows
                        // unchanged.
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                //Get row selected
                                ArrayList rowArray = new ArrayList();
                                // Handles are turned into DataRow objects before any value is
                                // written, because writing can re-sort or re-filter the view and
                                // move handles. Negative handles are not data rows and are
                                // skipped. For example, selected handles 0, -1 and 4 give two rows
                                // to update.
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (selectedRowHandles[i] >= 0)
                                        rowArray.Add(grid.ViewGrid.GetDataRow(selectedRowHandles[i]));
                                }
                                //Begin Update
                                grid.ViewGrid.BeginUpdate();
                                //Updated
                                for (int i = 0; i < rowArray.Count; i++)
                                {
                                    DataRow row = (DataRow)rowArray[i];
                                    // The same value goes into every collected row. A value the
                                    // column's type cannot take makes the DataRow assignment
                                    // throw.
                                    row[currentColid] = frm.value;
                                    // EndEdit commits the change to the row before moving on to
                                    // the next one.
                                    row.EndEdit();
                                }
                            }
                            finally
                            {
                                // Pairs with BeginUpdate above, which stops the view repainting
                                // for each row. The finally makes sure the view is unlocked even
                                // if an assignment throws.
                                grid.ViewGrid.EndUpdate();
                            }
                        }
                    }

                }
                else
                {
                    // The column is locked, including those set read-only in LoadLayout, so a
                    // localized message is shown instead of the dialog.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceStrings.GetResourceString(ProgramNames.LOCKAUTHORITY), ResourceStrings.GetResourceString(ProgramNames.KHONG_HIEUCHINH_COT))); ;

                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region "Component Designer generated code"


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization. The base form then releases its own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHrm_Bi_Timework_Plan_EditList));
            this.ctxPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemUpdateColum = new System.Windows.Forms.ToolStripMenuItem();
            this.cbFilter = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnDataCleaning = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnViewData = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.ctxPopup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 54);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupGrid.Size = new System.Drawing.Size(1004, 374);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 428);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(1004, 89);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(5, 428);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnViewData);
            this.groupTop.Controls.Add(this.btnDataCleaning);
            this.groupTop.Controls.Add(this.cbFilter);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupTop.Size = new System.Drawing.Size(1012, 54);
            // 
            // ctxPopup
            // 
            this.ctxPopup.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToolStripSeparator,
            this.toolStripMenuItemUpdateColum});
            this.ctxPopup.Name = "ctxPopup";
            this.ctxPopup.Size = new System.Drawing.Size(85, 32);
            // 
            // toolStripMenuItemToolStripSeparator
            // 
            this.toolStripMenuItemToolStripSeparator.Name = "toolStripMenuItemToolStripSeparator";
            this.toolStripMenuItemToolStripSeparator.Size = new System.Drawing.Size(221, 6);
            // 
            // toolStripMenuItemUpdateColum
            // 
            this.toolStripMenuItemUpdateColum.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUpdateColum.Image")));
            this.toolStripMenuItemUpdateColum.Name = "toolStripMenuItemUpdateColum";
            this.toolStripMenuItemUpdateColum.Size = new System.Drawing.Size(84, 26);
            this.toolStripMenuItemUpdateColum.Text = "&Tùy chọn";
            this.toolStripMenuItemUpdateColum.Click += new System.EventHandler(this.toolStripMenuItemUpdateColum_Click);
            // 
            // cbFilter
            // 
            this.cbFilter.HelpText = "";
            this.cbFilter.LabelLength = 125;
            this.cbFilter.LabelText = "Quý";
            this.cbFilter.Location = new System.Drawing.Point(13, 4);
            this.cbFilter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(212, 45);
            this.cbFilter.TabIndex = 2;
            this.cbFilter.Text = "Quý";
            this.cbFilter.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.onComboFilterChanged);
            // 
            // btnDataCleaning
            // 
            this.btnDataCleaning.Appearance.Options.UseTextOptions = true;
            this.btnDataCleaning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDataCleaning.HelpText = "";
            this.btnDataCleaning.Image = ((System.Drawing.Image)(resources.GetObject("btnDataCleaning.Image")));
            this.btnDataCleaning.Location = new System.Drawing.Point(648, 4);
            this.btnDataCleaning.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDataCleaning.Name = "btnDataCleaning";
            this.btnDataCleaning.Size = new System.Drawing.Size(129, 46);
            this.btnDataCleaning.TabIndex = 3;
            this.btnDataCleaning.Text = "Tính toán";
            this.btnDataCleaning.ToolTip = "Lấy dữ liệu.";
            this.btnDataCleaning.Click += new System.EventHandler(this.btLoad_Data_Click);
            // 
            // btnViewData
            // 
            this.btnViewData.Appearance.Options.UseTextOptions = true;
            this.btnViewData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnViewData.HelpText = "";
            this.btnViewData.Image = ((System.Drawing.Image)(resources.GetObject("btnViewData.Image")));
            this.btnViewData.Location = new System.Drawing.Point(510, 4);
            this.btnViewData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnViewData.Name = "btnViewData";
            this.btnViewData.Size = new System.Drawing.Size(129, 46);
            this.btnViewData.TabIndex = 4;
            this.btnViewData.Text = "Huỷ tính toán";
            this.btnViewData.ToolTip = "Không lấy dữ liệu.";
            this.btnViewData.Click += new System.EventHandler(this.btnViewData_Click);
            // 
            // FrmHrm_Bi_Timework_Plan_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 420);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "HRM_BI_DON_REJECT";
            this.Text = "HRM_BI_DON_REJECT";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ctxPopup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
