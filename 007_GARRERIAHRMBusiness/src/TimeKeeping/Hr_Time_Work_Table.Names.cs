// Names that Hr_Time_Work_V3.ShiftTimeAndLock.cs read as Hr_Time_Work_Table.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_Table
    {
        public const string is_lock = "is_lock";
    }
}
