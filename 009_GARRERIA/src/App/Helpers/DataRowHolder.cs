/*
 * Holds one static DataRow shared process-wide, null until something assigns it.
 */
namespace App.Helpers
{
    internal sealed class DataRowHolder
    {
        internal static System.Data.DataRow DefaultRow;
    }
}
