/*
 * Returns the runtime type handle of FrmSelectGridColumn, which Type.GetTypeFromHandle can turn
 * back into a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class FrmSelectGridColumnTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Forms.FrmSelectGridColumn).TypeHandle;
        }
    }
}
