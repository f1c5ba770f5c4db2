// Names that Pr_Salary_Functions.cs read as Col_Name.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Col_Name
    {
        public const string NamePrOrgId = "NamePrOrgId";
        public const string NameReportID = "NameReportID";
        public const string NameTimeKeepingID = "NameTimeKeepingID";
        public const string Name_PRPassword = "Name_PRPassword";
        public const string Name_PrOrgIDAuthozired = "Name_PrOrgIDAuthozired";
        public const string Name_PrOrgIDvarachar = "Name_PrOrgIDvarachar";
        public const string Report_MenuOrder = "Report_MenuOrder";
        public const string Report_MenuPath = "Report_MenuPath";
    }
}
