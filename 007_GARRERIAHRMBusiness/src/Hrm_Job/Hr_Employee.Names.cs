// Names that Hr_Employee_Task_Assign.LoadOtherDm.cs read as Hr_Employee.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class Hr_Employee
	{
		public const string DMLNV = "DMLNV";
		public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
		public const string FULLNAME = "FULLNAME";
	}
}
