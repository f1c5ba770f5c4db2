// Names that Hr_Plan_Stoppage_List_Employee.cs, Hr_Plan_OverTime_New_V1.cs, Hr_Plan_OverTime_New_AddTime.cs ... read as C.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class C
    {
        public const string BRANCH_ID = "BRANCH_ID";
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
        public const string MasterID = "MasterID";
        public const string OrganizationName = "OrganizationName";
        public const string ToIsNextDay = "ToIsNextDay";
        public const string ToTime = "ToTime";
        public const string With = "With";
        public const string XmlStringWorkDayInWeek = "XmlStringWorkDayInWeek";
        public const string strSql = "";
    }
}
