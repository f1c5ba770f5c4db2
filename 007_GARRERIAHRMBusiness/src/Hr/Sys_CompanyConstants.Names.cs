// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Sys_CompanyConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Sys_CompanyConstants
    {
        public const string CompanyIdField = "CompanyIdField";
    }
}
