// Names that Pr_Employee_Salary_Base_View.cs read as Pr_Organization_Department.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Organization_Department
    {
        public const string __TableName = "__TableName";
    }
}
