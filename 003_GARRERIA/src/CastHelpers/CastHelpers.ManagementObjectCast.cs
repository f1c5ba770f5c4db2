/*
 * Casts an object to ManagementObject directly. Null passes through, and any value that is not a
 * ManagementObject or a subclass throws InvalidCastException.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class ManagementObjectCast
    {
        internal static System.Management.ManagementObject ToManagementObject(
            object value
        )
        {
            return (System.Management.ManagementObject)value;
        }
    }
}
