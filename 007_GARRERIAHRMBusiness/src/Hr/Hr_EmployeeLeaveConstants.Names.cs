// Names that Hr_Employee_Leave_About_Web.SendEmail.cs reads as Hr_EmployeeLeaveConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_EmployeeLeaveConstants
    {
        public const string ApprovedField = "ApprovedField";
        public const string FreeTypeField = "FreeTypeField";
        public const string FromDateField = "FromDateField";
        public const string PeriodStepField = "PeriodStepField";
        public const string ToDateField = "ToDateField";
    }
}
