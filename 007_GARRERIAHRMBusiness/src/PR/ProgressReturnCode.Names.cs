// Names that Pr_Employee_Salary.15.cs read as ProgressReturnCode.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ProgressReturnCode
    {
        public const int Success = 0;
    }
}
