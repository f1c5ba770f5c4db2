/*
 * Returns the runtime type handle of FrmSys_Excel_Template_Config, which Type.GetTypeFromHandle
 * can turn back into a Type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CastHelpers
{
    internal sealed class ExcelTemplateConfigTypeHandle
    {
        internal static System.RuntimeTypeHandle GetHandle()
        {
            return typeof(GARRERIA.Base.Business.FrmSys_Excel_Template_Config).TypeHandle;
        }
    }
}
