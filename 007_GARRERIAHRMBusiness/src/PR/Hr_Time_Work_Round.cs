/*
 * Builds and holds one row per employee for one column type and one period, with a value per day
 * plus a raw total and a rounded total. LoadData first reads the stored rows that match the column
 * type and period. If none come back, or mReset is set, it reads the period's work events, skips
 * days with an award or discipline record, and loads the rounding rules. It then fills a new or
 * existing row for each employee. Column_Type_ID, Day_Start and Day_End drive the queries, the row
 * lookup and the defaults that AddNew stamps, so set them before calling LoadData.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public class Hr_Time_Work_Round : ObjectBase
    {
        /// <summary>
        /// When true, LoadData rebuilds the rows from events and rules even if stored rows were
        /// found for the column type and period.
        /// </summary>
        public bool mReset = false;
        /// <summary>
        /// An empty value makes LoadData run the unfiltered query and skip the rebuild from events.
        /// The value is also used as a prefix for event column names, so with ABC day 5 is read
        /// from column ABC5.
        /// </summary>
        private string mColumn_Type_ID = string.Empty;
        /// <summary>
        /// Used with mDay_End as the period for every query in LoadData and as the default
        /// Day_Start of rows from AddNew.
        /// </summary>
        private DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// Its day of the month sets how many Day_N columns are filled: an end date of 30 April
        /// fills Day_1 to Day_30 and leaves Day_31 alone.
        /// </summary>
        private DateTime mDay_End = DateTime.Today;

        /// <summary>
        /// Loads data before fields while the column type is still empty, so this reads every
        /// stored row unfiltered and does no rebuild from events.
        /// </summary>
        public Hr_Time_Work_Round(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            : base(garreriaMain, "Hr_Time_Work_Round")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true only the field list is built, so the caller can set the column type
        /// and period first and then call LoadData.
        /// </summary>
        public Hr_Time_Work_Round(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Time_Work_Round")
        {
            if (isempty != true)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Builds only the field list and runs no query.
        /// </summary>
        public Hr_Time_Work_Round(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Time_Work_Round")
        {
            this.LoadFields();
        }
        #region Design code - Do not modify or move this code section.
        /// <summary>
        /// The column type used to filter and rebuild rows; set it before LoadData.
        /// </summary>
        public string Column_Type_ID
        {
            get { return mColumn_Type_ID; }
            set { mColumn_Type_ID = value; }
        }

        /// <summary>
        /// Start of the period; it is compared for equality against stored Day_Start and is also
        /// the cutoff for rule Enable_Date.
        /// </summary>
        public DateTime Day_Start
        {
            get { return mDay_Start; }
            set { mDay_Start = value; }
        }
        /// <summary>
        /// End of the period; its day of the month bounds the per-day loop in LoadData.
        /// </summary>
        public DateTime Day_End
        {
            get { return mDay_End; }
            set { mDay_End = value; }
        }
        #endregion
        #region Base functions
        /// <summary>
        /// Load the structure of Hr_Time_Work_Round table
        /// </summary>
        public override void LoadFields()
        {
            //Load FieldCollection
            this.FieldCollection = new List<FieldInfo>();
            #region From here, you can use fieldMng to create event field
            // The first four fields match the four columns that LoadData and LoadEmptyData set as
            // the composite primary key.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Column_Type_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_ID", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", DbType.Date, true));
            #region Day1->Day31
            // Day_1 to Day_31 hold the rounded per-day values written by LoadData. Months shorter
            // than 31 days leave the last ones unset.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_1", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_2", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_3", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_4", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_5", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_6", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_7", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_8", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_9", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_10", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_11", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_12", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_13", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_14", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_15", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_16", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_17", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_18", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_19", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_20", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_21", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_22", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_23", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_24", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_25", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_26", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_27", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_28", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_29", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_30", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_31", DbType.Decimal, true));
            #endregion
            
            // Day_Total receives the sum of raw values and Day_Total_Exception the sum of rounded
            // values.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Total", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Total_Exception", DbType.Decimal, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Update_By", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Updated", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Updated_Chr", DbType.String, true));
            #endregion
            
            // Excluded fields are taken from the base class list ExceptVarcharDataColumns.
            this.ExcludedFieldList = base.ExceptVarcharDataColumns;
        }
        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            // Errors from any query or lookup are rethrown to the caller, so a partial rebuild may
            // remain in DataTable.
            try
            {
                var cm = string.Empty;
                DbCommand cmd;
                // Only IDs longer than two characters get the filtered query. Shorter ones,
                // including empty, load the whole table.
                if (mColumn_Type_ID.Length > 2)
                {
                    // Both Last_Updated and Last_Updated_Chr come back as text in SQL Server style
                    // 121 (yyyy-mm-dd hh:mi:ss.mmm), 23 characters long.
                    cm = string.Format("Select Emp_ID,Column_Type_ID,Day_Start,Day_End,Day_1,Day_2,Day_3,Day_4, Day_5,Day_6,Day_7,Day_8,Day_9,Day_10,Day_11,Day_12,Day_13,Day_14,Day_15,Day_16,Day_17,Day_18,Day_19,Day_20,Day_21,Day_22,Day_23,Day_24,Day_25,Day_26,Day_27,Day_28,Day_29,Day_30,Day_31,Day_Total, Day_Total_Exception, CONVERT(nvarchar(23), Last_Updated,121) AS Last_Updated,CONVERT(nvarchar(23), Last_Updated,121) AS Last_Updated_Chr, Update_By FROM {0} where Column_Type_ID = {1} AND Day_Start = {2} AND Day_End = {3}", TableName, GARRERIAMain.BuildParameterName("Column_Type_ID"), GARRERIAMain.BuildParameterName("Day_Start"), GARRERIAMain.BuildParameterName("Day_End"));
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        // The organization filter is added only in multi-organization mode and
                        // when the user is not set to ALL.
                        if (GARRERIAMain.UserInfo.OrganizationID != "ALL")
                        {
                            var orgfilter = this.GetOrganizationFilter();
                            // Qualifies the column with this table's name so the filter names this
                            // table's Organization_ID column.
                            orgfilter = orgfilter.Replace("Organization_ID", "Hr_Time_Work_Round.Organization_ID");
                            cm = string.Concat(cm, " AND (", orgfilter, ")");
                        }
                    }
                    cm = string.Format("{0} ORDER BY Mon, Day_Total DESC", cm);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cm);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Column_Type_ID", DbType.String, mColumn_Type_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.Date, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.Date, mDay_End);
                }
                else
                {
                    // Prefixes Emp_ID with the table name. The other columns are selected
                    // unqualified.
                    cm = string.Format("Select Hr_Time_Work_Round.Emp_ID,Column_Type_ID,Day_Start,Day_End,Day_1,Day_2,Day_3,Day_4,Day_5,Day_6,Day_7,Day_8,Day_9,Day_10,Day_11,Day_12,Day_13,Day_14,Day_15,Day_16,Day_17,Day_18,Day_19,Day_20,Day_21,Day_22,Day_23,Day_24,Day_25,Day_26,Day_27,Day_28,Day_29,Day_30,Day_31,Day_Total, Day_Total_Exception, CONVERT(nvarchar(23), Last_Updated,121) AS Last_Updated,CONVERT(nvarchar(23), Last_Updated,121) AS Last_Updated_Chr, Update_By FROM {0}", TableName);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cm);
                }
                // Clears old rows before reloading so rows from an earlier load do not stay next
                // to the new result in the same table.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
                this.DataTable = this.DataSet.Tables[TableName];
                // Sets the composite key of employee, column type, start and end. Rows.Find in the
                // rebuild depends on it, and duplicate key values in the loaded rows would make
                // this assignment fail.
                this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Emp_ID"], DataTable.Columns["Column_Type_ID"], DataTable.Columns["Day_Start"], DataTable.Columns["Day_End"] };
                // Runs only for a non-empty column type, so the default state after construction
                // never reaches the rebuild.
                if (mColumn_Type_ID != string.Empty)
                {
                    #region Load round day
                    // The rebuild runs when the filtered load found nothing or a reset was asked
                    // for.
                    if ((this.DataTable != null && this.DataTable.Rows.Count == 0) || mReset)
                    {
                        #region Event
                        var hm1 = string.Empty;
                        // Returns a select-list fragment for this column type and fills hm1 with
                        // extra text. The fragment is appended after Hr_Time_Work_Event.* and hm1
                        // is appended to the WHERE clause.
                        var coltypeclause = Dm_Hr_Time_Work_Column_Round.GetSqlSelect(DataSet.Tables["Dm_Hr_Time_Work_Column_Round"], mColumn_Type_ID, ref hm1);
                        // Returns without building any rows when the generated clause is shorter
                        // than 97 characters. Rows loaded above stay as they are.
                        if (coltypeclause.Length < 97) return;
                        // The two left joins match award and discipline records on the same
                        // employee and day within the period. ISNULL(...) IS NULL then keeps only
                        // event days with neither record.
                        var sqlevent =
                            string.Format(
                                @"Select Hr_Time_Work_Event.*{0}
FROM Hr_Work_Event AS Hr_Time_Work_Event
LEFT OUTER JOIN (SELECT Award_Work_Day,Emp_ID FROM Hr_Award WHERE (Award_Work_Day BETWEEN {1} AND {2})) Ha ON Hr_Time_Work_Event.Emp_ID = Ha.Emp_ID AND Hr_Time_Work_Event.Event_Day = Ha.Award_Work_Day
LEFT OUTER JOIN (SELECT Discipline_Work_Day,Emp_ID,Discipline_Type_ID FROM Hr_Discipline WHERE (Discipline_Work_Day BETWEEN {3} AND {4})) Hd ON Hr_Time_Work_Event.Emp_ID = Hd.Emp_ID AND Hr_Time_Work_Event.Event_Day = Hd.Discipline_Work_Day
WHERE Event_Day BETWEEN {5} AND {6} AND ISNULL(Award_Work_Day,Discipline_Work_Day) IS NULL{7} ORDER BY Emp_ID, Event_Day",
                                coltypeclause, GARRERIAMain.BuildParameterName("Day_Start"), GARRERIAMain.BuildParameterName("Day_End"),
                                GARRERIAMain.BuildParameterName("Day_Start"), GARRERIAMain.BuildParameterName("Day_End"),
                                GARRERIAMain.BuildParameterName("Day_Start"), GARRERIAMain.BuildParameterName("Day_End"), hm1);
                        // The same three parameter names appear several times in the text, but
                        // each is added to the command only once.
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlevent);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.Date, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.Date, mDay_End);
                        // Clears a previous Hr_Temp_Event table so repeated loads in the same
                        // DataSet don't keep old events.
                        if (DataSet.Tables.IndexOf("Hr_Temp_Event") > -1)
                        {
                            DataSet.Tables["Hr_Temp_Event"].Clear();
                        }
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Temp_Event");
                        // Keys events by Emp_ID alone, so the result must hold one row per
                        // employee, or this assignment fails.
                        DataSet.Tables["Hr_Temp_Event"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Temp_Event"].Columns["Emp_ID"] };

                        #region Round rule
                        // Loads the rules for this column type whose Enable_Date is on or before
                        // the period start. The organization filter is always applied here, unlike
                        // in the main query.
                        cm = string.Format("SELECT * FROM Hr_Time_Work_Round_Rule WHERE Enable_Date <= {0} AND Column_Type_ID = {1} AND {2}", GARRERIAMain.BuildParameterName("Day_Start"), GARRERIAMain.BuildParameterName("Column_Type_ID"), this.GetOrganizationFilter());
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cm);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.Date, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Column_Type_ID", DbType.String, mColumn_Type_ID);
                        if (DataSet.Tables.IndexOf("Hr_Time_Work_Round_Rule") > -1)
                        {
                            DataSet.Tables["Hr_Time_Work_Round_Rule"].Clear();
                        }
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Time_Work_Round_Rule");
                        #endregion

                        #region Round value
                        // Each event row is one employee. Its per-day columns feed either the
                        // matching stored row or a new one.
                        foreach (DataRow dr0 in DataSet.Tables["Hr_Temp_Event"].Rows)
                        {
                            // The lookup key comes from the event's Emp_ID plus the current
                            // fields, in the same order as the primary key.
                            var dr = this.DataTable.Rows.Find(new object[] { dr0["Emp_ID"], mColumn_Type_ID, mDay_Start, mDay_End }); //Tìm mâu tin trên Hr_Time_Work_Round
                            
                            if (dr != null)
                            {
                                #region Update existing Hr_Time_Work_Round
                                // Totals start at zero for each row and are always written, even
                                // when every day is null, giving 0 and 0.
                                var sum = 0m;
                                var sum1 = 0m;
                                // For example, raw values 7.5 and 8 with rule results 7 and 8 give
                                // Day_Total 15.5 and Day_Total_Exception 15.
                                for (var i = 1; i <= mDay_End.Day; i++)
                                {
                                    // Null and DBNull days are skipped, so their Day_N keeps its
                                    // old value and adds nothing to either total.
                                    if (dr0[mColumn_Type_ID + i] == null) continue;
                                    if (dr0[mColumn_Type_ID + i] == System.DBNull.Value) continue;
                                    // Convert.ToDecimal throws if an event column holds text that
                                    // is not a number, which ends the whole load.
                                    var val = Convert.ToDecimal(dr0[mColumn_Type_ID + i]);
                                    if (this.DataTable.Columns.Contains(mColumn_Type_ID + i)) dr[mColumn_Type_ID + i] = val;
                                    // The raw value goes into the column named after the column
                                    // type when the table has one, and the value returned by the round rules goes into
                                    // Day_N. Day_Total sums the raw values and Day_Total_Exception
                                    // sums the rounded ones, so the two totals can differ.
                                    var val0 = Hr_Time_Work_Round_Rule.GetRound_Value(DataSet.Tables["Hr_Time_Work_Round_Rule"], mColumn_Type_ID, val);
                                    // Writes the value returned by the rules for that day.
                                    dr[string.Format("{0}{1}", "Day_", i)] = val0; 
                                    sum = sum + val;
                                    sum1 = sum1 + val0;
                                }
                                // Overwrites both totals with sums over this period only.
                                dr["Day_Total"] = sum; //Gán tổng giờ trên lưới cho ô tổng
                                dr["Day_Total_Exception"] = sum1;
                                dr.EndEdit();
                                #endregion
                            }
                            else
                            {
                                #region Add new Hr_Time_Work_Round
                                // AddNew stamps the current period and column type. The next lines
                                // copy the employee and audit fields from the event row.
                                var dr2 = this.AddNew(); //Thêm vào mâu tin mới trên Hr_Time_Work_Round
                                var value = dr0["Emp_ID"];

                                dr2["Emp_ID"] = value;
                                // Overwrites the column type stamped by AddNew with the event
                                // row's own Column_Type_ID.
                                dr2["Column_Type_ID"] = dr0["Column_Type_ID"];
                                dr2["Update_By"] = dr0["Update_By"];
                                dr2["Last_Updated"] = dr0["Last_Updated"];
                                dr2["Last_Updated_Chr"] = dr0["Last_Updated_Chr"];
                                var sum = 0m;
                                var sum1 = 0m;
                                // Same per-day loop as above, applied to a newly added row.
                                for (var i = 1; i <= mDay_End.Day; i++)
                                {
                                    if (dr0[mColumn_Type_ID + i] == null) continue;
                                    if (dr0[mColumn_Type_ID + i] == System.DBNull.Value) continue;
                                    var val = Convert.ToDecimal(dr0[mColumn_Type_ID + i]);
                                    if (this.DataTable.Columns.Contains(mColumn_Type_ID + i)) dr2[mColumn_Type_ID + i] = val;
                                    var val0 = Hr_Time_Work_Round_Rule.GetRound_Value(DataSet.Tables["Hr_Time_Work_Round_Rule"], mColumn_Type_ID, val);
                                    // Unlike the existing-row branch, days skipped here leave
                                    // Day_N at whatever default the new row has.
                                    dr2["Day_" + i] = val0;
                                    sum = sum + val;
                                    sum1 = sum1 + val0;
                                }
                                dr2["Day_Total"] = sum;
                                dr2["Day_Total_Exception"] = sum1;
                                dr2.EndEdit();
                                #endregion
                            }
                        }
                        #endregion
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Load empty data
        /// </summary>
        public override void LoadEmptyData()
        {
            // The false condition returns no rows, only the table's column layout.
            var sql = string.Format("SELECT * FROM {0} WHERE 1=2", TableName);
            var cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cm, this.DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            // Sets the same four-column key as LoadData so later Find calls and AddNew work on an
            // empty table.
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Emp_ID"], DataTable.Columns["Column_Type_ID"], DataTable.Columns["Day_Start"], DataTable.Columns["Day_End"] };
            // Loads the lookup tables that the editing screens use.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Add new a row
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Stamps the current period and column type so a new row already carries three of its
            // four key values. Only Emp_ID is left for the caller.
            DataRow dr = base.AddNew();
            dr["Day_Start"] = mDay_Start;
            dr["Day_End"] = mDay_End;
            dr["Column_Type_ID"] = mColumn_Type_ID;
            return dr;
        }
        #endregion
        #region Optional
        /// <summary>
        /// No role handling.
        /// </summary>
        public override void SetRole() { }

        /// <summary>
        /// Load other data managers are using when edit Hr_Time_Work_Round table
        /// </summary>
        public override void LoadOtherDm()
        {
            // Loads the localized column-type list only when the table is not yet in the DataSet.
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Time_Work_Column_Round") < 0)
            {
                var dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Time_Work_Column_Round", "OrgAll", "Flag,0");
            }
            // This second load runs only if the localized load did not add the table, and then
            // filters by organization.
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Time_Work_Column_Round") < 0)
            {
                var dt = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Hr_Time_Work_Column_Round", GetOrganizationFilter());
            }
            // Adds a copy of the shared organization table, so changes in this DataSet do not
            // affect the shared one.
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
        /// <summary>
        /// Refresh data managers when edit Hr_Time_Work_Round table
        /// </summary>
        public override void RefreshDm()
        {
            // Reloads both column-type lists whether or not they are already present.
            var dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Time_Work_Column_Round", "OrgAll", "Column_Type_ID_Is_Blank,0");
            var dt1 = this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Hr_Time_Work_Column_Round", GetOrganizationFilter());
        }

        /// <summary>
        /// Finds a column type by key in Hr_Time_Work_Column_Round, a table without the Dm_ prefix.
        /// On a hit it writes Enable_Date into valueenable and returns true. Rows.Find needs a
        /// primary key on that table.
        /// </summary>
        private bool ColType(string coltype_Id, ref DateTime valueenable)
        {
            var drdate = DataSet.Tables["Hr_Time_Work_Column_Round"].Rows.Find(coltype_Id);
            if (drdate != null)
            {
                valueenable = Convert.ToDateTime(drdate["Enable_Date"]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the column type exists in Hr_Time_Work_Column_Round.
        /// </summary>
        private bool ColType(string coltype_Id)
        {
            DataRow drdate = DataSet.Tables["Hr_Time_Work_Column_Round"].Rows.Find(coltype_Id);
            if (drdate != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the Critical_Column flag of the column type, or false when no row is found.
        /// </summary>
        private bool ColType1(string coltype_Id)
        {
            DataRow drdate = DataSet.Tables["Hr_Time_Work_Column_Round"].Rows.Find(coltype_Id);
            if (drdate != null)
            {
                return Convert.ToBoolean(drdate["Critical_Column"]);
            }
            return false;
        }
        #endregion
    }
}
