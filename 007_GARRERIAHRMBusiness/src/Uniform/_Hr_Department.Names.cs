// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Department.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Department
	{
		public const string TableName = "_Hr_Department";
		public static class FieldName
		{
			public const string Department_Uni_Guid = "Department_Uni_Guid";
		}
	}
}
