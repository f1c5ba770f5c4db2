// Names that Dm_Hr_Group_Salary_View.cs, Dm_Hr_Holiday_Info.cs read as ConDTO.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ConDTO
    {
        public const string HRM_TITLE_EMPLOYEE = "HRM_TITLE_EMPLOYEE";
        public const string HRM_TITLE_EMPLOYEE_INFO = "HRM_TITLE_EMPLOYEE_INFO";
        public const string HR_GROUP_SALARY = "HR_GROUP_SALARY";
        public const string HR_HOLIDAY = "HR_HOLIDAY";
    }
}
