/*
 * Shows and edits per-day attendance rows for a date range, with a department tree beside the grid
 * and a top panel for report period, start and end dates, employee and attendance status. The
 * constructor stores the range, employee and type, picks the report period that covers the range,
 * and creates the data object through LoadData. It then binds the tree, the employee picker, the
 * grid and the layout, in that order. Every handler shares mHr_Time_Work: the search button
 * reloads it, Filter re-queries its table with SQL, the status combo applies grid filters, and the
 * context menu opens related dialogs or writes values into the selected rows. The create button
 * runs the data object's SQL scripts unless the data is locked.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.HR;
using DevExpress.XtraLayout;
using GARRERIA.ShareBusiness.HR;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public class FrmHr_Time_Work_Tmp_Month_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
        #region 初值設定

        /// <summary>
        /// Typed reference to the same object as DataObject, set on the first LoadData call; the
        /// grid, the cell painter, the batch edits and the create button all read and write rows
        /// through it.
        /// </summary>
        public Hr_Time_Work_Tmp mHr_Time_Work = null;
        /// <summary>
        /// Number argument passed to the quantity and time columns in BindGrid, parsed from the
        /// POINT system variable each time the grid is bound.
        /// </summary>
        private int f_Adcimal_Quantity = 0;
        /// <summary>
        /// Number argument for the flag and count columns; nothing in this class assigns it, so
        /// those columns always receive 0.
        /// </summary>
        private int f_Gross_Point = 0;
        /// <summary>
        /// Employee the loads are limited to; an empty value makes Filter query all employees in
        /// the range.
        /// </summary>
        private string mEmployee_ID = string.Empty;
        /// <summary>
        /// Start of the loaded date range, set by the constructor, the period combo and the search
        /// button.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the loaded date range, updated at the same places as reportOptionTwo.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Value of RelTreeListIdField (the department ID) of the node passed to the latest
        /// FocusedNodeChanged call.
        /// </summary>
        private string mFocusedNodeValue = string.Empty;
        /// <summary>
        /// Call counter for FocusedNodeChanged, starting at 1, so the first call can be told apart
        /// and moved to the first root node.
        /// </summary>
        private int f_ID = 1;
        /// <summary>
        /// Type copied onto the data object before each LoadData load; Filter queries nothing while
        /// it is empty.
        /// </summary>
        private string mTmp_Type = string.Empty;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Report-period picker; its ComboChange handler copies the chosen period into the date
        /// boxes and the range fields.
        /// </summary>
        private GARRERIASingleComboCom tmpComboReportPeriod;
        /// <summary>
        /// Employee picker; its Lookup event goes to BeginEditGridCell, and its ID text is read by
        /// Filter and by the search button.
        /// </summary>
        private GARRERIANameIDCom txtEmployee_ID;
        private GARRERIAButton btnSearch;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem tsmMenu1;
        private ToolStripSeparator tssSeparator1;
        private ToolStripMenuItem tsmLeave;
        private ToolStripMenuItem tsmMenu3;
        private ToolStripMenuItem tsmMenu4;
        private ToolStripMenuItem tsmMenu5;
        private ToolStripMenuItem tsmCompensation;
        private ToolStripSeparator tssSeparator2;
        private ToolStripMenuItem tsmMenu7;
        private ToolStripMenuItem tsmShift;
        private ToolStripSeparator tssSeparator3;
        private ToolStripMenuItem tsmBatchEdit;
        private GARRERIAButton garreriaButton1;
        /// <summary>
        /// Attendance-status combo filled in InitEmployeeInfo; each code maps to a grid filter in
        /// LookUpEdit_Comebox_String_EditValueChanged.
        /// </summary>
        private GARRERIAComboCom ckbErrResult;
        private GARRERIADateCom txtDayEnd;
        private GARRERIADateCom txtDayStart;
        /// <summary>
        /// Runs the data object's SQL scripts through tlbButton_Click.
        /// </summary>
        private GARRERIAButton btnCreate;

		#endregion

        #region

        /// <summary>
        /// Only builds the controls; no data object is created, so the data-driven methods need the
        /// other constructor.
        /// </summary>
        public FrmHr_Time_Work_Tmp_Month_EditList()
			:base()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Order matters here: the range and type must be stored before LoadData and InitCombobox
        /// use them, and the data object must exist before the tree, picker and grid are bound to
        /// its DataSet.
        /// </summary>
        public FrmHr_Time_Work_Tmp_Month_EditList(GARRERIAMain ftsmain, string employee_id, DateTime daystart, DateTime dayend, string Tmp_Type)
            :base(ftsmain)
		{
            this.mEmployee_ID = string.Empty;
            this.reportOptionTwo = DateTime.Today;
            this.reportPeriodDate = DateTime.Today;
            this.mFocusedNodeValue = string.Empty;
            this.f_ID = 1;
            this.mTmp_Type = string.Empty;
            InitializeComponent();
            this.reportOptionTwo = daystart;
            this.reportPeriodDate = dayend;
            this.mEmployee_ID = employee_id;
            this.mTmp_Type = Tmp_Type;
            // The tree key and the grid link field are both DEPT_ID, with REL_DEPT_ID as the tree
            // parent; FocusedNodeChanged later reads RelTreeListIdField from the focused node.
            this.RelTreeListIdField = DataInfo.DEPT_ID;
            this.RelGridIdField = DataInfo.DEPT_ID;
            this.ParentRelGridIdField = DataInfo.REL_DEPT_ID;
            // Selects the first report period that covers the whole passed range; the combo stays
            // unselected if none does.
            this.InitCombobox(this.reportOptionTwo, this.reportPeriodDate);
            this.ShowTreeList = true;
            // On this first call mHr_Time_Work is still null, so LoadData only creates the data
            // object and loads no rows; the binding calls after it read that object's DataSet.
            this.LoadData();
            this.BindTreeList();
            this.InitEmployeeInfo();
            this.ConfigGrid();
            this.ConfigTreeList();
            this.LoadLayout();
            // Focuses the first root node so the form opens with a department selected; an empty
            // tree leaves nothing focused.
            if (this.treeList.Nodes.Count > 0)
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 資料來源設定函數:設定該資料編輯表格類別的資料來源。
        /// 請先將結果資料設定到FrmDataEdit_List.DataObject变量中。
        /// </summary>
        public override void LoadData()
        {
            // The first call creates and keeps the data object and returns without loading; later
            // calls copy the type onto it and load the stored employee over the stored range.
            if (this.mHr_Time_Work == null)
            {
                this.DataObject = new Hr_Time_Work_Tmp(this.GARRERIAMain, true);
                this.mHr_Time_Work = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_Tmp)this.DataObject;
                return;
            }
            // Tmp_Type must be set before LoadDataWithEmployee so that the load uses the form's
            // current type.
            mHr_Time_Work.Tmp_Type = mTmp_Type;
            this.mHr_Time_Work.LoadDataWithEmployee(this.mEmployee_ID, this.reportOptionTwo, this.reportPeriodDate, string.Empty);
        }

        #endregion

        #region 改写方法

        /// <summary>
        /// Refills DataObject's table for the stored range with a direct SQL command, limited to
        /// the picker's employee when one is given and for all employees otherwise. When mTmp_Type
        /// is empty nothing is queried, but the grid summaries are still refreshed.
        /// </summary>
        public void Filter()
        {
            // The picker's ID is read as text; an empty picker gives an empty string and takes the
            // all-employee branch below.
            this.mEmployee_ID = txtEmployee_ID.txtID.EditValue.ToString();
            DateTime start = reportOptionTwo, end = reportPeriodDate;
            if (mTmp_Type != string.Empty)
            {
                if (mEmployee_ID == string.Empty)
                {
                    // Existing rows are cleared first so that LoadDataSet replaces the table's
                    // content instead of adding the new rows to the old ones.
                    if (DataObject.DataTable != null)
                        DataObject.DataTable.Clear();

                    // The command text is the procedure constant, the start parameter name, ", ",
                    // the end parameter name, then the column constant, concatenated in that
                    // order; only parameter names go into the text.
                    string[] cmdstr = new string[5];
                    cmdstr[0] = Constant.SQL_Procedures.HR_LIST_TIME_WORK_TMP_BY_DAYRANGE;
                    cmdstr[1] = this.GARRERIAMain.BuildParameterName(ShareTableInfo.DAY_START);
                    cmdstr[2] = ", ";
                    cmdstr[3] = this.GARRERIAMain.BuildParameterName(ShareTableInfo.DAY_END);
                    cmdstr[4] = Constant.SQL_Procedures.HR_LIST_TIME_WORK_TMP_COLUMN;

                    string cmdSql = string.Concat(cmdstr);

                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdSql);
                    // The dates travel as typed DbType.Date parameters, so their values never
                    // become part of the SQL text.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, ShareTableInfo.DAY_START, DbType.Date, start);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, ShareTableInfo.DAY_END, DbType.Date, end);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataObject.DataSet, this.DataObject.TableName);
                    // DataTable is pointed again at the table LoadDataSet filled under TableName,
                    // which is the table the grid is bound to.
                    this.DataObject.DataTable = this.DataObject.DataSet.Tables[this.DataObject.TableName];
                }
                else if (mEmployee_ID != string.Empty)
                {
                    if (DataObject.DataTable != null)
                        DataObject.DataTable.Clear();

                    // Same command as the all-employee branch with a third parameter; the array
                    // grows to seven parts for the extra ", " and the employee parameter name.
                    string[] cmdstr = new string[7];
                    cmdstr[0] = Constant.SQL_Procedures.HR_LIST_TIME_WORK_TMP_BY_DAYRANGE_BY_EMPLOYEE;
                    cmdstr[1] = this.GARRERIAMain.BuildParameterName(ShareTableInfo.DAY_START);
                    cmdstr[2] = ", ";
                    cmdstr[3] = this.GARRERIAMain.BuildParameterName(ShareTableInfo.DAY_END);
                    cmdstr[4] = ", ";
                    cmdstr[5] = this.GARRERIAMain.BuildParameterName(DataInfo.EMPLOYEE_ID);
                    cmdstr[6] = Constant.SQL_Procedures.HR_LIST_TIME_WORK_TMP_COLUMN;

                    string cmdSql = string.Concat(cmdstr);

                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdSql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, ShareTableInfo.DAY_START, DbType.Date, start);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, ShareTableInfo.DAY_END, DbType.Date, end);
                    // The employee ID is bound as a DbType.String parameter matching the third
                    // name in the command text.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, DataInfo.EMPLOYEE_ID, DbType.String, mEmployee_ID);

                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataObject.DataSet, this.DataObject.TableName);
                    this.DataObject.DataTable = this.DataObject.DataSet.Tables[this.DataObject.TableName];
                }
            }
            // Summaries are recomputed after either reload, and also when no query ran.
            this.grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// 直接設定DataGridView的欄位和屬性。
        /// </summary>
        public override void BindGrid()
        {
            // POINT is read as text and parsed to int; a non-numeric setting makes Convert.ToInt32
            // throw here, before the grid is created.
            f_Adcimal_Quantity = Convert.ToInt32(this.GARRERIAMain.SystemVars[SystemVarConst.POINT].ToString());
            // The grid is created over mHr_Time_Work's DataSet and table; each column call below
            // then picks the editor for one field by its field info.
            this.grid.CreateGrid(this.mHr_Time_Work.DataSet, this.mHr_Time_Work.DataTable, this.mHr_Time_Work.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.SHIFT_CODE), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.EMPLOYEE_ID), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.ID), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.EMPLOYEE_NAME), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.SHIFT_GROUP_CODE), true, true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(DataInfo.BEGIN_DATE), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(DataInfo.DATETIME_WORK), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.DEPT_ID), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.REL_DEPT_ID), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.SHIFT_DISPLAY_CODE), true, true);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(DataInfo.WORKING_DAY), "", "");
            // ERR_RESULT is a lookup into the Hr_Holiday_Tmp table of the same DataSet, keyed by
            // HOLIDAY_CODE and shown by HOLIDAY_NAME.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(DataInfo.ERR_RESULT),
                this.mHr_Time_Work.DataSet.Tables[HRMTableInfo.Hr_Holiday_Tmp],
                HRMTableInfo.HOLIDAY_CODE,
                HRMTableInfo.HOLIDAY_NAME, ComboComType.NameOnly, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.LUNCH_TIME), true, true);
            // The three day-off columns share the Hr_Dayoff_Tmp lookup; RowCellStyled colours the
            // same three columns from that table's COLOR field.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_TYPE),
                this.mHr_Time_Work.DataSet.Tables[DataInfo.Hr_Dayoff_Tmp],
                DataInfo.DAYOFF_NAME,
                DataInfo.DAYOFF_TYPE, ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_SHIFT),
                                            this.mHr_Time_Work.DataSet.Tables[DataInfo.Hr_Dayoff_Tmp],
                                            DataInfo.DAYOFF_NAME,
                                            DataInfo.DAYOFF_TYPE, ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_PAID),
                                            this.mHr_Time_Work.DataSet.Tables[DataInfo.Hr_Dayoff_Tmp],
                                            DataInfo.DAYOFF_NAME,
                                            DataInfo.DAYOFF_TYPE, ComboComType.NameOnly, true);
            // Clock and approval times get a date-time format; the batch-edit menu writes these
            // four columns through its time dialog.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(DataInfo.APPROVE_IN_AT), GlobalVariables.DATETIMEFORMAT_DATETIME);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(DataInfo.APPROVE_OUT_AT), GlobalVariables.DATETIMEFORMAT_DATETIME);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(DataInfo.CLOCK_IN_AT), GlobalVariables.DATETIMEFORMAT_DATETIME);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(DataInfo.CLOCK_OUT_AT), GlobalVariables.DATETIMEFORMAT_DATETIME);
            // Quantity, hour, minute and day columns all take the POINT setting as their number
            // argument.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.NORMAL_HOURS), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.TOTAL), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.COMPENSATION), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_QTY), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_HOURS_QTY), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_HOUR), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_MINUTE), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.DAYOFF_DAY), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.LATE_TIME), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.LATE_HOUR), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.LATE_MINUTE), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.LATE_EFFECT_TIME), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.LATE_EFFECT_HOUR), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.LATE_EFFECT_MINUTE), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.EARLY_TIME), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.EARLY_HOUR), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.EARLY_MINUTE), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.EARLY_EFFECT_TIME), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.EARLY_EFFECT_HOUR), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.EARLY_EFFECT_MINUTE), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.VACATION_DELAY_DAY), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.NORMAL_QTY), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.NORMAL_HOUR), f_Adcimal_Quantity);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.NORMAL_MINUTE), f_Adcimal_Quantity);
            // Flag and count columns take f_Gross_Point, which stays 0.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.SHIFT_COMPLETE_YN), f_Gross_Point);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.OVER_RESULT_QTY), f_Gross_Point);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.IS_PUNISH_ACCIDENT), f_Gross_Point);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(DataInfo.ERR_NOT_APPROVE), f_Gross_Point);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(DataInfo.MAKEUP_YN));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(DataInfo.OVERTIME_YN));
            // Work-day type items come from Hr_Workday_Type.GetResultWordayType rather than from a
            // table in the data object's DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(DataInfo.WORK_DAY_TYPE), Hr_Workday_Type.GetResultWordayType(this.GARRERIAMain));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(DataInfo.PAY_YN));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.SHIFT_NAME), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.NOTE), true, true);
            // The data is bound before the cell-style handler is attached, so RowCellStyled runs
            // against the bound rows.
            this.grid.BindData();
            this.grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.RowCellStyled);
        }

        /// <summary>
        /// 直接設定TreeListView的欄位和屬性。
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the EMPLOYEE_TREE table with DEPT_ID as key and REL_DEPT_ID
            // as parent, so rows whose REL_DEPT_ID matches another row's DEPT_ID nest under it.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[HRMTableInfo.EMPLOYEE_TREE], DataInfo.DEPT_ID, DataInfo.REL_DEPT_ID);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.DEPT_ID), true);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.REL_DEPT_ID), true);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(DataInfo.SHIFT_NAME), true);
            this.treeList.BindData();
        }

        /// <summary>
        /// 載入並且套用表格格式。
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is assigned before base.LoadLayout, and the view options after it,
            // so these settings are the ones left in place.
            this.grid.ContextMenuStrip = this.contextMenu;
            base.LoadLayout(ftsmain);
            // A 55-pixel header row leaves room for the wrapped captions that
            // GridColumnHeaderCustomDraw switches on.
            this.grid.ViewGrid.ColumnPanelRowHeight = 55;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.groupTop.Visible = true;
            this.groupTop.Enabled = true;
            this.ShowContextMenu = true;
            // The auto-filter row lets users filter any column, which LayoutGrid allows for every
            // column.
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>
        /// 依照用戶的喜好修改表格格式。
        /// </summary>
        protected override void LayoutGrid()
        {
            // Applies the per-user column settings kept by GridManager under this form's name, the
            // table name and each field name.
            base.LayoutGrid();

            // The first pass asks GridManager for a display index per field, passing the column's
            // AbsoluteIndex along.
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.VisibleIndex = this.GARRERIAMain.GridManager.GetDisplayIndex(this.Name, this.DataObject.TableName, column.FieldName, column.AbsoluteIndex);
            }

            // The second pass overwrites VisibleIndex with the stored display info and also
            // applies width, caption, pinning, summary and the required marking.
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo fci =
                    this.GARRERIAMain.GridManager.GetDisplayInfo(this.Name, this.DataObject.TableName, column.FieldName);
                column.VisibleIndex = fci.VisibleIndex;
                column.Width = fci.Width;
                // Every column is made editable and filterable here, whatever the stored info
                // says.
                column.OptionsColumn.AllowEdit = true;
                column.OptionsFilter.AllowFilter = true;
                // Overtime columns get their caption from the HR_OVERTIME_TYPE_NAME table, the raw
                // field name as tooltip, and a SUM summary; a stored IsSum then sets the summary
                // again with the stored type.
                if (column.FieldName.StartsWith(PayrollColumnInfo.OVERTIME_BASE))
                {
                    column.Caption = Pr_OverTime_Column_Config.GetOvertimeColumnName(this.mHr_Time_Work.DataSet.Tables[HRMTableInfo.HR_OVERTIME_TYPE_NAME], column.FieldName);
                    column.ToolTip = column.FieldName;
                    this.grid.SetSummary(column, "SUM");
                }
                else
                {
                    column.Caption = fci.DisplayName;
                }

                // A stored FixColumn pins the column to the left; otherwise it scrolls with the
                // grid.
                column.Fixed = fci.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (fci.IsSum)
                {
                    this.grid.SetSummary(column, fci.SumType);
                }
                // Only columns that implement IRequire take the stored required flag; required
                // ones get the SystemColors.Info cell background.
                IRequire irequire = column as IRequire;
                if (irequire != null)
                {
                    irequire.Require = fci.Require;
                    if (irequire.Require)
                    {
                        column.AppearanceCell.BackColor = SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao languages switch the grid font; every other language keeps the
            // default font.
            if (this.GARRERIAMain.Language == Language.JP)
            {
                this.grid.SetFont("ＭＳ ゴシック");
            }

            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                this.grid.SetFont("Phetsarath OT");
            }
        }

        /// <summary>
        /// 根據表格的資料型態取的的表格維護視窗類別。
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Maintenance-form lookup is delegated to GetTypeDic.GetTypeList by table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// On the first call (f_ID still 1) focus is moved to the first root node before the base
        /// handler runs; later calls go straight to the base handler. Both branches record the
        /// RelTreeListIdField value of the node passed in, then bump the counter.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            if (this.f_ID > 1)
            {
                base.FocusedNodeChanged(node);
                // The record is cast to DataRowView because the tree is bound to a DataTable in
                // BindTreeList.
                this.mFocusedNodeValue = ((DataRowView)this.treeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
            }
            else
            {
                if (this.treeList.Nodes.Count > 0)
                {
                    this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                }
                base.FocusedNodeChanged(node);
                this.mFocusedNodeValue = ((DataRowView)this.treeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
            }
            this.f_ID++;
        }

        /// <summary>
        /// Wraps every header caption; headers of fields starting with OVERTIME_ turn blue,
        /// DAYOFF_QTY and COMPENSATION turn red, and DAYOFF_HOURS_QTY turns orange, all in bold.
        /// Any exception is swallowed so that header painting carries on.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    if (e.Column.FieldName.StartsWith("OVERTIME_"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        // A new bold Font is built from the current header font on each paint.
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == DataInfo.DAYOFF_QTY)
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == DataInfo.DAYOFF_HOURS_QTY)
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == DataInfo.COMPENSATION)
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            {
            }
        }

        public override void SetTextFooter()
        {
            base.SetTextFooter();
            // The toolbar is hidden after the base footer setup; this form's actions come from the
            // top-panel buttons and the grid context menu.
            this.ToolBar.Visible = false;
        }

        #endregion

        #region 事件與函數

        private void InitCombobox(DateTime daystart, DateTime dayend)
        {
            // Loads the report periods, clears the selection, then selects the first period that
            // covers the whole range.
            ArrayList periods = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            tmpComboReportPeriod.Set(periods);
            // Clearing first means a range that no period covers leaves the combo blank instead of
            // keeping an earlier selection.
            tmpComboReportPeriod.ComboBox.SelectedIndex = -1;
            for (int i = 0; i < tmpComboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)tmpComboReportPeriod.ComboBox.Properties.Items[i];
                // A period matches only if it starts on or before daystart and ends on or after
                // dayend; for a range from the 5th to the 20th, a period from the 1st to the month
                // end matches, but one ending on the 15th does not.
                if (period.DayStart <= daystart && period.DayEnd >= dayend)
                {
                    tmpComboReportPeriod.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        private void InitEmployeeInfo()
        {
            // The picker's text length comes from the EMPLOYEE_ID field info, and its list comes
            // from the EMPLOYEE_LIST table in the data object's DataSet.
            this.txtEmployee_ID.SetTextLength(this.DataObject.GetFieldInfo(DataInfo.EMPLOYEE_ID));
            this.txtEmployee_ID.Set(GARRERIAMain, this.DataObject.DataSet, HRMTableInfo.EMPLOYEE_LIST, ListType.GRID, true);

            // A passed employee is preset in the picker before UpdateInfo is called; an empty one
            // leaves the picker blank.
            if (mEmployee_ID.Length > 0)
            {
                this.txtEmployee_ID.txtID.EditValue = mEmployee_ID;
            }

            this.txtEmployee_ID.UpdateInfo();

            // Each status item pairs a code with a localized caption; the codes are the cases of
            // the status filter switch, and L has no case there, so choosing it leaves the current
            // filter in place.
            List<ItemCombobox> errResultItems = new List<ItemCombobox>();
            errResultItems.Add(new ItemCombobox("A", this.GARRERIAMain.ResourceManager.GetLocalizedText("Normal", "正常")));
            errResultItems.Add(new ItemCombobox("B", this.GARRERIAMain.ResourceManager.GetLocalizedText("Lack", "欠勤")));
            errResultItems.Add(new ItemCombobox("W", this.GARRERIAMain.ResourceManager.GetLocalizedText("Absence", "未打卡")));
            errResultItems.Add(new ItemCombobox("L", this.GARRERIAMain.ResourceManager.GetLocalizedText("Late", "遅刻")));
            errResultItems.Add(new ItemCombobox("ES", this.GARRERIAMain.ResourceManager.GetLocalizedText("Left_Early", "早退")));
            errResultItems.Add(new ItemCombobox("F", this.GARRERIAMain.ResourceManager.GetLocalizedText("Forgot_to_Clock", "打卡忘れ")));
            errResultItems.Add(new ItemCombobox("VA", this.GARRERIAMain.ResourceManager.GetLocalizedText("Missed_Attendance_Leave_Employee", "欠勤（休暇勤怠漏れ）")));
            errResultItems.Add(new ItemCombobox("O", this.GARRERIAMain.ResourceManager.GetLocalizedText("OT", "残業")));
            this.ckbErrResult.Set(errResultItems, "valuemember", 0, 0);
        }

        /// <summary>
        /// Colours data rows only; negative row handles such as group or filter rows are skipped.
        /// </summary>
        private void RowCellStyled(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= GlobalVariables.NUM0)
                {
                    switch (e.Column.FieldName)
                    {
                        case DataInfo.DAYOFF_TYPE:
                            {
                                // Rows.Find looks up Hr_Dayoff_Tmp by its primary key using the
                                // cell's text; no matching row or an empty COLOR leaves the
                                // default background.
                                DataRow dr = this.mHr_Time_Work.DataSet.Tables[DataInfo.Hr_Dayoff_Tmp].Rows.Find(e.CellValue.ToString());
                                if (dr != null)
                                {
                                    if (dr[DataInfo.COLOR].ToString() != string.Empty)
                                    {
                                        // The stored COLOR text is converted with
                                        // Functions.String2Color.
                                        e.Appearance.BackColor = Functions.String2Color(dr[DataInfo.COLOR] as string);
                                    }
                                }
                                break;
                            }
                        case DataInfo.DAYOFF_SHIFT:
                            {
                                DataRow dr = this.mHr_Time_Work.DataSet.Tables[DataInfo.Hr_Dayoff_Tmp].Rows.Find(e.CellValue.ToString());
                                if (dr != null)
                                {
                                    if (dr[DataInfo.COLOR].ToString() != string.Empty)
                                    {
                                        e.Appearance.BackColor = Functions.String2Color(dr[DataInfo.COLOR] as string);
                                    }
                                }
                                break;
                            }
                        case DataInfo.DAYOFF_PAID:
                            {
                                DataRow dr = this.mHr_Time_Work.DataSet.Tables[DataInfo.Hr_Dayoff_Tmp].Rows.Find(e.CellValue.ToString());
                                if (dr != null)
                                {
                                    if (dr[DataInfo.COLOR].ToString() != string.Empty)
                                    {
                                        e.Appearance.BackColor = Functions.String2Color(dr[DataInfo.COLOR] as string);
                                    }
                                }
                                break;
                            }
                        case DataInfo.MAKEUP_YN:
                            {
                                // A checked flag is stored as 1, which equals CheckState.Checked.
                                // Empty (DBNull) cells are skipped, so they stay
                                // unflagged.
                                if (!(e.CellValue is DBNull) && Convert.ToInt16(e.CellValue) == (int)CheckState.Checked)
                                {
                                    e.Appearance.BackColor = Color.Red;
                                }
                                break;
                            }
                        case DataInfo.OVERTIME_YN:
                            {
                                if (!(e.CellValue is DBNull) && Convert.ToInt16(e.CellValue) == (int)CheckState.Checked)
                                {
                                    e.Appearance.BackColor = Color.Red;
                                }
                                break;
                            }
                        case DataInfo.ERR_RESULT:
                            {
                                // An ERR_RESULT of W, in any letter case, is painted with the
                                // colour "#ff0000".
                                if (e.CellValue.ToString().ToUpper() == "W")
                                {
                                    e.Appearance.BackColor = Functions.String2Color("#ff0000");
                                }
                                break;
                            }
                        default:
                            {
                                // Any column whose field name ends with OVER_RESULT_QTY, prefixed
                                // variants included, turns red when its value is non-zero; DBNull
                                // cells are skipped.
                                if (e.Column.FieldName.EndsWith(DataInfo.OVER_RESULT_QTY))
                                {
                                    if (!(e.CellValue is DBNull) && Convert.ToDecimal(e.CellValue) != 0)
                                    {
                                        e.Appearance.BackColor = Color.Red;
                                    }
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions during painting go to ExceptionManager instead of breaking the grid's
                // drawing.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// 檢查，輸入表格內容后，數據無誤方可保存。
        /// </summary>
        /// <param name="gridview"></param>
        /// <param name="e"></param>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Writes the edited value into the focused row during validation, commits the binding
            // edit, then ends the data object's edit.
            try
            {
                BaseEdit editor = gridview.ActiveEditor;
                // Only DateEdit editors that are not LookUpEdits and carry a Tag take this early
                // write; the write below runs for every editor type.
                if (gridview.ActiveEditor as LookUpEdit == null)
                {
                    if (gridview.ActiveEditor as DateEdit != null)
                    {
                        if (editor != null)
                        {
                            if (editor.Tag != null)
                            {
                                if (gridview.FocusedColumn != null)
                                {
                                    if (gridview.FocusedRowHandle >= GlobalVariables.NUM0)
                                    {
                                        GridColumn column = gridview.FocusedColumn;
                                        int rowIndex = gridview.FocusedRowHandle;
                                        this.grid.SetValue(rowIndex, column.FieldName, e.Value);
                                        this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                                        string colFieldName = column.FieldName.ToUpper();
                                    }
                                }
                            }
                        }
                    }
                }

                GridColumn col = gridview.FocusedColumn;
                int index = gridview.FocusedRowHandle;
                // This assumes a focused column. Without one, col is null and the resulting
                // exception is not a GARRERIAException, so this catch does not handle it.
                this.grid.SetValue(index, col.FieldName, e.Value);
                // EndCurrentEdit pushes the value into the DataRow first; mHr_Time_Work.EndEdit
                // then runs the data object's own end-of-edit step.
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                this.mHr_Time_Work.EndEdit();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ticPopulaScreening_Click(object sender, EventArgs e)
        {
            // The range is updated only when both date boxes hold a value; otherwise the previous
            // range is kept and still used for the reload.
            try
            {
                if (txtDayStart.DateTime.EditValue != null)
                {
                    if (txtDayStart.DateTime.EditValue != DBNull.Value)
                    {
                        if (txtDayEnd.DateTime.EditValue != null)
                        {
                            if (txtDayEnd.DateTime.EditValue != DBNull.Value)
                            {
                                this.reportOptionTwo = Convert.ToDateTime(txtDayStart.DateTime.EditValue);
                                this.reportPeriodDate = Convert.ToDateTime(txtDayEnd.DateTime.EditValue);
                            }
                        }
                    }
                }
                // Loads directly through the data object, with the picker's ID trimmed; this path
                // does not set Tmp_Type.
                this.mHr_Time_Work.LoadDataWithEmployee(this.txtEmployee_ID.txtID.EditValue.ToString().Trim(), reportOptionTwo, reportPeriodDate, "");
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, is shown to the user.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void LookUpEdit_Comebox_String_EditValueChanged(object sender, EventArgs e)
        {
            // Each case clears every column filter first so filters never stack, sets the new
            // filter, then refreshes summaries; codes without a case leave the grid unchanged.
            string comboText = ckbErrResult.ComboBox.EditValue.ToString();
            switch (comboText)
            {
                case "A":
                    this.grid.ViewGrid.ClearColumnsFilter();
                    this.grid.ViewGrid.UpdateSummary();
                    break;
                case "B":
                    this.grid.ViewGrid.ClearColumnsFilter();
                    // A row passes when COMPENSATION plus DAYOFF_HOURS_QTY exceeds 0; for example
                    // 0 and 1.5 passes, while 0 and 0 does not.
                    this.grid.ViewGrid.Columns[DataInfo.COMPENSATION].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", "(COMPENSATION + DAYOFF_HOURS_QTY) > 0");
                    this.grid.ViewGrid.UpdateSummary();
                    break;
                case "F":
                    this.grid.ViewGrid.ClearColumnsFilter();
                    // The filter sits on the DAYOFF_TYPE column, but its expression tests
                    // ERR_RESULT against the ID returned by GetID_IS_FORGET.
                    var column = this.grid.ViewGrid.Columns[DataInfo.DAYOFF_TYPE];
                    var condition = ColumnFilterType.Custom;
                    string filterValue = "";
                    var fingerMessage = new string[]
                    {
                        "ERR_RESULT = '",
                        this.mHr_Time_Work.GetID_IS_FORGET(),
                        "' or ERR_RESULT = '",
                        this.mHr_Time_Work.GetID_IS_FORGET(),
                        "'"
                    };
                    column.FilterInfo = new ColumnFilterInfo(condition, filterValue, string.Concat(fingerMessage));
                    this.grid.ViewGrid.UpdateSummary();
                    break;
                case "VA":
                    this.grid.ViewGrid.ClearColumnsFilter();
                    var noMarkColumn = this.grid.ViewGrid.Columns[DataInfo.DAYOFF_TYPE];
                    var noMarkCondition = ColumnFilterType.Custom;
                    string noMarkValue = "";
                    // A row passes when ERR_RESULT equals the GETID_ISUNKNOW ID, or when it equals
                    // the GetID_IS_FORGET ID and the inner not-equal clause also holds.
                    var noFingerMessage = new string[]
                    {
                        "ERR_RESULT = '",
                        this.mHr_Time_Work.GETID_ISUNKNOW(),
                        "' or (ERR_RESULT = '",
                        this.mHr_Time_Work.GetID_IS_FORGET(),
                        "' and (ERR_RESULT != '",
                        this.mHr_Time_Work.GETID_ISUNKNOW(),
                        "' or ERR_RESULT != '",
                        this.mHr_Time_Work.GetID_IS_FORGET(),
                        "'))"
                    };
                    noMarkColumn.FilterInfo = new ColumnFilterInfo(noMarkCondition, noMarkValue, string.Concat(noFingerMessage));
                    this.grid.ViewGrid.UpdateSummary();
                    break;
                case "ES":
                    this.grid.ViewGrid.ClearColumnsFilter();
                    var mixedColumn = this.grid.ViewGrid.Columns[DataInfo.DAYOFF_TYPE];
                    var mixedCondition = ColumnFilterType.Custom;
                    string mixedValue = "";
                    // ERR_RESULT is compared with one text joining the two IDs with a comma; IDs X
                    // and Y give the literal 'X,Y'.
                    var mixedMessage = new string[]
                    {
                        "ERR_RESULT = '",
                        this.mHr_Time_Work.GETID_ISUNKNOW(),
                        ",",
                        this.mHr_Time_Work.GetID_IS_FORGET(),
                        "' or ERR_RESULT = '",
                        this.mHr_Time_Work.GETID_ISUNKNOW(),
                        ",",
                        this.mHr_Time_Work.GetID_IS_FORGET(),
                        "'"
                    };
                    mixedColumn.FilterInfo = new ColumnFilterInfo(mixedCondition, mixedValue, string.Concat(mixedMessage));
                    this.grid.ViewGrid.UpdateSummary();
                    break;
                case "O":
                    this.grid.ViewGrid.ClearColumnsFilter();
                    // Keeps only rows with MAKEUP_YN equal to 1, the same checked value that
                    // RowCellStyled paints red.
                    this.grid.ViewGrid.Columns[DataInfo.MAKEUP_YN].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, "", "[MAKEUP_YN] = 1");
                    this.grid.ViewGrid.UpdateSummary();
                    break;
                case "W":
                    this.grid.ViewGrid.ClearColumnsFilter();
                    // Filters the whole view on NOTE endings; in these LIKE patterns % matches any
                    // run of characters and _ any single character, so '%_L' matches any note of
                    // two or more characters ending in L.
                    this.grid.ViewGrid.ActiveFilterString = "NOTE like '%_L' or NOTE like '%Fixed_OT' or NOTE like '%_B' or NOTE like '%_B2' or NOTE like '%_VA1' or NOTE like '%_VA2' or NOTE like '%Fixed_OT2'";
                    this.grid.ViewGrid.UpdateSummary();
                    break;
            }
        }

        private void tlbButton_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm frm = null;
            // Locked data only shows a message; the scripts are not run.
            if (mHr_Time_Work.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("This_data_has_been_lock", "このデータはもうロックします。"));
                return;
            }
            try
            {
                // A wait dialog is shown while the scripts run, and a stopwatch times the run for
                // the result message.
                frm = new DevExpress.Utils.WaitDialogForm("時間勘定を作成", this.GARRERIAMain.ResourceManager.GetLocalizedText("Please_Wait", "お待ちください。"), new
                        System.Drawing.Size(450, 50));

                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                string ErrorMsg = string.Empty;

                // Run_SQL_Scripts reports success through its return value and fills ErrorMsg by
                // reference for the failure message.
                bool success = mHr_Time_Work.Run_SQL_Scripts(string.Empty, ref ErrorMsg);

                // The wait dialog is closed before either message box appears.
                frm.Hide();
                frm.Dispose();
                sw.Stop();
                if (success)
                {
                    // Elapsed time is formatted as hh:mm:ss; a run of 95 seconds shows 00:01:35.
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(MessageInfo.OPERATION_SUCCESS, "建立完成。")
                                                  + "\r" + "作成時間：" + sw.Elapsed.ToString("hh\\:mm\\:ss"));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Caption_Error", "誤った")
                                                  + "时间转换过程中显示错误！！！！" + ErrorMsg);
                }
            }
            catch (Exception ex)
            {
                frm.Hide();
                frm.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Caption_Error", "誤った") + "时间转换过程中显示错误！！！！" + ex.Message);

                // After the message, the exception is also passed to ExceptionManager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region 快捷菜单

        /// <summary>
        /// Reads the focused row's values first, then dispatches on the clicked menu item's Name as
        /// set in InitializeComponent; items whose Name matches no branch do nothing.
        /// </summary>
        private void tstItem_Click(object sender, EventArgs e)
        {
            try
            {
                string cellvalue = string.Empty;
                int FocusedID = 0;
                string FocusedDayoffPaid = string.Empty, FocusedDayoffType = string.Empty, FocusedDayoffShift = string.Empty, FocusedShiftCode = string.Empty;
                DateTime FocusedWorkday = DateTime.Today;
                string col = this.grid.CurrentColumnName;
                bool isEdit = this.grid.ViewGrid.Columns[col].OptionsColumn.AllowEdit;
                int currFocusedRowHandle = this.grid.ViewGrid.FocusedRowHandle;
                // Values are read only for a data row; otherwise cellvalue stays empty and the
                // handler returns at the next check.
                if (this.grid.ViewGrid.FocusedRowHandle >= GlobalVariables.NUM0)
                {
                    FocusedWorkday = Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.WORKING_DAY));
                    FocusedDayoffType = this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.DAYOFF_TYPE).ToString();
                    FocusedDayoffShift = this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.DAYOFF_SHIFT).ToString();
                    FocusedDayoffPaid = this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.DAYOFF_PAID).ToString();
                    FocusedID = Convert.ToInt32(this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.ID));
                    cellvalue = this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.EMPLOYEE_ID).ToString();
                    string FocusedEmployeeName = this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.EMPLOYEE_NAME).ToString();
                    FocusedShiftCode = this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.SHIFT_DISPLAY_CODE).ToString();
                }
                // Without an employee on the focused row, no menu item acts.
                if (cellvalue == string.Empty) return;
                string btnname = ((ToolStripMenuItem)sender).Name;
                // Compensation item (tsmCompensation): opens the compensation form only when at
                // least one of the three day-off values is empty, and calls New_Row before showing
                // it.
                if (btnname == "新規作成")
                {
                    if (FocusedDayoffType == string.Empty || FocusedDayoffShift == string.Empty || FocusedDayoffPaid == string.Empty)
                    {
                        FrmHr_Compensation_Day_EditList frm = new FrmHr_Compensation_Day_EditList(GARRERIAMain, cellvalue, FocusedWorkday, this.reportOptionTwo, this.reportPeriodDate) { mEmployee_Name = this.grid.ViewGrid.GetFocusedRowCellValue(DataInfo.EMPLOYEE_NAME).ToString() };
                        frm.New_Row();
                        frm.Owner = GlobalVariables.MdiParent;
                        frm.ShowDialog();
                    }
                }
                else if (btnname == "新規作成2")
                {
                    if (cellvalue != string.Empty)
                    {
                        // Leave item (tsmLeave): opens the leave form for the focused employee
                        // with the working day as both start and end, and restores the grid's row
                        // focus when the form returns Yes.
                        FrmHr_Employee_Leave_New_By_Employee frm = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, FocusedWorkday, FocusedWorkday, cellvalue, "", false) { MdiParent = GlobalVariables.MdiParent };
                        if (frm.ShowDialog() == DialogResult.Yes)
                        {
                            this.grid.ViewGrid.FocusedRowHandle = currFocusedRowHandle;
                        }
                    }
                }
                else if (btnname == "新規2")
                {
                    // Shift item (tsmShift): needs one empty day-off value and a positive row ID;
                    // the date sent to the shift form is the WORKING_DAY of the first SHIFT_TABLE
                    // row with the same display code, or the focused working day if none matches.
                    if (FocusedDayoffType == string.Empty || FocusedDayoffShift == string.Empty || FocusedDayoffPaid == string.Empty)
                    {
                        if (FocusedID > 0)
                        {
                            DateTime mDayoff_Day = FocusedWorkday;
                            foreach (DataRow dr in mHr_Time_Work.DataSet.Tables[HRMTableInfo.SHIFT_TABLE].Rows)
                            {
                                if (dr[DataInfo.SHIFT_DISPLAY_CODE].ToString() == FocusedShiftCode)
                                {
                                    mDayoff_Day = Convert.ToDateTime(dr["WORKING_DAY"]);
                                    break;
                                }
                            }

                            FrmHr_Shift_V2_EditDetail frm = new FrmHr_Shift_V2_EditDetail(this.GARRERIAMain, null, true, true, FocusedShiftCode, mDayoff_Day, string.Empty) { Owner = GlobalVariables.MdiParent };
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                this.grid.ViewGrid.FocusedRowHandle = currFocusedRowHandle;
                            }
                        }
                    }
                }
                else if (btnname == "フレーム登録")
                {
                    // Frame item: opens FrmHr_Frames_Time_Work_EditList modally, without passing
                    // any row data.
                    DialogResult DR = new FrmHr_Frames_Time_Work_EditList(GARRERIAMain) { Owner = GlobalVariables.MdiParent }.ShowDialog();
                }
                else if (btnname == "ロック中")
                {
                    // Batch-edit item (tsmBatchEdit): acts only while the data is unlocked, a data
                    // row is focused and at least one row is selected.
                    if (!mHr_Time_Work.Is_lock)
                    {
                        if (this.grid.ViewGrid.FocusedRowHandle >= GlobalVariables.NUM0)
                        {
                            int[] aRowHandle = this.grid.ViewGrid.GetSelectedRows();
                            if (aRowHandle.Length != 0)
                            {
                                string foremployeeid = this.grid.ViewGrid.GetRowCellValue(this.grid.ViewGrid.FocusedRowHandle, DataInfo.ID).ToString();
                                ArrayList arrAction = new ArrayList();
                                // The loop is bounded by SelectedRowsCount, and negative handles
                                // such as group rows are skipped, so arrAction holds only
                                // DataRows.
                                for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (aRowHandle[i] >= 0)
                                    {
                                        arrAction.Add(this.grid.ViewGrid.GetDataRow(aRowHandle[i]));
                                    }
                                }
                                // Clock and approval time columns go through the time dialog and
                                // need the check-in/out permission. Any GARRERIAException from the
                                // permission check ends the handler silently, because the outer
                                // catch is empty.
                                if (col == DataInfo.APPROVE_IN_AT || col == DataInfo.APPROVE_OUT_AT || col == DataInfo.CLOCK_IN_AT || col == DataInfo.CLOCK_OUT_AT)
                                {
                                    this.GARRERIAMain.SecurityManager.CheckSecurity(
                                        GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);
                                    #region Add Value Checkin or Checkout
                                    // The dialog returns a time, a text, minute bounds for adding
                                    // and subtracting, and a flag choosing between clearing and
                                    // setting the time.
                                    FrmAdd_Value_TimeCheck frm =
                                        new FrmAdd_Value_TimeCheck(GARRERIAMain);
                                    frm.ShowDialog();
                                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                                    {
                                        string CheckinOut = string.Empty;
                                        try
                                        {
                                            DateTime value_time =
                                                Convert.ToDateTime(frm.value_time);
                                            string value_text = frm.value_text;
                                            int num_add = frm.num_add;
                                            int num_sub = frm.num_sub;
                                            string ShiftCode_OfRow = string.Empty;
                                            // Clear mode strips the time part of the current
                                            // column in every collected row.
                                            if (frm.isDeleteTime)
                                            {
                                                for (int i = 0; i < arrAction.Count; i++)
                                                {
                                                    DataRow dr = (DataRow)arrAction[i];
                                                    int id = Convert.ToInt32(dr[DataInfo.ID]);
                                                    // CheckinOut is set to employee ID plus working day
                                                    // before the conversions, so an error message names
                                                    // the row that failed.
                                                    CheckinOut = dr[DataInfo.EMPLOYEE_ID].ToString() + dr[DataInfo.WORKING_DAY].ToString();

                                                    DateTime est = Convert.ToDateTime(dr[col]);
                                                    // Values already at midnight are skipped; any other
                                                    // value is cut to its date, so 08:45 becomes 00:00
                                                    // on the same day.
                                                    if (est.Hour == GlobalVariables.NUM0 && est.Minute == GlobalVariables.NUM0)
                                                    {
                                                        continue;
                                                    }
                                                    dr[col] = est.Date;
                                                }
                                            }
                                            else
                                            {
                                                // A single Random serves the whole loop, so
                                                // successive rows draw different minute offsets.
                                                Random rand = new Random();
                                                for (int i = 0; i < arrAction.Count; i++)
                                                {
                                                    DataRow dr = (DataRow)arrAction[i];
                                                    // Rows without a shift display code are left
                                                    // unchanged.
                                                    if (dr[DataInfo.SHIFT_DISPLAY_CODE] != null)
                                                    {
                                                        if (dr[DataInfo.SHIFT_DISPLAY_CODE].ToString().Length > GlobalVariables.NUM0)
                                                        {
                                                            int id = Convert.ToInt32(dr[DataInfo.ID]);
                                                            ShiftCode_OfRow = dr[DataInfo.SHIFT_DISPLAY_CODE].ToString();
                                                            DateTime workdate = Convert.ToDateTime(dr[DataInfo.WORKING_DAY]);
                                                            // For these three columns a night-shift flag on the
                                                            // row's shift moves the date to the next day; the
                                                            // flag field name is IS_SHIFT_NIGHT plus col with
                                                            // any CHECKOUT removed, so a field ABC_CHECKOUT
                                                            // would read IS_SHIFT_NIGHTABC_.
                                                            if (col == DataInfo.APPROVE_OUT_AT || col == DataInfo.CLOCK_IN_AT || col == DataInfo.CLOCK_OUT_AT)
                                                            {
                                                                if (Convert.ToBoolean(Hr_Shift_V2.GetShiftRow_3(this.mHr_Time_Work.DataSet.Tables[HRMTableInfo.SHIFT_TABLE], ShiftCode_OfRow)["IS_SHIFT_NIGHT" + col.Replace("CHECKOUT", "")]))
                                                                {
                                                                    workdate = workdate.AddDays(GlobalVariables.NUM1);
                                                                }
                                                            }
                                                            // Keeps the dialog's hour and minute on the row's
                                                            // date, or on the next day, with seconds set to 0.
                                                            value_time = new DateTime(workdate.Year, workdate.Month, workdate.Day, value_time.Hour, value_time.Minute, 0);
                                                            // The offset is drawn from -num_sub up to but not
                                                            // including num_add; with 5 and 10 it falls between
                                                            // -5 and 9 minutes, and if -num_sub exceeds num_add
                                                            // Random.Next throws and the inner catch shows the
                                                            // error.
                                                            int mnum = rand.Next(-num_sub, num_add);
                                                            DateTime datetimeadu = value_time.AddMinutes(mnum);
                                                            // The cell is written only when it is empty or holds
                                                            // a different time, so an equal value is left
                                                            // untouched.
                                                            if (dr[col] == DBNull.Value || datetimeadu.CompareTo(Convert.ToDateTime(dr[col])) != GlobalVariables.NUM0)
                                                                dr[col] = datetimeadu;
                                                        }
                                                    }
                                                }
                                            }
                                            // One success message is shown after all rows, not one
                                            // per row.
                                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageInfo.OPERATION_SUCCESS));
                                        }
                                        catch (Exception ex)
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("Caption_Error") + ex.Message + CheckinOut);
                                        }
                                    }
                                    #endregion
                                }
                                else if (isEdit)
                                {
                                    // Other editable columns receive the single value from
                                    // FrmAdd_Value_Column in every collected row; BeginUpdate and
                                    // EndUpdate, the latter kept in finally, let the grid repaint
                                    // once even if a write fails.
                                    GridColumn column = (DevExpress.XtraGrid.Columns.GridColumn)this.grid.ViewGrid.Columns[col];
                                    FrmAdd_Value_Column frmadd_column = new FrmAdd_Value_Column(this.GARRERIAMain, column);
                                    DialogResult DR = frmadd_column.ShowDialog();
                                    if (frmadd_column.DialogResult == System.Windows.Forms.DialogResult.OK)
                                    {
                                        try
                                        {
                                            this.grid.ViewGrid.BeginUpdate();
                                            for (int i = 0; i < arrAction.Count; i++)
                                            {
                                                DataRow dr = (DataRow)arrAction[i];
                                                dr[col] = frmadd_column.value;
                                            }
                                        }
                                        finally
                                        {
                                            this.grid.ViewGrid.EndUpdate();
                                        }
                                    }
                                }
                                else
                                {
                                    // Columns that do not allow editing only get an error message.
                                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("This_Column_Not_Allow_Edit", "No tiến hành sửa đổi trên hệ thống"));
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        #endregion

        #region 表格編輯時發生的事件函數

        /// <summary>
        /// Lookup handler of the employee picker: runs the lookup, and only when the value changed
        /// commits the pending edit on the data object's table binding.
        /// </summary>
        private void BeginEditGridCell(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException and other exceptions alike go to ExceptionManager.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void tmpComboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Copies the chosen period into the date boxes and the range fields without
                // reloading; rows load when the search button is clicked.
                ReportPeriod period = (ReportPeriod)tmpComboReportPeriod.ComboBox.SelectedItem;
                txtDayStart.DateTime.EditValue = period.DayStart;
                txtDayEnd.DateTime.EditValue = period.DayEnd;
                this.reportOptionTwo = period.DayStart;
                this.reportPeriodDate = period.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the context menu, before the base form
            // disposes.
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
        /// Designer layout: places the top-panel controls and wires btnSearch to the search
        /// handler, btnCreate to the script run, ckbErrResult to the status filter, and every menu
        /// item to tstItem_Click, whose branches match the Names assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_Tmp_Month_EditList));
            this.tmpComboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtEmployee_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLeave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenu4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMenu5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCompensation = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMenu7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShift = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmBatchEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ckbErrResult = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnCreate = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 60);
            this.groupGrid.Size = new System.Drawing.Size(1184, 471);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Size = new System.Drawing.Size(1184, 30);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 471);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnCreate);
            this.groupTop.Controls.Add(this.txtDayEnd);
            this.groupTop.Controls.Add(this.txtDayStart);
            this.groupTop.Controls.Add(this.garreriaButton1);
            this.groupTop.Controls.Add(this.tmpComboReportPeriod);
            this.groupTop.Controls.Add(this.ckbErrResult);
            this.groupTop.Controls.Add(this.txtEmployee_ID);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Size = new System.Drawing.Size(1184, 60);
            // 
            // tmpComboReportPeriod
            // 
            this.tmpComboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.tmpComboReportPeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tmpComboReportPeriod.HelpText = "";
            this.tmpComboReportPeriod.LabelText = "期間";
            this.tmpComboReportPeriod.Location = new System.Drawing.Point(5, 5);
            this.tmpComboReportPeriod.Name = "tmpComboReportPeriod";
            this.tmpComboReportPeriod.Size = new System.Drawing.Size(250, 21);
            this.tmpComboReportPeriod.TabIndex = 0;
            this.tmpComboReportPeriod.Text = "期間";
            this.tmpComboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.tmpComboReportPeriod_ComboChange);
            // 
            // txtEmployee_ID
            // 
            this.txtEmployee_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_ID.DisplayName = "";
            this.txtEmployee_ID.HelpText = "";
            this.txtEmployee_ID.IsChanged = false;
            this.txtEmployee_ID.LabelText = "従業員";
            this.txtEmployee_ID.Location = new System.Drawing.Point(5, 32);
            this.txtEmployee_ID.Name = "txtEmployee_ID";
            this.txtEmployee_ID.Size = new System.Drawing.Size(435, 21);
            this.txtEmployee_ID.TabIndex = 4;
            this.txtEmployee_ID.Text = "従業員";
            this.txtEmployee_ID.TextIDLength = 100;
            this.txtEmployee_ID.TextNameLength = 230;
            this.txtEmployee_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.BeginEditGridCell);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSearch.Location = new System.Drawing.Point(700, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(30, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Click += new System.EventHandler(this.ticPopulaScreening_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmMenu1,
            this.tssSeparator1,
            this.tsmLeave,
            this.tsmMenu3,
            this.tsmMenu4,
            this.tsmMenu5,
            this.tsmCompensation,
            this.tssSeparator2,
            this.tsmMenu7,
            this.tsmShift,
            this.tssSeparator3,
            this.tsmBatchEdit});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(200, 220);
            // 
            // tsmMenu1
            // 
            this.tsmMenu1.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenu1.Image")));
            this.tsmMenu1.Name = "tsmMenu1";
            this.tsmMenu1.Size = new System.Drawing.Size(199, 22);
            this.tsmMenu1.Text = "tsmMenu1";
            this.tsmMenu1.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tssSeparator1
            // 
            this.tssSeparator1.Name = "tssSeparator1";
            this.tssSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // tsmLeave
            // 
            this.tsmLeave.Image = ((System.Drawing.Image)(resources.GetObject("tsmLeave.Image")));
            this.tsmLeave.Name = "新規作成2";
            this.tsmLeave.Size = new System.Drawing.Size(199, 22);
            this.tsmLeave.Text = "新規作成2";
            this.tsmLeave.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tsmMenu3
            // 
            this.tsmMenu3.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenu3.Image")));
            this.tsmMenu3.Name = "tsmMenu3";
            this.tsmMenu3.Size = new System.Drawing.Size(199, 22);
            this.tsmMenu3.Text = "tsmMenu3";
            this.tsmMenu3.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tsmMenu4
            // 
            this.tsmMenu4.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenu4.Image")));
            this.tsmMenu4.Name = "tsmMenu4";
            this.tsmMenu4.Size = new System.Drawing.Size(199, 22);
            this.tsmMenu4.Text = "tsmMenu4";
            this.tsmMenu4.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tsmMenu5
            // 
            this.tsmMenu5.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenu5.Image")));
            this.tsmMenu5.Name = "tsmMenu5";
            this.tsmMenu5.Size = new System.Drawing.Size(199, 22);
            this.tsmMenu5.Text = "tsmMenu5";
            this.tsmMenu5.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tsmCompensation
            // 
            this.tsmCompensation.Image = ((System.Drawing.Image)(resources.GetObject("tsmCompensation.Image")));
            this.tsmCompensation.Name = "新規作成";
            this.tsmCompensation.Size = new System.Drawing.Size(199, 22);
            this.tsmCompensation.Text = "新規作成";
            this.tsmCompensation.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tssSeparator2
            // 
            this.tssSeparator2.Name = "tssSeparator2";
            this.tssSeparator2.Size = new System.Drawing.Size(196, 6);
            // 
            // tsmMenu7
            // 
            this.tsmMenu7.Image = ((System.Drawing.Image)(resources.GetObject("tsmMenu7.Image")));
            this.tsmMenu7.Name = "tsmMenu7";
            this.tsmMenu7.Size = new System.Drawing.Size(199, 22);
            this.tsmMenu7.Text = "tsmMenu7";
            this.tsmMenu7.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tsmShift
            // 
            this.tsmShift.Image = ((System.Drawing.Image)(resources.GetObject("tsmShift.Image")));
            this.tsmShift.Name = "新規2";
            this.tsmShift.Size = new System.Drawing.Size(199, 22);
            this.tsmShift.Text = "新規2";
            this.tsmShift.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // tssSeparator3
            // 
            this.tssSeparator3.Name = "tssSeparator3";
            this.tssSeparator3.Size = new System.Drawing.Size(196, 6);
            // 
            // tsmBatchEdit
            // 
            this.tsmBatchEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsmBatchEdit.Image")));
            this.tsmBatchEdit.Name = "ロック中";
            this.tsmBatchEdit.Size = new System.Drawing.Size(199, 22);
            this.tsmBatchEdit.Text = "ロック中";
            this.tsmBatchEdit.Click += new System.EventHandler(this.tstItem_Click);
            // 
            // ckbErrResult
            // 
            this.ckbErrResult.BackColor = System.Drawing.Color.Transparent;
            this.ckbErrResult.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ckbErrResult.HelpText = "";
            this.ckbErrResult.IsChanged = false;
            this.ckbErrResult.LabelText = "出勤ステータス";
            this.ckbErrResult.Location = new System.Drawing.Point(445, 32);
            this.ckbErrResult.Name = "ckbErrResult";
            this.ckbErrResult.Size = new System.Drawing.Size(250, 21);
            this.ckbErrResult.TabIndex = 5;
            this.ckbErrResult.Text = "出勤ステータス";
            this.toolTipController.SetTitle(this.ckbErrResult, "出勤ステータス");
            this.toolTipController.SetToolTip(this.ckbErrResult, "出勤ステータス");
            this.ckbErrResult.ComboChange += new System.EventHandler(this.LookUpEdit_Comebox_String_EditValueChanged);
            // 
            // txtDayStart
            // 
            this.txtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = false;
            this.txtDayStart.LabelLength = 80;
            this.txtDayStart.LabelText = "開始日";
            this.txtDayStart.Location = new System.Drawing.Point(260, 5);
            this.txtDayStart.Name = "txtDayStart";
            this.txtDayStart.Size = new System.Drawing.Size(215, 21);
            this.txtDayStart.TabIndex = 1;
            this.txtDayStart.Text = "開始日";
            // 
            // txtDayEnd
            // 
            this.txtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = false;
            this.txtDayEnd.LabelLength = 80;
            this.txtDayEnd.LabelText = "終了日";
            this.txtDayEnd.Location = new System.Drawing.Point(480, 5);
            this.txtDayEnd.Name = "txtDayEnd";
            this.txtDayEnd.Size = new System.Drawing.Size(215, 21);
            this.txtDayEnd.TabIndex = 2;
            this.txtDayEnd.Text = "終了日";
            // 
            // btnCreate
            // 
            this.btnCreate.HelpText = "";
            this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
            this.btnCreate.Location = new System.Drawing.Point(740, 4);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 49);
            this.btnCreate.TabIndex = 6;
            this.btnCreate.Text = "作成";
            this.btnCreate.ToolTip = "時間勘定を作成";
            this.btnCreate.Click += new System.EventHandler(this.tlbButton_Click);
            // 
            // FrmHr_Time_Work_Tmp_Month_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Name = "FrmHr_Time_Work_Tmp_Month_EditList";
            this.Text = "FrmHr_Time_Work_Tmp_Month_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
