// Names that Pr_Employee_Salary_Base_Detail.cs read as HR_EMPLOYEE_FLD.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HR_EMPLOYEE_FLD
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
