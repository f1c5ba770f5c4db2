/*
 * Manages salary lock periods stored in PR_SA_LOCK, where each row pairs a lock type and an
 * organization with a pay period and a timekeeping period. LoadData reads the periods that lie
 * inside the object's date window, adds pending rows for child organizations that have none, and
 * fills a display Description from lookup tables that LoadOtherDm loads into the shared DataSet.
 * Before saving, CheckBusinessRules rejects empty types, reversed ranges and periods that overlap
 * another lock of the same type and organization. UpdateData then logs each pending change before
 * it stamps the edited rows. The static helpers call stored procedures to ask whether a date is
 * locked, or which timesheet period it falls in, for the current user's organization.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.PR
{ 
    /// <summary>
    /// One instance holds the lock rows for one date window and one lock type; the window and type
    /// set in the constructor drive both the load query and the defaults given to new rows.
    /// </summary>
    public class Pr_Sa_Lock : ObjectBase
	{
        /// <summary>
        /// Read only when LoadData builds its query, so the constructors that load data always use
        /// an exact type match.
        /// </summary>
        private bool _filter_like = false;
        bool is_parent_lock = false;
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        private string _pr_sa_lock_type = string.Empty;
        /// <summary>
        /// Comma-separated ids of the organizations under the user's organization, filled by
        /// LoadData only when the lock type is a salary type.
        /// </summary>
        public string list_child_org = string.Empty;
        /// <summary>
        /// The window and type are stored before LoadData runs, because the query and the
        /// auto-added rows read them.
        /// </summary>
        public Pr_Sa_Lock(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain, "PR_SA_LOCK")
        {          
            this._day_start = day_start;
            this._day_end = day_end;
            LoadFields();
            LoadData();
            is_parent_lock = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsParentSalaryLock"));
        }
        /// <summary>
        /// Same as the first constructor, but the lock type is set before loading, so LoadData
        /// filters on it and can add the rows for child organizations.
        /// </summary>
        public Pr_Sa_Lock(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string pr_sa_lock_type) : base(ftsmain, "PR_SA_LOCK")
        {            
            this._day_start = day_start;
            this._day_end = day_end;
            this._pr_sa_lock_type = pr_sa_lock_type;
            LoadFields();
            LoadData();
            is_parent_lock = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsParentSalaryLock"));
        }
        public Pr_Sa_Lock(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_SA_LOCK")
        {
            // When isempty is true, no rows are read and the field list is the only setup.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Only the field list is prepared here; no rows are loaded.
        /// </summary>
        public Pr_Sa_Lock(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "PR_SA_LOCK")
        {
            LoadFields();
        }

        /// <summary>
        /// Setting the window does not reload rows; it takes effect on the next LoadData or AddNew.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return _day_start;
            }
            set
            {
                _day_start = value;
            }
        }
        public DateTime Day_End
        {
            get
            {
                return _day_end;
            }
            set
            {
                _day_end = value;
            }
        }
        /// <summary>
        /// The lock type used by the next LoadData as the ChotLuongType filter and by AddNew as the
        /// new row's type.
        /// </summary>
        public string Pr_SaLockType
        {
            get
            {
                return _pr_sa_lock_type;
            }
            set
            {
                _pr_sa_lock_type = value;
            }
        }
        /// <summary>
        /// Set this before calling LoadData again to switch the type filter from an exact match to
        /// a prefix match.
        /// </summary>
        public bool Filter_like
        {
            get { return _filter_like; }
            set { _filter_like = value; }
        }


        /// <summary>
        /// Declares the twelve columns the object works with, including Description, which LoadData
        /// fills from the org lookup rather than from a user edit.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChotLuongId", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ChotLuongType", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Start", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_End", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_sal_TimekeepingDayStart", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_sal_TimekeepingDayEnd", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationId", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedBy", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedTime", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_sa_SalaryType", DbType.String, false));

            ExcludedFieldList = "Description";
        }

        /// <summary>
        /// A new row takes the object's window as both its pay period and its timekeeping period,
        /// so the two ranges start out equal; OrganizationId is left for the caller to set.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow nRow = base.AddNew();
            nRow["Day_Start"] = this._day_start;
            nRow["Day_End"] = this._day_end;
            nRow["Pr_sal_TimekeepingDayStart"] = this._day_start;
            nRow["Pr_sal_TimekeepingDayEnd"] = this._day_end;
            nRow["ChotLuongType"] = this._pr_sa_lock_type;
            nRow["ModifiedTime"] = System.DateTime.Now;
            // Ending the edit here means the defaults are already in place when the row is bound
            // or checked.
            nRow.EndEdit();
            return nRow;
        }
        public void SetCalculate_Status(string organization_id, string user_id, string data_type, short calculate_value)
        {
          
        }
        public bool Check_Calculate_Status(string organization_id,string user_id, string data_type)
        {
            return false;
        }
        /// <summary>
        /// Rebuilds DataTable from the database for the current window and type, then adds missing
        /// child-organization rows and fills descriptions.
        /// </summary>
        public override void LoadData()
        {
            // Only periods lying wholly inside the window match: with a window of days 1 to 31, a
            // lock for days 5 to 20 is returned, but one for days 25 to 40 is not.
            string sqlCommand = string.Format(@"SELECT * FROM PR_SA_LOCK(NOLOCK)
                                        WHERE Day_Start >= {0}DAY_START{1} AND Day_End <= {0}DAY_END{1}", GARRERIAMain.SqlPram, GARRERIAMain.SqlPram);

            // A user whose organization is the company itself sees every organization's locks; any
            // other user is limited to the organizations in GetOrganizationFilter.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (!GARRERIAMain.UserInfo.OrganizationID.Equals(GARRERIAMain.Company))
                {
                    sqlCommand = sqlCommand + " AND OrganizationId IN " + this.GetOrganizationFilter();
                }
            }
              
            if (_filter_like)
            {
                // The parameter value is followed by a wildcard, so a type given as the salary
                // prefix also returns every organization-specific salary type that starts with it.
                sqlCommand = sqlCommand + string.Format(" AND ChotLuongType LIKE {0}CHOTLUONGTYPE+'%'", GARRERIAMain.SqlPram);
            }
            else
            {
                sqlCommand = sqlCommand + string.Format(" AND ChotLuongType = {0}CHOTLUONGTYPE", GARRERIAMain.SqlPram);
            }
            // Rows come back ordered by period start.
            sqlCommand = sqlCommand + " ORDER BY Day_Start";

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, this._day_start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, this._day_end);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, this._pr_sa_lock_type);
            // Old rows are cleared so that a reload replaces the table contents instead of merging
            // into them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // The key on type plus organization drives the Rows.Find lookup below; ADO.NET refuses
            // to set it if the loaded rows repeat a pair.
            DataTable = DataSet.Tables[TableName];
            // set primary key in afer load data from DB
            DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["ChotLuongType"], this.DataTable.Columns["OrganizationId"] };
            // Becomes true when at least one row is created below, which keeps the final
            // AcceptChanges from turning those rows into saved rows.
            bool _is_added_new_data = false;

            // Only a salary lock type gets rows for child organizations; the type must be longer
            // than two characters and begin with the salary prefix.
            if (_pr_sa_lock_type.Length > 2)
            {
                if(_pr_sa_lock_type.StartsWith(Pr_Sa_Lock_Type.PR_SALARY))
                {                  
                    // Requires the dm_organization table to be in the DataSet already, because it
                    // is read here rather than loaded.
                    list_child_org = Dm_Organization.GetChildOrganization(DataSet.Tables["dm_organization"], GARRERIAMain.UserInfo.OrganizationID);

                    // Empty entries from the split, such as the one a trailing comma leaves, are
                    // skipped by the length check below.
                    string[] arr_child_org = list_child_org.Split(',');

                    for (int i = 0; i < arr_child_org.Length; i++)
                    {
                        string _org_id = arr_child_org[i];
                        if (_org_id.Trim().Length > 0)
                        {
                            // A child organization gets a new row only when no row with this type
                            // and that organization id was loaded, so repeated loads do not
                            // duplicate rows.
                            if (this.DataTable.Rows.Find(new object[] { _pr_sa_lock_type, _org_id.Trim() }) == null)
                            {
                                // base.AddNew is used instead of this.AddNew because every
                                // default, including OrganizationId, is set here for the child
                                // organization.
                                DataRow temp = base.AddNew();
                                temp["Day_Start"] = _day_start;
                                temp["Day_End"] = _day_end;
                                temp["Pr_sal_TimekeepingDayStart"] = _day_start;
                                temp["Pr_sal_TimekeepingDayEnd"] = _day_end;
                                temp["OrganizationId"] = _org_id;
                                temp["ChotLuongType"] = _pr_sa_lock_type;
                                temp["ModifiedTime"] = System.DateTime.Now;
                                temp.EndEdit();
                                _is_added_new_data = true;
                            }
                        }
                    }
                }
            }

            // set description for row
            foreach (DataRow drRow in DataTable.Rows)
            {
                // The state is saved first because writing Description marks an unchanged row as
                // Modified.
                DataRowState rowState = drRow.RowState;
                // Only salary lock types get a description; the type is compared in upper case
                // against the salary prefix.
                if (drRow["ChotLuongType"].ToString().ToUpper().StartsWith(Pr_Sa_Lock_Type.PR_SALARY.ToUpper()))
                {
                    // Removing the prefix leaves the suffix, which is matched to an organization
                    // id below; for a type equal to the bare prefix the suffix is empty.
                    string _content = drRow["ChotLuongType"].ToString().Replace(Pr_Sa_Lock_Type.PR_SALARY.ToUpper(), "");
                    // An empty suffix means a company-wide lock, so the row gets the localized
                    // company label.
                    if (_content.Trim().Length == 0)
                    {
                        drRow["Description"] = GARRERIAMain.ResourceManager.GetLocalizedText("common_oragnisation", "Info Doanh nghiệp");
                        drRow.EndEdit();
                    }
                    else
                    {
                        // The suffix is looked up in the org_002 table, and the first organization
                        // with that exact id supplies the description; when none matches,
                        // Description stays as loaded.
                        foreach (DataRow drOrgRow in DataSet.Tables["org_002"].Rows)
                        {
                            if (drOrgRow["OrganizationID"].ToString().Equals(_content))
                            {
                                drRow["Description"] = drOrgRow["Description"];
                                drRow.EndEdit();
                                break;
                            }
                        }
                    }
                    // Rows that were clean before are set back to Unchanged so that filling a
                    // description alone does not make them look edited and get saved.
                    if (rowState == DataRowState.Unchanged) drRow.AcceptChanges();
                }
            }

            // When no child rows were added the whole table is accepted; otherwise the new rows
            // stay Added, and the next UpdateData inserts them.
            if (!_is_added_new_data)
            {
                AcceptChanges();
            }
        }
        /// <summary>
        /// The 1=2 condition returns the table's columns with no rows, giving an empty table shaped
        /// like PR_SA_LOCK before the lookups are loaded.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = string.Format(@"SELECT * FROM PR_SA_LOCK(NOLOCK) WHERE 1=2");

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            LoadOtherDm();

        }
        /// <summary>
        /// The permission checked depends on which security scheme is switched on: the CRUD
        /// function under the new scheme, the plain function otherwise.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_SA_LOCK;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_SA_LOCK;
            }
        }


        /// <summary>
        /// Each lookup table is loaded only when the DataSet does not hold it yet, so calling this
        /// again does not reload it; RefreshDm forces org_002 to reload.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("dm_organization") < 0)
            {
                DataTable aDataTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_organization", "dm_organization");
            }
            if (DataSet.Tables.IndexOf("dm_status") < 0)
            {
                DataTable aDataTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "dm_status", "org_001");
            }       

            if (DataSet.Tables.IndexOf("org_002") < 0)
            {
                DataTable aDataTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "org_002", "org_001");
            }

        }

        /// <summary>
        /// Reloads the organization lookup unconditionally, so descriptions filled by a later
        /// LoadData see current organization names.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable aDataTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "org_002", "org_001");
        }

        /// <summary>
        /// Runs in two passes: first it checks each live row for an empty type and reversed ranges,
        /// then it checks only the added and edited rows for overlap with other locks.
        /// </summary>
        public override void CheckBusinessRules()
        {            
            base.CheckBusinessRules();
            // The index counts every row, deleted ones too, so the index given in an error matches
            // the row's position in DataTable.
            int rowIndex = 0;
            DateTime _temp;                      
            foreach (DataRow drRow in DataTable.Rows)
            {
                if (drRow.RowState != DataRowState.Deleted)
                {
                    if (drRow["ChotLuongType"].ToString().Trim().Length == 0)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(
                            null,
                            "error_loaiChotDuLieuRong",
                            TableName,
                            "ChotLuongType",
                            rowIndex);
                    }
                    // An equal start and end pass; only a start later than the end is rejected. A
                    // null date makes Convert throw before the comparison runs.
                    _temp = Convert.ToDateTime(drRow["Day_Start"]);
                    if (_temp.CompareTo(Convert.ToDateTime(drRow["Day_End"])) > 0)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(
                            null,
                            "error_salDayEndLessThanDayStart",
                            TableName,
                            "Day_Start",
                            rowIndex);
                    }
                    // The timekeeping range is checked on its own, so it may differ from the pay
                    // range as long as its start is not after its end.
                    _temp = Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayStart"]);
                    if (_temp.CompareTo(Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayEnd"])) > 0)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(
                            null,
                            "error_timekeepingSalDayEndLessThanDayStart",
                            TableName,
                            "Pr_sal_TimekeepingDayStart",
                            rowIndex);
                    }                      
                }
                rowIndex = rowIndex + 1;
            }

            rowIndex = 0;
            foreach (DataRow drRow in DataTable.Rows)
            {
                // Unchanged rows are not rechecked, so an existing overlap in the stored data is
                // reported only when one of its rows is edited.
                if (drRow.RowState == DataRowState.Added || drRow.RowState == DataRowState.Modified)
                {
                    // The id is lower-cased here and again inside CheckDataLock, so the row is
                    // matched to itself whatever the id's letter case.
                    if (CheckDataLock(drRow["ChotLuongId"].ToString().ToLower(), drRow["ChotLuongType"].ToString(), drRow["OrganizationId"].ToString(), Convert.ToDateTime(drRow["Day_Start"]), Convert.ToDateTime(drRow["Day_End"])))
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(
                            null,
                            "error_periodLocked",
                            TableName,
                            "Day_Start",
                            rowIndex);
                    }                    
                }
                rowIndex = rowIndex + 1;
            }
        }

        /// <summary>
        /// Logging runs first so that it sees every row's pending Added, Modified or Deleted state.
        /// </summary>
        public override void UpdateData()
        {
            WriteLog();

            // Only edited rows are stamped here; added rows keep the ModifiedTime set when they
            // were created and get no ModifiedBy.
            foreach (DataRow drRow in DataTable.Rows)
            {
                if (drRow.RowState == DataRowState.Modified)
                {
                    drRow["ModifiedTime"] = System.DateTime.Now;
                    drRow["ModifiedBy"] = GARRERIAMain.UserInfo.EmployeeId;
                    drRow.EndEdit();
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// Writes one log entry per pending row with the lock type, both ranges and the notes, and
        /// records the user and client machine.
        /// </summary>
        private void WriteLog()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow drRow in DataTable.Rows)
                {
                    if (IsValidRow(drRow))
                    {
                        // Unchanged rows that pass IsValidRow are not logged.
                        if (drRow.RowState == DataRowState.Added)
                        {
                            Logging.Log(
                                GARRERIAMain,
                                ActionType.ADD,
                                string.Concat(new string[] { TableName, " ChotLuongType: ", drRow["ChotLuongType"].ToString(), " Day_Start: ", Convert.ToDateTime(drRow["Day_Start"]).ToString("yyyy/MM/dd hh:mm:ss"), " - ", Convert.ToDateTime(drRow["Day_End"]).ToString("yyyy/MM/dd hh:mm:ss"), " Pr_sal_TimekeepingDayStart: ", Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayStart"]).ToString("yyyy/MM/dd hh:mm:ss"), " - ", Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayEnd"]).ToString("yyyy/MM/dd hh:mm:ss"), " Notes: ", drRow["Notes"].ToString(), " CreatedBy: ", GARRERIAMain.UserInfo.UserID, " ClientMachineName: ", GARRERIAMain.UserInfo.ClientMachineName }),
                                false);
                        }
                        else if (drRow.RowState == DataRowState.Modified)
                        {
                            Logging.Log(
                                GARRERIAMain,
                                ActionType.EDIT,
                                string.Concat(new string[] { TableName, " ChotLuongType: ", drRow["ChotLuongType"].ToString(), " Day_Start: ", Convert.ToDateTime(drRow["Day_Start"]).ToString("yyyy/MM/dd hh:mm:ss"), " - ", Convert.ToDateTime(drRow["Day_End"]).ToString("yyyy/MM/dd hh:mm:ss"), " Pr_sal_TimekeepingDayStart: ", Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayStart"]).ToString("yyyy/MM/dd hh:mm:ss"), " - ", Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayEnd"]).ToString("yyyy/MM/dd hh:mm:ss"), " Notes: ", drRow["Notes"].ToString(), " ModifiedBy: ", GARRERIAMain.UserInfo.UserID, " ClientMachineName: ", GARRERIAMain.UserInfo.ClientMachineName }),
                                false);
                        }
                    }
                    else
                    {
                        // A row that IsValidRow rejects is logged as a deletion from its Original
                        // values, because the current values of a deleted DataRow cannot be read.
                        Logging.Log(
                            GARRERIAMain,
                            ActionType.DELETE,
                            string.Concat(new string[] { TableName, " ChotLuongType: ", drRow["ChotLuongType", DataRowVersion.Original].ToString(), " Day_Start: ", Convert.ToDateTime(drRow["Day_Start", DataRowVersion.Original]).ToString("yyyy/MM/dd hh:mm:ss"), " - ", Convert.ToDateTime(drRow["Day_End", DataRowVersion.Original]).ToString("yyyy/MM/dd hh:mm:ss"), " Pr_sal_TimekeepingDayStart: ", Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayStart", DataRowVersion.Original]).ToString("yyyy/MM/dd hh:mm:ss"), " - ", Convert.ToDateTime(drRow["Pr_sal_TimekeepingDayEnd", DataRowVersion.Original]).ToString("yyyy/MM/dd hh:mm:ss"), " Notes: ", drRow["Notes", DataRowVersion.Original].ToString(), " DeletedBy: ", GARRERIAMain.UserInfo.UserID, " ClientMachineName: ", GARRERIAMain.UserInfo.ClientMachineName }),
                            false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the given range overlaps another lock of the same type and
        /// organization, the row with the same ChotLuongId being left out.
        /// </summary>
        private bool CheckDataLock(string _chot_luong_id, string _data_type, string _organization_id, DateTime _day_start, DateTime _day_end)
        {
            DateTime period_start = DateTime.Today;
            DateTime period_end = DateTime.Today;
            DataTable org_table = null;
            // With a single row in memory, the comparison runs against every stored lock of that
            // type; with several rows it runs only against the rows already in DataTable.
            if(DataTable.Rows.Count == 1)
            {
                // The stored locks are read once into pr_sa_lock_org and reused by later calls for
                // as long as that table stays in the DataSet.
                if (DataSet.Tables.IndexOf("pr_sa_lock_org") < 0)
                {
                    string sqlCommand = string.Empty;
                    System.Data.Common.DbCommand dbCommand = null;
                    sqlCommand = string.Format(@"SELECT * FROM PR_SA_LOCK(NOLOCK)
                                        WHERE ChotLuongType = {0}CHOTLUONGTYPE", GARRERIAMain.SqlPram);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, _data_type);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "pr_sa_lock_org");
                }
                org_table = DataSet.Tables["pr_sa_lock_org"];
            }
            else
            {
                org_table = DataTable;
            }
            foreach (DataRow dr in org_table.Rows)
            {
                // Deleted rows are skipped, since their current values cannot be read and they no
                // longer hold a period.
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["ChotLuongType"].ToString().Trim() == _data_type)
                    {
                        if (dr["OrganizationId"].ToString().Trim() == _organization_id)
                        {
                            // Skipping the row that has the same id keeps an edited lock from
                            // being reported as overlapping itself.
                            if (dr["ChotLuongId"].ToString().ToLower() != _chot_luong_id.ToLower())
                            {
                                period_start = Convert.ToDateTime(dr["Day_Start"]);
                                period_end = Convert.ToDateTime(dr["Day_End"]);
                                // The three tests cover every overlap: the start falls inside, the
                                // end falls inside, or the new range encloses the old one. Bounds
                                // are inclusive, so an existing lock for days 1 to 15 and a new
                                // one for days 15 to 30 overlap on day 15.
                                if ((_day_start.CompareTo(period_start) >= 0 && _day_start.CompareTo(period_end) <= 0)
                                || ((_day_end.CompareTo(period_start) >= 0 && _day_end.CompareTo(period_end) <= 0)
                                || (_day_start.CompareTo(period_start) <= 0 && _day_end.CompareTo(period_end) >= 0)))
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

        /// <summary>
        /// Calls sp_Pr_Sa_Cal_Check_Lock for the start date, the user's organization and the type,
        /// and converts the single value it returns to a bool.
        /// </summary>
        public static bool Set_LockData(GARRERIAMain garreriaMain, DateTime start_date, DateTime end_date,string lock_type)
        {
            try
            {
                string sqlCommand = garreriaMain.DbMain.GetSqlCommand("sp_Pr_Sa_Cal_Check_Lock"
                    , garreriaMain.SqlPram + "DAY_START"
                    , garreriaMain.SqlPram + "ORGANIZATIONID"
                    , garreriaMain.SqlPram + "CHOTLUONGTYPE"
                    );
                System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                garreriaMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, start_date);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ORGANIZATIONID", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, lock_type);
                // A null or DBNull result gives false; a numeric result gives true when it is
                // non-zero.
                object ret = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                if (ret != null && ret != System.DBNull.Value)
                {
                    return Convert.ToBoolean(ret);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the same procedure as Set_LockData, but an exception is thrown back to the caller
        /// instead of being turned into false.
        /// </summary>
        public static bool Check_LockData(GARRERIAMain garreriaMain, DateTime start_date, string lock_type)
        {
            try
            {
                string sqlCommand = garreriaMain.DbMain.GetSqlCommand("sp_Pr_Sa_Cal_Check_Lock"
                    , garreriaMain.SqlPram + "DAY_START"
                    , garreriaMain.SqlPram + "ORGANIZATIONID"
                    , garreriaMain.SqlPram + "CHOTLUONGTYPE"
                    );
                System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                garreriaMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, start_date);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ORGANIZATIONID", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, lock_type);
                object ret = garreriaMain.DbMain.ExecuteScalar(dbCommand);

                if (ret != null && ret != System.DBNull.Value)
                {
                    return Convert.ToBoolean(ret);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Asks sp_Pr_Sa_Check_Lock_TimekeepingCase_Month whether the given timekeeping column is
        /// locked on that day for the user's organization; no result gives false, and errors are
        /// thrown back.
        /// </summary>
        public static bool Check_LockData_Pr_Sa_Qty(GARRERIAMain garreriaMain, string lock_type,string timekeeping_type, DateTime Day_Start)
        {
            try
            {
                string sqlCommand = garreriaMain.DbMain.GetSqlCommand("sp_Pr_Sa_Check_Lock_TimekeepingCase_Month"
                    , garreriaMain.SqlPram + "ORGANIZATIONID"
                    , garreriaMain.SqlPram + "CHOTLUONGTYPE"
                    , garreriaMain.SqlPram + "PR_SA_TIMEKEEPING_DAY"
                    , garreriaMain.SqlPram + "PR_SA_TIMEKEEPING_COLUMN"
                    );
                System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ORGANIZATIONID", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, lock_type);
                garreriaMain.DbMain.AddInParameter(dbCommand, "PR_SA_TIMEKEEPING_DAY", DbType.DateTime, Day_Start);
                garreriaMain.DbMain.AddInParameter(dbCommand, "PR_SA_TIMEKEEPING_COLUMN", DbType.String, timekeeping_type);
                object ret = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                if (ret != null && ret != System.DBNull.Value)
                {
                    return Convert.ToBoolean(ret);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs sp_Pr_Sa_Check_Lock_TimeKeeping; on an error it logs the exception and returns
        /// false, so callers see an error as not locked.
        /// </summary>
        public static bool Check_LockTimeKeeping(GARRERIAMain garreriaMain, DateTime start_date, string lock_type)
        {
            try
            {
                string sqlCommand = garreriaMain.DbMain.GetSqlCommand("sp_Pr_Sa_Check_Lock_TimeKeeping"
                    , garreriaMain.SqlPram + "DAY_START"
                    , garreriaMain.SqlPram + "ORGANIZATIONID"
                    , garreriaMain.SqlPram + "CHOTLUONGTYPE"
                    );
                System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                garreriaMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, start_date);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ORGANIZATIONID", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, lock_type);
                object ret = garreriaMain.DbMain.ExecuteScalar(dbCommand);

                if (ret != null && ret != System.DBNull.Value)
                {
                    return Convert.ToBoolean(ret);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Fct_Pr_Sa_Check_Lock_TimeKeeping", ex);
                return false;
            }
        }
        /// <summary>
        /// Fills the two ref dates with the timesheet period that sp_Hr_Get_Period_Timesheet
        /// returns for the start date, reading the first two columns of the result.
        /// </summary>
        public static void Get_Period_Timesheet(GARRERIAMain garreriaMain, DateTime start_date,string lock_type, ref DateTime day_start_timesheet, ref DateTime day_end_timesheet)
        {
            try
            {
                string sqlCommand = garreriaMain.DbMain.GetSqlCommand("sp_Hr_Get_Period_Timesheet"
                    , garreriaMain.SqlPram + "DAY_START"
                    , garreriaMain.SqlPram + "ORGANIZATIONID"
                    , garreriaMain.SqlPram + "CHOTLUONGTYPE"
                    );
                System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                garreriaMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, start_date);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ORGANIZATIONID", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, lock_type);

                using (System.Data.IDataReader dataReader = garreriaMain.DbMain.ExecuteReader(dbCommand))
                {
                    // When several rows come back the last one wins; when none do, both ref dates
                    // keep the values the caller passed.
                    while (dataReader.Read())
                    {
                        // If the second column fails to convert, the start date has already been
                        // changed, and the empty catch below leaves it that way.
                        day_start_timesheet = Convert.ToDateTime(dataReader[0]);
                        day_end_timesheet = Convert.ToDateTime(dataReader[1]);
                    }
                }
            }
            catch 
            {
                
            }
        }
        /// <summary>
        /// Sets only day_start_timesheet from the procedure's scalar result and returns true;
        /// day_end_timesheet is passed through unchanged.
        /// </summary>
        public static bool Check_Day_TimeSheet(GARRERIAMain garreriaMain, DateTime start_date ,DateTime end_date, ref DateTime day_start_timesheet, ref DateTime day_end_timesheet, string lock_type)
        {
            try
            {
                string sqlCommand = garreriaMain.DbMain.GetSqlCommand("sp_Hr_Get_Day_Timesheet"
                      , garreriaMain.SqlPram + "DAY_START"
                      , garreriaMain.SqlPram + "ORGANIZATIONID"
                      , garreriaMain.SqlPram + "CHOTLUONGTYPE"
                      );
                System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                garreriaMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, start_date);
                garreriaMain.DbMain.AddInParameter(dbCommand, "ORGANIZATIONID", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "CHOTLUONGTYPE", DbType.String, lock_type);
                object ret = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                // A DBNull result passes this test but makes Convert.ToDateTime throw, so the
                // catch returns false and the start date keeps its value.
                if (ret != null)
                {
                    day_start_timesheet = Convert.ToDateTime(ret);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
