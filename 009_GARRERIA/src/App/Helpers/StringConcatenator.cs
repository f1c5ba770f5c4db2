namespace App.Helpers
{
    internal sealed class StringConcatenator
    {
        /// <summary>
        /// Joins the parts in order.
        /// </summary>
        internal static string Concatenate(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
