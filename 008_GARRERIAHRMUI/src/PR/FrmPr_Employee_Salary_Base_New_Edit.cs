/*
 * Windows Forms screen that lists employees' base-salary rows in an editable grid next to a tree
 * built from the other-list table, and inserts the chosen rows through the payroll business
 * object. The constructor sets everything up in order: it creates the business object, configures
 * the grid columns (currency columns take their decimal places from the system-variable table),
 * fills the filter combo and effective-date editor, restores the layout and applies the initial
 * sort. Cell edits pass through GridValidatingCell, which derives dates, copies contract details,
 * ticks the check column when target values differ, and hands converted-currency edits to the
 * business object's Check_Change. gridView_RowCellStyle colours converted-currency cells that
 * differ from their base column. The Insert button filters the grid to checked rows and calls
 * InsertSalary, and context-menu items bulk-edit the selected rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Controls;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Salary_Base_New_Edit : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same business object that the base class holds in DataObject. It
        /// is created on the first LoadData call, and every later data access in this form goes
        /// through it.
        /// </summary>
        private GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_New_Edit _dataObject;
        /// <summary>
        /// Permission row passed in by the caller. LayoutGrid reads its timekeeping job-type field
        /// to decide which columns to make visible.
        /// </summary>
        private DataRow _rowSecUser;
        private IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnInsertSalary;
        private ContextMenuStrip grdContextMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboType;
        private ToolStripMenuItem mnuAddEffect;
        private ToolStripMenuItem mnuProbation;
        private ToolStripMenuItem mnuAddValue;
        private GARRERIA.Base.Controls.GARRERIAButton btnDateEfective;
        private GARRERIA.Base.Controls.GARRERIADateCom dteDateEfective;
        /// <summary>
        /// Filter condition from the caller. LoadData copies it to the business object's Condittion
        /// before each reload.
        /// </summary>
        private string _condittion = string.Empty;
        /// <summary>
        /// Effective date sent to the business object. It starts as today, and ReloadData replaces
        /// it with the date editor's value.
        /// </summary>
        private DateTime _dateEffective = DateTime.Today;
        /// <summary>
        /// Default employee-status value read in LoadLayout(ftsmain). The branch column filter in
        /// LayoutGrid and the filter strings in the combo handler are built around it.
        /// </summary>
        private string _deptTimeKeeping = string.Empty;
        /// <summary>
        /// Timekeeping type from the caller. It is appended to the form name, sent to the business
        /// object, and passed to the print and import forms.
        /// </summary>
        private string _timeKeepingType = string.Empty;

        /// <summary>
        /// Parameterless constructor that only builds the controls. No data object, grid binding or
        /// layout is set up here, so the other members expect the full constructor to have run.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_Edit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Full constructor. The fields are assigned before InitializeComponent and before
        /// LoadData, because LoadData, LayoutGrid and the print and import paths read them.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_Edit(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool showdialog, string timeKeepingType, DataRow row_sec_user,string condittion)
            : base(ftsmain, showdialog)
        {
            _condittion = condittion;
            _rowSecUser = row_sec_user;
            _timeKeepingType = timeKeepingType;
            InitializeComponent();
            // The form name gets the timekeeping type appended. SaveLayout uses Name as the layout
            // key, and LoadData copies it into the business object's FormName, so each timekeeping
            // type keeps its own saved settings.
            this.Name = base.Name + MIRORIASystemVars.NAME_SEPARATOR + _timeKeepingType;
            // The tree and grid are related through the other-list id, and the parent relation
            // goes through the group id. These fields have to match the key columns that
            // BindTreeList passes to CreateTreeList.
            this.RelTreeListIdField = GARRERIA.HRMBusiness.SystemVars.FIELD_OTHER_ID;
            this.RelGridIdField = GARRERIA.HRMBusiness.SystemVars.FIELD_OTHER_ID;
            this.ParentRelGridIdField = GARRERIA.HRMBusiness.SystemVars.FIELD_GROUP_ID;
            this.ShowTextFooter = true;
            // On this first call _dataObject is still null, so LoadData only creates the business
            // object. BindGrid, which runs next, relies on that object's DataSet existing.
            LoadData();
            BindGrid();            
            ConfigGrid();
            SetControls();

            // load and saving user layout
            LoadLayout();

            // When the system setting for showing employees who have left is on, rows sort by
            // order number ascending and then by employee code descending, and the method returns
            // early. Otherwise only the code column is sorted, ascending.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVars.SHOW_OFF_EMPLOYEE_LEAVE_JOB].ToString()))
            {
                this.grid.ViewGrid.Columns[Pr_Employee_Salary_Base_New.FIELD_ORDER_NUMBER].SortOrder = ColumnSortOrder.Ascending;
                this.grid.ViewGrid.Columns[Hr_Employee.FIELD_CODE].SortOrder = ColumnSortOrder.Descending;
                return;
            }
            this.grid.ViewGrid.Columns[Hr_Employee.FIELD_CODE].SortOrder = ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// Binds a data source to the GridView.
        /// </summary>
        public void BindGrid()
        {
            // Any failure while configuring columns is shown as an error message and not rethrown.
            // In that case the grid may be left partly configured and without the RowCellStyle
            // handler.
            try
            {
                // The grid has to be created from the business object's dataset and table before
                // any Set*Column call, because every column setup looks up a field of that table.
                grid.CreateGrid(_dataObject.DataSet, _dataObject.DataTable, _dataObject.TableName);
                // The check column marks which rows the Insert button, PrintRecord and the
                // cell-style handler treat as selected.
                grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_CODE), false, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_STATUS), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_EMPLOYEE_CODE), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_END_WORKING_REASON), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_NAME), true, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_SEX), true, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_BIRTHDAY), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_DATE_FROM), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_DATE_TO), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_DATE_PRE), "", "");
                // Branch and department columns are combos that show the name from dictionary
                // tables already loaded into the same dataset, while the row keeps the code.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_BRANCH), DataObject.DataSet.Tables[MIRORIASystemVars.DM_HR_BRANCH],MIRORIASystemVars.FIELD_OTHER_NAME,Hr_Employee.FIELD_BRANCH, ComboComType.NameOnly, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_DATE_ASSIGN), "", "");
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_DEPARTMENT), DataObject.DataSet.Tables[Hr_Department.TABLE_NAME], Hr_Department.FIELD_NAME, Hr_Employee.FIELD_DEPARTMENT, ComboComType.NameOnly, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Timekeeping.FIELD_LOCK_DATE), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_DATE_SENIORITY), "", "");
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Contract_Type.FIELD_SALARY_NAME), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Contract_Type.FIELD_SALARY_KIND), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Other_List.FIELD_OTHER_ID), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Other_List.FIELD_GROUP_ID), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Other_List.FIELD_OTHER_NAME), true, false);
                // The rate-calculation flag is a combo over the yes/no table from the data
                // object's system variables, keyed by its code field.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_RATECAL), DataObject.DataSet.Tables[DataObject.SystemVars.TABLE_YESNO_AG], SystemVars.FIELD_CODE, Pr_Employee_Salary_Base_New.FIELD_RATECAL, ComboComType.NameOnly, false);

                // Order number, amount and maximum are shown as numbers with zero decimal places,
                // unlike the currency columns set up in the loop below.
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_ORDER_NUMBER), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_AMOUNT), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MAX), 0);
                grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_STEP), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Position.FIELD_NAME), true, false);
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_WORKING_DATE), MIRORIASystemVars.FORMAT_DATE_TIME);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_REMARK), false, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_DATE_START), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_DATE_RECRUIT), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_DATE_END), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_DATE_NEXT), "", "");
                // converence money_vn_unit_and money_for_unit
                DataRow rSalary_Unit = null;
                // Three decimal places is the fallback format. It is reset on every pass so that
                // one variable's setting does not carry over to the next.
                int nCurrencyFormat = 3;
                // Each row of the system-variable table names a salary column. That column and its
                // converted-currency twin, named with the CONVERT_CURRENCY suffix, both get the
                // same number format.
                foreach (DataRow r in DataObject.DataSet.Tables[SystemVars.SYSVAR].Rows)
                {
                    DataRowCollection salRows = DataObject.DataSet.Tables[SystemVars.SYSVAR].Rows;
                    object[] keyFindRow = new object[2];
                    // The lookup key is two parts: this row's value in the table's first
                    // primary-key column and its name text. DataRowCollection.Find needs the
                    // primary key to have exactly these two columns in this order.
                    keyFindRow[0] = r[DataObject.DataSet.Tables[SystemVars.SYSVAR].PrimaryKey[0]];
                    keyFindRow[1] = r[Entity.FIELD_NAME].ToString();
                    // When a row is found, its VAR_NOTE value becomes the decimal places.
                    // Otherwise the fallback of 3 is kept. For example, a note of 0 shows whole
                    // numbers and a note of 2 shows two decimals.
                    rSalary_Unit = salRows.Find(keyFindRow);
                    nCurrencyFormat = 3;
                    if (rSalary_Unit != null)
                    {
                        nCurrencyFormat = Convert.ToInt32(rSalary_Unit[MIRORIASystemVars.VAR_NOTE]);
                    }
                    
                    // Both the base column and its converted twin are formatted, so a pair always
                    // displays with the same precision.
                    grid.SetNumberColumn(DataObject.GetFieldInfo(r[Entity.FIELD_NAME].ToString()), nCurrencyFormat);
                    grid.SetNumberColumn(DataObject.GetFieldInfo(r[Entity.FIELD_NAME].ToString() + MIRORIASystemVars.CONVERT_CURRENCY), nCurrencyFormat);
                    // Some specific variable names also format a pair of unit money columns with
                    // the same decimals. Names outside this chain only affect their own two
                    // columns.
                    if (r[Entity.FIELD_NAME].ToString() == MIRORIASystemVars.VAR_SOURCE_MN)
                    {
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_VN), nCurrencyFormat);
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_FOR), nCurrencyFormat);
                    }
                    else if (r[Entity.FIELD_NAME].ToString() == MIRORIASystemVars.VAR_SOURCE_MD)
                    {
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_VD_UNIT), nCurrencyFormat);
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_FD_UNIT), nCurrencyFormat);
                    }
                    else if (r[Entity.FIELD_NAME].ToString() == MIRORIASystemVars.RATE_SV)
                    {

                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_VD_UNIT_RATE), nCurrencyFormat);
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_FD_UNIT_RATE), nCurrencyFormat);

                    }
                    else if (r[Entity.FIELD_NAME].ToString() == MIRORIASystemVars.VAR_SOURCE_HL)
                    {
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_VD_UNIT_HSPC), nCurrencyFormat);
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_FD_UNIT_HSPC), nCurrencyFormat);
                    }
                    else if (r[Entity.FIELD_NAME].ToString() == MIRORIASystemVars.VAR_SOURCE_LL)
                    {
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_VD_UNIT_SKNN), nCurrencyFormat);
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_FD_UNIT_SKNN), nCurrencyFormat);
                    }
                    else if (r[Entity.FIELD_NAME].ToString() == MIRORIASystemVars.VAR_SOURCE_ND)
                    {
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_VD_UNIT_DHDD), nCurrencyFormat);
                        grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_MONEY_FD_UNIT_DHDD), nCurrencyFormat);
                    }
                }

            
                // These flag columns are shown as check boxes. Changing the next-step flag in
                // GridValidatingCell clears the row's check column.
                grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_IS_LEADERSHIP)); 
                grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_IS_NEXT));
                grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_IS_PROBATION));
                grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_New.FIELD_IS_APPLY_CONTRACT_FACTOR));
                // The change-type columns use the change-type dictionary as a combo. The NEW_ and
                // TO_ column pairs that follow are compared in GridValidatingCell to decide
                // whether a row gets ticked.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TYPE), DataObject.DataSet.Tables[DataObject.SystemVars.TABLE_CHANGE_TYPE], Hr_Employee_Change.FIELD_TYPE_NAME, Hr_Employee_Change.FIELD_TYPE, ComboComType.NameOnly, false);

                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_BRANCH), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_BRANCH_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_DEPARTMENT), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_DEPARTMENT_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_CONTRACT_TYPE), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_CONTRACT_TYPE_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_POSITION), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_POSITION_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_HR_GROUP_SALARY), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_HR_GROUP_SALARY_NAME), false, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_START_WORKING_DATE), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_NEW_END_WORKING_DATE), "", "");
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_TYPE), DataObject.DataSet.Tables[DataObject.SystemVars.TABLE_CHANGE_TYPE], Hr_Employee_Change.FIELD_TYPE_NAME, Hr_Employee_Change.FIELD_TYPE, ComboComType.NameOnly, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_BRANCH), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_BRANCH_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_DEPARTMENT), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_DEPARTMENT_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_CONTRACT_TYPE), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_CONTRACT_TYPE_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_POSITION), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_POSITION_NAME), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_HR_GROUP_SALARY), false, false);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_HR_GROUP_SALARY_NAME), false, false);
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_START_WORKING_DATE), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Change.FIELD_TO_END_WORKING_DATE), "", "");

                // The contract-type and salary-group columns are only set up when the salary-type
                // table has rows. LoadLayout and GridTextBoxLookup use the same test, so these
                // three places have to stay in step.
                if (_dataObject.DataSet.Tables[Pr_Contract_Type.DM_SALARY_TYPE_FOR_SALARY].Rows.Count > 0)
                {
                    // The two dictionary tables have to be loaded into the dataset before the
                    // combo columns below bind to them. GridValidatingCell and GridTextBoxLookup
                    // also read them later.
                    _dataObject.LoadOtherDm(Dm_Contract_Type.DM_CONTRACT_TYPE_FOR_SALARY);
                    _dataObject.LoadOtherDm(Dm_Hr_Group_Salary.TABLE_NAME);                    
                    grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_OLD_CONTRACT_TYPE), DataObject.DataSet.Tables[Dm_Contract_Type.DM_CONTRACT_TYPE_FOR_SALARY], Hr_Employee.FIELD_OLD_GROUP_SALARY_NAME, Hr_Employee.FIELD_OLD_CONTRACT_TYPE, ComboComType.NameOnly, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_OLD_GROUP_SALARY_NAME), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_OLD_CONTRACT_TYPE_CODE), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_OLD_CONTRACT_TYPE_NAME), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_OLD_SALARY_CODE), true, false);
                    grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_OLD_GROUP_SALARY));
                    grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_CONTRACT_TYPE), DataObject.DataSet.Tables[Dm_Contract_Type.DM_CONTRACT_TYPE_FOR_SALARY], Hr_Employee.FIELD_OLD_GROUP_SALARY_NAME, Hr_Employee.FIELD_OLD_CONTRACT_TYPE, ComboComType.NameOnly, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_GROUP_SALARY_NAME), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_CONTRACT_TYPE_CODE), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_CONTRACT_TYPE_NAME), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_SALARY_CODE), true, false);
                    grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee.FIELD_GROUP_SALARY));
                }

                // Data is bound only after all columns are configured. The style handler is
                // attached afterwards, so every call to BindGrid adds one more subscription.
                grid.BindData();
                grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(gridView_RowCellStyle);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The form stays open with whatever grid
                // state was reached.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Binds a data source to the TreeList.
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the other-list table, with the other id as the node key and
            // the group id as the parent link. This matches the relation fields set in the
            // constructor.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Other_List.TABLE_NAME], Hr_Other_List.FIELD_OTHER_ID, Hr_Other_List.FIELD_GROUP_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Other_List.FIELD_OTHER_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Other_List.FIELD_GROUP_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Other_List.FIELD_OTHER_NAME), false);
            treeList.BindData();
        }

        /// <summary>
        /// Gets type of Dictionary Class Edit Class.
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Returns the edit-form type registered in the HRM dictionary lookup for the given
            // table name, for the base form to open.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Gets type of Dictionary Class ListControl.
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Returns the list-form type for the given dictionary table from the shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Header drawing hook. Headers wrap their text, and converted-currency headers, found by
        /// the CONVERT_CURRENCY suffix, are drawn blue and italic. Any drawing error is ignored.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName.EndsWith(MIRORIASystemVars.CONVERT_CURRENCY))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when a grid cell is validated. It first writes the new value into the row, then
        /// updates dependent fields of the same row according to which column changed.
        /// </summary>
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            try
            {
                // Negative handles are non-data rows such as the auto-filter row, and these are
                // left alone.
                int nRow = gridview.FocusedRowHandle;
                if (nRow < 0)
                    return;//đi ra ngoài
                GridColumn gCol = gridview.FocusedColumn;
                // The new value is stored and both the binding and the business object end their
                // edits before the switch. This lets the GetValue calls below see the edited value
                // and not the old one.
                grid.SetValue(nRow, gCol.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                _dataObject.EndEdit();
                // The field name is upper-cased before the switch, so a case only matches when its
                // field constant is upper-case text.
                switch (gCol.FieldName.ToUpper())
                {
                    // A change to the recruit date sets the next date to that date plus the row's
                    // month quantity. AddMonths clamps to the month's end, so the 31st plus one
                    // month gives the last day of the following month. An empty recruit date
                    // leaves the next date unchanged.
                    case Hr_Employee.FIELD_DATE_RECRUIT:
                        int nMonthQty = Convert.ToInt32(grid.GetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_MONTH_QTY));
                        if (Convert.IsDBNull(grid.GetValue(nRow, Hr_Employee.FIELD_DATE_RECRUIT)))
                            break;
                        DateTime dateRecurit = Convert.ToDateTime(grid.GetValue(nRow, Hr_Employee.FIELD_DATE_RECRUIT));
                        grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_DATE_NEXT, dateRecurit.AddMonths(nMonthQty));
                        break;
                    // A change to the next-month count re-derives the next date from the recruit
                    // date plus the typed number of months. Text that does not parse as an integer
                    // leaves the next date as it was.
                    case Pr_Employee_Salary_Base_New.FIELD_MONTH_NEXT:
                        int monthQty = 0;
                        if (!int.TryParse(Convert.ToString(e.Value), out monthQty))
                            break;
                        DateTime dateNow = Convert.ToDateTime(grid.GetValue(nRow, Hr_Employee.FIELD_DATE_RECRUIT));
                        grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_DATE_NEXT, dateNow.AddMonths(monthQty));
                        break;
                    // Picking a contract type looks up its salary-group name, contract code,
                    // contract name and salary code in the contract-type dictionary loaded by
                    // BindGrid, and writes all four into the row.
                    case Hr_Employee.FIELD_CONTRACT_TYPE:
                        string groupSalaryCode = string.Empty;
                        string contractTypeCode = string.Empty;
                        string contractTypeName = string.Empty;
                        string salaryCode = string.Empty;
                        groupSalaryCode = Dm_Group_Salary.Get_Group_Salary_Name(_dataObject.DataSet.Tables[Dm_Contract_Type.DM_CONTRACT_TYPE_FOR_SALARY], e.Value.ToString(), out contractTypeCode, out contractTypeName, out salaryCode);
                        grid.SetValue(nRow, Hr_Employee.FIELD_GROUP_SALARY_NAME, groupSalaryCode);
                        grid.SetValue(nRow, Hr_Employee.FIELD_CONTRACT_TYPE_CODE, contractTypeCode);
                        grid.SetValue(nRow, Hr_Employee.FIELD_CONTRACT_TYPE_NAME, contractTypeName);
                        grid.SetValue(nRow, Hr_Employee.FIELD_SALARY_CODE, salaryCode);
                        break;
                    // Each TO_ column below is compared as text with its NEW_ counterpart. When
                    // they differ, the row's check column is set to 1, which marks it for insert
                    // and print. Equal values leave the check column as it is.
                    case Hr_Employee_Change.FIELD_TO_BRANCH_NAME:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_BRANCH_NAME).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_BRANCH_NAME).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_DEPARTMENT:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_DEPARTMENT).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_DEPARTMENT).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_DEPARTMENT_NAME:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_DEPARTMENT_NAME).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_DEPARTMENT_NAME).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_CONTRACT_TYPE:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_CONTRACT_TYPE).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_CONTRACT_TYPE).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_CONTRACT_TYPE_NAME:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_CONTRACT_TYPE_NAME).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_CONTRACT_TYPE_NAME).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_POSITION:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_POSITION).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_POSITION).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_POSITION_NAME:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_POSITION_NAME).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_POSITION_NAME).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_HR_GROUP_SALARY:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_HR_GROUP_SALARY).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_HR_GROUP_SALARY).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                    case Hr_Employee_Change.FIELD_TO_HR_GROUP_SALARY_NAME:
                        if (grid.GetValue(nRow, Hr_Employee_Change.FIELD_TO_HR_GROUP_SALARY_NAME).ToString() != grid.GetValue(nRow, Hr_Employee_Change.FIELD_NEW_HR_GROUP_SALARY_NAME).ToString())
                            grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 1);
                        break;
                }


                // Edits to a converted-currency column are passed to the business object's
                // Check_Change for the whole row. An edit to the next-step flag clears the check
                // column instead.
                if (Check_Change(gCol.FieldName.ToUpper()))
                {
                    bool result = _dataObject.Check_Change(grid.ViewGrid.GetDataRow(nRow));
                }
                else if (gCol.FieldName.ToUpper() == Pr_Employee_Salary_Base_New.FIELD_IS_NEXT)
                    grid.SetValue(nRow, Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK, 0);


            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // Only the framework's own exception type is caught here and handed to the
                // exception manager. Other exceptions leave this method.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Creates the business object on the first call without loading data. Each later call
        /// pushes the form name, condition, timekeeping type and effective date into the business
        /// object and then reloads it.
        /// </summary>
        public override void LoadData()
        {
            // In the constructor _dataObject is null, so only this branch runs there. Fetching
            // with the current settings happens through later calls such as ReloadData.
            if (_dataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_New_Edit(GARRERIAMain, false);
                _dataObject = (GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_New_Edit)DataObject;
            }
            else
            {
                // The form name is only copied when the business object has none yet, so a name
                // set earlier is kept.
                if (_dataObject.FormName.Equals(string.Empty))
                    _dataObject.FormName = this.Name;
                _dataObject.Condittion = _condittion;
                _dataObject.TimeKeepingType = this._timeKeepingType;
                _dataObject.DateEffective = _dateEffective;
                _dataObject.LoadData();
            }
        }       
        /// <summary>
        /// Layout hook. It reads the default status value, builds and focuses the tree, sets grid
        /// options, attaches the context menu, and then lets the base class restore the saved
        /// layout before hiding the toolbar actions.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            try
            {
                // This value feeds the branch filter in LayoutGrid and the filters in the combo
                // handler. It has to be set before either of them runs.
                _deptTimeKeeping = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                base.ShowTreeList = true; 
                BindTreeList();               
                ConfigTreeList();
                // The first tree node is focused only when the tree has nodes. An empty other-list
                // table leaves no node focused.
                if (treeList.Nodes.Count > 0)
                {
                    int tmp = treeList.SetFocusedNode(treeList.Nodes[0]);
                }

                grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
                grid.ViewGrid.OptionsView.ShowGroupPanel = false;
         
                // The menu is attached before the base layout is restored. SaveLayout later reads
                // the separator check through grid.ContextMenuStrip, which is this same menu.
                grid.ContextMenuStrip = this.grdContextMenu;

                base.LoadLayout(ftsmain);

                base.ShowContextMenu = true;
                // Save, save-new, save-close, new, copy and delete are all hidden, so rows are
                // written only through the Insert button.
                base.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                base.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                base.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                base.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                base.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                base.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                // With salary types present, the contract-type and salary-group columns are shown
                // and made editable after the base layout is applied, which overrides whatever the
                // saved layout had for them.
                if (_dataObject.DataSet.Tables[Pr_Contract_Type.DM_SALARY_TYPE_FOR_SALARY].Rows.Count > 0)
                {
                    grid.ViewGrid.Columns[Hr_Employee.FIELD_CONTRACT_TYPE].Visible = true;
                    grid.ViewGrid.Columns[Hr_Employee.FIELD_CONTRACT_TYPE].OptionsColumn.AllowEdit = true;
                    grid.ViewGrid.Columns[Hr_Employee.FIELD_GROUP_SALARY].Visible = true;
                    grid.ViewGrid.Columns[Hr_Employee.FIELD_GROUP_SALARY].OptionsColumn.AllowEdit = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a list of the codes of checked rows and opens the print form with it. Nothing
        /// opens when the print action is disabled or no row is checked.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                string strEmployeeCode = string.Empty;
                try
                {
                    // Deleted rows are skipped because reading their fields throws. A conversion
                    // error on any row shows the exception text, and printing then goes ahead with
                    // the codes collected so far.
                    foreach (DataRow row in _dataObject.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // A row counts as checked when its CHECKCHECK value converts to 1.
                            if (Convert.ToInt16(row["CHECKCHECK"]) == 1)
                            {
                                // Each code is trimmed, wrapped in QUOTE and followed by
                                // QUOTE_SEPARATOR. Two checked rows A and B give QUOTE A
                                // QUOTE_SEPARATOR QUOTE B QUOTE_SEPARATOR.
                                strEmployeeCode = strEmployeeCode + MIRORIASystemVars.QUOTE + row["CODE"].ToString().Trim() + MIRORIASystemVars.QUOTE_SEPARATOR;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }
                if (strEmployeeCode.Length > 0)
                {
                    // The first character of the joined text is removed before the list is passed
                    // to the print form along with the timekeeping type.
                    strEmployeeCode = strEmployeeCode.Substring(1, strEmployeeCode.Length - 1);
                    DialogResult result = new FrmPr_Employee_Salary_Base_New_Print(GARRERIAMain, string.Empty, string.Empty, strEmployeeCode, _timeKeepingType).ShowDialog();
                }
            }
        }
        /// <summary>
        /// After the base layout is saved, each context-menu item's name, availability, width and
        /// image index are stored under this form's name and the list-code field. Separators are
        /// skipped.
        /// </summary>
        public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (grdContextMenu != null)
            {
                ToolStripItem el = null;
                for (int index = 0; index < grdContextMenu.Items.Count; index++)
                {
                    // The separator test reads grid.ContextMenuStrip while the item itself comes
                    // from grdContextMenu. This only works because LoadLayout assigned that same
                    // menu to the grid.
                    if (grid.ContextMenuStrip.Items[index] is ToolStripSeparator)
                        continue;
                    el = grdContextMenu.Items[index];
                    GARRERIAMain.GridManager.SaveColumnLayout(Name, Hr_Other_List_View.FIELD_LIST_CODE, el.Name, false, el.Available,
                                        el.Width, el.ImageIndex, 0, false, false,
                                        false, MIRORIASystemVars.POSITION_VN, string.Empty);
                }

            }
        }
        /// <summary>
        /// Sets the effective-date editor to the current effective date and fills the filter combo
        /// with three entries. The keys of these entries are the exact values compared in
        /// conTreeListType_SelectedIndexChanged.
        /// </summary>
        public override void SetControls()
        {
            dteDateEfective.DateTime.EditValue = _dateEffective;
            List<GARRERIA.Base.Classes.ItemCombobox> items = new List<GARRERIA.Base.Classes.ItemCombobox>();
            items.Add(new GARRERIA.Base.Classes.ItemCombobox(MIRORIASystemVars.FILTER_ALL, GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HR_ORILST_ID, MIRORIASystemVars.HR_ORILST_ID_EN)));
            items.Add(new GARRERIA.Base.Classes.ItemCombobox(Hr_Employee.FIELD_DEPARTMENT, GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HRHLSTGR_ID, MIRORIASystemVars.HRHLSTGR_ID_EN)));
            items.Add(new GARRERIA.Base.Classes.ItemCombobox(Hr_Other_List.FIELD_OTHER_ID, GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HR_ORILST_COM, MIRORIASystemVars.HR_ORILST_COM_EN)));
            // The combo starts on the first entry, the FILTER_ALL key, which means no filter.
            this.cboType.Set(items, MIRORIASystemVars.OTHER_LIST_KIND, 0, 0);
        }
      
        protected override GARRERIA.Base.Forms.ChangedStatus CheckChanged()
        {            
            return base.CheckChanged();
        }
        /// <summary>
        /// Runs after the base layout. Columns named in the user's job-type permission are made
        /// visible, converted-currency columns and the check column become read-only, and the
        /// branch column is filtered by the default status value.
        /// </summary>
        override protected void LayoutGrid()
        {
            base.LayoutGrid();
            // The permission row has to be set, which only the full constructor does. An empty
            // job-type text makes no extra column visible.
            string timekeepingJobType = _rowSecUser[Dm_Row_Permision_TimeKeeping.FIELD_TIMEKEEPING_JOB_TYPE].ToString();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

            foreach (GridColumn column in grid.ViewGrid.Columns)
            {
                // The currency suffix is removed before the test, so a converted column becomes
                // visible whenever its base name is in the job-type list. Columns are never hidden
                // here.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(column.Name.Replace(MIRORIASystemVars.CONVERT_CURRENCY, ""), timekeepingJobType))
                {
                    column.Visible = true;
                }
                // Converted-currency columns are read-only unless their name starts with the
                // unit-money prefix, and the check column is always read-only. Every other column
                // is editable, which overrides any restored setting.
                if ((column.FieldName.EndsWith(MIRORIASystemVars.CONVERT_CURRENCY) && !column.FieldName.StartsWith(MIRORIASystemVars.MONEY_VN_UNIT_AND_MONEY_FOR_UNIT)) || column.FieldName == Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK)
                {
                    column.OptionsColumn.AllowEdit = false;
                }
                else
                    column.OptionsColumn.AllowEdit = true;
            }
            // The branch column gets a custom filter built from the status prefix, the default
            // status value and a closing quote.
            grid.ViewGrid.Columns[Hr_Employee.FIELD_BRANCH].FilterInfo = new ColumnFilterInfo(MIRORIASystemVars.FILTER_STATUS_PREFIX + _deptTimeKeeping + MIRORIASystemVars.QUOTE, string.Empty, _deptTimeKeeping, ColumnFilterType.Custom);
        }
        #region Event

        /// <summary>
        /// Insert button handler. It narrows the grid to checked rows with a recruit date, confirms
        /// with the user, runs the expression calculation and then calls InsertSalary.
        /// </summary>
        private void btnInsertSalary_Click(object sender, EventArgs e)
        {
            // Both filters are applied before the confirmation, so the user sees exactly which
            // rows are affected, and the summary footer is refreshed to match.
            grid.ViewGrid.Columns[Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK].FilterInfo = new ColumnFilterInfo(MIRORIASystemVars.FILTER_CHECKED);
            grid.ViewGrid.Columns[Hr_Employee.FIELD_DATE_RECRUIT].FilterInfo = new ColumnFilterInfo(MIRORIASystemVars.FILTER_DATE_RECRUIT);
            grid.ViewGrid.UpdateSummary();
            if ((GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.FOMAT_IMAGE, MIRORIASystemVars.FOMAT_IMAGE_EN)) == DialogResult.Yes))
            {
                // The expression calculation runs before InsertSalary, so derived cell values are
                // current when the business object reads the table.
                ExpressionCalculation();
                string employeeList = string.Empty;
                int autoNumber = 0;
                string messageText = string.Empty;
                GARRERIAMain.WaitDialogShow("", "", 0, 0);
                // InsertSalary returns through refs the list of employees it did not calculate, a
                // counter and an error text. The wait dialog only covers this call.
                bool resultCheck = _dataObject.InsertSalary(ref employeeList, ref autoNumber, ref messageText);
                GARRERIAMain.WaitDialogHide();
                if (resultCheck)
                {
                    // On success with both a non-empty employee list and a positive counter, an
                    // info message is shown, followed by a yes/no prompt offering to print those
                    // employees. A positive counter with an empty list shows nothing.
                    if (employeeList.Length > 0 && autoNumber > 0)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HR_EMPLOYEE_NOT_CAL_SALARY, MIRORIASystemVars.HR_EMPLOYEE_NOT_CAL_SALARY_EN));
                        // The prompt is built from seven pieces: a localized path text, two fixed
                        // fragments around the counter, a localized list title, a separator and
                        // the employee list.
                        string[] buttons = new string[7];
                        buttons[0] = GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.PR_IMAGECALCULATE_PATH, MIRORIASystemVars.PR_IMAGECALCULATE_PATH_EN);
                        buttons[1] = MIRORIASystemVars.PR_IMAGECOST_SALARY_BONUS_PRINTA;
                        buttons[2] = autoNumber.ToString();
                        buttons[3] = MIRORIASystemVars.PR_IMAGECOST_SALARY_BONUS_PRINTB;                       
                        buttons[4] = GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HR_EMPLOYEE_LIST, MIRORIASystemVars.HR_EMPLOYEE_LIST_EN);
                        buttons[5] = MIRORIASystemVars.LIST_SEPARATOR;
                        buttons[6] = employeeList;
                        if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(buttons)) == DialogResult.Yes)
                        {
                            // The list is passed through PopulateString, and its ADQUOTE text and
                            // single quotes are removed before it goes to the print form.
                            // PrintRecord, by contrast, passes quoted codes.
                            employeeList = GARRERIA.Base.Utilities.Functions.PopulateString(employeeList);
                            employeeList = employeeList.Replace(SystemVars.ADQUOTE, "").Replace("'", "");
                            DialogResult result = new FrmPr_Employee_Salary_Base_New_Print(GARRERIAMain, string.Empty, string.Empty, employeeList, _timeKeepingType).ShowDialog(this);
                        }
                        // Whatever the user answers, the form's DialogResult is set to Cancel and
                        // the handler ends, so neither of the checks below runs.
                        DialogResult = DialogResult.Cancel;
                        return;//đi ra ngoài
                    }
                }
                // Success with a zero counter means no row was processed, and this is reported as
                // an error.
                if (resultCheck && autoNumber == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HR_EMPLOYEE_NOT_DATA, MIRORIASystemVars.HR_EMPLOYEE_NOT_DATA_EN));                                            
                    return;
                }
                // On failure, the business object's own message text is shown.
                if (!resultCheck)
                {
                    GARRERIAMessageBox.ShowErrorMessage(messageText);
                    return;
                }
            }
        }
        /// <summary>
        /// Filter combo handler. Each known key first clears all column filters and then, except
        /// for FILTER_ALL, sets a filter string made of a prefix, the default status value and a
        /// quote. Any other key leaves the grid unchanged.
        /// </summary>
        private void conTreeListType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // EditValue has to be set here. A null value makes ToString throw, and the exception
            // is not caught in this handler.
            string item = cboType.ComboBox.EditValue.ToString();
            if (item == MIRORIASystemVars.FILTER_ALL)
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.UpdateSummary();
                return;
            }
            // The department key filters by the department prefix, and the other-list key uses its
            // own prefix with the same status value.
            if (item == Hr_Employee.FIELD_DEPARTMENT)
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = MIRORIASystemVars.FILTER_DEPARTMENT_PREFIX + _deptTimeKeeping + MIRORIASystemVars.QUOTE;
                grid.ViewGrid.UpdateSummary();
                return;
            }
            if (item == Hr_Other_List.FIELD_OTHER_ID)
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = MIRORIASystemVars.FILTER_OTHER_LIST_PREFIX + _deptTimeKeeping + MIRORIASystemVars.QUOTE;
                grid.ViewGrid.UpdateSummary();
                return;
            }
        }
        /// <summary>
        /// Per-cell colouring. A converted-currency cell is compared with its base column, and
        /// checked rows get the normal highlight on the check column only.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles, such as group or filter rows, get no styling.
                if (e.RowHandle >= 0)
                {
                    if (Check_Change(e.Column.FieldName))
                    {
                        decimal rateNew;
                        // rateNew is the base column, found by removing the suffix from the
                        // converted column's name, and rateOld is the converted cell. Text that
                        // fails to parse counts as zero.
                        decimal.TryParse(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName.Replace(MIRORIASystemVars.CONVERT_CURRENCY, "")).ToString(), out rateNew);
                        decimal rateOld;
                        decimal.TryParse(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString(), out rateOld);
                        // A positive base value that differs from the converted value gets the BAD
                        // colours. For example, base 5,000,000 and converted 4,500,000 differ by a
                        // non-zero amount, so the cell is coloured and the method returns. Equal
                        // values keep the default look.
                        if (rateNew > decimal.Zero)
                        {
                            if (((rateNew - rateOld) != decimal.Zero))
                            {
                                e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(MIRORIASystemVars.COLOR_BAD);
                                e.Appearance.ForeColor = GARRERIA.Base.Utilities.Functions.String2Color(MIRORIASystemVars.COLOR_BAD_TXEC);
                                return;//đi ra ngoài
                            }
                        }
                        // A zero base value with a positive converted value, for example 0 and
                        // 100, gets the GOID colours. Zero in both leaves the default look.
                        if (rateNew == decimal.Zero)
                        {
                            if (rateOld > decimal.Zero)
                            {
                                e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(MIRORIASystemVars.COLOR_GOID);
                                e.Appearance.ForeColor = GARRERIA.Base.Utilities.Functions.String2Color(MIRORIASystemVars.COLOR_GOID_TXEC);
                            }
                        }
                    }
                    else if (e.Column.FieldName == Pr_Employee_Salary_Base_New.FIELD_CHECKCHECK)
                    {
                        // The check cell is converted to a boolean, so 1 highlights the cell and 0
                        // does not.
                        if (Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                        {
                            e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(MIRORIASystemVars.COLOR_NORMAL);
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
        /// Opens the Excel import for this data object. The import key is the payroll prefix
        /// followed by the timekeeping type.
        /// </summary>
        protected override void ImportExcel()
        {
            try
            {
                // The import permission check runs first. Any exception from it goes to the
                // exception manager, and the import form is then never shown.
                GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_IMPORT_SYSTEM, DataAction.ExecuteAction, "");
                GARRERIA.Base.ImportData.FrmImportExcel f = new GARRERIA.Base.ImportData.FrmImportExcel(GARRERIAMain, DataObject, null, DataObject.ExcludedFieldList, MIRORIASystemVars.PR_PAY_ROLL_BUS + _timeKeepingType);
                DialogResult dialogResult = f.ShowDialog();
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
        #endregion
        #region MENU

        /// <summary>
        /// The reload button only reruns the load with the date currently in the editor.
        /// </summary>
        private void btnDateEfective_Click(object sender, EventArgs e)
        {
            ReloadData();
        }
        /// <summary>
        /// Copies the editor's date into the effective date and reloads through LoadData. The wait
        /// dialog is hidden on both the success and the error path.
        /// </summary>
        private void ReloadData()
        {
            try
            {
                GARRERIAMain.WaitDialogShow("", "", 0, 0);
                // This has to happen before LoadData, which sends _dateEffective to the business
                // object. An empty editor makes the conversion fail, and the error path shows the
                // message.
                _dateEffective = Convert.ToDateTime(dteDateEfective.DateTime.EditValue);
                LoadData();
                GARRERIAMain.WaitDialogHide();

            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        #endregion

        /// <summary>
        /// Shared click handler for the three context-menu items. It tells them apart by the
        /// sender's Name, which InitializeComponent sets to the VAR_ADD_PSA, VAR_ADD_EFFECT and
        /// VAR_PROBATION constants.
        /// </summary>
        private void btnAddValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a focused data row nothing happens, even if other rows are selected.
                if (grid.ViewGrid.FocusedRowHandle < 0)
                    return;//đi ra ngoài
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                String employeeCode = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.FIELD_CODE).ToString();
                String name = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.FIELD_NAME).ToString();
                // The value-entry dialog acts on the column that currently has focus. Its
                // AllowEdit flag, set in LayoutGrid, decides whether the column may be
                // bulk-edited.
                String colName = grid.CurrentColumnName;
                bool colAllowEdit = grid.ViewGrid.Columns[colName].OptionsColumn.AllowEdit;

                String gridName = ((ToolStripMenuItem)sender).Name;
                if (gridName == MIRORIASystemVars.VAR_ADD_PSA)
                {
                    if (colAllowEdit)
                    {
                        // An editable column with no selected rows returns silently. A
                        // non-editable column instead shows the error message further down.
                        if ((selectedRows.Length == 0))
                        {
                            return;
                        }
                        else
                        {
                            // Selected handles are turned into DataRow references before any edit.
                            // The references stay valid while values change, whereas handles can
                            // move if the view re-sorts. Negative handles, meaning group rows, are
                            // dropped.
                            ArrayList selectedDataRows = new ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (selectedRows[i] >= 0)
                                {
                                    selectedDataRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                                }
                            }

                            GridColumn column = grid.ViewGrid.Columns[colName];

                            // The dialog is built for the focused column and returns an amount and
                            // a percentage. Cancelling it leaves every row unchanged.
                            GARRERIA.ShareUI.HRM.FrmAdd_Value_Column_Pr add_value = new GARRERIA.ShareUI.HRM.FrmAdd_Value_Column_Pr(GARRERIAMain, column);
                            DialogResult dialogResult = add_value.ShowDialog();
                            if (add_value.DialogResult == DialogResult.OK)
                            {
                                // BeginUpdate stops repainting during the bulk edit, and the
                                // finally block makes EndUpdate run even if a row conversion
                                // throws.
                                grid.ViewGrid.BeginUpdate();
                                try
                                {
                                    for (int nRow = 0; nRow < selectedDataRows.Count; nRow++)
                                    {
                                        DataRow row = (DataRow)selectedDataRows[nRow];
                                        // A positive percentage raises a non-zero cell by that
                                        // share: 1,000 with 0.1 gives 1,100.
                                        if (add_value.value_percent > decimal.Zero && Convert.ToDecimal(row[colName]) != decimal.Zero)
                                        {
                                            row[colName] = Convert.ToDecimal(row[colName]) + Convert.ToDecimal(row[colName]) * add_value.value_percent;
                                        }
                                        else if (add_value.value_percent > decimal.Zero)
                                        {
                                            // A zero cell with a positive percentage takes the
                                            // amount times the percentage: amount 2,000 and 0.1
                                            // give 200.
                                            row[colName] = Convert.ToDecimal(add_value.value) * add_value.value_percent;
                                        }
                                        else
                                        {
                                            // With a percentage of zero or less, the amount is
                                            // written as it is.
                                            row[colName] = add_value.value;
                                        }
                                        row.EndEdit();
                                        // Each changed row is ended and passed to the business
                                        // object's Check_Change, as GridValidatingCell does for
                                        // converted-currency edits.
                                        bool result = _dataObject.Check_Change(row);
                                    }
                                    return;//đi ra ngoài
                                }
                                finally
                                {
                                    grid.ViewGrid.EndUpdate();
                                }
                            }
                            else
                                return;//đi ra ngoài
                        }
                    }
                    // Reached only when the focused column is read-only. The user sees an error,
                    // and no row is touched.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.NOT_FORMAT_KICHBAN, MIRORIASystemVars.NOT_FORMAT_KICHBAN_EN));
                    return;//đi ra ngoài
                }
                else if (gridName == MIRORIASystemVars.VAR_ADD_EFFECT)
                {
                    // The start-date item copies each selected row's from-date into its recruit
                    // date. Unlike Add value, it works on any column and does not call
                    // Check_Change.
                    if ((selectedRows.Length == 0))
                    {
                        return;
                    }
                    ArrayList selectedDataRows = new ArrayList();
                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (selectedRows[i] >= 0)
                        {
                            selectedDataRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                        }
                    }
                    try
                    {
                        grid.ViewGrid.BeginUpdate();
                        for (int nRow = 0; nRow < selectedDataRows.Count; nRow++)
                        {
                            DataRow row = (DataRow)selectedDataRows[nRow];
                            row[Hr_Employee.FIELD_DATE_RECRUIT] = row[Pr_Employee_Salary_Base_New.FIELD_DATE_FROM];
                            row.EndEdit();
                        }
                        return;//đi ra ngoài
                    }
                    finally
                    {
                        grid.ViewGrid.EndUpdate();
                    }


                }
                else if (gridName == MIRORIASystemVars.VAR_PROBATION)
                {
                    // The end-date item does the same with the to-date. An empty selection returns
                    // without changes.
                    if ((selectedRows.Length == 0))
                    {
                        return;
                    }
                    ArrayList selectedDataRows = new ArrayList();
                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (selectedRows[i] >= 0)
                        {
                            selectedDataRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                        }
                    }
                    try
                    {
                        grid.ViewGrid.BeginUpdate();
                        for (int nRow = 0; nRow < selectedDataRows.Count; nRow++)
                        {
                            DataRow row = (DataRow)selectedDataRows[nRow];
                            row[Hr_Employee.FIELD_DATE_RECRUIT] = row[Pr_Employee_Salary_Base_New.FIELD_DATE_TO];
                            row.EndEdit();
                        }
                    }
                    finally
                    {
                        grid.ViewGrid.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Function
        /// <summary>
        /// Tells whether a field name is a converted-currency column. It returns true when the name
        /// equals a non-deleted system-variable name plus the CONVERT_CURRENCY suffix. With a
        /// variable X, "X" plus the suffix is true, while "X" alone is false.
        /// </summary>
        private bool Check_Change(string name)
        {
            foreach (DataRow rSalaryDef in DataObject.DataSet.Tables[SystemVars.SYSVAR].Rows)
            {
                if (rSalaryDef.RowState != DataRowState.Deleted)
                {
                    // The comparison is case-sensitive and ordinal. GridValidatingCell passes an
                    // upper-cased name and the cell-style handler passes the raw name.
                    if (name == rSalaryDef[Entity.FIELD_NAME].ToString() + MIRORIASystemVars.CONVERT_CURRENCY)
                        return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Lookup hook for the salary-group cell. It loads the groups valid for the row's contract
        /// type at its recruit date, lets the user pick one, and then copies that group's salary
        /// values into the row's converted-currency columns.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only the group-salary column is handled here. Lookups on any other column do
                // nothing.
                if (ncol.FieldName.ToUpper() == Hr_Employee.FIELD_GROUP_SALARY)
                {
                    // A missing or empty recruit date stops the lookup with an error, because the
                    // group list is loaded for that date.
                    if (grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.FIELD_DATE_RECRUIT) == null || grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.FIELD_DATE_RECRUIT).ToString() == string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HRGroupSalary, MIRORIASystemVars.HRGroupSalary_EN));
                        return;
                    }
                    string ContractTypeCode = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.FIELD_CONTRACT_TYPE).ToString();
                    DateTime effectiveDate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.FIELD_DATE_RECRUIT));
                    // Loads into the form's dataset the salary-group rows for this contract type
                    // and date, replacing what the lookup reads next.
                    Dm_Hr_Group_Salary.LoadDmHrGroupSalaryView(GARRERIAMain, _dataObject.DataSet, ContractTypeCode, effectiveDate);
                    if (_dataObject.DataSet.Tables[Dm_Hr_Group_Salary.TABLE_NAME].Rows.Count > 0)
                    {
                        // The base lookup shows the loaded groups and copies the chosen group code
                        // into the row's group-salary field.
                        base.ProcessLookupColumn(gr, textbox, Dm_Hr_Group_Salary.TABLE_NAME, "", nrow, ncol, new string[] { Hr_Employee.FIELD_GROUP_SALARY }, new string[] { Hr_Employee.FIELD_GROUP_SALARY });                        
                        if (_dataObject.DataSet.Tables[Pr_Contract_Type.DM_SALARY_TYPE_FOR_SALARY].Rows.Count > 0)
                        {
                            bool is_change = false;
                            string groupSalaryCode = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee.FIELD_GROUP_SALARY).ToString();
                            DataRowCollection rows = _dataObject.DataSet.Tables[Dm_Hr_Group_Salary.TABLE_NAME].Rows;
                            // The key must match the group table's two-column primary key in this
                            // order: contract type, then group code. If nothing matches, for
                            // example when the lookup was cancelled, nothing is copied.
                            object[] keys = new object[2];
                            keys[0] = ContractTypeCode;
                            keys[1] = groupSalaryCode;
                            DataRow row = rows.Find(keys);
                            if (row != null)
                            {
                                DataRow rowDesc = grid.ViewGrid.GetDataRow(nrow);
                                foreach (DataRow Rsalary in _dataObject.DataSet.Tables[Pr_Contract_Type.DM_SALARY_TYPE_FOR_SALARY].Rows)
                                {

                                    is_change = Check_Change(Rsalary[Pr_Contract_Type.FIELD_CODE].ToString() + MIRORIASystemVars.CONVERT_CURRENCY);
                                    // A salary type is copied only when the form's table has its
                                    // converted column and the group row has the column that the
                                    // type's reference field names.
                                    if (_dataObject.DataTable.Columns.Contains(Rsalary[Pr_Contract_Type.FIELD_CODE].ToString() + MIRORIASystemVars.CONVERT_CURRENCY))
                                    {
                                        if (row.Table.Columns.Contains(Rsalary[Pr_Contract_Type.FIELD_REF].ToString()))
                                        {
                                            // The group's value for the referenced column goes
                                            // into the row's converted column. For the MULTIPLY
                                            // type, the next date is also set to the recruit date
                                            // plus the row's month quantity.
                                            rowDesc[Rsalary[Pr_Contract_Type.FIELD_CODE].ToString() + MIRORIASystemVars.CONVERT_CURRENCY] = row[Rsalary[Pr_Contract_Type.FIELD_REF].ToString()];
                                            if (!(Pr_Contract_Type.MULTIPLY == Rsalary[Pr_Contract_Type.FIELD_CODE].ToString()))
                                                continue;
                                            int nMonthQty = Convert.ToInt32(grid.GetValue(nrow, Pr_Employee_Salary_Base_New.FIELD_MONTH_QTY));
                                            grid.SetValue(nrow, Pr_Employee_Salary_Base_New.FIELD_DATE_NEXT, effectiveDate.AddMonths(nMonthQty));
                                            continue;
                                        }
                                    }

                                    // When either column is missing, the user is asked a yes/no
                                    // question built from the type code and its reference name.
                                    // Yes abandons the rest of the copy without ending the row
                                    // edit, and No moves on to the next type.
                                    string[] buttons = new string[5];
                                    buttons[0] = MIRORIASystemVars.SALARY_REF_MESSAGE_BEGIN;
                                    buttons[1] = Rsalary[Pr_Contract_Type.FIELD_CODE].ToString();
                                    buttons[2] = MIRORIASystemVars.SALARY_REF_MESSAGE_MIDDLE;
                                    buttons[3] = Rsalary[Pr_Contract_Type.FIELD_REF].ToString();
                                    buttons[4] = MIRORIASystemVars.SALARY_REF_MESSAGE_END;
                                    if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(buttons)) == DialogResult.Yes)
                                        return;
                                }
                                // is_change is overwritten on every pass, so only the result for
                                // the last salary type visited decides whether the business
                                // object's Check_Change runs.
                                if (is_change)
                                {
                                    bool is_change_salary = _dataObject.Check_Change(grid.ViewGrid.GetDataRow(nrow));

                                }
                                // Ends the edit on the target row so that the copied values are
                                // committed to it.
                                rowDesc.EndEdit();
                            }



                        }
                    }
                    else
                    {


                        // Shown when no salary group exists for this contract type at the recruit
                        // date.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(MIRORIASystemVars.HRGroupSalary_Position, MIRORIASystemVars.HRGroupSalary_Position_EN));
                    }

                }

            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
       
        #endregion             

        /// <summary>
        /// Disposes the designer container, which owns the context menu, and then lets the base
        /// form dispose its own resources.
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
        /// Builds the controls in the top panel and the context menu. The three menu items are
        /// given constant names that btnAddValue_Click relies on, and all three are wired to that
        /// one handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_New_Edit));
            this.btnInsertSalary = new GARRERIA.Base.Controls.GARRERIAButton();
            this.grdContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAddValue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProbation = new System.Windows.Forms.ToolStripMenuItem();
            this.cboType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnDateEfective = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dteDateEfective = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.grdContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 74);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1200, 520);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 594);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1200, 56);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(6, 520);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.btnDateEfective);
            this.groupTop.Controls.Add(this.dteDateEfective);
            this.groupTop.Controls.Add(this.cboType);
            this.groupTop.Controls.Add(this.btnInsertSalary);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1200, 74);
            // 
            // btnInsertSalary
            // 
            this.btnInsertSalary.HelpText = "";
            this.btnInsertSalary.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertSalary.ImageOptions.Image")));
            this.btnInsertSalary.Location = new System.Drawing.Point(700, 8);
            this.btnInsertSalary.Margin = new System.Windows.Forms.Padding(4);
            this.btnInsertSalary.Name = "btnInsertSalary";
            this.btnInsertSalary.Size = new System.Drawing.Size(110, 28);
            this.btnInsertSalary.TabIndex = 3;
            this.btnInsertSalary.Text = "Insert";
            this.btnInsertSalary.ToolTip = "Insert salary";
            this.btnInsertSalary.Click += new System.EventHandler(this.btnInsertSalary_Click);
            // 
            // grdContextMenu
            // 
            this.grdContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.grdContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.mnuAddValue,
            this.mnuAddEffect,
            this.mnuProbation});
            this.grdContextMenu.Name = "grdContextMenu";
            this.grdContextMenu.Size = new System.Drawing.Size(250, 94);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(246, 6);
            // 
            // mnuAddValue
            // 
            this.mnuAddValue.Image = ((System.Drawing.Image)(resources.GetObject("mnuAddValue.Image")));
            this.mnuAddValue.Name = MIRORIASystemVars.VAR_ADD_PSA;
            this.mnuAddValue.Size = new System.Drawing.Size(249, 26);
            this.mnuAddValue.Text = "Add value";
            this.mnuAddValue.Click += new System.EventHandler(this.btnAddValue_Click);
            // 
            // mnuAddEffect
            // 
            this.mnuAddEffect.Image = ((System.Drawing.Image)(resources.GetObject("mnuAddEffect.Image")));
            this.mnuAddEffect.Name = MIRORIASystemVars.VAR_ADD_EFFECT;
            this.mnuAddEffect.Size = new System.Drawing.Size(249, 26);
            this.mnuAddEffect.Text = "Effective date from start date";
            this.mnuAddEffect.Click += new System.EventHandler(this.btnAddValue_Click);
            // 
            // mnuProbation
            // 
            this.mnuProbation.Image = ((System.Drawing.Image)(resources.GetObject("mnuProbation.Image")));
            this.mnuProbation.Name = MIRORIASystemVars.VAR_PROBATION;
            this.mnuProbation.Size = new System.Drawing.Size(249, 26);
            this.mnuProbation.Text = "Effective date from end date";
            this.mnuProbation.Click += new System.EventHandler(this.btnAddValue_Click);
            // 
            // cboType
            // 
            this.cboType.BackColor = System.Drawing.Color.Transparent;
            this.cboType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboType.HelpText = "";
            this.cboType.IsChanged = false;
            this.cboType.LabelText = "Filter";
            this.cboType.Location = new System.Drawing.Point(10, 8);
            this.cboType.Margin = new System.Windows.Forms.Padding(4);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(300, 24);
            this.cboType.TabIndex = 0;
            this.cboType.Text = "Filter";
            this.toolTipController.SetTitle(this.cboType, "Filter");
            this.toolTipController.SetToolTip(this.cboType, "Choose how the list is filtered");
            this.cboType.ComboChange += new System.EventHandler(this.conTreeListType_SelectedIndexChanged);
            // 
            // btnDateEfective
            // 
            this.btnDateEfective.HelpText = "";
            this.btnDateEfective.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDateEfective.ImageOptions.Image")));
            this.btnDateEfective.Location = new System.Drawing.Point(580, 8);
            this.btnDateEfective.Margin = new System.Windows.Forms.Padding(4);
            this.btnDateEfective.Name = "btnDateEfective";
            this.btnDateEfective.Size = new System.Drawing.Size(110, 28);
            this.btnDateEfective.TabIndex = 2;
            this.btnDateEfective.Text = "Reload";
            this.btnDateEfective.ToolTip = "Reload data for the effective date";
            this.btnDateEfective.Click += new System.EventHandler(this.btnDateEfective_Click);
            // 
            // dteDateEfective
            // 
            this.dteDateEfective.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteDateEfective.HelpText = "";
            this.dteDateEfective.IsChanged = false;
            this.dteDateEfective.LabelLength = 100;
            this.dteDateEfective.LabelText = "Effective date";
            this.dteDateEfective.Location = new System.Drawing.Point(330, 8);
            this.dteDateEfective.Name = "dteDateEfective";
            this.dteDateEfective.Size = new System.Drawing.Size(240, 24);
            this.dteDateEfective.TabIndex = 1;
            this.dteDateEfective.Text = "Effective date";
            // 
            // FrmPr_Employee_Salary_Base_New_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "FrmPr_Employee_Salary_Base_New_Edit";
            this.Text = "Base salary";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.grdContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
