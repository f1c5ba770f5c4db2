// Names that Pr_Employee_Salary_Base_View.cs read as Pr_Vacation_Formula.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Vacation_Formula
    {
        public const string __TableName = "__TableName";
    }
}
