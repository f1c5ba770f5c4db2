// Hrm_Bi_Timework_Plan.cs runs its stored procedures through SQLExtension.GetSPExecCommand(name).
namespace GARRERIA.HRMBusiness.Common
{
    internal static class SQLExtension
    {
        public static string GetSPExecCommand(string procedure) { return "EXEC " + procedure; }
    }
}
