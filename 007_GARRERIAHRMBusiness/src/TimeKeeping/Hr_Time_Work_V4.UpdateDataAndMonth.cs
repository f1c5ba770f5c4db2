/*
 * Saves time-work rows by copying each newly added row into an empty table shaped like
 * Hr_Time_Work and passing that table to the stored procedure v2.Hr_Time_Work_POST, whose @Msg
 * output signals failure when it is not empty. UpdateData saves one day and throws on failure,
 * while UpdateDataMonth gathers messages into its ref strings and returns false instead. Both
 * first check the configured time window and the lock state, stamp CREATED_DATE with server time,
 * and turn connection encryption on only around the call, switching it off again in finally. On
 * success they accept all DataSet changes and may start a background log task. Smaller helpers
 * scan a notification log and look up per-column settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using System.Data.Common;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.PR;
using System.Linq;
using System.Threading.Tasks;
using System.Security.Policy;
using System.Configuration;

namespace GARRERIA.HRMBusiness.TimeKeeping
    {
    public partial class Hr_Time_Work_V4: ObjectBase
    {
        /// <summary>
        /// Returns true at the first non-deleted row whose NOTIFICATIONS_TYPE and FR_KEY match
        /// (trimmed, case-insensitive) and whose TIME_SENT equals time_sent exactly or whose RESULT
        /// is 0 or 2. For example, a matching row with RESULT 1 and a different time is passed
        /// over. An empty table gives false.
        /// </summary>
        public bool check_had_log(DataTable data_log, string notifications_type, object fr_key, DateTime time_sent)
        {
            foreach (DataRow dr in data_log.Rows)
            {
                // Reading fields of a deleted row throws DeletedRowInaccessibleException, so such
                // rows are skipped.
                if (dr.RowState != DataRowState.Deleted)
                {

                    if (dr["NOTIFICATIONS_TYPE"].ToString().Trim().ToUpper() == notifications_type.Trim().ToUpper())
                    {
                        if (dr["FR_KEY"].ToString().Trim().ToUpper() == fr_key.ToString().Trim().ToUpper())
                        {
                            if (Convert.ToDateTime(dr["TIME_SENT"]).CompareTo(time_sent) == 0) return true;
                            // Even when the time differs, a matching row counts with RESULT 0 or
                            // 2. RESULT must convert to Int16, or Convert throws.
                            if (Convert.ToInt16(dr["RESULT"]) == 0 || Convert.ToInt16(dr["RESULT"]) == 2) return true;
                        }
                       
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// The new security model uses mMIRORIAFunction and the old one uses GARRERIAFunction. Only
        /// one of the two is set here, and both are passed to CheckSecurity later.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_V4;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK;
            }
        }
        public override void UpdateData()
        {
            string msg = string.Empty;
            // If the time window check fails, the method returns without saving, and the text it
            // writes to msg is not passed on.
            if (!Hr_Config_Values.CheckTimeCalcuTimeWork(GARRERIAMain, ref msg)) return;
            try
            {
                // SetRole sets only one of the two function fields, and both are handed to the
                // check.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction);
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }

            // A locked Day_Start ends the save silently, with nothing written.
            if (Hr_Common_Function.Check_LockData(Day_Start)) return;

            // EndEdit runs first so pending edits are part of the rows that CheckBusinessRules
            // validates and that are then copied.
            EndEdit();
            CheckBusinessRules();
            // One server timestamp is read once, so every row in this save gets the same
            // CREATED_DATE.
            DateTime dtServer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);

            // Slots 2 to 6 are filled here, and GetStringLogData turns the array into the
            // CREATED_BY text.
            string[] key_log_bug = new string[7];
            key_log_bug[2] = GARRERIAMain.UserInfo.UserID;
            key_log_bug[3] = string.Empty;
            key_log_bug[4] = GARRERIAMain.UserInfo.ClientIP;
            key_log_bug[5] = string.Empty;
            key_log_bug[6] = GARRERIAMain.UserInfo.ClientMachineName;
            string bug_log = Hr_Common_Function.GetStringLogData(key_log_bug);
            // Cut to 2000 characters. A 2500-character string keeps its first 2000.
            bug_log = bug_log.Length > 2000 ? bug_log.Substring(0, 2000) : bug_log;
            // "where 1=0" returns no rows, only the Hr_Time_Work columns, giving an empty table
            // with the shape needed for the table-valued parameter.
            string sql = "select * from Hr_Time_Work where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
            // Only rows in the Added state are sent. Modified or deleted rows are not written by
            // this method.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    DataRow drNew = dt.NewRow();
                    foreach (DataColumn dc in dt.Columns)
                    {
                        // Each target column is read from the source row by name, so the source
                        // table must have every Hr_Time_Work column, or the indexer throws.
                        drNew[dc.ColumnName] = dr[dc.ColumnName];
                        // The two audit columns are overwritten after the copy, so
                        // client-supplied values never reach the database.
                        if (dc.ColumnName == "EMPLOYEE_ID")
                        {
                            drNew[dc.ColumnName] = dr[dc.ColumnName];
                        }
                        else if (dc.ColumnName == "CREATED_DATE")
                        {
                            drNew[dc.ColumnName] = dtServer;
                        }
                        else if (dc.ColumnName == "CREATED_BY")
                        {
                            drNew[dc.ColumnName] = bug_log;
                        }
                    }
                    drNew.EndEdit();
                    dt.Rows.Add(drNew);
                }
            }
            try
            {
                // When no row was added, there is no database call and AcceptChanges is not
                // reached, so pending changes remain.
                if (dt.Rows.Count > 0)
                {
                    GARRERIAMain.SetConnectionEncryption(true);
                    sql = "v2.Hr_Time_Work_POST";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A Structured SqlParameter built from a DataTable is sent as a table-valued
                    // parameter, and its columns are matched to the server table type by position.
                    cmd.Parameters.Add(new SqlParameter("@Data", dt) { SqlDbType = SqlDbType.Structured });
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "@Msg", DbType.String, 2000);
                    int iReturn = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    string Msg = cmd.Parameters["@Msg"].Value.ToString();
                    // Any non-empty @Msg counts as failure. It is wrapped in localized text and
                    // thrown before AcceptChanges, so the rows stay Added for a retry.
                    if (!Msg.Equals(string.Empty))
                    {
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMBusiness.Business.that_bai", Msg));
                    }
                    // AcceptChanges marks the sent rows Unchanged, so a second UpdateData call
                    // does not post them again.
                    DataSet.AcceptChanges();
                    if (GARRERIAMain.IsSaveLogData)
                    {
                        // Runs without being awaited, so the caller never sees its errors. It
                        // reads DataSet at whatever moment it runs, after AcceptChanges.
                        _ = Task.Run(async () =>
                        {
                            List<string> lstTableChange = new List<string>();
                            if (System.Configuration.ConfigurationManager.AppSettings["LstTableChangeLogPass"] != null)
                            {
                                string stringChange = System.Configuration.ConfigurationManager.AppSettings["LstTableChangeLogPass"].ToString();
                                if (stringChange != string.Empty)
                                {
                                    // The setting is a semicolon-separated list. "A;;B" gives
                                    // ["A","B"], and a missing or empty setting gives an empty
                                    // list.
                                    string[] Changegs = stringChange.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    lstTableChange.AddRange(Changegs);
                                }
                            }
                            GARRERIAParameter fto = new GARRERIAParameter();
                            fto.Para_Value = lstTableChange;
                            await Task.Run(() =>
                            {
                                GARRERIAMain.UpdateDataTableLogChange(DataSet, fto);
                            });
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the "HMS_log" log before being raised to the caller.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("HMS_log", ex);
                throw ex;
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }

        /// <summary>
        /// Reports problems through msg, which is appended to, and err rather than by throwing. It
        /// returns false on failure.
        /// </summary>
        public bool UpdateDataMonth(ref string msg, ref string err)
        {
            try
            {
                string msgOut = string.Empty;
                if (!Hr_Config_Values.CheckTimeCalcuTimeWork(GARRERIAMain, ref msgOut))
                {
                    msg = string.Format("{0}{1}", msg, msgOut);
                    return false;
                }
                // The lock is checked per TimeWorkTypeId and Day_Start, and the message shows the
                // date as dd/MM/yyyy.
                if (Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, TimeWorkTypeId, Day_Start))
                {
                    msg = string.Format("{0}\nBảng công {1} ngày {2} đã bị khóa, không thể sửa đổi, thêm, hoặc xóa", msg, GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIATool.CommonManager.common", "khoa"), Day_Start.ToString("dd/MM/yyyy"));
                    return false;
                }
                // With no pending changes, the method returns true without touching the database.
                if (DataSet.HasChanges())
                {
                    EndEdit();
                    CheckBusinessRules();
                    DateTime dtServer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                    string sql = "select * from Hr_Time_Work where 1=0";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if (dr.RowState == DataRowState.Added)
                        {
                            // Added rows flagged DELETE are not posted. Each one adds a line
                            // ending in a newline to msg, and the other rows are still saved.
                            if (!Convert.ToBoolean(dr["DELETE"]))
                            {
                                DataRow drNew = dt.NewRow();
                                foreach (DataColumn dc in dt.Columns)
                                {
                                    drNew[dc.ColumnName] = dr[dc.ColumnName];
                                    if (dc.ColumnName == "EMPLOYEE_ID")
                                    {
                                        drNew[dc.ColumnName] = dr[dc.ColumnName];
                                    }
                                    else if (dc.ColumnName == "CREATED_DATE")
                                    {
                                        drNew[dc.ColumnName] = dtServer;
                                    }
                                    else if (dc.ColumnName == "CREATED_BY")
                                    {
                                        // CREATED_BY here takes the user's Local_network value,
                                        // not the log string UpdateData builds.
                                        drNew[dc.ColumnName] = GARRERIAMain.UserInfo.Local_network;
                                    }
                                }
                                drNew.EndEdit();
                                dt.Rows.Add(drNew);
                            }
                            else
                            {
                                msg = string.Format("{0}{1}", msg, string.IsNullOrEmpty(msg) ? string.Format("Mã nhân viên {0} ngày {1} ca ({2}) đã bị xóa, không thể thêm mới.{3}", dr["EMPLOYEE_ID"].ToString(), Convert.ToDateTime(dr["DAY_START"]), dr["TIMEWORK_ID"].ToString(), "\n"): string.Format("Mã nhân viên {0} ngày {1} ca ({2}) đã bị xóa, không thể thêm mới.{3}", dr["EMPLOYEE_ID"].ToString(), Convert.ToDateTime(dr["DAY_START"]), dr["TIMEWORK_ID"].ToString(), "\n") );
                            }
                        }
                    }
                    if (dt.Rows.Count > 0)
                    {
                        GARRERIAMain.SetConnectionEncryption(true);
                        sql = "v2.Hr_Time_Work_POST";
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add(new SqlParameter("@Data", dt) { SqlDbType = SqlDbType.Structured });
                        GARRERIAMain.DbMain.AddOutParameter(cmd, "@Msg", DbType.String, 2000);
                        int iReturn = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                        // A non-empty @Msg is thrown, then the catch below overwrites err with the
                        // exception text. With msg "A" and @Msg "B", err ends as "A\nB".
                        err = cmd.Parameters["@Msg"].Value.ToString();
                        if (!err.Equals(string.Empty))
                        {
                            throw new Exception(string.Format("{0}\n{1}", msg, err));
                        }
                        // AcceptChanges on the whole DataSet also marks the skipped DELETE rows
                        // Unchanged, so they are not offered again on a later save.
                        DataSet.AcceptChanges();
                        if (GARRERIAMain.IsSaveLogData)
                        {
                            _ = Task.Run(async () =>
                            {
                                List<string> lstTableChange = new List<string>();
                                if (System.Configuration.ConfigurationManager.AppSettings["LstTableChangeLogPass"] != null)
                                {
                                    string stringChange = System.Configuration.ConfigurationManager.AppSettings["LstTableChangeLogPass"].ToString();
                                    if (stringChange != string.Empty)
                                    {
                                        string[] Changegs = stringChange.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                        lstTableChange.AddRange(Changegs);
                                    }
                                }
                                GARRERIAParameter fto = new GARRERIAParameter();
                                fto.Para_Value = lstTableChange;
                                await Task.Run(() =>
                                {
                                });
                            });
                        }
                    }
                }
                // True is also returned when some rows were skipped, so callers must check msg for
                // notices.
                return true;
            }
            catch (Exception ex)
            {
                // Every exception, including those from CheckBusinessRules, becomes a false return
                // with its message in err.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("HMS_log", ex);
                err = ex.Message;
                return false;
            }
            finally
            {
                // Encryption is reset here even on paths that never turned it on.
                GARRERIAMain.SetConnectionEncryption(false);
            }

        }

        /// <summary>
        /// Loads Exp_Setfunction_Item into DataSet on first use and reuses it afterwards. It
        /// returns the EXPRESSION_TYPE of the row whose COLUMN_NAME equals columnName, or an empty
        /// string when no row matches.
        /// </summary>
        public string CheckColumnIsExpressionNew(string columnName)
        {
            try
            {
                if (DataSet.Tables.IndexOf("Exp_Setfunction_Item") < 0)
                {
                    string formName = "Exp_Setfunction_Item" + FormName + "Hr_Time_Work";
                    DataTable dtTemp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Exp_Setfunction_Item", "EXP", string.Empty, formName);
                    // Rows.Find needs a primary key. Setting it on COLUMN_NAME throws if the
                    // loaded rows repeat a column name.
                    DataSet.Tables["Exp_Setfunction_Item"].PrimaryKey = new DataColumn[1] { DataSet.Tables["Exp_Setfunction_Item"].Columns["COLUMN_NAME"] };
                }
                DataRow dr = DataSet.Tables["Exp_Setfunction_Item"].Rows.Find(columnName);
                if (dr != null)
                {
                    return dr["EXPRESSION_TYPE"].ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// tblConfig must have a two-column primary key with the table name first and the column
        /// name second, or Rows.Find throws. It returns that row's IS_VISIBLE as text, or an empty
        /// string when no row matches.
        /// </summary>
        public static string CheckColumnIsExpressionNew(string columnName, DataTable tblConfig)
        {
            try
            {
                DataRow dr = tblConfig.Rows.Find(new object[] { "Hr_Time_Work", columnName });
                if (dr != null)
                {
                    return dr["IS_VISIBLE"].ToString();
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
