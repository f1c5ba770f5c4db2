// Names that Pr_Employee_Salary.TransferDataToACC.cs read as ProgressReturnCode.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ProgressReturnCode
    {
        public const int Success = 0;
    }
}
