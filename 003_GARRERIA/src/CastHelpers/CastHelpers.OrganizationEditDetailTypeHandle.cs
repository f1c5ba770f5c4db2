using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    /// <summary>
    /// Returns the runtime type handle of FrmDm_Organization_EditDetail, which
    /// Type.GetTypeFromHandle can turn back into a Type.
    /// </summary>
    internal sealed class OrganizationEditDetailTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Business.FrmDm_Organization_EditDetail).TypeHandle;
        }
    }
}
