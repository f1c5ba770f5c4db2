namespace GARRERIA.ShareBusiness.Acc
{
    // Column names of Dm_Pr_Detail_Class (written from LoadFields: each value is the name the
    // holder states).
    internal static class FdProductCode { internal const string Instance = "PRODUCT_CODE"; }
    internal static class FdDetail { internal const string Instance = "DETAIL"; }
    internal static class FdCode { internal const string Instance = "CODE"; }
    internal static class FdClass { internal const string Instance = "CLASS"; }
    internal static class FdResult { internal const string Instance = "RESULT"; }
    internal static class FdBlock { internal const string Instance = "BLOCK"; }
    internal static class FdSpace { internal const string Instance = "SPACE"; }

    // Column and table names of Dm_Pr_Detail_Allowance, Dm_Pr_Detail_Credit_Limit and
    // Dm_Pr_Detail_Revenue_Limit (written from LoadFields and LoadOtherDm, same rule).
    internal static class FdModulID { internal const string Instance = "MODUL_ID"; }
    internal static class FdName { internal const string Instance = "NAME"; }
    internal static class FdRemark { internal const string Instance = "REMARK"; }
    internal static class FdAccCode { internal const string Instance = "ACC_CODE"; }
    internal static class FdRefNo { internal const string Instance = "REF_NO"; }
    internal static class FdIsActive { internal const string Instance = "IS_ACTIVE"; }
    internal static class FdCategory { internal const string Instance = "CATEGORY"; }
    internal static class FdType { internal const string Instance = "TYPE"; }
    internal static class FdTypeCode { internal const string Instance = "TYPE_CODE"; }
    internal static class TbCategoryType { internal const string Instance = "CATEGORY_TYPE"; }
}
