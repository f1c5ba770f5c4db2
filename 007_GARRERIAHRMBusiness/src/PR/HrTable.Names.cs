// Names that Pr_Employee_Salary_Base_Detail_Edit.cs read as HrTable.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HrTable
    {
        public const string Employee = "Employee";
        public const string Pr_Hr_Organization = "Pr_Hr_Organization";
    }
}
