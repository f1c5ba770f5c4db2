// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as Hr_ShiftChangeEmployeeBooks.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ShiftChangeEmployeeBooks
    {
        public const int MIX_CHANGE_TIME_FROM = 0;
        public const int MIX_CHANGE_TIME_FROM_OT = 0;
        public const int MIX_CHANGE_TIME_TO = 0;
        public const int MIX_CHANGE_TIME_TO_OT = 0;
    }
}
