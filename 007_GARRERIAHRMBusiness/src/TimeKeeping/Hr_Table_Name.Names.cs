// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Table_Name.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Table_Name
    {
        public const string HR_BASIC = "HR_BASIC";
        public const string HR_DEPARTMENT_ALL = "HR_DEPARTMENT_ALL";
        public const string HR_HOLYDAY = "HR_HOLYDAY";
        public const string HR_LEAVE_DAY_ALL = "HR_LEAVE_DAY_ALL";
        public const string HR_LEAVE_REASON = "HR_LEAVE_REASON";
        public const string HR_LIST_ABSENT = "HR_LIST_ABSENT";
        public const string HR_LIST_WORKDAY_CATEGORY = "HR_LIST_WORKDAY_CATEGORY";
        public const string HR_LIST_WORKDAY_TYPE_ALL = "HR_LIST_WORKDAY_TYPE_ALL";
        public const string HR_ORGANIZATION_LIST = "HR_ORGANIZATION_LIST";
        public const string HR_TIME_WORK_MANUAL_RATION = "HR_TIME_WORK_MANUAL_RATION";
        public const string HR_TIME_WORK_MANUAL_RATION_DAY_ALL = "HR_TIME_WORK_MANUAL_RATION_DAY_ALL";
        public const string HR_TIME_WORK_MANUAL_RATION_EMP_ALL = "HR_TIME_WORK_MANUAL_RATION_EMP_ALL";
        public const string HR_TIME_WORK_MANUAL_RATION_HOUR = "HR_TIME_WORK_MANUAL_RATION_HOUR";
    }
}
