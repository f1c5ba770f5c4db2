// Names that Hr_Employee_Travel_Bussiness_Detail.cs reads as HRAppConst.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRAppConst
    {

        internal static class DMTABLE
        {
            public const string HR_EMPLOYEE = "HR_EMPLOYEE";
            public const string HR_LEAVE_CATEGORY = "HR_LEAVE_CATEGORY";
            public const string HR_LOT_STATUS = "HR_LOT_STATUS";
        }

        internal static class TEMPLATE_HTML
        {
            public const string HR_EMPLOYEE_LEAVE_APPLICATION_COMPLETE = "HR_EMPLOYEE_LEAVE_APPLICATION_COMPLETE";
            public const string HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_EMAIL = "HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_EMAIL";
            public const string HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_TO_TO_ATTACH = "HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_TO_TO_ATTACH";
            public const string HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_TO_USER_REPORT = "HR_EMPLOYEE_LEAVE_APPLICATION_NEW_JOB_TO_USER_REPORT";
        }
    }
}
