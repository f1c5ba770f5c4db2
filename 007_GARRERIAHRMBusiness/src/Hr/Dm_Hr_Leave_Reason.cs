/*
 * Loads, checks and looks up leave-reason records from Dm_Hr_Leave_Reason. An instance fills its
 * table in the shared DataSet, keys it on hr_leave_reason_id, adds Dm_Hr_Shift beside it and
 * builds its field list; CheckBusinessRules screens the ids of the rows it holds. The static
 * helpers answer single-value questions in one of two ways: with parameterized scalar queries
 * against the database, or by scanning a DataTable the caller has already loaded, usually one
 * keyed the way LoadData keys it. Most database helpers return the empty string, zero or false
 * when no row matches or the value is NULL. The constructors differ only in whether LoadData runs
 * before LoadFields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Dm_Hr_Leave_Reason
    /// </summary>
    public partial class Dm_Hr_Leave_Reason : ObjectBase
    {
        /// <summary>
        /// Loads every row through LoadData first and builds the field list with LoadFields after,
        /// so the table, its key and the shift table are in place once construction ends.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Leave_Reason")
        {
            LoadData();

            LoadFields();
        }


        /// <summary>
        /// When isempty is true, LoadData is skipped, so no rows are fetched, no key is set and
        /// LoadOtherDm does not run; only the field list is built. When it is false, this behaves
        /// like the single-argument constructor.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Leave_Reason")
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller. This constructor does not call LoadData, so the
        /// rows are whatever that DataSet already holds, and the key and shift table are not set up
        /// here.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Leave_Reason")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but it also hands the base a table name chosen by the
        /// caller. LoadFields then registers every field against this.TableName.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Leave_Reason")
        {
            LoadFields();
        }

        /// <summary>
        /// Creates a new list on every call, so calling it again replaces the earlier entries
        /// rather than adding duplicates. Each DbType.String field passes true as the last argument
        /// to GetFieldInfo, and each decimal, date, boolean or Int16 field passes false.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_leave_reason_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_leave_reason_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hr_reason_type", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "short_name", DbType.String, true));
            // work_day, paid_day and break_time are decimals and can hold fractions. hour_before
            // and advence are Int16, and GetReason_Hour_Before and GetReason_Advence widen them to
            // decimal when they read them.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_day", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "paid_day", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_on", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_on", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_by", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_working", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_paid", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_leave", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rerserved_fileld", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hour_before", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "advence", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hide", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_priority", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_override_shift", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_used_break_time", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "break_time", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "not_overtime", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "add_work_tmp_on_approve", DbType.Boolean, false));
        }

        /// <summary>
        /// Adds Dm_Hr_Shift to the DataSet only when no table of that name is present, so later
        /// LoadData calls reuse the first copy. RefreshDm is the path that reloads it
        /// unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Shift") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Hr_Shift", "hr_shift_id", "Dm_Hr_Shift");
        }

        /// <summary>
        /// Defers entirely to the base implementation; no column defaults for this table are filled
        /// here.
        /// </summary>
        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        /// <summary>
        /// Unlike LoadOtherDm, there is no presence check, so each call loads Dm_Hr_Shift into this
        /// DataSet again, with hr_shift_id as the key column argument.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Hr_Shift", "hr_shift_id", "Dm_Hr_Shift");
        }

        /// <summary>
        /// Reads every column and row of Dm_Hr_Leave_Reason with no filter.
        /// </summary>
        public override void LoadData()
        {
            String sql = "SELECT * FROM Dm_Hr_Leave_Reason";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // DataTable is null on the first load. On later loads, clearing it first means rows
            // removed from the database since the previous load do not remain in memory
            // afterwards.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);

            // Takes the table back out of the DataSet by name, because LoadDataSet fills it by
            // that name. Making hr_leave_reason_id the single key column is what lets Rows.Find
            // work, and the static DataTable overloads test for that with PrimaryKey.Length == 1.
            // Setting the key throws if loaded rows repeat an id or hold a null id.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["hr_leave_reason_id"] };
            // Runs last, so the shift table joins the DataSet only after the main table and its
            // key are in place.
            LoadOtherDm();
        }

        /// <summary>
        /// Only assigns this table's CRUD function constant to mMIRORIAFunction; nothing is checked
        /// here.
        /// </summary>
        public override void SetRole()
        {
            //Security policy
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_LEAVE_REASON;
        }

        /// <summary>
        /// Runs the base checks first, so a base failure stops the call before the id scan. Each
        /// non-deleted row's id is then rejected if it contains a comma, equals sign, percent sign,
        /// slash or backslash. Because commas are barred, the comma-joined string from
        /// List_Reason_Is_Leave stays splittable into the original ids.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // rowIndex is 1-based and grows for every row, deleted ones included, so it matches
            // the row's position in DataTable.Rows. With rows A, B (deleted) and C/D, the error
            // reports row 3.
            int rowIndex = 1;

            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow through
                // the default indexer throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // IdField comes from the base class. An id such as LV/01 or 50% fails here,
                    // while LV-01 passes.
                    if (dr[IdField].ToString().Contains(",") || dr[IdField].ToString().Contains("=") || dr[IdField].ToString().Contains("%") || dr[IdField].ToString().Contains("/") || dr[IdField].ToString().Contains("\\"))
                    {
                        // The first bad id ends the scan, so later rows are not checked. The
                        // exception carries the table name, the id field and rowIndex.
                        throw new GARRERIAException(null, "DM_HR_LEAVE_RESON_ID", this.TableName, IdField, rowIndex, "DM_HR_LEAVE_RESON_ID_NOT_CORRECT");
                    }
                }
                rowIndex += 1;
            }
        }

        /// <summary>
        /// Fetches only the rows whose is_leave is '1' and joins their ids with commas, in the
        /// order the query returns them. Ids AL and SL give "AL,SL"; no matching rows gives the
        /// empty string.
        /// </summary>
        public static string List_Reason_Is_Leave(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT * FROM Dm_Hr_Leave_Reason WHERE is_leave = '1'";

            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            DataTable dm_Hr_Leave_Reason = ftsmain.DbMain.LoadDataTable(command, "Dm_Hr_Leave_Reason");

            foreach (DataRow dr in dm_Hr_Leave_Reason.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // While str is still empty according to Tool.IsStringEmpty, the id becomes the
                    // first element. After that, each id is appended behind a comma, so the result
                    // has no leading or trailing separator.
                    if (Tool.IsStringEmpty(str))
                    {
                        str = dr["hr_leave_reason_id"].ToString();
                    }
                    else
                    {
                        str = str + "," + dr["hr_leave_reason_id"].ToString();
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the id of the reason whose hr_reason_type equals Hr_Reason_Type.Is_Unknow.
        /// ExecuteScalar reads only the first column of the first row, so if several reasons share
        /// that type, only one id comes back.
        /// </summary>
        public static string GetUnknowReason(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            // BuildParameterName supplies the placeholder text, and AddInParameter binds the value
            // under the same name, hr_reason_type, so the two names must stay in step. The tab
            // characters only separate SQL tokens.
            string sql = "SELECT [hr_leave_reason_id] FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Unknow);
            // ExecuteScalar gives null when no row matches and DBNull.Value when the matched
            // column is NULL. Both cases leave the empty-string default in place.
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Looks up one reason by id and returns its hr_leave_reason_name. It returns the empty
        /// string both when the id is absent and when the name is NULL, so callers cannot tell
        /// those two cases apart.
        /// </summary>
        public static string GetLeaveReason_Name(GARRERIAMain ftsmain, string leavereason_id)
        {
            string sql = "SELECT " + "\t" +
                " [hr_leave_reason_name] FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] = " + ftsmain.BuildParameterName("hr_leave_reason_id");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_leave_reason_id", DbType.String, leavereason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same lookup as GetLeaveReason_Name but returns hr_reason_type, the value that
        /// GetReason_ID and the GetID_ methods match against.
        /// </summary>
        public static string GetHrReason_Type(GARRERIAMain ftsmain, string leavereason_id)
        {
            string sql = "SELECT " + "\t" +
                " [hr_reason_type] FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] = " + ftsmain.BuildParameterName("hr_leave_reason_id");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_leave_reason_id", DbType.String, leavereason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads work_day_tmp for one reason id as text. A missing row and a NULL column both give
        /// the empty string.
        /// </summary>
        public static string GetList_Work_Day_Tmp(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = "SELECT " + "\t" +
                " [work_day_tmp] FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =" + ftsmain.BuildParameterName("hr_leave_reason_id");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_leave_reason_id", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns work_day from the database as text. The decimal is turned into a string by
        /// ToString, which follows the current culture, so 0.5 may come back as "0.5" or "0,5"; any
        /// caller that parses it must use the same culture.
        /// </summary>
        public static string GetList_Working_Day(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = "SELECT " + "\t" +
                " [work_day] FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =" + ftsmain.BuildParameterName("hr_leave_reason_id");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_leave_reason_id", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads a table the caller has already loaded instead of the database. When the table has
        /// exactly one key column, it uses Rows.Find, which matches against that key, the id column
        /// when the table came from LoadData. Otherwise it scans the rows and compares ids as
        /// strings.
        /// </summary>
        public static string GetList_Working_Day(DataTable dm_hr_leave_reason, string leave_reason_id)
        {
            if (dm_hr_leave_reason.PrimaryKey.Length == 1)
            {
                DataRow drAdmin = dm_hr_leave_reason.Rows.Find(leave_reason_id);
                if (drAdmin != null)
                {
                    // A NULL work_day cell converts to the empty string, because DBNull.ToString
                    // returns an empty string.
                    return drAdmin["work_day"].ToString();
                }
            }
            else
            {
                // Without a single key column, the scan is linear and returns the first
                // non-deleted row whose id equals leave_reason_id. The comparison is ordinal and
                // case-sensitive, so "al" does not match "AL".
                foreach (DataRow dr in dm_hr_leave_reason.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["hr_leave_reason_id"].ToString().Equals(leave_reason_id))
                        {
                            return dr["work_day"].ToString();
                        }
                    }
                }
            }
            // Also reached when Find returns null or the table has no rows.
            return string.Empty;
        }

        /// <summary>
        /// Returns the id of the reason typed Is_Work. It runs the same query as GetReason_ID with
        /// that constant, so only the first matching row counts.
        /// </summary>
        public static string GetID_ISWORKING(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [hr_leave_reason_id] FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Work);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Same query shape as GetID_ISWORKING, but returns short_name for the Is_Work reason
        /// instead of its id.
        /// </summary>
        public static string GetShortName_ISWORKING(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [short_name] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Work);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Runs the same query as GetReason_ID with Hr_Reason_Type.Is_Weekend as the type. It
        /// returns the empty string when no reason of that type exists.
        /// </summary>
        public static string GetID_ISWORKING_OFF(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [hr_leave_reason_id] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Weekend);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Runs the same query as GetReason_ID with Hr_Reason_Type.Is_Holiday; no match or a NULL
        /// id gives the empty string.
        /// </summary>
        public static string GetID_ISWORKING_HOLIDAY(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [hr_leave_reason_id] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Holiday);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Runs the same query as GetReason_ID with Hr_Reason_Type.Is_After_Hours as the type.
        /// </summary>
        public static string GetID_IS_AFTER_HOURS(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [hr_leave_reason_id] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_After_Hours);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Runs the same query as GetReason_ID with Hr_Reason_Type.Is_Before as the type.
        /// </summary>
        public static string GetID_IS_BEFORE(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [hr_leave_reason_id] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Before);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Runs the same query as GetReason_ID with Hr_Reason_Type.Is_Forget as the type.
        /// </summary>
        public static string GetID_IS_FORGET(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [hr_leave_reason_id] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Forget);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Runs the same query as GetReason_ID with Hr_Reason_Type.Is_Come as the type.
        /// </summary>
        public static string GetID_Is_Come(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string sql = "SELECT [hr_leave_reason_id] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Come);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    str = result.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Returns break_time for one reason id as a decimal. A stored 1.5 gives 1.5, while an
        /// absent id or a NULL column gives 0, so a stored zero cannot be told apart from a missing
        /// value.
        /// </summary>
        public static decimal Reason_Is_BreakTime(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = "SELECT [break_time] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =" + ftsmain.BuildParameterName("hr_leave_reason_id");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_leave_reason_id", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return Convert.ToDecimal(result);
                }
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Same as Reason_Is_BreakTime but reads break_time_tmp, with the same fallback to 0 for a
        /// missing row or a NULL column.
        /// </summary>
        public static decimal Reason_Is_BreakTime_Tmp(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = "SELECT [break_time_tmp] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =" + ftsmain.BuildParameterName("hr_leave_reason_id");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_leave_reason_id", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return Convert.ToDecimal(result);
                }
            }
            return decimal.Zero;
        }

        public static bool LEAVE_IS_LEAVE(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = Tool.InsertText("SELECT " + "\t" +
                " COUNT([hr_leave_reason_id]) FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =@ftsp1", "[" + ftsmain.GetTableName("Dm_Hr_Leave_Reason") + "]");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "ftsp1", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a second filter on hr_reason_type to the LEAVE_IS_LEAVE query. ftsp2 is bound to
        /// Hr_Reason_Type.Is_Work, alongside ftsp1 for the id.
        /// </summary>
        public static bool LEAVE_IS_WORKING(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = Tool.InsertText("SELECT " + "\t" +
                " COUNT([hr_leave_reason_id]) FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =@ftsp1 and " + "hr_reason_type =@ftsp2", "[" + ftsmain.GetTableName("Dm_Hr_Leave_Reason") + "]");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "ftsp1", DbType.String, leave_reason_id);
            ftsmain.DbMain.AddInParameter(command, "ftsp2", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Work);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// If a row has this id, is_priority '1' and a non-NULL break_time, BreakTime receives that
        /// value and the method returns true; a stored 0.75 sets BreakTime to 0.75. If no row
        /// matches or break_time is NULL, the result is false and BreakTime keeps the caller's
        /// value.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY(GARRERIAMain ftsmain, string leave_reason_id, ref decimal BreakTime)
        {
            string sql = Tool.InsertText("SELECT   break_time " + "\t" +
                " FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =@ftsp1 and " + "is_priority = '1'", "[" + ftsmain.GetTableName("Dm_Hr_Leave_Reason") + "]");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "ftsp1", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    BreakTime = Convert.ToDecimal(result);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the same count query shape as LEAVE_IS_LEAVE, with is_priority = '1' added to the
        /// filter; it has no value to hand back.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = Tool.InsertText("SELECT " + "\t" +
                " COUNT([hr_leave_reason_id]) FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =@ftsp1 and " + "\t" +
                "is_priority = '1'", "[" + ftsmain.GetTableName("Dm_Hr_Leave_Reason") + "]");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "ftsp1", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Narrows the LEAVE_IS_PRIORITY count further with is_override_shift = '1', so both flags
        /// are part of the filter.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = Tool.InsertText("SELECT " + "\t" +
                " COUNT([hr_leave_reason_id]) FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =@ftsp1 and " + "\t" +
                "is_priority = '1'" + "\t" +
                "and is_override_shift = '1'", "[" + ftsmain.GetTableName("Dm_Hr_Leave_Reason") + "]");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "ftsp1", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works on a table already in memory. It returns true if any non-deleted row has this id
        /// and both is_priority and is_override_shift convert to 1; a boolean cell converts true to
        /// 1 and false to 0. An empty id, a null table or an empty table gives false without
        /// scanning, while a null id throws at the Length check.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(DataTable dm_hr_leave_reason, string leave_reason_id)
        {
            try
            {
                if (leave_reason_id.Length > 0)
                {
                    if (dm_hr_leave_reason != null)
                    {
                        if (dm_hr_leave_reason.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dm_hr_leave_reason.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    if (dr["hr_leave_reason_id"].ToString().Equals(leave_reason_id))
                                    {
                                        // A null flag cell cannot be converted by Convert.ToInt16.
                                        // The resulting exception is not a GARRERIAException, so
                                        // the catch below does not take it.
                                        if (Convert.ToInt16(dr["is_priority"]) == 1)
                                        {
                                            if (Convert.ToInt16(dr["is_override_shift"]) == 1)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (GARRERIAException fPa)
            {
                throw fPa;
            }
        }

        /// <summary>
        /// Counts the rows with this id whose not_overtime is '1', using the same ftsp1 binding and
        /// table-name insertion as the other count queries.
        /// </summary>
        public static bool Leave_Is_Not_Overtime(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = Tool.InsertText("SELECT " + "\t" +
                " COUNT([hr_leave_reason_id]) FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =@ftsp1 and " + "\t" +
                "not_overtime = '1'", "[" + ftsmain.GetTableName("Dm_Hr_Leave_Reason") + "]");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "ftsp1", DbType.String, leave_reason_id);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the rows with this id whose hr_reason_type equals Hr_Reason_Type.Is_Unknow, which
        /// is bound as ftsp2.
        /// </summary>
        public static bool LEAVE_IS_UNKNOW(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string sql = Tool.InsertText("SELECT " + "\t" +
                " COUNT([hr_leave_reason_id]) FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_leave_reason_id] =@ftsp1 and " + "\t" +
                "hr_reason_type = @ftsp2", "[" + ftsmain.GetTableName("Dm_Hr_Leave_Reason") + "]");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "ftsp1", DbType.String, leave_reason_id);
            ftsmain.DbMain.AddInParameter(command, "ftsp2", DbType.String, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Unknow);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// General form of the fixed-type lookups: the caller passes the type, which is bound as
        /// hr_reason_type. It returns the first row's id, or the empty string when nothing matches
        /// or the id is NULL.
        /// </summary>
        public static string GetReason_ID(GARRERIAMain ftsmain, string hr_reason_type)
        {
            string sql = "SELECT [hr_leave_reason_id] FROM " + "\t" +
                " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, hr_reason_type);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Works on a table already in memory. It returns the id of the first non-deleted row, in
        /// Rows order, whose hr_reason_type string equals the argument ordinally; rows (AL, type 1)
        /// and (SL, type 1) searched with "1" give "AL". An empty type, a null table or an empty
        /// table gives the empty string, and a null type throws at the Length check.
        /// </summary>
        public static string GetReason_ID(DataTable dm_hr_leave_reason, string hr_reason_type)
        {
            try
            {
                if (hr_reason_type.Length > 0)
                {
                    if (dm_hr_leave_reason != null)
                    {
                        if (dm_hr_leave_reason.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dm_hr_leave_reason.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    if (dr["hr_reason_type"].ToString().Equals(hr_reason_type))
                                    {
                                        return dr["hr_leave_reason_id"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                return string.Empty;
            }
            catch (GARRERIAException fPa)
            {
                throw fPa;
            }
        }

        /// <summary>
        /// Returns short_name for the first reason of the given type from the database, or the
        /// empty string when none matches or the value is NULL.
        /// </summary>
        public static string GetReason_Short_Name(GARRERIAMain ftsmain, string hr_reason_type)
        {
            string sql = "SELECT [short_name] FROM " +
                "\t" + " [Dm_Hr_Leave_Reason] WHERE [hr_reason_type]=" + ftsmain.BuildParameterName("hr_reason_type");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "hr_reason_type", DbType.String, hr_reason_type);
            object result = ftsmain.DbMain.ExecuteScalar(command);
            if (result != null)
            {
                if (result != System.DBNull.Value)
                {
                    return result.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Follows the same rules as GetReason_ID over a DataTable but returns short_name. A NULL
        /// short_name comes back as the empty string, because DBNull converts to "".
        /// </summary>
        public static string GetReason_Short_Name(DataTable dm_hr_leave_reason, string hr_reason_type)
        {
            try
            {
                if (hr_reason_type.Length > 0)
                {
                    if (dm_hr_leave_reason != null)
                    {
                        if (dm_hr_leave_reason.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dm_hr_leave_reason.Rows)
                            {
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    if (dr["hr_reason_type"].ToString().Equals(hr_reason_type))
                                    {
                                        return dr["short_name"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                return string.Empty;
            }
            catch (GARRERIAException fPa)
            {
                throw fPa;
            }
        }

        /// <summary>
        /// Finds one reason by id in a loaded table and returns hour_before as a decimal. A stored
        /// 24 gives 24, and an absent id gives 0.
        /// </summary>
        public static decimal GetReason_Hour_Before(DataTable dm_hr_leave_reason, string reason_id)
        {
            try
            {
                // If the table does not have exactly one key column, this sets hr_leave_reason_id
                // as the key on the caller's own table, and that change stays after the call.
                // Setting it throws when ids repeat or are null; that exception is not a
                // GARRERIAException, so it is not caught here. A table keyed on a different single
                // column keeps that key, and Find then searches that column.
                if (dm_hr_leave_reason.PrimaryKey.Length != 1)
                {
                    dm_hr_leave_reason.PrimaryKey = new DataColumn[] { dm_hr_leave_reason.Columns["hr_leave_reason_id"] };
                }
                DataRow drAdmin = dm_hr_leave_reason.Rows.Find(reason_id);

                if (drAdmin != null)
                {
                    // A null hour_before cell cannot be converted to decimal. That exception is
                    // not a GARRERIAException, so it is not logged here and reaches the caller.
                    return Convert.ToDecimal(drAdmin["hour_before"]);
                }
            }
            catch (GARRERIAException fPa)
            {
                // A GARRERIAException is logged under DM_HR_LEAVE_RESON_ERR_1 and not rethrown, so
                // the method falls through to return 0.
                ExceptionManager.SaveLogError("DM_HR_LEAVE_RESON_ERR_1", fPa);
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Follows the same steps as GetReason_Hour_Before for the advence column and logs under
        /// DM_HR_LEAVE_RESON_ERR_2. A stored 2 gives 2, and a missing id gives 0.
        /// </summary>
        public static decimal GetReason_Advence(DataTable dm_hr_leave_reason, string reason_id)
        {
            try
            {
                if (dm_hr_leave_reason.PrimaryKey.Length != 1)
                {
                    dm_hr_leave_reason.PrimaryKey = new DataColumn[] { dm_hr_leave_reason.Columns["hr_leave_reason_id"] };
                }
                DataRow drAdmin = dm_hr_leave_reason.Rows.Find(reason_id);

                if (drAdmin != null)
                {
                    // A NULL advence cell fails conversion the same way hour_before does and
                    // passes through uncaught.
                    return Convert.ToDecimal(drAdmin["advence"]);
                }
            }
            catch (GARRERIAException fPa)
            {
                ExceptionManager.SaveLogError("DM_HR_LEAVE_RESON_ERR_2", fPa);
            }
            return decimal.Zero;
        }
    }
}
