// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Hr_Job_TranConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Job_TranConstants
    {
        public const string EmployeeCheckField = "EmployeeCheckField";
        public const string EmployeeNextPassField = "EmployeeNextPassField";
        public const string JobCodeField = "JobCodeField";
        public const string RequestIdField = "RequestIdField";
    }
}
