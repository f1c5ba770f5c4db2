namespace GARRERIA
{
	/// <summary>
	/// Values of the e-signing code (SignSetting). Numbers, flags, column names and message ids are
	/// what their names state; the other texts (SQL pieces, file names, formats, sign steps) and the
	/// sign indexes and colours are not in the source tree and are left empty (zero).
	/// </summary>
	public static partial class GlobalVariable
	{
		public const bool bool_default = false;
		public const bool bool_true = true;
		public const char char_default = '\0';
		public const char char_english_b = 'b';
		public const string column_dm_esign_field_signstep = "DM_ESIGN_FIELD_SIGNSTEP";
		public const string column_effective_date = "EFFECTIVE_DATE";
		public const string column_employee_id = "EMPLOYEE_ID";
		public const string column_empty = "";
		public const string column_full_name = "FULL_NAME";
		public const string column_full_name_2 = "FULL_NAME_2";
		public const string column_full_name_alt_2 = "FULL_NAME_ALT_2";
		public const string column_job_transfer_tran_id = "JOB_TRANSFER_TRAN_ID";
		public const string column_job_transfer_tran_no = "JOB_TRANSFER_TRAN_NO";
		public const string column_job_transfer_tran_type = "JOB_TRANSFER_TRAN_TYPE";
		public const string column_job_transfer_tran_type_order = "JOB_TRANSFER_TRAN_TYPE_ORDER";
		public const string column_module_id = "MODULE_ID";
		public const string column_order = "ORDER";
		public const string column_period = "PERIOD";
		public const string column_type = "TYPE";
		public const string encode_winansi = "Cp1252";
		public const string folder_fonts = "Fonts";
		public const int int_default = 0;
		public const int int_eight = 8;
		public const int int_five = 5;
		public const int int_four = 4;
		public const int int_nine = 9;
		public const int int_number1 = 1;
		public const int int_number3 = 3;
		public const int int_one = 1;
		public const int int_seven = 7;
		public const int int_six = 6;
		public const int int_three = 3;
		public const int int_two = 2;
		public const string label_by_employee_sign = "label_by_employee_sign";
		public const string label_by_employee_sign_finger = "label_by_employee_sign_finger";
		public const string label_by_employee_sign_otp = "label_by_employee_sign_otp";
		public const string label_by_sign = "label_by_sign";
		public const string label_bysign_alt = "label_bysign_alt";
		public const string label_column_other = "label_column_other";
		public const string label_column_seq_no = "label_column_seq_no";
		public const string label_date_sign = "label_date_sign";
		public const string label_description = "label_description";
		public const string label_dt_emplpos = "label_dt_emplpos";
		public const string label_employeebysign = "label_employeebysign";
		public const string label_signature_valid = "label_signature_valid";
		public const string msg_exc_cannotsign = "msg_exc_cannotsign";
		public const string msg_exc_verify = "msg_exc_verify";
		public static readonly int color_b;
		public static readonly int color_g;
		public static readonly int color_r;
		public static readonly string column_as = string.Empty;
		public static readonly string font_sign_file = string.Empty;
		public static readonly string format_other = string.Empty;
		public static readonly string format_sign = string.Empty;
		public static readonly string format_sign_end = string.Empty;
		public static readonly string format_sign_text = string.Empty;
		public static readonly string img_iconesign = string.Empty;
		public static readonly string job_transfer_tran_type_promote = string.Empty;
		public static readonly string job_transfer_tran_type_reject = string.Empty;
		public static readonly string job_transfer_tran_type_return = string.Empty;
		public static readonly string paht_temp = string.Empty;
		public static readonly string path_print = string.Empty;
		public static readonly string sign_employee = string.Empty;
		public static readonly int sign_index_employee;
		public static readonly int sign_index_managger;
		public static readonly int sign_index_step1;
		public static readonly int sign_index_step2;
		public static readonly int sign_index_step3;
		public static readonly int sign_index_step4;
		public static readonly int sign_index_step5;
		public static readonly string sign_manag = string.Empty;
		public static readonly string sign_manager = string.Empty;
		public static readonly string sign_managger = string.Empty;
		public static readonly string sign_name_separator = string.Empty;
		public static readonly string sign_step1 = string.Empty;
		public static readonly string sign_step2 = string.Empty;
		public static readonly string sign_step3 = string.Empty;
		public static readonly string sign_step4 = string.Empty;
		public static readonly string sign_step5 = string.Empty;
		public static readonly string sort_job_transfer_tran_type_order = string.Empty;
		public static readonly string sql_as_employee_from = string.Empty;
		public static readonly string sql_as_module_id = string.Empty;
		public static readonly string sql_empl_position_order = string.Empty;
		public static readonly string sql_empl_position_period = string.Empty;
		public static readonly string sql_order_effective = string.Empty;
		public static readonly string sql_select = string.Empty;
		public static readonly string sql_select_dt_job_transfer = string.Empty;
		public static readonly string sql_select_empl_position = string.Empty;
		public static readonly string sql_select_empl_sign_sql = string.Empty;
		public static readonly string sql_where2 = string.Empty;
		public static readonly string str_dt_table = string.Empty;
		public static readonly string str_eff = string.Empty;
		public static readonly string test_c_cds_rav = string.Empty;
		public static readonly string test_c_cover_doc = string.Empty;
		public static readonly string test_c_rev_total = string.Empty;
		public static readonly string test_c_run_verify = string.Empty;
	}
}
