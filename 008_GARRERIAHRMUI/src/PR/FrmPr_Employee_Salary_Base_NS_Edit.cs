/*
 * Shows each employee's current salary values beside proposed values in an editable grid, then
 * saves the proposed values and opens a print form for the affected employees. Each proposed value
 * sits in a column named after its base column plus the flag suffix. Every constructor that takes
 * the main object first checks read access through CheckAccess and stops before building controls
 * if access is refused. Otherwise the grid is shaped by ConfigGrid, BindGrid and LayoutGrid, using
 * the salary column configuration table and the user's mask. Cell edits, lookups and context-menu
 * group edits write into the same DataRows, and most of them call Check_Change on the shared data
 * object. BtnSetup_Click commits the rows through InsertUpdateData.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.HRM;


#endregion

namespace GARRERIA.HRMUI.PR
{

    /// <summary>
    /// Summary description for FrmPr_Employee_Salary_Base_NS_Edit.
    /// </summary>
    public class FrmPr_Employee_Salary_Base_NS_Edit : FrmDataEditList
    {
        #region Variables
        /// <summary>
        /// Typed alias of the base DataObject. It stays null until the first LoadData call, which
        /// creates it; later LoadData calls reuse it and reload. BindGrid, the grid handlers and
        /// the date handlers all dereference it, so LoadData must run before any of them.
        /// </summary>
        private Pr_Employee_Salary_Base_NS_Edit salaryBaseObject = null;

        /// <summary>
        /// Set in BindGrid only when the salary column configuration holds the matching column and
        /// Pr_editMasterSalaryGrid is non-zero. Together with allowEditGroupSalary it gates the
        /// extra group and salary-point columns in BindGrid and LoadLayout.
        /// </summary>
        private bool allowEditSalaryBase = false;         // Có quyền cập nhật lương
        /// <summary>
        /// Only when both flags are true does BindGrid load the group and salary-point lookup
        /// tables and configure their columns. LoadLayout indexes those columns by name, so it
        /// relies on these flags to skip them when they were never created.
        /// </summary>
        private bool allowEditGroupSalary = false;         // Có quyền cập nhật lương trường mở

        /// <summary>
        /// Security row returned by CheckAccess for the current data type. Its read flag decides
        /// whether the form opens, and its mask column feeds LayoutGrid's choice of which salary
        /// columns get the plain visibility rule.
        /// </summary>
        private DataRow secUserRow = null;
        #endregion
        #region private members
        /// <summary>
        /// Required designer variable.
        /// </summary>

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filter passed to the data object as Condittion on each reload after the first. Only the
        /// four-argument constructor sets it to a caller value.
        /// </summary>
        private string condition = string.Empty;
        private GARRERIAButton btnSetup;
        private GARRERIADateCom dateSalary;
        private string extraCondition = String.Empty;
        /// <summary>
        /// Starts as the local date and is replaced by the server date during construction. It
        /// seeds both date pickers and is the lowest expiry date LoadData and
        /// DateExpire_DateChanged accept.
        /// </summary>
        private DateTime serverDate = DateTime.Today;
        private GARRERIADateCom dateExpire;
        private GARRERIATextCom txtChangeCode;
        private GARRERIAButton btnApplyCode;
        private ContextMenuStrip contextMenu;
        private ToolStripSeparator separator1;
        private ToolStripMenuItem mnuSelect;
        private ToolStripSeparator separator2;
        private ToolStripMenuItem mnuGroupEdit;
        private GARRERIAComboCom cboType;
        private ToolStripMenuItem mnuGroupEffect;
        private ToolStripMenuItem mnuGroupExpiration;

        /// <summary>
        /// Default employee status, loaded in LoadLayout. LayoutGrid, CboType_ComboChange and the
        /// department branch of MenuItem_Click splice it into filter strings, so those filters are
        /// built from whatever value LoadLayout read.
        /// </summary>
        private string employeeStatusDefault = String.Empty;
        /// <summary>
        /// Holds the typeData argument. It is passed to the security check, appended to the form
        /// Name that keys the saved grid layout, and pushed to the data object as TypeData on
        /// reload.
        /// </summary>
        private string reportOptionOne = string.Empty;
        #endregion

        #region constructor
        /// <summary>
        /// Builds the controls only; no access check, data load or grid setup happens on this path.
        /// </summary>
        public FrmPr_Employee_Salary_Base_NS_Edit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults are reset before the access check, so a refused form still has its fields set.
        /// The server date is fetched after InitializeComponent and before the grid is configured
        /// and the layout loaded.
        /// </summary>
        public FrmPr_Employee_Salary_Base_NS_Edit(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            condition = string.Empty;
            extraCondition = string.Empty;
            serverDate = DateTime.Today;
            employeeStatusDefault = string.Empty;
            reportOptionOne = string.Empty;
            // On refusal the form marks itself cancelled and closes before InitializeComponent, so
            // none of the designer controls exist on this instance.
            if (!CheckAccess())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            InitializeComponent();
            // Any non-zero parameter value turns the footer on; zero turns it off.
            ShowTextFooter = Convert.ToInt32(CommonParameter.Hr_display_total_grid) != 0;      // Text footer

            serverDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);

            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Same sequence as the one-argument constructor plus SetControls at the end, which seeds
        /// both date pickers with the server date and fills the filter-type combo.
        /// </summary>
        public FrmPr_Employee_Salary_Base_NS_Edit(GARRERIAMain ftsmain, bool showdialog)
            : base(ftsmain, showdialog)
        {
            condition = string.Empty;
            extraCondition = string.Empty;
            serverDate = DateTime.Today;
            employeeStatusDefault = string.Empty;
            reportOptionOne = string.Empty;
            if (!CheckAccess())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            InitializeComponent();
            ShowTextFooter = Convert.ToInt32(CommonParameter.Hr_display_total_grid) != 0;      // Text footer
            ConfigGrid();
            serverDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// The data type and condition are stored before CheckAccess because CheckAccess reads
        /// reportOptionOne to pick the security row.
        /// </summary>
        public FrmPr_Employee_Salary_Base_NS_Edit(GARRERIAMain ftsmain, bool showdialog, string typeData, string condittion)
            : base(ftsmain, showdialog)
        {
            condition = string.Empty;
            extraCondition = string.Empty;
            serverDate = DateTime.Today;
            employeeStatusDefault = string.Empty;
            reportOptionOne = string.Empty;
            condition = condittion;
            reportOptionOne = typeData;
            if (!CheckAccess())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            InitializeComponent();
            // Appending the data type gives each type its own saved grid layout, because
            // LayoutGrid looks up column settings by Name.
            Name = Name + typeData;
            // Tree and grid are related through the branch id, and the branch code is the parent
            // key on the grid side, matching the columns BindTreeList builds.
            RelTreeListIdField = PR_ColumnConstant.Hr_Branch_Id;
            RelGridIdField = PR_ColumnConstant.Hr_Branch_Id;
            ParentRelGridIdField = PR_ColumnConstant.Hr_Branch_Code;
            ShowTextFooter = Convert.ToInt32(CommonParameter.Hr_display_total_grid) != 0;      // Text footer
            ConfigGrid();
            serverDate = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
            // salaryBaseObject is still null here, so this call only creates the data object and
            // does not reload it; BindGrid then reads the object's DataSet and table.
            LoadData();
            BindGrid();
            SetControls();
            // Runs after BindGrid, so the two edit flags are already set when LoadLayout decides
            // whether to adjust the group salary columns.
            LoadLayout();
        }
        #endregion
        #region override methods

        /// <summary>
        /// The first call creates the data object, with the default-valid setting taken as true
        /// when its parameter is non-zero. Later calls push condition, data type and expiry date
        /// into the existing object and reload it.
        /// </summary>
        public override void LoadData()
        {
            if (salaryBaseObject == null)
            {
                DataObject = new Pr_Employee_Salary_Base_NS_Edit(GARRERIAMain, Convert.ToInt32(CommonParameter.Hr_default_valid) != 0);
                salaryBaseObject = (Pr_Employee_Salary_Base_NS_Edit)DataObject;
            }
            else
            {
                salaryBaseObject.Condittion = condition;
                salaryBaseObject.TypeData = reportOptionOne;
                // The expiry date is floored at the server date. If the picker is empty or earlier
                // than the server date, the server date is used; a later picker date is passed
                // through unchanged.
                if (dateExpire.DateTime.EditValue != null && Convert.ToDateTime(dateExpire.DateTime.EditValue).CompareTo(serverDate) >= 0)
                {
                    salaryBaseObject.Date_exp = Convert.ToDateTime(dateExpire.DateTime.EditValue);
                }
                else
                    salaryBaseObject.Date_exp = serverDate;

                DataObject.LoadData();

            }

        }

        public override void SetControls()
        {
            // Both pickers start at the server date, which is also the lowest value
            // DateExpire_DateChanged allows.
            dateSalary.DateTime.EditValue = serverDate;
            dateExpire.DateTime.EditValue = serverDate;
            List<ItemCombobox> languagelist = new List<ItemCombobox>();
            // Each combo item's key is the column constant that CboType_ComboChange compares
            // against. The display text comes from the resource manager, with the given literal as
            // fallback.
            languagelist.Add(new ItemCombobox(Hr_Object_Constant.Hr_employee_id, GARRERIAMain.ResourceManager.GetLocalizedText("display_emp", "Mã nhân viên")));
            languagelist.Add(new ItemCombobox(PR_ColumnConstant.Pr_production_group_id, GARRERIAMain.ResourceManager.GetLocalizedText("display_branch", "Mã bộ phận")));
            languagelist.Add(new ItemCombobox(PR_ColumnConstant.Hr_Branch_Id, GARRERIAMain.ResourceManager.GetLocalizedText("display_company", "Mã công ty")));
            cboType.Set(languagelist, Hr_Object_Constant.Hr_value_member, CommonParameter.Hr_value, CommonParameter.Hr_key_value);
        }

        /// <summary>
        /// Adds nothing to the base behaviour; new rows are created by the base form.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
        }
        /// <summary>
        /// Creates the grid from the data object's dataset and table, then gives each known field
        /// an editor type. Most show and edit flags come from CommonParameter values, with non-zero
        /// meaning true. Any exception is shown in a message box and not rethrown, so a failure
        /// part-way leaves only the columns configured before it.
        /// </summary>
        public void BindGrid()
        {
            try
            {
                grid.CreateGrid(salaryBaseObject.DataSet, salaryBaseObject.DataTable, salaryBaseObject.TableName);
                // The status column is editable only when the default-valid parameter is zero, the
                // reverse of how LoadData reads the same parameter.
                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_employee_status), Convert.ToInt32(CommonParameter.Pr_display_status) != 0, Convert.ToInt32(CommonParameter.Hr_default_valid) == 0);
                grid.SetCheckColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_salary_determine));
                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_employee_id), Convert.ToInt32(CommonParameter.Hr_display_employee) != 0, Convert.ToInt32(CommonParameter.Hr_display_employee_edit) != 0);
                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_employee_name), Convert.ToInt32(CommonParameter.Hr_display_employee_name) != 0, Convert.ToInt32(CommonParameter.Hr_display_employee_name_edit) != 0);
                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_branch_short_name), Convert.ToInt32(CommonParameter.Hr_display_branch) != 0, Convert.ToInt32(CommonParameter.Hr_display_branch_edit) != 0);
                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_employee_join_date), "", "");
                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_seniority), Convert.ToInt32(CommonParameter.Pr_display_seniority) != 0, Convert.ToInt32(CommonParameter.Pr_display_seniority_edit) != 0);
                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_salary_date), "", "");
                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_working_status_long), Convert.ToInt32(CommonParameter.Pr_display_working_status) != 0, Convert.ToInt32(CommonParameter.Pr_display_working_status_edit) != 0);
                // The combo columns read their lookup tables from the same DataSet by name, so the
                // data object must already have loaded those tables.
                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_department_code), base.DataObject.DataSet.Tables[Pr_Table_Name.Dm_pr_department_name], PR_ColumnConstant.Pr_department_name, PR_ColumnConstant.Pr_department_code, (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge), Convert.ToInt32(CommonParameter.Pr_display_department) != 0);
                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_employee_gender), base.DataObject.DataSet.Tables[Hr_Table_Name.Cdname], PR_ColumnConstant.Hr_employee_gender_desc, Hr_Object_Constant.Hr_employee_gender, (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge), Convert.ToInt32(CommonParameter.Hr_display_gender) != 0);
                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_rank_id), base.DataObject.DataSet.Tables[Hr_Table_Name.Hr_dm_rank], Hr_Object_Constant.Hr_rank_name, Hr_Object_Constant.Hr_rank_id, (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge), Convert.ToInt32(CommonParameter.Hr_display_rank) != 0);
                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_working_type_id), base.DataObject.DataSet.Tables[Hr_Table_Name.Hr_dm_working_type], Hr_Object_Constant.Hr_working_type_name, Hr_Object_Constant.Hr_working_type_id, (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge), Convert.ToInt32(CommonParameter.Hr_display_working_type) != 0);
                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_Salary_Base_Valid_From), "", "");
                grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_employee_company_code), Convert.ToInt32(CommonParameter.Hr_display_org) != 0, Convert.ToInt32(CommonParameter.Hr_display_org_edit) != 0);
                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_production_group_id), base.DataObject.DataSet.Tables[Pr_Table_Name.Dm_pr_group_production], PR_ColumnConstant.Pr_production_group_name, PR_ColumnConstant.Pr_production_group_id, (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge), Convert.ToInt32(CommonParameter.Hr_display_working_type) != 0);
                grid.SetDateColumn(base.DataObject.GetFieldInfo(Pr_Object_Constant.Pr_Month_salary), "", "");
                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_employee_quit_date), "", "");
                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_employee_newrecruiment_date), "", "");
                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_contract_start_date), "", "");
                // Shows date and time with a 12-hour clock, because the format uses lower-case hh.
                grid.SetDateTimeColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_unit_calculate), "dd-MM-yy hh:mm:ss");

                DataRow roww = null;
                int nDecimalSalary = Convert.ToInt32(CommonParameter.Pr_salaryMaxDecimal);
                // Each salary column listed in the configuration table becomes two grid columns:
                // the base name and the base name plus the flag suffix. Both columns get the same
                // editor and decimals.
                foreach (System.Data.DataRow row in base.DataObject.DataSet.Tables[Pr_Table_Name.Pr_salary_column_name].Rows)
                {
                    // Group-salary id and salary point with code become check columns on both
                    // their base and flagged forms. The continue skips the decimal lookup and the
                    // edit-flag checks for them.
                    if (row[Pr_Salary_Column_Config.Column_name].ToString() == PR_ColumnConstant.Hr_group_salary_id || row[Pr_Salary_Column_Config.Column_name].ToString() == PR_ColumnConstant.Pr_salary_point_with_code)
                    {
                        grid.SetCheckColumn(base.DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.Column_name].ToString()));
                        grid.SetCheckColumn(base.DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.Column_name].ToString() + Pr_Employee_Salary_Base_NS.flag));
                        continue;
                    }

                    DataRowCollection rowcoll = base.DataObject.DataSet.Tables[Pr_Table_Name.Pr_salary_column_name].Rows;
                    object[] keys = new object[1];
                    keys[0] = row[Pr_Salary_Column_Config.Column_name].ToString();
                    // The lookup runs on the same table by column name, so it returns the current
                    // row when that table's primary key is the column name. DataRowCollection.Find
                    // throws if the table has no primary key.
                    roww = rowcoll.Find(keys);
                    // Reset each pass so a missing row falls back to the maximum-decimal
                    // parameter. With a Decimal value of 2 in the configuration row, both columns
                    // show 2 decimals.
                    nDecimalSalary = Convert.ToInt32(CommonParameter.Pr_salaryMaxDecimal);
                    if (roww != null)
                        nDecimalSalary = Convert.ToInt32(roww[Pr_Salary_Column_Config.Decimal]);

                    grid.SetNumberColumn(base.DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.Column_name].ToString()), nDecimalSalary);
                    grid.SetNumberColumn(base.DataObject.GetFieldInfo(row[Pr_Salary_Column_Config.Column_name].ToString() + Pr_Employee_Salary_Base_NS.flag), nDecimalSalary);
                    if (row[Pr_Salary_Column_Config.Column_name].ToString().Equals(PR_ColumnConstant.Hr_dscb_by))
                    {
                        // The flag becomes true only when the configuration includes this column
                        // and the master-salary edit parameter is non-zero.
                        allowEditSalaryBase = Convert.ToInt32(CommonParameter.Pr_editMasterSalaryGrid) != 0;
                    }

                    if (row[Pr_Salary_Column_Config.Column_name].ToString().Equals(PR_ColumnConstant.Hr_group_salary))
                    {
                        allowEditGroupSalary = Convert.ToInt32(CommonParameter.Pr_editMasterSalaryGrid) != 0;
                    }
                }



                // Both lookup tables are loaded before their combo columns are set, because
                // SetComboMultiColumn reads the tables from the DataSet at once.
                if (allowEditSalaryBase && allowEditGroupSalary)
                {
                    salaryBaseObject.LoadOtherDm(Hr_Table_Name.Hr_dm_grp_salary_base);
                    salaryBaseObject.LoadOtherDm(Hr_Table_Name.Pr_salary_point);

                    // Group id and group-salary id, set at 282, share the same group table,
                    // display field and value field.
                    grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_group_id),
                        base.DataObject.DataSet.Tables[Hr_Table_Name.Hr_dm_grp_salary_base],
                        Pr_Employee_Salary_Base_NS.Hr_group_name, PR_ColumnConstant.Hr_group_id,
                        (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0);

                    grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_NS.Hr_group_name),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);

                    grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_NS.Pr_salary_02),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);

                    grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_NS.Pr_salary_03),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);
                    grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_NS.Pr_salary_04),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);

                    // Configured as a lookup text column; GridTextBoxLookup handles edits that
                    // arrive for the salary point column.
                    grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(Pr_Object_Constant.Pr_salary_point_with_code));

                    grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_group_salary_id),
                        base.DataObject.DataSet.Tables[Hr_Table_Name.Hr_dm_grp_salary_base],
                        Pr_Employee_Salary_Base_NS.Hr_group_name, PR_ColumnConstant.Hr_group_id,
                         (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0);

                    grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_NS.Pr_group_salary),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);

                    grid.SetTextColumn(base.DataObject.GetFieldInfo(Pr_Employee_Salary_Base_NS.Pr_position),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);

                    grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_group_description_name),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);
                    grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_level),
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup) != 0,
                        Convert.ToInt32(CommonParameter.Hr_display_rankgroup_edit) != 0);

                    grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_salary_point));
                }

                grid.SetNumberColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_layer_count),
                        Convert.ToInt32(CommonParameter.Pr_layer_count_db_decimal));

                grid.SetNumberColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_Bonus_computer),
                      Convert.ToInt32(CommonParameter.Pr_bonus_decimal));

                grid.SetNumberColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_Year_salary),
                      Convert.ToInt32(CommonParameter.Pr_year_salary_decimal));

                grid.SetNumberColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_12h_time_default),
                      Convert.ToInt32(CommonParameter.Pr_12h_time_default_decimal));

                // The current type and the change type at 373 both draw on the same code table and
                // value field, so they offer identical choices.
                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_Group_salary_type),
                    base.DataObject.DataSet.Tables[PR_ColumnConstant.Cdname_Pr_Group_salary_type],
                    PR_ColumnConstant.Cdname_value, PR_ColumnConstant.Pr_Group_salary_type,
                    (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge), true);

                // Each of these text columns takes a pair of parameters, each turned into a
                // boolean by comparing it with zero.
                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Rice_paid_week_num),
                    Convert.ToInt32(CommonParameter.Pr_R_rice_paid_week_num) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_rice_paid_week_num) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Rice_paid_week_perious),
                    Convert.ToInt32(CommonParameter.Pr_R_rice_paid_week_amount) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_rice_paid_week_amount) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Date_meal_start),
                    Convert.ToInt32(CommonParameter.Pr_R_date_meal_start) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_date_meal_start) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Moving_start_date),
                    Convert.ToInt32(CommonParameter.Pr_R_moving_star_tdate) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_moving_star_tdate) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Meal_perious),
                    Convert.ToInt32(CommonParameter.Pr_R_meal_amount) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_meal_amount) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Moving_perious),
                    Convert.ToInt32(CommonParameter.Pr_R_Moving_amount) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Moving_amount) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Profile_number),
                    Convert.ToInt32(CommonParameter.Pr_R_Profile_number) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Profile_number) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Profile_perious),
                    Convert.ToInt32(CommonParameter.Pr_R_Profile_amount) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Profile_amount) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Day_leave),
                    Convert.ToInt32(CommonParameter.Pr_R_reserve_day) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_reserve_day) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Day_leave_perious),
                    Convert.ToInt32(CommonParameter.Pr_R_reserve_amount) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_reserve_amount) != 0);

                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_WorkOff_Date_From), "", "");
                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_WorkOff_Date_To), "", "");

                grid.SetDateColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_date_eff), "", "");
                grid.SetDateColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_date_exp), "", "");


                grid.SetNumberColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_wages_per_month),
                    Convert.ToInt32(CommonParameter.Hr_salary_decimal));

                grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pr_Group_salary_type_change),
                    base.DataObject.DataSet.Tables[PR_ColumnConstant.Cdname_Pr_Group_salary_type],
                    PR_ColumnConstant.Cdname_value, PR_ColumnConstant.Pr_Group_salary_type,
                    (ComboComType)Convert.ToInt32(CommonParameter.Hr_type_layout_cboge), true);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Cdcontent_code_change),
                    Convert.ToInt32(CommonParameter.Pr_R_cdcontent_code_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_cdcontent_code_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Profile_code_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Profile_code_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Profile_code_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Profile_number_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Profile_number_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Profile_number_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Profile_amount_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Profile_amount_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Profile_amount_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Moving_code_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Moving_code_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Moving_code_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Moving_number_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Moving_number_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Moving_number_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Moving_amount_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Moving_amount_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Moving_amount_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Rice_code_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Rice_code_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Rice_code_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Rice_number_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Rice_number_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Rice_number_change) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Rice_amount_change),
                    Convert.ToInt32(CommonParameter.Pr_R_Rice_amount_change) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_Rice_amount_change) != 0);

                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pas_year), "", "");

                grid.SetDateColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Pas_month), "", "");

                // Branch edits go through the tree lookup in GridTextBoxLookup; whether the column
                // is editable follows Pr_AllowEditBranch.
                grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_Branch_Id),
                    Convert.ToInt32(CommonParameter.Pr_AllowEditBranch) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.use_salary_old),
                    Convert.ToInt32(CommonParameter.Pr_R_use_salary_old) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_use_salary_old) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.use_salary_new),
                    Convert.ToInt32(CommonParameter.Pr_R_use_salary_new) != 0,
                    Convert.ToInt32(CommonParameter.Pr_RW_use_salary_new) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_Branch_Code),
                    Convert.ToInt32(CommonParameter.Hr_display_branch_code) != 0,
                    Convert.ToInt32(CommonParameter.Hr_display_branch_code_edit) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_branch_name),
                    Convert.ToInt32(CommonParameter.Hr_display_branch_name) != 0,
                    Convert.ToInt32(CommonParameter.Hr_display_branch_name_edit) != 0);

                grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Object_Constant.Hr_factory_id),
                    Convert.ToInt32(CommonParameter.Hr_display_factory) != 0,
                    Convert.ToInt32(CommonParameter.Hr_display_factory_edit) != 0);

                // Binding happens only after every column has its editor. The row-style handler is
                // attached after binding, so colouring starts with the bound data.
                grid.BindData();
                grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(Grid_RowCellStyle);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds the branch tree from the branch table using branch id and branch code, the same
        /// pair the four-argument constructor uses as relation keys. Column visibility follows the
        /// branch display parameters.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(base.DataObject.DataSet.Tables[Hr_Table_Name.Hr_branch], PR_ColumnConstant.Hr_Branch_Id, PR_ColumnConstant.Hr_Branch_Code);
            treeList.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_Branch_Id), Convert.ToInt32(CommonParameter.Hr_display_branch_treelist) != 0);
            treeList.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_Branch_Code), Convert.ToInt32(CommonParameter.Hr_display_branch_codename) != 0);
            treeList.SetTextColumn(base.DataObject.GetFieldInfo(PR_ColumnConstant.Hr_branch_name), Convert.ToInt32(CommonParameter.Hr_display_branch_name) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Loads the default employee status first, because LayoutGrid, which the base layout may
        /// run, uses it in a filter. Grid view options and the context menu are set before
        /// base.LoadLayout; the context-menu flag and toolbar visibility are set after it. Any
        /// exception is rethrown to the caller.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                employeeStatusDefault = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                ShowTreeList = Convert.ToInt32(CommonParameter.Hr_display_branch_view) != 0;
                BindTreeList();
                ConfigTreeList();
                // Focuses the first branch only when the tree has nodes, so an empty branch table
                // leaves nothing focused.
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                grid.ViewGrid.OptionsView.ShowAutoFilterRow = (Convert.ToInt32(CommonParameter.Hr_display_filter_data) != 0);
                grid.ViewGrid.OptionsView.ShowGroupPanel = (Convert.ToInt32(CommonParameter.Hr_display_panelgroup) != 0);
                grid.ContextMenuStrip = contextMenu;
                base.LoadLayout(ftsmain);
                base.ShowContextMenu = Convert.ToInt32(CommonParameter.Hr_display_contextmenu) != 0;
                // Each toolbar button is shown when its parameter is non-zero and hidden when it
                // is zero.
                base.ToolBar.SaveVisible = (Convert.ToInt32(CommonParameter.Hr_toolbarSaveVisible) != 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
                base.ToolBar.SaveNewVisible = (Convert.ToInt32(CommonParameter.Hr_toolbarSaveNewVisible) != 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
                base.ToolBar.SaveCloseVisible = (Convert.ToInt32(CommonParameter.Hr_toolbarSaveCloseVisible) != 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
                base.ToolBar.NewVisible = (Convert.ToInt32(CommonParameter.Hr_toolbarNewVisible) != 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
                base.ToolBar.CopyVisible = (Convert.ToInt32(CommonParameter.Hr_toolbarCopyVisible) != 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
                base.ToolBar.DeleteVisible = (Convert.ToInt32(CommonParameter.Hr_toolbarDeleteVisible) != 0 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
                // These columns exist only when BindGrid took the branch that creates them, which
                // is what these two flags record. Without this check the column lookups would find
                // no column.
                if (allowEditSalaryBase && allowEditGroupSalary)
                {
                    grid.ViewGrid.Columns[Hr_Object_Constant.Hr_group_salary_id].Visible = (Convert.ToInt32(CommonParameter.Pr_show_group_salary_name) != 0);
                    grid.ViewGrid.Columns[Hr_Object_Constant.Hr_group_salary_id].OptionsColumn.AllowEdit = (Convert.ToInt32(CommonParameter.Pr_editMasterSalaryGrid) != 0);
                    grid.ViewGrid.Columns[PR_ColumnConstant.Pr_salary_point].Visible = (Convert.ToInt32(CommonParameter.Pr_show_salary_point_name) != 0);
                    grid.ViewGrid.Columns[PR_ColumnConstant.Pr_salary_point].OptionsColumn.AllowEdit = (Convert.ToInt32(CommonParameter.Pr_editMasterSalaryGrid) != 0);
                }
            }
            catch (Exception ex) { throw ex; }

        }

        /// <summary>
        /// Applies saved column settings keyed by form Name and the grid key, then adjusts salary
        /// columns using the user's mask. It reads secUserRow without a null check, which holds
        /// because a form without a security row has already closed in its constructor.
        /// </summary>
        protected override void LayoutGrid()
        {
            // Column config
            string captionSuffix = Hr_Table_Name.Cdcolumn;
            // English uses the English caption suffix; every other language uses the default
            // suffix. The suffix is added only to base salary column captions at 547.
            if (Language.EN.Equals(GARRERIAMain.Language))
            {
                captionSuffix = Hr_Table_Name.Cdcolumn_en;
            }
            base.LayoutGrid();
            string strColumnMask = secUserRow[Hr_Object_Constant.Ch_mask].ToString();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = (Convert.ToInt32(CommonParameter.Hr_display_filter_data) != 0);

            // The first pass sets each column's position from the saved settings, with its
            // absolute index as the default. The second pass then applies the full saved column
            // info.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, PR_ColumnConstant.Pr_employee_salary_base_ns_edit, col.FieldName, col.AbsoluteIndex);
            }

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo columninfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, PR_ColumnConstant.Pr_employee_salary_base_ns_edit, col.FieldName);
                col.VisibleIndex = columninfo.VisibleIndex;

                col.Width = columninfo.Width;
                // Editability defaults to the Hr_haveValue parameter for every column; the salary
                // branches below and the final lines after the loop may override it.
                col.OptionsColumn.AllowEdit = (Convert.ToInt32(CommonParameter.Hr_haveValue) != 0);
                col.OptionsFilter.AllowFilter = columninfo.Filtered;
                grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt32(CommonParameter.Hr_columnrow);
                // Salary columns are those whose field starts with the salary prefix, plus
                // group-salary id and salary point with code. Every other column takes its caption
                // from the saved display name.
                if (col.FieldName.StartsWith(PR_ColumnConstant.Hr_sal) || (col.FieldName.Equals(PR_ColumnConstant.Hr_group_salary_id) || col.FieldName.Equals(PR_ColumnConstant.Pr_salary_point_with_code)))
                {
                    // A flag found after position 0 marks the flagged column. Masked columns,
                    // checked by their base name, only get visibility. Unmasked ones get a caption
                    // from the configuration table, the field name as tooltip, and editability
                    // that is the inverse of their visibility.
                    if (col.FieldName.IndexOf(Pr_Employee_Salary_Base_NS.flag) > 0)     // Column salary value
                    {
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name.Replace(Pr_Employee_Salary_Base_NS.flag, ""), strColumnMask))
                        {
                            col.Visible = (Convert.ToInt32(CommonParameter.Hr_haveValue) != 0);
                        }
                        else
                        {
                            col.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(salaryBaseObject.DataSet.Tables[Pr_Table_Name.Pr_salary_column_name], col.FieldName.Replace(Pr_Employee_Salary_Base_NS.flag, ""));
                            col.ToolTip = col.FieldName;
                            col.Visible = (Convert.ToInt32(CommonParameter.Hr_haveValue) != 0);
                            col.OptionsColumn.AllowEdit = (Convert.ToInt32(CommonParameter.Hr_haveValue) == 0);
                        }
                    }
                    else   // column salary flag
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, strColumnMask))
                    {
                        col.Visible = (Convert.ToInt32(CommonParameter.Hr_haveValue) != 0);
                    }
                    else
                    {
                        col.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(salaryBaseObject.DataSet.Tables[Pr_Table_Name.Pr_salary_column_name], col.FieldName) + captionSuffix;
                        col.ToolTip = col.FieldName;
                        col.Visible = false;
                    }
                }
                else
                {
                    // For non-salary flagged columns, only those not in the mask get the
                    // Hr_haveValue editability; masked ones keep the setting from 521.
                    if (col.FieldName.EndsWith(Pr_Employee_Salary_Base_NS.flag))
                    {
                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name.Replace(Pr_Employee_Salary_Base_NS.flag, ""), strColumnMask))
                        {
                            col.OptionsColumn.AllowEdit = (Convert.ToInt32(CommonParameter.Hr_haveValue) != 0);
                        }
                    }
                    col.Caption = columninfo.DisplayName;
                }
                // Saved fixed columns are pinned to the near side; all others are unpinned.
                col.Fixed = (columninfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Near : DevExpress.XtraGrid.Columns.FixedStyle.None);
                if (columninfo.IsSum)
                {
                    grid.SetSummary(col, columninfo.SumType);
                }

                // Required columns get the info background colour, but the colour shows only when
                // the Hr_colorRequire parameter is non-zero.
                GARRERIA.Base.Controls.IRequire iIRequire = col as GARRERIA.Base.Controls.IRequire;
                if (iIRequire != null)
                {
                    iIRequire.Require = columninfo.Require;
                    if (iIRequire.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = (Convert.ToInt32(CommonParameter.Hr_colorRequire) != 0);
                    }
                }
            }
            // Japanese and Lao switch the grid font; other languages keep the default font.
            if (Language.JP.Equals(GARRERIAMain.Language))
            {
                grid.SetFont(PR_ColumnConstant.MS_Mincho);
            }
            if (Language.LAOS.Equals(GARRERIAMain.Language))
            {
                grid.SetFont(PR_ColumnConstant.DokChampa);
            }

            // Applies a custom filter on the working type column built from the status-equal
            // prefix, the default employee status and a closing quote, so the grid opens filtered
            // by that status.
            grid.ViewGrid.Columns[Hr_Object_Constant.Hr_working_type_id].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(PR_ColumnConstant.Hr_employee_status_equal + employeeStatusDefault + PR_ColumnConstant.Hr_quote, string.Empty, employeeStatusDefault, DevExpress.XtraGrid.Columns.ColumnFilterType.Custom);
            // Set after the loop so these two parameters override the per-column editability
            // applied above.
            grid.ViewGrid.Columns[PR_ColumnConstant.Hr_Branch_Id].OptionsColumn.AllowEdit = (Convert.ToInt32(CommonParameter.Pr_AllowEditBranch) != 0);
            grid.ViewGrid.Columns[PR_ColumnConstant.Pr_department_code].OptionsColumn.AllowEdit = (Convert.ToInt32(CommonParameter.Pr_AllowEditWorkingType) != 0);
        }

        /// <summary>
        /// Handles lookup-button edits on two columns. The field name is upper-cased before the
        /// comparison, so the matching constants must be upper-case to match. Only
        /// GARRERIAException is caught; other exceptions propagate to the caller.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string strucolname = ncol.FieldName.ToUpper();

                // The current point, group and effective date are read before the lookup so the
                // code can tell afterwards whether the point changed and build the list for that
                // group and date.
                if (strucolname.Equals(PR_ColumnConstant.Pr_salary_point))
                {
                    string currentPoint = ((grid.ViewGrid.GetFocusedRowCellValue(PR_ColumnConstant.Pr_salary_point))).ToString();
                    string grpSid = ((grid.ViewGrid.GetFocusedRowCellValue(Hr_Object_Constant.Hr_group_salary_id))).ToString();
                    DateTime date = Convert.ToDateTime((grid.ViewGrid.GetFocusedRowCellValue(Hr_Object_Constant.Hr_date_eff)));

                    string strSql = string.Empty;
                    strSql = Dm_Hr_Group_Salary.GetList_Salary_Point(GARRERIAMain, grpSid, date);
                    // An empty result means no salary-point setup exists for this group and date.
                    // The user gets an error and the lookup dialog is not opened.
                    if (strSql == string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("nosalarypoint", "Chưa có cấu hình bậc lương !!!"));
                        return;
                    }
                    // The four source fields are copied into the four target fields of the row in
                    // matching order. That way one pick fills the point with code, the display
                    // text, the group name and the month-extension value.
                    ProcessLookupColumn(gr, textbox, Hr_Table_Name.Pr_salary_point,
                        PR_ColumnConstant.Pr_salary_point_query + strSql + PR_ColumnConstant.Hr_Desc,
                        nrow, ncol, new string[] { PR_ColumnConstant.Pr_salary_point, PR_ColumnConstant.Hr_display, Pr_Salary_Base_Behaviors.Hr_salary_point, PR_ColumnConstant.Pr_wages_per_month }, new string[] { Pr_Object_Constant.Pr_salary_point_with_code, Hr_Object_Constant.Hr_display, Pr_Salary_Base_Behaviors.Hr_group_name, Pr_Salary_Base_Behaviors.Hr_month_extended });
                    // The expiry date is refreshed after every pick, even when the same point is
                    // chosen again.
                    salaryBaseObject.UpdateDate_Expiration(grid.ViewGrid.GetDataRow(nrow));

                    // Check_Change runs only when the pick replaced the point value, so
                    // re-choosing the same point does not mark the row again.
                    if (currentPoint != ((grid.ViewGrid.GetFocusedRowCellValue(PR_ColumnConstant.Pr_salary_point))).ToString())
                    {
                        salaryBaseObject.Check_Change(grid.ViewGrid.GetDataRow(nrow));
                    }
                }
                else
                {
                    if (strucolname.Equals(PR_ColumnConstant.Hr_Branch_Id))
                    {
                        // The old branch id is saved so Check_Change runs only when the tree
                        // lookup put in a different branch; the lookup also copies the branch
                        // name.
                        string val = ((grid.ViewGrid.GetFocusedRowCellValue(PR_ColumnConstant.Hr_Branch_Id))).ToString();

                        ProcessLookupColumnTree(gr, textbox, Hr_Table_Name.Hr_branch, PR_ColumnConstant.Hr_Branch_Codename, nrow, ncol,
                           new string[] { PR_ColumnConstant.Hr_branch_name },
                           new string[] { PR_ColumnConstant.Hr_branch_name });
                        if (val != ((grid.ViewGrid.GetFocusedRowCellValue(PR_ColumnConstant.Hr_Branch_Id))).ToString())
                        {
                            salaryBaseObject.Check_Change(grid.ViewGrid.GetDataRow(nrow));
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes each validated value straight into the data row, commits it through the binding
        /// context and the data object, then updates related fields. Effective-date and
        /// wages-per-month edits recompute the expiry date; flagged salary columns run
        /// Check_Change; group-salary id fills four descriptive fields.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit activeEditor = (DevExpress.XtraEditors.BaseEdit)gridview.ActiveEditor;
                // This first block applies only to date editors that are not lookup editors and
                // carry a Tag, on a real data row with a focused column.
                if (!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit) && gridview.ActiveEditor is DevExpress.XtraEditors.DateEdit && activeEditor != null)
                {
                    if (activeEditor.Tag != null)
                    {
                        if (gridview.FocusedColumn != null)
                        {
                            if (gridview.FocusedRowHandle >= 0)
                            {
                                GridColumn col_local = gridview.FocusedColumn;
                                int row_local = gridview.FocusedRowHandle;
                                grid.SetValue(row_local, col_local.FieldName, e.Value);
                                grid.ViewGrid.GridControl.BindingContext[grid.ViewGrid.GridControl.DataSource, grid.ViewGrid.GridControl.DataMember].EndCurrentEdit();
                                salaryBaseObject.EndEdit();
                                // A new effective date sets the expiry to that date plus the row's
                                // extension in months; an extension of 12 gives an expiry one year
                                // after the effective date.
                                if (col_local.FieldName.ToUpper().Equals(Hr_Object_Constant.Hr_date_eff))
                                {
                                    int extended = Convert.ToInt32(grid.GetValue(row_local, Hr_Object_Constant.Hr_extended));
                                    DateTime fromdate = Convert.ToDateTime(grid.GetValue(row_local, Hr_Object_Constant.Hr_date_eff));
                                    grid.SetValue(row_local, Hr_Object_Constant.Hr_date_exp, fromdate.AddMonths(extended));
                                }
                            }
                        }
                    }
                }
                GridColumn column = gridview.FocusedColumn;
                int currow = gridview.FocusedRowHandle;

                // The focused cell's value is written and committed for every column type, so a
                // date cell handled above is written a second time here.
                grid.SetValue(currow, column.FieldName, e.Value);
                grid.ViewGrid.GridControl.BindingContext[grid.ViewGrid.GridControl.DataSource, grid.ViewGrid.GridControl.DataMember].EndCurrentEdit();
                salaryBaseObject.EndEdit();

                int day_extended = CommonParameter.Hr_month_extended;
                // When the entered value parses as an integer, the expiry becomes the effective
                // date plus that many months; for example, 24 moves it 24 months out. A value such
                // as 24.5 fails to parse and leaves the expiry unchanged.
                if (column.FieldName.Equals(PR_ColumnConstant.Pr_wages_per_month))
                {
                    if (int.TryParse(e.Value.ToString(), out day_extended))
                    {
                        DateTime fromdate = Convert.ToDateTime(grid.GetValue(currow, Hr_Object_Constant.Hr_date_eff));
                        grid.SetValue(currow, Hr_Object_Constant.Hr_date_exp, fromdate.AddMonths(day_extended));
                    }
                }
                // ValidColumnSalary compares names exactly, so flagged columns trigger
                // Check_Change only when the configured column names are upper-case like the name
                // passed here.
                if (ValidColumnSalary(column.FieldName.ToUpper()))
                {
                    bool bchange = salaryBaseObject.Check_Change(grid.ViewGrid.GetDataRow(currow));
                }

                if (column.FieldName.ToUpper().Equals(Hr_Object_Constant.Hr_group_salary_id))
                {
                    string strGroup_name = string.Empty;
                    string name = string.Empty;
                    string pos = string.Empty;
                    string level = string.Empty;
                    // Looks up the chosen group in the loaded group table and writes its group
                    // name, position, description and level into the row, so the row's text
                    // columns match the new group.
                    strGroup_name = Dm_Group_Salary.Get_Group_Salary_Name(salaryBaseObject.DataSet.Tables[Hr_Table_Name.Hr_dm_grp_salary_base], (e.Value).ToString(), out name, out pos, out level);
                    grid.SetValue(currow, Pr_Employee_Salary_Base_NS.Pr_group_salary, strGroup_name);
                    grid.SetValue(currow, Pr_Employee_Salary_Base_NS.Pr_position, name);
                    grid.SetValue(currow, PR_ColumnConstant.Hr_group_description_name, pos);
                    grid.SetValue(currow, PR_ColumnConstant.Hr_level, level);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Grid Events
        /// <summary>
        /// Colours cells in flagged salary columns by comparing them with their base column, and
        /// colours the salary-determine cell when it is true. Any exception goes to the exception
        /// manager, so a cell value that cannot be converted does not stop painting.
        /// </summary>
        private void Grid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are group and filter rows, which have no data to compare.
                if (e.RowHandle >= 0)
                {
                    // The unmodified field name is passed, so only flagged columns whose names
                    // match the configuration exactly are coloured.
                    if (ValidColumnSalary(e.Column.FieldName))
                    {
                        // The old amount is read from the base column and the new one from the
                        // flagged column. A change from 5,000,000 to 5,500,000 gets the info-view
                        // colour. A change from 0 to 3,000,000 gets the info-text colour. Values
                        // of 0 and 0 stay uncoloured. An empty value counts as zero.
                        string text_old = Convert.ToString(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName.Replace(Pr_Employee_Salary_Base_NS.flag, "")));
                        string text_new = Convert.ToString(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        decimal value_old = text_old.Length == 0 ? 0 : Convert.ToDecimal(text_old);
                        decimal value_new = text_new.Length == 0 ? 0 : Convert.ToDecimal(text_new);
                        if (value_old > 0)
                        {
                            if ((value_old - value_new) != 0)
                            {
                                e.Appearance.BackColor = Functions.String2Color(PR_ColumnConstant.Hr_infoview);
                            }
                        }
                        if (value_new > 0)
                        {
                            if (value_old == 0)
                            {
                                e.Appearance.BackColor = Functions.String2Color(PR_ColumnConstant.Hr_InfoText);
                            }
                        }
                    }
                    else
                        if (e.Column.FieldName.Equals(PR_ColumnConstant.Pr_salary_determine))
                    {
                        // A true salary-determine value gets its own highlight colour; false
                        // leaves the cell as it was.
                        if (Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                        {
                            e.Appearance.BackColor = Functions.String2Color(PR_ColumnConstant.Hr_InfoNeedAdded);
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
        /// Wraps every header's text. Flagged columns, branch id and department code headers are
        /// drawn in blue bold. Any exception is swallowed so header drawing never fails.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName.EndsWith(Pr_Employee_Salary_Base_NS.flag) || (e.Column.FieldName.Equals(PR_ColumnConstant.Hr_Branch_Id) || e.Column.FieldName.Equals(PR_ColumnConstant.Pr_department_code)))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Toolbar  events
        /// <summary>
        /// One handler serves every context-menu item and dispatches on the sender's Name, which
        /// the designer sets to the group-edit, group-effect and group-expiration constants. A
        /// focused data row with a non-empty employee id is required first; otherwise nothing
        /// happens. Exceptions are rethrown.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int currentRow = grid.ViewGrid.FocusedRowHandle;
                int[] rows = grid.ViewGrid.GetSelectedRows();
                string empCode = "";
                string field = grid.CurrentColumnName;
                // The column under the cursor is read by name, and its editability decides whether
                // group edit may proceed.
                bool allowEdit = grid.ViewGrid.Columns[field].OptionsColumn.AllowEdit;
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    empCode = ((grid.ViewGrid.GetFocusedRowCellValue(PR_ColumnConstant.Hr_employee_id))).ToString();
                    string employeeName = ((grid.ViewGrid.GetFocusedRowCellValue(PR_ColumnConstant.Hr_employee_name))).ToString();
                }
                if (empCode == System.String.Empty)
                    return;
                string nameSender = ((ToolStripMenuItem)sender).Name;
                // Group edit applies one value to all selected rows in the current column. It
                // refuses with a message when the column is not editable.
                if (nameSender.Equals(Pr_Employee_Salary_Base_NS_Edit.group_edit))
                {
                    if (allowEdit)
                    {
                        // Only columns whose editor type equals the checkbox name take the list
                        // path, which picks from a table. All other columns take the
                        // value-or-percentage dialog at 891.
                        if (grid.ViewGrid.Columns[field].ColumnEdit.EditorTypeName.ToString().Equals(Hr_Object_Constant.Hr_checkbox))
                        {
                            try
                            {
                                DataSet ds = salaryBaseObject.DataSet;
                                string value_member = string.Empty;
                                string display_member = string.Empty;
                                string code = string.Empty;
                                ListType listtype = ListType.GRID;
                                string fromcolum = field.ToUpper();
                                // Branch uses a tree list when the program runs with multiple
                                // organizations, and only then also copies the branch name.
                                // Without multiple organizations it is a plain grid with no name
                                // copy.
                                if (fromcolum.Equals(PR_ColumnConstant.Hr_Branch_Id))
                                {
                                    if (GARRERIAMain.IsMultiOrganization)
                                    {
                                        value_member = Hr_Table_Name.Hr_branch;
                                        display_member = PR_ColumnConstant.Hr_Branch_Codename;
                                        code = PR_ColumnConstant.Hr_branch_name;
                                        listtype = ListType.TREE;
                                    }
                                    else
                                    {
                                        value_member = Hr_Table_Name.Hr_branch;
                                        display_member = PR_ColumnConstant.Hr_Branch_Codename;
                                        listtype = ListType.GRID;
                                    }
                                }
                                else if (fromcolum.Equals(Hr_Object_Constant.Hr_rank_id))
                                {
                                    value_member = Hr_Table_Name.Hr_dm_rank;
                                    code = Hr_Object_Constant.Hr_rank_name;
                                    display_member = PR_ColumnConstant.Hr_Branch_Codename;
                                    listtype = ListType.GRID;
                                }
                                else if (fromcolum.Equals(Pr_Object_Constant.Pr_department))
                                {
                                    value_member = Pr_Table_Name.Dm_pr_department;
                                    display_member = PR_ColumnConstant.Hr_employee_status_equal + employeeStatusDefault + PR_ColumnConstant.Hr_quote;
                                }
                                // Columns other than branch, rank and department leave the table
                                // name empty, and the edit stops here.
                                if (Functions.Equal(value_member, string.Empty))
                                {
                                    return;
                                }
                                if (rows.Length != 0)
                                {
                                    // Selected rows are turned into DataRows before the dialog
                                    // opens. Negative handles, which are group rows, are skipped.
                                    ArrayList arr = new ArrayList();
                                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i = i + 1)
                                    {
                                        if (rows[i] >= 0)
                                            arr.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                    }
                                    FrmAdd_Value_Column_Pr frm = new FrmAdd_Value_Column_Pr(GARRERIAMain, ds, value_member, listtype, display_member);
                                    DialogResult dgr = frm.ShowDialog();
                                    if (frm.DialogResult == DialogResult.OK)
                                    {
                                        // The dialog result is split on one separator character.
                                        // Only a result of exactly two parts is applied: the first
                                        // goes into the column and the second into the description
                                        // column when one was chosen.
                                        string[] words = frm.value.ToString().Split((char)166);

                                        if (words.Length == 2)
                                        {
                                            try
                                            {
                                                grid.ViewGrid.BeginUpdate();
                                                // BeginUpdate is paired with EndUpdate in finally so
                                                // the view repaints once after all rows change, even
                                                // if one row fails.
                                                for (int i = 0; i < arr.Count; i++)
                                                {
                                                    DataRow row = (DataRow)arr[i];
                                                    row[field] = (words[0]).ToString();
                                                    if (!Functions.Equal(code, string.Empty))
                                                        row[code] = (words[1]).ToString();
                                                    row.EndEdit();
                                                    bool bcheck = salaryBaseObject.Check_Change(row);

                                                }
                                            }
                                            finally
                                            {
                                                grid.ViewGrid.EndUpdate();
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
                        else
                            if (rows.Length != 0)
                        {
                            ArrayList arr = new ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i = i + 1)
                            {
                                if (rows[i] >= 0)
                                    arr.Add(grid.ViewGrid.GetDataRow(rows[i]));
                            }
                            GridColumn gcol = grid.ViewGrid.Columns[field];
                            FrmAdd_Value_Column_Pr frm = new FrmAdd_Value_Column_Pr(GARRERIAMain, gcol);
                            DialogResult dgr = frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    grid.ViewGrid.BeginUpdate();
                                    for (int i = 0; i < arr.Count; i++)
                                    {
                                        DataRow row = (DataRow)arr[i];
                                        // A positive percentage scales the existing value; for
                                        // example, 5,000,000 with 0.1 becomes 5,500,000. Zero or a
                                        // negative percentage writes the dialog's value directly.
                                        if (frm.value_percent > 0)
                                        {
                                            row[field] = Convert.ToDecimal(row[field]) + (Convert.ToDecimal(row[field]) * frm.value_percent);
                                        }
                                        else
                                            row[field] = frm.value;
                                        row.EndEdit();
                                        bool bcheck = salaryBaseObject.Check_Change(row);


                                    }
                                    // Returning inside try still runs the finally block, so
                                    // EndUpdate always follows BeginUpdate.
                                    return;
                                }
                                finally
                                {
                                    grid.ViewGrid.EndUpdate();
                                }
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Hr_NotAllow_Update", "Bạn không có quyền thay đổi thông tin của cột này"));
                    }
                }
                else if (nameSender.Equals(Pr_Employee_Salary_Base_NS_Edit.group_effect))
                {
                    if (rows.Length != 0)
                    {
                        ArrayList arr = new ArrayList();
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i = i + 1)
                        {
                            if (rows[i] >= 0)
                                arr.Add(grid.ViewGrid.GetDataRow(rows[i]));
                        }
                        try
                        {
                            grid.ViewGrid.BeginUpdate();
                            for (int i = 0; i < arr.Count; i++)
                            {
                                DataRow row = (DataRow)arr[i];
                                row[Hr_Object_Constant.Hr_date_eff] = row[Pr_Object_Constant.Pr_Month_salary];
                                row.EndEdit();

                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                }
                else if (nameSender.Equals(Pr_Employee_Salary_Base_NS_Edit.group_expiration))
                {
                    if (rows.Length != 0)
                    {
                        ArrayList arr = new ArrayList();
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i = i + 1)
                        {
                            if (rows[i] >= 0)
                                arr.Add(grid.ViewGrid.GetDataRow(rows[i]));
                        }
                        try
                        {
                            grid.ViewGrid.BeginUpdate();
                            for (int i = 0; i < arr.Count; i++)
                            {
                                DataRow row = (DataRow)arr[i];
                                row[Hr_Object_Constant.Hr_date_eff] = row[PR_ColumnConstant.Hr_employee_quit_date];
                                row.EndEdit();

                            }
                        }
                        finally
                        {
                            grid.ViewGrid.EndUpdate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region private methods

        /// <summary>
        /// Fetches the security row for the current data type and keeps it for LayoutGrid. Returns
        /// false and shows a message when no row is found or its read flag is false.
        /// </summary>
        private bool CheckAccess()
        {
            secUserRow = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, reportOptionOne);
            if (secUserRow == null || (Convert.ToBoolean(secUserRow[Hr_Object_Constant.Hr_read])) == false)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Pr_No_Access", "Bạn không có quyền xem bảng lương này ..."));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true when the name equals a configured column name plus the flag suffix, using
        /// exact case-sensitive comparison. Rows marked deleted are ignored. For a configured
        /// column X, only X plus the flag matches; X on its own returns false.
        /// </summary>
        private bool ValidColumnSalary(string acolname)
        {
            foreach (DataRow row in base.DataObject.DataSet.Tables[Pr_Table_Name.Pr_salary_column_name].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (acolname == row[Pr_Salary_Column_Config.Column_name].ToString() + Pr_Employee_Salary_Base_NS.flag)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports the busy status on every call without looking at the data.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            return ChangedStatus.StatusBusy;
        }

        /// <summary>
        /// Both dictionary lookups hand the table name to the shared type resolvers and return
        /// whatever form type they give back.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }


        /// <summary>
        /// Runs only when printing is enabled. It lists the employees whose salary-determine value
        /// is zero and opens the print form for them. If the row loop throws, the message is shown
        /// and the ids collected so far are still printed.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                string constr = string.Empty;
                try
                {
                    foreach (System.Data.DataRow row in salaryBaseObject.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(row[PR_ColumnConstant.Pr_salary_determine]) == 0)
                            {
                                // Each id is trimmed, opened with the quote constant and followed
                                // by the type separator. The trailing separator is cut off at
                                // 1064, which assumes the separator is one character.
                                constr = constr + PR_ColumnConstant.Hr_quote + (row[PR_ColumnConstant.Hr_employee_id].ToString()).Trim() + PR_ColumnConstant.Hr_string_type;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }

                // in bang luong
                if (constr.Length > 0)
                {
                    constr = constr.Substring(0, constr.Length - 1);

                    DialogResult dgr = new FrmPr_Employee_Salary_Base_Print(GARRERIAMain, string.Empty, string.Empty, constr).ShowDialog();
                }
            }
        }

        /// <summary>
        /// The filters and summary refresh happen before the confirmation, so they stay even when
        /// the user answers No or Cancel.
        /// </summary>
        private void BtnSetup_Click(object sender, System.EventArgs e)
        {
            grid.ViewGrid.Columns[PR_ColumnConstant.Pr_salary_determine].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(PR_ColumnConstant.Pr_salary_determine_filter);
            grid.ViewGrid.Columns[Hr_Object_Constant.Hr_date_eff].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo(PR_ColumnConstant.Hr_date_eff_filter);
            grid.ViewGrid.UpdateSummary();
            // Only Yes saves. The form's DialogResult is set to OK at the end of this block only,
            // which closes the form when it is shown as a dialog.
            if (GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Setting_Question", "Bạn có muốn xác lập bảng lương?")) == DialogResult.Yes)
            {
                string constr = string.Empty;
                int ifailrow = 0;
                try
                {
                    // Builds the same id list as PrintRecord and counts the rows whose
                    // salary-determine value is zero; that count goes into the result message.
                    foreach (DataRow row in salaryBaseObject.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(row[PR_ColumnConstant.Pr_salary_determine]) == 0)
                            {
                                constr = constr + PR_ColumnConstant.Hr_quote + (row[PR_ColumnConstant.Hr_employee_id].ToString()).Trim() + PR_ColumnConstant.Hr_string_type;
                                ifailrow += 1;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }

                // Saves every pending change through the data object whether or not any row
                // qualified. The success or failure message depends only on whether the id list is
                // empty.
                salaryBaseObject.InsertUpdateData();
                if (constr.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Setting_Header", "XÁC LẬP BẢNG LƯƠNG THÀNH CÔNG !!!"));
                    // Drops the trailing separator so the list can be shown and passed to the
                    // print form.
                    constr = constr.Remove(constr.Length - 1);
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Setting_Result", "Kết quả xác lập bảng lương") +
                        PR_ColumnConstant.Hr_success + ifailrow.ToString() + PR_ColumnConstant.Hr_fail +
                        GARRERIAMain.ResourceManager.GetLocalizedText("questionview", "Bạn có muốn xem chi tiết?") + PR_ColumnConstant.Hr_list_open + constr) == DialogResult.Yes)
                    {
                        DialogResult dr = new FrmPr_Employee_Salary_Base_Print(GARRERIAMain, string.Empty, string.Empty, constr).ShowDialog();
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Setting_Header_fail", "XÁC LẬP BẢNG LƯƠNG KHÔNG THÀNH CÔNG !!! Dữ liệu có thể đã được lập hoặc nhân viên chưa được xác lập bảng lương."));
                }
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        #region event chon nam thang
        /// <summary>
        /// Pushes the picked salary month into the data object, which updates the effective dates.
        /// An empty picker converts to DateTime.MinValue.
        /// </summary>
        private void DateSalary_DateChanged(object sender, System.EventArgs e)
        {
            System.DateTime month_luong = Convert.ToDateTime(this.dateSalary.DateTime.EditValue);
            salaryBaseObject.UpdateDate_Effective(month_luong);

        }

        /// <summary>
        /// Keeps the expiry picker from going below the server date by resetting an earlier choice,
        /// the same floor LoadData applies. An empty picker is left as it is.
        /// </summary>
        private void DateExpire_DateChanged(object sender, System.EventArgs e)
        {

            if (this.dateExpire.DateTime.EditValue != null)
            {
                if (Convert.ToDateTime(this.dateExpire.DateTime.EditValue).CompareTo(serverDate) < 0)
                {
                    this.dateExpire.DateTime.EditValue = serverDate;
                }
            }
        }
        /// <summary>
        /// Works only while the code-change column is visible. It writes the trimmed code into that
        /// column for each row handle from 0 to the view's RowCount, so an all-blank entry writes
        /// an empty string. Any exception is ignored.
        /// </summary>
        private void BtnApplyCode_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.Columns[PR_ColumnConstant.Cdcontent_code_change].Visible)
                {
                    string code;
                    if (this.txtChangeCode.Textbox.EditValue != null && this.txtChangeCode.Textbox.EditValue != DBNull.Value)
                    {
                        code = ((this.txtChangeCode.Textbox.EditValue).ToString()).Trim();
                        int count = base.Grid.ViewGrid.RowCount;
                        for (int i = 0; i < count; i++)
                        {
                            base.Grid.ViewGrid.SetRowCellValue(i, PR_ColumnConstant.Cdcontent_code_change, code);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Each choice clears every column filter first, including those set by the setup button
        /// and LayoutGrid. The employee choice leaves the grid unfiltered; the other two apply a
        /// filter built from their prefix and the default status. The summary is refreshed after
        /// each change.
        /// </summary>
        private void CboType_ComboChange(object sender, System.EventArgs e)
        {
            string types = ((this.cboType.ComboBox.EditValue).ToString());
            if (types == Hr_Object_Constant.Hr_employee_id)
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.UpdateSummary();
            }
            else if (types == PR_ColumnConstant.Pr_production_group_id)
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = PR_ColumnConstant.Hr_filter_production_group + employeeStatusDefault + PR_ColumnConstant.Hr_quote;
                grid.ViewGrid.UpdateSummary();
            }
            else if (types == PR_ColumnConstant.Hr_Branch_Id)
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = PR_ColumnConstant.Hr_filter_branch + employeeStatusDefault + PR_ColumnConstant.Hr_quote;
                grid.ViewGrid.UpdateSummary();
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container, which owns the context menu, then lets the base form
        /// release its own resources.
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
        /// The three group menu items take their Names from the constants MenuItem_Click compares
        /// against, so renaming them here would break the dispatch. The select item keeps a plain
        /// designer name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_NS_Edit));
            this.btnSetup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dateSalary = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateExpire = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtChangeCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnApplyCode = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGroupEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupExpiration = new System.Windows.Forms.ToolStripMenuItem();
            this.cboType = new GARRERIA.Base.Controls.GARRERIAComboCom();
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
            this.groupGrid.Location = new System.Drawing.Point(0, 76);
            this.groupGrid.Size = new System.Drawing.Size(792, 420);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 496);
            this.groupBox.Size = new System.Drawing.Size(792, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(792, 3);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cboType);
            this.groupTop.Controls.Add(this.btnApplyCode);
            this.groupTop.Controls.Add(this.dateSalary);
            this.groupTop.Controls.Add(this.txtChangeCode);
            this.groupTop.Controls.Add(this.dateExpire);
            this.groupTop.Controls.Add(this.btnSetup);
            this.groupTop.Size = new System.Drawing.Size(792, 76);
            // 
            // btnSetup
            // 
            this.btnSetup.HelpText = "";
            this.btnSetup.Location = new System.Drawing.Point(690, 40);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(90, 25);
            this.btnSetup.TabIndex = 5;
            this.btnSetup.Text = "Xác lập";
            this.btnSetup.Click += new System.EventHandler(this.BtnSetup_Click);
            // 
            // dateSalary
            // 
            this.dateSalary.BackColor = System.Drawing.Color.Transparent;
            this.dateSalary.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateSalary.HelpText = "";
            this.dateSalary.IsChanged = false;
            this.dateSalary.LabelLength = 100;
            this.dateSalary.LabelText = "Tháng lương";
            this.dateSalary.Location = new System.Drawing.Point(8, 8);
            this.dateSalary.Name = "dateSalary";
            this.dateSalary.Size = new System.Drawing.Size(240, 22);
            this.dateSalary.TabIndex = 0;
            this.dateSalary.Text = "Tháng lương";
            this.toolTipController.SetTitle(this.dateSalary, "Tháng lương");
            this.dateSalary.DateChanged += new System.EventHandler(this.DateSalary_DateChanged);
            // 
            // dateExpire
            // 
            this.dateExpire.BackColor = System.Drawing.Color.Transparent;
            this.dateExpire.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateExpire.HelpText = "";
            this.dateExpire.IsChanged = false;
            this.dateExpire.LabelLength = 100;
            this.dateExpire.LabelText = "Ngày hết hạn";
            this.dateExpire.Location = new System.Drawing.Point(8, 40);
            this.dateExpire.Name = "dateExpire";
            this.dateExpire.Size = new System.Drawing.Size(240, 22);
            this.dateExpire.TabIndex = 1;
            this.dateExpire.Text = "Ngày hết hạn";
            this.toolTipController.SetTitle(this.dateExpire, "Ngày hết hạn");
            this.dateExpire.DateChanged += new System.EventHandler(this.DateExpire_DateChanged);
            // 
            // txtChangeCode
            // 
            this.txtChangeCode.BackColor = System.Drawing.Color.Transparent;
            this.txtChangeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChangeCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtChangeCode.HelpText = "";
            this.txtChangeCode.LabelText = "Mã thay đổi";
            this.txtChangeCode.Location = new System.Drawing.Point(260, 8);
            this.txtChangeCode.Name = "txtChangeCode";
            this.txtChangeCode.Size = new System.Drawing.Size(240, 22);
            this.txtChangeCode.TabIndex = 2;
            this.txtChangeCode.Text = "Mã thay đổi";
            // 
            // btnApplyCode
            // 
            this.btnApplyCode.HelpText = "";
            this.btnApplyCode.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyCode.Image")));
            this.btnApplyCode.Location = new System.Drawing.Point(505, 7);
            this.btnApplyCode.Name = "btnApplyCode";
            this.btnApplyCode.Size = new System.Drawing.Size(25, 23);
            this.btnApplyCode.TabIndex = 3;
            this.btnApplyCode.Text = "";
            this.btnApplyCode.Click += new System.EventHandler(this.BtnApplyCode_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.separator1,
            this.mnuSelect,
            this.separator2,
            this.mnuGroupEdit,
            this.mnuGroupEffect,
            this.mnuGroupExpiration});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(240, 120);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(236, 6);
            // 
            // mnuSelect
            // 
            this.mnuSelect.Image = ((System.Drawing.Image)(resources.GetObject("mnuSelect.Image")));
            this.mnuSelect.Name = "mnuSelect";
            this.mnuSelect.Size = new System.Drawing.Size(239, 22);
            this.mnuSelect.Text = "Chọn";
            this.mnuSelect.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(236, 6);
            // 
            // mnuGroupEdit
            // 
            this.mnuGroupEdit.Image = ((System.Drawing.Image)(resources.GetObject("mnuGroupEdit.Image")));
            this.mnuGroupEdit.Name = Pr_Employee_Salary_Base_NS_Edit.group_edit;
            this.mnuGroupEdit.Size = new System.Drawing.Size(239, 22);
            this.mnuGroupEdit.Text = "Sửa theo nhóm";
            this.mnuGroupEdit.ToolTipText = "Sửa giá trị cho các dòng đã chọn";
            this.mnuGroupEdit.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // mnuGroupEffect
            // 
            this.mnuGroupEffect.Image = ((System.Drawing.Image)(resources.GetObject("mnuGroupEffect.Image")));
            this.mnuGroupEffect.Name = Pr_Employee_Salary_Base_NS_Edit.group_effect;
            this.mnuGroupEffect.Size = new System.Drawing.Size(239, 22);
            this.mnuGroupEffect.Text = "Ngày hiệu lực theo tháng lương";
            this.mnuGroupEffect.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // mnuGroupExpiration
            // 
            this.mnuGroupExpiration.Image = ((System.Drawing.Image)(resources.GetObject("mnuGroupExpiration.Image")));
            this.mnuGroupExpiration.Name = Pr_Employee_Salary_Base_NS_Edit.group_expiration;
            this.mnuGroupExpiration.Size = new System.Drawing.Size(239, 22);
            this.mnuGroupExpiration.Text = "Ngày hiệu lực theo ngày nghỉ việc";
            this.mnuGroupExpiration.Click += new System.EventHandler(this.MenuItem_Click);
            // 
            // cboType
            // 
            this.cboType.BackColor = System.Drawing.Color.Transparent;
            this.cboType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboType.HelpText = "";
            this.cboType.IsChanged = false;
            this.cboType.LabelLength = 100;
            this.cboType.LabelText = "Loại";
            this.cboType.Location = new System.Drawing.Point(260, 40);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(240, 22);
            this.cboType.TabIndex = 4;
            this.cboType.Text = "Loại";
            this.toolTipController.SetTitle(this.cboType, "Loại");
            this.toolTipController.SetToolTip(this.cboType, "Chọn loại lọc dữ liệu");
            this.cboType.ComboChange += new System.EventHandler(this.CboType_ComboChange);
            // 
            // FrmPr_Employee_Salary_Base_NS_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Name = "FrmPr_Employee_Salary_Base_NS_Edit";
            this.Text = "FrmPr_Employee_Salary_Base_NS_Edit";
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
        #endregion
    }
}
