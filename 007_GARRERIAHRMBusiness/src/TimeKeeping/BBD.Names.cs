// Names that Hr_Time_Work_Tmp.FillData_Of_An_Employee_In_MonthPeriod.cs read as BBD.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class BBD
    {
        public const string HR_CATALOG_LEAVE_REASON = "HR_CATALOG_LEAVE_REASON";
        public const string HR_SHIFT_WORK = "HR_SHIFT_WORK";
    }
}
