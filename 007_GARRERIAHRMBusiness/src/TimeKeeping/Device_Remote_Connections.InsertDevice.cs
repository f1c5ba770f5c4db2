/*
 * Writes a time-keeping device's remote connection settings to the database. InsertDevice gets an
 * ID from IsExists and goes on only when that ID is greater than 18. It then builds a SQL text
 * from a procedure prefix and 25 parameter names, binds 25 values to it and executes it. It fills
 * the caller's connection settings into some parameters and fixed defaults into the rest. After
 * the command runs, InsertDeviceConfig_Caculation is called with the same machine number, and any
 * exception in these steps is logged and swallowed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : ObjectBase
    {      
        /// <summary>
        /// Returns nothing and throws nothing, so a caller cannot tell whether a row was written.
        /// The machine number is used both for the ID lookup and as the device name.
        /// </summary>
        void InsertDevice( string ipaddress, int nPort, string szMachineNumber, string szPassword, bool bEnabled, bool bErrLog, string szErrLogDir, string szDatabase, string szDatabaseLog, int nMachineID, string szComments)
        {
           
                // The ID from IsExists is both the gate below and the value bound to Params.ID and
                // appended to the serial number.
                int nID = IsExists(szMachineNumber);
                // For any ID of 18 or less, the method returns without writing, logging or calling
                // the config step.
                if (nID > 18)
                {
                    try
                    {
                        // There are 51 slots: slot 0 holds the procedure prefix, the 25 parameter
                        // names sit at the odd slots 1 to 49, commas fill the even slots 2 to 48,
                        // and slot 50 closes the list. A new parameter needs two more slots and a
                        // larger array.
                        string[] arr_parameters = new string[51];

                        // The command text starts with this constant, and the comma-separated
                        // names and the closing ")" follow it directly.
                        arr_parameters[0] = com.ams.cmd.Constants.Procedure_Insert;
                        arr_parameters[1] = GARRERIAMain.BuildParameterName(Params.ID);

                        arr_parameters[2] = ",";
                        arr_parameters[3] = GARRERIAMain.BuildParameterName(Params.SerialNumber);

                        arr_parameters[4] = ",";
                        arr_parameters[5] = GARRERIAMain.BuildParameterName(Params.Alias);

                        arr_parameters[6] = ",";
                        arr_parameters[7] = GARRERIAMain.BuildParameterName(Params.AliasKey);

                        arr_parameters[8] = ",";
                        arr_parameters[9] = GARRERIAMain.BuildParameterName(Params.Domain);

                        arr_parameters[10] = ",";
                        arr_parameters[11] = GARRERIAMain.BuildParameterName(Params.BaudRate);

                        arr_parameters[12] = ",";
                        arr_parameters[13] = GARRERIAMain.BuildParameterName(Params.@Description);

                        arr_parameters[14] = ",";
                        arr_parameters[15] = GARRERIAMain.BuildParameterName(Params.sIPAddress);

                        arr_parameters[16] = ",";
                        arr_parameters[17] = GARRERIAMain.BuildParameterName(Params.sPort);

                        arr_parameters[18] = ",";
                        arr_parameters[19] = GARRERIAMain.BuildParameterName(Params.sDeviceName);

                        arr_parameters[20] = ",";
                        arr_parameters[21] = GARRERIAMain.BuildParameterName(Params.Password);

                        arr_parameters[22] = ",";
                        arr_parameters[23] = GARRERIAMain.BuildParameterName(Params.IsActive);

                        arr_parameters[24] = ",";
                        arr_parameters[25] = GARRERIAMain.BuildParameterName(Params.Type);

                        arr_parameters[26] = ",";
                        arr_parameters[27] = GARRERIAMain.BuildParameterName(Params.CMD_UserID);

                        arr_parameters[28] = ",";
                        arr_parameters[29] = GARRERIAMain.BuildParameterName(Params.SchTime);

                        arr_parameters[30] = ",";
                        arr_parameters[31] = GARRERIAMain.BuildParameterName(Params.sCommPort);

                        arr_parameters[32] = ",";
                        arr_parameters[33] = GARRERIAMain.BuildParameterName(Params.CMD_Descr);

                        arr_parameters[34] = ",";
                        arr_parameters[35] = GARRERIAMain.BuildParameterName(Params.LocationId);

                        arr_parameters[36] = ",";
                        arr_parameters[37] = GARRERIAMain.BuildParameterName(Params.CreatedBy);

                        arr_parameters[38] = ",";
                        arr_parameters[39] = GARRERIAMain.BuildParameterName(Params.Mode);

                        arr_parameters[40] = ",";
                        arr_parameters[41] = GARRERIAMain.BuildParameterName(Params.idDevice);

                        arr_parameters[42] = ",";
                        arr_parameters[43] = GARRERIAMain.BuildParameterName(Params.Comments);

                        arr_parameters[44] = ",";
                        arr_parameters[45] = GARRERIAMain.BuildParameterName(Params.Order);

                        arr_parameters[46] = ",";
                        arr_parameters[47] = GARRERIAMain.BuildParameterName(Params.CreatedDate);

                        arr_parameters[48] = ",";
                        arr_parameters[49] = GARRERIAMain.BuildParameterName(Params.ModifiedBy);
                        arr_parameters[50] = ")";
                        // Concat joins the slots with no separators, so the commas and ")" stored
                        // in the array are the only punctuation in the SQL.
                        string szSql = string.Concat(arr_parameters);
                        // The SQL text holds only parameter names; every value is supplied through
                        // the AddInParameter calls below.
                        DbCommand oDBCommand = GARRERIAMain.DbMain.GetSqlStringCommand(szSql);
                        // Values are bound in a different order from the names in the SQL text;
                        // each call is keyed by the same Params field used to build the text.
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.ID, DbType.Int32, nID);
                        // The serial number is TableName.Device with the ID appended as decimal
                        // text; for ID 25 it ends in "25".
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.SerialNumber, DbType.String, TableName.Device + nID.ToString());
                        // The parameters from here to CreatedDate that do not take an argument get
                        // fixed values: zeros, 5 for the baud rate, or empty strings.
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.Alias, DbType.Int32, 0);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.AliasKey, DbType.Int32, 0);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.Domain, DbType.String, 0);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.BaudRate, DbType.Int32, 5);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.@Description, DbType.String, "");
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.sIPAddress, DbType.String, ipaddress);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.sPort, DbType.Int32, nPort);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.sDeviceName, DbType.String, szMachineNumber);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.Password, DbType.String, szPassword);
                        // The two flags are bound as booleans under CMD_UserID and SchTime,
                        // whatever those column names suggest.
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.CMD_UserID, DbType.Boolean, bEnabled);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.SchTime, DbType.Boolean, bErrLog);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.sCommPort, DbType.Int32, 0);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.CMD_Descr, DbType.String, szErrLogDir);
                        // The two database names are bound as strings to LocationId and Mode (the
                        // latter below).
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.LocationId, DbType.String, szDatabase);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.CreatedBy, DbType.String, "");
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.Mode, DbType.String, szDatabaseLog);
                        // nMachineID goes to idDevice, not to the ID column, which takes the
                        // looked-up ID.
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.idDevice, DbType.Int32, nMachineID);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.Comments, DbType.String, szComments);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.Type, DbType.String, "");
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.IsActive, DbType.Int32, 0);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.Order, DbType.Int32, 0);
                        // The creation time is the local clock when the parameters are built, not
                        // a database-side time.
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.CreatedDate, DbType.DateTime, DateTime.Now);
                        GARRERIAMain.DbMain.AddInParameter(oDBCommand, Params.ModifiedBy, DbType.String, "");
                        // The affected-row count is stored but not checked.
                        int nResult = GARRERIAMain.DbMain.ExecuteNonQuery(oDBCommand);
                    
                    // Runs only if ExecuteNonQuery did not throw, because an exception jumps
                    // straight to the catch.
                    InsertDeviceConfig_Caculation(szMachineNumber);
                    }
                    catch (Exception ex)
                    {
                        // The full exception text is logged with a table prefix and not rethrown,
                        // so a failed insert also skips the config step without telling the
                        // caller.
                        cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Insert to table Device " + ex.ToString());
                    }
                }
        }
}
}
