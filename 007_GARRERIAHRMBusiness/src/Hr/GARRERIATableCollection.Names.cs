// Names that Hr_Employee_History.cs, Hr_Employee_Position_Edit.cs read as GARRERIATableCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIATableCollection
    {
        public const string HR_EMPLOYEE_HISTORY = "HR_EMPLOYEE_HISTORY";
        public const string HR_EMPLOYEE_POSITION = "HR_EMPLOYEE_POSITION";
        public const string POSITION = "POSITION";
        public const string PR_CONTRACT_TYPE_VIEW = "PR_CONTRACT_TYPE_VIEW";
        public const string PR_EMPLOYEE_BASIC_VIEW = "PR_EMPLOYEE_BASIC_VIEW";
        public const string PR_KIND_LABOR_LEVEL = "PR_KIND_LABOR_LEVEL";
        public const string PR_ORGANIZATION = "PR_ORGANIZATION";
        public const string PR_POSITION_JOB_DES = "PR_POSITION_JOB_DES";
        public const string PR_POSITION_TITLE_VALUE = "PR_POSITION_TITLE_VALUE";
        public const string PR_POSOTION = "PR_POSOTION";
        public const string PR_WORKING_FORM = "PR_WORKING_FORM";
    }
}
