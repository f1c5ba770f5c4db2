// Names that Hr_Time_Work_V4_Tmp.ForUpdateEmloyee.cs read as Hr_Employee_Work_Day.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Employee_Work_Day
    {
        public const string Description = "Description";
        public const string Employee_ID = "Employee_ID";
        public const string MinEarly_Monthly = "MinEarly_Monthly";
        public const string MinLate_Monthly = "MinLate_Monthly";
        public const string PlanInOut = "PlanInOut";
        public const string ShiftInOut = "ShiftInOut";
        public const string Shift_Day_In = "Shift_Day_In";
        public const string Shift_Day_Out = "Shift_Day_Out";
        public const string Shift_ID = "Shift_ID";
        public const string Working_Day_ID = "Working_Day_ID";
        public const string Working_Day_In = "Working_Day_In";
        public const string Working_Day_Out = "Working_Day_Out";
    }
}
