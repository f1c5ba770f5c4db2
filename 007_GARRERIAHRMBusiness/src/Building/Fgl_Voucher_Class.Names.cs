// Names that Hr_Contract_Provider_Manager.cs read as Fgl_Voucher_Class.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class Fgl_Voucher_Class
	{
		public const string CodeField = "CodeField";
		public const string DescriptionField = "";
		public const string PrKeyField = "PrKeyField";
		public const string TableName = "Fgl_Voucher_Class";
	}
}
