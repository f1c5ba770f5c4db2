/*
 * Holds one static DataView shared process-wide, null until something assigns it.
 */
namespace App.Helpers
{
    internal sealed class DataViewHolder
    {
        internal static System.Data.DataView DefaultView;
    }
}
