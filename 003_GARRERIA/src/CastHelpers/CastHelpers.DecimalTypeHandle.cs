/*
 * Returns the runtime type handle of decimal, which Type.GetTypeFromHandle can turn back into a
 * Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DecimalTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(decimal).TypeHandle;
        }
    }
}
