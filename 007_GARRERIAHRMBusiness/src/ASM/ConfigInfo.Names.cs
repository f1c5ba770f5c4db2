// Names that A.01b394d97b9e31180dbe20b3bfdddf4b6.cs read as ConfigInfo.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ConfigInfo
	{
		public const string BS_DATE_FORMAT = "BS_DATE_FORMAT";
		public const string BS_ORGANIZATION_FILTER = "BS_ORGANIZATION_FILTER";
		public const string BS_USE_BARCODE_SCANNER = "BS_USE_BARCODE_SCANNER";
		public const string BS_USE_ID = "BS_USE_ID";
		public const string BS_USE_NO = "BS_USE_NO";
	}
}
