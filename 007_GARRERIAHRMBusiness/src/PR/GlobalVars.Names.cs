// Names that Pr_Employee_Salary_V1.ImportData.cs, Pr_Employee_Salary_New_Day.ColumnExpressions.cs read as GlobalVars.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GlobalVars
    {
        public const string FieldStatus = "FieldStatus";
        public static class Modules
        {
            public const string ModuleHRM = "ModuleHRM";
        }
    }
}
