// Names that Dm_Evaluation_Kpi.cs read as GlobalEnums.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GlobalEnums
	{
		public static class GARRERIADbType
		{
			public const string DECIMAL = "DECIMAL";
			public const string INT = "INT";
			public const string TINYINT = "TINYINT";
			public const string VARCHAR = "VARCHAR";
		}
		public static class NameOrAlias
		{
			public const string Code = "Code";
			public const string Name = "Name";
		}
	}
}
