// Names that Hr_Employee_Priority.AddNewCheckRules.cs reads as SysVar.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SysVar
    {
        public const string GARRERIA_SYS_DATE_TIME_NOW = "GARRERIA_SYS_DATE_TIME_NOW";
    }
}
