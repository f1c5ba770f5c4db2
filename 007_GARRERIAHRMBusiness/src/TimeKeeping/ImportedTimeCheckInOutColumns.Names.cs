// Names that Dm_Time_CheckInOut.cs read as ImportedTimeCheckInOutColumns.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ImportedTimeCheckInOutColumns
    {
        public const string DATE = "DATE";
        public const string TIME = "TIME";
        public const string TIME_OUT = "TIME_OUT";
    }
}
