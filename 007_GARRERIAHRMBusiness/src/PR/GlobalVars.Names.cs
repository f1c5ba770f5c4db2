// Names that Pr_Employee_Salary_V1.5.cs, Pr_Employee_Salary_New_Day.8.cs read as GlobalVars.X.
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
