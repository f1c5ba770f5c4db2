// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as Hr_ShiftView.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_ShiftView
    {
        public const string Col_After_Tax = "Col_After_Tax";
        public const string Col_Salary_Day = "Col_Salary_Day";
        public const string Col_Working_Hours = "Col_Working_Hours";
    }
}
