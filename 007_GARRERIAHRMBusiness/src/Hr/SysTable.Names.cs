// Names that Hr_Contract_Evaluation.cs reads as SysTable.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SysTable
    {
        public const string DM_EMPLOYEE = "DM_EMPLOYEE";
        public const string Pr_Timekeeping_Symbol = "Pr_Timekeeping_Symbol";
        public const string Comma = "Comma";
        public const string Equal = "Equal";
        public const string Key = "Key";
        public const string Space = "Space";
    }
}
