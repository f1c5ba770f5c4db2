// Names that Cd_Shipping_Declaration.cs read as BusinessConstant.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class BusinessConstant
	{
		public const string DECLARATIONSTATUS_TABLENAME = "DECLARATIONSTATUS_TABLENAME";
	}
}
