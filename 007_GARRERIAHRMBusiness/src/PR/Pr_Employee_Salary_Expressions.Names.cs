// Names that Pr_Employee_Salary_Eva.ColumnUpdates.cs read as Pr_Employee_Salary_Expressions.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee_Salary_Expressions
    {
        public const string IF = "IF";
        public const string IF_E = "IF_E";
        public const string IF_G = "IF_G";
        public const string IF_T = "IF_T";
        public const string UPDATE = "";
    }
}
