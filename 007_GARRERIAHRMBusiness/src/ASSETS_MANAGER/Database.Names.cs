// Names that Asm_Purchase_Request_Detail.cs reads as Database.Tables.X / Database.Fields.X (and as
// GARRERIA.HRMBusiness.Database / GARRERIA.ShareBusiness.Database, pointed here: a class named Database in
// a namespace would hide the EntLib Database type from every file of that namespace).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Purchase_Request_Detail
	{
		internal static class Database
		{
			public static class Tables
			{
				public const string ASM_ASSETS_MANAGER = "ASM_ASSETS_MANAGER";
				public const string ASM_CATALOGUE_TYPE = "ASM_CATALOGUE_TYPE";
				public const string ASM_PURCHASE_REQUEST = "ASM_PURCHASE_REQUEST";
				public const string ASM_PURCHASE_REQUEST_BY_HV_CODE = "ASM_PURCHASE_REQUEST_BY_HV_CODE";
				public const string ASM_PURCHASE_REQUEST_DETAIL = "ASM_PURCHASE_REQUEST_DETAIL";
				public const string ASM_PURCHASE_REQUEST_DETAIL_P3 = "ASM_PURCHASE_REQUEST_DETAIL_P3";
				public const string ASM_PURCHASE_REQUEST_DETAIL_P3_1 = "ASM_PURCHASE_REQUEST_DETAIL_P3_1";
				public const string ASM_PURCHASE_REQUEST_DETAIL_P6 = "ASM_PURCHASE_REQUEST_DETAIL_P6";
				public const string ASM_PURCHASE_REQUEST_DETAIL_P7 = "ASM_PURCHASE_REQUEST_DETAIL_P7";
				public const string ASM_PURCHASE_REQUEST_DISTINCT = "ASM_PURCHASE_REQUEST_DISTINCT";
				public const string BIZ_CITY = "BIZ_CITY";
				public const string BIZ_SUPPLIER = "BIZ_SUPPLIER";
				public const string HRM_ORGS = "HRM_ORGS";
				public const string HRM_WORK_GROUPS = "HRM_WORK_GROUPS";
			}

			public static class Fields
			{
				public const string AM_ID = "AM_ID";
				public const string AM_NAME = "AM_NAME";
				public const string CITY_ID = "CITY_ID";
				public const string CITY_NAME = "CITY_NAME";
				public const string CS_ID = "CS_ID";
				public const string CS_NAME = "CS_NAME";
				public const string CTYPE_ID = "CTYPE_ID";
				public const string CTYPE_NAME = "CTYPE_NAME";
				public const string FR_CODE = "FR_CODE";
				public const string FR_KEY = "FR_KEY";
				public const string ORG_ID = "ORG_ID";
				public const string ORG_NAME = "ORG_NAME";
				public const string PR_KEY = "PR_KEY";
				public const string WG_ID = "WG_ID";
				public const string WG_NAME = "WG_NAME";
			}
		}
	}
}
