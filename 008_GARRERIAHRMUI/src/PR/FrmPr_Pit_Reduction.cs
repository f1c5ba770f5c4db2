/*
 * Shows a department tree next to an editable grid of per-employee deduction rows, and filters
 * those rows by a chosen report period. The full constructor creates the data object, binds the
 * tree and the grid, focuses the first department and fills the two filter combos. The order
 * matters, because later steps read what earlier steps built. Choosing a tree node records the
 * department and group IDs. Editing lookup cells runs a chain in which each choice clears the
 * cells that depend on it. The period combo sets dayStart and dayEnd, and the filter-mode combo
 * turns those dates into a grid filter string.
 */
namespace GARRERIA.HRMUI.PR
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.HRMUI.Systems;
    using GARRERIA.ShareBusiness.HR;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraGrid.Columns;

    /// <summary>
    /// Extends the list-edit base form with the data object, the tree and grid bindings, lookup
    /// handling and the period filter. The grid, tree, toolbar and layout handling come from the
    /// base form.
    /// </summary>
    public class FrmPr_Pit_Reduction : FrmDataEditList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Typed alias of the base DataObject, assigned in LoadData when the data object is first
        /// created; the lookup, district and commune code reads the data set through it.
        /// </summary>
        private Pr_Pit_Reduction pr_Pit_Reduction = null;
        /// <summary>
        /// Filter-mode combo. Its values are BEFORE_THIS_MONTH, THIS_MONTH and UNTIL_THIS_MONTH,
        /// added in SetControls and matched by FilterDayByMonthOld.
        /// </summary>
        private GARRERIAComboCom fillWage_Month = null;
        /// <summary>
        /// Report-period combo, filled with ReportPeriod items by FillReportPeriod. Its change
        /// handler recomputes dayStart and dayEnd.
        /// </summary>
        private GARRERIASingleComboCom fillReport = null;
        private ContextMenuStrip contextMenu = null;
        private ToolStripMenuItem tsmIedit = null;
        private ToolStripSeparator toolStripSeparator1 = null;
        #region[Declaration]       
        private string strDepartment_Group_ID = string.Empty;
        private string strDepartment_Sub_ID = string.Empty;
        private string strEmployee_ID = string.Empty;
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        /// <summary>
        /// Filled from every row of the DISTRICT table in LoadData.
        /// </summary>
        private List<ItemCombobox> itemDistrict;
        private List<ItemCombobox> itemCommunes;
        private string strDepartment_ID = string.Empty;
        #endregion
        /// <summary>
        /// Builds only the controls: no data object is created and no tree or grid is bound.
        /// </summary>
        public FrmPr_Pit_Reduction()
        {
            InitializeComponent();
        }

        public FrmPr_Pit_Reduction(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            strDepartment_Group_ID = string.Empty;
            strDepartment_Sub_ID = string.Empty;
            strEmployee_ID = string.Empty;
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            strDepartment_ID = string.Empty;
            // The tree node key, the grid row key and the parent key must be set before binding,
            // because FocusedNodeChanged and the EMPLOYEE_ID lookup read these field names.
            RelTreeListIdField = "DEPARTMENT_SUB_ID";
            RelGridIdField = "DEPARTMENT_SUB_ID";
            ParentRelGridIdField = "DEPARTMENT_GROUP_ID";
            InitializeComponent();
            // The period combo is filled before any data is loaded.
            this.FillReportPeriod();
            this.ShowTreeList = true;
            this.LoadData();
            this.BindTreeList();
            this.ShowTextFooter = true;
            base.ConfigGrid();
            this.ConfigTreeList();
            // Attaches the menu holding the Edit item. Its click runs grid_Load.
            grid.ContextMenuStrip = contextMenu;
            this.ShowContextMenu = true;
            this.ShowTextFooter = true;
            // Focuses the first department node, which requires BindTreeList to have produced at
            // least one node. Focusing also runs FocusedNodeChanged, which records the department
            // and group IDs.
            this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            base.LoadLayout();
            // Fills the filter-mode combo last, after the grid exists, so the filter it drives has
            // columns to act on.
            this.SetControls();
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
        }
        #region[Load]
        /// <summary>
        /// Hides the toolbar's config item and makes four key or name columns read-only. Indexing
        /// Columns by name depends on BindGrid having created those columns first.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.grid.ViewGrid.Columns["EMPLOYEE_NAME"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DEPARTMENT_SUB_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DEPARTMENT_GROUP_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["IN_TAX_AUTHORITIES_CODE"].OptionsColumn.AllowEdit = false;
            this.ClearFilter = false;

        }

        private void FilterDay()
        {
        }

        /// <summary>
        /// Click handler of the Edit context-menu item, despite its name. It does nothing when no
        /// grid row is focused (handle below zero). Any exception, including a null PRESENTER_ID
        /// cell, is shown to the user as a message instead of propagating.
        /// </summary>
        private void grid_Load(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }

                int rowHandle = grid.ViewGrid.FocusedRowHandle;
                string fieldName = grid.CurrentColumnName;
                bool isEdit = grid.ViewGrid.Columns[fieldName].OptionsColumn.AllowEdit;
                string str = grid.ViewGrid.GetFocusedRowCellValue("PRESENTER_ID").ToString();
                // The sender is cast to ToolStripMenuItem, so this handler is only usable from
                // menu items; only the item named tsmIedit opens the quick-add form.
                if (((ToolStripMenuItem)sender).Name == "tsmIedit")
                {
                    this.ShowAdd_Fast();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void BindTreeList()
        {
            // Builds the hierarchy from the DEPARTMENT_SUB table, keyed by DEPARTMENT_SUB_ID and
            // parented by DEPARTMENT_GROUP_ID, and shows the ID, group and name columns.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["DEPARTMENT_SUB"], "DEPARTMENT_SUB_ID", "DEPARTMENT_GROUP_ID");
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_SUB_ID"), true);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_GROUP_ID"), true);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_SUB_NAME"), true);
            this.treeList.BindData();
        }

        /// <summary>
        /// Records which department is selected. Only GARRERIAException is handled here; other
        /// exceptions, such as a failed cast of the node's record, propagate to the caller.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {

            try
            {
                // Both IDs are cleared first, so that if the base call or the record lookup
                // throws, they stay empty rather than keep the previous node's values.
                strDepartment_Sub_ID = string.Empty;
                strDepartment_Group_ID = string.Empty;
                base.FocusedNodeChanged(node);
                strDepartment_Sub_ID = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                strDepartment_Group_ID = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the current row count, for example wide enough
                // for a three-digit number when the grid shows 120 rows.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lists every DISTRICT row, using DISTRICT_ID as both value and display text. The province
        /// argument does not narrow the result.
        /// </summary>
        public List<ItemCombobox> GetDataDistrict(string province_id)
        {
            List<ItemCombobox> items = new List<ItemCombobox>();
            foreach (DataRow row in this.pr_Pit_Reduction.DataSet.Tables["DISTRICT"].Rows)
            {
                items.Add(new ItemCombobox(row["DISTRICT_ID"].ToString(), row["DISTRICT_ID"].ToString()));
            }
            return items;
        }

        /// <summary>
        /// Lists every COMMUNES row, using COMMUNES_ID as both value and display text, with no
        /// filtering by district.
        /// </summary>
        public List<ItemCombobox> GetDataCommnunes(string district_id)
        {
            List<ItemCombobox> items = new List<ItemCombobox>();
            foreach (DataRow row in this.pr_Pit_Reduction.DataSet.Tables["COMMUNES"].Rows)
            {
                items.Add(new ItemCombobox(row["COMMUNES_ID"].ToString(), row["COMMUNES_ID"].ToString()));
            }
            return items;
        }

        /// <summary>
        /// Defines each grid column's editor type from the data object's field info, then binds.
        /// Date-time columns take their format from the GRID_FORMAT_DATE_TIME system variable,
        /// except the two maternity-related date columns, which use a fixed day/month/year format.
        /// </summary>
        public override void BindGrid()
        {
            int itemCount = Convert.ToInt32(this.GARRERIAMain.SystemVars["ROW_COUNT_LIST_VALUE"]);

            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PRESENTER_ID"), 0);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_NAME"), true, false);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PRESENTER_NAME"), true);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("DATE_WORK_LAST"), this.GARRERIAMain.SystemVars["GRID_FORMAT_DATE_TIME"].ToString());
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_DEDUCTION_VALUE_OTHER"), 0);

            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SEX_NAME"), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("JOB_TITLE_NAME"), this.DataObject.DataSet.Tables["JOB_TITLE"], "JOB_TITLE_ID", "JOB_TITLE_NAME", ComboComType.NameOnly, true);
            
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DATE_WORK_FIRST"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("TEXT_HEALTH"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TEXT_HEALTH_ROUND"), true, 
                false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("LABOUR_TYPES_ID"), this.DataObject.DataSet.Tables["LABOUR_TYPES"], "LABOUR_TYPES_ID", "LABOUR_TYPES_ID", ComboComType.NameOnly, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMMENCED_LEAVE"), true, false);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("COMMENCED_LEAVE_DAY"), this.GARRERIAMain.SystemVars["GRID_FORMAT_DATE_TIME"].ToString());
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REASONS_COMMENCED_LEAVE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("STOPPED_LEAVE_CASE"), true, false);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("STOPPED_LEAVE_DAY"), this.GARRERIAMain.SystemVars["GRID_FORMAT_DATE_TIME"].ToString());
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REASONS_STOPPED_LEAVE"), true, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("DECISION_NUMBER"), this.DataObject.DataSet.Tables["DECISION_NUMBER"], "DECISION_NUMBER", "DECISION_NUMBER", ComboComType.NameOnly, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_SUB_ID"), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("IN_TAX_AUTHORITIES_CODE"), true, true);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_SUB_NAME"), true, 
                true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_GROUP_ID"), true,
                true);

            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_BURDEN"));
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("START_BABY_COMING_DAY"), "dd/MM/yyyy");
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_MATERNITY_LEAVE"));
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("MATERNITY_LEAVE_DAY"), "dd/MM/yyyy");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MATERNITY_LEAVE_DAY_MONTH"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("INCOME_AFTER_MATERNITY"), true, false);
            // This column draws its choices from the DECISION_NUMBER table, the same source as the
            // DECISION_NUMBER column above.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SALARY_GRADE_ID"), this.DataObject.DataSet.Tables["DECISION_NUMBER"], "DECISION_NUMBER", "DECISION_NUMBER", ComboComType.NameOnly, true);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("SALARY_GRADE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_SALARY_GRADE_NAME"), true, true);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("SALARY_GRADE_NAME"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_JOB_TITLE_NAME"), true, true);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("JOB_TITLE_ID"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LABOUR_TYPE_ID"), true, true);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("SALARY_RATIO"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_DEDUCTION_VALUE"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_DEDUCTION_VALUE_SELF"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_DEDUCTION_VALUE_DEPENDENT"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("PR_DEDUCTION_AMOUNT"), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DEDUCTION_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DEDUCTION_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TAX_CODE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("IDENTITY_NUMBER"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("RELATIONSHIP_NAME"), true, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("FIRST_TAX_DATE"),"","");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("REFUND_SESSION"),"","");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DECISION_DATE"),"","");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("MONTH_YEAR_FILTER"), "","");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DEDUCTION_END_DATE"),"","");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOB_TERM_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_EDUCATION_GRADE_NAME"), true, false);
            
            this.grid.BindData();
            this.FilterDay();
        }

        /// <summary>
        /// Handles a lookup edit in a grid cell by switching on the upper-cased column name. The
        /// salary cases form a cascade, from grade to grade name to job title to labour type, and a
        /// change at one level blanks the levels below it. Every exception is passed to the
        /// exception manager, so a failed lookup never escapes to the grid.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Captured before the lookup runs, so that later cases can tell whether the lookup
                // changed the cell.
                object currentValue = gr.GetValue(nrow, ncol);
                string fieldName = ncol.FieldName.ToUpper();
                string curEmployeeID;
                string lstEmployeeID;

                switch (fieldName)
                {
                    
                    case "EMPLOYEE_ID":

                        // Despite its name, this holds the focused tree node's DEPARTMENT_SUB_ID.
                        // The employee list is therefore limited to that department, which
                        // requires a node to be focused.
                        curEmployeeID = this.treeList.FocusedNode.GetValue(this.RelTreeListIdField).ToString();
                        lstEmployeeID = Hr_Employee_Infor.GetList_Employee_ID(this.GARRERIAMain, curEmployeeID);

                        // The filter text is an IN clause built from the ID list returned above.
                        // Employee_ID_Change then receives the edited data row together with the
                        // department ID.
                        bool process1 = ProcessLookupColumn(gr, textbox, "EMPLOYEE_NAME", string.Format("EMPLOYEE_ID in {0}", lstEmployeeID), nrow, ncol, null, null);
                        this.pr_Pit_Reduction.Employee_ID_Change(gr.ViewGrid.GetDataRow(nrow), curEmployeeID);
                    

                        break;
                    
                    case "PRESENTER_NAME":

                        // Single quotes are doubled before the value is embedded in the filter
                        // string, so a value such as O'Neil becomes O''Neil and the quoted literal
                        // stays intact.
                        string str = this.grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                        // The two seven-name arrays are passed position by position, so each entry
                        // in the first array lines up with the entry at the same index in the
                        // second.
                        bool process2 = ProcessLookupColumn(this.grid, textbox, "PRESENTER_ID", string.Format("PRESENTER_NAME = '{0}'", str.Replace("'", "''")), nrow, ncol, new string[] { "PRESENTER_NAME", "DATE_WORK_LAST", "PR_DEDUCTION_VALUE_OTHER", "SEX_NAME", "JOB_TITLE_NAME", "COMMENCED_LEAVE", "STOPPED_LEAVE_CASE" }, new string[] { "PRESENTER_NAME", "DATE_WORK_LAST", "PR_DEDUCTION_VALUE_OTHER", "SEX_NAME", "JOB_TITLE_NAME", "HR_EDUCATION_GRADE_NAME", "DECISION_NUMBER" });
                        this.pr_Pit_Reduction.Contact_Name_Change(this.grid.ViewGrid.GetFocusedRowCellValue("PRESENTER_ID"));
                        break;
                    case "DATE_WORK_FIRST":
                        // Nothing is checked until an end date exists, whether the cell is null or
                        // DBNull.
                        if ((this.grid.ViewGrid.GetFocusedRowCellValue("DATE_WORK_LAST") == null) || (this.grid.ViewGrid.GetFocusedRowCellValue("DATE_WORK_LAST") == System.DBNull.Value))
                        {
                            break;
                        }

                        DateTime dtWorkLast = Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue("DATE_WORK_LAST"));

                        // A start date strictly earlier than the end date is accepted. For
                        // example, a start of 1 May with an end of 10 May breaks out here.
                        if (Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue("DATE_WORK_FIRST")).CompareTo(dtWorkLast) < 0)
                        {
                            break;
                        }

                        // Otherwise the start date is forced to the end date. A start of 12 May
                        // against an end of 10 May becomes 10 May, and equal dates also reach this
                        // step. The error message is shown after the value is corrected.
                        this.grid.SetValue(nrow, "DATE_WORK_FIRST", dtWorkLast);

                        GARRERIAMessageBox.ShowErrorMessage("Ngày bắt đầu làm phải bé hơn ngày kết thúc làm..");
                        break;
                    case "SALARY_GRADE":
                        bool process4 = ProcessLookupColumn(gr, textbox, "SALARY_GRADE_NAME", "", nrow, ncol, new string[] { "HR_SALARY_GRADE_NAME" }, new string[] { "HR_SALARY_GRADE_NAME" });

                        // If the cell still holds the value read before the lookup, the dependent
                        // cells are kept. Otherwise the grade name, job title and labour type
                        // cells are blanked so they cannot refer to the old grade.
                        if (this.grid.GetValue(nrow, ncol) == currentValue)
                        {
                            break;
                        }

                        this.grid.SetValue(nrow, "SALARY_GRADE_NAME", "");
                        this.grid.SetValue(nrow, "JOB_TITLE_ID", "");
                        this.grid.SetValue(nrow, "HR_JOB_TITLE_NAME", "");
                        this.grid.SetValue(nrow, "LABOUR_TYPE_ID", "");
                        break;
                    case "SALARY_GRADE_NAME":
                        // A grade name cannot be looked up until a grade is present; blank or
                        // whitespace-only grades stop here.
                        if (this.grid.GetValue(nrow, "SALARY_GRADE").ToString().Trim() == string.Empty)
                        {
                            break;
                        }

                        // Loads a localized DISTRICT table keyed by JOB_TITLE_ID, restricted to
                        // rows whose SALARY_GRADE equals the row's grade, with quotes doubled as
                        // in the presenter case.
                        DataTable dtDistrict = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataObject.DataSet, "DISTRICT", "JOB_TITLE_ID", string.Format("SALARY_GRADE = '{0}'", this.grid.GetValue(nrow, "SALARY_GRADE")?.ToString()?.Replace("'", "''")));
                        bool process5 = ProcessLookupColumn(gr, textbox, "DISTRICT", "", nrow, ncol, new string[] { "HR_JOB_TITLE_NAME" }, new string[] { "DISTRICT_ID" });

                        // On a real change, only the two lower levels of the cascade, job title
                        // and labour type, are blanked.
                        if (this.grid.GetValue(nrow, ncol) == currentValue)
                        {
                            break;
                        }

                        this.grid.SetValue(nrow, "JOB_TITLE_ID", "");
                        this.grid.SetValue(nrow, "LABOUR_TYPE_ID", "");
                        break;
                    case "JOB_TITLE_ID":
                        // The job title lookup runs only when a grade name is present. It
                        // restricts COMMUNES rows to that name and pairs LABOUR_TYPE_ID with
                        // COMMUNES_ID.
                        if (this.grid.GetValue(nrow, "SALARY_GRADE_NAME").ToString().Trim() != string.Empty)
                        {
                            DataTable dtJob = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataObject.DataSet, "COMMUNES", "JOB_TITLE_ID", string.Format("JOB_TITLE_ID = '{0}'", this.grid.GetValue(nrow, "SALARY_GRADE_NAME")?.ToString()?.Replace("'", "''")));
                            bool process6 = ProcessLookupColumn(gr, textbox, "COMMUNES", string.Empty, nrow, ncol, new string[] { "LABOUR_TYPE_ID" }, new string[] { "COMMUNES_ID" });
                        }
                        break;
                    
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

        /// <summary>
        /// The first call, when no data object exists yet, only creates it and stores the typed
        /// alias; loading happens on a later call. On a later call, query parameters are set once,
        /// while FormName is still empty, and are not refreshed when the period changes afterwards.
        /// </summary>
        public override void LoadData()
        {
            if (base.DataObject == null)
            {
                base.DataObject = new Pr_Pit_Reduction(GARRERIAMain);
                pr_Pit_Reduction = (Pr_Pit_Reduction)this.DataObject;
            }
            else
            {
                if (this.pr_Pit_Reduction.FormName == string.Empty)
                {
                    this.pr_Pit_Reduction.FormName = this.Name;
                    this.pr_Pit_Reduction.ParaSQL = new Hashtable();
                    // The literal 01 is copied as is, so each bound becomes the first of its
                    // month, wrapped in single quotes for SQL. For 15 March 2024 the value is
                    // '01/03/2024', using the current culture's date separator.
                    this.pr_Pit_Reduction.ParaSQL.Add("@MONTH_YEAR_FILTER", "'" + dayStart.ToString("01/MM/yyyy") + "'");
                    this.pr_Pit_Reduction.ParaSQL.Add("@MONTH_YEAR_FILTER_END", "'" + dayEnd.ToString("01/MM/yyyy") + "'");
                }
                this.pr_Pit_Reduction.LoadData();
                // Refreshed after every load so the cached district and commune lists match the
                // data just read.
                this.itemDistrict = GetDataDistrict(string.Empty);
                this.itemCommunes = GetDataCommnunes(string.Empty);
            }
        }
        /// <summary>
        /// Selects index 0 first as a fallback. The search then starts at index 1 and stops at the
        /// first period whose start and end both fall in today's month number; the year is not
        /// compared.
        /// </summary>
        private void FillReportPeriod()
        {
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            this.fillReport.Set(periods);
            this.fillReport.ComboBox.SelectedIndex = 0;
            for (int i = 1; i < this.fillReport.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)this.fillReport.ComboBox.Properties.Items[i];
                if ((period.DayStart.Month == DateTime.Today.Month) && (period.DayEnd.Month == DateTime.Today.Month))
                {
                    this.fillReport.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Applies the grid filter for a filter-mode key. An empty key, or any key other than the
        /// three listed, leaves the current filter untouched. Each branch clears the column filters
        /// first and refreshes the footer summaries afterwards.
        /// </summary>
        private void FilterDayByMonthOld(string monthOfYear)
        {
            if (!string.IsNullOrEmpty(monthOfYear))
            {
                // BEFORE_THIS_MONTH only clears filters, so every loaded row is shown.
                if (monthOfYear == "BEFORE_THIS_MONTH")
                {
                    this.grid.ViewGrid.ClearColumnsFilter();
                    this.grid.ViewGrid.UpdateSummary();
                }
                else if (monthOfYear == "THIS_MONTH")
                {
                    this.grid.ViewGrid.ClearColumnsFilter();
                    // Inclusive range using invariant yyyy-MM-dd dates. With dayStart 29 Feb 2024
                    // and dayEnd 1 Mar 2024, rows dated 29 Feb through 1 Mar are kept.
                    this.grid.ViewGrid.ActiveFilterString = string.Format("[MONTH_YEAR_FILTER] >= #{0}# And [MONTH_YEAR_FILTER] <= #{1}#", dayStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), dayEnd.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    this.grid.ViewGrid.UpdateSummary();
                }
                else if (monthOfYear == "UNTIL_THIS_MONTH")
                {
                    this.grid.ViewGrid.ClearColumnsFilter();
                    // Keeps only rows whose MONTH_YEAR_FILTER exactly equals dayEnd, for example
                    // exactly 1 Mar 2024.
                    this.grid.ViewGrid.ActiveFilterString = string.Format("MONTH_YEAR_FILTER = #{0}#", dayEnd.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    this.grid.ViewGrid.UpdateSummary();
                }
                
            }
               
        }

        /// <summary>
        /// The item keys must match the strings tested in FilterDayByMonthOld. The second argument
        /// of each GetLocalizedText call is the fallback text used when no translation exists.
        /// </summary>
        public override void SetControls()
        {
            List<ItemCombobox> items = new List<ItemCombobox>();
            items.Add(new ItemCombobox("BEFORE_THIS_MONTH", this.GARRERIAMain.ResourceManager.GetLocalizedText("FRMPR_PIT_REDUCTION_BEFORE_THIS_MONTH", "All")));
            items.Add(new ItemCombobox("THIS_MONTH", this.GARRERIAMain.ResourceManager.GetLocalizedText("FRMPR_PIT_REDUCTION_THIS_MONTH", "In period")));
            items.Add(new ItemCombobox("UNTIL_THIS_MONTH", this.GARRERIAMain.ResourceManager.GetLocalizedText("FRMPR_PIT_REDUCTION_UNTIL_THIS_MONTH", "Up to period")));
            this.fillWage_Month.Set(items, "ID", 0, 0);
        }
        #endregion
        
        #region[Bussines]
        /// <summary>
        /// Maps a dictionary table name to its list form type through the shared UI lookup. The
        /// edit-detail form type comes from the same source, while the edit-list form type comes
        /// from the HRM systems lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Re-applies the grid filter with the newly selected mode, using the existing dayStart and
        /// dayEnd. No data is reloaded.
        /// </summary>
        private void fillWage_Month_EditValueChanged(object sender, EventArgs e)
        {
            string listMonth = this.fillWage_Month.ComboBox.EditValue.ToString();
            this.FilterDayByMonthOld(listMonth);
        }
        
        private void fillReport_ComboChange(object sender, ComboChangedEventArgs e)
        {
            
            ReportPeriod fillReportMonth = (ReportPeriod)this.fillReport.ComboBox.SelectedItem;
            // Goes to the first of the start month and then back one day, which gives the last day
            // of the previous month. The AddMonths(0) call leaves the date unchanged. For example,
            // a period starting 15 Mar 2024 gives 1 Mar 2024 and then 29 Feb 2024.
            this.dayStart = new DateTime(fillReportMonth.DayStart.Year, fillReportMonth.DayStart.Month, 1).AddMonths(0).AddDays(-1);
            // First day of the end month: a period ending 31 Mar 2024 gives 1 Mar 2024.
            this.dayEnd = new DateTime(fillReportMonth.DayEnd.Year, fillReportMonth.DayEnd.Month, 1);
            // The current filter mode is re-applied so the new dates take effect at once; only the
            // grid filter changes.
            string listMonth = this.fillWage_Month.ComboBox.EditValue.ToString();
            this.FilterDayByMonthOld(listMonth);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// releases its own resources.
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
        /// Creates the two filter combos and the context menu, and places the combos in the top
        /// panel. It wires fillWage_Month's change to the filter handler, fillReport's change to
        /// the period handler and the Edit item's click to grid_Load. The base form's panels are
        /// resized to a 1000 by 600 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Pit_Reduction));
            this.fillWage_Month = new GARRERIAComboCom();
            this.fillReport = new GARRERIASingleComboCom();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmIedit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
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
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(250, 60);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3);
            this.groupGrid.Size = new System.Drawing.Size(750, 500);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(3);
            this.groupBox.Size = new System.Drawing.Size(245, 500);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3);
            this.split.Size = new System.Drawing.Size(5, 500);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.fillReport);
            this.groupTop.Controls.Add(this.fillWage_Month);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3);
            this.groupTop.Size = new System.Drawing.Size(1000, 60);
            // 
            // fillWage_Month
            // 
            this.fillWage_Month.BackColor = System.Drawing.Color.Transparent;
            this.fillWage_Month.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fillWage_Month.HelpText = "";
            this.fillWage_Month.IsChanged = false;
            this.fillWage_Month.LabelLength = 100;
            this.fillWage_Month.LabelText = "Filter";
            this.fillWage_Month.Location = new System.Drawing.Point(320, 10);
            this.fillWage_Month.Margin = new System.Windows.Forms.Padding(3);
            this.fillWage_Month.Name = "fillWage_Month";
            this.fillWage_Month.Size = new System.Drawing.Size(300, 22);
            this.fillWage_Month.TabIndex = 1;
            this.fillWage_Month.Text = "Filter";
            this.toolTipController.SetTitle(this.fillWage_Month, "Filter");
            this.toolTipController.SetToolTip(this.fillWage_Month, "Choose how the rows are filtered by period");
            this.fillWage_Month.ComboChange += new System.EventHandler(this.fillWage_Month_EditValueChanged);
            // 
            // fillReport
            // 
            this.fillReport.BackColor = System.Drawing.Color.Transparent;
            this.fillReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillReport.HelpText = "";
            this.fillReport.LabelLength = 100;
            this.fillReport.LabelText = "Period";
            this.fillReport.Location = new System.Drawing.Point(10, 10);
            this.fillReport.Margin = new System.Windows.Forms.Padding(3);
            this.fillReport.Name = "fillReport";
            this.fillReport.Size = new System.Drawing.Size(300, 22);
            this.fillReport.TabIndex = 0;
            this.fillReport.Text = "Period";
            this.fillReport.ComboChange += new ComboChangedEventHandler(this.fillReport_ComboChange);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmIedit,
            this.toolStripSeparator1});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(120, 36);
            // 
            // tsmIedit
            // 
            this.tsmIedit.Image = ((System.Drawing.Image)(resources.GetObject("tsmIedit.Image")));
            this.tsmIedit.Name = "tsmIedit";
            this.tsmIedit.Size = new System.Drawing.Size(119, 26);
            this.tsmIedit.Text = "Edit";
            this.tsmIedit.Click += new System.EventHandler(this.grid_Load);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(116, 6);
            // 
            // FrmPr_Pit_Reduction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Name = "FrmPr_Pit_Reduction";
            this.Text = "FrmPr_Pit_Reduction";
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
