/*
 * Loads, edits and copies shift-plan rows for one date range and work type, held in a keyed
 * DataTable inside the object's DataSet. The four-argument constructor first loads an empty result
 * to get the column layout, primary key and lookup tables. It then stores the period and work type
 * and fills the table through the command named spGetTk_Shift_Plan_Fund, which is also filtered by
 * the user's organization list. AddNew stamps new rows with the stored period and work type, and
 * CopyData reads another period's rows and merges them into the current table by employee. The
 * period fields must hold the wanted values before LoadData, AddNew or CopyData run, since each of
 * them reads these fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;

using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Tk_Shift_Plan_Fund : ObjectBase
    {
        /// <summary>
        /// The period start and end both default to today; together with the work type they form
        /// part of the key that every row of the current table carries.
        /// </summary>
        public DateTime mStart_Date = DateTime.Today;
        public DateTime mEnd_Date = DateTime.Today;

        /// <summary>
        /// Empty until a caller or the four-argument constructor assigns it; it is passed as-is to
        /// the load command.
        /// </summary>
        public string mTime_Work_Type_Id = string.Empty;
        /// <summary>
        /// This constructor sets up only the field list; it calls neither LoadEmptyData nor
        /// LoadData.
        /// </summary>
        public Tk_Shift_Plan_Fund(GARRERIAMain ftsmain)
            : base(ftsmain, "TK_SHIFT_PLAN_FUND")
        {
            LoadFields();
        }
        public Tk_Shift_Plan_Fund(GARRERIAMain ftsmain, DateTime start_date, DateTime end_date, string time_work_type_id)
            : base(ftsmain, "TK_SHIFT_PLAN_FUND")
        {
            // The empty load comes first so the table, its four-column primary key and the lookup
            // tables exist before LoadData refills the same table name.
            LoadEmptyData();
            LoadFields();

            // The fields are set after the empty load, which never reads them, and before
            // LoadData, which passes them as command parameters.
            mStart_Date = start_date;
            mEnd_Date = end_date;
            mTime_Work_Type_Id = time_work_type_id;

            LoadData();
        }
        /// <summary>
        /// Registers each column with its type and a flag; the last argument is true only for
        /// TK_SHIFT_ID, START_DATE, END_DATE and TIME_WORK_TYPE_ID, and DAY1 to DAY31 give one
        /// string column per day of the month.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_SHIFT_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_WORK_TYPE_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY1", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY2", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY3", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY4", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY5", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY6", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY7", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY8", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY9", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY10", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY11", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY12", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY13", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY14", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY15", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY16", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY17", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY18", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY19", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY20", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY21", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY22", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY23", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY24", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY25", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY26", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY27", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY28", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY29", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY30", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY31", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_NAME", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_USER", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED1", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED1_NAME", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED1_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED2", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED2_NAME", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED2_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED1_STATUS", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED2_STATUS", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_APPROVE", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_APPROVE_NAME", DbType.AnsiString, false));
            // STATUS_APPROVE_NAME stays registered above but is also named here as the one
            // excluded field.
            this.ExcludedFieldList = "STATUS_APPROVE_NAME";
        }
        /// <summary>
        /// Each lookup table is added only when no table of that name is already in the DataSet, so
        /// repeated calls, one per LoadEmptyData, do not add a second table with the same name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("VHR_ORGANIZATION_PK") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("VTK_SHIFT") < 0)
            {
                // The call itself loads the table into this DataSet; the returned reference is not
                // needed afterwards.
                DataTable tb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "VTK_SHIFT", "VTK_SHIFT_PK", "SHIFT_ID, SHIFT_NAME");
            }
            if (this.DataSet.Tables.IndexOf("VHR_EMPLOYEE_LTE") < 0)
            {
                // The two filters are joined with " and ", and the column name is swapped so the
                // organization filter applies to the employee view; for example a clause on
                // PR_ORGANIZATION_ID becomes the same clause on HR_ORGANIZATION_ID.
                DataTable tb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "VHR_EMPLOYEE_LTE", "VHR_EMPLOYEE_PK", this.GetOrganizationFilter() + " and " + this.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "HR_ORGANIZATION_ID"));
            }    
        }

        /// <summary>
        /// Reloads the table for the stored period and work type, limited to the organizations
        /// listed for the current user.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                string sql = "spGetTk_Shift_Plan_Fund";

                // DataTable is null when no earlier load has set it.
                if (DataTable != null)
                {
                    // Clearing first drops rows of a previously loaded period, so after the fill
                    // only rows returned for the current parameters remain.
                    DataTable.Clear();
                } 
                DbCommand dbommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbommand, "START_DATE", DbType.DateTime, this.mStart_Date);
                this.GARRERIAMain.DbMain.AddInParameter(dbommand, "END_DATE", DbType.DateTime, this.mEnd_Date);
                this.GARRERIAMain.DbMain.AddInParameter(dbommand, "TIME_WORK_TYPE_ID", DbType.AnsiString, this.mTime_Work_Type_Id);
                this.GARRERIAMain.DbMain.AddInParameter(dbommand, "ARR_PR_ORGANIZATION_ID", DbType.AnsiString, this.GARRERIAMain.UserInfo.ListPrOrganizationID);

                this.GARRERIAMain.DbMain.LoadDataSet(dbommand, this.DataSet, TableName);

                // Re-binds DataTable to the table by name after the fill.
                this.DataTable = this.DataSet.Tables[TableName];
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; nothing is caught or handled here.
                throw;
            }

        }

        /// <summary>
        /// Loads the table layout with a parameterless command, then keys it for lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "spGetEmptyTk_Shift_Plan_Fund";

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbommand, this.DataSet, TableName);

            this.DataTable = this.DataSet.Tables[TableName];
            // The key is employee plus period plus work type; CopyData's Rows.Find depends on it,
            // and Find throws MissingPrimaryKeyException on a table without a primary key.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["HR_EMPLOYEE_ID"], this.DataTable.Columns["START_DATE"], this.DataTable.Columns["END_DATE"], this.DataTable.Columns["TIME_WORK_TYPE_ID"] };
            // Lookup tables are loaded after the main table is in place.
            this.LoadOtherDm();
        }
        public override void SetRole()
        {
            // Ties this object to the CRUD_HR_SHIFT_PLAN function constant.
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_SHIFT_PLAN;
        }
        public override DataRow AddNew()
        {
            // The base creates the row; the stamped values below make it carry the same key values
            // that CopyData searches for.
            DataRow row = base.AddNew();
            row["START_DATE"] = this.mStart_Date;
            row["END_DATE"] = this.mEnd_Date;
            row["TIME_WORK_TYPE_ID"] = this.mTime_Work_Type_Id;
            row.EndEdit();
            return row;
        }
         /// <summary>
         /// Reads the rows of the source period from dayStart to dayEnd, for the same work type and
         /// organization list, into a separate table, then merges them one employee at a time into
         /// the current table. For example, with the current period A and a source period B, an
         /// employee with rows in both keeps the A row, whose day and other columns take B's
         /// values, while an employee found only in B gets a new A row. It returns true whenever no
         /// exception occurs; errors propagate to the caller.
         /// </summary>
         public bool CopyData(DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                string sql = "spGetTk_Shift_Plan_Fund";
                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DATE", DbType.DateTime, dayStart);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DATE", DbType.DateTime, dayEnd);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TIME_WORK_TYPE_ID", DbType.AnsiString, this.mTime_Work_Type_Id);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARR_PR_ORGANIZATION_ID", DbType.AnsiString, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                // The source rows go into their own table, so the current DataTable changes only
                // through the merge below.
                DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TK_SHIFT_PLAN_FUND");

                // An empty source changes nothing and still returns true.
                if(dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // The lookup key takes the source row's employee with the current period's
                        // dates and work type, so it finds the row already in the current period.
                        DataRow r = this.DataTable.Rows.Find(new object[] { row["HR_EMPLOYEE_ID"], mStart_Date, mEnd_Date, mTime_Work_Type_Id });
                        // A null result means this employee has no row yet for the current period
                        // and work type.
                        if (r == null)
                        {
                            // AddNew stamps the key values, but the column copy below overwrites
                            // them with the source period's values.
                            DataRow _newRow = this.AddNew();
                            foreach (DataColumn dtc in dt.Columns)
                            {
                                // Both tables come from the same command, so every source column
                                // name also exists in the target row; a missing name would make
                                // the indexer throw ArgumentException.
                                _newRow[dtc.ColumnName] = row[dtc.ColumnName]; 
                            }
                            // Restores the current period and work type that the column copy
                            // replaced, so the new row falls under the current key instead of the
                            // source key.
                            _newRow["START_DATE"] = mStart_Date;
                            _newRow["END_DATE"] = mEnd_Date;
                            _newRow["TIME_WORK_TYPE_ID"] = mTime_Work_Type_Id;
                            // Closes the edit opened for the copy.
                            _newRow.EndEdit();
                        }
                        else
                        {
                            // An existing row takes every source column except its date and work
                            // type key columns, so it keeps the current period's values.
                            foreach (DataColumn dtc in dt.Columns)
                            {
                                if (dtc.ColumnName == "START_DATE" || dtc.ColumnName == "END_DATE" || dtc.ColumnName == "TIME_WORK_TYPE_ID")
                                    continue;
                                r[dtc.ColumnName] = row[dtc.ColumnName];
                            }

                        }
                    }
                     
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when no exception was thrown, so a true result says nothing about how
            // many rows were added or changed.
            return true;
        }
    }
}
