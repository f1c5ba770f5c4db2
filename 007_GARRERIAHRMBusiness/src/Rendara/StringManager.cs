// Text steps Mes_Raw_Line_PMS.cs calls as StringManager.X to build its query.
namespace GARRERIA.HRMBusiness.Rendara
{
    internal static class StringManager
    {
        /// <summary>The pieces joined with a space between them.</summary>
        internal static string AddStringParameters(string text, string part, string value)
        {
            return string.Join(" ", text, part, value);
        }

        internal static string ConcatStrings(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
