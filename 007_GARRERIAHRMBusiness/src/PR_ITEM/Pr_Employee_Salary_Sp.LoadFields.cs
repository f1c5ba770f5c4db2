/*
 * Lists the table columns that a Pr_Employee_Salary_Sp object works with, and which names it
 * excludes. LoadFields overrides the ObjectBase member and replaces FieldCollection with a new
 * list. It fills that list with one FieldInfo per column, each returned by
 * GARRERIAMain.FieldManager.GetFieldInfo from the object's TableName, a column name, a System.Data
 * DbType and a boolean flag. Entries go in by List.Add in call order, so the list keeps the
 * sequence of the calls below. After the list is built, ExcludedFieldList is set to one
 * comma-separated string of names. Both members are replaced rather than extended on each call, so
 * running LoadFields again does not grow the list.
 */
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Employee_Salary_Sp : ObjectBase
    {
        /// <summary>
        /// Xác định các trường dữ liệu trên table
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on every call, so entries from an earlier call are dropped and
            // each Add below starts from an empty collection. The generic List type is written
            // with its full namespace because the file imports only System.Data and
            // GARRERIA.Base.Classes.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            // Every entry below has the same shape: the object's current TableName, the column
            // name as a literal string, the DbType handed to GetFieldInfo, and a flag. In this
            // method the flag is true exactly for the DbType.String entries and false for every
            // Int32, Decimal and DateTime entry. Keep that pairing when adding a column. The first
            // two entries, employee_id and pr_transaction_id, are both Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_transaction_id", DbType.Int32, false));
            // sum_of_days is declared Decimal rather than Int32, so a value such as 21.5 fits the
            // declared type. begin_date and end_date follow as DateTime with the flag false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sum_of_days", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "begin_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_date", DbType.DateTime, false));
            // company_id, branch_id, is_rehire and work_level_id are all Int32. is_rehire is
            // declared as an integer type, not a Boolean one, so values for it go through this
            // list as Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "company_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "branch_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_rehire", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_level_id", DbType.Int32, false));
            // working_age is Decimal, not Int32 like the ids around it, so it can hold a
            // fractional value such as 2.5.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "working_age", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_calculate_id", DbType.Int32, false));
            // insurance_calculate_name is the first DbType.String entry and the first with the
            // flag set to true. It follows its Int32 partner insurance_calculate_id.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_calculate_name", DbType.String, true));
            // hour_of_day and sum_of_hours are Decimal, so part hours such as 7.5 fit. The two
            // String entries after them, hour_unit and shift_code, take the flag true like every
            // other String entry here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_of_day", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sum_of_hours", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hour_unit", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_code", DbType.String, true));
            // From here to the dates, almost every column is DbType.Decimal with the flag false.
            // System.Decimal holds base-ten values exactly, so an amount like 1234567.89 is kept
            // without binary rounding. Names that look alike, such as basicsalaryold and
            // basic_salary or jobsalaryold and job_salary, are separate literal strings. Each is
            // passed exactly as written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "basicsalaryold", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "basic_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "jobsalaryold", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "professional_salary", DbType.Decimal, false));
            // gross_salary through tax_plus_salary are all Decimal amounts with the flag false.
            // Names such as pvbh are passed to GetFieldInfo as they stand, with no transformation
            // in this method.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "gross_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "promote_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "net", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reserve_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pvbh", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_salary_plus", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_salary_over", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_plus_salary", DbType.Decimal, false));
            // This block, sick_tax_over through net_sum_tax_different, continues the Decimal
            // entries with the flag false. Their order here is the order they take in
            // FieldCollection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sick_tax_over", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_pvbh_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_tax_over", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "net_insurance_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "net_overtime_tax_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_exemption_amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "net_original_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "net_after_tax", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "net_sum_tax", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "net_sum_tax_different", DbType.Decimal, false));
            // actual_salary and the per-day and per-hour values after it are Decimal.
            // work_counting_day and work_counting_hour sit next to each other in the list, as do
            // sick_late_hour and sick_late_hour_bvbh.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "actual_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "basic_salary_salary_per_day", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "basic_salary_salary_per_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reserve_salary_per_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_counting_day", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_counting_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sick_late_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sick_late_hour_bvbh", DbType.Decimal, false));
            // The overtime entries come in hour and percentage pairs: ot_hour with ot_percentage,
            // and ot_sunday_hour with ot_sunday_percentage. All four are Decimal with the flag
            // false. basic_salary_hour and leave_day follow with the same type and flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_percentage", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_sunday_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ot_sunday_percentage", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "basic_salary_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_day", DbType.Decimal, false));
            // transfering_salary, survey_employee_salary_id and the holiday, sunday and night
            // per-hour values are all declared DbType.Decimal in this method, including the entry
            // whose name ends in _id.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "transfering_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "survey_employee_salary_id", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "holiday_per_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sunday_per_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "night_per_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_fix_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_fix_salary", DbType.Decimal, false));
            // The overtime totals alternate between hour and salary for each kind in turn: plain,
            // sunday, holiday and night. For example, total_ot_sunday_hour is immediately followed
            // by total_ot_sunday_salary. total_private_payroll and total_ot_all_hour close the
            // group. Every one of these is Decimal with the flag false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_sunday_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_sunday_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_holiday_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_holiday_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_night_hour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_night_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_private_payroll", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_all_hour", DbType.Decimal, false));
            // leave_private, working_day, total_ot_amount and total_ot_taxamount are Decimal. So
            // are the three columns ending in 2, which are separate strings from the
            // total_ot_salary, total_ot_sunday_salary and total_ot_night_salary entries above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leave_private", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "working_day", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_taxamount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_salary2", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_sunday_salary2", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_ot_night_salary2", DbType.Decimal, false));
            // entry_date_company and the two fluctuations dates are DateTime with the flag false.
            // The two reason ids after them, fluctuations_reason_id and fluctuations_reason_id_vi,
            // are Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "entry_date_company", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fluctuations_from_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fluctuations_to_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fluctuations_reason_id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fluctuations_reason_id_vi", DbType.Int32, false));
            // The rest of the list is id and name pairs numbered 1 to 32. Each payment_method_id_N
            // is Int32 with the flag false and is followed by a name entry that is String with the
            // flag true. For N = 3 that gives payment_method_id_3, then payment_method_name_3. The
            // name strings for numbers 1 and 2 read payment_metod_name_1 and payment_metod_name_2,
            // while later ones read payment_method_name_N. Each literal is passed to GetFieldInfo
            // exactly as written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_metod_name_1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_metod_name_2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_5", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_5", DbType.String, true));
            // Numbers 6 onward keep the same alternating shape, id first and then name, with the
            // number in both strings matching.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_6", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_6", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_7", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_7", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_8", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_8", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_9", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_9", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_10", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_10", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_11", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_11", DbType.String, true));
            // Each id entry here takes the flag false and each name entry takes true, following
            // the String rule used throughout the method.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_12", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_12", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_13", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_13", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_14", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_14", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_15", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_15", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_16", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_16", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_17", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_17", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_18", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_18", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_19", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_19", DbType.String, true));
            // Numbers 20 to 24 follow in the same id, then name order.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_20", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_20", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_21", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_21", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_22", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_22", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_23", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_23", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_24", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_24", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_24", DbType.String, true));
            // Numbers 25 to 32 continue the same id and name alternation, up to the last pair
            // before ExcludedFieldList is set.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_25", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_25", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_26", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_26", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_27", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_27", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_28", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_28", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_29", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_29", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_30", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_30", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_31", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_31", DbType.String, true));
            // payment_method_id_32 and payment_method_name_32 are the last entries added. A
            // further method number would be a new id and name pair in the same form, placed after
            // this pair and before the assignment below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_id_32", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_method_name_32", DbType.String, true));
            // ExcludedFieldList is assigned after the list is complete, and any earlier value is
            // replaced. It is one string of names separated by commas with no spaces; keep that
            // form when adding a name. Some names here, such as total_ot_hour, total_ot_salary and
            // total_ot_amount, are also added to FieldCollection above, so renaming one of them
            // may need a matching edit in both places. Others, such as employee_code and
            // employee_name, appear only in this string.
            ExcludedFieldList = "pr_transaction_name,employee_code,employee_name,actual_sum_of_days,total_paid_amount,total_working,payment_amount,total_salary_amount,total_saturday_amount,total_ot_amount,total_ndtat_amount,total_vld_amount,transfer_amount,total_pay_day,total_ot_hour,total_ot_salary,total_ot_sunday_hour,total_ot_sunday_salary,total_ot_holiday_hour,total_ot_holiday_salary,total_ot_night_hour,total_ot_night_salary,total_night_salary,total_ndt_hour,total_ndt,total_vld,total_vld_and_gui,total_transfer_rate,total_transfer_fixed,total_transfer_cash,total_bank_amount,total_paid,total_fix_per_day";
        }
    }
}
