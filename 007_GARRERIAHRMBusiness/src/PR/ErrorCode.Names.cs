// Names that Pr_Employee_Salary_Base_Org.cs, Dm_Employee_Salary_Advance.cs read as ErrorCode.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ErrorCode
    {
        public const string AdvanceLoneEqualZero = "AdvanceLoneEqualZero";
        public const string AmountAdvanceEqualZero = "AmountAdvanceEqualZero";
        public const int IS_NULL = 0;
        public const string OneTimeLimitAdvanceEqualZero = "OneTimeLimitAdvanceEqualZero";
    }
}
