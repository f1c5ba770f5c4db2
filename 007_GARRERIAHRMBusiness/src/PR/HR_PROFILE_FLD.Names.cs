// Names that Pr_Employee_Salary_Base_Detail.cs read as HR_PROFILE_FLD.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HR_PROFILE_FLD
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
