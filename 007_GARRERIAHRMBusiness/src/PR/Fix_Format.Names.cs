// Names that Pr_Salary_Functions.cs read as Fix_Format.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Fix_Format
    {
        public const string FormatDateInputPasswordPayslip = "FormatDateInputPasswordPayslip";
    }
}
