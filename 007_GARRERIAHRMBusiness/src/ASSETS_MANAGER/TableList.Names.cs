// Names that Asm_Mt_Config_Detail.cs read as TableList.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class TableList
	{
		public const string ASM_CONFIG_DETAIL_TABLE = "ASM_CONFIG_DETAIL_TABLE";
		public const string ASM_MT_ASSETS_TABLE = "ASM_MT_ASSETS_TABLE";
		public const string ASM_MT_ASSET_GROUP_TABLE = "ASM_MT_ASSET_GROUP_TABLE";
		public const string ASM_MT_CONFIG_DETAIL_TABLE = "ASM_MT_CONFIG_DETAIL_TABLE";
		public const string STD_MT_DEFAULT_VALUE_TABLE = "STD_MT_DEFAULT_VALUE_TABLE";
		public const string STD_MT_EMPLOYEE_TABLE = "STD_MT_EMPLOYEE_TABLE";
	}
}
