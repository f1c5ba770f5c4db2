/*
 * Builds the column metadata for Pr_Employee_Salary_NS. LoadFields replaces FieldCollection with a
 * fresh list and asks the shared GARRERIAMain.FieldManager for one FieldInfo per salary column of
 * TableName, each with a DbType and a true/false flag. It then appends a Boolean entry for every
 * name held in ARR_LIST_COLUMN_TMP. Finally it sets ExcludedFieldList to one comma-separated
 * string of column names. The method writes only these two members and reads TableName and
 * ARR_LIST_COLUMN_TMP, so both must be set before it runs. Entries are added in a fixed order, so
 * positions in the list follow the order of the calls below.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        /// <summary>
        /// Overrides the ObjectBase hook. It returns nothing and works only by its side effects on
        /// FieldCollection and ExcludedFieldList. Each call rebuilds the list from scratch rather
        /// than appending to the previous one.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned instead of clearing the old one. Code that kept a reference
            // to the previous FieldCollection still sees its old entries, and a second call cannot
            // leave duplicates from the first.
            FieldCollection = new List<FieldInfo>();
            // Every call below has the same shape: the member's ToField() result names the column,
            // the DbType gives its type, and the last argument is a flag. ID is the only Int64
            // entry whose flag is false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ID.ToField(), DbType.Int64, false));
            // ACTIVED is the first Boolean column. Every other Boolean entry comes later, from
            // IS_INSURANCE_TAKE_PLACE onward, or from the ARR_LIST_COLUMN_TMP loop at the end.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ACTIVED.ToField(), DbType.Boolean, true));
            // The Calculator/Manager salary columns are Int32. BASIC_SALARY and NET_SALARY use
            // DbType.Currency, and EMPLOYEE_BASIC_SALARY uses Int64. Related salary values
            // therefore carry three different types, and changing the type of one entry leaves the
            // others as they are.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_BASIC_SALARY_CALCULATOR.ToField(), DbType.Int32, true));
            // DbType.Currency corresponds to a decimal value in ADO.NET, so these columns can
            // carry fractional amounts, unlike the integer-typed money columns around them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BASIC_SALARY.ToField(), DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_BASIC_SALARY_MANAGER.ToField(), DbType.Int32, true));
            // The manager and calculator net salary entries are registered back to back in that
            // order, which is the reverse of the basic salary pair above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_NET_SALARY_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_NET_SALARY_CALCULATOR.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, NET_SALARY.ToField(), DbType.Currency, true));
            // EMPLOYEE_BASIC_SALARY is Int64, as are the allowance amounts from
            // EMPLOYEE_BENEFIT_TAX to EMPLOYEE_ACCOMODATION that follow. Whole-number amounts
            // above the Int32 limit of 2,147,483,647 still fit in these columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_BASIC_SALARY.ToField(), DbType.Int64, true));
            // HOURLY_RATE and DAYLY_RATE use Currency, matching BASIC_SALARY rather than the Int64
            // amounts, so a rate such as 12.5 keeps its fractional part. Their _PROBATION
            // counterparts further down use the same type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HOURLY_RATE.ToField(), DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DAYLY_RATE.ToField(), DbType.Currency, true));
            // EMPLOYEE_BENEFIT_TAX is Int64 like the four allowance columns after it. Those four
            // each get an EMPLOYEE_PROBATION_ twin later in the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_BENEFIT_TAX.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_HOME_CARRIER.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_COMMUNICATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_WORK_LUNCH.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_ACCOMODATION.ToField(), DbType.Int64, true));
            // The four insurance and income-tax columns are Int32, not Int64 like the allowances
            // before them, so their values must stay within 2,147,483,647.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_HEALTH_INSURANCE.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_SOCIAL_INSURANCE.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_UNEMPLOYMENT_INSURNACE.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_PRESONAL_INCOME_TAX.ToField(), DbType.Int32, true));
            // Reimbursement and travelling amounts are Int64. REIMBURSEMENT_LEAVE,
            // REIMBURSEMENT_UNIFORM, TRAVELLING and TRAVELLING_FOR_REFRESHMENT each have a
            // _PROBATION twin registered later. TRAVELLING_DUE_TO_BUSINESS is registered here
            // only.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, REIMBURSEMENT_LEAVE.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, REIMBURSEMENT_UNIFORM.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TRAVELLING.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TRAVELLING_FOR_REFRESHMENT.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TRAVELLING_DUE_TO_BUSINESS.ToField(), DbType.Int64, true));
            // Int32, like the shift and holiday counts that follow.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MAXIMUM_DAY_PER_MONTH_7_2018.ToField(), DbType.Int32, true));
            // These LABOUR_OVER_SHIFT columns are Int32. 12_HOURS has a _MANAGER variant, while
            // 7_HOURS and the two day-off columns do not. All five are repeated with a _PROBATION
            // suffix further down, in the same order.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_AMOUNT_12_HOURS.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_AMOUNT_12_HOURS_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_AMOUNT_7_HOURS.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_SALARY.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_OUT_SALARY.ToField(), DbType.Int32, true));
            // From here to LABOUR_OVER_SHIFT_DAY_OFF_WITH_OUT_SALARY_PROBATION, the probation
            // columns mirror the regular ones with the same DbType. The exception is
            // EMPLOYEE_NET_SALARY_PROBATION, which is Int64, while the regular net salary entries
            // are Int32 or Currency.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_PROBATION_BASIC_SALARY.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HOURLY_RATE_PROBATION.ToField(), DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DAYLY_RATE_PROBATION.ToField(), DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_PROBATION_HOME_CARRIER.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_PROBATION_COMMUNICATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_PROBATION_WORK_LUNCH.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_PROBATION_ACCOMODATION.ToField(), DbType.Int64, true));
            // Int64 here, while its manager twin on the next line is Int32, matching
            // EMPLOYEE_NET_SALARY_MANAGER.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_NET_SALARY_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_NET_SALARY_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, REIMBURSEMENT_LEAVE_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, REIMBURSEMENT_UNIFORM_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TRAVELLING_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TRAVELLING_FOR_REFRESHMENT_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_AMOUNT_12_HOURS_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_AMOUNT_12_HOURS_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_AMOUNT_7_HOURS_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_SALARY_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_OUT_SALARY_PROBATION.ToField(), DbType.Int32, true));
            // From OFFICAL_HOLIDAY to ATTENDANCE_UNADJUSTED_MANAGER_PROBATION, each concept is a
            // block of four Int32 columns in a fixed suffix order: plain, _MANAGER, _PROBATION,
            // _MANAGER_PROBATION. There are seven such blocks, 28 columns in all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            // The day-off-in-the-nation blocks, with and without salary, follow the same
            // four-suffix order as the holiday blocks around them.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_SALARY_IN_THE_NATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_SALARY_IN_THE_NATION_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_SALARY_IN_THE_NATION_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_SALARY_IN_THE_NATION_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_OUT_SALARY_IN_THE_NATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_OUT_SALARY_IN_THE_NATION_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_OUT_SALARY_IN_THE_NATION_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, LABOUR_OVER_SHIFT_DAY_OFF_WITH_OUT_SALARY_IN_THE_NATION_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_PER_MONTH.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_PER_MONTH_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_PER_MONTH_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_PER_MONTH_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION_PER_MONTH.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION_PER_MONTH_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION_PER_MONTH_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OFFICAL_HOLIDAY_IN_THE_NATION_PER_MONTH_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ATTENDANCE_UNADJUSTED.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ATTENDANCE_UNADJUSTED_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ATTENDANCE_UNADJUSTED_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ATTENDANCE_UNADJUSTED_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            // MAXIMUM_LEAVE_DUE_TO_ILL has only a plain and a _MANAGER variant, both Int32, unlike
            // the four-way blocks above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MAXIMUM_LEAVE_DUE_TO_ILL.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MAXIMUM_LEAVE_DUE_TO_ILL_MANAGER.ToField(), DbType.Int32, true));
            // The three REMITTANCE_ amounts are Int64, like the other money amounts, rather than
            // Int32 like the counts.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, REMITTANCE_PROLIFIC.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, REMITTANCE_ANDONGZEN.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, REMITTANCE_WORK.ToField(), DbType.Int64, true));
            // These four are the only DateTime columns. Each pairs by name with one of the basic
            // or net, Calculator or Manager salary columns registered near the top.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DATE_UPDATE_EMPLOYEE_BASIC_SALARY_CALCULATOR.ToField(), DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DATE_UPDATE_EMPLOYEE_BASIC_SALARY_MANAGER.ToField(), DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DATE_UPDATE_EMPLOYEE_NET_SALARY_CALCULATOR.ToField(), DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DATE_UPDATE_EMPLOYEE_NET_SALARY_MANAGER.ToField(), DbType.DateTime, true));
            // The Boolean flags come in plain and _MANAGER pairs for insurance, tax, bonus,
            // IS_TRAVELIN_TAKE_PLACE and remittance. IS_FORMULA_ENABLE, IS_CAMERA_ALLOWANCE and
            // IS_MACHINE_OR_FINGER_PRINT have no _MANAGER twin.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_INSURANCE_TAKE_PLACE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_INSURANCE_TAKE_PLACE_MANAGER.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_TAX_TAKE_PLACE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_TAX_TAKE_PLACE_MANAGER.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_FORMULA_ENABLE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BONUS_TAKE_PLACE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BONUS_TAKE_PLACE_MANAGER.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_TRAVELIN_TAKE_PLACE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_TRAVELIN_TAKE_PLACE_MANAGER.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_REMITTANCE_TAKE_PLACE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_REMITTANCE_TAKE_PLACE_MANAGER.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_CAMERA_ALLOWANCE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_MACHINE_OR_FINGER_PRINT.ToField(), DbType.Boolean, true));
            // MONEY_KEEPER and the four OVER_TIME columns after it are Int32. The member
            // OVER_TIME__NON_HOURLY is written with two underscores, and it must be referenced
            // exactly that way.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MONEY_KEEPER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME__NON_HOURLY.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_WITH_SALARY.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_WITH_OUT_SALARY.ToField(), DbType.Int32, true));
            // Each PAID_FOR_ kind (TYPING, TELEPHON_BY_SMS, OTHER) has an Int64 amount and an
            // Int64 _PROBATION amount. One Boolean IS_PAID_FOR_..._ENABLE flag per kind is
            // registered right after, giving three flags for three kinds.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PAID_FOR_TYPING.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PAID_FOR_TYPING_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PAID_FOR_TELEPHON_BY_SMS.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PAID_FOR_TELEPHON_BY_SMS_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PAID_FOR_OTHER.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PAID_FOR_OTHER_PROBATION.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_PAID_FOR_TYPING_ENABLE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_PAID_FOR_TELEPHON_BY_SMS_ENABLE.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_PAID_FOR_OTHER_ENABLE.ToField(), DbType.Boolean, true));
            // ATTACH_MONEY_PROBATION is Int64 and appears in this list only in its probation form.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ATTACH_MONEY_PROBATION.ToField(), DbType.Int64, true));
            // Ten numbered custom benefit slots are registered in three passes of ten: the Int64
            // amounts BENEFIT_CUSTOM_1 to 10, then the Boolean IS_BENEFIT_CUSTOM_1 to 10, then the
            // String IS_BENEFIT_CUSTOM_NAME_1 to 10. The number is shared across the three, so
            // slot 3 is BENEFIT_CUSTOM_3, IS_BENEFIT_CUSTOM_3 and IS_BENEFIT_CUSTOM_NAME_3.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_1.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_2.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_3.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_4.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_5.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_6.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_7.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_8.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_9.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, BENEFIT_CUSTOM_10.ToField(), DbType.Int64, true));
            // The flags keep the same 1 to 10 order as the amounts, so the two groups line up
            // entry by entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_1.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_2.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_3.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_4.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_5.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_6.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_7.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_8.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_9.ToField(), DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_10.ToField(), DbType.Boolean, true));
            // These ten are the only DbType.String entries in the method. Apart from ID, they are
            // the only entries whose last argument is false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_1.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_2.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_3.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_4.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_5.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_6.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_7.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_8.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_9.ToField(), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, IS_BENEFIT_CUSTOM_NAME_10.ToField(), DbType.String, false));
            // RESIGNATION_DAY_AMOUNT has a _MANAGER variant and YEAR_WORK_AMOUNT does not. All
            // three are Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RESIGNATION_DAY_AMOUNT.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RESIGNATION_DAY_AMOUNT_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, YEAR_WORK_AMOUNT.ToField(), DbType.Int32, true));
            // The overtime amounts come in four kinds (ON_SUNDAY, PER_HOUR, 2_HOURS, 3_HOURS).
            // Each is a block of four Int32 columns in the same suffix order as the holiday blocks
            // above, 16 columns in all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_ON_SUNDAY.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_ON_SUNDAY_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_ON_SUNDAY_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_ON_SUNDAY_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_PER_HOUR.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_PER_HOUR_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_PER_HOUR_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_PER_HOUR_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_2_HOURS.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_2_HOURS_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_2_HOURS_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_2_HOURS_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_3_HOURS.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_3_HOURS_MANAGER.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_3_HOURS_PROBATION.ToField(), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, OVER_TIME_AMOUNT_3_HOURS_MANAGER_PROBATION.ToField(), DbType.Int32, true));
            // SALARY_PAYMENT_TYPE and its _MANAGER variant are Int64 and are the last fixed
            // columns. Every entry added after this comes from ARR_LIST_COLUMN_TMP.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SALARY_PAYMENT_TYPE.ToField(), DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SALARY_PAYMENT_TYPE_MANAGER.ToField(), DbType.Int64, true));
            // The loop appends one Boolean entry per element of ARR_LIST_COLUMN_TMP after all
            // fixed columns, so within this method those entries always land at the end of
            // FieldCollection. The array must not be null, since reading Length on a null array
            // throws NullReferenceException. An empty array adds nothing.
            int columnIndex = 0;
            // With a three-element array, columnIndex takes the values 0, 1 and 2, adding three
            // entries, and the check fails once it reaches 3.
            while (columnIndex < ARR_LIST_COLUMN_TMP.Length)
            {
                // Unlike the fixed entries, the element is passed straight to GetFieldInfo as the
                // column name, with no ToField() call. Every one is typed Boolean with true as the
                // flag. Nothing here checks whether a name repeats a fixed column, so such a name
                // would be added a second time.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[columnIndex], DbType.Boolean, true));
                // This increment is what moves the loop toward its exit; without it, the same
                // element would be added again on every pass.
                columnIndex += 1;
            }
            // ExcludedFieldList is one comma-separated string, set after FieldCollection is built,
            // and this method does not check it against the list. Entries mix upper and mixed
            // case, and some have spaces around the commas. It also names Ultilitie_Policy,
            // TKBTT_Policy, Vehicle_Policy, Seniority_Policy, Probation_Policy and
            // ATTENDANCE_SALARY_POLICY, which are not added to FieldCollection here. It does not
            // refer to ARR_LIST_COLUMN_TMP, so columns from that array appear in it only if
            // written out by name.
            ExcludedFieldList = "ID,Actived,Employee_Basic_Salary_Calculator,Basic_Salary,Employee_Basic_Salary_Manager,Employee_Net_Salary_Manager,Employee_Net_Salary_Calculator, Net_Salary,Employee_Basic_Salary," +
                "Hourly_rate,Dayly_Rate,Employee_Benefit_Tax,Employee_Home_Carrier,Employee_Communication,Employee_Work_Lunch,Employee_Accomodation,Employee_Health_Insurance,Employee_Social_Insurance,Employee_Unemployment_Insurnace," +
                "Employee_Presonal_Income_Tax,Reimbursement_Leave, Reimbursement_Uniform,Travelling ,Travelling_For_Refreshment,Travelling_Due_To_Business,Maximum_DayPerMonth_7_2018,Labour_Over_Shift_Amount_12_Hours,Labour_Over_Shift_Amount_12_Hours_Manager,Labour_Over_Shift_Amount_7_Hours,Labour_Over_Shift_Day_Off_With_Salary, Labour_Over_Shift_Day_Off_With_Out_Salary," +
                "Employee_Probation_Basic_Salary, Hourly_rate_Probation, Dayly_Rate_Probation,Employee_Probation_Home_Carrier,Employee_Probation_Communication,Employee_Probation_Work_Lunch,Employee_Probation_Accomodation," +
                "Employee_Net_Salary_Probation,  Employee_Net_Salary_Manager_Probation,  Reimbursement_Leave_Probation , Reimbursement_Uniform_Probation, Travelling_Probation, Travelling_For_Refreshment_Probation,Labour_Over_Shift_Amount_12_Hours_Probation," +
                "Labour_Over_Shift_Amount_12_Hours_Manager_Probation,Labour_Over_Shift_Amount_7_Hours_Probation,Labour_Over_Shift_Day_Off_With_Salary_Probation, Labour_Over_Shift_Day_Off_With_Out_Salary_Probation,Offical_Holiday, Offical_Holiday_Manager, Offical_Holiday_Probation, Offical_Holiday_Manager_Probation," +
                "Offical_Holiday_In_The_Nation, Offical_Holiday_In_The_Nation_Manager, Offical_Holiday_In_The_Nation_Probation, Offical_Holiday_In_The_Nation_Manager_Probation, Labour_Over_Shift_Day_Off_With_Salary_In_The_Nation, Labour_Over_Shift_Day_Off_With_Salary_In_The_Nation_Manager, Labour_Over_Shift_Day_Off_With_Salary_In_The_Nation_Probation," +
                "Labour_Over_Shift_Day_Off_With_Salary_In_The_Nation_Manager_Probation, Labour_Over_Shift_Day_Off_With_Out_Salary_In_The_Nation, Labour_Over_Shift_Day_Off_With_Out_Salary_In_The_Nation_Manager, Labour_Over_Shift_Day_Off_With_Out_Salary_In_The_Nation_Probation," +
                "Labour_Over_Shift_Day_Off_With_Out_Salary_In_The_Nation_Manager_Probation, Offical_Holiday_Per_Month, Offical_Holiday_Per_Month_Manager, Offical_Holiday_Per_Month_Probation, Offical_Holiday_Per_Month_Manager_Probation," +
                "Offical_Holiday_In_The_Nation_Per_Month, Offical_Holiday_In_The_Nation_Per_Month_Manager, Offical_Holiday_In_The_Nation_Per_Month_Probation, Offical_Holiday_In_The_Nation_Per_Month_Manager_Probation,Attendance_Unadjusted, Attendance_Unadjusted_Manager, Attendance_Unadjusted_Probation, Attendance_Unadjusted_Manager_Probation, " +
                "Maximum_Leave_Due_To_ILL, Maximum_Leave_Due_To_ILL_Manager, Remittance_Prolific, Remittance_Andongzen, Remittance_Work,Date_Update_Employee_Basic_Salary_Calculator, Date_Update_Employee_Basic_Salary_Manager, Date_Update_Employee_Net_Salary_Calculator, Date_Update_Employee_Net_Salary_Manager, " +
                "Is_Insurance_Take_Place,Is_Insurance_Take_Place_Manager, Is_Tax_Take_Place, Is_Tax_Take_Place_Manager, Is_Formula_Enable,Is_Bonus_Take_Place,Is_Bonus_Take_Place_Manager,Is_Travelin_Take_Place,Is_Travelin_Take_Place_Manager,Is_Remittance_Take_Place,Is_Remittance_Take_Place_Manager, Ultilitie_Policy, TKBTT_Policy, Vehicle_Policy, Seniority_Policy, Probation_Policy,Is_Camera_Allowance ," +
                "Is_Machine_Or_Finger_Print,Money_Keeper,OVER_TIME_AMOUNT_ON_SUNDAY, OVER_TIME_AMOUNT_ON_SUNDAY_MANAGER, OVER_TIME_AMOUNT_ON_SUNDAY_PROBATION, OVER_TIME_AMOUNT_ON_SUNDAY_MANAGER_PROBATION, OVER_TIME_AMOUNT_PER_HOUR, OVER_TIME_AMOUNT_PER_HOUR_MANAGER, OVER_TIME_AMOUNT_PER_HOUR_PROBATION, OVER_TIME_AMOUNT_PER_HOUR_MANAGER_PROBATION, OVER_TIME_AMOUNT_2_HOURS, OVER_TIME__NON_HOURLY, OVER_TIME_WITH_SALARY, OVER_TIME_WITH_OUT_SALARY,OVER_TIME_AMOUNT_2_HOURS_MANAGER,OVER_TIME_AMOUNT_2_HOURS_PROBATION,OVER_TIME_AMOUNT_2_HOURS_MANAGER_PROBATION, OVER_TIME_AMOUNT_3_HOURS, OVER_TIME_AMOUNT_3_HOURS_MANAGER, OVER_TIME_AMOUNT_3_HOURS_PROBATION, OVER_TIME_AMOUNT_3_HOURS_MANAGER_PROBATION, ATTENDANCE_SALARY_POLICY, PAID_FOR_TYPING, PAID_FOR_TYPING_PROBATION," +
                "PAID_FOR_TELEPHON_BY_SMS, PAID_FOR_TELEPHON_BY_SMS_PROBATION, PAID_FOR_OTHER, PAID_FOR_OTHER_PROBATION, Is_Paid_For_Typing_Enable, Is_Paid_For_Telephon_By_SMS_Enable, Is_Paid_For_Other_Enable, ATTACH_MONEY_PROBATION, " +
                "BENEFIT_CUSTOM_1,BENEFIT_CUSTOM_2,BENEFIT_CUSTOM_3,BENEFIT_CUSTOM_4,BENEFIT_CUSTOM_5,BENEFIT_CUSTOM_6,BENEFIT_CUSTOM_7,BENEFIT_CUSTOM_8,BENEFIT_CUSTOM_9,BENEFIT_CUSTOM_10,Is_Benefit_Custom_1,Is_Benefit_Custom_2,Is_Benefit_Custom_3,Is_Benefit_Custom_4,Is_Benefit_Custom_5,Is_Benefit_Custom_6,Is_Benefit_Custom_7,Is_Benefit_Custom_8,Is_Benefit_Custom_9,Is_Benefit_Custom_10,Is_Benefit_Custom_Name_1 ,Is_Benefit_Custom_Name_2 ,Is_Benefit_Custom_Name_3 ,Is_Benefit_Custom_Name_4 ,Is_Benefit_Custom_Name_5 ,Is_Benefit_Custom_Name_6 ,Is_Benefit_Custom_Name_7 ,Is_Benefit_Custom_Name_8 ,Is_Benefit_Custom_Name_9 ,Is_Benefit_Custom_Name_10, " +
                "RESIGNATION_DAY_AMOUNT ,RESIGNATION_DAY_AMOUNT_MANAGER,YEAR_WORK_AMOUNT,OVER_TIME_AMOUNT_ON_SUNDAY ,OVER_TIME_AMOUNT_ON_SUNDAY_MANAGER ,OVER_TIME_AMOUNT_ON_SUNDAY_PROBATION ,OVER_TIME_AMOUNT_ON_SUNDAY_MANAGER_PROBATION,OVER_TIME_AMOUNT_PER_HOUR ,OVER_TIME_AMOUNT_PER_HOUR_MANAGER ,OVER_TIME_AMOUNT_PER_HOUR_PROBATION ,OVER_TIME_AMOUNT_PER_HOUR_MANAGER_PROBATION ,OVER_TIME_AMOUNT_2_HOURS ,OVER_TIME_AMOUNT_2_HOURS_MANAGER ,OVER_TIME_AMOUNT_2_HOURS_PROBATION ,OVER_TIME_AMOUNT_2_HOURS_MANAGER_PROBATION ,OVER_TIME_AMOUNT_3_HOURS ,OVER_TIME_AMOUNT_3_HOURS_MANAGER ,OVER_TIME_AMOUNT_3_HOURS_PROBATION ,OVER_TIME_AMOUNT_3_HOURS_MANAGER_PROBATION, SALARY_PAYMENT_TYPE, SALARY_PAYMENT_TYPE_MANAGER";
        }
    }
}
