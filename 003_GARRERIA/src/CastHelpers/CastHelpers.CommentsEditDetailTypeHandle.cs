/*
 * Returns the runtime type handle of FrmSys_Comments_EditDetail, which Type.GetTypeFromHandle can
 * turn back into a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class CommentsEditDetailTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Business.FrmSys_Comments_EditDetail).TypeHandle;
        }
    }
}
