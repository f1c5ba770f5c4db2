/*
 * Holds one untyped static value shared process-wide, which is null until assigned.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class ObjectHolder
    {
        internal static object SharedValue;
    }
}
