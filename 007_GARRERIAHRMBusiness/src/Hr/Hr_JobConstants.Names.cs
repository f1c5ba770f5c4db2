// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Hr_JobConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_JobConstants
    {
        public const string HR_Job_DeptField = "HR_Job_DeptField";
    }
}
