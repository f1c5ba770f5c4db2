// Names that Hr_Employee_Leave_New_Day.cs reads as SortChildInfo.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SortChildInfo
    {
        public const string SortOrder = "SortOrder";
    }
}
