// Names that Hr_EmployeeContract_EvaluationNew.LoadAndAddNew.cs ... read as Hr_Employee.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Employee
	{
		public const string col_Create_date = "col_Create_date";
		public const string col_creator = "col_creator";
		public const string col_employee_id = "col_employee_id";
		public const string col_manager_employee_id = "col_manager_employee_id";
		public const string col_modifier = "col_modifier";
	}
}
