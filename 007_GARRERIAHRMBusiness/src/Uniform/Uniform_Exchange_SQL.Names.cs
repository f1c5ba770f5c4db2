// Names that Hr_Uniform_Exchange.cs read as Uniform_Exchange_SQL.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Uniform_Exchange_SQL
	{
		public const string Param_String = "Param_String";
		public const string SQL_SELECT_ROW = "";
		public const string SQL_SELECT_ROW_UNFORM_EXCHANGE = "";
		public const string SQL_SELECT_ROW_UNFORM_EXCHANGE_EXPORT = "";
		public const string SQL_SELECT_VIEW_CMS_EMPLOYEE_EMA_FILTER = "";
		public const string SQL_SELECT_VIEW_HR_UNIFORM = "";
		public const string SQL_SELECT_VIEW_PR_ORGANIZATION_IDS = "";
	}
}
