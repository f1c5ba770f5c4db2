/*
 * Returns the runtime type handle of BorderSide, which Type.GetTypeFromHandle turns back into the
 * Type object.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class BorderSideTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(DevExpress.XtraPrinting.BorderSide).TypeHandle;
        }
    }
}
