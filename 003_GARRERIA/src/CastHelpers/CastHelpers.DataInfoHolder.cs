/*
 * Keeps one static DataInfo shared process-wide; each assignment replaces it for every reader.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DataInfoHolder
    {
        internal static GARRERIA.Global.Classes.DataInfo CurrentDataInfo;
    }
}
