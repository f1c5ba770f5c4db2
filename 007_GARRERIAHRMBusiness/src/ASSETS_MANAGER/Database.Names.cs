// Names that Asm_Purchase_Request_Detail.cs read as Database.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Database
	{
		public static class Tables
		{
			public const string ASM_PURCHASE_REQUEST_BY_HV_CODE = "ASM_PURCHASE_REQUEST_BY_HV_CODE";
			public const string ASM_PURCHASE_REQUEST_DETAIL = "ASM_PURCHASE_REQUEST_DETAIL";
			public const string ASM_PURCHASE_REQUEST_DETAIL_P3 = "ASM_PURCHASE_REQUEST_DETAIL_P3";
			public const string ASM_PURCHASE_REQUEST_DETAIL_P3_1 = "ASM_PURCHASE_REQUEST_DETAIL_P3_1";
			public const string ASM_PURCHASE_REQUEST_DETAIL_P6 = "ASM_PURCHASE_REQUEST_DETAIL_P6";
			public const string ASM_PURCHASE_REQUEST_DETAIL_P7 = "ASM_PURCHASE_REQUEST_DETAIL_P7";
			public const string ASM_PURCHASE_REQUEST_DISTINCT = "ASM_PURCHASE_REQUEST_DISTINCT";
		}
	}
}
