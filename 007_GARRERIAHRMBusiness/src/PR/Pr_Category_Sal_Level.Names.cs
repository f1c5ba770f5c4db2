// Names that Pr_Employee_Salary_Base_View.cs read as Pr_Category_Sal_Level.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Category_Sal_Level
    {
        public const string __TableName = "__TableName";
    }
}
