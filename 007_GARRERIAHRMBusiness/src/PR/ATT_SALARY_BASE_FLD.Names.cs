// Names that Pr_Employee_Salary_Base_Detail.cs read as ATT_SALARY_BASE_FLD.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ATT_SALARY_BASE_FLD
    {
        public const string ATT_SALARY_BASE_ID = "ATT_SALARY_BASE_ID";
    }
}
