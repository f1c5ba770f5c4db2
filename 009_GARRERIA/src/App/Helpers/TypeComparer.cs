/*
 * Reports whether two Type references denote the same type using equality.
 */
namespace App.Helpers
{
    internal sealed class TypeComparer
    {
        internal static bool AreSame(System.Type first, System.Type a)
        {
            return first == a;
        }
    }
}
