/*
 * Returns the runtime type handle of the IToolboxService interface, which Type.GetTypeFromHandle
 * can turn back into a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class ToolboxServiceTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(System.Drawing.Design.IToolboxService).TypeHandle;
        }
    }
}
