// Names that Evaluation_Plan_Ins_Emp.cs read as Dm_Type_Employee.X.Y.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public static partial class Dm_Type_Employee
	{
		public const string DISPLAY_EMPLOYEE_TYPE_DEPUTY = "DISPLAY_EMPLOYEE_TYPE_DEPUTY";
		public const string DISPLAY_EMPLOYEE_TYPE_LEADER = "DISPLAY_EMPLOYEE_TYPE_LEADER";
		public const string DISPLAY_EMPLOYEE_TYPE_MEMBER = "DISPLAY_EMPLOYEE_TYPE_MEMBER";
		public const string DISPLAY_EMPLOYEE_TYPE_SECRETARY = "DISPLAY_EMPLOYEE_TYPE_SECRETARY";
		public const string DISPLAY_TABLE_NAME = "DISPLAY_TABLE_NAME";
		public const string NAME_PK_DM_Type_Employee_Id = "NAME_PK_DM_Type_Employee_Id";
		public const string NAME_PK_DM_Type_Employee_Name = "NAME_PK_DM_Type_Employee_Name";
		public const string TABLE_NAME = "Dm_Type_Employee";
	}
}
