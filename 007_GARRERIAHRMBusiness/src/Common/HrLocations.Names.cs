// Names that BI_Data.LoadDataBiHrmSummary.cs reads as HrLocations.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class HrLocations
    {
        public const string __TableName = "__TableName";
        public const string c_location_id = "c_location_id";
        public const string c_location_name = "c_location_name";
    }
}
