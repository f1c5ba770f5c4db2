/*
 * Returns the runtime type handle of FrmDataList, which Type.GetTypeFromHandle can turn back into
 * a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class DataListTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Forms.FrmDataList).TypeHandle;
        }
    }
}
