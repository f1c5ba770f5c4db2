/*
 * Keeps one static DataView shared process-wide, which is null until assigned.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DataViewHolder
    {
        internal static System.Data.DataView DefaultView;
    }
}
