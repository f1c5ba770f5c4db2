/*
 * Saves new time-work rows held in this business object to the database, checks notification log
 * rows for an existing entry, and prepares the temporary table's extra columns. UpdateData and
 * UpdateDataMonth follow the same path. Each loads an empty table whose shape comes from a check
 * script and copies only the Added rows into it. It stamps the creator, server time and a client
 * tag on each copy. It then sends the whole table to a stored procedure as one structured
 * parameter, with connection encryption switched on only around that call.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        /// <summary>
        /// Matches rows on audit_type and fr_key, ignoring case and surrounding spaces, and skips
        /// deleted rows. A matching row counts as a log when its audit_date equals time_sent
        /// exactly, or when email_status is 1 or zalo_status is 2, whatever its date. Returns false
        /// on an empty table or when no row matches.
        /// </summary>
        public bool check_had_log(DataTable data_log, string notifications_type, object fr_key, DateTime time_sent)
        {
            foreach (DataRow dr in data_log.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["audit_type"].ToString().Trim().ToUpper() == notifications_type.Trim().ToUpper())
                    {
                        if (dr["fr_key"].ToString().Trim().ToUpper() == fr_key.ToString().Trim().ToUpper())
                        {
                            if (Convert.ToDateTime(dr["audit_date"]).CompareTo(time_sent) == 0)
                            {
                                return true;
                            }
                            if (Convert.ToInt16(dr["email_status"]) == 1 || Convert.ToInt16(dr["zalo_status"]) == 2)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The IsCheckSecurityNew flag decides which permission catalogue identifies this object.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_V4_TMP;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK;
            }
        }

        public override void UpdateData()
        {
            // A locked period ends the save silently: nothing is written and no message or
            // exception reaches the caller.
            if (Check_LockData(Day_Start))
            {
                return;
            }
            // Pending edits are committed before rule checks so that CheckBusinessRules sees the
            // final values.
            EndEdit();
            CheckBusinessRules();

            var dtServer = Functions.GetDateTimeServer(GARRERIAMain);

            ////Add infomation
            string[] strArr = { "Client_user", "Client_user_id", "Client_MAC", "Client_node", "Client_IP" };
            strArr[0] = GARRERIAMain.UserInfo.UserID;
            strArr[1] = " ";
            strArr[2] = GARRERIAMain.UserInfo.ClientIP;
            strArr[3] = " ";
            strArr[4] = GARRERIAMain.UserInfo.ClientMachineName;

            ////Create information managent
            var mgmtPermissions = string.Concat(strArr);
            // Caps the tag at 250 characters. A 251-character tag loses its last character, and
            // tags of 250 or fewer pass unchanged.
            mgmtPermissions = mgmtPermissions.Length > 249 ? mgmtPermissions.Substring(0, 250) : mgmtPermissions;

            var sql = ScriptHrmTimeWork.TimeWorkV4TemCheckValue;
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The loaded table serves as a column template for the structured parameter, so its
            // columns decide what is copied and sent.
            var tmpData = GARRERIAMain.DbMain.LoadDataTable(dbCmd, TableName);

            foreach (var dr in DataTable.Rows)
            {
                // Only Added rows are saved. Modified and deleted rows in DataTable are not sent
                // by this method.
                if (((DataRow) dr).RowState == DataRowState.Added)
                {
                    var newRow = tmpData.NewRow();
                    foreach (DataColumn omCol in tmpData.Columns)
                    {
                        // Every template column must also exist in the source row, or the DataRow
                        // indexer throws. The three audit columns are copied first and then
                        // overwritten.
                        newRow[omCol.ColumnName] = ((DataRow) dr)[omCol.ColumnName];
                        if (omCol.ColumnName == "Muser_create")
                        {
                            newRow[omCol.ColumnName] = GARRERIAMain.UserInfo.UserID;
                            continue;
                        }

                        if (omCol.ColumnName == "Mdate_create")
                        {
                            newRow[omCol.ColumnName] = dtServer;
                            continue;
                        }

                        if (omCol.ColumnName == "Mgmt_permissions")
                        {
                            newRow[omCol.ColumnName] = mgmtPermissions;
                        }
                    }

                    newRow.EndEdit();
                    tmpData.Rows.Add(newRow);
                }
            }

            try
            {
                // With no new rows, no database call is made and the DataSet keeps its pending
                // changes.
                if (tmpData.Rows.Count > 0)
                {
                    GARRERIAMain.SetConnectionEncryption();

                    sql = ScriptHrmTimeWork.TimeWorkV4TemSaveValue;
                    dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    dbCmd.CommandType = CommandType.StoredProcedure;
                    var paraData = dbCmd.Parameters.Add(new SqlParameter("D", tmpData) {SqlDbType = SqlDbType.Structured});
                    // The procedure reports failure through this output text. An empty string
                    // means success.
                    GARRERIAMain.DbMain.AddOutParameter(dbCmd, "Result", DbType.String, 2000);
                    GARRERIAMain.DbMain.ExecuteNonQuery(dbCmd);

                    var resultError = dbCmd.Parameters["@Result"].Value.ToString();
                    if (resultError != string.Empty)
                    {
                        throw new Exception(Resource_Business.CommiteFail + resultError);
                    }

                    // Changes are accepted only after the procedure reports no error, so a failed
                    // save leaves rows marked Added for a retry.
                    DataSet.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then passed back to the caller.
                ExceptionManager.SaveLogError(MethodBase.GetCurrentMethod()?.DeclaringType?.FullName, ex);
                throw ex;
            }
            finally
            {
                // Runs on every path, including when encryption was never switched on.
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }

        public bool UpdateDataMonth(ref string msg, ref string err)
        {
            try
            {
                // When the month is locked, msg gains a localized notice followed by the period as
                // two-digit month and four-digit year, and false is returned with nothing saved.
                if (Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, TimeWorkTypeId, Day_Start))
                {
                    msg = msg +
                          GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Salary_Check_Month_Lock_Msg",
                              "Pr_Salary_Check_Month_Lock_Msg") +
                          " " + Day_Start.ToString("MM/yyyy");
                    return false;
                }
                // Without pending changes the method returns true and makes no database call.
                if (DataSet.HasChanges())
                {
                    EndEdit();
                    CheckBusinessRules();

                    var dtServer = Functions.GetDateTimeServer(GARRERIAMain);

                    var sql = ScriptHrmTimeWork.TimeWorkV4TemCheckValueMonth;
                    var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    var tmpData = GARRERIAMain.DbMain.LoadDataTable(dbCmd, TableName);

                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if (dr.RowState == DataRowState.Added)
                        {
                            // Rows flagged in Berror are not saved. Their EmployeeID and sMessages
                            // are added to msg as separate lines, joined by CRLF with no leading
                            // break. A true result can therefore still carry skipped-row messages
                            // in msg.
                            if (!Convert.ToBoolean(dr["Berror"]))
                            {
                                var newRow = tmpData.NewRow();
                                foreach (DataColumn omCol in tmpData.Columns)
                                {
                                    newRow[omCol.ColumnName] = dr[omCol.ColumnName];
                                    if (omCol.ColumnName == "Muser_create")
                                    {
                                        newRow[omCol.ColumnName] = GARRERIAMain.UserInfo.UserID;
                                        continue;
                                    }

                                    if (omCol.ColumnName == "Mdate_create")
                                    {
                                        newRow[omCol.ColumnName] = dtServer;
                                        continue;
                                    }

                                    if (omCol.ColumnName == "Mgmt_permissions")
                                    {
                                        // Unlike UpdateData, the client tag here is the user's
                                        // Local_network value, with no length cap applied.
                                        newRow[omCol.ColumnName] = GARRERIAMain.UserInfo.Local_network;
                                    }
                                }

                                newRow.EndEdit();
                                tmpData.Rows.Add(newRow);
                            }
                            else
                            {
                                msg = msg + (msg == string.Empty ? string.Empty : "\r\n") + dr["EmployeeID"] + " " + dr["sMessages"];
                            }
                        }
                    }

                    if (tmpData.Rows.Count > 0)
                    {
                        GARRERIAMain.SetConnectionEncryption();

                        sql = ScriptHrmTimeWork.TimeWorkV4TemSaveValue;
                        dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        dbCmd.CommandType = CommandType.StoredProcedure;
                        var paraData = dbCmd.Parameters.Add(new SqlParameter("D", tmpData) {SqlDbType = SqlDbType.Structured});
                        GARRERIAMain.DbMain.AddOutParameter(dbCmd, "Result", DbType.String, 2000);
                        GARRERIAMain.DbMain.ExecuteNonQuery(dbCmd);

                        // err first receives the procedure's text. The catch below then replaces
                        // it with the exception message, which is CommiteFail followed by that
                        // text.
                        err = dbCmd.Parameters["@Result"].Value.ToString();
                        if (err != string.Empty)
                        {
                            throw new Exception(Resource_Business.CommiteFail + err);
                        }

                        DataSet.AcceptChanges();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError(MethodBase.GetCurrentMethod()?.DeclaringType?.FullName, ex);
                // Errors are returned through err and a false result instead of being rethrown.
                err = ex.Message;
                return false;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }

        /// <summary>
        /// For each listed column present in TemTable, drops the first six characters of its name.
        /// It then looks up VersionTable by a two-part key, "IDTime" plus that remainder, so
        /// VersionTable needs a two-column primary key. A name of eight characters looks up its
        /// last two. A non-empty ColumnExpandRelation becomes the column's Expression, making it
        /// computed.
        /// </summary>
        private static bool relateColumnTable(DataTable TemTable, DataTable VersionTable, ref string msgErr)
        {
            try
            {
                for (var i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    if (TemTable.Columns.Contains(ARR_LIST_COLUMN_TMP[i]))
                    {
                        var myDataRowReleated = VersionTable.Rows.Find(new object[] {"IDTime", ARR_LIST_COLUMN_TMP[i].Substring(6, ARR_LIST_COLUMN_TMP[i].Length - 6)});
                        if (myDataRowReleated != null)
                        {
                            if ((myDataRowReleated["ColumnExpandRelation"].ToString()) != string.Empty)
                            {
                                TemTable.Columns[ARR_LIST_COLUMN_TMP[i]].Expression = myDataRowReleated["ColumnExpandRelation"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An invalid expression or a missing primary key ends the loop. Expressions
                // already set stay in place, and the error text is added to msgErr.
                msgErr = msgErr + ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds each listed column missing from TemTable and leaves existing columns untouched.
        /// Names starting with "OvertimeStatus_" become strings defaulting to empty, and all others
        /// become Int16 defaulting to 0, so new rows start from these values.
        /// </summary>
        private static bool addTmpColumn(DataTable TemTable, ref string msgErr)
        {
            try
            {
                for (var i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    if (TemTable.Columns.Contains(ARR_LIST_COLUMN_TMP[i])) continue;
                    if (ARR_LIST_COLUMN_TMP[i].StartsWith("OvertimeStatus_"))
                    {
                        var dc = new DataColumn(ARR_LIST_COLUMN_TMP[i])
                        {
                            DataType = Type.GetType("System.String"), DefaultValue = string.Empty
                        };
                        TemTable.Columns.Add(dc);
                    }
                    else
                    {
                        var dc = new DataColumn(ARR_LIST_COLUMN_TMP[i]) {DataType = Type.GetType("System.Int16"), DefaultValue = 0};
                        TemTable.Columns.Add(dc);
                    }
                }
            }
            catch (Exception ex)
            {
                // Columns added before the failure remain in TemTable.
                msgErr = msgErr + ex.Message;
                return false;
            }

            return true;
        }
    }
}
