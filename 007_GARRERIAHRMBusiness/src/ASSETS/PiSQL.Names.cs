// Names that As_Dm_Asset_Accessory.cs reads as PiSQL.X.
namespace GARRERIA.HRMBusiness.ASSETS
{
    internal static class PiSQL
    {
        public const string AccessoryField3 = "AccessoryField3";
        public const string AccessoryField4 = "AccessoryField4";
        public const string AccessoryField5 = "AccessoryField5";
        public const string AccessoryIdField = "AccessoryIdField";
        public const string AccessoryLookupSqlFormat = "";
        public const string AccessoryLookupSqlSuffix = "";
        public const string AccessoryLookupTable = "AccessoryLookupTable";
        public const string AssetAccessoryTable = "AssetAccessoryTable";
        public const string AssetTypeParameter = "AssetTypeParameter";
        public const string AssetsNoField = "AssetsNoField";
        public const string SelectAccessoryByAssetSqlFormat = "";
        public const string SelectAccessoryByTypeSql = "";
        public const string SelectEmptyAccessorySql = "";
        public const string UserOrgVarKey = "UserOrgVarKey";
    }
}
