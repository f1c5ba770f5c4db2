/*
 * Reads and maintains leave reasons held in the DM_HR_LEAVE_REASON table, both as an editable data
 * object built on ObjectBase and through static lookups against the same table. Constructors
 * decide whether to query the table now (LoadData) or to wrap a DataSet the caller already has,
 * and every constructor then calls LoadFields to describe the columns. LoadData fills the shared
 * DataTable and then calls LoadOtherDm, which adds the salary-type and workday lookup tables to
 * the same DataSet. The static helpers take a GARRERIAMain, run their own query through its DbMain
 * and touch no instance state. Most of them return an empty string, 0 or false when no row or only
 * a null value comes back.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Leave_Reason : ObjectBase
    {
        /// <summary>
        /// Loads every leave reason row at once and then builds the field list, so the object is
        /// ready for editing as soon as it is constructed.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HR_LEAVE_REASON")
        {
            LoadData();
            LoadFields();
        }
    

        /// <summary>
        /// With isempty true, no query runs and the table is not filled, but the field list is
        /// still built so the object can describe its columns; passing false behaves like the
        /// one-argument constructor.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_HR_LEAVE_REASON")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }


        /// <summary>
        /// Wraps a DataSet the caller supplies instead of querying, so LoadData and the lookup
        /// tables are skipped; only the field metadata is set up here.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_HR_LEAVE_REASON")
        {
            LoadFields();
        }
        /// <summary>
        /// Hands both tablename and the fixed table name to the base constructor; which name
        /// TableName ends up holding is settled in ObjectBase, and LoadFields uses that value.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_HR_LEAVE_REASON")
        {
            LoadFields();
        }


        /// <summary>
        /// Replaces FieldCollection on every call instead of appending, so calling it again does
        /// not register duplicate fields. The boolean passed to GetFieldInfo is true only for
        /// LEAVE_REASON_ID and false for every other column.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Uses TableName instead of a literal, so fields are registered under whatever name
            // the base constructor assigned.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_REASON_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_REASON_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHORT_NAME"      , DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_TYPE_ID"  , DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_REASON_TYPE"  , DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_REASON_COLOR", DbType.String, false));
            // The IS_* flag columns are declared Int16, and the static helpers test them with "=
            // 1" in SQL, so 0, NULL or any value other than 1 counts as not set.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_LEAVE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PRIORITY", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_NOT_OVERTIME", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_OVERRIDE_SHIFT", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_NOTICE", DbType.Int16, false));
            // BREAK_TIME and BREAK_TIME_TMP are decimals, and Reason_Is_BreakTime and
            // Reason_Is_BreakTime_Tmp read them back through Convert.ToDecimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BREAK_TIME", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BREAK_TIME_TMP", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_WORK_DAY_TMP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_UNKNOW", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_WORK", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_AFTER_HOURS", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_BEFORE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_FORGET", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_COME", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_WORK_OFF", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_WORK_HOLIDAY", DbType.Int16, false));

            // DATETIME_IN and DATETIME_OUT are the values GetInfo_PRIORITY returns through its out
            // parameters.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATETIME_IN", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATETIME_OUT"     , DbType.Date  , false));
        }


        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already contain it, so repeated
        /// calls (for example, a second LoadData) leave existing lookup rows as they are; RefreshDm
        /// is the variant that always reloads.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_SALARY_TYPE") < 0)
            {
                // Salary types are loaded through the localized loader with the two listed columns
                // and the always-true filter "1=1", so all rows are included.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SALARY_TYPE", "SALARY_TYPE_ID,SALARY_TYPE_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_HRM_WORKDAY") < 0)
            {
                // The workday lookup is loaded with an explicit command so its rows arrive sorted
                // by ORDER_NUM.
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_HRM_WORKDAY", "WORKDAY_ID,WORKDAY_NAME", "1=1", "select * from DM_HRM_WORKDAY ORDER BY ORDER_NUM ");
            }
        }


        /// <summary>
        /// Adds no defaults of its own; the row comes entirely from ObjectBase.AddNew.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();

            return newRow;
        }

        /// <summary>
        /// Reloads both lookup tables without checking whether they are already present, unlike
        /// LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SALARY_TYPE", "SALARY_TYPE_ID,SALARY_TYPE_NAME", "1=1");
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_HRM_WORKDAY", "WORKDAY_ID,WORKDAY_NAME", "1=1", "select * from DM_HRM_WORKDAY ORDER BY ORDER_NUM ");
        }

        /// <summary>
        /// Fetches every row of the table, with no filter, into the shared DataSet under TableName.
        /// </summary>
        public override void LoadData()
        {
            String SQL = "SELECT * FROM DM_HR_LEAVE_REASON ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // Clears existing rows first so a reload does not add the same rows a second time; the
            // null check covers the first load, when no table exists yet.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Takes the table back from the DataSet because the first LoadDataSet call is what
            // creates it.
            DataTable = DataSet.Tables[TableName];

            // Lookups are loaded after the main table, and only the ones still missing are added.
            LoadOtherDm();
        }

        /// <summary>
        /// Ties this object to the DM_HR_LEAVE_REASON function entry, which the base class
        /// presumably uses for permissions.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_LEAVE_REASON;
        }


        /// <summary>
        /// Returns the id of a reason flagged IS_UNKNOW, or an empty string when none is flagged.
        /// TOP 1 has no ORDER BY, so if several rows are flagged, which one is returned depends on
        /// the database.
        /// </summary>
        public static string GetUnknowReason(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_UNKNOW=1";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Joins the ids of all reasons with IS_LEAVE = 1 into one comma-separated string, for
        /// example ids A, B and C give "A,B,C". No matching rows give an empty string, and the ids
        /// are not quoted.
        /// </summary>
        public static string List_Reason_Is_Leave(GARRERIAMain ftsmain)
        {
            string list_reason_id = string.Empty;
            String SQL = "select LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_LEAVE = 1";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            // The second argument only names the returned DataTable; the query itself still
            // filters on IS_LEAVE.
            DataTable dtbl_Reason_Is_Leave = ftsmain.DbMain.LoadDataTable(dbCommand, "IS_NOT_OVERTIME");

            foreach (DataRow dr in dtbl_Reason_Is_Leave.Rows)
            {
                // Rows whose state is Deleted are skipped, and every other row is included.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The first id is written without a leading comma, and each later id is added
                    // after one.
                    if (list_reason_id==string.Empty )
                    {
                        list_reason_id = dr["LEAVE_REASON_ID"].ToString();
                    }
                    else
                    {
                        list_reason_id = list_reason_id + "," + dr["LEAVE_REASON_ID"].ToString();
                    }
                }
            }
            return list_reason_id;
        }

        /// <summary>
        /// Looks up the name for one id. An unknown id or a NULL name both return an empty string.
        /// </summary>
        public static string GetLeaveReason_Name(GARRERIAMain ftsmain, string leavereason_id)
        {
            string leave_reason_name = string.Empty;

            // BuildParameterName produces the provider's placeholder, and the name given to
            // AddInParameter below must match it for the value to bind.
            String SQL = "select LEAVE_REASON_NAME from DM_HR_LEAVE_REASON where LEAVE_REASON_ID=" + ftsmain.BuildParameterName("LEAVE_REASON_ID");

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leavereason_id);

            object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return object_Value.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Same pattern as GetUnknowReason but for the IS_WORK flag: the first matching id comes
        /// back, or an empty string when none matches.
        /// </summary>
        public static string GetID_ISWORKING(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_WORK=1";
            
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Returns an id flagged IS_AFTER_HOURS, or an empty string when none is flagged; with
        /// several flagged rows the choice is up to the database.
        /// </summary>
        public static string GetID_IS_AFTER_HOURS(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_AFTER_HOURS=1";
            
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Returns an id flagged IS_BEFORE, or an empty string when none is flagged.
        /// </summary>
        public static string GetID_IS_BEFORE(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_BEFORE=1";
    
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Returns an id flagged IS_FORGET, or an empty string when none is flagged.
        /// </summary>
        public static string GetID_IS_FORGET(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_FORGET=1";
        
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Returns an id flagged IS_COME, or an empty string when none is flagged.
        /// </summary>
        public static string GetID_Is_Come(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_COME=1";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Returns an id flagged IS_WORK_OFF, or an empty string when none is flagged.
        /// </summary>
        public static string GetID_ISWORKING_OFF(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_WORK_OFF=1";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Returns an id flagged IS_WORK_HOLIDAY, or an empty string when none is flagged.
        /// </summary>
        public static string GetID_ISWORKING_HOLIDAY(GARRERIAMain ftsmain)
        {
            string reason_id = string.Empty;
            String SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where IS_WORK_HOLIDAY=1";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                reason_id = object_Value.ToString();
            }
            return reason_id;
        }

        /// <summary>
        /// Returns BREAK_TIME for the given reason. An unknown id and a NULL value both return 0,
        /// so callers cannot tell those cases apart from a stored zero.
        /// </summary>
        public static decimal Reason_Is_BreakTime(GARRERIAMain ftsmain, string leave_reason_id)
        {
            String SQL = string.Empty;
            SQL = "select BREAK_TIME from DM_HR_LEAVE_REASON where LEAVE_REASON_ID = " + ftsmain.BuildParameterName("LEAVE_REASON_ID");

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                // Convert.ToDecimal accepts whatever numeric type the provider returns for the
                // column.
                return Convert.ToDecimal(object_Value);
            }
            return 0;
        }

        /// <summary>
        /// Same as Reason_Is_BreakTime but reads BREAK_TIME_TMP, with 0 for a missing row or a NULL
        /// value.
        /// </summary>
        public static decimal Reason_Is_BreakTime_Tmp(GARRERIAMain ftsmain, string leave_reason_id)
        {
            String SQL = string.Empty;
            SQL = "select BREAK_TIME_TMP from DM_HR_LEAVE_REASON where LEAVE_REASON_ID = " + ftsmain.BuildParameterName("LEAVE_REASON_ID");

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return Convert.ToDecimal(object_Value);
            }
            return 0;
        }

        /// <summary>
        /// Returns LIST_WORK_DAY_TMP exactly as stored, with no parsing, or an empty string when
        /// the row is missing or the value is NULL.
        /// </summary>
        public static string GetList_Work_Day_Tmp(GARRERIAMain ftsmain, string leave_reason_id)
        {
            String SQL = string.Empty;
            SQL = "select LIST_WORK_DAY_TMP from DM_HR_LEAVE_REASON where LEAVE_REASON_ID = " + ftsmain.BuildParameterName("LEAVE_REASON_ID");

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return object_Value.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true only when a row with this id exists and has IS_PRIORITY = 1; an unknown id
        /// returns false, the same as an unflagged one.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string leave_id = string.Empty;
            String SQL = string.Empty;
            SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where LEAVE_REASON_ID=" + ftsmain.BuildParameterName("LEAVE_REASON_ID") + " and IS_PRIORITY=1";
            
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the row has both IS_PRIORITY = 1 and IS_OVERRIDE_SHIFT = 1; if
        /// either flag is anything other than 1, the result is false.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string leave_id = string.Empty;
            String SQL = string.Empty;
            SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON  where LEAVE_REASON_ID= " + ftsmain.BuildParameterName("LEAVE_REASON_ID") + " and IS_PRIORITY = 1 and IS_OVERRIDE_SHIFT = 1 ";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the row exists and has IS_NOT_OVERTIME = 1.
        /// </summary>
        public static bool Leave_Is_Not_Overtime(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string leave_id = string.Empty;
            String SQL = string.Empty;
            SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where LEAVE_REASON_ID = " + ftsmain.BuildParameterName("LEAVE_REASON_ID") + " and IS_NOT_OVERTIME = 1";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the row exists and has IS_LEAVE = 1; this is the per-id form of
        /// the test List_Reason_Is_Leave applies to the whole table.
        /// </summary>
        public static bool LEAVE_IS_LEAVE(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string leave_id = string.Empty;
            String SQL = string.Empty;
            SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where LEAVE_REASON_ID = " + ftsmain.BuildParameterName("LEAVE_REASON_ID") + " and IS_LEAVE=1 ";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true only when the row exists and has IS_NOTICE = 1.
        /// </summary>
        public static bool LEAVE_IS_NOTICE(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string leave_id = string.Empty;
            String SQL = string.Empty;
            SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where LEAVE_REASON_ID=" + ftsmain.BuildParameterName("LEAVE_REASON_ID") + " and IS_NOTICE=1";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the row exists and has IS_UNKNOW = 1; this is the per-id form of
        /// the test GetUnknowReason uses.
        /// </summary>
        public static bool LEAVE_IS_UNKNOW(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string leave_id = string.Empty;
            String SQL = string.Empty;
            SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where LEAVE_REASON_ID = " + ftsmain.BuildParameterName("LEAVE_REASON_ID") + " and IS_UNKNOW=1 ";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the row exists and has IS_WORK = 1; this is the per-id form of
        /// the test GetID_ISWORKING uses.
        /// </summary>
        public static bool LEAVE_IS_WORKING(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string leave_id = string.Empty;
            String SQL = string.Empty;
            SQL = "select TOP 1 LEAVE_REASON_ID from DM_HR_LEAVE_REASON where LEAVE_REASON_ID = " + ftsmain.BuildParameterName("LEAVE_REASON_ID") + " and IS_WORK = 1 ";

            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            Object object_Value = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (object_Value != null && object_Value != DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The out values are set to the current time and false before querying, so they are always
        /// assigned. The method returns true and replaces them with the row's values when the id
        /// exists, and returns false otherwise.
        /// </summary>
        public static bool GetInfo_PRIORITY(GARRERIAMain ftsmain, string leave_reason_id, out DateTime time_in, out DateTime time_out, out bool is_priority)
        {
            time_in = DateTime.Now;
            time_out = DateTime.Now;
            is_priority = false;
            String SQL = string.Empty;
            SQL = "select * from DM_HR_LEAVE_REASON where LEAVE_REASON_ID= " + ftsmain.BuildParameterName("LEAVE_REASON_ID");
           
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(SQL);
            ftsmain.DbMain.AddInParameter(dbCommand, "LEAVE_REASON_ID", DbType.String, leave_reason_id);
            DataTable dtbl_leave_reason = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_HR_LEAVE_REASON");
            // Only the first row is read; any further rows with the same id are ignored.
            if (dtbl_leave_reason.Rows.Count > 0)
            {
                time_in = Convert.ToDateTime(dtbl_leave_reason.Rows[0]["DATETIME_IN"]);
                time_out = Convert.ToDateTime(dtbl_leave_reason.Rows[0]["DATETIME_OUT"]);
                // Convert.ToBoolean turns the Int16 flag into true for any nonzero value, for
                // example 1 gives true and 0 gives false.
                is_priority = Convert.ToBoolean(dtbl_leave_reason.Rows[0]["IS_PRIORITY"]);
                return true;
            }
            return false;
        }
    }
}
