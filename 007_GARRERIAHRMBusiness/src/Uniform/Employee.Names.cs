// Names that Hr_Uniform_Info_View.cs read as Employee.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Employee
	{
		public const string Employee_id = "Employee_id";
		public const string Gender = "Gender";
	}
}
