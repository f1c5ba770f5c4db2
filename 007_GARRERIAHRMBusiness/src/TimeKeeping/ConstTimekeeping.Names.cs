// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as ConstTimekeeping.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstTimekeeping
    {
        public const string AT_WT_AT_Value = "AT_WT_AT_Value";
        public const string Cost_Rate_Value = "Cost_Rate_Value";
        public const string Day_Off_Holiday = "Day_Off_Holiday";
        public const string Day_Off_Holiday_Value = "Day_Off_Holiday_Value";
        public const string Hr_WT_Other_Employee_AT_Value = "Hr_WT_Other_Employee_AT_Value";
        public const string Hr_WT_Other_Leave_Value = "Hr_WT_Other_Leave_Value";
        public const string Is_Lunch_Break_Time = "Is_Lunch_Break_Time";
        public const string Name_Shift = "Name_Shift";
        public const string Name_Shift_Value = "Name_Shift_Value";
        public const string Work_Hours_Actual_Value = "Work_Hours_Actual_Value";
        public const string Work_Hours_Is_Lunch_Break_Value = "Work_Hours_Is_Lunch_Break_Value";
        public const string Work_Hours_Value = "Work_Hours_Value";
        public const string Work_Wages_Hour_PA_Value = "Work_Wages_Hour_PA_Value";
        public const string Work_Wages_PA_Value = "Work_Wages_PA_Value";
        public const string Work_Wages_Value = "Work_Wages_Value";
    }
}
