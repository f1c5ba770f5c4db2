/*
 * Loads and saves time-keeping device log rows through the ObjectBase data layer. The constructors
 * pick how rows are loaded: for one entry date, for a caller-supplied WHERE condition, from an
 * existing DataSet, or not at all. Each constructor then registers the field list. LoadData uses
 * the date filter when start_date falls after year 2000 and otherwise builds its query from
 * Condittion. UpdateData can merge each row's date into e_time before the base save, and a static
 * helper reports whether any rows exist for a given date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Device_All_Log : ObjectBase
    {
        /// <summary>
        /// Only the DateTime constructor assigns this. Otherwise it keeps the default value with
        /// year 1, which steers LoadData to the Condittion query.
        /// </summary>
        private DateTime start_date;
        /// <summary>
        /// When set through Edit_list, UpdateData rebuilds e_time from e_date on every non-deleted
        /// row before saving.
        /// </summary>
        private bool edit_list = false;
        public bool is_import = false;
        DateTime dateTimeNow = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

        public Hr_Device_All_Log(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Device_All_Log")
        {

            // start_date is still the default here, so LoadData takes the Condittion path.
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Device_All_Log(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Device_All_Log")
        {
            // Passing true skips the query entirely and only registers the fields.
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Hr_Device_All_Log(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Device_All_Log")
        {
            this.LoadFields();
        }

        public Hr_Device_All_Log(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Device_All_Log")
        {
            this.LoadFields();
        }

        public Hr_Device_All_Log(GARRERIAMain ftsmain, DateTime start_date)
            : base(ftsmain, "Hr_Device_All_Log")
        {
            // This must be assigned before LoadData, because LoadData reads it to choose the date
            // query.
            this.start_date = start_date;
            this.LoadData();
            this.LoadFields();
        }
        public bool Edit_list { get => edit_list; set => edit_list = value; }

        public Hr_Device_All_Log(GARRERIAMain ftsmain, string condittion)
            : base(ftsmain, "Hr_Device_All_Log")
        {
            // Condittion is set before LoadData so that the WHERE clause is built from it.
            this.Condittion = condittion;
            this.LoadData();
            this.LoadFields();
        }


        #region Override Functions

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // personnel_code is the only field registered with true as the last argument.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "personnel_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "personnel_name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ip_mac_address", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "e_date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "e_in_out", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "e_time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_card_id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "site", DbType.String, false));
            // e_time is registered above and is also named here in the excluded list that the base
            // class consumes.
            this.ExcludedFieldList = "e_time";
        }

        public override void LoadData()
        {

            if (start_date != null)
            {
                // The year test decides the branch: a default DateTime (year 1) fails it, so only
                // explicitly supplied dates after 2000 load by date.
                if (start_date.Year > 2000)
                {
                    string stringCommandStart;

                    stringCommandStart = @"SELECT * from " + this.GARRERIAMain.GetTableName("Hr_Device_All_Log") +
                                          " where e_date = @date" +
                                          " ORDER BY e_date DESC";

                    DbCommand startCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommandStart);
                    this.GARRERIAMain.DbMain.AddInParameter(startCommand, "date", DbType.DateTime, start_date);

                    if (this.DataTable != null)
                    {
                        // Existing rows are cleared first so the reload replaces them rather than
                        // adding to them in the same DataSet table.
                        this.DataTable.Clear();
                    }

                    this.GARRERIAMain.DbMain.LoadDataSet(startCommand, this.DataSet, this.TableName);

                    this.DataTable = this.DataSet.Tables[this.TableName];

                    // Returning here keeps the Condittion query from also running.
                    return;
                }
            }

            string stringCommand = @"SELECT *   from " + this.GARRERIAMain.GetTableName("Hr_Device_All_Log");

            // An empty Condittion yields WHERE 0 = 1, which loads the schema with no rows. The
            // literal "0 = 1" instead adds no WHERE clause at all, so every row is loaded.
            if (this.Condittion == "")
            {
                stringCommand += @" WHERE 0 = 1";
            }
            else
            {
                if (this.Condittion != "0 = 1")
                {
                    // Condittion is pasted in as raw SQL text, so it must be a complete predicate
                    // such as a column comparison.
                    stringCommand += @" WHERE" + " " + this.Condittion;
                }
            }

            stringCommand += @" ORDER BY e_date DESC";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            string stringCommand = @"SELECT *   from " + this.GARRERIAMain.GetTableName("Hr_Device_All_Log")
                + " WHERE 0 = 1 ";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // LoadOtherDm runs only after the empty table has been bound.
            LoadOtherDm();
        }


        public override void SetRole()
        {

        }

        public override void UpdateData()
        {
            int i = 0;
            try
            {

                if (edit_list == true)
                {
                    DateTime time;
                    DateTime date = new DateTime();
                    // Example: e_time 08:45:30 on any day, combined with a row whose e_date is day
                    // D, becomes D at 08:45:00. The date comes from e_date, the hour and minute
                    // from e_time, and the seconds are dropped.
                    foreach (DataRow row in DataTable.Rows)
                    {
                        // Deleted rows are skipped because reading their current values throws.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            time = Convert.ToDateTime(row["e_time"]);
                            date = Convert.ToDateTime(row["e_date"]);
                            row["e_time"] = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0);
                            row.EndEdit();
                        }

                        i++;
                    }
                }





            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The base save runs after the loop, so stored rows carry the rebuilt e_time values.
            base.UpdateData();
        }

        /// <summary>
        /// Returns true when at least one row has e_date equal to dateCheck. Any exception also
        /// yields false, so a query failure reads the same as finding no rows.
        /// </summary>
        public static bool Check_Is_First_Get_Log(GARRERIAMain ftsmain, DateTime dateCheck)
        {
            try
            {
                string stringCommand = @"SELECT * from " + ftsmain.GetTableName("Hr_Device_All_Log")
                    + " WHERE e_date = @date_card_id ";
                DbCommand command = ftsmain.DbMain.GetSqlStringCommand(stringCommand);
                // The parameter is named date_card_id but is compared against the e_date column.
                ftsmain.DbMain.AddInParameter(command, "date_card_id", DbType.DateTime, dateCheck);
                DataTable dt = ftsmain.DbMain.LoadDataTable(command,"Hr_Device_All_Log");
                if (dt.Rows.Count > 0)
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
        #endregion
    }
}
