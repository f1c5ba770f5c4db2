// Names that Hr_Uniform_Exchange.cs read as Employee_Field.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Employee_Field
	{
		public const string COLUMN_EMPLOYEE_NAME = "COLUMN_EMPLOYEE_NAME";
		public const string COLUMN_ORGANIZATION_ID = "COLUMN_ORGANIZATION_ID";
	}
}
