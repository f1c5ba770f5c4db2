// Names that Pr_Employee_Salary_V1.TransferDataToACC.cs read as SBase.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SBase
    {
        public const int Databases_NotConection = 0;
        public const int Databases_NotError = 0;
        public const int UnhandledException = 0;
    }
}
