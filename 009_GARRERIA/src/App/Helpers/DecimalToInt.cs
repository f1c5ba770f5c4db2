/*
 * Converts a decimal to int by truncating toward zero, so -2.9 becomes -2.
 */
namespace App.Helpers
{
    internal sealed class DecimalToInt
    {
        internal static int ToInt(decimal value)
        {
            return (int)value;
        }
    }
}
