/*
 * Returns the runtime type handle of CustomForm_LayoutControl_Base2, which Type.GetTypeFromHandle
 * can turn back into a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class LayoutControlBase2TypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Forms.CustomForm_LayoutControl_Base2).TypeHandle;
        }
    }
}
