/*
 * Returns the runtime type handle of System.Guid, which Type.GetTypeFromHandle can turn back into
 * a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
namespace CastHelpers
{
    internal sealed class GuidTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(System.Guid).TypeHandle;
        }
    }
}
