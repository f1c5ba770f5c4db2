// Names that Pr_Employee_Salary.UpdateAllColumn.cs read as ValueConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ValueConstant
    {
        public const string NUMERIC_ZERO = "NUMERIC_ZERO";
    }
}
