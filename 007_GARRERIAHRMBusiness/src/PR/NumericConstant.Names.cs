// Names that Pr_Employee_Salary.UpdateAllColumn.cs read as NumericConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class NumericConstant
    {
        public const int C_STRING_IS_EQUAL = 0;
        public const int ZERO = 0;
    }
}
