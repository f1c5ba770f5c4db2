// Names that Pr_Employee_Salary_Eva.LoadDataAndConfig.cs read as DM_Employee_Key.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DM_Employee_Key
    {
        public const string S_DM_EMPLOYEE = "S_DM_EMPLOYEE";
    }
}
