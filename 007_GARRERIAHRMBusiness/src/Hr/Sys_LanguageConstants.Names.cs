// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Sys_LanguageConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Sys_LanguageConstants
    {
        public const string EmployeeIdField = "EmployeeIdField";
    }
}
