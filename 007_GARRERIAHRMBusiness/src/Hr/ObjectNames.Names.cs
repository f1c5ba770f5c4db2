// Names that Hr_Employee_Politics.cs and Hr_Employee_Priority.ReasonAcpEmailService.cs read as ObjectNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ObjectNames
    {
        public const string PROGRAM_NOT_NECESSARY_SP_GET_FORMAT = "PROGRAM_NOT_NECESSARY_SP_GET_FORMAT";
        public const string SP_CHECK = "SP_CHECK";
        public const string SP_GET = "SP_GET";
        public const string DM_POLITICAL_LEVEL = "DM_POLITICAL_LEVEL";
        public const string DM_SCHOOL = "DM_SCHOOL";
        public const string DM_TRAINING_FORM = "DM_TRAINING_FORM";
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
        public const string HR_EMPLOYEE_POLITICS = "HR_EMPLOYEE_POLITICS";
        public const string ROOT_GUID = "ROOT_GUID";
    }
}
