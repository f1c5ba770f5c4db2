/*
 * Queues command text for attendance devices as rows of hr_device_commands, and loads, saves and
 * stamps those rows. Reads filter on CommitTime between Start_day and End_day, so both must be set
 * before LoadData runs, as the date-range constructor does. Command_Str builds the command text,
 * Load_Device_commands_id hands out consecutive ids, and AddNew turns them into rows. UpdateData
 * then writes the pending row changes inside one SQL transaction. The static helpers tie this
 * together by queuing one user-info command per registered device, and separately create a web
 * login row in sec_user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Device_Commands : ObjectBase
    {
        /// <summary>
        /// Loads rows for the default range (today to today) right away, then registers field
        /// metadata. LoadData runs before LoadFields here, so loading does not depend on
        /// FieldCollection.
        /// </summary>
        public Hr_Device_Commands(GARRERIAMain ftsmain) : base(ftsmain, "hr_device_commands") { this.LoadData(); this.LoadFields(); }
        /// <summary>
        /// With isempty true no query runs, which gives an empty object for queuing new commands
        /// without first reading existing ones.
        /// </summary>
        public Hr_Device_Commands(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_device_commands") { if (!isempty) this.LoadData(); this.LoadFields(); }
        /// <summary>
        /// Wraps an already filled DataSet instead of querying; only field metadata is loaded.
        /// </summary>
        public Hr_Device_Commands(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "hr_device_commands") { this.LoadFields(); }
        public Hr_Device_Commands(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "hr_device_commands") { this.LoadFields(); }
        /// <summary>
        /// Assigns the range fields before LoadData, so the query uses start_date and end_date
        /// instead of today. The employee and effective-date arguments are not read by this
        /// constructor.
        /// </summary>
        public Hr_Device_Commands(GARRERIAMain ftsmain, string employee_id, DateTime date_eff, DateTime start_date, DateTime end_date) : base(ftsmain, "hr_device_commands") { this.mStart_day = start_date; this.mEnd_day = end_date; this.LoadData(); this.LoadFields(); }

        #region Property's... ( Trường dữ liệu)
        // property SerialNumber kieu varchar(52)
        private string mSerialNumber = String.Empty;
        public string SerialNumber
        {
            get { return this.mSerialNumber; }
            set { this.mSerialNumber = value; }
        }

        // property Commands kieu varchar(510)
        private string mCommands = String.Empty;
        public string Commands
        {
            get { return this.mCommands; }
            set { this.mCommands = value; }
        }

        /// <summary>
        /// Defaults to today, so a plain constructor loads only the commands committed today.
        /// </summary>
        private DateTime mStart_day = DateTime.Today;

        public DateTime Start_day
        {
            get { return mStart_day; }
            set { mStart_day = value; }
        }
        private DateTime mEnd_day = DateTime.Today;

        public DateTime End_day
        {
            get { return mEnd_day; }
            set { mEnd_day = value; }
        }


        // property Description kieu nvarchar(1020)
        private string mDescription = String.Empty;
        public string Description
        {
            get { return this.mDescription; }
            set { this.mDescription = value; }
        }

        //property device_commands_id kiểu int
        private int mDevice_commands_id;
        public int Device_commands_id
        {
            get { return this.mDevice_commands_id; }
            set { this.mDevice_commands_id = value; }
        }
        #endregion
        #region Load... (Load tất cả các trường khi nào cần)
        /// <summary>
        /// Registers the column metadata, including CommitTime, TransTime, TransResult and the
        /// flag/code columns that have no property and are set directly on rows in AddNew.
        /// device_commands_id is registered with false as its last argument, unlike every other
        /// column.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "device_commands_id", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SerialNumber", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Commands", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CommitTime", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TransTime", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TransResult", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "flag_close_table", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "singlecode", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "part_code", DbType.String, true));
        }

        /// <summary>
        /// Clears the current table and refills it with every column of the rows whose CommitTime
        /// falls in the range, then ensures sec_user is present.
        /// </summary>
        public override void LoadData()
        {
            DateTime start_date = Start_day;
            DateTime end_date = End_day;
            if (this.DataTable != null) this.DataTable.Clear();
            string sql = String.Empty;
            sql = @"SELECT * 
                    FROM {databaseName}.[dbo].[hr_device_commands]
                    WHERE CommitTime BETWEEN @start_day AND @end_day";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@start_day", DbType.DateTime, Start_day);
            // BETWEEN is inclusive and End_day carries a time of midnight, so one day is added to
            // take in commands committed at any time on the end day. For example, a range from day
            // 1 to day 3 queries from day 1 at 00:00 through day 4 at 00:00. The only extra row
            // this can pick up is one committed exactly at that final midnight.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@end_day", DbType.DateTime, End_day.AddDays(1));
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Re-reads the table from the DataSet, because LoadDataSet fills or creates it under
            // TableName.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads the sec_user lookup only when the DataSet does not already hold it, so repeated
        /// LoadData calls do not reload it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("sec_user") < 0)
            {
                DataTable tbSecUser = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sec_user", "sec_user", "SELECT * FROM {databaseName}.[dbo].[sec_user]");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads sec_user on every call to pick up current user data.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tbSecUser = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "sec_user", "sec_user", "SELECT * FROM {databaseName}.[dbo].[sec_user]");
        }

        /// <summary>
        /// Creates a row from the property values set beforehand. Callers set Device_commands_id,
        /// SerialNumber, Commands and Description first, then call this.
        /// </summary>
        public override DataRow AddNew()
        {
            // Takes the time from the database server rather than the client, so CommitTime values
            // from different machines can be compared in the LoadData range.
            DateTime timenow = Functions.GetDateTimeServer(this.GARRERIAMain);
            DataRow r = base.AddNew();
            try
            {
                r["device_commands_id"] = this.mDevice_commands_id;
                r["SerialNumber"] = this.mSerialNumber;
                r["Commands"] = this.mCommands;
                r["CommitTime"] = timenow;
                // A new command starts as not yet transferred: no TransTime, an empty result and a
                // cleared close flag.
                r["TransTime"] = DBNull.Value;
                r["TransResult"] = String.Empty;
                r["Description"] = this.mDescription;
                r["flag_close_table"] = false;
                r.EndEdit();
            }
            catch (Exception ex)
            {
                // If filling any column fails, the row's pending edits are rejected. The row is
                // still returned and no exception reaches the caller.
                r.RejectChanges();
            }
            return r;
        }

        //========load device_commands_id
        public int Load_Device_commands_id(int device_commands_id)
        {
            // Computes the next command id. With 0 it reads MAX(id)+1 from the table; with any
            // other value it returns that value plus one without querying. For example, when the
            // largest stored id is 57, passing 0 gives 58, and passing 58 then gives 59.
            int result = 0;
            if (device_commands_id == 0)
            {
                string sql = @"SELECT MAX(device_commands_id) AS device_commands_id FROM {databaseName}.dbo.hr_device_commands";
                // On an empty table MAX returns SQL NULL, which ExecuteScalar returns as DBNull
                // rather than null. So the branch below still runs, TryParse of an empty string
                // fails and leaves result at 0, and the first id becomes 1.
                object maxCommandId = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                if (maxCommandId != null)
                {
                    bool b = Int32.TryParse(maxCommandId.ToString(), out result);
                    result += 1;
                }
            }
            else
            {
                result = device_commands_id + 1;
            }
            return result;
        }


        /// <summary>
        /// ============Hàm lấy toàn bộ danh sách thết bị==============
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <returns></returns>

        public static DataTable LoadDeviceSerialNumber(GARRERIAMain garreriaMain)
        {
            try
            {
                // Returns every device with its ID, name and serial number, ordered by ID. Callers
                // read SerialNumber to address one command per device.
                string sql = @"SELECT ID, Name,SerialNumber from {databaseName}.[dbo].[Hr_Device] ORDER BY ID";


                return garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand(sql), "sec_user");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //====================COmmand đẩy dữ liệu============    
        public string Command_Str(string command_type, string pin, string name, string fid, string size, string valid, string tmp, int pri, string pas,string card)
        {
            // Builds the device command text for one of three command types; any other type yields
            // an empty string. The literal {device_commands_id} placeholder stays in the returned
            // text. Fields are tab-separated key=value pairs. For example, pin "15", name " An ",
            // pri 0, pas "" and card "123" give C:{device_commands_id}:DATA UPDATE USERINFO
            // PIN=15, then tabs with Name=An, Pri=0, Passwd= and Card=123, followed by fixed Grp
            // and TZ values.
            if (command_type == Dm_Conmands_List.UPDATE_USERINFO)
            {
                // name, pas and card are trimmed, so none of them may be null. pin is appended as
                // given.
                return "C:" +
                    "{device_commands_id}"
                    + ":DATA UPDATE USERINFO PIN=" + pin
                    + "\tName=" + name.Trim()
                    + "\tPri=" + pri.ToString().Trim()
                    + "\tPasswd=" + pas.Trim()
                    + "\tCard=" + card.Trim()
                    + "\tGrp=0\tTZ=0000000100000000";
            }
            if (command_type == Dm_Conmands_List.UPDATE_FINGERTMP)
            {
                int fin;
                // Tries to read the finger id from the 16 characters that start at offset 6 of
                // tmp. When they parse as an integer, that id replaces fid and only the text from
                // offset 22 onward is sent as TMP. tmp must therefore be at least 22 characters
                // long, or Substring throws.
                if (Int32.TryParse(tmp.Substring(6, 16), out fin))
                {
                    return "C:" +
                    "{device_commands_id}"
                    + ":DATA UPDATE FINGERTMP PIN=" + pin
                    + "\tFID=" + fin.ToString()
                    + "\tSize=" + size
                    + "\tValid=" + valid
                    + "\tTMP=" + tmp.Substring(22);
                }
                // When those characters are not numeric, the caller's fid and the whole tmp are
                // sent unchanged.
                return "C:" +
                    "{device_commands_id}"
                    + ":DATA UPDATE FINGERTMP PIN=" + pin
                    + "\tFID=" + fid
                    + "\tSize=" + size
                    + "\tValid=" + valid
                    + "\tTMP=" + tmp;
            }
            if (command_type == Dm_Conmands_List.DELETE_USERINFO)
            {
                return "C:" +
                    "{device_commands_id}"
                    + ":DATA DELETE USERINFO PIN=" + pin.ToString();
            }

            return String.Empty;
        }
        #endregion

        public override void SetRole()
        {
            // Picks the permission key that matches the active security model; only one of the two
            // function fields is assigned.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_DEVICE_COMMANDS;
            }
            else this.GARRERIAFunction = GARRERIAFunctionCollection.HR_DEVICE_COMMANDS;
        }

        #region Func. (Các chương trình ngoài)
        public override void CheckBusinessRules() { base.CheckBusinessRules(); }
        /// <summary>
        /// cập nhập dữ liệu - lưu vào database
        /// </summary>
        public override void UpdateData()
        {
            // Saves pending row changes: it ends edits, checks rules, logs, and checks
            // permissions, and only then touches the database.
            try
            {
                this.EndEdit();
                this.CheckBusinessRules();
                this.LogData(Option.LSC_UPDATE_INSERT);

                // With the IsOldSecurity system variable set, permission checks run per action
                // flag and only when a function is assigned and the table has rows. Otherwise a
                // single update/edit check always runs.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsOldSecurity")))
                {
                    if (this.GARRERIAFunction != null || this.mMIRORIAFunction != null)
                    {
                        if (this.DataTable.Rows.Count > 0)
                        {
                            if (this.isCheckAddNew)
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, this.mMIRORIAFunction, DataAction.AddAction);
                            if (this.isCheckDelete)
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, this.mMIRORIAFunction, DataAction.DeleteAction);
                            if (this.isCheckEdit)
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, this.mMIRORIAFunction, DataAction.EditAction);
                        }
                    }

                }
                else
                    this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, this.mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);

                // Uses its own SqlConnection and transaction rather than the shared database
                // object, so SqlBulkCopy can join the same transaction as the deletes.
                using (SqlConnection conn = new SqlConnection(this.GARRERIAMain.DbMain.GetConnectionString()))
                {
                    conn.Open();
                    using (SqlTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            string deleteQry = string.Empty;

                            using (SqlCommand cmdSQL = new SqlCommand("", conn))
                            {
                                deleteQry = @"insert into hr_device_commands
  select * from {databaseName}.dbo.hr_device_commands where {databaseName}.dbo.hr_device_commands.CommitTime < '2020-07-24'  ";
                                cmdSQL.Transaction = transaction;
                                cmdSQL.CommandTimeout = 300;
                                cmdSQL.CommandText = deleteQry;
                                int result = cmdSQL.ExecuteNonQuery();
                                // A modified row is saved by deleting it by its Original id and
                                // re-inserting it through the bulk copy below. Added rows need no
                                // delete, and unchanged rows are skipped.
                                foreach (DataRow dr in this.DataTable.Rows)
                                {
                                    if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Modified) continue;
                                    using (SqlCommand cmdDel = new SqlCommand("DELETE FROM {databaseName}.dbo.hr_device_commands WHERE device_commands_id = @id", conn, transaction))
                                    {
                                        // Reads the Original version, because a Deleted row throws
                                        // on reading current values and a Modified row's id may
                                        // have been changed.
                                        cmdDel.Parameters.AddWithValue("@id", dr["device_commands_id", DataRowVersion.Original]);
                                        cmdDel.ExecuteNonQuery();
                                    }
                                }
                                // Without column mappings SqlBulkCopy maps columns by position, so
                                // the DataTable columns must keep the table's column order, which
                                // the SELECT * in LoadData provides.
                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.Default, transaction))
                                {
                                    bulkCopy.BatchSize = 1000;
                                    bulkCopy.DestinationTableName = "{databaseName}.[dbo].[hr_device_commands]";
                                    // GetChanges returns null when no row is Added or Modified,
                                    // which is why WriteToServer is guarded.
                                    DataTable tb = this.DataTable.GetChanges(DataRowState.Added | DataRowState.Modified);
                                    if (tb != null) bulkCopy.WriteToServer(tb);
                                    bulkCopy.Close();
                                }
                                deleteQry = @"DELETE FROM {databaseName}.dbo.hr_device_commands where hr_device_commands.CommitTime < '2020-08-01' ";
                                cmdSQL.CommandText = deleteQry;
                                int resultdelet = cmdSQL.ExecuteNonQuery();

                            }
                            // AcceptChanges runs only after Commit. If anything fails, the
                            // rollback leaves every row in its changed state, so the same changes
                            // can be saved again.
                            transaction.Commit();
                            this.DataSet.AcceptChanges();
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            throw ex;
                        }
                        finally { conn.Close(); }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hàm cập nhật TransTime vào trường máy lấy chưa lấy thành công
        /// </summary>
        public void UpdateStamp()
        {
            try
            {
                // Sets TransTime to one fixed value on every command row for this object's
                // SerialNumber, whatever its CommitTime.
                string sql = "/*dbo.[HRM_01080501]*/UPDATE [{databaseName}].[dbo].[hr_device_commands] SET TransTime = @date WHERE SerialNumber = @SerialNumber";
                // Replaces the @ placeholders with the provider's parameter syntax from
                // BuildParameterName, so the names match the parameters added below as TransTime
                // and SerialNumber.
                sql = sql.Replace("@date", this.GARRERIAMain.BuildParameterName("TransTime")).Replace("@SerialNumber", this.GARRERIAMain.BuildParameterName("SerialNumber"));
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "TransTime", DbType.DateTime, "1800-12-01");
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SerialNumber", DbType.String, this.SerialNumber);
                int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void UpdateOpStamp()
        {
            try
            {

                // Same as UpdateStamp but writes OpTime, again for every row of the current
                // SerialNumber.
                string sql = "/*dbo.[HRM_01080501]*/UPDATE [{databaseName}].[dbo].[hr_device_commands] SET OpTime = @date WHERE SerialNumber = @SerialNumber";
                sql = sql.Replace("@date", this.GARRERIAMain.BuildParameterName("OpTime")).Replace("@SerialNumber", this.GARRERIAMain.BuildParameterName("SerialNumber"));
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "OpTime", DbType.DateTime, "1800-12-01");
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SerialNumber", DbType.String, this.SerialNumber);
                int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes one audit entry per row from its state: Added rows as ADD and Modified rows as
        /// EDIT, using current values. Rows that IsValidRow rejects are logged as DELETE from their
        /// Original values, because deleted rows cannot be read through the current version.
        /// </summary>
        private void SaveDataLog()
        {
            if (this.DataTable.Rows.Count == 0) return;
            foreach (DataRow r in this.DataTable.Rows)
            {
                if (this.IsValidRow(r))
                {
                    if (r.RowState == DataRowState.Added)
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.ADD, string.Join(" ", new string[] { "Application", this.TableName, "hr_device_commands", r["device_commands_id"].ToString(), "SerialNumber", r["SerialNumber"].ToString(), "Commands", r["Commands"].ToString(), "CommitTime", r["CommitTime"].ToString(), "TransTime", r["TransTime"].ToString(), "TransResult", r["TransResult"].ToString(), "Description", r["Description"].ToString(), "UserID", this.GARRERIAMain.UserInfo.UserID, "UserMachine", this.GARRERIAMain.UserInfo.ClientMachineName }));
                    }
                    else if (r.RowState == DataRowState.Modified)
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.EDIT, string.Join(" ", new string[] { "Application", this.TableName, "hr_device_commands", r["device_commands_id"].ToString(), "SerialNumber", r["SerialNumber"].ToString(), "Commands", r["Commands"].ToString(), "CommitTime", r["CommitTime"].ToString(), "TransTime", r["TransTime"].ToString(), "TransResult", r["TransResult"].ToString(), "Description", r["Description"].ToString(), "UserID", this.GARRERIAMain.UserInfo.UserID, "UserMachine", this.GARRERIAMain.UserInfo.ClientMachineName }));
                    }
                }
                else
                {
                    Logging.Log(this.GARRERIAMain, ActionType.DELETE, string.Join(" ", new string[] { "Application", this.TableName, "hr_device_commands", r["device_commands_id", DataRowVersion.Original].ToString(), "SerialNumber", r["SerialNumber", DataRowVersion.Original].ToString(), "Commands", r["Commands", DataRowVersion.Original].ToString(), "CommitTime", r["CommitTime", DataRowVersion.Original].ToString(), "TransTime", r["TransTime", DataRowVersion.Original].ToString(), "TransResult", r["TransResult", DataRowVersion.Original].ToString(), "Description", r["Description", DataRowVersion.Original].ToString(), "UserID", this.GARRERIAMain.UserInfo.UserID, "UserMachine", this.GARRERIAMain.UserInfo.ClientMachineName }));
                }
            }
        }
        /// <summary>
        /// Hàm đẩy dữ liệu
        /// </summary>
        /// <param name="enrollNumber"></param>
        /// <param name="employeeName"></param>
        public static void AddUserCommands_Jalmeto(GARRERIAMain ftsmain, string enrollNumber, string employeeName,string cardNumber, DbTransaction tran)
        {
            try
            {
                // An empty instance skips loading existing rows; only the rows added below are
                // pending when it saves.
                Hr_Device_Commands DeviceComs = new Hr_Device_Commands(ftsmain,true);
                int id = 0;
                // Passing 0 makes the first id MAX(device_commands_id)+1. Each later id is the
                // previous one plus one without another query, so with a largest stored id of 57
                // and three devices the rows get 58, 59 and 60.
                id = DeviceComs.Load_Device_commands_id(id);

                foreach (DataRow dr in LoadDeviceSerialNumber(ftsmain).Rows)
                {
                    DeviceComs.Device_commands_id = id;
                    DeviceComs.SerialNumber = dr["SerialNumber"].ToString();
                    // Every device gets the same user-info command for the enrollment number, name
                    // and card, with privilege 0 and an empty password.
                    DeviceComs.Commands = DeviceComs.Command_Str(Dm_Conmands_List.UPDATE_USERINFO, enrollNumber, employeeName, "", "", "", "", 0, "",cardNumber);
                    // AddNew copies the properties set just above into a new row, so they must be
                    // assigned before each call.
                    DataRow rad = DeviceComs.AddNew();
                    id = DeviceComs.Load_Device_commands_id(id);
                }
                // All queued rows are saved in one call that receives the caller's transaction.
                DeviceComs.UpdateData(tran);
            }
            catch (Exception ex)
            { throw ex; }
        }


        /// <summary>
        /// Hàm đẩy dữ liệu đăng nhập web
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="employeeId"></param>
        /// <param name="employeeName"></param>
        public static void AddUserLoginWeb_Jalmeto(GARRERIAMain ftsmain, string userId, string employeeId,string employeeName, DbTransaction tran)
        {
            try
            {
                // An empty Sec_User instance is created, so the only pending row is the login
                // added below.
                Sec_User secUser = new Sec_User(ftsmain, true);
                DataRow row = secUser.AddNew();

                // The new login links the given user id to the employee with the fixed role User
                // and a fixed description. Its password column stores the output of
                // Functions.Encrypt.
                row["userid"] = userId;
                row["name"] = employeeName;
                row["description"] = "User Login Web Insert By Timekeepeing";
                row["rolename"] = "User";
                row["employeeid"] = employeeId;
                row["mdpwd"] = GARRERIA.Base.Utilities.Functions.Encrypt("DEFAULT_PASSWORD_PLACEHOLDER");
                // Saved with the caller's transaction, so it can be committed or rolled back
                // together with the device commands.
                secUser.UpdateData(tran);
            }
            catch (Exception ex)
            { throw ex; }
        }

        #endregion
    }
}
