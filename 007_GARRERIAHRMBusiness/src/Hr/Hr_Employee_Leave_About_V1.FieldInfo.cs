// Column names that Hr_Employee_Leave_About_V1.OnRowValidating.cs reads as FieldInfo.Fieldname.X (a names class of its own,
// not GARRERIA.Base.Systems.FieldInfo; the file names it through a using alias).
namespace GARRERIA.HRMBusiness.HR.LeaveAboutV1Names
{
    internal static class FieldInfo
    {
        internal static class Fieldname
        {
            public const string ANNUAL_LEAVE = "ANNUAL_LEAVE";
            public const string BEGIN_DATE = "BEGIN_DATE";
            public const string CREATE_DATE = "CREATE_DATE";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            public const string END_MONTH = "END_MONTH";
            public const string FROM_DATE = "FROM_DATE";
            public const string HANDOVER_EMPLOYEE_ID = "HANDOVER_EMPLOYEE_ID";
            public const string LEAVE_DAY = "LEAVE_DAY";
            public const string LEAVE_REASON_ID = "LEAVE_REASON_ID";
            public const string LEAVE_REASON_NAME = "LEAVE_REASON_NAME";
            public const string LOCAL_NETWORK = "LOCAL_NETWORK";
            public const string MODIFY_DATE = "MODIFY_DATE";
            public const string MODIFY_USER = "MODIFY_USER";
            public const string ON_6_MONTH = "ON_6_MONTH";
            public const string ON_6_MONTH_AFTERNOON = "ON_6_MONTH_AFTERNOON";
            public const string ORGANIZATION_ID = "ORGANIZATION_ID";
            public const string POSITION_ID = "POSITION_ID";
            public const string REMAIN_DAY_ACCUMULATED = "REMAIN_DAY_ACCUMULATED";
            public const string TOTAL = "TOTAL";
            public const string TO_DATE = "TO_DATE";
            public const string TRAN_MODIFY_USER = "TRAN_MODIFY_USER";
            public const string TRAN_STATUS = "TRAN_STATUS";
            public const string USING_SABBATICAL = "USING_SABBATICAL";
        }
    }
}
