// The statement step that Hr_Employee_History.cs calls as StringTool.ReplaceParam: a statement template with its
// numbered places ({0}, {1} ...) filled with the table, condition and parameter given.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class StringTool
    {
        public static string ReplaceParam(string template, params string[] values)
        {
            return string.Format(template, values);
        }
    }
}
