// Names that Hr_Employee_Task_Assign.DeleteDetail.cs read as m_str_key_reference.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class m_str_key_reference
	{
		public const string EMPLOYEE_TASK_ASSIGN = "EMPLOYEE_TASK_ASSIGN";
		public const string FILE_ATTACH = "FILE_ATTACH";
		public const string TASK_ASSIGN = "TASK_ASSIGN";
	}
}
