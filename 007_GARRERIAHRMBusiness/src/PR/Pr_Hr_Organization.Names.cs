// Names that Pr_Employee_Salary_Base_View.cs read as Pr_Hr_Organization.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Hr_Organization
    {
        public const string __TableName = "__TableName";
    }
}
