// Names that Pr_Employee_Salary_Base_NS.cs read as PRConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PRConstant
    {
        // SQL fragments whose text is not in the tree: empty.
        public const string ActiveEmployeeCondition = "";
        public const string LoadEmployeeName = "";
        public const string OrganizationFilterSuffix = "OrganizationFilterSuffix";
        public const string PrSalaryReason = "PrSalaryReason";
        public const string SalaryReasonDetailRow = "SalaryReasonDetailRow";
        public const string SalaryReasonEmptyRow = "SalaryReasonEmptyRow";
        public const string SalaryReasonHead = "SalaryReasonHead";
        public const string SalaryReasonTypeFilter = "SalaryReasonTypeFilter";
    }
}
