/*
 * Holds one static IWebProxy shared process-wide, which is null until assigned.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class WebProxyHolder
    {
        internal static System.Net.IWebProxy Proxy;
    }
}
