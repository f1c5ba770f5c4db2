/*
 * Compares string contents ordinally, not references, so equal text gives false.
 */
namespace App.Helpers
{
    internal sealed class StringNotEqual
    {
        internal static bool AreDifferent(string first, string a)
        {
            return first != a;
        }
    }
}
