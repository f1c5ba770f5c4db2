/*
 * Returns the runtime type handle of FrmAdminUser_New, which Type.GetTypeFromHandle can turn back
 * into a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class FrmAdminUserNewTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Security.FrmAdminUser_New).TypeHandle;
        }
    }
}
