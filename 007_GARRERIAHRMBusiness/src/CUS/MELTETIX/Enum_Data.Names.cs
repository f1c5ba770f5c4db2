// Names that MELTETIX_Dm_Product_Type.cs, MELTETIX_Dm_Room_Type.cs, MELTETIX_Dm_Services.cs ... read as Enum_Data.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class Enum_Data
	{
		public const int DATA_NONE = 0;
		public const int DATA_NOT_NULL = 0;
		public const int DATA_PK = 0;
		public const int DATA_REAL_KEY = 0;
	}
}
