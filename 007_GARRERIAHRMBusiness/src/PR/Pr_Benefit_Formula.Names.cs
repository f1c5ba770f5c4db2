// Names that Pr_Employee_Salary_Base_View.cs read as Pr_Benefit_Formula.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Benefit_Formula
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string __TableName = "__TableName";
    }
}
