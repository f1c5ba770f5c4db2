// Names that Pr_Employee_Salary.DayTotalAndPIT.cs read as ACT.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ACT
    {
        public const string D = "D";
        public const string DA = "DA";
        public const string I = "I";
        public const string MB = "MB";
        public const string P = "P";
        public const string PD = "PD";
        public const string PDA = "PDA";
        public const string PI = "PI";
        public const string PS = "PS";
        public const string S = "S";
    }
}
