// Names that Pr_Employee_Salary_V1.8.cs read as SBase.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SBase
    {
        public const string Databases_NotConection = "Databases_NotConection";
        public const string Databases_NotError = "Databases_NotError";
        public const string UnhandledException = "UnhandledException";
    }
}
