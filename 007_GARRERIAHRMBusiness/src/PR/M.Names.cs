// Names that Pr_Employee_Salary_Base_Detail_Edit.cs read as M.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class M
    {
        public const string Pr_Employee_Salary_Base_Detail = "Pr_Employee_Salary_Base_Detail";
    }
}
