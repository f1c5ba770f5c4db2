// Names that Bi_Data_V2.MonthlyIndicatorUpdates.cs reads as SalaryEmployee.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class SalaryEmployee
    {
        public const string PR_ORGID = "PR_ORGID";
    }
}
