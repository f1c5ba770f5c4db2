/*
 * Builds the column metadata for the Pr_Employee_Salary_Eva_NS record by overriding LoadFields
 * from ObjectBase. The method replaces FieldCollection with a new list and asks
 * GARRERIAMain.FieldManager for one FieldInfo per column, passing the class's TableName, a column
 * name, a System.Data.DbType and a flag. The 174 fixed columns come first, in the order written.
 * After them comes one Decimal entry for each name in ARR_LIST_COLUMN_TMP, and the last step
 * assigns ExcludedFieldList. TableName and ARR_LIST_COLUMN_TMP are read from instance or class
 * state, so they must already hold usable values before LoadFields runs.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_NS : GARRERIA.Base.Classes.ObjectBase
    {
        #region Public functions
        /// <summary>
        /// Load fields' value of Pr_Employee_Salary_Eva_NS
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned rather than the old one being cleared or reused, so a second
            // call to LoadFields discards every FieldInfo added by the first call instead of
            // appending duplicates. Any code that kept a reference to the previous list keeps the
            // old entries, because FieldCollection now points to a different List instance.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Every GetFieldInfo call in this method takes TableName as its first argument, so all
            // entries belong to the same table. The fourth argument is a string comparison against
            // "id": here "id" == "id" is true, while on the next line "created_by" == "id" is
            // false. So among all calls in this method, only the id column gets true. It is also
            // the only column registered as Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", System.Data.DbType.Int32, "id" == "id"));
            // The audit columns use a fixed pattern: created_by and modified_by are registered as
            // String, and created_dtm and modified_dtm as DateTime. Changing a DbType here changes
            // the type that FieldManager records for that column name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", System.Data.DbType.String, "created_by" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_dtm", System.Data.DbType.DateTime, "created_dtm" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", System.Data.DbType.String, "modified_by" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_dtm", System.Data.DbType.DateTime, "modified_dtm" == "id"));
            // deleted and is_deleted are registered as two separate Boolean columns. Nothing in
            // this method links their values, so any code that sets one of them has to decide for
            // itself whether the other needs the same value.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deleted", System.Data.DbType.Boolean, "deleted" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_deleted", System.Data.DbType.Boolean, "is_deleted" == "id"));
            // num_row, num_page and num_order are registered as Decimal, not as an integer DbType.
            // Code that reads these three entries from FieldCollection should expect a
            // decimal-typed column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "num_row", System.Data.DbType.Decimal, "num_row" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "num_page", System.Data.DbType.Decimal, "num_page" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "num_order", System.Data.DbType.Decimal, "num_order" == "id"));
            // copied is the third and last Boolean column in the fixed list, after deleted and
            // is_deleted.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "copied", System.Data.DbType.Boolean, "copied" == "id"));
            // The reference columns from here through currency_id are all registered as String.
            // This differs from this table's own id, which is Int32, so a value taken from one of
            // these columns has the String DbType recorded for it, not Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xml_document_id", System.Data.DbType.String, "xml_document_id" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "account_document_id", System.Data.DbType.String, "account_document_id" == "id"));
            // hrm_employee_id, pr_salary_id and pr_salary_sheet_day_id are plain String columns
            // here. This method does not check that they refer to existing rows; it only records
            // their name and type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hrm_employee_id", System.Data.DbType.String, "hrm_employee_id" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_salary_id", System.Data.DbType.String, "pr_salary_id" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_salary_sheet_day_id", System.Data.DbType.String, "pr_salary_sheet_day_id" == "id"));
            // currency_id is registered as a String, like the other reference columns. Nothing in
            // this method ties it to the paired amount columns that follow.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "currency_id", System.Data.DbType.String, "currency_id" == "id"));
            // date_pay_sheet is the only DateTime column apart from the two audit timestamps
            // above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_pay_sheet", System.Data.DbType.DateTime, "date_pay_sheet" == "id"));
            // note is one of the free-text String columns. The others are penalty_fine_note and
            // complain_15_note further down, each placed right after the amount columns it is
            // listed with.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", System.Data.DbType.String, "note" == "id"));
            // From this line on, almost every column is Decimal. The only exceptions are the two
            // String note columns at penalty_fine_note and complain_15_note.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_comp_rate", System.Data.DbType.Decimal, "insurance_comp_rate" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_hours_work_actual", System.Data.DbType.Decimal, "salary_hours_work_actual" == "id"));
            // Many amounts come as a pair: a base name followed at once by the same name with a
            // _vnd suffix. Here salary_fee_plan is followed by salary_fee_plan_vnd. Each member of
            // a pair is a separate Decimal column with its own GetFieldInfo call, and this method
            // computes neither value from the other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_fee_plan", System.Data.DbType.Decimal, "salary_fee_plan" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_fee_plan_vnd", System.Data.DbType.Decimal, "salary_fee_plan_vnd" == "id"));
            // exp_rate has no _vnd partner, while exp_amount right after it does. The suffix
            // pattern applies to some columns and not to others.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "exp_rate", System.Data.DbType.Decimal, "exp_rate" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "exp_amount", System.Data.DbType.Decimal, "exp_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "exp_amount_vnd", System.Data.DbType.Decimal, "exp_amount_vnd" == "id"));
            // salary_amount_to_pay and salary_amount_pay are two distinct column names, each with
            // its own _vnd partner, four entries in all. The names differ only by "to_", so a typo
            // when adding or editing one of them would register a different column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_to_pay", System.Data.DbType.Decimal, "salary_amount_to_pay" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_to_pay_vnd", System.Data.DbType.Decimal, "salary_amount_to_pay_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_pay", System.Data.DbType.Decimal, "salary_amount_pay" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_pay_vnd", System.Data.DbType.Decimal, "salary_amount_pay_vnd" == "id"));
            // penalty_fine_amount and its _vnd partner are followed by penalty_fine_note as a
            // String. The order places the note right after the amounts it is listed with.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "penalty_fine_amount", System.Data.DbType.Decimal, "penalty_fine_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "penalty_fine_amount_vnd", System.Data.DbType.Decimal, "penalty_fine_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "penalty_fine_note", System.Data.DbType.String, "penalty_fine_note" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "extra_amount_document", System.Data.DbType.Decimal, "extra_amount_document" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "extra_amount_document_vnd", System.Data.DbType.Decimal, "extra_amount_document_vnd" == "id"));
            // The complain_15 group repeats the same layout as the penalty_fine group: an amount,
            // its _vnd partner, then a String note.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "complain_15_amount", System.Data.DbType.Decimal, "complain_15_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "complain_15_amount_vnd", System.Data.DbType.Decimal, "complain_15_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "complain_15_note", System.Data.DbType.String, "complain_15_note" == "id"));
            // req_ot_amount and its _vnd partner come before the long run of req_bunus columns.
            // Each of those columns is a separate Decimal entry in the order written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_ot_amount", System.Data.DbType.Decimal, "req_ot_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_ot_amount_vnd", System.Data.DbType.Decimal, "req_ot_amount_vnd" == "id"));
            // Column names are passed as literal strings, so their spelling (bunus, and later
            // trainning and orther) is exactly what FieldManager receives. Changing the spelling
            // here alone would register a different column name from the one used until now.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_dl_training_send", System.Data.DbType.Decimal, "req_bunus_dl_training_send" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_dl_training_send_vnd", System.Data.DbType.Decimal, "req_bunus_dl_training_send_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_kg_hm_amount", System.Data.DbType.Decimal, "req_bunus_kg_hm_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_kg_hm_amount_vnd", System.Data.DbType.Decimal, "req_bunus_kg_hm_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_dl_amount", System.Data.DbType.Decimal, "req_bunus_dl_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_dl_amount_vnd", System.Data.DbType.Decimal, "req_bunus_dl_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_trainning_amount", System.Data.DbType.Decimal, "req_bunus_trainning_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_trainning_amount_vnd", System.Data.DbType.Decimal, "req_bunus_trainning_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_angel_amount", System.Data.DbType.Decimal, "req_bunus_angel_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_angel_amount_vnd", System.Data.DbType.Decimal, "req_bunus_angel_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_num_transfer_amount", System.Data.DbType.Decimal, "req_bunus_num_transfer_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_num_transfer_amount_vnd", System.Data.DbType.Decimal, "req_bunus_num_transfer_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_xe_ngam_amount", System.Data.DbType.Decimal, "req_bunus_xe_ngam_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_xe_ngam_amount_vnd", System.Data.DbType.Decimal, "req_bunus_xe_ngam_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_num_acc_card_amount", System.Data.DbType.Decimal, "req_bunus_num_acc_card_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_num_acc_card_amount_vnd", System.Data.DbType.Decimal, "req_bunus_num_acc_card_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_sell_company_amount", System.Data.DbType.Decimal, "req_bunus_sell_company_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_sell_company_amount_vnd", System.Data.DbType.Decimal, "req_bunus_sell_company_amount_vnd" == "id"));
            // req_bunus_month_x3_amount has no _vnd partner, unlike the req_bunus entries before
            // it. Code that loops over these columns assuming every amount has a suffixed twin
            // would not find one here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_month_x3_amount", System.Data.DbType.Decimal, "req_bunus_month_x3_amount" == "id"));
            // req_bunus_kd_mua_ban_amount goes back to the paired pattern with its _vnd partner on
            // the next line.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_kd_mua_ban_amount", System.Data.DbType.Decimal, "req_bunus_kd_mua_ban_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_kd_mua_ban_amount_vnd", System.Data.DbType.Decimal, "req_bunus_kd_mua_ban_amount_vnd" == "id"));
            // From req_bunus_provide_customer_amount through req_bunus_create_check_out_amount,
            // only req_bunus_collaborator_amount has a _vnd partner. Every other column in that
            // range is a single Decimal entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_provide_customer_amount", System.Data.DbType.Decimal, "req_bunus_provide_customer_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_collaborator_amount", System.Data.DbType.Decimal, "req_bunus_collaborator_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_collaborator_amount_vnd", System.Data.DbType.Decimal, "req_bunus_collaborator_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_member_assembly_amount", System.Data.DbType.Decimal, "req_bunus_member_assembly_amount" == "id"));
            // req_bunus_tele_trans_amount, like its unpaired neighbours, is registered once, with
            // no _vnd twin.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_tele_trans_amount", System.Data.DbType.Decimal, "req_bunus_tele_trans_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_bd_research_market_amount", System.Data.DbType.Decimal, "req_bunus_bd_research_market_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_create_contact_sign_amount", System.Data.DbType.Decimal, "req_bunus_create_contact_sign_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_docs_proff_acc_amount", System.Data.DbType.Decimal, "req_bunus_docs_proff_acc_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_media_ads_banner_design_amount", System.Data.DbType.Decimal, "req_bunus_media_ads_banner_design_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_create_sales_docs_amount", System.Data.DbType.Decimal, "req_bunus_create_sales_docs_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_provide_cost_amount", System.Data.DbType.Decimal, "req_bunus_provide_cost_amount" == "id"));
            // The create_* bonus columns keep their literal names as they stand, including
            // "check_in_in" on the next line. That string is what FieldManager receives for that
            // column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_create_meet_sales_outside_amount", System.Data.DbType.Decimal, "req_bunus_create_meet_sales_outside_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_create_check_in_in_amount", System.Data.DbType.Decimal, "req_bunus_create_check_in_in_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_create_check_out_amount", System.Data.DbType.Decimal, "req_bunus_create_check_out_amount" == "id"));
            // req_bunus_orther_amount and req_bunus_ch_amount go back to the paired layout, each
            // followed by its _vnd partner.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_orther_amount", System.Data.DbType.Decimal, "req_bunus_orther_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_orther_amount_vnd", System.Data.DbType.Decimal, "req_bunus_orther_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_ch_amount", System.Data.DbType.Decimal, "req_bunus_ch_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_bunus_ch_amount_vnd", System.Data.DbType.Decimal, "req_bunus_ch_amount_vnd" == "id"));
            // base_salary_amount and its _vnd partner are separate Decimal columns. This method
            // registers both but computes neither from the other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "base_salary_amount", System.Data.DbType.Decimal, "base_salary_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "base_salary_amount_vnd", System.Data.DbType.Decimal, "base_salary_amount_vnd" == "id"));
            // tax_total_amount is a single Decimal column with no _vnd partner, unlike the fee
            // columns that follow.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_total_amount", System.Data.DbType.Decimal, "tax_total_amount" == "id"));
            // The three fee_bh* amounts (fee_bhxh, fee_bhyt, fee_bhtn) each come with a _vnd
            // partner, six entries in all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fee_bhxh_amount", System.Data.DbType.Decimal, "fee_bhxh_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fee_bhxh_amount_vnd", System.Data.DbType.Decimal, "fee_bhxh_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fee_bhyt_amount", System.Data.DbType.Decimal, "fee_bhyt_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fee_bhyt_amount_vnd", System.Data.DbType.Decimal, "fee_bhyt_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fee_bhtn_amount", System.Data.DbType.Decimal, "fee_bhtn_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fee_bhtn_amount_vnd", System.Data.DbType.Decimal, "fee_bhtn_amount_vnd" == "id"));
            #region Bảng lương nhân viên
            // The columns inside the region are added after all earlier entries. Anything that
            // reads FieldCollection by index sees them in that position, and inserting a column
            // earlier in the method moves every later index by one.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_per_day_plan", System.Data.DbType.Decimal, "salary_per_day_plan" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_per_day_plan_vnd", System.Data.DbType.Decimal, "salary_per_day_plan_vnd" == "id"));
            // salary_per_day_plan_expection is a separate column from salary_per_day_plan, each
            // with its own _vnd partner, so the group adds four entries. The spelling "expection"
            // is passed to FieldManager as written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_per_day_plan_expection", System.Data.DbType.Decimal, "salary_per_day_plan_expection" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_per_day_plan_expection_vnd", System.Data.DbType.Decimal, "salary_per_day_plan_expection_vnd" == "id"));
            // The day and count columns from attendance_num_expected to salary_sum_num_day are
            // Decimal and have no _vnd partner. A Decimal column can hold fractional values, for
            // example 0.5, which an integer type could not.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "attendance_num_expected", System.Data.DbType.Decimal, "attendance_num_expected" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_number_day_actual", System.Data.DbType.Decimal, "salary_number_day_actual" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_number_day_actual_expection", System.Data.DbType.Decimal, "salary_number_day_actual_expection" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_number_day_holidaybasic", System.Data.DbType.Decimal, "salary_number_day_holidaybasic" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_sum_num_day", System.Data.DbType.Decimal, "salary_sum_num_day" == "id"));
            // salary_sum, salary_totals_basic and salary_totals each come with a _vnd partner.
            // salary_coefficient, between them, is a single column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_sum", System.Data.DbType.Decimal, "salary_sum" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_sum_vnd", System.Data.DbType.Decimal, "salary_sum_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_totals_basic", System.Data.DbType.Decimal, "salary_totals_basic" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_totals_basic_vnd", System.Data.DbType.Decimal, "salary_totals_basic_vnd" == "id"));
            // salary_coefficient is registered without a _vnd partner, in the middle of the paired
            // salary totals.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_coefficient", System.Data.DbType.Decimal, "salary_coefficient" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_totals", System.Data.DbType.Decimal, "salary_totals" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_totals_vnd", System.Data.DbType.Decimal, "salary_totals_vnd" == "id"));
            // Most allowance groups follow a three-column layout: an amount, its _vnd partner,
            // then an unpaired count column. For lunch these are allowance_lunch_amount_day,
            // allowance_lunch_amount_day_vnd and allowance_lunch_amount_num_day_actual.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_lunch_amount_day", System.Data.DbType.Decimal, "allowance_lunch_amount_day" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_lunch_amount_day_vnd", System.Data.DbType.Decimal, "allowance_lunch_amount_day_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_lunch_amount_num_day_actual", System.Data.DbType.Decimal, "allowance_lunch_amount_num_day_actual" == "id"));
            // The oil allowance uses amount_month instead of amount_day for its first two columns.
            // Its third column still ends in num_day_actual.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_oil_amount_month", System.Data.DbType.Decimal, "allowance_oil_amount_month" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_oil_amount_month_vnd", System.Data.DbType.Decimal, "allowance_oil_amount_month_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_oil_amount_num_day_actual", System.Data.DbType.Decimal, "allowance_oil_amount_num_day_actual" == "id"));
            // The laster allowance's third column ends in num_day_expection, not num_day_actual as
            // in the other allowance groups. Code that builds these names from a common suffix
            // would miss it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_laster_amount_day", System.Data.DbType.Decimal, "allowance_laster_amount_day" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_laster_amount_day_vnd", System.Data.DbType.Decimal, "allowance_laster_amount_day_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_laster_amount_num_day_expection", System.Data.DbType.Decimal, "allowance_laster_amount_num_day_expection" == "id"));
            // The phone, part_time and orther allowance groups each repeat the amount_day,
            // amount_day_vnd, num_day_actual layout. That gives three groups of three entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_phone_amount_day", System.Data.DbType.Decimal, "allowance_phone_amount_day" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_phone_amount_day_vnd", System.Data.DbType.Decimal, "allowance_phone_amount_day_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_phone_amount_num_day_actual", System.Data.DbType.Decimal, "allowance_phone_amount_num_day_actual" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_part_time_amount_day", System.Data.DbType.Decimal, "allowance_part_time_amount_day" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_part_time_amount_day_vnd", System.Data.DbType.Decimal, "allowance_part_time_amount_day_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_part_time_amount_num_day_actual", System.Data.DbType.Decimal, "allowance_part_time_amount_num_day_actual" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_orther_amount_day", System.Data.DbType.Decimal, "allowance_orther_amount_day" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_orther_amount_day_vnd", System.Data.DbType.Decimal, "allowance_orther_amount_day_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_orther_amount_num_day_actual", System.Data.DbType.Decimal, "allowance_orther_amount_num_day_actual" == "id"));
            // allowance_total_not_salary and its _vnd partner close the allowance block as a pair.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_total_not_salary", System.Data.DbType.Decimal, "allowance_total_not_salary" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "allowance_total_not_salary_vnd", System.Data.DbType.Decimal, "allowance_total_not_salary_vnd" == "id"));
            // The holiday columns come as four pairs: holidaypaid, holidayprogramme,
            // holiday_vacation and sum_holidaypaid, each followed by its _vnd partner.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_holidaypaid", System.Data.DbType.Decimal, "salary_num_holidaypaid" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_holidaypaid_vnd", System.Data.DbType.Decimal, "salary_num_holidaypaid_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_holidayprogramme", System.Data.DbType.Decimal, "salary_num_holidayprogramme" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_holidayprogramme_vnd", System.Data.DbType.Decimal, "salary_num_holidayprogramme_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_holiday_vacation", System.Data.DbType.Decimal, "salary_num_holiday_vacation" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_holiday_vacation_vnd", System.Data.DbType.Decimal, "salary_num_holiday_vacation_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_sum_holidaypaid", System.Data.DbType.Decimal, "salary_num_sum_holidaypaid" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_num_sum_holidaypaid_vnd", System.Data.DbType.Decimal, "salary_num_sum_holidaypaid_vnd" == "id"));
            // salary_extra_sum and its _vnd partner come directly before the three
            // salary_bonus_money pairs.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_extra_sum", System.Data.DbType.Decimal, "salary_extra_sum" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_extra_sum_vnd", System.Data.DbType.Decimal, "salary_extra_sum_vnd" == "id"));
            // The bonus columns perform_work, cc and kpi are three pairs of Decimal entries, six
            // entries in all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_bonus_money_perform_work", System.Data.DbType.Decimal, "salary_bonus_money_perform_work" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_bonus_money_perform_work_vnd", System.Data.DbType.Decimal, "salary_bonus_money_perform_work_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_bonus_money_cc", System.Data.DbType.Decimal, "salary_bonus_money_cc" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_bonus_money_cc_vnd", System.Data.DbType.Decimal, "salary_bonus_money_cc_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_bonus_money_kpi", System.Data.DbType.Decimal, "salary_bonus_money_kpi" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_bonus_money_kpi_vnd", System.Data.DbType.Decimal, "salary_bonus_money_kpi_vnd" == "id"));
            // salary_minus_total_penalty and its _vnd partner are registered like the other pairs.
            // This method gives them no sign or other special handling.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_minus_total_penalty", System.Data.DbType.Decimal, "salary_minus_total_penalty" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_minus_total_penalty_vnd", System.Data.DbType.Decimal, "salary_minus_total_penalty_vnd" == "id"));
            // salary_pit_033 is registered under this exact name with a _vnd partner, like the
            // other pairs.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_pit_033", System.Data.DbType.Decimal, "salary_pit_033" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_pit_033_vnd", System.Data.DbType.Decimal, "salary_pit_033_vnd" == "id"));
            // salary_extra_money_not_pit is another Decimal pair, distinct from the salary_pit
            // columns registered a few lines later.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_extra_money_not_pit", System.Data.DbType.Decimal, "salary_extra_money_not_pit" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_extra_money_not_pit_vnd", System.Data.DbType.Decimal, "salary_extra_money_not_pit_vnd" == "id"));
            // salary_final and salary_to_pay are two single Decimal columns with no _vnd partner.
            // salary_to_pay is a different name from salary_amount_to_pay, registered earlier.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_final", System.Data.DbType.Decimal, "salary_final" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_to_pay", System.Data.DbType.Decimal, "salary_to_pay" == "id"));
            // salary_amount_stamp_return comes with a _vnd partner. Later lines add the related
            // names stamp_return_deduct_pit and stamp_not_return, each as its own pair.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_stamp_return", System.Data.DbType.Decimal, "salary_amount_stamp_return" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_stamp_return_vnd", System.Data.DbType.Decimal, "salary_amount_stamp_return_vnd" == "id"));
            // salary_pit and salary_pit_vnd are a pair distinct from salary_pit_033, and each of
            // the four names gets its own entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_pit", System.Data.DbType.Decimal, "salary_pit" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_pit_vnd", System.Data.DbType.Decimal, "salary_pit_vnd" == "id"));
            // deduction_personal_amount and deduction_dependant_amount each have a _vnd partner.
            // deduction_number_dependant, two lines below, is a single column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deduction_personal_amount", System.Data.DbType.Decimal, "deduction_personal_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deduction_personal_amount_vnd", System.Data.DbType.Decimal, "deduction_personal_amount_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deduction_dependant_amount", System.Data.DbType.Decimal, "deduction_dependant_amount" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deduction_dependant_amount_vnd", System.Data.DbType.Decimal, "deduction_dependant_amount_vnd" == "id"));
            // deduction_number_dependant is the only unpaired column among the deduction entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deduction_number_dependant", System.Data.DbType.Decimal, "deduction_number_dependant" == "id"));
            // The stamp and deduction totals from here to salary_reduction_amount_dependant_vnd
            // are all pairs, in the order written.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_stamp_return_deduct_pit", System.Data.DbType.Decimal, "salary_amount_stamp_return_deduct_pit" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_stamp_return_deduct_pit_vnd", System.Data.DbType.Decimal, "salary_amount_stamp_return_deduct_pit_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_stamp_not_return", System.Data.DbType.Decimal, "salary_amount_stamp_not_return" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_stamp_not_return_vnd", System.Data.DbType.Decimal, "salary_amount_stamp_not_return_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_not_personal_deduction", System.Data.DbType.Decimal, "salary_amount_not_personal_deduction" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_not_personal_deduction_vnd", System.Data.DbType.Decimal, "salary_amount_not_personal_deduction_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_personal_deduction", System.Data.DbType.Decimal, "salary_amount_personal_deduction" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_personal_deduction_vnd", System.Data.DbType.Decimal, "salary_amount_personal_deduction_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_reduction_amount_dependant", System.Data.DbType.Decimal, "salary_reduction_amount_dependant" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_reduction_amount_dependant_vnd", System.Data.DbType.Decimal, "salary_reduction_amount_dependant_vnd" == "id"));
            // salary_sum_salary_personal_commission and salary_sum_salary_personal_pit are two
            // separate pairs, four entries in all.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_sum_salary_personal_commission", System.Data.DbType.Decimal, "salary_sum_salary_personal_commission" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_sum_salary_personal_commission_vnd", System.Data.DbType.Decimal, "salary_sum_salary_personal_commission_vnd" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_sum_salary_personal_pit", System.Data.DbType.Decimal, "salary_sum_salary_personal_pit" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_sum_salary_personal_pit_vnd", System.Data.DbType.Decimal, "salary_sum_salary_personal_pit_vnd" == "id"));
            // salary_amount_refund has no _vnd partner. The salary_personal_pit_return pair that
            // follows is the last fixed column added.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_amount_refund", System.Data.DbType.Decimal, "salary_amount_refund" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_personal_pit_return", System.Data.DbType.Decimal, "salary_personal_pit_return" == "id"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_personal_pit_return_vnd", System.Data.DbType.Decimal, "salary_personal_pit_return_vnd" == "id"));
            #endregion
            // The dynamic columns are appended after all fixed ones, so their positions in
            // FieldCollection follow the fixed entries. If ARR_LIST_COLUMN_TMP is empty, the loop
            // adds nothing. If it is null, reading Length throws a NullReferenceException before
            // any dynamic column is added.
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
            {
                // Every name from the array is registered as Decimal with a literal false flag, so
                // none of them gets the true flag that the id column received. List.Add does not
                // check for existing entries, so a name that repeats a fixed column or another
                // array element is added a second time.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[i], System.Data.DbType.Decimal, false));
            }
            // ExcludedFieldList is assigned once, after every field has been added, and always to
            // the same fixed expression. Its value does not depend on TableName or on anything
            // added to FieldCollection above.
            ExcludedFieldList = "CONCAT('ID:',id)";
        }
        #endregion
    }
}
