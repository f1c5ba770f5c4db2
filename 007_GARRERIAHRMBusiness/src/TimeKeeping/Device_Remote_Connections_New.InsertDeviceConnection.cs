/*
 * Inserts one remote device connection row. The method builds command text from fixed pieces and
 * provider-formatted parameter placeholders, binds thirteen named input values through DbMain, and
 * runs the command once. A failure at any step is caught and written to the error log instead of
 * reaching the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// User_ID is stored in the Forces_active column. Device_connection_ref is not a parameter
        /// but a fresh Guid made on each call, so repeated calls with the same arguments add
        /// separate rows.
        /// </summary>
        private static void InsertDeviceConnection(GARRERIAMain m_GARRERIAMain, int IntDevice_Ref, int User_ID, string SleepTime, string FingerPrintCount, string DI, string ConnectionString, string SerialNumber, int nPort, int iLicense, string ConnectionType, DateTime LastImportingTime, bool Enable)
        {
            try
            {
                string _key = "Insert_Device_connection";

                // The 28 slots hold two leading pieces at 0 and 1, thirteen placeholders at even
                // indexes 2 to 26 with commas at odd indexes 3 to 25, and the closing parenthesis
                // at 27. Adding a column means growing the array by two, because writing past its
                // end throws and the exception is only logged.
                string[] Insert_Device_connection = new string[28];
                Insert_Device_connection[0] = _key;
                Insert_Device_connection[1] = "Device_Ref_getsqlstring";
                // BuildParameterName formats each name for the active provider. Every name here
                // must match a name given to AddInParameter below, or the command will lack a
                // value for that placeholder.
                Insert_Device_connection[2] = m_GARRERIAMain.BuildParameterName("Device_connection_ref");
                Insert_Device_connection[3] = ",";
                Insert_Device_connection[4] = m_GARRERIAMain.BuildParameterName("Device_Ref");
                Insert_Device_connection[5] = ",";
                Insert_Device_connection[6] = m_GARRERIAMain.BuildParameterName("Forces_active");
                Insert_Device_connection[7] = ",";
                Insert_Device_connection[8] = m_GARRERIAMain.BuildParameterName("SleepTime");
                Insert_Device_connection[9] = ",";
                Insert_Device_connection[10] = m_GARRERIAMain.BuildParameterName("FingerPrintCount");
                Insert_Device_connection[11] = ",";
                Insert_Device_connection[12] = m_GARRERIAMain.BuildParameterName("DI");
                Insert_Device_connection[13] = ",";
                Insert_Device_connection[14] = m_GARRERIAMain.BuildParameterName("ConnectionString");
                Insert_Device_connection[15] = ",";
                Insert_Device_connection[16] = m_GARRERIAMain.BuildParameterName("SerialNumber");
                Insert_Device_connection[17] = ",";
                Insert_Device_connection[18] = m_GARRERIAMain.BuildParameterName("nPort");
                Insert_Device_connection[19] = ",";
                Insert_Device_connection[20] = m_GARRERIAMain.BuildParameterName("iLicense");
                Insert_Device_connection[21] = ",";
                Insert_Device_connection[22] = m_GARRERIAMain.BuildParameterName("ConnectionType");
                Insert_Device_connection[23] = ",";
                Insert_Device_connection[24] = m_GARRERIAMain.BuildParameterName("LastImportingTime");
                Insert_Device_connection[25] = ",";
                Insert_Device_connection[26] = m_GARRERIAMain.BuildParameterName("Enable");
                Insert_Device_connection[27] = ")";
                // _key is reused and now holds the full command text rather than the leading
                // piece.
                _key = string.Concat(Insert_Device_connection);

                DbCommand m_DbCommand = m_GARRERIAMain.DbMain.GetSqlStringCommand(_key);
                // Values are bound in the same order as the placeholders appear in the text.
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "Device_connection_ref", DbType.Guid, System.Guid.NewGuid());
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "Device_Ref", DbType.Int32, IntDevice_Ref);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "Forces_active", DbType.Int32, User_ID);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "SleepTime", DbType.AnsiString, SleepTime);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "FingerPrintCount", DbType.AnsiString, FingerPrintCount);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "DI", DbType.AnsiString, DI);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "ConnectionString", DbType.AnsiString, ConnectionString);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "SerialNumber", DbType.AnsiString, SerialNumber);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "nPort", DbType.AnsiString, nPort);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "iLicense", DbType.AnsiString, iLicense);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "ConnectionType", DbType.AnsiString, ConnectionType);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "LastImportingTime", DbType.DateTime, LastImportingTime);
                m_GARRERIAMain.DbMain.AddInParameter(m_DbCommand, "Enable", DbType.Boolean, Enable);
                // Runs the insert through DbMain. An exception raised here or in any earlier step
                // goes to the catch below.
                int nRet = m_GARRERIAMain.DbMain.ExecuteNonQuery(m_DbCommand);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers cannot tell whether the row
                // was written.
                m_GARRERIAMain.ExceptionManager.LogError("CompleteFinishSendingTemplateToDevice" + ex.ToString());
            }
        }
    }
}
