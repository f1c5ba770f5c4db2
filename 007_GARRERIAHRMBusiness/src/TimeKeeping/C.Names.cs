// Names that Hr_Time_Work_V3.CalculateShiftWorkTime.cs read as C.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class C
    {
        public const string DayNumber = "DayNumber";
        public const string DayTemp = "DayTemp";
        public const string EmployeeId = "EmployeeId";
        public const string FromIsNextDay = "FromIsNextDay";
        public const string FromTime = "FromTime";
        public const string HrCalculationResultID = "HrCalculationResultID";
        public const string HrLeaveMode = "HrLeaveMode";
        public const string HrShiftId = "HrShiftId";
        public const string HrShiftResultID = "HrShiftResultID";
        public const string HrWorkDayTypeID = "HrWorkDayTypeID";
        public const string LeaveNumber = "LeaveNumber";
        public const string ToIsNextDay = "ToIsNextDay";
        public const string ToTime = "ToTime";
        public const string XmlStringWorkDayInWeek = "XmlStringWorkDayInWeek";
    }
}
