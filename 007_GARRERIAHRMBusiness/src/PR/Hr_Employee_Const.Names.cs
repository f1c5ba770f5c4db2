// Names that Pr_Employee_Salary_NS.DataLoading.cs read as Hr_Employee_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Hr_Employee_Const
    {
        public const string CODE = "CODE";
        public const string HR_DEPARTMENT_ID = "HR_DEPARTMENT_ID";
    }
}
