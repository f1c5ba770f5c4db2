// Names that Hr_List_Employee_Kpi.cs read as DBParameter.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class DBParameter
	{
		public const string db_ParamInput = "db_ParamInput";
		public const string dp_SQLField = "";
		public const string dp_SQLFunctionName = "";
		public const string dp_SQLOrderBy = "";
		public const string dp_SQLQuery = "";
		public const string dp_SQLTableName = "";
		public const string dp_SQLWhereClause = "";
	}
}
