// Names that Hr_Request_Err_Timekeeping.cs read as NameTableCompareDate.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class NameTableCompareDate
    {
        public static readonly System.DateTime Hr_Request_Err_Timekeeping_CompareDate = System.DateTime.MinValue; // the unset date (0001-01-01)
        public static readonly System.DateTime Hr_Request_Err_Timekeeping_CompareDate_Day_End = System.DateTime.MinValue;
    }
}
