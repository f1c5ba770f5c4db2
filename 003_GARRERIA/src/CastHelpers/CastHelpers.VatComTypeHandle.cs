/*
 * Returns the runtime type handle of GARRERIAVatCom, which Type.GetTypeFromHandle can turn back
 * into a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class VatComTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Controls.GARRERIAVatCom).TypeHandle;
        }
    }
}
