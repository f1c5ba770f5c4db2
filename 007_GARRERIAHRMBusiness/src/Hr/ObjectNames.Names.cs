// Names that Hr_Employee_Politics.cs reads as ObjectNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ObjectNames
    {
        public const string DM_POLITICAL_LEVEL = "DM_POLITICAL_LEVEL";
        public const string DM_SCHOOL = "DM_SCHOOL";
        public const string DM_TRAINING_FORM = "DM_TRAINING_FORM";
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
        public const string HR_EMPLOYEE_POLITICS = "HR_EMPLOYEE_POLITICS";
        public const string ROOT_GUID = "ROOT_GUID";
    }
}
