// Names that Pr_Employee_Salary_New_Day.GetValue_Insurance.cs read as GARRERIAQuery.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIAQuery
    {
        public const string PR_EMPLOYEE_SALARY_NEW_DAY_UPDATE_INSURANCE = "";
    }
}
