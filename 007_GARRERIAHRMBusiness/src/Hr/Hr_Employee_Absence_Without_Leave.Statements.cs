// The statement pieces that Hr_Employee_Absence_Without_Leave.cs builds its queries from: CrudResourceProvider.GetString
// reads a statement by its resource key (the resource file is not in the source tree, so every key reads as empty),
// and StringHandling.DsMsSQlToStringSQL joins a statement with the filters and clauses that follow it.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CrudResourceProvider
    {
        public static string GetString(string key)
        {
            return string.Empty;
        }
    }

    internal static class StringHandling
    {
        public static string DsMsSQlToStringSQL(string sql, params string[] parts)
        {
            return string.Join(" ", sql, string.Join(" ", parts));
        }
    }
}
