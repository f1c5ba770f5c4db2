/*
 * Supplies overtime-type codes with localized labels for pick lists, and a data object over the
 * Hr_Over_Time_Config table. Loading the table reads every config row, keys it by ID, loads
 * Hr_Work_Time_Sheet through the table manager, and adds a config row for each sheet ID the config
 * lacks. Static helpers find the config ID for an overtime type on a working day, either by
 * querying the database or by scanning a table already in memory. Another helper runs a caller's
 * SQL and keeps the result only if it can be keyed by ID and Sort and its third column is numeric;
 * failures come back as a language key in the error string.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Overtime_Type
    {
        public Hr_Overtime_Type() { }
        /// <summary>
        /// The codes are mutable public static fields. GetID_OT_NT and GetID_OT_Night_NT compare OT
        /// and OT_Night with the Overtime_Type column.
        /// </summary>
        public static string WT = @"WT";
        public static string Night = @"Night";
        public static string OT= "OT";
        public static string OT_Night = @"OT_Night";
        public static string Off = @"OFF";

        /// <summary>
        /// Each item pairs a code with text fetched under the key "Hr_Overtime_Type_&lt;code&gt;",
        /// for example "Hr_Overtime_Type_OT", with an English phrase passed alongside. A new list
        /// is built on each call.
        /// </summary>
        public static List<ItemCombobox> GetResultOvertimeType(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(WT, ftsmain.ResourceManager.GetLocalizedText(string.Format("{0}_{1}", @"Hr_Overtime_Type", WT), @"Normal time")),
                new ItemCombobox(Night, ftsmain.ResourceManager.GetLocalizedText(string.Format("{0}_{1}", @"Hr_Overtime_Type", Night), @"Night hour")),
                new ItemCombobox(OT, ftsmain.ResourceManager.GetLocalizedText(string.Format("{0}_{1}", @"Hr_Overtime_Type", OT), @"Overtime")),
                new ItemCombobox(OT_Night, ftsmain.ResourceManager.GetLocalizedText(string.Format("{0}_{1}", @"Hr_Overtime_Type", OT_Night), @"Overtime night")),
                new ItemCombobox(Off, ftsmain.ResourceManager.GetLocalizedText(string.Format("{0}_{1}", @"Hr_Overtime_Type", Off), @"Off"))
            };
        }
    }

    public class Hr_Over_Time_Config : ObjectBase
    {
        /// <summary>
        /// When isempty is true no rows are read and only field definitions are set up. Here
        /// LoadData runs before LoadFields, the reverse of the one-argument constructor.
        /// </summary>
        public Hr_Over_Time_Config(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, @"Hr_Over_Time_Config")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Hr_Over_Time_Config(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, @"Hr_Over_Time_Config")
        {
            LoadFields();
        }
        public Hr_Over_Time_Config(GARRERIAMain ftsmain) : base(ftsmain, @"Hr_Over_Time_Config")
        {
            LoadFields();
            LoadData();
        }

        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling this again does not
            // duplicate field entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"Overtime_Type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"Rate_Machine", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"Rate_Variant", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ID_Workday", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ID_Compensation", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ID_Pit", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"Description", DbType.String, false));
        }

        public override void SetRole() { }

        public override void LoadOtherDm()
        {
            // The work-time-sheet table is loaded only if the DataSet does not already hold it.
            // RefreshDm reloads it every time.
            if (this.DataSet.Tables.IndexOf(@"Hr_Work_Time_Sheet") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, @"Hr_Work_Time_Sheet", @"Source", @"ID");
            }
        }

        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, @"Hr_Work_Time_Sheet", @"Source", @"ID");
        }

        public override void LoadData()
        {
            string sql = @"select * from Hr_Over_Time_Config";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                // Removes rows left from an earlier load before the table is filled again.
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // The ID key is what lets Rows.Find below look up config rows by sheet ID.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["ID"] };
            this.LoadOtherDm();
            // Adds, through AddNew, a config row for each sheet row whose ID is not yet
            // configured, copying ID and Name. For example, sheet IDs 1, 2 and 3 against config
            // IDs 1 and 3 add one row, for ID 2. This runs after LoadOtherDm so that the sheet
            // table exists.
            foreach (DataRow dr in this.DataSet.Tables[@"Hr_Work_Time_Sheet"].Rows)
            {
                if (this.DataTable.Rows.Find(new object[] { dr[@"ID"] }) == null)
                {
                    DataRow new_row = this.AddNew();
                    new_row[@"ID"] = dr[@"ID"];
                    new_row[@"Name"] = dr[@"Name"];
                    new_row.EndEdit();
                }
            }
        }

        public static string GetID_OT_NT(GARRERIAMain ftsmain)
        {
            string result = string.Empty;
            // The resulting text is "select ID from Hr_Over_Time_Config where <type field> =
            // @Overtime_Type AND <workday field> = @ID_Workday". Column names come from
            // GetFieldName and both values are bound as parameters.
            string sql = string.Format("select ID from Hr_Over_Time_Config where {0} {1} {2} = @ID_Workday", ftsmain.GetFieldName(@"Overtime_Type"), @"= @Overtime_Type AND", ftsmain.GetFieldName(@"ID_Workday"));
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, @"Overtime_Type", DbType.String, Hr_Overtime_Type.OT);
            ftsmain.DbMain.AddInParameter(cmd, @"ID_Workday", DbType.Int32, Hr_Workday_Type.DayOfWork);
            // ExecuteScalar yields the first column of the first row. Both "no row" (null) and a
            // NULL ID (DBNull) leave the result empty.
            object dr = ftsmain.DbMain.ExecuteScalar(cmd);
            if (dr != null)
            {
                if (dr != System.DBNull.Value)
                {
                    result = dr.ToString();
                }
            }
            // Removes every "-1" in the text, so an ID of -1 is returned as an empty string.
            return result.Replace("-1", "");
        }

        /// <summary>
        /// In-memory counterpart of the query above, for rows that may not be saved yet. The first
        /// matching row wins.
        /// </summary>
        public static string GetID_OT_NT(GARRERIAMain ftsmain, DataTable dt)
        {
            string result = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows are skipped because reading their current values throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr[@"Overtime_Type"].ToString() == Hr_Overtime_Type.OT
                        && dr[@"ID_Workday"].ToString() == Hr_Workday_Type.DayOfWork)
                    {
                        result = dr["ID"].ToString();
                        break;
                    }
                }
            }
            return result.Replace("-1", "");
        }

        /// <summary>
        /// Same lookup for the OT_Night code. Its result is returned without the "-1" removal, so
        /// an ID of -1 comes back as "-1".
        /// </summary>
        public static string GetID_OT_Night_NT(GARRERIAMain ftsmain)
        {
            string result = string.Empty;
            string sql = string.Format("select ID from Hr_Over_Time_Config where {0} {1} {2} = @ID_Workday", ftsmain.GetFieldName(@"Overtime_Type"), @"= @Overtime_Type AND", ftsmain.GetFieldName(@"ID_Workday"));
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, @"Overtime_Type", DbType.String, Hr_Overtime_Type.OT_Night);
            ftsmain.DbMain.AddInParameter(cmd, @"ID_Workday", DbType.Int32, Hr_Workday_Type.DayOfWork);
            object dr = ftsmain.DbMain.ExecuteScalar(cmd);
            if (dr != null)
            {
                if (dr != System.DBNull.Value)
                {
                    result = dr.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// error is cleared on entry, so an empty error means success. Every handled failure
        /// returns a new empty DataTable, never null.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable dt = new DataTable();
                try
                {
                    dt = ftsmain.DbMain.LoadDataTable(cmd, @"temp");
                    try
                    {
                        // The composite ID plus Sort key makes repeated ID/Sort pairs throw. That
                        // failure is reported with a language key rather than the SQL.
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"], dt.Columns["Sort"] };
                    }
                    catch
                    {
                        error = @"GARRERIALang@Lang=Key.CoumlumnKeyTrung";
                        return new DataTable();
                    }
                }
                catch
                {
                    // A query that fails to load is reported with the SQL text embedded in the
                    // key, between the ≤ and ≥ markers.
                    error = string.Format(@"GARRERIALang@Lang=Key.SqlChuaDungQuyTac≤@Key={0}≥", sql);
                    return new DataTable();
                }
                //Kiểm tra xem loại dữ liệu có thuộc dạng số không

                if (dt.Columns.Count > 2 && (dt.Columns[2].DataType == System.Type.GetType("System.Int32")
                    || dt.Columns[2].DataType == System.Type.GetType("System.Double")
                    || dt.Columns[2].DataType == System.Type.GetType("System.Decimal")
                    || dt.Columns[2].DataType == System.Type.GetType("System.Int64")))
                {
                    // A result is accepted only with at least three columns and a third column of
                    // type Int32, Double, Decimal or Int64. For example, "select ID, Sort, Amount"
                    // with a decimal Amount passes. A Single or Int16 third column, or only two
                    // columns, falls to the error branch.
                    return dt;
                }
                else
                {
                    // Same key format as the load failure above, with a different key name, so
                    // callers can tell a wrong result shape from a failed query.
                    error = string.Format(@"GARRERIALang@Lang=Key.SqlChuaDungQuyTác2≤@Key={0}≥", sql);
                    return new DataTable();
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here and its ExceptionID becomes the error;
                // other exceptions thrown outside the inner try blocks, such as by
                // GetSqlStringCommand, propagate to the caller.
                error = ex.ExceptionID;
                return new DataTable();
            }
        }
    }
}
