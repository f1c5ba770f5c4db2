// Dg_Import_Scheme_Detail.cs builds its query as GARRERIAString.FormatString(pieces...): the template
// and the clauses after it, a space between them.
namespace GARRERIA.HRMBusiness.Digital
{
    internal static class GARRERIAString
    {
        internal static string FormatString(params string[] parts)
        {
            return string.Join(" ", parts);
        }
    }
}
