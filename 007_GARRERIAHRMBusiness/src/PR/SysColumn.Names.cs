// Names that Pr_Employee_Salary_V1.Calc_TimeSheet.cs read as SysColumn.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SysColumn
    {
        public const string Code = "Code";
    }
}
