/*
 * Loads, edits and saves punch records (a time per enroll number, with verify mode, in/out mode
 * and device) through the ObjectBase data-object pattern, plus static helpers that query or write
 * the same records. Constructors pick the load path: a start date sends LoadData to a stored
 * procedure, a condition string to a filtered query, and a supplied DataSet skips loading.
 * LoadData, LoadDataByEnroll and LoadDataCheckinout key DataTable on UserEnrollNumber plus
 * CheckTime, and Import_Time_CheckInOut and UpdateEnrollTimeLog rely on that key through Rows.Find
 * to avoid duplicate rows before UpdateData saves. UpdateData either calls the base save or, with
 * is_import set, bulk-copies rows into a temp table and inserts only unseen ones in one SQL
 * transaction. Each static helper catches its own errors and returns false, zero or an empty
 * result instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_CheckInOut : ObjectBase
    {
        /// <summary>
        /// Set only by the start-date constructor; while it keeps the default DateTime (year 1),
        /// LoadData's Year &gt; 1900 test fails and the condition-query branch runs instead of the
        /// stored procedure.
        /// </summary>
        private DateTime d_start_date__;
        /// <summary>
        /// When true, UpdateData rebuilds each non-deleted row's CheckTime from CheckDate's day
        /// plus CheckTime's hour and minute before saving.
        /// </summary>
        private bool l_edit_list__ = false;
        /// <summary>
        /// Chooses UpdateData's save path: false calls base.UpdateData; true runs the temp-table
        /// merge that inserts only rows not already in HRM.Time_CheckInOut, or the generated
        /// insert/update/delete commands when not on SQL Server.
        /// </summary>
        public bool is_import = false;

        #region Constructor & Load

        /// <summary>
        /// Loads rows at once; with neither a start date nor a condition set, LoadData falls to its
        /// branch that uses the current user's ESLID as the where-clause text.
        /// </summary>
        public Dm_Time_CheckInOut(GARRERIAMain ftsmain) : base(ftsmain, Tables.TIME_CHECKINOUT)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true leaves DataTable unloaded by this constructor while still
        /// registering field metadata.
        /// </summary>
        public Dm_Time_CheckInOut(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Tables.TIME_CHECKINOUT)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// This constructor calls no load method itself; it only registers field metadata over the
        /// DataSet passed in.
        /// </summary>
        public Dm_Time_CheckInOut(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, Tables.TIME_CHECKINOUT)
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, with the source table name handed to the base as well.
        /// </summary>
        public Dm_Time_CheckInOut(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, Tables.TIME_CHECKINOUT)
        {
            LoadFields();
        }

        /// <summary>
        /// The start date must be stored before LoadData runs, because LoadData reads it to choose
        /// the stored-procedure branch; UpdateEnrollTimeLog builds its working object this way.
        /// </summary>
        public Dm_Time_CheckInOut(GARRERIAMain ftsmain, DateTime start_date) : base(ftsmain, Tables.TIME_CHECKINOUT)
        {
            this.d_start_date__ = start_date;

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Condittion must be assigned before LoadData, which builds its where-clause text from it.
        /// </summary>
        public Dm_Time_CheckInOut(GARRERIAMain ftsmain, string condittion) : base(ftsmain, Tables.TIME_CHECKINOUT)
        {
            this.Condittion = condittion;

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Exposes l_edit_list__; UpdateEnrollTimeLog sets it to true before adding rows so the
        /// save normalises CheckTime.
        /// </summary>
        public bool Edit_list
        {
            get
            {
                return this.l_edit_list__;
            }
            set
            {
                this.l_edit_list__ = value;
            }
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, registering twelve columns with their
        /// DbType and a flag that is true for State, CheckDate, CheckTime, UserEnrollNumber,
        /// VerifyMode, InOutMode, MachineId and IsActive.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "State", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CheckDate", DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CheckTime", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UserEnrollNumber", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VerifyMode", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VerifyModeDescription", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InOutMode", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MachineId", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UserID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LogDate", DbType.DateTime, false));
            // Each excluded name sits between commas, including the first and last; the list is
            // handed to CreateInsertCommand and CreateUpdateCommand in UpdateData's non-SQL Server
            // import path, so these five columns are left out of those generated commands.
            this.ExcludedFieldList = ",CheckDate,VerifyModeDescription,IsActive,UserID,LogDate,";

        }

        /// <summary>
        /// Fills DataTable from one of two sources and then sets the composite key; the caller has
        /// no say in the branch except through d_start_date__ and Condittion.
        /// </summary>
        public override void LoadData()
        {

            // Year > 1900 tells a supplied start date apart from the default DateTime, whose year
            // is 1.
            if (d_start_date__.Year > 1900)
            {
                string s_sql = @"HRM.SP_Time_GetCheckInOut";
                // The procedure name goes through GetSqlStringCommand, and the single parameter is
                // typed as Date, so only the day part of d_start_date__ is meant to matter.
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "CheckTime", DbType.Date, d_start_date__);
                // Clearing existing rows first keeps the fill from piling new results onto rows
                // from a previous load of the same table.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

                // DataTable is re-read from the DataSet because LoadDataSet may have created the
                // table on the first load.
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // Start text for the query; the branches below replace it with where-clause text
                // built from Condittion or the user's ESLID.
                string s_sql = @"select * from [HRM].[Dm_Time_CheckInOut]";
                if (!string.IsNullOrEmpty(this.Condittion))
                {
                    // Right(1) takes the last character: a condition ending in a single quote gets
                    // an order by orgStructureCheckId, CheckTime DESC clause, any other condition
                    // is used as the where clause alone.
                    if (this.Condittion.Right(1) == "'")
                    {
                        s_sql = string.Format("where {0} order by {1}", this.Condittion, "orgStructureCheckId,CheckTime DESC");
                    }
                    else
                    {
                        s_sql = string.Format("where {0}", this.Condittion);
                    }
                }
                else
                {
                    // With no condition, the current user's ESLID value becomes the where-clause
                    // text.
                    s_sql = string.Format("where {0}", GARRERIAMain.UserInfo.ESLID);
                }
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            // The composite key UserEnrollNumber + CheckTime lets Rows.Find locate a punch by
            // employee and time; assigning it throws if the loaded rows already hold a duplicate
            // pair.
            this.DataTable.PrimaryKey = new DataColumn[2] { DataTable.Columns["UserEnrollNumber"], DataTable.Columns["CheckTime"] };

        }

        /// <summary>
        /// Fetches the table layout through a stored procedure, then loads the device lookup;
        /// unlike LoadData it sets no primary key, so Rows.Find on this table would throw.
        /// </summary>
        public override void LoadEmptyData()
        {
            string s_sql = @"HRM.SP_Time_CheckTime_GetStructure";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // Runs after DataTable is reassigned so the device list is added to the same DataSet.
            LoadOtherDm();
        }

        /// <summary>
        /// Loads rows through a stored procedure that receives inner_join_str as a string
        /// parameter; what that text selects is decided by the procedure.
        /// </summary>
        public void LoadDataByEnroll(string inner_join_str)
        {
            string s_sql = @"HRM.SP_Get_Time_CheckInOut_ByEnroll";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@inner_join_str", DbType.String, inner_join_str);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // Same composite key as LoadData, so rows loaded here work with Rows.Find in the
            // import methods.
            this.DataTable.PrimaryKey = new DataColumn[2] { DataTable.Columns["UserEnrollNumber"], DataTable.Columns["CheckTime"] };
        }
        /// <summary>
        /// Adds the device lookup table to the DataSet at most once; the IndexOf test skips loading
        /// when a table of that name is already present, and NoDanhmuc set to true skips lookups
        /// entirely.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Dm_Time_CheckInOut_Devices") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Time_CheckInOut_Devices", "id,Name,Note,Type,Location,OrgstructureID,Password,PortID,UseSSR5,SerialNumber,BuildingID,Model", "");
                }
                
            }
        }

        /// <summary>
        /// Picks the permission by security mode: the new scheme uses the CRUD permission for this
        /// table, the old one the insert-check-in/out function; UpdateData passes both fields to
        /// CheckSecurity.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_CHECKINOUT;
            }
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK_INSERTCHECKINOUT;
        }

        /// <summary>
        /// Adds no rules of its own and defers to the base checks; the import path of UpdateData
        /// calls it before writing.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Normalises row times when Edit_list is on, then saves through one of three paths: base
        /// save, SQL Server temp-table merge, or generated data-adapter commands.
        /// </summary>
        public override void UpdateData()
        {
            // The security check runs before any row is touched, so a refused user leaves
            // DataTable unchanged.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.ExecuteAction, DataAction.EditAction);

            // Counts rows from 1 so the exception raised below can name the row that failed.
            int index = 1;
            try
            {
                if (this.l_edit_list__)
                {
                    // Despite their names, d_date_str receives CheckTime and d_time_str receives
                    // CheckDate inside the loop.
                    var d_date_str = default(DateTime);
                    var d_time_str = default(DateTime);
                    DataUtils.GetMin(ref d_date_str);
                    DataUtils.GetMin(ref d_time_str);

                    DataRow dr = null;
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        dr = row;
                        // Deleted rows are skipped because reading their current values throws
                        // DeletedRowInaccessibleException.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            d_date_str = Convert.ToDateTime(dr["CheckTime"]);
                            d_time_str = Convert.ToDateTime(dr["CheckDate"]);

                            // Takes the day from CheckDate and hour and minute from CheckTime,
                            // dropping seconds: CheckDate on day 5 with CheckTime on day 4 at
                            // 08:17:42 gives day 5 at 08:17:00.
                            DateTime d_str = new DateTime(d_time_str.Year, d_time_str.Month, d_time_str.Day, d_date_str.Hour, d_date_str.Minute, 0);

                            DateTime d_date_convert = Convert.ToDateTime(dr["CheckTime"]);
                            // Writing only when the value differs leaves unchanged rows in their
                            // current row state, so they are not sent as updates.
                            if (d_date_convert.CompareTo(Convert.ToDateTime(d_str)) != 0)
                            {
                                dr["CheckTime"] = d_str;
                                // Commits the pending edit so the row's new value is in place
                                // before the save paths below read it.
                                dr.EndEdit();
                            }
                        }
                        index += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any conversion failure, such as a DBNull CheckTime or CheckDate, is rethrown as
                // GARRERIAException carrying the table name, the State field and the 1-based row
                // index.
                throw new GARRERIAException(null, ex.Message, TableName, "State", index, ex.Message);
            }
            if (!is_import)
            {
                // Normal save path, taken whenever is_import is false, including the save made by
                // UpdateEnrollTimeLog.
                base.UpdateData();
            }
            else
            {
                // Cách mới tạo 1 bảng tạm trên database và đổ dữ liệu import vào bảng tạm, sau đó so sánh và insert bổ sung dữ liệu chưa có trong Time_Checkinout vào và insert vào log nữa
                // Kết thúc Edit hiện tại, để tránh lỗi thi chạy ghi bình thường vẫn bình thường
                EndEdit();

                // Kiểm tra thông tin ko hợp lệ
                CheckBusinessRules();

                // Insert vào Log
                Task task = Task.Run(async () => await Logging.Log(GARRERIAMain, DataTable, false));

                // The merge needs SqlConnection, SqlBulkCopy and session temp tables, so it runs
                // only in SQL Server mode; the log task started just above is not awaited, so it
                // runs alongside the save.
                if (this.GARRERIAMain.DbMain.WorkingMode == ConnectMode.SQLServer)
                {
                    try
                    {
                        using (SqlConnection spcon = new SqlConnection(this.GARRERIAMain.DbMain.GetConnectionString()))
                        {
                            // A # temp table lives only as long as the connection that created it,
                            // so the create, bulk copy and insert all share spcon and objTrans.
                            spcon.Open();
                            using (SqlTransaction objTrans = spcon.BeginTransaction())
                            {
                                try
                                {
                                    String sql = String.Empty;

                                    using (SqlCommand spCommand = new SqlCommand("", spcon))
                                    {
                                        // Tạo table tạm chứa dữ liệu upload vào

                                        sql = @"CREATE TABLE #HRM_Time_CheckInOut_Temp(
	                                                [State] [int] NOT NULL,
	                                                [CheckTime] [datetime] NOT NULL,
	                                                [UserEnrollNumber] [int] NOT NULL,
	                                                [VerifyMode] [smallint] NOT NULL,
	                                                [VerifyModeDescription] [nvarchar](50) NULL,
	                                                [InOutMode] [smallint] NOT NULL,
	                                                [Note] [nvarchar](255) NULL,
	                                                [MachineId] [int] NOT NULL,
	                                                [IsActive] [bit] NULL,
	                                                [UserID] [nvarchar](50) NULL,
	                                                [LogDate] [datetime] NULL
                                                )";
                                        // SqlClient refuses to run a command on a connection with
                                        // an open local transaction unless the command is enlisted
                                        // in it.
                                        spCommand.Transaction = objTrans;
                                        spCommand.CommandTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                        spCommand.CommandText = sql;
                                        // Creates the session temp table that receives the rows to
                                        // import.
                                        Int32 iTrans = spCommand.ExecuteNonQuery();

                                        // Kết nối bulk copy vào bảng tạm
                                        using (SqlBulkCopy sqlBulk = new SqlBulkCopy(spcon, SqlBulkCopyOptions.Default, objTrans))
                                        {
                                            // Rows are sent to the server in batches of 1000
                                            // within the same transaction.
                                            sqlBulk.BatchSize = 1000;
                                            sqlBulk.DestinationTableName = "#HRM_Time_CheckInOut_Temp";

                                            // A copy is trimmed so the original keeps all columns;
                                            // with no column mappings SqlBulkCopy matches by
                                            // position, so the remaining columns must line up with
                                            // the temp table's State, CheckTime, UserEnrollNumber,
                                            // VerifyMode, VerifyModeDescription, InOutMode, Note,
                                            // MachineId order.
                                            DataTable dtbBuild = this.DataTable.Copy();
                                            dtbBuild.Columns.Remove("UserID");
                                            dtbBuild.Columns.Remove("LogDate");
                                            dtbBuild.Columns.Remove("IsActive");
                                            dtbBuild.Columns.Remove("CheckDate");

                                            // WriteToServer(DataTable) copies every row except
                                            // those marked deleted.
                                            sqlBulk.WriteToServer(dtbBuild);
                                            sqlBulk.Close();
                                        }

                                        // insert các row ko có trong bảng Time_CheckInOut vào
                                        sql = @"SELECT [State],[CheckTime],[UserEnrollNumber],[VerifyMode],[InOutMode],[Note],[MachineId],format(CheckTime,'dd/MM/yyyy') as CheckDate
                                                into #Time_CheckInout
                                                from #HRM_Time_CheckInOut_Temp where not(CAST ([CheckTime] as nvarchar(30)) + CAST ([UserEnrollNumber] as nvarchar(30)) in (select CAST ([CheckTime] as nvarchar(30)) + CAST ([UserEnrollNumber] as nvarchar(30)) from [HRM].[Time_CheckInOut]))

                                                INSERT INTO [HRM].[Time_CheckInOut]
                                                           ([State],CheckTime,CheckDate,UserEnrollNumber,VerifyMode,InOutMode,Note,MachineID,VerifyModeDescription,UserID,LogDate)
                                                     SELECT [State],[CheckTime],CheckDate,[UserEnrollNumber],[VerifyMode],[InOutMode],[Note],MachineID,'GHI CHẤM CÔNG','GHI CHẤM CÔNG',GETDATE() from #Time_CheckInout";

                                        // Keeps temp rows whose CheckTime and UserEnrollNumber,
                                        // cast to text and joined, are not already in
                                        // HRM.Time_CheckInOut, derives CheckDate as CheckTime
                                        // formatted dd/MM/yyyy, and inserts them with the same
                                        // fixed text in VerifyModeDescription and UserID and
                                        // server time as LogDate.
                                        spCommand.CommandText = sql;
                                        Int32 iTrans1 = spCommand.ExecuteNonQuery();
                                    }

                                    // Commit comes before AcceptChanges so row states are cleared
                                    // only once the insert is durable.
                                    objTrans.Commit();
                                    // Marks every row unchanged so a later save does not send the
                                    // imported rows again.
                                    this.DataSet.AcceptChanges();
                                }
                                catch (Exception ex)
                                {
                                    // Rolls back the temp-table insert so a failure leaves
                                    // HRM.Time_CheckInOut untouched, then rethrows.
                                    objTrans.Rollback();
                                    throw ex;
                                }
                                finally
                                {
                                    // Closing here also drops both session temp tables.
                                    spcon.Close();
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    // Non-SQL Server path: the data-adapter style save builds its own commands
                    // keyed on IdField with the excluded columns left out, and
                    // UpdateBehavior.Continue carries on with the remaining rows when one fails.
                    Int32 iRowEfect = this.GARRERIAMain.DbMain.UpdateDataSet(this.DataSet, this.TableName,
                            this.GARRERIAMain.DbMain.CreateInsertCommand(this.TableName, this.DataTable, this.ExcludedFieldList),
                            this.GARRERIAMain.DbMain.CreateUpdateCommand(this.TableName, this.DataTable, this.IdField, this.ExcludedFieldList),
                            this.GARRERIAMain.DbMain.CreateDeleteCommand(this.TableName, this.DataTable, this.IdField), UpdateBehavior.Continue);
                    // Clears row states on this table only, after the adapter has applied the
                    // changes.
                    this.DataSet.Tables[this.TableName].AcceptChanges();
                }
            }
        }

        #endregion
        /// <summary>
        /// Deletes stored punches matched by enroll number and log date after copying them to a log
        /// table, all in one transaction; tbl_delete's columns are copied by position into LogDate,
        /// UserID, UserEnrollNumber, and LogDate and UserID must be non-null because the temp
        /// columns are NOT NULL.
        /// </summary>
        public void DeleteRowGrid(DataTable tbl_delete)
        {
            try
            {

                // Opens its own SqlConnection whatever the working mode, so this method assumes
                // SQL Server.
                using (SqlConnection spcon = new SqlConnection(this.GARRERIAMain.DbMain.GetConnectionString()))
                {
                    spcon.Open();
                    using (SqlTransaction objTrans = spcon.BeginTransaction())
                    {
                        try
                        {
                            String sql = String.Empty;
                            using (SqlCommand spCommand = new SqlCommand("", spcon))
                            {
                                // Tạo table tạm chứa dữ liệu upload vào

                                sql = @"CREATE TABLE [#HRM_TimeCheckInOut](
	                                            [LogDate] [datetime] NOT NULL,
	                                            [UserID] [nvarchar](30) NOT NULL,
	                                            [UserEnrollNumber] [int] NULL
                                            )";
                                spCommand.Transaction = objTrans;
                                spCommand.CommandTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                spCommand.CommandText = sql;
                                // Creates the session temp table that holds the keys of rows to
                                // delete.
                                Int32 iTrans = spCommand.ExecuteNonQuery();

                                // Kết nốo bulk copy vào bảng tạm
                                using (SqlBulkCopy sqlBulk = new SqlBulkCopy(spcon, SqlBulkCopyOptions.Default, objTrans))
                                {
                                    sqlBulk.BatchSize = 1000;
                                    // The bulk copy uses the same timeout as the commands so a
                                    // large key list does not stop at the default limit.
                                    sqlBulk.BulkCopyTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                    sqlBulk.DestinationTableName = "#HRM_TimeCheckInOut";
                                    // Sends all non-deleted rows of tbl_delete into the temp table
                                    // inside the transaction.
                                    sqlBulk.WriteToServer(tbl_delete);
                                    sqlBulk.Close();
                                }

                                // Thuc hien backup dong du lieu nao bi xoa vao log table

                                sql = @"INSERT INTO [HRM].[WS_Time_Checkinout_Logs]
                                                ([state],[CheckDate],[CheckTime],[UserEnrollNumber],[VerifyMode],[VerifyModeDescription],[InOutMode],[Note],[MachineId],
                                                  [Is_Active],[DeletedBY],[LogDate],[LogDateLast])
                                               Select 
                                                   [state],[CheckDate],[CheckTime],[UserEnrollNumber],[VerifyMode],[VerifyModeDescription],[InOutMode],[Note],[MachineId],
                                                  [IsActive],Userid,[LogDate],GETDATE()
                                                from [HRM].[Time_CheckInOut] as t1 
                                                where exists (select [UserEnrollNumber] from [#HRM_TimeCheckInOut] as t2 
				                                            where t1.[UserEnrollNumber] = t2.[UserEnrollNumber] and t1.[LogDate]=t2.[LogDate])";
                                // Copies matching stored rows into the log table with the stored
                                // UserID as DeletedBY and server time as LogDateLast; matching is
                                // on UserEnrollNumber and LogDate, so every stored punch sharing
                                // both values with a listed key is copied.
                                spCommand.CommandText = sql;
                                spCommand.CommandTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                Int32 iTrans1 = spCommand.ExecuteNonQuery();


                                // Thuc hien lenh DELETE

                                sql = @"DELETE t1 from [HRM].[Time_CheckInOut] as t1 where exists (select [UserEnrollNumber] from [#HRM_TimeCheckInOut] as t2 
				                                                            where t1.[UserEnrollNumber] = t2.[UserEnrollNumber] and t1.[LogDate]=t2.[LogDate])";
                                // Uses the same EXISTS test as the copy above, so the rows deleted
                                // are the rows just logged, within the same transaction.
                                spCommand.CommandText = sql;
                                spCommand.CommandTimeout = this.GARRERIAMain.SQLCommandTimeout;
                                Int32 iTrans2 = spCommand.ExecuteNonQuery();
                            }

                            // Committed before logging, so the audit log below only describes
                            // deletes that took effect.
                            objTrans.Commit();

                            // Thực hiện Insert xóa vào logs
                            string info = JsonConvert.SerializeObject(tbl_delete, Formatting.Indented);
                            // The serialised key table is logged on a background task that is not
                            // awaited, so a logging failure does not reach the caller.
                            Task task = Task.Run(() => Logging.Log(this.GARRERIAMain, ActionType.DELETE, info));

                            // Clears row states on the whole DataSet after the server delete.
                            this.DataSet.AcceptChanges();
                        }
                        catch (Exception ex)
                        {
                            objTrans.Rollback();
                            throw ex;
                        }
                        finally
                        {
                            spcon.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Returns true when the query against HRM.Login_Logs, filtered on the check-time column
        /// equal to dateCheck, returns a row; any error, including a bad query, yields false.
        /// </summary>
        public static bool Check_Is_First_Get_Log(GARRERIAMain ftsmain, DateTime dateCheck)
        {
            try
            {
                var sql = @"SELECT * FROM HRM.Login_Logs WHERE {0} = @CheckTime".FormatWithSchema(ftsmain.MainSchema, CheckInOutColumns.CHECK_TIME);
                var dbcommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbcommand, CheckInOutColumns.CHECK_TIME, DbType.DateTime, dateCheck);
                var result = ftsmain.DbMain.LoadDataTable(dbcommand, Tables.TIME_CHECKINOUT);
                if (result.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns up to five punch times for one employee inside the inclusive range, in ascending
        /// order; no rows or any error yields an empty array.
        /// </summary>
        public static DateTime[] GetTimeCheck(GARRERIAMain ftsmain, int user_enroll_number, DateTime limit_start, DateTime limit_end)
        {
            try
            {
                // The query is assembled from pieces so each placeholder name comes from
                // BuildParameterName, matching the names given to AddInParameter below.
                var sql = new string[7];
                sql[0] = @"SELECT top 5 * FROM HRM.Time_CheckInOut WHERE CheckTime between ";
                sql[1] = ftsmain.BuildParameterName("limit_start");
                sql[2] = " and ";
                sql[3] = ftsmain.BuildParameterName("limit_end");
                sql[4] = " and UserEnrollNumber = ";
                sql[5] = ftsmain.BuildParameterName("UserEnrollNumber");
                sql[6] = " order by CheckTime";

                var cmd_sql = string.Concat(sql);

                var dbcommand = ftsmain.DbMain.GetSqlStringCommand(cmd_sql);
                ftsmain.DbMain.AddInParameter(dbcommand, "UserEnrollNumber", DbType.Int32, user_enroll_number);
                ftsmain.DbMain.AddInParameter(dbcommand, "limit_start", DbType.DateTime, limit_start);
                ftsmain.DbMain.AddInParameter(dbcommand, "limit_end", DbType.DateTime, limit_end);

                var result = ftsmain.DbMain.LoadDataTable(dbcommand, Tables.TIME_CHECKINOUT);

                if (result.Rows.Count > 0)
                {
                    // The array is sized to the row count, at most five because of top 5.
                    var colum_row = new DateTime[result.Rows.Count];
                    int int_index = 0;
                    foreach (DataRow row in result.Rows)
                    {
                        colum_row[int_index] = Convert.ToDateTime(row["CheckTime"]);
                        int_index = int_index + 1;
                    }
                    return colum_row;
                }
                return Array.Empty<DateTime>();
            }
            catch
            {
                return Array.Empty<DateTime>();
            }
        }

        /// <summary>
        /// Builds a filtered punch query whose verify-mode and device lists are comma-split with
        /// the first element skipped: ",0,1" becomes (VerifyMode = VerifyMode1 or VerifyMode =
        /// VerifyMode2), while a list with one element adds no filter. Manual punches are always
        /// unioned in; errors yield an empty table.
        /// </summary>
        public static DataTable GetTableTimeCheck(GARRERIAMain ftsmain, int user_enroll_number, DateTime limit_start, DateTime limit_end, string VerifyMode_CheckInOut, string list_devices_not_timekeeping, short is_active)
        {
            try
            {
                string[] arr_verify_in_out = VerifyMode_CheckInOut.Split(',');
                var arr_device_cant_idke = list_devices_not_timekeeping.Split(',');
                // BETWEEN is inclusive at both ends; limit_start is later bound one minute
                // earlier.
                var str_sql = "SELECT * FROM HRM.Time_CheckInOut WHERE CheckTime between " + ftsmain.BuildParameterName("limit_start") + " and " + ftsmain.BuildParameterName("limit_end");
                // An enroll number of zero or less leaves the employee filter off, so all
                // employees' punches in the range are returned.
                if (user_enroll_number > 0)
                    str_sql = str_sql + " and UserEnrollNumber = " + ftsmain.BuildParameterName(CheckInOutColumns.ENROLL_NUMBER);
                str_sql = str_sql + " and IsActive = " + ftsmain.BuildParameterName("is_active");

                // Index starts at 1 so the leading element of the split list is ignored; the same
                // numbering is used when parameters are added below.
                if (arr_verify_in_out.Length > 1)
                {
                    str_sql = str_sql + " and (";
                    int index = 1;
                    while (index < arr_verify_in_out.Length)
                    {
                        str_sql = str_sql + "VerifyMode = " + ftsmain.BuildParameterName("VerifyMode" + index.ToString());
                        // Adds " or " between terms but not after the last, so the parenthesised
                        // group stays well formed.
                        if (index < arr_verify_in_out.Length - 1)
                        {
                            str_sql = str_sql + " or ";
                        }
                        index = index + 1;
                    }
                    str_sql = str_sql + ")";
                }

                // Each non-empty device id adds a MachineId <> clause followed by " and "; an
                // empty entry is skipped but still uses up its index, so ",5,,7" produces
                // MachineId1 and MachineId3.
                if (arr_device_cant_idke.Length > 1)
                {
                    str_sql = str_sql + " and ";
                    int int_index = 1;
                    while (int_index < arr_device_cant_idke.Length)
                    {
                        if (!string.IsNullOrEmpty(arr_device_cant_idke[int_index].ToString()))
                        {
                            str_sql = str_sql + "MachineId <> " + ftsmain.BuildParameterName("MachineId" + int_index.ToString());
                            str_sql = str_sql + " and ";
                        }
                        int_index = int_index + 1;
                    }
                    // Closes the trailing " and " left by the loop, and stands alone when every
                    // entry was empty.
                    str_sql = str_sql + "1 = 1";
                }

                // Manual punches (VerifyMode 3) in the range are unioned in regardless of
                // IsActive, verify-mode or device filters; UNION also drops duplicate rows shared
                // with the first query.
                string[] m = {

                    str_sql, " union select * from HRM.Time_CheckInOut where VerifyMode = 3 and CheckTime between ", ftsmain.BuildParameterName("limit_start"), " and ", ftsmain.BuildParameterName("limit_end") };

                str_sql = string.Concat(m);
                if (user_enroll_number > 0)
                    str_sql = str_sql + " and UserEnrollNumber = " + ftsmain.BuildParameterName(CheckInOutColumns.ENROLL_NUMBER);
                // The ordering applies to the whole union, by employee and then time.
                str_sql = str_sql + " order by UserEnrollNumber, CheckTime";

                var dbcommand = ftsmain.DbMain.GetSqlStringCommand(str_sql);

                if (user_enroll_number > 0)
                {
                    ftsmain.DbMain.AddInParameter(dbcommand, CheckInOutColumns.ENROLL_NUMBER, DbType.Int32, user_enroll_number);
                }
                // Both query parts share this parameter, so punches up to one minute before
                // limit_start are included: a start of 08:00 reads from 07:59.
                ftsmain.DbMain.AddInParameter(dbcommand, "limit_start", DbType.DateTime, limit_start.AddMinutes(-1));
                ftsmain.DbMain.AddInParameter(dbcommand, "limit_end", DbType.DateTime, limit_end);

                ftsmain.DbMain.AddInParameter(dbcommand, "is_active", DbType.Int16, is_active);

                if (arr_verify_in_out.Length > 1)
                {
                    int int_index2 = 1;
                    while (int_index2 < arr_verify_in_out.Length)
                    {
                        // Names follow the same "VerifyMode" + index rule as the SQL so each
                        // placeholder gets its value; values are passed as strings typed Int16.
                        ftsmain.DbMain.AddInParameter(dbcommand, "VerifyMode" + int_index2, DbType.Int16, arr_verify_in_out[int_index2]);
                        int_index2 = int_index2 + 1;
                    }
                }
                if (arr_device_cant_idke.Length > 1)
                {
                    int int_index3 = 1;
                    while (int_index3 < arr_device_cant_idke.Length)
                    {
                        // Applies the same empty-entry test as the SQL loop so each placeholder
                        // gets exactly one parameter.
                        if (!string.IsNullOrEmpty(arr_device_cant_idke[int_index3].ToString()))
                        {
                            ftsmain.DbMain.AddInParameter(dbcommand, "MachineId" + int_index3, DbType.Int64, arr_device_cant_idke[int_index3]);
                        }
                        int_index3 = int_index3 + 1;
                    }
                }
                var result = ftsmain.DbMain.LoadDataTable(dbcommand, Tables.TIME_CHECKINOUT);
                // A null result from the loader is turned into an empty table so callers never
                // receive null.
                if (result != null)
                {
                    return result;
                }
                return new DataTable();
            }
            catch
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// Filters in memory instead of querying: the caller's view has its RowFilter and Sort
        /// overwritten and keeps them after return; only verify modes 0, 1 and 2 for the enroll
        /// number are kept, and no match or an error yields an empty table.
        /// </summary>
        public static DataTable GetTableTimeCheck(DataView view_pr_org, int user_enroll_number)
        {
            try
            {

                var str_sql = string.Empty;
                str_sql = "UserEnrollNumber = " + user_enroll_number.ToString() + " and verifyMode in (0,1,2)";

                view_pr_org.RowFilter = str_sql;
                view_pr_org.Sort = @"UserEnrollNumber,CheckDate ASC";

                if (view_pr_org.Count > 0)
                {
                    return view_pr_org.ToTable(Tables.TIME_CHECKINOUT);
                }
                return new DataTable();
            }
            catch
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// Returns 1 when the employee has at least one manual punch (VerifyMode 3) in the
        /// inclusive range and 0 otherwise or on any error; the result is a flag, not a count.
        /// </summary>
        public static short GetNumManualCheck(GARRERIAMain ftsmain, int user_enroll_number, DateTime limit_start, DateTime limit_end)
        {
            try
            {
                var sql = new string[7];
                sql[0] = @"SELECT top 5 * FROM HRM.Time_CheckInOut WHERE CheckTime between ";
                sql[1] = ftsmain.BuildParameterName("limit_start");
                sql[2] = " and ";
                sql[3] = ftsmain.BuildParameterName("limit_end");
                sql[4] = " and UserEnrollNumber = ";
                sql[5] = ftsmain.BuildParameterName("UserEnrollNumber");
                sql[6] = " AND verifyMode = 3";

                var cmd_sql = string.Concat(sql);
                var dbcommand = ftsmain.DbMain.GetSqlStringCommand(cmd_sql);
                ftsmain.DbMain.AddInParameter(dbcommand, "UserEnrollNumber", DbType.Int32, user_enroll_number);
                ftsmain.DbMain.AddInParameter(dbcommand, "limit_start", DbType.DateTime, limit_start);
                ftsmain.DbMain.AddInParameter(dbcommand, "limit_end", DbType.DateTime, limit_end);
                var result = ftsmain.DbMain.LoadDataTable(dbcommand, Tables.TIME_CHECKINOUT);
                if (result != null)
                {
                    if (result.Rows.Count > 0)
                        return 1;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        #region IMPORT DATA TIMECHECKINOUT

        /// <summary>
        /// Compromise method which use for import data checikcinout
        /// </summary>
        public bool Import_Time_CheckInOut(DataTable tbl_import, DateTime date_start, DateTime date_end, ref string message)
        {
            // Merges imported rows with check-in and check-out columns into DataTable without
            // saving; DataTable must be loaded with its composite key (for example by
            // LoadDataCheckinout) because Rows.Find throws without one. Returns true unless an
            // exception escapes, with row problems reported through message.
            try
            {
                string message_row = string.Empty;

                Int32 user_enroll_number = 0;
                string user_enroll_name = string.Empty;
                DateTime check_date = DateTime.Today, check_time = DateTime.Today;
                DateTime time_temp = DateTime.Today, time_temp2 = DateTime.Today, time_new;

                bool isSuccess = false;
                int hour, min;

                if (tbl_import.Rows.Count > 0)
                {
                    foreach (DataRow row in tbl_import.Rows)
                    {
                        // Only tables with a pin column are imported: without it
                        // user_enroll_number stays 0 and every row is skipped, and with it a row
                        // whose pin is not a positive integer is skipped.
                        if (tbl_import.Columns.Contains("pin"))
                        {
                            Int32.TryParse(row["pin"].ToString(), out user_enroll_number);
                        }

                        // A positive pin only lets the row through; the enroll number actually
                        // used is re-read from the ENROLL_NUMBER column just below.
                        if (user_enroll_number > 0)
                        {
                            // Pin

                            if (!Int32.TryParse(row[UserColumns.ENROLL_NUMBER].ToString(), out user_enroll_number))
                            {
                                message_row = string.Format("Tk:{0} {1}.\n", user_enroll_number, ResourceHRManager.MessageValueNotImport);
                            }
                            else
                            {
                                // -> ngay_s
                                if (!string.IsNullOrEmpty(row[ImportedTimeCheckInOutColumns.DATE].ToString()))
                                {
                                    // The check-in part needs both DATE and TIME; the check-out
                                    // part below is handled independently.
                                    if (!string.IsNullOrEmpty(row[ImportedTimeCheckInOutColumns.TIME].ToString()))
                                    {
                                        // Text is tried first; on failure the cell is read as an
                                        // OLE Automation number, so a numeric spreadsheet value
                                        // still parses (a fraction such as 0.5 reads as 12:00).
                                        isSuccess = DateTime.TryParse(row[ImportedTimeCheckInOutColumns.DATE].ToString(), out check_date);
                                        if (!isSuccess)
                                        {
                                            try
                                            {
                                                check_date = DateTime.FromOADate(Convert.ToDouble(row[ImportedTimeCheckInOutColumns.DATE].ToString()));
                                                isSuccess = true;
                                            }
                                            catch
                                            { }
                                        }

                                        // A date that fails both parses replaces message_row with
                                        // a wrong-format message for this enroll number.
                                        if (!isSuccess)
                                        {
                                            message_row = string.Format("Tk:{0} {1}.\n", user_enroll_number, ResourceHRManager.MessageWrongFormatDate);
                                        }
                                        else
                                        {
                                            // The range check compares full DateTime values with
                                            // both ends inclusive, so a time of day on check_date
                                            // counts against date_end.
                                            if (check_date.CompareTo(date_start) < 0 || check_date.CompareTo(date_end) > 0)
                                            {
                                                message_row = @"{0}Tk:{1} {2} {3}.\n".FormatWithSchema(message_row, user_enroll_number, ResourceHRManager.Date, ResourceHRManager.MessageValueNotImport);
                                            }
                                            else
                                            {
                                                // Same text-then-OLE-number fallback for the time
                                                // cell; only its hour and minute are used.
                                                isSuccess = DateTime.TryParse(row[ImportedTimeCheckInOutColumns.TIME].ToString(), out check_time);
                                                if (!isSuccess)
                                                {
                                                    try
                                                    {
                                                        check_time = DateTime.FromOADate(Convert.ToDouble(row[ImportedTimeCheckInOutColumns.TIME].ToString()));
                                                        isSuccess = true;
                                                    }
                                                    catch
                                                    { }
                                                }
                                                if (!isSuccess)
                                                {
                                                    message_row = string.Format(@"Tk:{0} {1}.\n", user_enroll_number, ResourceHRManager.MessageWrongFormatDate);
                                                }
                                                else
                                                {
                                                    hour = check_time.Hour;
                                                    min = check_time.Minute;
                                                    // Combines the date cell's day with the time cell's
                                                    // hour and minute at zero seconds, so 08:17:42 on
                                                    // the time cell becomes 08:17:00 on the imported
                                                    // date.
                                                    time_temp = new DateTime(check_date.Year, check_date.Month, check_date.Day, hour, min, 0);

                                                    // Looks up the existing punch by the composite key;
                                                    // a match means this employee already has a punch at
                                                    // that minute.
                                                    var row_add = this.DataTable.Rows.Find(new object[] { user_enroll_number, time_temp });
                                                    if (row_add == null)
                                                    {
                                                        // New rows get State 0 and VerifyMode 0; MachineId
                                                        // and InOutMode are not set here.
                                                        DataRow rowAdd = this.AddNew();
                                                        rowAdd[CheckInOutColumns.ENROLL_NUMBER] = user_enroll_number;
                                                        rowAdd[CheckInOutColumns.CHECK_DATE] = check_date;
                                                        rowAdd[CheckInOutColumns.CHECK_TIME] = time_temp;
                                                        rowAdd[CheckInOutColumns.STATE] = 0;
                                                        rowAdd[CheckInOutColumns.NOTE] = row[NoteInOutColumns.NOTE] == DBNull.Value ? "" : row[NoteInOutColumns.NOTE];
                                                        rowAdd[CheckInOutColumns.VERIFY_MODE] = 0;
                                                        rowAdd.EndEdit();
                                                    }
                                                    else
                                                    {
                                                        // An existing row is overwritten only when its State
                                                        // is 0, and then gets VerifyMode 1 instead of the 0
                                                        // given to new rows; rows with any other State are
                                                        // left as they are.
                                                        if (row_add[CheckInOutColumns.STATE].ToString() == "0")
                                                        {
                                                            row_add[CheckInOutColumns.ENROLL_NUMBER] = user_enroll_number;
                                                            row_add[CheckInOutColumns.CHECK_DATE] = check_date;
                                                            row_add[CheckInOutColumns.CHECK_TIME] = time_temp;
                                                            row_add[CheckInOutColumns.NOTE] = row[NoteInOutColumns.NOTE] == DBNull.Value ? "" : row[NoteInOutColumns.NOTE];
                                                            row_add[CheckInOutColumns.VERIFY_MODE] = 1;
                                                            row_add.EndEdit();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The check-out part re-parses DATE on its own, so a row with
                                    // only DATE and TIME_OUT still imports its check-out punch.
                                    if (!string.IsNullOrEmpty(row[ImportedTimeCheckInOutColumns.TIME_OUT].ToString()))
                                    {
                                        isSuccess = DateTime.TryParse(row[ImportedTimeCheckInOutColumns.DATE].ToString(), out check_date);
                                        if (!isSuccess)
                                        {
                                            try
                                            {
                                                check_date = DateTime.FromOADate(Convert.ToDouble(row[ImportedTimeCheckInOutColumns.DATE].ToString()));
                                                isSuccess = true;
                                            }
                                            catch
                                            { }
                                        }
                                        // A date that fails both parses replaces message_row with
                                        // the wrong-format message, as in the check-in part.
                                        if (!isSuccess)
                                        {
                                            message_row = string.Format("Tk:{0} {1}.\n", user_enroll_number, ResourceHRManager.MessageWrongFormatDate);
                                        }
                                        else
                                        {
                                            if (check_date.CompareTo(date_start) < 0 || check_date.CompareTo(date_end) > 0)
                                            {
                                                message_row = string.Format("{0}Tk:{1} {2} {3}.\n", message_row, user_enroll_number, ResourceHRManager.Date, ResourceHRManager.MessageValueNotImport);
                                            }
                                            else
                                            {
                                                // Parses TIME_OUT with the same text-then-OLE-number
                                                // fallback as the check-in time.
                                                isSuccess = DateTime.TryParse(row[ImportedTimeCheckInOutColumns.TIME_OUT].ToString(), out check_time);
                                                if (!isSuccess)
                                                {
                                                    try
                                                    {
                                                        check_time = DateTime.FromOADate(Convert.ToDouble(row[ImportedTimeCheckInOutColumns.TIME_OUT].ToString()));
                                                        isSuccess = true;
                                                    }
                                                    catch
                                                    { }
                                                }
                                                if (!isSuccess)
                                                {
                                                    message_row = string.Format("Tk:{0} {1}.\n", user_enroll_number, ResourceHRManager.MessageWrongFormatDate);
                                                }
                                                else
                                                {
                                                    hour = check_time.Hour; min = check_time.Minute;
                                                    // Built at minute precision exactly as the check-in
                                                    // time, so both parts share the same key format.
                                                    time_temp2 = new DateTime(check_date.Year, check_date.Month, check_date.Day, hour, min, 0);

                                                    // Same duplicate lookup as the check-in part, now
                                                    // for the check-out minute.
                                                    var row_add = this.DataTable.Rows.Find(new object[] { user_enroll_number, time_temp2 });
                                                    if (row_add == null)
                                                    {
                                                        DataRow rowAdd = this.AddNew();
                                                        rowAdd[CheckInOutColumns.ENROLL_NUMBER] = user_enroll_number;
                                                        rowAdd[CheckInOutColumns.CHECK_DATE] = check_date;
                                                        rowAdd[CheckInOutColumns.CHECK_TIME] = time_temp2;
                                                        rowAdd[CheckInOutColumns.NOTE] = row[NoteInOutColumns.NOTE] == DBNull.Value ? "" : row[NoteInOutColumns.NOTE];
                                                        rowAdd[CheckInOutColumns.STATE] = 0;
                                                        rowAdd[CheckInOutColumns.VERIFY_MODE] = 0;
                                                        rowAdd.EndEdit();
                                                    }
                                                    else
                                                    {
                                                        // Same State 0 rule as the check-in part: only such
                                                        // rows are overwritten, with VerifyMode set to 1.
                                                        if (row_add[CheckInOutColumns.STATE].ToString() == "0")
                                                        {
                                                            row_add[CheckInOutColumns.ENROLL_NUMBER] = user_enroll_number;
                                                            row_add[CheckInOutColumns.CHECK_DATE] = check_date;
                                                            row_add[CheckInOutColumns.CHECK_TIME] = time_temp2;
                                                            row_add[CheckInOutColumns.NOTE] = row[NoteInOutColumns.NOTE] == DBNull.Value ? "" : row[NoteInOutColumns.NOTE];
                                                            row_add[CheckInOutColumns.VERIFY_MODE] = 1;
                                                            row_add.EndEdit();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // message receives message_row as it stands after the last row; the method returns
                // true even when rows were rejected.
                message = message_row;
                return true;
            }
            catch (Exception ex)
            {
                // Any escaping exception yields false and leaves message unchanged.
                return false;
            }
        }

        /// <summary>
        /// Adds device punches in the window from time_start to the current server minute for
        /// enrolled employees, skips punches already stored, and saves through UpdateData; returns
        /// false with a message on an empty list or any error.
        /// </summary>
        public static bool UpdateEnrollTimeLog(GARRERIAMain garreriaMain, int deviceId, DateTime time_start, List<Pl_Transaction> listTimeLog, ref string msg, ref int num_new_log)
        {
            try
            {
                // An empty list returns false with a no-data message before any query runs.
                if (listTimeLog.Count == 0)
                {
                    msg = garreriaMain.ResourceManager.GetLocalizedText(ConstantCommon.THOIGIANCOHIEULUC, CommonResource.MessageNoDataFound);
                    return false;
                }
                // Reset before counting so the caller sees only rows added by this call.
                num_new_log = 0;

                // time_current is the local clock and is written to LogDate, while the window's
                // upper limit comes from the server clock.
                DateTime time_current = DateTime.Now;
                DateTime time = Functions.GetDateTimeServer(garreriaMain);
                // Server time is cut to the minute: with a server time of 10:42:37 the limit is
                // 10:42:00, so a punch at 10:42:10 is skipped as not yet reached.
                DateTime time_limit = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);

                // Loads the full enroll-employee list once so each punch can be checked without
                // another query.
                var str_sql = @"SELECT * FROM HRM.Dm_Enroll_Employees";
                var cm = garreriaMain.DbMain.GetSqlStringCommand(str_sql);
                DataTable tbl = garreriaMain.DbMain.LoadDataTable(cm, Tables.ENROLL_EMPLOYEES);

                // Tao danh sach enroll cac lao dong
                Hashtable has_enroll_employees = new Hashtable();
                // The hashtable acts as a set of enroll numbers; the ContainsKey test skips
                // duplicate entries, which Add would reject.
                foreach (DataRow row in tbl.Rows)
                {
                    if (!has_enroll_employees.ContainsKey(Convert.ToInt32(row["EnrollNumber"])))
                    {
                        has_enroll_employees.Add(Convert.ToInt32(row["EnrollNumber"]), Convert.ToInt32(row["EnrollNumber"]));
                    }
                }

                // Update du lieu cham cong

                Dm_Time_CheckInOut objTimeChecinout = new Dm_Time_CheckInOut(garreriaMain, time_start);
                // Turning Edit_list on makes UpdateData rebuild each CheckTime from CheckDate's
                // day at minute precision before saving.
                objTimeChecinout.Edit_list = true;

                for (int i = 0; i < listTimeLog.Count; i++)
                {
                    // Converted time of the punch; it also becomes the CheckTime key of the new
                    // row.
                    time = listTimeLog[i].GetTimeSecondGMT();
                    // Keeps punches inside the inclusive window from time_start to time_limit.
                    if (time.CompareTo(time_start) >= 0)
                    {
                        if (time.CompareTo(time_limit) <= 0)
                        {
                            // Punches from enroll numbers not in the employee list are dropped.
                            if (has_enroll_employees.ContainsKey(listTimeLog[i].Pin))
                            {
                                // Compares the exact time, seconds included, against rows loaded
                                // by the start-date constructor.
                                if (objTimeChecinout.DataTable.Rows.Find(new object[] { listTimeLog[i].Pin, time }) == null)
                                {
                                    // Fills a new row from the device record with State 0, empty
                                    // VerifyModeDescription, a fixed UserID and the local time as
                                    // LogDate.
                                    DataRow dr = objTimeChecinout.AddNew();
                                    dr[CheckInOutColumns.VERIFY_MODE] = listTimeLog[i].Verified;
                                    dr[CheckInOutColumns.MACHINE_ID] = deviceId;
                                    dr[CheckInOutColumns.CHECK_TIME] = time;
                                    dr[CheckInOutColumns.CHECK_DATE] = time.Date;
                                    dr[CheckInOutColumns.IN_OUT_MODE] = listTimeLog[i].InOutState;
                                    dr[CheckInOutColumns.ENROLL_NUMBER] = listTimeLog[i].Pin;
                                    dr[CheckInOutColumns.STATE] = 0;
                                    dr[CheckInOutColumns.VERIFY_MODE_DESCRIPTION] = "";
                                    dr[CheckInOutColumns.USER_ID] = "ZKTIME";
                                    dr[CheckInOutColumns.LOG_DATE] = time_current;
                                    dr.EndEdit();
                                    // Counts only rows actually added; the message below reports
                                    // it next to the number received.
                                    num_new_log = num_new_log + 1;
                                }
                            }
                        }
                    }
                }

                // Saves only when something was added; is_import stays false, so this is the base
                // save.
                if (num_new_log > 0)
                {
                    objTimeChecinout.UpdateData();
                    msg = string.Format("{0} {1} {2} {3} {4}", garreriaMain.ResourceManager.GetLocalizedText(ConstantCommon.THOIGIANCOHIEULUC, CommonResource.MessageUpdateCompletedSuccessfully), ResourceComm.MessageReceive, listTimeLog.Count, CommonResource.MessageNumberLog, num_new_log);
                    return true;
                }
                else
                {
                    // Nothing new was added but the call still counts as a success, so true is
                    // returned with the received count only.
                    msg = string.Format("{0} {1} {2} {3}", garreriaMain.ResourceManager.GetLocalizedText(ConstantCommon.THOIGIANCOHIEULUC, CommonResource.MessageUpdateCompletedSuccessfullyNotHaveData), ResourceComm.MessageReceive, listTimeLog.Count, CommonResource.MessageNumberLog);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the error log, their text goes to msg, and false is
                // returned.
                ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_CheckInOut.InsertCheckInOut", ex);
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Sends tblUpdate to a stored procedure as a table-valued parameter along with the user id
        /// and isUpdate; a null or empty table returns false with msg untouched, and success means
        /// the procedure's message comes back empty.
        /// </summary>
        public static bool UpdateData(GARRERIAMain garreriaMain, DataTable tblUpdate, ref string msg, bool isUpdate = false)
        {
            try
            {
                if (tblUpdate == null || tblUpdate.Rows.Count == 0)
                    return false;

                try
                {
                    // Encryption is switched on for this call only; the finally block switches it
                    // off even when the call fails.
                    garreriaMain.SetConnectionEncryption(true);
                    string s_sql = @"[HRM].SP_aR_UpdateData_Time_CheckInOut";
                    var dbcommand = garreriaMain.DbMain.GetSqlStringCommand(s_sql);
                    // The command is created as text and then switched to a stored-procedure call.
                    dbcommand.CommandType = CommandType.StoredProcedure;

                    // Structured makes the table a table-valued parameter, so tblUpdate's columns
                    // must match the table type the procedure expects.
                    int parUpdateData = dbcommand.Parameters.Add(new SqlParameter(Constants.TABLE_UPDATE, tblUpdate) { SqlDbType = SqlDbType.Structured });
                    int parUserID = dbcommand.Parameters.Add(new SqlParameter(Constants.USERID, garreriaMain.UserInfo.UserID) { SqlDbType = SqlDbType.NVarChar });
                    int parISUpdate = dbcommand.Parameters.Add(new SqlParameter(Constants.ISUPDATE, isUpdate) { SqlDbType = SqlDbType.Bit });

                    // The procedure reports problems through this output parameter, sized at 300
                    // characters.
                    garreriaMain.DbMain.AddOutParameter(dbcommand, Constants.MESSAGE, DbType.String, 300);

                    int dblEft = garreriaMain.DbMain.ExecuteNonQuery(dbcommand);

                    // A DBNull output turns into an empty string here, which counts as success.
                    msg = dbcommand.Parameters[Constants.MESSAGE].Value.ToString();

                    if (msg == string.Empty)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    // Errors inside the call are logged and their text placed in msg; control then
                    // reaches the final return false.
                    ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_CheckInOut.UpdateData", ex);
                    msg = ex.Message;
                }
                finally
                {
                    // Runs on every exit from the inner try, so encryption never stays on after
                    // this method.
                    garreriaMain.SetConnectionEncryption(false);
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the inner block, logs it and reports its text through
                // msg.
                ExceptionManager.SaveLogError("GARRERIA.HRMBusiness.TimeKeeping.Dm_Time_CheckInOut.UpdateData", ex);
                msg = ex.Message;
            }
            // Reached only after an error was caught; the success path returns earlier.
            return false;
        }

        #endregion

        /// <summary>
        /// Loads punches whose CheckDate lies in the inclusive range and sets the composite key,
        /// which prepares DataTable for the Rows.Find lookups in Import_Time_CheckInOut.
        /// </summary>
        public void LoadDataCheckinout(DateTime startDate, DateTime endDate)
        {
            string s_sql = @"select * from HRM.Time_CheckInOut where CheckDate between @StartDate and @EndDate";

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(s_sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "StartDate", DbType.DateTime, startDate);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EndDate", DbType.DateTime, endDate);
            // Clears earlier rows so the new range replaces rather than adds to what was loaded.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // Same key as LoadData; assigning it throws if the range holds two rows with the same
            // enroll number and time.
            this.DataTable.PrimaryKey = new DataColumn[2] { DataTable.Columns["UserEnrollNumber"], DataTable.Columns["CheckTime"] };
        }
    
    }
}
