// Names that Hr_Employee_Leave_New_Day.cs reads as SortInfo.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SortInfo
    {
        public const string SortOrder = "SortOrder";
    }
}
