// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Hr_EmployeeConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_EmployeeConstants
    {
        public const string EmployeeId = "EmployeeId";
        public const string RoleId = "RoleId";
        public const string sqlLoadRoleIdAndEmail = "";
    }
}
