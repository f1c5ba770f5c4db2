// Names that Hr_Contract_Provider_Manager.cs read as Hr_Burden.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Hr_Burden
	{
		public const string ExpressionField = "ExpressionField";
		public const string IsFixedRateField = "IsFixedRateField";
		public const string KeyField = "KeyField";
		public const string QuotaKeyField = "QuotaKeyField";
		public const string TableName = "Hr_Burden";
	}
}
