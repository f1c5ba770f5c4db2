/*
 * Reads and writes the application's audit log entries. When GARRERIAMain.DBLog is set it uses
 * that database, and otherwise it uses DbMain; every query and write below makes that same choice.
 * An instance loads log rows into the inherited DataSet/DataTable, either for a day range from
 * Start_Date to End_Date (optionally narrowed by a raw SQL condition) or a single entry by id, and
 * UpdateData does nothing. The static members write entries: Log with a description queues LogTask
 * on the thread pool, Log with a DataTable sends one stored-procedure call holding an entry per
 * added, modified or deleted row, and LogByOrganization inserts synchronously. Write failures are
 * caught and reported to ExceptionManager or dropped, not thrown to the caller.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace GARRERIA.Base.Security
{
    public sealed partial class Logging : GARRERIA.Base.Classes.ObjectBase
    {
        #region khai bao
        /// <summary>
        /// Both bounds start as today's date at midnight, and field initializers run before any
        /// constructor body. So the LoadData call made by a constructor always covers just the
        /// current day.
        /// </summary>
        DateTime d_Start_Date = DateTime.Today;
        DateTime d_End_Date = DateTime.Today;
        #endregion

        #region phn khi to
        /// <summary>
        /// Loads today's entries with whatever Condittion the base leaves set, then builds the
        /// field list.
        /// </summary>
        public Logging(GARRERIAMain ftsmain)
            : base(ftsmain, StaticFieldInfo.TableInfo.doituong)
        {
            LoadData();
            LoadFields();
        }

        public Logging(GARRERIAMain ftsmain, string condition)
            :
            base(ftsmain, StaticFieldInfo.TableInfo.doituong)
        {
            // Condittion must be set before LoadData, because LoadData reads it to choose between
            // the plain date query and the conditional one.
            Condittion = condition;
            LoadData();
            LoadFields();
        }
        public Logging(GARRERIAMain ftsmain, bool isempty)
            :
            base(ftsmain, StaticFieldInfo.TableInfo.doituong)
        {
            // With isempty true nothing is queried, so DataTable stays as the base constructor
            // left it until LoadData, LoadDataByID or LoadEmptyData is called.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses the DataSet passed in as-is and runs no query, so only the field list is built
        /// here.
        /// </summary>
        public Logging(GARRERIAMain ftsmain, DataSet ds)
            :
            base(ftsmain, ds, StaticFieldInfo.TableInfo.doituong)
        {
            LoadFields();
        }
        #endregion

        #region thuc tnh

        /// <summary>
        /// Setting this does not reload anything; call LoadData afterwards for the new range to
        /// take effect.
        /// </summary>
        public DateTime Start_Date
        {
            get { return d_Start_Date; }
            set { d_Start_Date = value; }
        }

        /// <summary>
        /// The day is treated as inclusive: LoadData passes this value plus one day as the upper
        /// bound.
        /// </summary>
        public DateTime End_Date
        {
            get { return d_End_Date; }
            set { d_End_Date = value; }
        }

        #endregion

        #region phuong thc
        /// <summary>
        /// Replaces the field list on every call. The id column is read as Int64 and the time as
        /// DateTime, and the remaining columns are strings.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StaticFieldInfo.TableInfo.mabanghi, DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StaticFieldInfo.TableInfo.thoigian, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StaticFieldInfo.TableInfo.taikhoanso, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StaticFieldInfo.TableInfo.do_ip, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StaticFieldInfo.TableInfo.hanhdong, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StaticFieldInfo.TableInfo.noidungtrongdo, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StaticFieldInfo.TableInfo.do_ip, DbType.String));
            // do_ip is named as excluded even though it is part of the collection above.
            ExcludedFieldList = StaticFieldInfo.TableInfo.do_ip;
        }

        /// <summary>
        /// Clears the current rows, then refills DataTable from one of two queries. Both queries
        /// are bounded by the start date and by End_Date plus one day. For example, if both dates
        /// are today, the upper bound is midnight at the start of tomorrow.
        /// </summary>
        public override void LoadData()
        {
            if (DataTable != null)
            {
                // Clearing first keeps rows from an earlier range from mixing with the new result
                // when LoadDataSet fills the same table again.
                DataTable.Clear();
            }
            // Only an exactly empty string selects the date-only query. Any other value, including
            // null, takes the conditional branch, where string.Concat treats a null piece as
            // empty.
            if (Condittion == string.Empty)
            {
                // The query text is built from fixed SQL pieces and parameter names that
                // BuildParameterName formats for the provider. The two dates are passed as
                // parameters, not written into the text.
                string sql = string.Concat(new string[] {
                        StaticFieldInfo.TableInfo.sqlLogTuThoiGian
                        , GARRERIAMain.BuildParameterName(StaticFieldInfo.TableInfo.thoigianbatdau)
                        , StaticFieldInfo.TableInfo.sqlDenThoiGian
                        , GARRERIAMain.BuildParameterName(StaticFieldInfo.TableInfo.thoigianketthuc)
                        , StaticFieldInfo.TableInfo.sqlSapXepThoiGian
                });
                // DBLog takes precedence; DbMain is used only when no separate log database is
                // configured.
                if (GARRERIAMain.DBLog != null)
                {
                    DbCommand cmd = GARRERIAMain.DBLog.GetSqlStringCommand(sql);
                    GARRERIAMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianbatdau, DbType.DateTime, d_Start_Date);
                    // Adding one day makes the upper bound the midnight after End_Date, so entries
                    // from anywhere on that day fall inside the range when the dates carry no time
                    // part.
                    GARRERIAMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianketthuc, DbType.DateTime, d_End_Date.AddDays(1));
                    GARRERIAMain.DBLog.LoadDataSet(cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                else
                {
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianbatdau, DbType.DateTime, d_Start_Date);
                    GARRERIAMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianketthuc, DbType.DateTime, d_End_Date.AddDays(1));
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
                // Returning here keeps the conditional query below from running as a second load.
                return;
            }

            // Condittion is inserted as raw SQL text between the fixed pieces, so it must already
            // be valid SQL for the log table. Only the two dates are parameters.
            string sqltemp = string.Concat(new string[] {
                        StaticFieldInfo.TableInfo.sqlLogTheoDieuKien
                        , Condittion
                        , StaticFieldInfo.TableInfo.sqlTuThoiGian
                        , GARRERIAMain.BuildParameterName(StaticFieldInfo.TableInfo.thoigianbatdau)
                        , StaticFieldInfo.TableInfo.sqlDenThoiGianDieuKien
                        , GARRERIAMain.BuildParameterName(StaticFieldInfo.TableInfo.thoigianketthuc)
                        , StaticFieldInfo.TableInfo.sqlSapXepThoiGian
                });
            if (GARRERIAMain.DBLog != null)
            {
                DbCommand cmd = GARRERIAMain.DBLog.GetSqlStringCommand(sqltemp);
                GARRERIAMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianbatdau, DbType.DateTime, d_Start_Date);
                GARRERIAMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianketthuc, DbType.DateTime, d_End_Date.AddDays(1));
                GARRERIAMain.DBLog.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqltemp);
                GARRERIAMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianbatdau, DbType.DateTime, d_Start_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigianketthuc, DbType.DateTime, d_End_Date.AddDays(1));
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }

        /// <summary>
        /// Loads the entry whose IdField equals idvalue into DataTable, then rewrites its content
        /// column for display and calls LoadOtherDm last.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // Selects from TableNameOrig, not TableName, with the id bound as a parameter of type
            // IdFieldType. The result is still loaded under TableName.
            string sql = string.Concat(new string[] {
                        StaticFieldInfo.TableInfo.sqlChonTu
                        , TableNameOrig
                        , StaticFieldInfo.TableInfo.sqlDieuKien
                        , IdField
                        , "= "
                        , GARRERIAMain.BuildParameterName(IdField)
                });
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The two branches differ only in which database object runs the command.
            if (GARRERIAMain.DBLog != null)
            {
                DbCommand cmd = GARRERIAMain.DBLog.GetSqlStringCommand(sql);
                GARRERIAMain.DBLog.AddInParameter(cmd, IdField, IdFieldType, idvalue);
                GARRERIAMain.DBLog.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                foreach (DataRow row in DataTable.Rows)
                {
                    // Splits the stored description into one item per line. For example, "a, b, c"
                    // becomes "a", "b" and "c" on separate lines. Setting the value on a loaded
                    // row also changes its RowState from Unchanged to Modified.
                    row[StaticFieldInfo.TableInfo.noidungtrongdo] = row[StaticFieldInfo.TableInfo.noidungtrongdo].ToString().Replace(", ", Environment.NewLine);
                    row.EndEdit();
                }
            }
            else
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                foreach (DataRow row in DataTable.Rows)
                {
                    row[StaticFieldInfo.TableInfo.noidungtrongdo] = row[StaticFieldInfo.TableInfo.noidungtrongdo].ToString().Replace(", ", Environment.NewLine);
                    row.EndEdit();
                }
            }
            // Runs after DataTable is assigned, in both branches.
            LoadOtherDm();
        }

        /// <summary>
        /// Fills the DataSet from the sqlLogRong query, presumably to get the table's shape.
        /// LoadOtherDm runs before DataTable is re-pointed at the result.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = StaticFieldInfo.TableInfo.sqlLogRong;
            if (GARRERIAMain.DBLog != null)
            {
                GARRERIAMain.DBLog.LoadDataSet(
                        GARRERIAMain.DBLog.GetSqlStringCommand(sql),
                        DataSet, TableName);
            }
            else
            {
                GARRERIAMain.DbMain.LoadDataSet(
                        GARRERIAMain.DbMain.GetSqlStringCommand(sql),
                        DataSet, TableName);
            }
            LoadOtherDm();

            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Empty: saving through this object writes nothing. Entries are added only through the
        /// static Log, LogTask and LogByOrganization methods.
        /// </summary>
        public override void UpdateData()
        {
        }


        #region xoa log su dung
        /// <summary>
        /// Deletes entries between dayStart and dayEnd and returns the affected row count from
        /// ExecuteNonQuery. If anything throws, it returns 0 after reporting the error.
        /// </summary>
        public static int DeleteLog(GARRERIAMain garreriaMain, DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                // The deletion is recorded first, through the asynchronous Log, so that insert
                // runs on the thread pool and may finish before or after the delete below. Passing
                // true means nothing is recorded when IsSaveLogData is set.
                Logging.Log(garreriaMain, ActionType.DELET_LOG, "Xoa log tu ngay" + dayStart.ToString(StaticFieldInfo.TableInfo.dinhdangngay) + " den ngay " + dayEnd.ToString(StaticFieldInfo.TableInfo.dinhdangngay), true);

                // The two ActionType constants are placed into the statement text between the
                // fixed SQL pieces, so they are literal parts of the filter rather than
                // parameters. The dates are bound as tungay and denngay.
                string sql = string.Concat(new string[] {
                        StaticFieldInfo.TableInfo.sqlXoaLog
                        , ActionType.DELET_LOG
                        , StaticFieldInfo.TableInfo.sqlVaHanhDongKhac
                        , ActionType.ERR_LOG
                        , StaticFieldInfo.TableInfo.sqlDongNhay
                });
                if (garreriaMain.DBLog != null)
                {
                    DbCommand cmd = garreriaMain.DBLog.GetSqlStringCommand(sql);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.tungay, DbType.DateTime, dayStart);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.denngay, DbType.DateTime, dayEnd);
                    // Unlike LoadData, nothing is added to dayEnd here; the range is exactly what
                    // the caller passed.
                    return garreriaMain.DBLog.ExecuteNonQuery(cmd);
                }
                else
                {
                    DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.tungay, DbType.DateTime, dayStart);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.denngay, DbType.DateTime, dayEnd);
                    return garreriaMain.DbMain.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported with the loixoalog text and are not rethrown, so a caller
                // cannot tell a failure from zero deleted rows.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError(StaticFieldInfo.TableInfo.loixoalog, ex);
            }
            return 0;
        }
        #endregion

        #region phuong thuc static ghi log

        /// <summary>
        /// Posts one entry without waiting for it. The entry is skipped when isNotUpdateLog is true
        /// and IsSaveLogData is also true. Passing false always posts it.
        /// </summary>
        public static void Log(GARRERIAMain garreriaMain, string actionType, string description, bool isNotUpdateLog = true)
        {
            try
            {
                if (isNotUpdateLog == true)
                {
                    if (garreriaMain.IsSaveLogData == true)
                        return;
                }

                // The task is not awaited or observed. Errors inside LogTask are caught there, so
                // this catch only sees failures in starting the task.
                Task taskNonAwaiting = Task.Run(() => LogTask(garreriaMain, actionType, description));
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError(StaticFieldInfo.TableInfo.loighilog, ex);
            }
        }

        /// <summary>
        /// An entry whose description is the table name and the given pieces (field names and
        /// values) put together, as the callers' own string.Concat(new string[] { ... }) makes it.
        /// </summary>
        public static void Log(GARRERIAMain garreriaMain, string actionType, string tableName, params string[] values)
        {
            // Forwards with true, so this form is also skipped while IsSaveLogData is set.
            Log(garreriaMain, actionType, tableName, values, true);
        }

        public static void Log(GARRERIAMain garreriaMain, string actionType, string tableName, string[] values, bool isNotUpdateLog)
        {
            // The table name and the pieces are joined with no separator. For example, tableName
            // "T" and values {"a=", "1"} give the description "Ta=1".
            Log(garreriaMain, actionType, tableName + string.Concat(values), isNotUpdateLog);
        }

        /// <summary>An entry whose description is the given pieces put together.</summary>
        public static void Log(GARRERIAMain garreriaMain, string actionType, string[] parts, bool isNotUpdateLog = true)
        {
            // string.Concat on the array joins the parts directly, with no separator.
            Log(garreriaMain, actionType, string.Concat(parts), isNotUpdateLog);
        }

        /// <summary>
        /// Inserts one entry synchronously and returns Task.CompletedTask in every case. All work
        /// is done before it returns, and errors are reported to ExceptionManager instead of being
        /// thrown.
        /// </summary>
        public static Task LogTask(GARRERIAMain garreriaMain, string actionType, string description)
        {
            try
            {
                // The stored description is the caller's text followed by label/value pairs for
                // the client machine name and this host's address, which GetIPAddress resolves
                // (with a ping) on each call.
                string description2 = string.Concat(new string[] {
                    description
                    , StaticFieldInfo.TableInfo.ClientMachineName, garreriaMain.UserInfo.ClientMachineName
                    , StaticFieldInfo.TableInfo.hostaddress, GetIPAddress(Dns.GetHostName()).ToString() });

                // The insert supplies account, action, time and content as parameters, in that
                // order. The text is closed by SqlMT.Parentheses.CloseAll().
                string sqlnolog = string.Concat(new string[] {
                        StaticFieldInfo.TableInfo.sqlThemLog
                        , garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.taikhoanso)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.hanhdong)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.thoigian)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.noidungtrongdo)
                        , SqlMT.Parentheses.CloseAll()
                });

                if (garreriaMain.DBLog != null)
                {
                    DbCommand cmd = garreriaMain.DBLog.GetSqlStringCommand(sqlnolog);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.taikhoanso, DbType.String, garreriaMain.UserInfo.UserID);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.hanhdong, DbType.String, actionType);
                    // The timestamp is taken when this runs on the worker thread, not when Log was
                    // called.
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigian, DbType.DateTime, DateTime.Now);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.noidungtrongdo, DbType.String, description2);
                    int i = garreriaMain.DBLog.ExecuteNonQuery(cmd);
                }
                else
                {
                    DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlnolog);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.taikhoanso, DbType.String, garreriaMain.UserInfo.UserID);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.hanhdong, DbType.String, actionType);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigian, DbType.DateTime, DateTime.Now);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.noidungtrongdo, DbType.String, description2);
                    int i = garreriaMain.DbMain.ExecuteNonQuery(cmd);
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a missing UserInfo or a database error, ends here, so no
                // entry is written and the caller is not told.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError(StaticFieldInfo.TableInfo.loighilog, ex);
            }

            // Returned even after a failure, so awaiting this never shows whether the insert
            // succeeded.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Turns every pending change in dataTable into one audit entry and saves them all with a
        /// single stored-procedure call. The source table is only read. On any error it writes an
        /// ERR_LOG entry, reports the error, and still returns a completed task.
        /// </summary>
        public static Task Log(GARRERIAMain garreriaMain, DataTable dataTable, bool isModified = false)
        {
            try
            {
                // Copy keeps each row's RowState and original values, which the loop below relies
                // on to choose the action and the values to record.
                DataTable dtOriginal = dataTable.Copy();

                // sqlQuery loads an entry table (dtlog) whose columns the new rows are filled
                // into. The same table is then sent whole as the table-valued parameter.
                string sql = StaticFieldInfo.TableInfo.sqlQuery;
                if (garreriaMain.DBLog != null)
                {
                    DbCommand cmd = garreriaMain.DBLog.GetSqlStringCommand(sql);
                    DataTable dtlog = garreriaMain.DBLog.LoadDataTable(cmd, dataTable.TableName);

                    foreach (DataRow rowRev in dtOriginal.Rows)
                    {
                        // Only added, modified and deleted rows are recorded; Unchanged and
                        // Detached rows are skipped.
                        if (rowRev.RowState == DataRowState.Deleted
                            || rowRev.RowState == DataRowState.Added
                            || rowRev.RowState == DataRowState.Modified)
                        {
                            DataRow newrow = dtlog.NewRow();
                            newrow[StaticFieldInfo.TableInfo.taikhoanso] = garreriaMain.UserInfo.UserID;
                            // isModified forces EDIT for every recorded row, even ones that were
                            // added or deleted. Without it, the action follows the row state.
                            if (isModified)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.EDIT;
                            }
                            else if (rowRev.RowState == DataRowState.Deleted)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.DELETE;
                            }
                            else if (rowRev.RowState == DataRowState.Modified)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.EDIT;
                            }
                            else if (rowRev.RowState == DataRowState.Added)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.ADD;
                            }

                            #region noi dung log
                            // The description is the table name and a dot, then for each column
                            // the SqlMT.OPcom text, the column name, the SqlMT.cstringvalue text
                            // and the value.
                            string description = dataTable.TableName + ".";
                            foreach (DataColumn col in dataTable.Columns)
                            {
                                description = description + SqlMT.OPcom + col.ColumnName + SqlMT.cstringvalue;
                                if (rowRev.RowState == DataRowState.Deleted)
                                {
                                    // A deleted row has no current version, and reading it without
                                    // DataRowVersion.Original would throw.
                                    description = description + (rowRev[col.ColumnName, DataRowVersion.Original] ?? string.Empty).ToString();
                                }
                                else if (rowRev.RowState == DataRowState.Added)
                                {
                                    // An added row has no original version, so the current value
                                    // is the only one available.
                                    description = description + (rowRev[col.ColumnName] ?? string.Empty).ToString();
                                }
                                else if (rowRev.RowState == DataRowState.Modified)
                                {
                                    // For an edited row the values recorded are those before the
                                    // edit, not the new ones.
                                    description = description + (rowRev[col.ColumnName, DataRowVersion.Original] ?? string.Empty).ToString();
                                }
                            }

                            // Appends the user's local network, the client machine name and this
                            // host's address, which GetIPAddress resolves with a ping and DNS
                            // lookup once per recorded row.
                            string description2 = string.Concat(new string[] {
                                description
                                , StaticFieldInfo.TableInfo.UserHostAddress, garreriaMain.UserInfo.Local_network
                                , StaticFieldInfo.TableInfo.ClientMachineName, garreriaMain.UserInfo.ClientMachineName
                                , StaticFieldInfo.TableInfo.hostaddress, GetIPAddress(Dns.GetHostName()).ToString() });
                            newrow[StaticFieldInfo.TableInfo.noidungtrongdo] = description2;
                            #endregion

                            newrow.EndEdit();
                            dtlog.Rows.Add(newrow);
                        }
                    }

                    try
                    {
                        // With no changed rows nothing is sent, and encryption is never switched
                        // on.
                        if (dtlog.Rows.Count > 0)
                        {
                            // Encryption is switched on only around the stored-procedure call, and
                            // the finally block always switches it off again, whether the call
                            // succeeds or throws.
                            garreriaMain.SetConnectionEncryption(true);
                            sql = StaticFieldInfo.TableInfo.sqlLuuLog;
                            cmd = garreriaMain.DBLog.GetSqlStringCommand(sql);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // The entry table travels as a single Structured (table-valued)
                            // parameter named DATA_ADD, so its columns must match what the stored
                            // procedure expects.
                            SqlParameter p = new SqlParameter("DATA_ADD", dtlog);
                            p.SqlDbType = System.Data.SqlDbType.Structured;
                            cmd.Parameters.Add(p);
                            // The output parameter is registered under resultcode but read back
                            // below under resultcodekey.
                            garreriaMain.DBLog.AddOutParameter(cmd, StaticFieldInfo.TableInfo.resultcode, DbType.String, 500);
                            int i = garreriaMain.DBLog.ExecuteNonQuery(cmd);
                            // An empty result code means success. Any other text becomes an
                            // exception carrying that text, which the outer catch then logs.
                            string temp = cmd.Parameters[StaticFieldInfo.TableInfo.resultcodekey].Value.ToString();
                            if (temp != string.Empty)
                            {
                                throw new Exception(StaticFieldInfo.TableInfo.loi + temp);
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        throw ex1;
                    }
                    finally
                    {
                        // Runs even after an exception, so the connection is not left in encrypted
                        // mode.
                        garreriaMain.SetConnectionEncryption(false);
                    }
                }
                else
                {
                    // Same steps as the DBLog branch, run against DbMain for the template, the
                    // stored procedure and the encryption switch.
                    DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                    DataTable dtlog = garreriaMain.DbMain.LoadDataTable(cmd, dataTable.TableName);

                    foreach (DataRow rowRev in dtOriginal.Rows)
                    {
                        if (rowRev.RowState == DataRowState.Deleted
                            || rowRev.RowState == DataRowState.Added
                            || rowRev.RowState == DataRowState.Modified)
                        {
                            DataRow newrow = dtlog.NewRow();
                            newrow[StaticFieldInfo.TableInfo.taikhoanso] = garreriaMain.UserInfo.UserID;
                            if (isModified)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.EDIT;
                            }
                            else if (rowRev.RowState == DataRowState.Deleted)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.DELETE;
                            }
                            else if (rowRev.RowState == DataRowState.Modified)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.EDIT;
                            }
                            else if (rowRev.RowState == DataRowState.Added)
                            {
                                newrow[StaticFieldInfo.TableInfo.hanhdong] = ActionType.ADD;
                            }

                            #region noi dung log
                            string description = dataTable.TableName + ".";
                            foreach (DataColumn col in dataTable.Columns)
                            {
                                description = description + SqlMT.OPcom + col.ColumnName + SqlMT.cstringvalue;
                                if (rowRev.RowState == DataRowState.Deleted)
                                {
                                    description = description + (rowRev[col.ColumnName, DataRowVersion.Original] ?? string.Empty).ToString();
                                }
                                else if (rowRev.RowState == DataRowState.Added)
                                {
                                    description = description + (rowRev[col.ColumnName] ?? string.Empty).ToString();
                                }
                                else if (rowRev.RowState == DataRowState.Modified)
                                {
                                    description = description + (rowRev[col.ColumnName, DataRowVersion.Original] ?? string.Empty).ToString();
                                }
                            }

                            string description2 = string.Concat(new string[] {
                                description
                                , StaticFieldInfo.TableInfo.UserHostAddress, garreriaMain.UserInfo.Local_network
                                , StaticFieldInfo.TableInfo.ClientMachineName, garreriaMain.UserInfo.ClientMachineName
                                , StaticFieldInfo.TableInfo.hostaddress, GetIPAddress(Dns.GetHostName()).ToString() });
                            newrow[StaticFieldInfo.TableInfo.noidungtrongdo] = description2;
                            #endregion

                            newrow.EndEdit();
                            dtlog.Rows.Add(newrow);
                        }
                    }

                    try
                    {
                        if (dtlog.Rows.Count > 0)
                        {
                            garreriaMain.SetConnectionEncryption(true);
                            sql = StaticFieldInfo.TableInfo.sqlLuuLog;
                            cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                            cmd.CommandType = CommandType.StoredProcedure;
                            SqlParameter p = new SqlParameter("DATA_ADD", dtlog);
                            p.SqlDbType = System.Data.SqlDbType.Structured;
                            cmd.Parameters.Add(p);
                            garreriaMain.DbMain.AddOutParameter(cmd, StaticFieldInfo.TableInfo.resultcode, DbType.String, 500);
                            int i = garreriaMain.DbMain.ExecuteNonQuery(cmd);
                            string temp = cmd.Parameters[StaticFieldInfo.TableInfo.resultcodekey].Value.ToString();
                            if (temp != string.Empty)
                            {
                                throw new Exception(StaticFieldInfo.TableInfo.loi + temp);
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        throw ex1;
                    }
                    finally
                    {
                        garreriaMain.SetConnectionEncryption(false);
                    }
                }

            }
            catch (Exception ex)
            {
                try
                {
                    // This goes through the asynchronous Log with its default of true, so the
                    // error entry is also skipped while IsSaveLogData is set.
                    Log(garreriaMain, ActionType.ERR_LOG, dataTable.TableName + StaticFieldInfo.TableInfo.loiupdatelogtable + ex.Message);
                }
                catch (Exception ex2)
                {
                    GARRERIA.Base.Systems.ExceptionManager.SaveLogError(StaticFieldInfo.TableInfo.loighilog, ex2);
                }

                // The original error is reported after the ERR_LOG attempt, whether or not that
                // attempt succeeded.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError(StaticFieldInfo.TableInfo.loighilog, ex);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns the first address of hostName, in the order DNS returns them, whose address
        /// family name differs from the InterNetwork constant. It returns the unknown text if the
        /// ping or the lookup throws, and an empty string if no address matches.
        /// </summary>
        public static string GetIPAddress(string hostName)
        {
            try
            {
                // The ping runs before the lookup on every call, so a host that cannot be pinged
                // makes Send throw and the method returns the unknown text.
                Ping pinger = new Ping();
                PingReply reply = pinger.Send(hostName);
                IPHostEntry ipHostInfo = Dns.GetHostEntry(hostName);
                IPAddress[] ipAddress = ipHostInfo.AddressList;
                for (int i = 0; i < ipAddress.Length; i = i + 1)
                {
                    // The AddressFamily is compared as its enum name text against the constant,
                    // not as an enum value.
                    if (ipAddress[i].AddressFamily.ToString() != StaticFieldInfo.TableInfo.InterNetwork)
                    {
                        return ipAddress[i].ToString();
                    }
                }
            }
            catch
            {
                // Any exception from Ping.Send or Dns.GetHostEntry collapses to this one value.
                return StaticFieldInfo.TableInfo.unknown;
            }
            // Reached only when every address had the excluded family, or the list was empty.
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Under the newer security check the object gets no permission, and GARRERIAFunction is
        /// left unchanged. Otherwise it is assigned the LOGGING function.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
                return;
            }

            GARRERIAFunction = GARRERIAFunctionCollection.LOGGING;

        }

        /// <summary>
        /// Writes one entry synchronously with the user, the organization ID from UserInfo, the
        /// table name, the action, the current time and the description. IsSaveLogData is never
        /// checked, and no machine name or address is appended. Every exception is swallowed
        /// without being reported.
        /// </summary>
        public static void LogByOrganization(GARRERIAMain garreriaMain, string tableName, string actionType, string description)
        {
            try
            {
                string sql = string.Concat(new string[] {
                        StaticFieldInfo.TableInfo.sqlThemLogOA
                        , garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.taikhoanso)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.mataikhoan)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.ldoituong)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.hanhdong)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.thoigian)
                        , ", " + garreriaMain.BuildParameterName(StaticFieldInfo.TableInfo.noidungtrongdo)
                        , SqlMT.Parentheses.CloseAll()
                });

                if (garreriaMain.DBLog != null)
                {
                    DbCommand cmd = garreriaMain.DBLog.GetSqlStringCommand(sql);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.taikhoanso, DbType.String, garreriaMain.UserInfo.UserID);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.mataikhoan, DbType.String, garreriaMain.UserInfo.OrganizationID);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.ldoituong, DbType.String, tableName);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.hanhdong, DbType.String, actionType);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigian, DbType.DateTime, DateTime.Now);
                    garreriaMain.DBLog.AddInParameter(cmd, StaticFieldInfo.TableInfo.noidungtrongdo, DbType.String, description);
                    int i = garreriaMain.DBLog.ExecuteNonQuery(cmd);
                }
                else
                {
                    DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.taikhoanso, DbType.String, garreriaMain.UserInfo.UserID);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.mataikhoan, DbType.String, garreriaMain.UserInfo.OrganizationID);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.ldoituong, DbType.String, tableName);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.hanhdong, DbType.String, actionType);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.thoigian, DbType.DateTime, DateTime.Now);
                    garreriaMain.DbMain.AddInParameter(cmd, StaticFieldInfo.TableInfo.noidungtrongdo, DbType.String, description);
                    int i = garreriaMain.DbMain.ExecuteNonQuery(cmd);
                }

            }
            catch { }
        }

        #endregion
    }

}
