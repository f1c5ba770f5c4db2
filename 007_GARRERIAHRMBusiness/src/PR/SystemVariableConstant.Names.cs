// Names that Pr_Employee_Salary_NS.Select.cs read as SystemVariableConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SystemVariableConstant
    {
        public const string Parent_Branch = "Parent_Branch";
    }
}
