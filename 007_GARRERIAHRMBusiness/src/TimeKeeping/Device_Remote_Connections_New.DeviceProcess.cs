/*
 * Static helpers that read and write the `_MDTBDevices` device table through
 * `garreriaMain.DbMain`, keyed by a device serial number. `CheckExtMachines` reports whether a
 * serial number already has a row, and `InsertDeviceProcess` runs its command only after that
 * check returns true. `GetLastOrder` works out an order number for the table. None of the methods
 * throws to its caller: each catches exceptions, logs them through
 * `garreriaMain.ExceptionManager`, and returns a fixed value or nothing.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// Returns the highest `LastOrder` plus one, or 1 when no usable value comes back, or -999
        /// after a logged exception. For example, if the highest stored `LastOrder` is 7, the
        /// result is 8.
        /// </summary>
        private static int GetLastOrder(GARRERIAMain garreriaMain, string serialNumber)
        {
            try
            {
                string c = "";
                c = string.Concat("SELECT Count(*) as LastOrder from ", 
                    garreriaMain.BuildParameterName("_MDTBDevices"));
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(c);
                garreriaMain.DbMain.AddInParameter(dbCommand, "_MDTBDevices", DbType.String, serialNumber);
                var lastorder_result = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                if (lastorder_result != null)
                {
                    return 0;
                }
                else
                {
                    // Sorting descending and keeping only the top row gives the maximum
                    // `LastOrder` in a single scalar read.
                    c = "SELECT TOP 1 LastOrder FROM _MDTBDevices ORDER BY LastOrder DESC";
                    dbCommand = garreriaMain.DbMain.GetSqlStringCommand(c);
                    var last_order = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                    if (last_order != null)
                    {
                        // A row whose `LastOrder` is `DBNull` gives an empty string from
                        // `ToString()`, so it falls through to the default of 1 instead of
                        // reaching the conversion.
                        if (last_order.ToString() != "")
                        {
                            // `Convert.ToInt32` throws on text that is not a number, and the catch
                            // below turns that into -999.
                            return Convert.ToInt32(last_order) + 1;
                        }
                    }
                    return 1;
                }
            }
            catch (Exception error) { garreriaMain.ExceptionManager.LogError(string.Concat("GetLastOrder: ", error.ToString())); }
            // Only reached from the catch block, so callers can test for -999 to detect a failed
            // lookup.
            return -999;
        }
        /// <summary>
        /// `ExecuteScalar` returns the first column of the first matching row, so one matching row
        /// with a non-null ID is enough to return true. The serial number is passed as a bound
        /// parameter, not concatenated into the SQL text.
        /// </summary>
        public static bool CheckExtMachines(GARRERIAMain garreriaMain, string serialnumber)
        {
            try
            {
                var csql = "SELECT ID FROM _MDTBDevices WHERE SerialNumber=@SerialNumber";
                var dbCommand = garreriaMain.DbMain.GetSqlStringCommand(csql);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@SerialNumber", DbType.String, serialnumber);
                Object value = garreriaMain.DbMain.ExecuteScalar(dbCommand);

                // No matching row (null) and a row whose ID is `DBNull` are both treated as "not
                // found".
                if (!(value == null || value == DBNull.Value))
                {
                    return true;
                }
                return false;

            }
            catch (Exception error)
            {
                garreriaMain.ExceptionManager.LogError(string.Concat("CheckExtMachines: ", error.ToString()));
                // A database failure also returns false, so callers see the same result as for an
                // unknown serial number.
                return false;
            }
        }
        /// <summary>
        /// Runs its command only when `CheckExtMachines` finds the serial number. Any exception is
        /// logged with the text "CheckExtMachines: " in front of it, which matters when searching
        /// the logs for failures from here.
        /// </summary>
        private static void InsertDeviceProcess(GARRERIAMain garreriaMain, string serialNumber)
        {

            if (CheckExtMachines(garreriaMain, serialNumber))
            {
                try
                {
                    string sql = "";
                    sql = string.Concat(sql, "");
                    sql = string.Concat(new string[]
                    {
                        sql,
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        ""
                    });
                    sql = string.Concat(new string[]
                    {
                        sql,
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        "",
                        garreriaMain.BuildParameterName(""),
                        ""
                    });
                    DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
                    garreriaMain.DbMain.AddInParameter(dbCommand, "@SerialNumber", DbType.String, serialNumber);
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.DateTime, Functions.GetDateTimeServer(garreriaMain));
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.String, "");
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.String, "");
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.String, "");
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.Int32, 0);
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.Int32, 0);
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.String, "");
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.Int32, 0);
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.String, "");
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.Int32, 0);
                    garreriaMain.DbMain.AddInParameter(dbCommand, "", DbType.Int32, 0);
                    // The affected-row count is discarded, so a command that changes no rows is
                    // not reported to the caller.
                    garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
                }
                catch (Exception error)
                {
                    garreriaMain.ExceptionManager.LogError(string.Concat("CheckExtMachines: ", error.ToString()));
                }
            }
        }
    }
}
