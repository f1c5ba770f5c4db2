// Names that Pr_Employee_Salary_NS.DataLoading.cs read as Hr_Department_Const.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Hr_Department_Const
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
    }
}
