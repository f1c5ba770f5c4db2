// Names that Hr_Emp_Kpi_New.ListEmpUnenvaluated.cs, Hr_Employee_Kpi_Summary.EditAndKpiPoints.cs, Hr_Evaluation_Profile.cs read as Sql.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Sql
	{
		public static class Hr_Employee_Kpi
		{
			public const string GetValueCodeOnly = "GetValueCodeOnly";
			public const string SelectAll = "SelectAll";
			public const string Test2 = "Test2";
			public const string Test3 = "Test3";
			public const string Test4 = "Test4";
			public const string Test5 = "Test5";
			public const string Test6 = "Test6";
		}
		public static class Hr_Employee_Kpi_Summary
		{
			public const string GetKpilevelValueByCode = "GetKpilevelValueByCode";
			public const string GetKpilevelValueByCode2 = "GetKpilevelValueByCode2";
			public const string Special_Value1 = "Special_Value1";
			public const string Special_Value10 = "Special_Value10";
			public const string Special_Value2 = "Special_Value2";
			public const string Special_Value3 = "Special_Value3";
			public const string Special_Value4 = "Special_Value4";
			public const string Special_Value5 = "Special_Value5";
			public const string Special_Value6 = "Special_Value6";
			public const string Special_Value7 = "Special_Value7";
			public const string Special_Value8 = "Special_Value8";
			public const string Special_Value9 = "Special_Value9";
		}
		public static class Hr_Evaluation_Profile
		{
			public const string LoadEmptyData_sql = "";
			public const string LoadEmptyData_sql1 = "";
			public const string QueryPrKey_sql = "";
		}
		public static class QueryStrings
		{
			public const string Hr_Get_Emp_Evalutor_All = "";
			public const string Hr_Get_Emp_Evalutor_Unset = "";
			public const string Hr_Get_Emp_Evalutor_Unset_Empty = "";
		}
	}
}
