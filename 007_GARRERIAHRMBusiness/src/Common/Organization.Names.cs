// Names that BI_Data.LoadDataBiHrmSummary.cs reads as Organization.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Organization
    {
        public const string Organization_Id = "Organization_Id";
        public const string c_org_id = "c_org_id";
        public const string c_org_name = "c_org_name";
        public const string c_org_name_c = "c_org_name_c";
        public const string c_org_name_e = "c_org_name_e";
    }
}
