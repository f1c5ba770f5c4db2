/*
 * Concatenates all array elements in order, treating null elements as empty strings.
 */
namespace App.Helpers
{
    internal sealed class StringArrayJoiner
    {
        internal static string Join(string[] values)
        {
            return string.Concat(values);
        }
    }
}
