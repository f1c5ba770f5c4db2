// Names that Hr_Employee_Email_Enroll_UserWeb.cs reads as TableViewName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableViewName
    {
        public const string XTABLE_HR_EMPLOYEE_EMAIL_ENROLL_USER_WEB = "XTABLE_HR_EMPLOYEE_EMAIL_ENROLL_USER_WEB";
    }
}
