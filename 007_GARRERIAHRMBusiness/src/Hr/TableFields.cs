namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>Column names Hr_Employee_Temp_Import.TreeStructureImportType.cs reads as TableFields.X.GetFields().</summary>
    internal static class TableFields
    {
        internal static class ProvinceID { public static string GetFields() { return "ProvinceID"; } }
        internal static class DistrictID { public static string GetFields() { return "DistrictID"; } }
        internal static class CommunesID { public static string GetFields() { return "CommunesID"; } }
        internal static class TemporaryAddress { public static string GetFields() { return "TemporaryAddress"; } }
        internal static class GARRERIAValue { public static string GetFields() { return "GARRERIAValue"; } }
        internal static class GARRERIADisplay { public static string GetFields() { return "GARRERIADisplay"; } }
    }
}
