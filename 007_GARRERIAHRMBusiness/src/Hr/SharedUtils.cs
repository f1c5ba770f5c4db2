// Rpt_Hr_Employee_Priority.cs fills its SELECT templates with SharedUtils.FormatStr.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SharedUtils
    {
        public static string FormatStr(string format, params object[] args) { return string.Format(format, args); }
    }
}
