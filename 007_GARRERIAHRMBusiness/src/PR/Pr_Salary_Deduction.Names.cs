// Names that Pr_Employee_Salary_New_Config.cs read as Pr_Salary_Deduction.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Salary_Deduction
    {
        public const string COLUMN_AUTO_SA_UNION = "COLUMN_AUTO_SA_UNION";
        public const string FORM_SALARY_DED = "FORM_SALARY_DED";
    }
}
