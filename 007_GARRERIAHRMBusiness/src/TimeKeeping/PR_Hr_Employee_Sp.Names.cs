// Names that Hr_Employee_Situation_Month.cs read as PR_Hr_Employee_Sp.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class PR_Hr_Employee_Sp
    {
        public const string LOAD_EMPLOYEE_ORDER = "LOAD_EMPLOYEE_ORDER";
    }
}
