// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Employee.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Employee
	{
		public const string TableName = "_Hr_Employee";
		public static class FieldName
		{
			public const string Employee_Intact_Name = "Employee_Intact_Name";
			public const string Employee_Uni_Guid = "Employee_Uni_Guid";
		}
	}
}
