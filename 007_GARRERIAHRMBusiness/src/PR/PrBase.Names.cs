// Names that Pr_Employee_Salary_New.LoadKyHieuChamCong.cs read as PrBase.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrBase
    {
        public static class PrMonthSalary
        {
            public const string SALARY_DAILY = "SALARY_DAILY";
        }
    }
}
