// Names that Hr_Vm_Register.LoadData.cs read as Common_Pr.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Common_Pr
	{
		public const string CONST_CC_KEY = "CONST_CC_KEY";
		public const string CONST_COMPANY_KEY = "CONST_COMPANY_KEY";
		public const string CONST_EMPLOYEE_FOLLOW_KEY = "CONST_EMPLOYEE_FOLLOW_KEY";
		public const string CONST_EMPLOYEE_KEY = "CONST_EMPLOYEE_KEY";
		public const string CONST_JOB_TRANS_STATUS_KEY = "CONST_JOB_TRANS_STATUS_KEY";
		public const string CONST_NEW_APPROVER_KEY = "CONST_NEW_APPROVER_KEY";
		public const string CONST_REGISTER_BEGIN_TIME_KEY = "CONST_REGISTER_BEGIN_TIME_KEY";
		public const string CONST_REGISTER_END_TIME_KEY = "CONST_REGISTER_END_TIME_KEY";
		public const string CONST_REGISTER_FOLLOW_STAFF_KEY = "CONST_REGISTER_FOLLOW_STAFF_KEY";
		public const string CONST_USER_CREATED_KEY = "CONST_USER_CREATED_KEY";
	}
}
