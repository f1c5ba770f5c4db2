/*
 * Loads, checks, logs and saves lock rows through the ObjectBase data-object pattern, with each
 * row keyed in memory by lock type and organization and carrying two date ranges. Constructors set
 * the date range and lock type, then call LoadFields and LoadData. LoadData queries the rows and,
 * for types starting with Pr_Sa_Lock_Type.PR_SALARY, adds a row for every child organization that
 * has none and copies a display text from a lookup table. LoadData reads lookup tables that
 * LoadOtherDm puts into the same DataSet. CheckBusinessRules rejects empty types, reversed ranges
 * and overlapping locks before UpdateData logs each change, stamps edited rows and calls the base
 * save. Static helpers query the lock state or period for the user's organization without an
 * instance.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;
using ICSharpCode.SharpZipLib.Zip;
using App.Helpers;

namespace GARRERIA.IIBusiness.PR
{
    public class Pr_Sa_Lock : ObjectBase
    {
        #region Variable
        /// <summary>
        /// When true, LoadData matches the lock type by pasting pr_SaLockType into the SQL text.
        /// When false, it binds the type as a parameter.
        /// </summary>
        private bool filter_like = false;
        /// <summary>
        /// Read from a system variable at the end of the range constructors. The isempty and
        /// DataSet constructors never set it, so it stays false there.
        /// </summary>
        private bool is_isoffice = false;
        /// <summary>
        /// Both range bounds default to today. They feed the LoadData query parameters and the date
        /// columns of rows created by AddNew and LoadData.
        /// </summary>
        private DateTime day_start = System.DateTime.Today;
        private DateTime day_end = System.DateTime.Today ;
        private string pr_SaLockType = string.Empty;        
        /// <summary>
        /// Comma-separated list of child organizations that LoadData fills for PR_SALARY types. It
        /// stays empty for other types.
        /// </summary>
        public string list_child_org = string.Empty;
        #endregion
        #region Constructor
        /// <summary>
        /// Stores the range before LoadFields and LoadData because the query and any generated rows
        /// read day_start and day_end. The lock type stays empty, so LoadData filters on an empty
        /// type.
        /// </summary>
        public Pr_Sa_Lock(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) :
            base(ftsmain, StringTable.Get(93677))
        {
            this.day_start = day_start;
            this.day_end = day_end;
            LoadFields();            
            this.LoadData();
            is_isoffice = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(93698)));
        }

        /// <summary>
        /// Same as the range constructor but also sets the lock type first. That matters because
        /// LoadData filters on it and only generates organization rows when it is longer than one
        /// character and starts with PR_SALARY.
        /// </summary>
        public Pr_Sa_Lock(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, 
            string pr_sa_lock_type) :
            base(ftsmain, StringTable.Get(93677))
        {
            this.day_start = day_start;
            this.day_end = day_end;            
            this.pr_SaLockType = pr_sa_lock_type;            
            LoadFields();
            this.LoadData();
            is_isoffice = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(93698)));
        }

        /// <summary>
        /// Calls LoadData only when isempty is false, and does it before LoadFields. is_isoffice is
        /// not read here.
        /// </summary>
        public Pr_Sa_Lock(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, StringTable.Get(93677))
        {
            if (!isempty)
            {
                this.LoadData();                                
            }
            LoadFields();
        }        

        /// <summary>
        /// Builds the field list only. No query runs, so DataTable keeps whatever the base class
        /// sets up.
        /// </summary>
        public Pr_Sa_Lock(GARRERIAMain ftsmain, DataSet ds):
            base(ftsmain, StringTable.Get(93677))
        {
            LoadFields();
        }
        
        #endregion

        #region Property
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }        

        /// <summary>
        /// Changing the type after construction has no effect on the loaded rows until LoadData
        /// runs again.
        /// </summary>
        public string Pr_SaLockType
        {
            get { return pr_SaLockType; }
            set { pr_SaLockType = value; }
        }

        /// <summary>
        /// Constructors already call LoadData, so setting this afterwards only matters for a later
        /// explicit LoadData call.
        /// </summary>
        public Boolean Filter_like
        {
            get { return filter_like; }
            set { filter_like = value; }
        }
        #endregion

        #region Loadfields
        /// <summary>
        /// Rebuilds the column descriptions from scratch on each call. Only the first entry, a
        /// Guid, is passed true. Every other column is passed false.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5237), DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(82035), DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(91861), DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(10720), DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(10739), DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(91876), DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(91915), DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5253), DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5406), DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(18660), DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(83559), DbType.String, false));

            // The column that LoadData fills with lookup display text is listed as excluded.
            this.ExcludedFieldList = StringTable.Get(83559);
        }

        /// <summary>
        /// Fills a new row from the instance state. Both date-range column pairs get day_start and
        /// day_end, the type column gets pr_SaLockType, and the timestamp column gets the current
        /// time. EndEdit commits the values so the row is added with them in place.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[StringTable.Get(10720)] = this.day_start;
            row[StringTable.Get(10739)] = this.day_end;
            row[StringTable.Get(91876)] = this.day_start;
            row[StringTable.Get(91915)] = this.day_end;
            row[StringTable.Get(82035)] = this.pr_SaLockType;
            row[StringTable.Get(18660)] = System.DateTime.Now;
            row.EndEdit();
            return row;
        }

        public void SetCalculate_Status(string organization_id, string user_id, string data_type, short calculate_value)
        {
            if (!is_isoffice) return;            
        }

        public bool Check_Calculate_Status(string organization_id, string user_id, string data_type)
        {
            bool check = false;                        

            if (!is_isoffice) return check;
            
            return check;
        }  
        #endregion

        /// <summary>
        /// Builds the select text from table fragments with the range bounds as parameters. It then
        /// loads the rows into DataSet and post-processes them. The result replaces DataTable's
        /// previous contents.
        /// </summary>
        public override void LoadData()
        {
            string sSQLcommand = StringTable.Get(91950)
                    + GARRERIAMain.BuildParameterName(StringTable.Get(10720))
                    + StringTable.Get(92116)
                    + GARRERIAMain.BuildParameterName(StringTable.Get(10739));
            // The organization filter is added only in multi-organization mode, and only when the
            // user's organization differs from one fixed value. Otherwise no organization
            // restriction is appended.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != StringTable.Get(29066))
                {
                        sSQLcommand = sSQLcommand + StringTable.Get(45089) + GetOrganizationFilter();
                }
            }

            // The like branch doubles single quotes in the type before inlining it. The other
            // branch adds a named parameter, which is matched by the extra AddInParameter below,
            // so both branches must keep the same filter_like test.
            if (filter_like)
            {
                sSQLcommand = sSQLcommand + StringTable.Get(92147)
                    + pr_SaLockType.Replace("'", "''") + StringTable.Get(92192);
            }
            else
            {
                sSQLcommand = sSQLcommand + StringTable.Get(92199)
                    + GARRERIAMain.BuildParameterName(StringTable.Get(82035));
            }
            sSQLcommand = sSQLcommand + StringTable.Get(92236);

            DbCommand dboCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQLcommand);
            GARRERIAMain.DbMain.AddInParameter(dboCommand, StringTable.Get(10720), DbType.Date, day_start);
            GARRERIAMain.DbMain.AddInParameter(dboCommand, StringTable.Get(10739), DbType.Date, day_end);
            if (!filter_like)
            {
                GARRERIAMain.DbMain.AddInParameter(dboCommand, StringTable.Get(82035), DbType.String, pr_SaLockType);
            }
            // Clears old rows so reloading does not leave stale rows next to the newly loaded
            // ones.
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(dboCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // The two-column key of type and organization is what lets Rows.Find below detect
            // which organizations already have a row.
            DataTable.PrimaryKey = new DataColumn[2] { DataTable.Columns[StringTable.Get(82035)]
                , DataTable.Columns[StringTable.Get(5253)] };

            // Organization rows are generated only for types longer than one character that start
            // with PR_SALARY. This check is case-sensitive.
            if (pr_SaLockType.Length > 1)
            {
                if (pr_SaLockType.StartsWith(Pr_Sa_Lock_Type.PR_SALARY))
                {
                    // Reads the organization table that LoadOtherDm loads into the same DataSet.
                    // The children of the user's organization come back as one comma-separated
                    // string.
                    list_child_org = Dm_Organization.GetChildOrganization(DataSet.Tables[StringTable.Get(752)], GARRERIAMain.UserInfo.OrganizationID);

                    string[] org_list = list_child_org.Split(new char[] { ',' });
                    for (int i = 0; i < org_list.Length; i++)
                    {
                        string org = org_list[i];
                        // Entries that are blank after trimming are skipped. For example, "A, ,B"
                        // yields rows for "A" and " B" only, since Find uses the trimmed value but
                        // the stored value keeps its spaces.
                        if (org.Trim().Length > 0)
                        {
                            if (DataTable.Rows.Find(new object[] { pr_SaLockType, org.Trim() }) == null)
                            {
                                // Uses base.AddNew rather than the override so the organization
                                // column can be set here as well. Each generated row is in the
                                // Added state and will be inserted on save.
                                DataRow dr = base.AddNew();
                                dr[StringTable.Get(10720)] = this.day_start;
                                dr[StringTable.Get(10739)] = this.day_end;
                                dr[StringTable.Get(91876)] = this.day_start;
                                dr[StringTable.Get(91915)] = this.day_end;
                                dr[StringTable.Get(5253)] = org;
                                dr[StringTable.Get(82035)] = this.pr_SaLockType;
                                dr[StringTable.Get(18660)] = System.DateTime.Now;
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }

            IEnumerator lEnum1 = DataTable.Rows.GetEnumerator();
            while (lEnum1.MoveNext())
            {
                DataRow row = (DataRow)lEnum1.Current;
                DataRowState rowState = row.RowState;
                // The match here is case-insensitive, unlike the generation check above. The loop
                // fills the excluded display column for every matching row.
                if (row[StringTable.Get(82035)].ToString().ToUpper().StartsWith(Pr_Sa_Lock_Type.PR_SALARY.ToUpper()))
                {
                    // The id is what remains after removing the upper-case prefix. For example, a
                    // type equal to the prefix followed by 7 gives "7". A type equal to the prefix
                    // alone gives an empty id.
                    string pr_s_lock_type_id = row[StringTable.Get(82035)].ToString().Replace(Pr_Sa_Lock_Type.PR_SALARY.ToUpper(), "");

                    // An empty id means the bare prefix. Such rows get a fixed localized text
                    // instead of a lookup.
                    if (pr_s_lock_type_id.Trim().Length == 0)
                    {
                        row[StringTable.Get(83559)] = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(83602), StringTable.Get(83661));
                        row.EndEdit();
                    }
                    else
                    {
                        // Scans the lookup table for the first row whose id column equals the
                        // extracted id and copies its display text. If nothing matches, the
                        // display column is left as loaded.
                        IEnumerator lEnum2 = DataSet.Tables[StringTable.Get(92275)].Rows.GetEnumerator();
                        while (lEnum2.MoveNext())
                        {
                            DataRow row2 = (DataRow)lEnum2.Current;
                            if (row2[StringTable.Get(42304)].ToString() == pr_s_lock_type_id)
                            {
                                row[StringTable.Get(83559)] = row2[StringTable.Get(83559)];
                                row.EndEdit();
                                break;
                            }
                        }
                    }
                    // Writing the display column marks a row Modified. Accepting changes on rows
                    // that were Unchanged before keeps them out of UpdateData's edit handling and
                    // WriteLog. Rows added above stay Added.
                    if (rowState == DataRowState.Unchanged) row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Runs a fixed query into the table, then makes sure the lookup tables exist.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sSQLcommand = StringTable.Get(92314);
            DbCommand dboCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQLcommand);
            GARRERIAMain.DbMain.LoadDataSet(dboCommand, DataSet, this.TableName);
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Picks the permission identifier according to which security mode the main object
            // reports.
            if (this.GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_SA_LOCK;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_SA_LOCK;
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold it. Repeated calls
        /// therefore reuse the first load.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(StringTable.Get(752)) < 0)
            {
                DataTable DMOrganization = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(752), StringTable.Get(11152));
            }

            if (DataSet.Tables.IndexOf(StringTable.Get(92275)) < 0)
            {
                DataTable DMMSalaryLockTypeID = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(92275), StringTable.Get(11227));
            }
        }

        /// <summary>
        /// Reloads the lock-type lookup table without checking whether it already exists.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable DMMSalaryLockTypeID = 
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, 
                StringTable.Get(92275), StringTable.Get(11227)); 
        }        
        #region CheckBusinessRules
        /// <summary>
        /// Runs the base checks first, then makes two passes. The first pass validates each live
        /// row. The second pass checks only Added and Modified rows against other locks. A
        /// violation throws a GARRERIAException naming the column and row position.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowIndex counts every row, deleted ones too, so the reported index matches the
            // position in DataTable.Rows.
            int rowIndex = 0;

            IEnumerator lEnum1 = DataTable.Rows.GetEnumerator();
            DataRow row;
            DateTime daystart, dayend;
            while (lEnum1.MoveNext())
            {
                row = (DataRow)lEnum1.Current;

                if (row.RowState != DataRowState.Deleted)
                {
                    if (row[StringTable.Get(82035)].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, StringTable.Get(92466), this.TableName, StringTable.Get(82035), rowIndex);
                    }
                    daystart = Convert.ToDateTime(row[StringTable.Get(10720)]);
                    // The range is rejected only when start is strictly after end. A one-day range
                    // with equal dates passes.
                    if (daystart.CompareTo(Convert.ToDateTime(row[StringTable.Get(10739)])) > 0)
                    {
                        throw new GARRERIAException(null, StringTable.Get(92505), this.TableName,
                            StringTable.Get(10720), rowIndex);
                    }
                    daystart = Convert.ToDateTime(row[StringTable.Get(91876)]);
                    if (daystart.CompareTo(Convert.ToDateTime(row[StringTable.Get(91915)])) > 0)
                    {
                        throw new GARRERIAException(null, StringTable.Get(92588), this.TableName,
                            StringTable.Get(91876), rowIndex);
                    }
                }
                rowIndex++;
            }


            // The counter is reset for the second pass so indexes again follow Rows positions.
            rowIndex = 0;

            IEnumerator lEnum2 = DataTable.Rows.GetEnumerator();
            while (lEnum2.MoveNext())
            {
                DataRow row2 = (DataRow)lEnum2.Current;
                if (row2.RowState == DataRowState.Added || row2.RowState == DataRowState.Modified)
                {
                    // The row's own key is passed so CheckDuplicateLock can skip the row itself.
                    if (CheckDuplicateLock(row2[StringTable.Get(5237)].ToString().ToLower(),
                        row2[StringTable.Get(82035)].ToString(),
                        row2[StringTable.Get(5253)].ToString(),
                            Convert.ToDateTime(row2[StringTable.Get(10720)]),
                            Convert.ToDateTime(row2[StringTable.Get(10739)])))
                    {
                        throw new GARRERIAException(null, StringTable.Get(92711),
                            this.TableName, StringTable.Get(10720), rowIndex);
                    }
                }
                rowIndex++;
            }
        }
        #endregion

        #region UpdateData
        /// <summary>
        /// WriteLog runs first, while row states still show Added, Modified or Deleted, because the
        /// base save is expected to reset them. Modified rows are then stamped with the time and
        /// the current employee before base.UpdateData.
        /// </summary>
        public override void UpdateData()
        {
            WriteLog();
            if (DataTable.Rows.Count > 0)
            {
                IEnumerator lEnum = DataTable.Rows.GetEnumerator();
                while (lEnum.MoveNext())
                {
                    DataRow row = (DataRow)lEnum.Current;
                    if (row.RowState == DataRowState.Modified)
                    {
                        row[StringTable.Get(18660)] = System.DateTime.Now;
                        row[StringTable.Get(5406)] = GARRERIAMain.UserInfo.EmployeeId;
                        row.EndEdit();
                    }
                }
            }

            base.UpdateData();
        }

        /// <summary>
        /// Logs Added rows as adds and Modified rows as edits when IsValidRow accepts them. Every
        /// row IsValidRow rejects is logged as a delete, whatever its state. Accepted Unchanged
        /// rows are not logged.
        /// </summary>
        private void WriteLog()
        {
            if (DataTable.Rows.Count > 0)
            {
                IEnumerator lEnum = DataTable.Rows.GetEnumerator();
                while (lEnum.MoveNext())
                {
                    DataRow row = (DataRow)lEnum.Current;
                    if (IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD,
                                GetLogContent(row, DataRowVersion.Default, StringTable.Get(92901)));
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT,
                                GetLogContent(row, DataRowVersion.Default, StringTable.Get(92947)));
                        }
                    }
                    else
                    {
                        // Uses the Original version because reading a deleted DataRow through its
                        // Default version throws.
                        Logging.Log(GARRERIAMain, ActionType.DELETE,
                            GetLogContent(row, DataRowVersion.Original, StringTable.Get(92990)));
                    }
                }
            }
        }

        /// <summary>
        /// Concatenates the table name, type, both date ranges in the configured date format, the
        /// Int16 column, the action text, and the user and client machine. A null date in any range
        /// column makes Convert.ToDateTime throw.
        /// </summary>
        private string GetLogContent(DataRow row, DataRowVersion version, string action)
        {
            string dateFormat = StringTable.Get(76675);
            return this.TableName
                + StringTable.Get(92774) + row[StringTable.Get(82035), version].ToString()
                + StringTable.Get(92805) + Convert.ToDateTime(row[StringTable.Get(10720), version]).ToString(dateFormat)
                + StringTable.Get(92836) + Convert.ToDateTime(row[StringTable.Get(10739), version]).ToString(dateFormat)
                + StringTable.Get(92845) + Convert.ToDateTime(row[StringTable.Get(91876), version]).ToString(dateFormat)
                + StringTable.Get(92836) + Convert.ToDateTime(row[StringTable.Get(91915), version]).ToString(dateFormat)
                + StringTable.Get(92876) + row[StringTable.Get(91861), version].ToString()
                + action + GARRERIAMain.UserInfo.UserID
                + StringTable.Get(92942) + GARRERIAMain.UserInfo.ClientMachineName;
        }
        #endregion
        #region Other function
        /// <summary>
        /// Returns true when another live row with the same type and organization has a date range
        /// that overlaps the given one. The compared range pair is the first date pair.
        /// </summary>
        private bool CheckDuplicateLock(string pr_control_id, string pr_s_lock_type, string organization_id, DateTime daystart, DateTime dayend)
        {
            DateTime oldday_start = DateTime.Today;
            DateTime oldday_end = DateTime.Today;
            DataTable dt = null;
            // With exactly one row in memory, the comparison is against the database rows of that
            // type. The query runs only if its result table is not yet in the DataSet, so later
            // calls reuse the first result. With more rows, it compares against the in-memory
            // rows.
            if (DataTable.Rows.Count == 1)
            {
                if (DataSet.Tables.IndexOf(StringTable.Get(93029)) < 0)
                {
                    string sSQLcommand = StringTable.Get(93066) + GARRERIAMain.BuildParameterName(StringTable.Get(82035));
                    DbCommand dboCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQLcommand);
                    GARRERIAMain.DbMain.AddInParameter(dboCommand, StringTable.Get(82035), DbType.String, pr_s_lock_type);
                    GARRERIAMain.DbMain.LoadDataSet(dboCommand, DataSet, StringTable.Get(93029));
                }
                dt = DataSet.Tables[StringTable.Get(93029)];
            }
            else
            {
                dt = DataTable;
            }

            IEnumerator lEnum = dt.Rows.GetEnumerator();
            while (lEnum.MoveNext())
            {
                DataRow row = (DataRow)lEnum.Current;
                if (row.RowState != DataRowState.Deleted)
                {
                    // Row values are trimmed before comparison but the arguments are not, so an
                    // argument with surrounding spaces never matches.
                    if (row[StringTable.Get(82035)].ToString().Trim() == pr_s_lock_type)
                    {
                        if (row[StringTable.Get(5253)].ToString().Trim() == organization_id)
                        {
                            // Skips the row being checked by comparing keys case-insensitively.
                            if (row[StringTable.Get(5237)].ToString().ToLower() != pr_control_id.ToLower())
                            {
                                oldday_start = Convert.ToDateTime(row[StringTable.Get(10720)]);
                                oldday_end = Convert.ToDateTime(row[StringTable.Get(10739)]);

                                // Bounds are inclusive. The three tests cover the new start inside
                                // the old range, the new end inside it, and the new range
                                // enclosing it. For example, with an old range of 1–10, a new
                                // range of 10–15 overlaps because 10 lies in [1,10], while 11–15
                                // does not.
                                if (
                                    (
                                        (daystart.CompareTo(oldday_start) >= 0) &&
                                        (daystart.CompareTo(oldday_end) <= 0)
                                    ) ||
                                    (
                                        (dayend.CompareTo(oldday_start) >= 0) &&
                                        (dayend.CompareTo(oldday_end) <= 0)
                                    ) ||
                                    (
                                        (daystart.CompareTo(oldday_start) <= 0) &&
                                        (dayend.CompareTo(oldday_end) >= 0)
                                    )
                                   )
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
        #endregion
        #region Static
        /// <summary>
        /// Runs the same scalar query as Check_LockData for the user's organization and returns its
        /// value as a bool. Unlike Check_LockData, any exception is caught and turned into false.
        /// </summary>
        public static bool Set_LockData(GARRERIAMain garreriaMain, DateTime start_date, DateTime end_date, string lock_type)
        {
            try
            {
                string sSQLcommand = StringTable.Get(93276)
                        + garreriaMain.BuildParameterName(StringTable.Get(10720))
                        + StringTable.Get(93365)
                        + garreriaMain.BuildParameterName(StringTable.Get(5253))
                        + StringTable.Get(93472)
                        + garreriaMain.BuildParameterName(StringTable.Get(82035));

                DbCommand dboCommand = garreriaMain.DbMain.GetSqlStringCommand(sSQLcommand);

                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(10720), DbType.Date, start_date);
                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(5253), DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(82035), DbType.String, lock_type);

                object isLocked = garreriaMain.DbMain.ExecuteScalar(dboCommand);

                if (isLocked != null && isLocked != DBNull.Value)
                {
                    // Convert.ToBoolean accepts numeric or boolean results. For example, 1 gives
                    // true and 0 gives false, while a non-boolean string would throw and land in
                    // the catch.
                    return Convert.ToBoolean(isLocked);
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when the query gives no value; a failing query throws.
        /// </summary>
        public static bool Check_LockData(GARRERIAMain garreriaMain, DateTime start_date, string lock_type)
        {
            try
            {
                string sSQLcommand = StringTable.Get(93276)
                        + garreriaMain.BuildParameterName(StringTable.Get(10720))
                        + StringTable.Get(93365)
                        + garreriaMain.BuildParameterName(StringTable.Get(5253))
                        + StringTable.Get(93472)
                        + garreriaMain.BuildParameterName(StringTable.Get(82035));
                DbCommand dboCommand = garreriaMain.DbMain.GetSqlStringCommand(sSQLcommand);

                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(10720), DbType.Date, start_date);
                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(5253), DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(82035), DbType.String, lock_type);

                object isLocked = garreriaMain.DbMain.ExecuteScalar(dboCommand);

                if (isLocked != null && isLocked != DBNull.Value)
                {
                    return Convert.ToBoolean(isLocked);
                }                
                return false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the two ref dates from ordinals 1 and 2 of the query result for the user's
        /// organization. If there are no rows, the caller's values stay unchanged.
        /// </summary>
        public static void Check_Period_Timesheet(GARRERIAMain garreriaMain, DateTime start_date, string lock_type,
            ref DateTime day_start_timesheet, ref DateTime day_end_timesheet)
        {
            try
            {
                string sSQLcommand = StringTable.Get(93507)
                        + garreriaMain.BuildParameterName(StringTable.Get(10720))
                        + StringTable.Get(93365)
                        + garreriaMain.BuildParameterName(StringTable.Get(5253))
                        + StringTable.Get(93472)
                        + garreriaMain.BuildParameterName(StringTable.Get(82035));
                DbCommand dboCommand = garreriaMain.DbMain.GetSqlStringCommand(sSQLcommand);

                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(10720), DbType.Date, start_date);
                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(5253), DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dboCommand, StringTable.Get(82035), DbType.String, lock_type);

                using (IDataReader dr = garreriaMain.DbMain.ExecuteReader(dboCommand))
                {
                    // Each row overwrites both dates, so with several rows the last one read wins.
                    while (dr.Read())
                    {
                        day_start_timesheet = Convert.ToDateTime(dr[1]);
                        day_end_timesheet = Convert.ToDateTime(dr[2]);
                    }                    
                }
            }
            catch
            {
                
            }            
        }
        #endregion
    }
}
