// Names that Hr_List_Employee_Kpi.cs read as DBParameter.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class DBParameter
	{
		public const string db_ParamInput = "db_ParamInput";
		public const int dp_SQLField = 0;
		public const int dp_SQLFunctionName = 0;
		public const int dp_SQLOrderBy = 0;
		public const int dp_SQLQuery = 0;
		public const int dp_SQLTableName = 0;
		public const int dp_SQLWhereClause = 0;
	}
}
