// ParamUtility.ParseStoreProc, which Pr_Item_Plan_Organization.cs builds its view statements with.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class ParamUtility
    {
        /// <summary>The call of the stored procedure with its arguments as text literals.</summary>
        internal static string ParseStoreProc(string procedure, string[] arguments)
        {
            string[] quoted = new string[arguments.Length];
            for (int i = 0; i < arguments.Length; i++)
                quoted[i] = "'" + (arguments[i] ?? string.Empty).Replace("'", "''") + "'";
            return "EXEC " + procedure + " " + string.Join(", ", quoted);
        }
    }
}
