// Names that Asm_Assets.LoadFields.cs read as CL.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class CL
	{
		public static class ALLOW_USE_COUNT
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class AMOUNT
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ARISE_TIME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_CODE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_CODE_PURCHASE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_NAME2
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_NAME_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_TYPE_CODE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_TYPE_DESC
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_TYPE_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_TYPE_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class ASSET_TYPE_NAME_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class BALANCE_VALUE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class BEGIN_DATE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class BUSINESS_TYPE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class CLOSE_DATE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class CREATE_TIME1
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class CREATE_USER1
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class CREATE_USER_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class CREATE_USER_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DECREASE_REASON
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DEPARTMENT_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DEPARTMENT_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DEPARTMENT_NAME_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DEPRECIATED_UNDER_VALUE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DEPRECIATING_DESC
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DOMICILE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class DOSAGE_LEVEL
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class EMPLOYEE_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class EMPLOYEE_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class EMPLOYEE_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class EXPIRE_DATE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class FACTORY_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class FACTORY_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class FACTORY_NAME_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class FORMULA
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class HRMB_Code
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class LIMIT_HOUR
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class LOCATION_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class LOCATION_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class LOCATION_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class MANUFACTURING_YEAR
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class MAX_WEIGHT
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class MOI
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class PART_MAINTENANCE_CODE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class PART_MAINTENANCE_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class PART_MAINTENANCE_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class PART_MAINTENANCE_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class PRODUCTION_YEAR
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class PURPOSE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class REASON_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class REASON_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class REASON_NAME_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class SECTION_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class SECTION_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class SECTION_NAME_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class STATUS_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class TEAM_ID
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class TEAM_NAME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class TEAM_NAME_ENG
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class TOTAL_ONEYEAR
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class TOTAL_VALUE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class USAGE_TIME
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class USED_COUNT
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class VALUE_PER_MONTH
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class VERSION
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
		public static class WARRANTY_EXPRIRE
		{
			public const int IsPrimary = 0;
			public const string Key = "Key";
		}
	}
}
