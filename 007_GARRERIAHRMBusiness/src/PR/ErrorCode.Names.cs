// Names that Pr_Employee_Salary_Base_Org.cs, Dm_Employee_Salary_Advance.cs read as ErrorCode.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ErrorCode
    {
        public const string AdvanceLoneEqualZero = "AdvanceLoneEqualZero";
        public const string AmountAdvanceEqualZero = "AmountAdvanceEqualZero";
        public const string IS_NULL = "IS_NULL";
        public const string OneTimeLimitAdvanceEqualZero = "OneTimeLimitAdvanceEqualZero";
    }
}
