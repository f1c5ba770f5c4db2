// Names that Hr_Shift_Plan_V4_Tmp.cs read as ConstantTableField.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ConstantTableField
    {
        public static class TDMInfoField
        {
            public const string GUID = "GUID";
        }
        public static class TMKHrShiftPlan
        {
            public const string CreateDate = "CreateDate";
            public const string DayWork = "DayWork";
            public const string EmployeeId = "EmployeeId";
            public const string InOut = "InOut";
            public const string InOutShift = "InOutShift";
            public const string Local_Network = "Local_Network";
            public const string MntDate = "MntDate";
            public const string ModifiDate = "ModifiDate";
            public const string OrgEmployeeId = "OrgEmployeeId";
            public const string PrOrganizationId = "PrOrganizationId";
            public const string ShiftId = "ShiftId";
            public const string Status = "Status";
            public const string Time_work_type = "Time_work_type";
            public const string UserId = "UserId";
            public const string UserName = "UserName";
            public const string WorkHoliday = "WorkHoliday";
            public const string WorkSaturday = "WorkSaturday";
            public const string WorkdayDays = "WorkdayDays";
        }
    }
}
