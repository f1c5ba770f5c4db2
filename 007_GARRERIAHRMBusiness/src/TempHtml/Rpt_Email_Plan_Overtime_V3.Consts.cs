// Members that Rpt_Email_Plan_Overtime_V3 reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Email_Plan_Overtime_V3
	{
		public const string constVar_Department_id = "constVar_Department_id";
		public const string constVar_Manager_id = "constVar_Manager_id";
		public const string constVar_MannagerEmail = "constVar_MannagerEmail";
		public const string constVar_MannagerName = "constVar_MannagerName";
		public const string constVar_SendEmails = "constVar_SendEmails";
		public const string constVar_department_id = "constVar_department_id";
		public const string constVar_employee_id = "constVar_employee_id";
		public const string constVar_employee_name = "constVar_employee_name";
		public const string constVar_prefix = "constVar_prefix";
		public const string constVar_system_date = "constVar_system_date";
		public const string constVar_user_id = "constVar_user_id";
	}
}
