// Names that Pr_Employee_Salary_Base_V1.cs read as ModuleName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ModuleName
    {
        public const string QUICKY_PROCESS = "";
    }
}
