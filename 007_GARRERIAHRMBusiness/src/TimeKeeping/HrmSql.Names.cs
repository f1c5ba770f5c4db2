// Names that Hr_Employee_Situation_Month.cs read as HrmSql.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HrmSql
    {
        public const string Situation_Month_DayOff_Part1 = "Situation_Month_DayOff_Part1";
        public const string Situation_Month_DayOff_Part2 = "Situation_Month_DayOff_Part2";
        public const string Situation_Month_Employee_Suffix = "Situation_Month_Employee_Suffix";
        public const string Situation_Month_HourConvert_Select = "";
        public const string Situation_Month_In_Close = "Situation_Month_In_Close";
        public const string Situation_Month_In_Employee = "Situation_Month_In_Employee";
        public const string Situation_Month_LeaveTime_Part1 = "Situation_Month_LeaveTime_Part1";
        public const string Situation_Month_LeaveTime_Part2 = "Situation_Month_LeaveTime_Part2";
        public const string Situation_Month_LeaveTime_Part3 = "Situation_Month_LeaveTime_Part3";
        public const string Situation_Month_Leave_Part1 = "Situation_Month_Leave_Part1";
        public const string Situation_Month_Leave_Part2 = "Situation_Month_Leave_Part2";
        public const string Situation_Month_Leave_Part3 = "Situation_Month_Leave_Part3";
        public const string Situation_Month_Leave_Part4 = "Situation_Month_Leave_Part4";
        public const string Situation_Month_Overtime_Part1 = "Situation_Month_Overtime_Part1";
        public const string Situation_Month_Overtime_Part2 = "Situation_Month_Overtime_Part2";
        public const string Situation_Month_Period_Close = "Situation_Month_Period_Close";
        public const string Situation_Month_Period_Suffix = "Situation_Month_Period_Suffix";
        public const string Situation_Month_Period_Where = "";
        public const string Situation_Month_Status_Where = "";
        public const string Situation_Month_WorkTime_Part1 = "Situation_Month_WorkTime_Part1";
        public const string Situation_Month_WorkTime_Part2 = "Situation_Month_WorkTime_Part2";
        public const string Situation_Month_WorkTime_Part3 = "Situation_Month_WorkTime_Part3";
    }
}
