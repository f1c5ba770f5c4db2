// System-variable ids that FrmPr_Actual_Budget.cs reads as SystemVariables.X (each its own name).
namespace GARRERIA.HRMUI.PR
{
    internal static class SystemVariables
    {
        public const string c_variable_Max_Salary = "c_variable_Max_Salary";
        public const string c_variable_Maxmoney = "c_variable_Maxmoney";
    }
}
