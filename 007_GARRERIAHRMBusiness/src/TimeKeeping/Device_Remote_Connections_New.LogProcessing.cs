/*
 * Moves time-keeping device data into the database and turns raw device output into readable text.
 * Each method catches its own exceptions and reports them through
 * garreriaMain.ExceptionManager.LogError instead of throwing. BulkData loads a DataTable inside
 * one transaction. GetDescriptionCommands, UpdateStamp and InsertDataLog each run one
 * parameterized statement through garreriaMain.DbMain. OnLog folds key/value log lines into one
 * message for Hr_Calculate_Timer_Log.Logging, and convert_Timestamp normalises a timestamp string,
 * returning empty text for anything it cannot read.
 */
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using HtmlAgilityPack;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// Runs a first command, bulk copies dt, then runs a second command, all on one connection
        /// and one transaction, so all three take effect or none do. A failure is rolled back,
        /// rethrown to the outer catch and only logged, so the caller cannot tell whether the load
        /// succeeded.
        /// </summary>
        private static void BulkData(GARRERIAMain garreriaMain, DataTable dt)
        {
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(garreriaMain.DbMain.GetConnectionString()))
                {
                    sqlConnection.Open();
                    using (SqlTransaction sqlTransaction = sqlConnection.BeginTransaction())
                    {
                        try
                        {
                            string commandText = string.Empty;
                            using (SqlCommand sqlCommand = new SqlCommand("", sqlConnection))
                            {
                                commandText = ProtectedStrings.Get(1745891);
                                // SqlClient refuses to execute a command on a connection with a
                                // pending local transaction unless the command's Transaction is
                                // set.
                                sqlCommand.Transaction = sqlTransaction;
                                sqlCommand.CommandTimeout = ProtectedNumbers.GetInt32(107140);
                                sqlCommand.CommandText = commandText;
                                int rowsAffectedBefore = sqlCommand.ExecuteNonQuery();
                                // The bulk copy gets the same transaction, so its rows commit or
                                // roll back together with the commands around it.
                                using (SqlBulkCopy sqlBulkCopy = new SqlBulkCopy(sqlConnection, (SqlBulkCopyOptions)ProtectedNumbers.GetInt32(107144), sqlTransaction))
                                {
                                    sqlBulkCopy.BatchSize = ProtectedNumbers.GetInt32(107148);
                                    sqlBulkCopy.DestinationTableName = ProtectedStrings.Get(1746809);
                                    // DataTable.Copy gives a separate table with the same schema
                                    // and rows, so dt itself is not handed to the bulk copy.
                                    DataTable tableCopy = dt.Copy();
                                    sqlBulkCopy.WriteToServer(tableCopy);
                                    sqlBulkCopy.Close();
                                }
                                // Reusing the same SqlCommand keeps the transaction and timeout
                                // set above for the second statement.
                                commandText = ProtectedStrings.Get(1746856);
                                sqlCommand.CommandText = commandText;
                                int rowsAffectedAfter = sqlCommand.ExecuteNonQuery();
                            }
                            sqlTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            sqlTransaction.Rollback();
                            throw ex;
                        }
                        finally
                        {
                            sqlConnection.Close();
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                garreriaMain.ExceptionManager.LogError(string.Concat(ProtectedStrings.Get(1747710), ex2.ToString()));
            }
        }

        /// <summary>
        /// Returns the looked-up value as text. A null or DBNull result and any exception all yield
        /// an empty string, so an empty return does not distinguish a missing row from a failed
        /// query.
        /// </summary>
        public static string GetDescriptionCommands(GARRERIAMain garreriaMain, string device_commands_id)
        {
            try
            {
                string sqlText = ProtectedStrings.Get(1747777);
                DbCommand sqlStringCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlText);
                garreriaMain.DbMain.AddInParameter(sqlStringCommand, ProtectedStrings.Get(1733386), (DbType)ProtectedNumbers.GetInt32(107152), device_commands_id);
                object description = garreriaMain.DbMain.ExecuteScalar(sqlStringCommand);
                if (description != null && description != DBNull.Value)
                {
                    return description.ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                garreriaMain.ExceptionManager.LogError(string.Concat(ProtectedStrings.Get(1747955), ex.ToString()));
            }
            return string.Empty;
        }

        /// <summary>
        /// Placeholders come from garreriaMain.BuildParameterName with the same names later given
        /// to AddInParameter, so each pair must stay in step. Stamp and SerialNumber are bound as
        /// parameters, never spliced into the SQL text. The affected-row count is not returned, so
        /// callers cannot tell whether any row matched.
        /// </summary>
        public static void UpdateStamp(GARRERIAMain garreriaMain, string Stamp, string SerialNumber)
        {
            try
            {
                string sqlText = string.Concat(ProtectedStrings.Get(1734276), garreriaMain.BuildParameterName(ProtectedStrings.Get(1727316)), ProtectedStrings.Get(1734337));
                sqlText = string.Concat(sqlText, ProtectedStrings.Get(1734392), garreriaMain.BuildParameterName(ProtectedStrings.Get(1734433)));
                DbCommand sqlStringCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlText);
                garreriaMain.DbMain.AddInParameter(sqlStringCommand, ProtectedStrings.Get(1727316), (DbType)ProtectedNumbers.GetInt32(107156), Stamp);
                garreriaMain.DbMain.AddInParameter(sqlStringCommand, ProtectedStrings.Get(1734433), (DbType)ProtectedNumbers.GetInt32(107160), SerialNumber);
                int affectedRows = garreriaMain.DbMain.ExecuteNonQuery(sqlStringCommand);
            }
            catch (Exception ex)
            {
                garreriaMain.ExceptionManager.LogError(string.Concat(ProtectedStrings.Get(1734458), ex.ToString()));
            }
        }

        /// <summary>
        /// Like UpdateStamp, this binds both values as parameters and reports errors only through
        /// the log.
        /// </summary>
        private static void InsertDataLog(GARRERIAMain garreriaMain, string Sano, string Timestamp)
        {
            try
            {
                string sqlText = ProtectedStrings.Get(1748026);
                DbCommand sqlStringCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlText);
                garreriaMain.DbMain.AddInParameter(sqlStringCommand, ProtectedStrings.Get(1741615), (DbType)ProtectedNumbers.GetInt32(107164), Sano);
                garreriaMain.DbMain.AddInParameter(sqlStringCommand, ProtectedStrings.Get(1741081), (DbType)ProtectedNumbers.GetInt32(107168), Timestamp);
                int affectedRows = garreriaMain.DbMain.ExecuteNonQuery(sqlStringCommand);
            }
            catch (Exception ex)
            {
                garreriaMain.ExceptionManager.LogError(string.Concat(ProtectedStrings.Get(1734572), ex.ToString()));
            }
        }

        /// <summary>
        /// Splits each line on one separator character and uses its lowercased first field as a
        /// key. Two keys append a labelled field, and one appends one of two fixed texts chosen by
        /// a numeric field. The remaining key reassigns message, so anything gathered before its
        /// last occurrence is dropped. Lines matching no key are ignored. The message is logged
        /// once after the loop, using the instance's garreriaMain.
        /// </summary>
        private void OnLog(string[] arrLogs)
        {
            try
            {
                string message = "";
                int startIndex = ProtectedNumbers.GetInt32(107172);
                // If this end index falls below the start index, the loop body never runs and an
                // empty message is logged. Checked arithmetic turns any overflow into an exception
                // for the outer catch.
                int endIndex = checked((int)arrLogs.LongLength - ProtectedNumbers.GetInt32(107176));
                int lineIndex = startIndex;
                for (;;)
                {
                    int loopIndex = lineIndex;
                    int loopEnd = endIndex;
                    if (loopIndex > loopEnd)
                    {
                        break;
                    }
                    // The emptiness test reads one fixed element rather than arrLogs[lineIndex], so a
                    // single check decides whether every line in the pass is parsed or all are
                    // skipped.
                    if ((uint)Operators.CompareString(arrLogs[ProtectedNumbers.GetInt32(107180)], "", ProtectedNumbers.GetInt32(107184) != 0) > (uint)ProtectedNumbers.GetInt32(107188))
                    {
                        string logLine = arrLogs[lineIndex];
                        char[] separator = new char[ProtectedNumbers.GetInt32(107192)];
                        separator[ProtectedNumbers.GetInt32(107196)] = (char)ProtectedNumbers.GetInt32(107200);
                        string[] fields = logLine.Split(separator);
                        string fieldKey = fields[ProtectedNumbers.GetInt32(107204)].ToLower();
                        if (Operators.CompareString(fieldKey, ProtectedStrings.Get(1731200), ProtectedNumbers.GetInt32(107208) != 0) == ProtectedNumbers.GetInt32(107212))
                        {
                            message = string.Concat(ProtectedStrings.Get(1734625), fields[ProtectedNumbers.GetInt32(107216)], ProtectedStrings.Get(1730946));
                        }
                        else if (Operators.CompareString(fieldKey, ProtectedStrings.Get(1731217), ProtectedNumbers.GetInt32(107220) != 0) == ProtectedNumbers.GetInt32(107224))
                        {
                            message = string.Concat(message, ProtectedStrings.Get(1734652), fields[ProtectedNumbers.GetInt32(107228)], ProtectedStrings.Get(1730946));
                        }
                        else if (Operators.CompareString(fieldKey, ProtectedStrings.Get(1731226), ProtectedNumbers.GetInt32(107232) != 0) == ProtectedNumbers.GetInt32(107236))
                        {
                            // An exact numeric match picks the first text; any other value picks
                            // the second.
                            if (Conversions.ToDouble(fields[ProtectedNumbers.GetInt32(107240)]) == ProtectedNumbers.GetDouble(107244))
                            {
                                message = string.Concat(message, ProtectedStrings.Get(1734681));
                            }
                            else
                            {
                                message = string.Concat(message, ProtectedStrings.Get(1734714));
                            }
                        }
                        else if (Operators.CompareString(fieldKey, ProtectedStrings.Get(1731233), ProtectedNumbers.GetInt32(107252) != 0) == ProtectedNumbers.GetInt32(107256))
                        {
                            message = string.Concat(message, ProtectedStrings.Get(1734743), fields[ProtectedNumbers.GetInt32(107260)], ProtectedStrings.Get(1730946));
                        }
                    }
                    lineIndex = checked(lineIndex + ProtectedNumbers.GetInt32(107272));
                }
                // The server clock supplies both time arguments, so the entry records one instant
                // regardless of the client's clock.
                DateTime dateTimeServer = Functions.GetDateTimeServer(garreriaMain);
                bool isLogged = Hr_Calculate_Timer_Log.Logging(garreriaMain, dateTimeServer, dateTimeServer, garreriaMain.UserInfo.ClientMachineName, garreriaMain.UserInfo.ClientIP, ProtectedStrings.Get(1725916), string.Concat(ProtectedStrings.Get(1734767), message), ProtectedStrings.Get(1734788), Service_Type.Get_Data_Log);
            }
            catch (Exception ex)
            {
                garreriaMain.ExceptionManager.LogError(string.Concat(ProtectedStrings.Get(1734821), ex.ToString()));
            }
        }

        /// <summary>
        /// Returns empty text for null, empty or one fixed sentinel. A value containing two marker
        /// substrings is trimmed, must have an exact length, has fixed-width chunks reversed and is
        /// parsed in a fixed base. Any other value is parsed as a plain long. Both paths use the
        /// same format string.
        /// </summary>
        private static string convert_Timestamp(GARRERIAMain garreriaMain, string Timestamp)
        {
            try
            {
                if (string.IsNullOrEmpty(Timestamp) || string.Equals(Timestamp, ProtectedStrings.Get(1734893)))
                {
                    return string.Empty;
                }
                if (Timestamp.Contains(ProtectedStrings.Get(1100146)) && Timestamp.Contains(ProtectedStrings.Get(5567)))
                {
                    char[] trimChars = new char[ProtectedNumbers.GetInt32(107276)];
                    trimChars[ProtectedNumbers.GetInt32(107280)] = (char)ProtectedNumbers.GetInt32(107284);
                    trimChars[ProtectedNumbers.GetInt32(107288)] = (char)ProtectedNumbers.GetInt32(107292);
                    // Trim strips the two characters only at the ends; inner occurrences stay and
                    // count toward the length check.
                    string trimmedTimestamp = Timestamp.Trim(trimChars);
                    if (trimmedTimestamp.Length != ProtectedNumbers.GetInt32(107296))
                    {
                        return string.Empty;
                    }
                    string reorderedDigits = "";
                    // Each chunk is prepended, so chunks A, B, C come out as CBA, while characters
                    // inside a chunk keep their order.
                    for (int i = ProtectedNumbers.GetInt32(107300); i < ProtectedNumbers.GetInt32(107312); i += ProtectedNumbers.GetInt32(107308))
                    {
                        reorderedDigits = string.Concat(trimmedTimestamp.Substring(i, ProtectedNumbers.GetInt32(107304)), reorderedDigits);
                    }
                    try
                    {
                        // Only FormatException is caught here. An overflow or out-of-range error
                        // reaches the outer catch, which logs it before returning empty text.
                        long decodedValue = Convert.ToInt64(reorderedDigits, ProtectedNumbers.GetInt32(107316));
                        return decodedValue.ToString(ProtectedStrings.Get(1748440));
                    }
                    catch (FormatException)
                    {
                        return string.Empty;
                    }
                }
                long plainValue = 0L;
                // TryParse returns false for text that is not a whole number or exceeds long,
                // which falls through to the final empty return without logging.
                if (long.TryParse(Timestamp, out plainValue))
                {
                    return plainValue.ToString(ProtectedStrings.Get(1748440));
                }
            }
            catch (Exception ex)
            {
                garreriaMain.ExceptionManager.LogError(string.Concat(ProtectedStrings.Get(1734923), ex.ToString()));
                return string.Empty;
            }
            return string.Empty;
        }
    }
}
