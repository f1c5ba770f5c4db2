namespace GARRERIA.IIBusiness.LAND.Asset
{
    /// <summary>
    /// Tables Ld_Asset keeps and reads.
    /// </summary>
    internal static class CmTable
    {
        public const string DM_MANAGEMENT_UNIT = "DM_MANAGEMENT_UNIT";
        public const string DM_ORGANIZATION = "DM_ORGANIZATION";
        public const string FAM_ASSET_TYPE = "FAM_ASSET_TYPE";
        public const string FAM_CLASS_ASSET = "FAM_CLASS_ASSET";
        public const string FAM_EX_ASSET = "FAM_EX_ASSET";
    }

    /// <summary>
    /// Lists Ld_Asset loads into its DataSet.
    /// </summary>
    internal static class TableDm
    {
        public const string DM_ASSET_GROUP = "DM_ASSET_GROUP";
        public const string DM_ASSET_TYPE = "DM_ASSET_TYPE";
        public const string DM_CLASS_ASSET = "DM_CLASS_ASSET";
        public const string DM_LAND_STATUS = "DM_LAND_STATUS";
        public const string DM_OBJECT_MANAGEMENT = "DM_OBJECT_MANAGEMENT";
        public const string DM_OBJECT_USING = "DM_OBJECT_USING";
    }

    /// <summary>
    /// Columns of FAM_EX_ASSET.
    /// </summary>
    internal static class CurrFields
    {
        public const string ACCOUNTING_PERIOD = "ACCOUNTING_PERIOD";
        public const string CODE = "CODE";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string DM_CLASS_ASSET_ID = "DM_CLASS_ASSET_ID";
        public const string GROUP_ID = "GROUP_ID";
        public const string HISTORY_STATR = "HISTORY_STATR";
        public const string ID = "ID";
        public const string INSERT_DATE = "INSERT_DATE";
        public const string NAME = "NAME";
        public const string NAME_SHORT = "NAME_SHORT";
        public const string OFFICE_ID = "OFFICE_ID";
        public const string ORDER = "ORDER";
        public const string ORGANIZATION_ORDER = "ORGANIZATION_ORDER";
        public const string ORG_CODE = "ORG_CODE";
        public const string ORG_ID = "ORG_ID";
        public const string UPDATE_DATE = "UPDATE_DATE";
        public const string USAGE_STATUS = "USAGE_STATUS";
        public const string USER_DEL = "USER_DEL";
        public const string USER_EDIT = "USER_EDIT";
    }

    /// <summary>
    /// Columns Ld_Asset reads on its lists and fields.
    /// </summary>
    internal static class Fields
    {
        public const string CODE = "CODE";
        public const string DATE_CRE = "DATE_CRE";
        public const string DATE_ENTRY = "DATE_ENTRY";
        public const string HISTORY = "HISTORY";
        public const string ID = "ID";
        public const string ORDER = "ORDER";
        public const string ORG_ID = "ORG_ID";
        public const string STATUS = "STATUS";
        public const string USER_CRE = "USER_CRE";
    }

    /// <summary>
    /// Columns Ld_Asset declares as Lang.X.
    /// </summary>
    internal static class Lang
    {
        public const string PROVINCE_ID = "PROVINCE_ID";
        public const string STATUS = "STATUS";
    }

    /// <summary>
    /// The statement patterns LoadData and LoadEmptyData format; their text is not in the tree,
    /// and an empty statement loads nothing.
    /// </summary>
    internal static class Select
    {
        public const string ADVANCE_X_WHERE_0_AND_1_X = "";
        public const string FROM_X = "";
        public const string FROM_X_WHERE_1_0 = "";
        public const string SELECT_0_FROM_X_1 = "";
        public const string X_WHERE_0_X = "";
    }

    /// <summary>
    /// The statement pieces LoadData and LoadEmptyData add; their text is not in the tree.
    /// </summary>
    internal static class Sql
    {
        public const string AND = "";
        public const string EMPTY_ROW = "";
        public const string ORDER_BY = "";
    }
}
