// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Criteria_Result.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Criteria_Result
	{
		public const string TableName = "_Hr_Criteria_Result";
		public static class FieldName
		{
			public const string Criteria_Uni_Guid = "Criteria_Uni_Guid";
			public const string Employee_Uni_Guid = "Employee_Uni_Guid";
			public const string Hr_Criteria_List_Id = "Hr_Criteria_List_Id";
			public const string Result_Date = "Result_Date";
			public const string Result_Value = "Result_Value";
		}
	}
}
