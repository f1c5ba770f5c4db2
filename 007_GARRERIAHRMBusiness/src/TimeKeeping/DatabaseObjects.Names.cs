// Names that Hr_Time_Work_V3.LoadData.cs read as DatabaseObjects.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DatabaseObjects
    {
        public static class Tables
        {
            public const string HR_Managementtime_lock = "HR_Managementtime_lock";
            public const string Hr_Setting_Shift_Plan = "Hr_Setting_Shift_Plan";
            public const string Hr_Time_Rounding_Line = "Hr_Time_Rounding_Line";
            public const string Hr_Time_Work_Log = "Hr_Time_Work_Log";
            public const string Hr_Time_Work_Other_Log = "Hr_Time_Work_Other_Log";
            public const string Hr_Time_Work_Roster = "Hr_Time_Work_Roster";
            public const string Hr_Time_Work_Roster_Pending = "Hr_Time_Work_Roster_Pending";
            public const string Hr_Time_Work_Temp = "Hr_Time_Work_Temp";
            public const string Hr_Time_Work_V3 = "Hr_Time_Work_V3";
        }
    }
}
