/*
 * Builds the column metadata for Pr_Employee_Salary_New: for each column name it asks
 * GARRERIAMain.FieldManager for a FieldInfo on the current TableName and appends the result to
 * FieldCollection. The method overrides the base LoadFields. Each call starts a fresh list, then
 * adds 145 fixed columns and after them one Decimal column per entry of ARR_LIST_COLUMN_TMP. Types
 * are chosen here: String for the code, name, status and organization text columns, Date for
 * PAY_DATE, and Decimal for every other column. TableName and ARR_LIST_COLUMN_TMP are read from
 * the instance at call time, so both must hold their intended values before this runs.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        #region Load Fields
        /// <summary>
        /// Rebuilds FieldCollection from scratch. Entries end up in the exact order of the Add
        /// calls below, fixed columns first and ARR_LIST_COLUMN_TMP columns last. Inserting a new
        /// column in the middle therefore shifts the position of every entry after it. Moving a
        /// column to the end keeps the earlier positions unchanged.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned rather than the old one being cleared or appended to. Calling
            // LoadFields twice therefore leaves one set of entries, not two. Any reference to the
            // previous list held elsewhere keeps the old entries.
            FieldCollection = new List<FieldInfo>();
            // Every call passes TableName, a literal column name, a DbType and true. Only the name
            // and the DbType differ from line to line. To add a column, copy one line, change the
            // name, and pick the DbType that matches the column's data. The same pattern of paired
            // code and name columns repeats for the department, the three employee groups,
            // position and rank.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"COMPANY_DEPARTMENT_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"COMPANY_DEPARTMENT_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP1_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP1_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP2_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP2_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP3_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP3_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_POSITION_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_POSITION_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_RANK_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_RANK_NAME", DbType.String, true));
            // REF_CODE, EMPLOYEE_CODE and FULL_NAME are String columns, like the department,
            // group, position and rank pairs above them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"REF_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FULL_NAME", DbType.String, true));
            // PAY_DATE is the only column in the list registered with DbType.Date.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"PAY_DATE", DbType.Date, true));
            // MONTH and YEAR are registered as Decimal, not as an integer type. Code that reads
            // them gets them back under whatever mapping FieldManager gives to DbType.Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"MONTH", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"YEAR", DbType.Decimal, true));
            // From BASE_SALARY on, most columns come in pairs: a quantity column followed by a
            // matching _PAY_PERCENT column. Examples are WORK_DAY with WORK_DAY_PAY_PERCENT and
            // BUSINESS_DAY with BUSINESS_DAY_PAY_PERCENT. Both members of each pair are Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"BASE_SALARY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"WORK_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"WORK_DAY_PAY_PERCENT", DbType.Decimal, true));
            // The overtime columns are named by suffixes 150, 200, 300, 270 and 390. Each suffix
            // has an hour column followed by its _PAY_PERCENT column. The order here is 150, 200,
            // 300, 270, 390, not ascending, so keep that sequence if list positions matter.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_150", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_150_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_200", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_200_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_300", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_300_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_270", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_270_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_390", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OVERTIME_HOUR_390_PAY_PERCENT", DbType.Decimal, true));
            // The day and percent pairs continue in this order: business, paid leave, unpaid
            // leave, absent, industrial accident, maternity, sick leave and wait. Some percent
            // names drop the _DAY part, such as PAID_LEAVE_PAY_PERCENT and ABSENT_PAY_PERCENT.
            // Each name must match the stored column exactly as written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"BUSINESS_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"BUSINESS_DAY_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"PAID_LEAVE_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"PAID_LEAVE_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"UNPAID_LEAVE_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"UNPAID_LEAVE_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ABSENT_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ABSENT_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"INDUSTRIAL_ACCIDENT_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"INDUSTRIAL_ACCIDENT_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"MATERNITY_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"MATERNITY_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SICK_LEAVE_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SICK_LEAVE_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"WAIT_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"WAIT_PAY_PERCENT", DbType.Decimal, true));
            // The allowance and amount columns are all Decimal. They start here with ALLOWANCE and
            // its food, responsibility and phone variants.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_FOOD", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_RESPONSIBILITY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_PHONE_ATTRIBUTE", DbType.Decimal, true));
            // SALARY and SALARY_RETRO are followed by the employee-side FUND_*_TOTAL columns, then
            // INCOME_TAX, SALARY_GROSS and SALARY_NET.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_RETRO", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_SOCIAL_TOTAL", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_DISABILITY_TOTAL", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_UNEMPLOYMENT_TOTAL", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"INCOME_TAX", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_GROSS", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_NET", DbType.Decimal, true));
            // The _COMPANY columns sit next to employee-side columns of the same base name, such
            // as FUND_SOCIAL_TOTAL and FUND_SOCIAL_TOTAL_COMPANY. Each is a separate entry with
            // its own name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_SOCIAL_TOTAL_COMPANY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_DISABILITY_TOTAL_COMPANY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_UNEMPLOYMENT_TOTAL_COMPANY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_CHILD", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"OTHER_INCOME_TAX_EXEMPTION", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_TAXABLE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_SHIFT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_PENSION", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_NORMAL_PAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"CAR_ALLOWANCE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"CAR_ALLOWANCE_SALARY", DbType.Decimal, true));
            // FUND_OVERTIME_TAX_RATE, TAX_INCOME_1 and TAX_INCOME_2 are registered as plain
            // Decimal entries, like the amounts around them. The list does not separate rates from
            // amounts by type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_OVERTIME_TAX_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TAX_INCOME_1", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TAX_INCOME_2", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_OVERTIME_TOTAL", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_PERSONNEL_COST", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_ACCIDENT_DAY_NEW", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_TAXABLE_ACCIDENT_DAY_NEW", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_HEALTH_BASE_SALARY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_HEALTH", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_HARDSHIP", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_TAXABLE_HARDSHIP", DbType.Decimal, true));
            // EMPLOYEE_STATUS is a String column placed among the Decimal fund columns. It shows
            // that position in the list does not follow type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_STATUS", DbType.String, true));
            // The rate columns for pension, unemployment and health come first. They are followed
            // by the junior and company rates and then the company and employee fund amounts.
            // Every one of them is Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_PENSION_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_UNEMPLOYMENT_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_HEALTH_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"COMPANY_JUNIOR_HEALTH_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"COMPANY_JUNIOR_PENSION_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_EMERGENCY_COST_COMPANY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_JUNIOR_PENSION_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_HEALTH_COMPANY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_PENSION_COMPANY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_UNEMPLOYMENT_COMPANY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_EMERGENCY_COST", DbType.Decimal, true));
            // SERVICE_YEARS is registered here, and SERVICE_YEAR is registered separately further
            // down. Each literal is its own column name, and each produces its own entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SERVICE_YEARS", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"BANK_SALARY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"DEPENDENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FIXED_COST", DbType.Decimal, true));
            // ISLAMIC, DEPENDENT and FIXED_COST are Decimal like the amounts beside them. A flag
            // or count column gets no different treatment in this list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ISLAMIC", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"BACKDAY_1", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"BACKDAY_1_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_BACKLOAD", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_NORMAL_PAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"FUND_FIXED_COST", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_ADD", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_RECEIVE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ACCIDENT_REDUCTION", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"DAY_OFF_PAID_UNUSED", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ANNUAL_LEAVE_DAYS", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SUM_PAY_PERCENT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"WAGE_DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"WAGE_DAY_PAY_PERCENT", DbType.Decimal, true));
            // The three ORGANIZATION_ columns are String entries. They are the only
            // organization-level columns in the list, and they sit between the Decimal pay
            // columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ORGANIZATION_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ORGANIZATION_ADDRESS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ORGANIZATION_TAX_CODE", DbType.String, true));
            // The trade union amounts for the company and the employee, and UNION_FEES_RATE, are
            // Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TRADE_UNIONS_COMPANY_AMOUNT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TRADE_UNIONS_EMPLOYEE_AMOUNT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"UNION_FEES_RATE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SERVICE_YEAR", DbType.Decimal, true));
            // These two names are ordinary string literals rather than verbatim @ strings. They
            // contain no backslashes or quotes, so the value passed is the same as it would be
            // with @.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_JUNIOR_AMOUNT", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_JUNIOR_AMOUNT", DbType.Decimal, true));
            // DAY and HOUR are Decimal columns. The LEVEL_ columns after them are Decimal as well.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"DAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"HOUR", DbType.Decimal, true));
            // LEVEL_SALARY and LEVEL_RESPONSIBILITY here are different names from LEVELS_SALARY
            // and LEVELS_RESPONSIBILITY further down. Each is registered under its literal name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LEVEL_SALARY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LEVEL_AGENCY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LEVEL_RESPONSIBILITY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LEVEL_SENIORITY", DbType.Decimal, true));
            // This run of code and name pairs is all String: educational level, specialized,
            // technical level, employee type and employee group 4.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EDUCATIONAL_LEVEL_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EDUCATIONAL_LEVEL_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SPECIALIZED_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SPECIALIZED_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TECHNICAL_LEVEL_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"TECHNICAL_LEVEL_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_TYPE_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_TYPE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP4_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EMPLOYEE_GROUP4_NAME", DbType.String, true));
            // COMPANY_IS_PAY is registered as Decimal even though it sits among other kinds of
            // columns. Whatever it holds, it reaches callers under the Decimal mapping.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"COMPANY_IS_PAY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LEVELS_SALARY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"LEVELS_RESPONSIBILITY", DbType.Decimal, true));
            // EQUALIZE_SALARY, SENIORITY_ACCESS and the remaining ALLOWANCE_ columns close the
            // fixed part of the list, all as Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"EQUALIZE_SALARY", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SENIORITY_ACCESS", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_OTHER", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_FLUCTUATION", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"SALARY_INSURANCE", DbType.Decimal, true));
            // This is the 145th and last fixed Add. Counting from the first Add in the method,
            // FieldCollection holds 145 entries at this point. The loop then appends after them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"ALLOWANCE_NON_TAXABLE", DbType.Decimal, true));
            // The loop appends one entry per element of ARR_LIST_COLUMN_TMP, walking indexes 0 to
            // Length minus 1 in order. For example, with 3 elements the list ends with 145 + 3 =
            // 148 entries, and element 0 sits at position 145. If ARR_LIST_COLUMN_TMP is empty, no
            // extra entries are added. If it is null, reading Length throws a
            // NullReferenceException before any extra entry is added, and the 145 fixed entries
            // stay in the list.
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
            {
                // Each extra column is forced to DbType.Decimal with the same trailing true as the
                // fixed columns, whatever its name. A non-numeric column placed in
                // ARR_LIST_COLUMN_TMP would still be registered as Decimal. A name that repeats a
                // fixed column is added a second time, because nothing here checks for duplicates.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[i], DbType.Decimal, true));
            }
        }

        #endregion
    }
}
