// Names that Hr_Time_Work_V4.10.cs read as Hr_ShiftChangeEmployeeBooks.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ShiftChangeEmployeeBooks
    {
        public const string MIX_CHANGE_TIME_FROM = "MIX_CHANGE_TIME_FROM";
        public const string MIX_CHANGE_TIME_FROM_OT = "MIX_CHANGE_TIME_FROM_OT";
        public const string MIX_CHANGE_TIME_TO = "MIX_CHANGE_TIME_TO";
        public const string MIX_CHANGE_TIME_TO_OT = "MIX_CHANGE_TIME_TO_OT";
    }
}
