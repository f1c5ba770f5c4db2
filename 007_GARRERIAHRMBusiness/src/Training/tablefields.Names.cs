// Names that Hr_Training_Employee_Main.cs read as tablefields.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class tablefields
	{
		public const string content_id = "content_id";
		public const string course_date_start = "course_date_start";
		public const string course_tran_no = "course_tran_no";
		public const string employee_id = "employee_id";
		public const string gender = "gender";
		public const string ghi_chu = "ghi_chu";
		public const string grade = "grade";
		public const string group_employee = "group_employee";
		public const string level_training_employee = "level_training_employee";
		public const string level_training_with_content = "level_training_with_content";
		public const string line_manager = "line_manager";
		public const string line_manager_id = "line_manager_id";
		public const string middle_result = "middle_result";
		public const string mtraining_employee_id = "mtraining_employee_id";
		public const string ngay_dang_ki = "ngay_dang_ki";
		public const string note = "note";
		public const string print_result = "print_result";
		public const string print_result_by = "print_result_by";
		public const string result = "result";
		public const string result_with_content = "result_with_content";
		public const string schedule = "schedule";
		public const string section_id = "section_id";
		public const string status = "status";
		public const string status_name = "status_name";
		public const string training_name_en = "training_name_en";
		public const string tran_day_end = "tran_day_end";
		public const string tran_day_start = "tran_day_start";
		public const string tran_month = "tran_month";
		public const string tran_no_employee_result = "tran_no_employee_result";
		public const string tran_year = "tran_year";
	}
}
