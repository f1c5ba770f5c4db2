/*
 * Sets up the grid of the payroll employee-salary edit list. It builds the grid from the DataSet,
 * DataTable and table name held by the shared salaryBusiness object, then gives each field its
 * editor: check box, text, multi-column combo, lookup text, date, date-time or number. Text
 * columns take read-only and hidden flags from Pr_Employee_Salary_NS constants. Number columns
 * take a precision that is either a fixed constant or looked up per field through
 * salaryBusiness.GetDecimalPlaces. The calls run in a fixed order: CreateGrid first, then every
 * column setting, then BindData, and only after that are the double-click and cell-style handlers
 * attached.
 */
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
    {
        /// <summary>
        /// Builds and binds the whole grid in one pass. It returns nothing and catches nothing, so
        /// any exception from the grid or salaryBusiness calls reaches the caller. It reads
        /// salaryBusiness.DataSet throughout, including the wage and salary-type tables that the
        /// two combo columns take by name, so that object must already hold its data when this
        /// runs.
        /// </summary>
        public void BindGrid()
        {
            // Creating the grid from salaryBusiness.DataSet, DataTable and TableName comes first,
            // because every later call configures fields on this grid through
            // salaryBusiness.GetFieldInfo. All the column calls below sit between this call and
            // BindData.
            grid.CreateGrid(salaryBusiness.DataSet, salaryBusiness.DataTable, salaryBusiness.TableName);

            #region-- PHẦN XỬ LÝ COL--
            // IS_EMPLOYEE and EMPLOYEE_TEST_TYPE are the only two fields set with
            // SetCheckHeaderColumn. The other check-box fields further down use SetCheckColumn, so
            // a new flag column has to pick between the two helpers.
            grid.SetCheckHeaderColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.IS_EMPLOYEE));
            grid.SetCheckHeaderColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.EMPLOYEE_TEST_TYPE));
            // Each SetTextColumn call from here takes the field info plus two
            // Pr_Employee_Salary_NS constants, IS_READ_ONLY_<field> then IS_HIDDEN_<field>. The
            // same two positions take bool expressions further down, so swapping the arguments
            // would quietly exchange the read-only and hidden settings.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.EMPLOYEE_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_EMPLOYEE_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_EMPLOYEE_CODE);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.EMPLOYEE_NAME), Pr_Employee_Salary_NS.IS_READ_ONLY_EMPLOYEE_NAME, Pr_Employee_Salary_NS.IS_HIDDEN_EMPLOYEE_NAME);
            // WAGE_CODE gets a text column here and is configured again a few lines below as a
            // multi-column combo over the wage manager table, so both calls target the same field.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.WAGE_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_WAGE_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_WAGE_CODE);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.WAGE_NAME), Pr_Employee_Salary_NS.IS_READ_ONLY_WAGE_NAME, Pr_Employee_Salary_NS.IS_HIDDEN_WAGE_NAME);
            // SALARY_EQUALITY is also passed to SetNumberColumn later, with PERIOD_END_1 as its
            // precision; this text-column call and that number-column call name the same field.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SALARY_EQUALITY), Pr_Employee_Salary_NS.IS_READ_ONLY_SALARY_EQUALITY, Pr_Employee_Salary_NS.IS_HIDDEN_SALARY_EQUALITY);
            // The combo rows come from
            // salaryBusiness.DataSet.Tables[Pr_Wage_Manager_NS.TABLE_NAME]. The DataSet indexer by
            // name returns null when no table of that name exists, so what the combo receives
            // depends on that table having been loaded into the same DataSet.
            // IS_READ_ONLY_WAGE_CODE is the same flag given to the text column above, so both
            // settings agree on whether wage codes can be edited.
            grid.SetComboMultiColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.WAGE_CODE), salaryBusiness.DataSet.Tables[Pr_Wage_Manager_NS.TABLE_NAME], Pr_Wage_Manager_NS.STRING_LIST_MEMBER,
                Pr_Employee_Salary_NS.WAGE_CODE, ComboComType.NameOnly, Pr_Employee_Salary_NS.IS_READ_ONLY_WAGE_CODE);

            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.ACCOUNT_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_ACCOUNT_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_ACCOUNT_CODE);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PERSONAL_TYPE), Pr_Employee_Salary_NS.IS_READ_ONLY_PERSONAL_TYPE, Pr_Employee_Salary_NS.IS_HIDDEN_PERSONAL_TYPE);
            // SALARY_TYPE starts as a text column here and is set again later as a multi-column
            // combo over the salary type table, in the same way as WAGE_CODE.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SALARY_TYPE), Pr_Employee_Salary_NS.IS_READ_ONLY_SALARY_TYPE, Pr_Employee_Salary_NS.IS_HIDDEN_SALARY_TYPE);
            // Department and group appear here by name and a few lines below by code. Each is its
            // own field with its own read-only and hidden constants.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DEPARTMENT_NAME), Pr_Employee_Salary_NS.IS_READ_ONLY_DEPARTMENT_NAME, Pr_Employee_Salary_NS.IS_HIDDEN_DEPARTMENT_NAME);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.GROUP_NAME), Pr_Employee_Salary_NS.IS_READ_ONLY_GROUP_NAME, Pr_Employee_Salary_NS.IS_HIDDEN_GROUP_NAME);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SUB_COMPANY_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_SUB_COMPANY_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_SUB_COMPANY_CODE);
            // SUB_COMPANY_NAME uses SetLookupTextColumn, which takes only a read-only flag and no
            // hidden flag, unlike the SetTextColumn calls around it; its partner SUB_COMPANY_CODE
            // is a plain text column.
            grid.SetLookupTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SUB_COMPANY_NAME), Pr_Employee_Salary_NS.IS_READ_ONLY_SUB_COMPANY_NAME);
            // The modified-by user and, further down, the created-by user are plain text columns.
            // Their timestamps are set separately: MODIFIED_DATE as a date column and CREATED_DATE
            // as a date-time column.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.MODIFIED_USER_ID), Pr_Employee_Salary_NS.IS_READ_ONLY_MODIFIED_USER_ID, Pr_Employee_Salary_NS.IS_HIDDEN_MODIFIED_USER_ID);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.EMPLOYEE_JOB), Pr_Employee_Salary_NS.IS_READ_ONLY_EMPLOYEE_JOB, Pr_Employee_Salary_NS.IS_HIDDEN_EMPLOYEE_JOB);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.IDENTIFICATION), Pr_Employee_Salary_NS.IS_READ_ONLY_IDENTIFICATION, Pr_Employee_Salary_NS.IS_HIDDEN_IDENTIFICATION);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.HRM_MAIN_ORGANIZATION_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_HRM_MAIN_ORGANIZATION_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_HRM_MAIN_ORGANIZATION_CODE);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DEPARTMENT_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_DEPARTMENT_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_DEPARTMENT_CODE);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.GROUP_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_GROUP_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_GROUP_CODE);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.WP_POSITION_CODE), Pr_Employee_Salary_NS.IS_READ_ONLY_WP_POSITION_CODE, Pr_Employee_Salary_NS.IS_HIDDEN_WP_POSITION_CODE);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.TEXT), Pr_Employee_Salary_NS.IS_READ_ONLY_TEXT, Pr_Employee_Salary_NS.IS_HIDDEN_TEXT);
            // Same pattern as the wage combo: the rows come by name from the Pr_Salary_Type_NS
            // table in the shared DataSet. ARR_LIST_COLUMN_COM is passed where the wage combo
            // passes STRING_LIST_MEMBER, and IS_READ_ONLY_SALARY_TYPE is reused from the earlier
            // text column.
            grid.SetComboMultiColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SALARY_TYPE), salaryBusiness.DataSet.Tables[Pr_Salary_Type_NS.TABLE_NAME], Pr_Salary_Type_NS.ARR_LIST_COLUMN_COM,
                Pr_Employee_Salary_NS.SALARY_TYPE, ComboComType.NameOnly, Pr_Employee_Salary_NS.IS_READ_ONLY_SALARY_TYPE);
            // CUTTING_TIME is configured as a text column, not through SetDateColumn or
            // SetNumberColumn.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.CUTTING_TIME), Pr_Employee_Salary_NS.IS_READ_ONLY_CUTTING_TIME, Pr_Employee_Salary_NS.IS_HIDDEN_CUTTING_TIME);
            // Every SetDateColumn call in this method passes two empty strings as its last
            // arguments; CREATED_DATE is the one field given SetDateTimeColumn instead.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.MODIFIED_DATE), "", "");
            // SIDE_TAXFREE_FROM gets a text column here and a number column later with precision
            // from GetDecimalPlaces; its partner SIDE_TAXFREE_TO is only set as a number column.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SIDE_TAXFREE_FROM), Pr_Employee_Salary_NS.IS_READ_ONLY_SIDE_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_HIDDEN_SIDE_TAXFREE_FROM);
            // Both the field name and the two flags come from lookups here, not from named
            // constants. StringTable.Get supplies the field name, and each IntConstants.Get result
            // becomes a bool by comparison with zero, so a constant of 0 yields false and any
            // other value, such as 1 or -1, yields true. The first comparison is the read-only
            // flag and the second is the hidden flag, the same order as the named-constant calls
            // above.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(StringTable.Get(10948)), IntConstants.Get(165592) != 0, IntConstants.Get(165596) != 0);
            // Same lookup pattern as the line above, with its own string key and its own pair of
            // integer keys.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(StringTable.Get(10969)), IntConstants.Get(165600) != 0, IntConstants.Get(165604) != 0);
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(StringTable.Get(381641)), IntConstants.Get(165608) != 0, IntConstants.Get(165612) != 0);
            // DATE_FROM and DATE_TO are set as separate date columns; nothing in this method links
            // the two or checks their order.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DATE_FROM), "", "");
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DATE_TO), "", "");
            // EMPLOYEE_JOB_DATE and CONTRACT_SIGN_DATE take the same date-column call and the same
            // arguments.
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.EMPLOYEE_JOB_DATE), "", "");
            grid.SetDateColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.CONTRACT_SIGN_DATE), "", "");
            // These three number columns take a fixed precision constant, PERIOD_END_1 to
            // PERIOD_END_3, directly. The number columns after them get their precision from
            // salaryBusiness.GetDecimalPlaces, except HRM_EMPLOYEE_ID.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SALARY_EQUALITY), Pr_Employee_Salary_NS.PERIOD_END_1);
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.HOUR_SALARY), Pr_Employee_Salary_NS.PERIOD_END_2);
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.AVERAGE_SALARY), Pr_Employee_Salary_NS.PERIOD_END_3);
            // From here the precision comes from salaryBusiness.GetDecimalPlaces, called with the
            // field name also given to GetFieldInfo and with IS_REQUIRED_MONEY_LEVEL as the second
            // argument. The explicit (int) cast turns its result into the int precision that
            // SetNumberColumn takes. If that result is a non-integral type such as decimal, the
            // fraction is dropped toward zero, so 2.9 would become 2.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.BSL_WORKING_DAY), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.BSL_WORKING_DAY, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // SIDE_TAXFREE_FROM was set as a text column above; this call sets the same field as a
            // number column.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SIDE_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.SIDE_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.MONTHLY_STANDARD_WORKDAY), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.MONTHLY_STANDARD_WORKDAY, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.ESSENTIAL_SALARY), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.ESSENTIAL_SALARY, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.SIDE_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.SIDE_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // The tax-free settings come in FROM and TO pairs. Each half is a separate field with
            // its own GetDecimalPlaces lookup, so adding a new range means adding two lines, each
            // naming its field twice.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.NORMAL_WORKTIME_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.NORMAL_WORKTIME_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.NORMAL_WORKTIME_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.NORMAL_WORKTIME_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_1_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_1_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_1_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_1_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_2_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_2_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_2_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_2_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_3_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_3_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_3_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_3_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.HOLIDAY_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.HOLIDAY_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.HOLIDAY_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.HOLIDAY_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_T_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_T_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.REPAY_T_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.REPAY_T_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.NIGHT_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.NIGHT_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.NIGHT_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.NIGHT_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // DISTRIBUTION1_TAXFREE_* and DISTRIBUTION_TAXFREE_* below are different fields, and
            // each pair is configured on its own.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION1_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION1_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION1_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION1_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NORMAL_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NORMAL_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NORMAL_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NORMAL_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_T_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_T_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_T_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_T_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NIGHT_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NIGHT_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NIGHT_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.DISTRIBUTION_ADD_NIGHT_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.LICESE_SALARY_TAXFREE_FROM), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.LICESE_SALARY_TAXFREE_FROM, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.LICESE_SALARY_TAXFREE_TO), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.LICESE_SALARY_TAXFREE_TO, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // These two fields have no FROM/TO partner but use the same GetDecimalPlaces pattern.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.MEASURED_DAILY_INCOME_EFFECTED_LICENSE), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.MEASURED_DAILY_INCOME_EFFECTED_LICENSE, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.TWELVE_TIMES_MONTHLY_INCOME_EFFECTED_LICENSE), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.TWELVE_TIMES_MONTHLY_INCOME_EFFECTED_LICENSE, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // For these fields the name comes from StringTable.Get, and the same key is passed
            // twice, once to GetFieldInfo and once to GetDecimalPlaces, so the precision is looked
            // up for the field being configured. Changing the key in one place but not the other
            // would pair a column with another field's precision.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382574)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382574), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382591)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382591), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382608)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382608), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382625)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382625), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382674)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382674), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382727)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382727), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382831)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382831), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382874)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382874), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382925)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382925), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(382970)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(382970), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(383019)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(383019), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // PROVISIONS_ADDITIONAL_ALLOWANCE_1 through _40 follow, one call each, all taking
            // their precision from GetDecimalPlaces with IS_REQUIRED_MONEY_LEVEL. The forty
            // constants are listed one by one, so an allowance without its own line here gets no
            // number-column setup in this block.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_1), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_1, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_2), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_2, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_3), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_3, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_4), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_4, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_5), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_5, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_6), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_6, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_7), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_7, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_8), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_8, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_9), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_9, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_10), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_10, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_11), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_11, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_12), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_12, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_13), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_13, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_14), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_14, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_15), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_15, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_16), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_16, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_17), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_17, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_18), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_18, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_19), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_19, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_20), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_20, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_21), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_21, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_22), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_22, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_23), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_23, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_24), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_24, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_25), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_25, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_26), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_26, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_27), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_27, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_28), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_28, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_29), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_29, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_30), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_30, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_31), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_31, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_32), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_32, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_33), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_33, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_34), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_34, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_35), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_35, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_36), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_36, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_37), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_37, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_38), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_38, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_39), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_39, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // ALLOWANCE_40 is the last numbered allowance configured; the string-table fields that
            // follow use the same precision lookup.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_40), (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.PROVISIONS_ADDITIONAL_ALLOWANCE_40, Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            // Five more string-table fields follow, handled like the earlier string-table number
            // columns, with the key repeated in both lookups.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(383581)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(383581), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(383590)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(383590), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(383599)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(383599), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(383608)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(383608), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(StringTable.Get(383617)), (int)salaryBusiness.GetDecimalPlaces(StringTable.Get(383617), Pr_Employee_Salary_NS.IS_REQUIRED_MONEY_LEVEL));

            // The loop adds one number column per ARR_LIST_COLUMN_TMP entry, in array order; an
            // empty array adds none. Unlike the explicit calls above, it passes false instead of
            // IS_REQUIRED_MONEY_LEVEL to GetDecimalPlaces, so these columns look up their
            // precision with that flag off.
            for (int i = 0; i < Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP.Length; i++)
            {
                // Each ARR_LIST_COLUMN_TMP entry yields one key. Dropping its first 10
                // characters gives the field name used for both GetFieldInfo and GetDecimalPlaces.
                // For a 20-character entry, that is its last 10 characters. Any entry shorter than 10 characters
                // makes Substring throw ArgumentOutOfRangeException, so every entry must be at
                // least that long.
                grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i].Substring(10, Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i].Length - 10)),
                    (int)salaryBusiness.GetDecimalPlaces(Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i].Substring(10, Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i].Length - 10), false));
            }

            // IS_RETIRE, EXCLUDE_WP_RESIGN_TAX and ACTIVE use SetCheckColumn, which takes only the
            // field info; no read-only or hidden flags are passed from here.
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.IS_RETIRE));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.EXCLUDE_WP_RESIGN_TAX));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.ACTIVE));
            // ORDINAL is configured as a text column with its own read-only and hidden constants,
            // not as a number column.
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.ORDINAL), Pr_Employee_Salary_NS.IS_READ_ONLY_ORDINAL, Pr_Employee_Salary_NS.IS_HIDDEN_ORDINAL);
            // CREATED_DATE is the only date-time column in this method. SetDateTimeColumn takes a
            // single extra string, supplied here by StringTable.Get, where SetDateColumn takes
            // two.
            grid.SetDateTimeColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.CREATED_DATE), StringTable.Get(383676));
            grid.SetTextColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.CREATED_USER_ID), Pr_Employee_Salary_NS.IS_READ_ONLY_CREATED_USER_ID, Pr_Employee_Salary_NS.IS_HIDDEN_CREATED_USER_ID);
            // HRM_EMPLOYEE_ID is a number column whose precision is fixed by IntConstants.Get, not
            // looked up through GetDecimalPlaces, so it does not depend on
            // IS_REQUIRED_MONEY_LEVEL.
            grid.SetNumberColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.HRM_EMPLOYEE_ID), IntConstants.Get(166028));
            // The three DRIVERS_TAXFREE_FROM_* flags are separate check columns; nothing in this
            // method makes them exclusive of each other.
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DRIVERS_TAXFREE_FROM_50));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DRIVERS_TAXFREE_FROM_30));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(Pr_Employee_Salary_NS.DRIVERS_TAXFREE_FROM_20));
            // The last four check columns name their fields through StringTable.Get keys, not
            // Pr_Employee_Salary_NS constants.
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(StringTable.Get(417403)));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(StringTable.Get(417418)));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(StringTable.Get(417433)));
            grid.SetCheckColumn(salaryBusiness.GetFieldInfo(StringTable.Get(420723)));

            // BindData runs only after every column has been configured, so new column setup goes
            // above this call to stay inside the same configure-then-bind sequence. The event
            // hookups come after it.
            grid.BindData();

            //Bắt sự kiện click ra list detail
            grid.DoubleClick += OnSalaryFormShown;

            // RowCellStyle on the grid's ViewGrid gets HighlightWarningCells, and the line above
            // hooks DoubleClick to OnSalaryFormShown. Both use +=, which adds a subscription each
            // time BindGrid runs, so if BindGrid is called twice on the same grid, each handler
            // runs twice per event.
            grid.ViewGrid.RowCellStyle += HighlightWarningCells;

            #endregion

        }
    }
}
