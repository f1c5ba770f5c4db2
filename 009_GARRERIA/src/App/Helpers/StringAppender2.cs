/*
 * Concatenates four strings in argument order; a null argument counts as empty, so "a", null, "b",
 * "c" gives "abc".
 */
namespace App.Helpers
{
    internal sealed class StringAppender2
    {
        internal static string Append(
          string first,
          string a,
          string b,
          string c)
        {
            return first + a + b + c;
        }
    }
}
