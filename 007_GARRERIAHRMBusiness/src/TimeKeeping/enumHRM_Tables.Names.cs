// Names that Hr_Time_Work_Tmp.LeaveAndWorkingIds.cs read as enumHRM_Tables.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class enumHRM_Tables
    {
        public static class Hr_Time_Work_Tmp
        {
            public const int Begin_Break_Time = 0;
            public const int End_Break_Time = 0;
            public const int Next_Shift_ID = 0;
            public const int Next_Start = 0;
            public const int Shift_Group_ID = 0;
            public const int Work_End = 0;
            public const int Work_Shift_ID = 0;
            public const int Work_Start = 0;
            public const int Work_Time = 0;
            public const int Work_Time_Rule = 0;
        }
        public static class Name
        {
            public const int Hr_Reason_Type = 0;
            public const int Hr_Time_Holiday_Factor = 0;
        }
    }
}
