// Names that Hr_Business_Travel.cs reads as DataTableName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DataTableName
    {
        public const string HR_BUSINESS_TRAVEL = "HR_BUSINESS_TRAVEL";
    }
}
