/*
 * Wraps the HR.DM_HR_LEAVE_REASON table of leave reasons. An instance loads the reasons into a
 * shared DataSet keyed by REASON_ID, declares their columns, adds a reason-type lookup table and
 * checks IDs after the base rules run. Loading goes through LoadData, which calls LoadOtherDm at
 * its end, and every constructor calls LoadFields after any load. The static helpers each answer
 * one question about a reason, either with a parameterized scalar query against the database or by
 * scanning a DataTable the caller already holds. The database helpers turn a null or DBNull result
 * into an empty string, zero or false, so a missing reason and an empty column look the same to
 * the caller.
 */
namespace GARRERIA.IIBusiness.HR
{
    using System;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness.HR;
    using System.Collections.Generic;

    /// <summary>
    /// Every constructor hands the fixed schema-qualified name to ObjectBase, and the overload
    /// taking tablename passes that name as well; base.TableName is the table that LoadData fills
    /// and LoadFields describes.
    /// </summary>
    public class Dm_Hr_Leave_Reason : ObjectBase
    {
        /// <summary>
        /// Queries all reasons first and then builds the field list, so the instance holds rows as
        /// soon as it is constructed.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain) : base(ftsmain, "HR.DM_HR_LEAVE_REASON")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs and the table is left for the caller to fill, but the
        /// field list is still built; false behaves like the one-argument constructor.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR.DM_HR_LEAVE_REASON")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller without querying, so this constructor loads
        /// neither the rows nor the func_reason_type lookup.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "HR.DM_HR_LEAVE_REASON")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Same as the DataSet overload, with tablename passed to the base alongside the fixed
        /// schema name.
        /// </summary>
        public Dm_Hr_Leave_Reason(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "HR.DM_HR_LEAVE_REASON")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so a second call replaces the fields rather than
            // appending to them. REASON_ID is the only column passed true, the same column
            // LoadData makes the primary key, and the order follows the SELECT in LoadData.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REASON_ID", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REASON_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NOTE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HR_REASON_TYPE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REASON_SHORT_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OVERRIDE_SHIFT", DbType.String, false));
            // The flag columns from here on are typed Int16; the static helpers compare them with
            // 1, either in SQL or after Convert.ToInt16.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MUST_APPROVE", DbType.Int16, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_OVERTIME", DbType.Int16, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_COMP", DbType.Int16, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_PAID", DbType.Int16, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WORKING_DAY", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WORKING_DAY_TMP", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SELECT_OPTION", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEFAULT_VALUE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SELECTION", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT", DbType.String, false));
            // IS_CALCULATE_IN_ADVANCE is declared Decimal, which matches the decimal return of
            // GetReason_Advence.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IS_CALCULATE_IN_ADVANCE", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MAX_OF_BREAK_MINUTE", DbType.Decimal, false));
            // MIN_OF_STATUS_PERIOD is declared Int32 here, while GetReason_Hour_Before reads it
            // through Convert.ToDecimal.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MIN_OF_STATUS_PERIOD", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MAX_OF_STATUS_OT_PERIOD", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MIN_OF_BREAK_TIME", DbType.Decimal, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXP_YEAR", DbType.Int16, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PIC_FILE", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // The reason-type lookup loads at most once per DataSet: if a table named
            // func_reason_type is already present, nothing runs and a shared DataSet keeps its
            // existing copy. RefreshDm reloads it unconditionally.
            if (base.DataSet.Tables.IndexOf("func_reason_type") < 0)
            {
                // TableManager receives the command name, key column and label column and places
                // the result in the same DataSet under func_reason_type; the returned reference is
                // not used further.
                DataTable table = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "func_reason_type", "fn_get_list_reason_type", "column_value", "label_vn");
            }
        }

        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm there is no existence check, so the lookup is reloaded every time
            // this runs.
            DataTable table = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "func_reason_type", "fn_get_list_reason_type", "column_value", "label_vn");
        }

        public override void LoadData()
        {
            // The columns come in the same order as the field list, and ORDER BY REASON_ID puts
            // the rows in ID order.
            String str = "SELECT DM_HR_LEAVE_REASON.REASON_ID, DM_HR_LEAVE_REASON.REASON_NAME,DM_HR_LEAVE_REASON.NOTE, DM_HR_LEAVE_REASON.HR_REASON_TYPE, DM_HR_LEAVE_REASON.REASON_SHORT_NAME, DM_HR_LEAVE_REASON.OVERRIDE_SHIFT, DM_HR_LEAVE_REASON.MUST_APPROVE, DM_HR_LEAVE_REASON.IS_OVERTIME, DM_HR_LEAVE_REASON.IS_COMP, DM_HR_LEAVE_REASON.IS_PAID, DM_HR_LEAVE_REASON.WORKING_DAY, DM_HR_LEAVE_REASON.WORKING_DAY_TMP, DM_HR_LEAVE_REASON.SELECT_OPTION, DM_HR_LEAVE_REASON.DEFAULT_VALUE, DM_HR_LEAVE_REASON.SELECTION, DM_HR_LEAVE_REASON.UNIT, DM_HR_LEAVE_REASON.IS_CALCULATE_IN_ADVANCE, DM_HR_LEAVE_REASON.MAX_OF_BREAK_MINUTE, DM_HR_LEAVE_REASON.MIN_OF_STATUS_PERIOD, DM_HR_LEAVE_REASON.MAX_OF_STATUS_OT_PERIOD, DM_HR_LEAVE_REASON.MIN_OF_BREAK_TIME, DM_HR_LEAVE_REASON.EXP_YEAR, DM_HR_LEAVE_REASON.PIC_FILE FROM HR.DM_HR_LEAVE_REASON ORDER BY DM_HR_LEAVE_REASON.REASON_ID";
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // On a first load DataTable is still null, so clearing is skipped; on a reload the
            // cached rows are emptied before the query result is loaded under the same table name.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // The table reference is read back from the DataSet after the load, because the load
            // can create the table the first time it runs.
            base.DataTable = base.DataSet.Tables[base.TableName];
            // A single-column key on REASON_ID lets Rows.Find work, and
            // GetList_Working_Day(DataTable) takes that path when it sees exactly one key column.
            base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns["REASON_ID"] };
            // Runs last, after the main rows are in, so the lookup goes into the same DataSet.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Left empty, so this class applies no role-based restriction of its own.
        /// </summary>
        public override void SetRole()
        {
        }

        /// <summary>
        /// The base rules run first; then every row that is not deleted must have an ID free of
        /// spaces, slashes, dots and ampersands, or a GARRERIAException is thrown.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // count tracks the row position and is incremented for deleted rows too, so it equals
            // the index in Rows passed to the exception; for example, if row 0 is deleted and row
            // 1 has ID "A B", the error reports row 1.
            int count = 0;
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Only these characters are rejected: an ID such as "AB-01" or "AB_01" passes,
                    // and so does an empty ID as far as this check goes.
                    if ((((row[base.IdField].ToString().Contains(" ") || row[base.IdField].ToString().Contains("/")) || row[base.IdField].ToString().Contains(".")) || row[base.IdField].ToString().Contains("&")) || row[base.IdField].ToString().Contains("&"))
                    {
                        // The message text is looked up through the resource manager under
                        // BRK10002, and the table, field and row index go with it so the row can
                        // be located.
                        throw new GARRERIAException(null, base.GARRERIAMain.ResourceManager.GetLocalizedText("BRK10002", "The ID must not contain special characters"), base.TableName, base.IdField, count);
                    }
                }
                count++;
            }
        }

        /// <summary>
        /// Returns the IDs of reasons whose OVERRIDE_SHIFT is 'IGNORE' as one comma-separated
        /// string in ID order, for example "A1,B2,C3"; with no such reasons the result is the empty
        /// string.
        /// </summary>
        public static string List_Reason_Is_Leave(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE OVERRIDE_SHIFT = 'IGNORE' ORDER BY DM_HR_LEAVE_REASON.REASON_ID";
            DbCommand sqlStringCommand = ftsmain.DbMain.GetSqlStringCommand(query);
            foreach (DataRow row in ftsmain.DbMain.LoadDataTable(sqlStringCommand, "DM_HR_LEAVE_REASON").Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // The first ID goes in without a comma and each later one is added after a
                    // comma.
                    if (str == string.Empty)
                    {
                        str = row["REASON_ID"].ToString();
                    }
                    else
                    {
                        str = str + "," + row["REASON_ID"].ToString();
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Looks up the reason whose HR_REASON_TYPE equals Hr_Reason_Type.Is_Unknow. The query has
        /// no ORDER BY, so if several reasons share that type the scalar result is whichever row
        /// the database returns first.
        /// </summary>
        public static string GetUnknowReason(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Unknow);
            // A null or DBNull result leaves the empty string in str.
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    str = objA.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the name of one reason, or the empty string when the scalar result is null or
        /// DBNull; the ID goes in as a parameter named through BuildParameterName and is not
        /// spliced into the SQL.
        /// </summary>
        public static string GetLeaveReason_Name(GARRERIAMain ftsmain, string leavereason_id)
        {
            string query = "SELECT REASON_NAME FROM HR.DM_HR_LEAVE_REASON WHERE REASON_ID = " + ftsmain.BuildParameterName("REASON_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leavereason_id);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    return objA.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Same pattern as GetLeaveReason_Name but for HR_REASON_TYPE, so the result can be
        /// compared with the Hr_Reason_Type values that the helpers below pass in.
        /// </summary>
        public static string GetHrReason_Type(GARRERIAMain ftsmain, string leavereason_id)
        {
            string query = "SELECT HR_REASON_TYPE FROM HR.DM_HR_LEAVE_REASON WHERE REASON_ID = " + ftsmain.BuildParameterName("REASON_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leavereason_id);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    return objA.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns WORKING_DAY_TMP as text through the value's ToString, or the empty string when
        /// nothing usable comes back; callers parse the number themselves.
        /// </summary>
        public static string GetList_Work_Day_Tmp(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.WORKING_DAY_TMP FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object workingDayTmp = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((workingDayTmp != null) && (workingDayTmp != DBNull.Value))
            {
                return workingDayTmp.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Database form of the WORKING_DAY lookup; the DataTable overload below answers the same
        /// question from rows already in memory.
        /// </summary>
        public static string GetList_Working_Day(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.WORKING_DAY FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object workingDay = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((workingDay != null) && (workingDay != DBNull.Value))
            {
                return workingDay.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads WORKING_DAY from a loaded table. A table filled by LoadData has one key column, so
        /// Rows.Find on REASON_ID is used; otherwise the rows are scanned in order and deleted ones
        /// are skipped. A NULL WORKING_DAY yields the empty string through DBNull's ToString, the
        /// same result as a missing reason.
        /// </summary>
        public static string GetList_Working_Day(DataTable dm_hr_leave_reason, string leave_reason_id)
        {
            if (dm_hr_leave_reason.PrimaryKey.Length == 1)
            {
                DataRow row = dm_hr_leave_reason.Rows.Find(leave_reason_id);
                if (row != null)
                {
                    return row["WORKING_DAY"].ToString();
                }
            }
            else
            {
                // The scan compares the REASON_ID text with ordinal equality, so case and trailing
                // spaces must match exactly.
                foreach (DataRow reasonRow in dm_hr_leave_reason.Rows)
                {
                    if ((reasonRow.RowState != DataRowState.Deleted) && (reasonRow["REASON_ID"].ToString() == leave_reason_id))
                    {
                        return reasonRow["WORKING_DAY"].ToString();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds the ID of the reason of type Is_Work; GetShortName_ISWORKING reads the short name
        /// with the same filter.
        /// </summary>
        public static string GetID_ISWORKING(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Work);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    str = objA.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Same filter as GetID_ISWORKING but returns REASON_SHORT_NAME, or the empty string on a
        /// null or DBNull result.
        /// </summary>
        public static string GetShortName_ISWORKING(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_SHORT_NAME FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Work);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    str = objA.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Lookup for type Is_Weekend; null and DBNull are tested in one condition, which gives the
        /// same result as the nested checks in the other helpers.
        /// </summary>
        public static string GetID_ISWORKING_OFF(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Weekend);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((objA != null) && (objA != DBNull.Value))
            {
                str = objA.ToString();
            }
            return str;
        }

        /// <summary>
        /// Lookup for type Is_Holiday; the empty string comes back when the query yields null or
        /// DBNull.
        /// </summary>
        public static string GetID_ISWORKING_HOLIDAY(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Holiday);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((objA != null) && (objA != DBNull.Value))
            {
                str = objA.ToString();
            }
            return str;
        }

        /// <summary>
        /// Lookup for type Is_After_Hours; it returns a single ID even if several reasons share the
        /// type.
        /// </summary>
        public static string GetID_IS_AFTER_HOURS(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_After_Hours);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((objA != null) && (objA != DBNull.Value))
            {
                str = objA.ToString();
            }
            return str;
        }

        /// <summary>
        /// Lookup for type Is_Before, with the same empty-string result when nothing usable comes
        /// back.
        /// </summary>
        public static string GetID_IS_BEFORE(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Before);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    str = objA.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Lookup for type Is_Forget, following the same scalar pattern.
        /// </summary>
        public static string GetID_IS_FORGET(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Forget);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    str = objA.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Lookup for type Is_Come, following the same scalar pattern.
        /// </summary>
        public static string GetID_Is_Come(GARRERIAMain ftsmain)
        {
            string str = string.Empty;
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Come);
            object objA = ftsmain.DbMain.ExecuteScalar(cmd);
            if (objA != null)
            {
                if (objA != DBNull.Value)
                {
                    str = objA.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Returns MAX_OF_BREAK_MINUTE for a reason; 0 comes back both when the reason is not found
        /// and when the column is NULL, so a zero result cannot tell these cases apart.
        /// </summary>
        public static decimal Reason_Is_BreakTime(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.MAX_OF_BREAK_MINUTE FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object maxBreakMinute = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((maxBreakMinute != null) && (maxBreakMinute != DBNull.Value))
            {
                return Convert.ToDecimal(maxBreakMinute);
            }
            return 0M;
        }

        /// <summary>
        /// Same as Reason_Is_BreakTime but reads MIN_OF_BREAK_TIME, again with 0 for a missing
        /// reason or a NULL value.
        /// </summary>
        public static decimal Reason_Is_BreakTime_Tmp(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.MIN_OF_BREAK_TIME FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object minBreakTime = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((minBreakTime != null) && (minBreakTime != DBNull.Value))
            {
                return Convert.ToDecimal(minBreakTime);
            }
            return 0M;
        }

        /// <summary>
        /// True only when the reason exists and IS_PAID is 1; because that filter sits in the WHERE
        /// clause, the selected value is 1 whenever a row matches.
        /// </summary>
        public static bool LEAVE_IS_LEAVE(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.IS_PAID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID") + " AND DM_HR_LEAVE_REASON.IS_PAID = 1";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object isPaid = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((isPaid != null) && (isPaid != DBNull.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the reason has type Is_Work. The column read is OVERRIDE_SHIFT, so a matching
        /// reason whose OVERRIDE_SHIFT is NULL still yields DBNull and returns false.
        /// </summary>
        public static bool LEAVE_IS_WORKING(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.OVERRIDE_SHIFT FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID") + " AND DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Work);
            object overrideShift = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((overrideShift != null) && (overrideShift != DBNull.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the reason's OVERRIDE_SHIFT is 'PRIORITY' and MAX_OF_BREAK_MINUTE is not NULL,
        /// and then BreakTime receives that value, for example 30 for a stored 30. On false,
        /// BreakTime keeps whatever the caller passed in; this includes a PRIORITY reason whose
        /// minute column is NULL.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY(GARRERIAMain ftsmain, string leave_reason_id, ref decimal BreakTime)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.MAX_OF_BREAK_MINUTE FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID") + " AND DM_HR_LEAVE_REASON.OVERRIDE_SHIFT = 'PRIORITY' ";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object maxBreakMinute = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((maxBreakMinute != null) && (maxBreakMinute != DBNull.Value))
            {
                BreakTime = Convert.ToDecimal(maxBreakMinute);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Here the selected column is OVERRIDE_SHIFT itself, which equals 'PRIORITY' whenever a
        /// row matches, so this overload depends only on that flag and not on MAX_OF_BREAK_MINUTE.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.OVERRIDE_SHIFT FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID") + " AND DM_HR_LEAVE_REASON.OVERRIDE_SHIFT = 'PRIORITY' ";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object overrideShift = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((overrideShift != null) && (overrideShift != DBNull.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds IS_OVERTIME = 1 to the PRIORITY filter; the DataTable overload below applies the
        /// same two tests in memory.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.OVERRIDE_SHIFT FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID") + " AND DM_HR_LEAVE_REASON.OVERRIDE_SHIFT = 'PRIORITY' AND DM_HR_LEAVE_REASON.IS_OVERTIME = 1";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object overrideShift = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((overrideShift != null) && (overrideShift != DBNull.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the flags against a loaded table instead of the database. OVERRIDE_SHIFT must be
        /// 'PRIORITY' and IS_OVERTIME must convert to the number 1; an IS_OVERTIME value that
        /// Convert.ToInt16 cannot parse throws a FormatException, which is not a GARRERIAException
        /// and so passes through the catch.
        /// </summary>
        public static bool LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(DataTable dm_hr_leave_reason, string leave_reason_id)
        {
            try
            {
                // leave_reason_id must not be null, because Length is read before anything else;
                // an empty ID returns false.
                if (leave_reason_id.Length > 0)
                {
                    // The scan runs only when the table has more than one row; a null table, or a
                    // table with zero or one row, gives false.
                    if (((dm_hr_leave_reason != null) && (dm_hr_leave_reason.Rows.Count > 1)) && (dm_hr_leave_reason.Rows.Count > 1))
                    {
                        foreach (DataRow row in dm_hr_leave_reason.Rows)
                        {
                            if ((row.RowState != DataRowState.Deleted) && (row["REASON_ID"].ToString() == leave_reason_id))
                            {
                                // The comparison is ordinal and exact, so 'priority' in lower case
                                // does not match.
                                if (row["OVERRIDE_SHIFT"].ToString() == "PRIORITY")
                                {
                                    if (Convert.ToInt16(row["IS_OVERTIME"]) == 1)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (GARRERIAException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Filters on IS_COMP = 1 but selects IS_PAID, so the result is true only when IS_COMP is 1
        /// and IS_PAID is not NULL; an IS_PAID of 0 still gives true.
        /// </summary>
        public static bool Leave_Is_Not_Overtime(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.IS_PAID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID") + " AND DM_HR_LEAVE_REASON.IS_COMP = 1";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            object isPaid = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((isPaid != null) && (isPaid != DBNull.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same shape as LEAVE_IS_WORKING but with type Is_Unknow: a NULL OVERRIDE_SHIFT makes the
        /// result false even when the type matches.
        /// </summary>
        public static bool LEAVE_IS_UNKNOW(GARRERIAMain ftsmain, string leave_reason_id)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.OVERRIDE_SHIFT FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.REASON_ID = " + ftsmain.BuildParameterName("REASON_ID") + " AND DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "REASON_ID", DbType.String, leave_reason_id);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, Hr_Reason_Type.Is_Unknow);
            object overrideShift = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((overrideShift != null) && (overrideShift != DBNull.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// General form of the per-type lookups: the caller passes the type string, for example
        /// Hr_Reason_Type.Is_Holiday, and gets that reason's ID or the empty string.
        /// </summary>
        public static string GetReason_ID(GARRERIAMain ftsmain, string hr_reason_type)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_ID FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, hr_reason_type);
            object reasonId = ftsmain.DbMain.ExecuteScalar(cmd);
            if ((reasonId != null) && (reasonId != DBNull.Value))
            {
                return reasonId.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// In-memory form: returns the REASON_ID of the first non-deleted row, in table order,
        /// whose HR_REASON_TYPE text equals hr_reason_type. hr_reason_type must not be null; an
        /// empty type, a null table, or a table of one row or fewer gives the empty string.
        /// </summary>
        public static string GetReason_ID(DataTable dm_hr_leave_reason, string hr_reason_type)
        {
            try
            {
                if (hr_reason_type.Length > 0)
                {
                    if (((dm_hr_leave_reason != null) && (dm_hr_leave_reason.Rows.Count > 1)) && (dm_hr_leave_reason.Rows.Count > 1))
                    {
                        foreach (DataRow row in dm_hr_leave_reason.Rows)
                        {
                            if ((row.RowState != DataRowState.Deleted) && (row["HR_REASON_TYPE"].ToString() == hr_reason_type))
                            {
                                return row["REASON_ID"].ToString();
                            }
                        }
                    }
                }
                return string.Empty;
            }
            catch (GARRERIAException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Short name of the reason with the given type, read from the database; the DataTable
        /// overload below does the same on loaded rows.
        /// </summary>
        public static string GetReason_Short_Name(GARRERIAMain ftsmain, string hr_reason_type)
        {
            string query = "SELECT DM_HR_LEAVE_REASON.REASON_SHORT_NAME FROM HR.DM_HR_LEAVE_REASON WHERE DM_HR_LEAVE_REASON.HR_REASON_TYPE = " + ftsmain.BuildParameterName("HR_REASON_TYPE");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "HR_REASON_TYPE", DbType.String, hr_reason_type);
            object reasonShortName = ftsmain.DbMain.ExecuteScalar(cmd);
            if (reasonShortName != null)
            {
                if (reasonShortName != DBNull.Value)
                {
                    return reasonShortName.ToString();
                }
            }
            return string.Empty;
        }

        public static string GetReason_Short_Name(DataTable dm_hr_leave_reason, string hr_reason_type)
        {
            try
            {
                // The null-table test is folded into this first condition, with the same outcome
                // as the other overloads: a null type throws on Length, and an empty type or a
                // null table gives the empty string.
                if ((hr_reason_type.Length > 0) && (dm_hr_leave_reason != null))
                {
                    if ((dm_hr_leave_reason.Rows.Count > 1))
                    {
                        foreach (DataRow row in dm_hr_leave_reason.Rows)
                        {
                            if ((row.RowState != DataRowState.Deleted) && (row["HR_REASON_TYPE"].ToString() == hr_reason_type))
                            {
                                // Returns REASON_SHORT_NAME of the first matching row; a NULL
                                // short name also comes back as the empty string through DBNull's
                                // ToString.
                                return row["REASON_SHORT_NAME"].ToString();
                            }
                        }
                    }
                }
                return string.Empty;
            }
            catch (GARRERIAException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns MIN_OF_STATUS_PERIOD of the first non-deleted row with this REASON_ID, converted
        /// to decimal, or 0 when nothing matches. A NULL value in the matching row makes
        /// Convert.ToDecimal throw InvalidCastException instead of returning 0.
        /// </summary>
        public static decimal GetReason_Hour_Before(DataTable dm_hr_leave_reason, string reason_id)
        {
            try
            {
                if (reason_id.Length > 0)
                {
                    if (((dm_hr_leave_reason != null) && (dm_hr_leave_reason.Rows.Count > 1)) && (dm_hr_leave_reason.Rows.Count > 1))
                    {
                        foreach (DataRow row in dm_hr_leave_reason.Rows)
                        {
                            if ((row.RowState != DataRowState.Deleted) && (row["REASON_ID"].ToString() == reason_id))
                            {
                                return Convert.ToDecimal(row["MIN_OF_STATUS_PERIOD"]);
                            }
                        }
                    }
                }
                return 0M;
            }
            catch (GARRERIAException exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same search as GetReason_Hour_Before but returns IS_CALCULATE_IN_ADVANCE, for example 1
        /// for a stored 1 and 0 when the reason is missing; a NULL in the matching row throws
        /// during the conversion.
        /// </summary>
        public static decimal GetReason_Advence(DataTable dm_hr_leave_reason, string reason_id)
        {
            try
            {
                if (reason_id.Length > 0)
                {
                    if (((dm_hr_leave_reason != null) && (dm_hr_leave_reason.Rows.Count > 1)) && (dm_hr_leave_reason.Rows.Count > 1))
                    {
                        foreach (DataRow row in dm_hr_leave_reason.Rows)
                        {
                            if ((row.RowState != DataRowState.Deleted) && (row["REASON_ID"].ToString() == reason_id))
                            {
                                return Convert.ToDecimal(row["IS_CALCULATE_IN_ADVANCE"]);
                            }
                        }
                    }
                }
                return 0M;
            }
            catch (GARRERIAException exception)
            {
                throw exception;
            }
        }
    }
}
