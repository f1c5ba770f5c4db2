// Names that Hr_Contract_Provider_Manager.cs read as Fdm_Type_Code.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Fdm_Type_Code
	{
		public const string CodeprefixField = "CodeprefixField";
		public const string ColumncodeField = "ColumncodeField";
		public const string Type_CodeField = "Type_CodeField";
	}
}
