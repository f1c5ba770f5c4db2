// Names that Pr_Timekeeping_Type.cs read as PR_EMPLOYEE.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_EMPLOYEE
    {
        public const string SELECT_EMPLOYEE_MAX = "";
    }
}
