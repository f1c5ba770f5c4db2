// Names that Hr_Contract_Provider_Manager.cs read as Hr_Shift.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Hr_Shift
	{
		public const string CodeField = "CodeField";
		public const string PrKeyField = "PrKeyField";
		public const string TableName = "Hr_Shift";
	}
}
