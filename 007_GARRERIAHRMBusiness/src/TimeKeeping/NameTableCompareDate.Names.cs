// Names that Hr_Request_Err_Timekeeping.cs read as NameTableCompareDate.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class NameTableCompareDate
    {
        public const string Hr_Request_Err_Timekeeping_CompareDate = "Hr_Request_Err_Timekeeping_CompareDate";
        public const string Hr_Request_Err_Timekeeping_CompareDate_Day_End = "Hr_Request_Err_Timekeeping_CompareDate_Day_End";
    }
}
