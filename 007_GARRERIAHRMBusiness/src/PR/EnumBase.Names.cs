// Names that Pr_Employee_Salary_12_Month.cs read as EnumBase.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class EnumBase
    {
        public static class PayrollDataType
        {
            public const int PAYROLL_AUTO = 0;
        }
    }
}
