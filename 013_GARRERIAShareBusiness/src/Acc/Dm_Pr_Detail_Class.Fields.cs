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
}
