/*
 * Keeps one employee's uniform records in the base object's DataTable. LoadData picks a query
 * based on the employee id, AddNew fills in default values for a new row, and CheckBusinessRules
 * validates the rows and writes audit log entries. Default start dates come from a shared cursor,
 * dtNextRecord. LoadData resets it to the server date, GetDateTimeNextRecord moves it past the
 * employee's latest end date, and AddNew advances it by one day after each new row. End dates are
 * derived from START_DATE plus UNIFORM_PERIOD months, where the period is copied from the contract
 * type table that LoadOtherDm adds to the same DataSet. Static helpers query the database directly
 * for a single value about one employee.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_Uniform: ObjectBase
	{
        /// <summary>
        /// Employee whose rows LoadData fetches and which AddNew stamps on new rows. It is still
        /// null while the constructor runs, so the first load takes the empty-id branch.
        /// </summary>
        private string _employee_id;
        /// <summary>
        /// Server date read at the start of every LoadData. It is the fallback for
        /// GetDateTimeLastRecord and the value dtNextRecord is reset to.
        /// </summary>
        public DateTime dtserver;
        /// <summary>
        /// dtNextRecord is the running default start date for the next added row. dtLastRecord is
        /// the START_DATE of the employee's first loaded row.
        /// </summary>
        public DateTime dtNextRecord, dtLastRecord;
        /// <summary>
        /// When true, AddNew takes its start date from DateNew_Detail instead of deriving it from
        /// the employee's existing rows.
        /// </summary>
        public bool is_detail=false;
        public bool check_businessRule = true;
        private DateTime _dtnewDetail;

        /// <summary>
        /// LoadData runs before LoadFields, with _employee_id still unset, so the initial table
        /// comes from the empty-id query.
        /// </summary>
        public Hr_Employee_Uniform(GARRERIAMain ftsmain) : base(ftsmain, "T_HR_EMPLOYEE_UNIFORM") 
		{            						     
            LoadData();
            LoadFields();
        }

        public DateTime DateNextRecord
        {
            set { dtNextRecord = value; }
            get { return dtNextRecord; }
        }

        public DateTime DateLastRecord
        {
            set { dtLastRecord = value; }
            get { return dtLastRecord; }
        }

        public DateTime DateNew_Detail
        {
            set { _dtnewDetail = value; }
            get { return _dtnewDetail; }
        }

        /// <summary>
        /// Setting the id only stores it; LoadData must be called again for the table to reflect
        /// the new employee.
        /// </summary>
        public String EMPLOYEE_ID 
		{
            get { return _employee_id; }
            set { _employee_id = value; }
		}

        /// <summary>
        /// Declares each column with its DbType for the base class. PR_KEY is the only entry given
        /// true as its last argument, and it is also listed in ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DELETE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIFORM_PERIOD", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FONE_NO_REGISTER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGISTER_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGISTER_LOCATION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FONE_NO_UNREGISTER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNREGISTER_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNREGISTER_LOCATION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSTED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSTED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPLOAD_KEY", DbType.String, false));
            ExcludedFieldList = "PR_KEY";
        }

        /// <summary>
        /// Checks every non-deleted row and throws on the first missing employee id, contract type
        /// or start date, in that order. If all rows pass, it writes the log entries in
        /// UpdateStartDate.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // One-based counter that also advances past deleted rows, so the reported index
            // matches the row's position in DataTable.Rows.
            int _rowindex = 1;

            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    // ToString on DBNull yields an empty string, so null and blank values both
                    // fail this check.
                    if (_row["EMPLOYEE_ID"].ToString().Trim() == string.Empty)
                    {
                        throw (new GARRERIAException(null, Constants.EmployeeIDNull, TableName, "EMPLOYEE_ID", _rowindex));
                    }
                    else if (_row["CONTRACT_TYPE_ID"].ToString().Trim() == string.Empty)
                    {
                        throw (new GARRERIAException(null, "Chưa nhập loại hợp đồng.", TableName, "CONTRACT_TYPE_ID", _rowindex));
                    }
                    else if (_row["START_DATE"].ToString().Trim() == string.Empty)
                    {
                        throw (new GARRERIAException(null, "Chưa nhập ngày có hiệu lực.", TableName, "START_DATE", _rowindex));
                    }
                }
                _rowindex = _rowindex + 1;
            }
            // Runs only when no exception was thrown above, so log entries are written only for a
            // table that passed validation.
            UpdateStartDate();
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_UNIFORM;
        }

        public override void LoadOtherDm()
        {
            // The contract type table is loaded only once per DataSet. Calculate_UniformPeriod
            // reads it to find UNIFORM_PERIOD.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(TableNames.DMContractType) < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableNames.DMContractType, ActiveStatus.DM_NOTDELETED);
            }
        }

        public override void RefreshDm()
        {
            DataTable _dt = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TableNames.DMContractType, ActiveStatus.DM_NOTDELETED);
        }

        /// <summary>
        /// Chooses a query by _employee_id. A null or empty id matches rows equal to
        /// EMPLOYEE_ID_INIT. EMPLOYEE_ID_ALL and EMPLOYEE_ID_INIT load rows with a NULL
        /// EMPLOYEE_ID. EMPLOYEE_ID_NULL loads rows with an empty-string id. Any other id loads its
        /// non-deleted rows.
        /// </summary>
        public override void LoadData()
        {
            dtserver = Functions.GetShortDateTimeServer(GARRERIAMain);
            string _sqlstm = string.Empty;
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstm);
            if (!string.IsNullOrEmpty(_employee_id))
            {
                if (_employee_id != Constants.EMPLOYEE_ID_ALL)
                {
                    if (_employee_id != Constants.EMPLOYEE_ID_INIT)
                    {
                        if (_employee_id != Constants.EMPLOYEE_ID_NULL)
                        {
                            // Real ids go in as a parameter, and ordering by UNIFORM_PERIOD sets
                            // which row GetDateTimeLastRecord finds first.
                            _sqlstm = "SELECT * FROM " + TableName +
                                      " WHERE EMPLOYEE_ID=" + GARRERIAMain.BuildParameterName("EMPLOYEE_ID") +
                                      " AND IS_DELETE=0 ORDER BY UNIFORM_PERIOD";
                            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstm);
                            GARRERIAMain.DbMain.AddInParameter(_cmd, "EMPLOYEE_ID", DbType.String, _employee_id);
                            // Clearing the old rows first keeps LoadDataSet from merging the
                            // previous employee's rows into the new result.
                            if (DataTable != null)
                                DataTable.Clear();
                            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
                            DataTable = DataSet.Tables[TableName];
                            // An employee with no rows gets one blank row straight away via
                            // AddNew, stamped with this employee id.
                            if (DataTable.Rows.Count == 0)
                                AddNew();
                        }
                        else
                        {
                            _sqlstm = "SELECT * FROM T_HR_EMPLOYEE_UNIFORM WHERE EMPLOYEE_ID=''";
                            _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstm);
                            if (DataTable != null)
                                DataTable.Clear();
                            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
                            DataTable = DataSet.Tables[TableName];
                        }
                    }
                    else
                    {
                        _sqlstm = "SELECT * FROM " + TableName + " WHERE EMPLOYEE_ID IS NULL";
                        _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstm);
                        if (DataTable != null)
                            DataTable.Clear();
                        GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
                        DataTable = DataSet.Tables[TableName];
                    }
                }
                else
                {
                    _sqlstm = "SELECT * FROM " + TableName + " WHERE EMPLOYEE_ID IS NULL";
                    _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstm);
                    if (DataTable != null)
                        DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                }
            }
            else
            {
                _sqlstm = "SELECT * FROM " + TableName + " WHERE EMPLOYEE_ID='" + Constants.EMPLOYEE_ID_INIT + "'";
                _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstm);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            // Runs after any AddNew above, so the cursor ends at the server date whatever AddNew
            // advanced it to.
            dtNextRecord = dtserver;
            dtLastRecord = GetDateTimeLastRecord();
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows, giving the table its column schema only.
            string _sqlstm = "SELECT * FROM T_HR_EMPLOYEE_UNIFORM WHERE 1=0";
            DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sqlstm);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(_cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);
        }


        /// <summary>
        /// Returns the START_DATE of the first non-deleted row that belongs to EMPLOYEE_ID. Falls
        /// back to dtserver when that row has no start date or no row matches.
        /// </summary>
        public DateTime GetDateTimeLastRecord()
        {
            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    if (_row["EMPLOYEE_ID"].ToString() == EMPLOYEE_ID)
                    {
                        if (_row["START_DATE"] != null)
                        {
                            if (_row["START_DATE"] != System.DBNull.Value)
                                return Convert.ToDateTime(_row["START_DATE"]);
                        }
                        return dtserver;
                    }
                }
            }
            return dtserver;
        }

        /// <summary>
        /// Finds the day after the latest END_DATE among EMPLOYEE_ID's rows. For example, end dates
        /// on the last days of two successive years give the first day of the following year. If no
        /// row has an end date, it returns the current dtNextRecord.
        /// </summary>
        public DateTime GetDateTimeNextRecord(string pr_key)
        {
            // _date_Min acts as a sentinel meaning no end date has been seen yet.
            DateTime _date_Min = new DateTime(1900, 1, 1, 00, 00, 00);
            DateTime _date_Default = _date_Min;
            String employeeid = string.Empty;

            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    // Saved rows are always counted. Newly added rows are counted only when pr_key
                    // is non-empty and differs from their own key, so AddNew does not read the row
                    // it is creating.
                    if ((pr_key != string.Empty && _row["PR_KEY"].ToString().ToUpper() != pr_key.ToUpper()) || _row.RowState != DataRowState.Added)
                    {
                        if (_row["EMPLOYEE_ID"].ToString() == EMPLOYEE_ID)
                        {
                            employeeid = EMPLOYEE_ID;
                            if (_row["END_DATE"] != null)
                            {
                                if (_row["END_DATE"] != System.DBNull.Value)
                                {
                                    if (_date_Default.CompareTo(Convert.ToDateTime(_row["END_DATE"])) < 0)
                                    {
                                        DateTime _date_End = Convert.ToDateTime(_row["END_DATE"]);
                                        _date_Default = _date_End.AddDays(1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The employee's rows are expected to be contiguous. The first row of
                            // another employee after a match ends the scan early. If EMPLOYEE_ID
                            // is empty, employeeid already equals it, so the scan can stop at the
                            // first such row.
                            if (employeeid == EMPLOYEE_ID)
                            {
                                if (_date_Default.CompareTo(_date_Min) != 0)
                                {
                                    // Only this early return stores the result in dtNextRecord;
                                    // the fall-through return at the end leaves the cursor
                                    // unchanged.
                                    dtNextRecord = _date_Default;
                                    return _date_Default;
                                }
                                return dtNextRecord;
                            }
                        }
                    }
                }
            }
            if (_date_Default.CompareTo(_date_Min) != 0)
            {
                return _date_Default;
            }
            return dtNextRecord;
        }

        /// <summary>
        /// Creates a row for EMPLOYEE_ID with a start date chosen by is_detail, copies that date
        /// into REGISTER_DATE, and fills the period and end date from the contract type.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow _row = base.AddNew();
            _row["EMPLOYEE_ID"] = EMPLOYEE_ID;
            try
            {
                if (is_detail)
                {
                    _row["START_DATE"] = _dtnewDetail;
                    dtNextRecord = _dtnewDetail;
                }
                else
                {
                    // The new row's own PR_KEY is passed in so that GetDateTimeNextRecord skips
                    // it.
                    dtNextRecord = GetDateTimeNextRecord(_row["PR_KEY"].ToString());
                    _row["START_DATE"] = dtNextRecord;
                }
            }
            catch
            {
                dtNextRecord = dtNextRecord.AddDays(1);
                _row["START_DATE"] = dtNextRecord;
            }
            _row["REGISTER_DATE"] = _row["START_DATE"];
            _row["IS_DELETE"] = 0;

            // Only has an effect if the row's CONTRACT_TYPE_ID is found in the contract type
            // table; a blank new row usually leaves period and end date empty.
            Calculate_UniformPeriod(_row);
            _row.EndEdit();
            // Advances the cursor, so several rows added in a row default to consecutive days
            // unless GetDateTimeNextRecord finds a later end date.
            dtNextRecord = dtNextRecord.AddDays(1);
            return _row;
        }

        /// <summary>
        /// Removes the time of day from START_DATE before the base save; a start on the 15th at
        /// 14:30 becomes the 15th at midnight. Convert.ToDateTime throws on a DBNull start date,
        /// which CheckBusinessRules rejects as blank.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    DateTime _dt = Convert.ToDateTime(_row["START_DATE"]);
                    _dt = _dt.Date;
                    // Only rows with a time part are rewritten, so rows that are already date-only
                    // keep their row state.
                    if (_dt.CompareTo(Convert.ToDateTime(_row["START_DATE"])) != 0)
                    {
                        _row["START_DATE"] = Convert.ToDateTime(_row["START_DATE"]).Date;
                        _row.EndEdit();
                    }
                }
            }

            base.UpdateData();
        }

        /// <summary>
        /// Same time stripping as the parameterless overload, applied before saving inside the
        /// caller's transaction.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    DateTime _dt = Convert.ToDateTime(_row["START_DATE"]);
                    _dt = _dt.Date;
                    if (_dt.CompareTo(Convert.ToDateTime(_row["START_DATE"])) != 0)
                    {
                        _row["START_DATE"] = Convert.ToDateTime(_row["START_DATE"]).Date;
                        _row.EndEdit();
                    }
                }
            }
            base.UpdateData(ds, transaction);
        }

        /// <summary>
        /// Writes one audit entry per changed row. Added rows log their current key, employee and
        /// start date. Modified rows log their original values. Rows that IsValidRow rejects are
        /// logged as deletions from their original values. Unchanged rows are not logged.
        /// </summary>
        private void UpdateStartDate()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow _row in DataTable.Rows)
                {
                    if (IsValidRow(_row))
                    {
                        if (_row.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD, TableName, "PR_KEY", _row["PR_KEY"].ToString(), "EMPLOYEE_ID", _row["EMPLOYEE_ID"].ToString(), "START_DATE", _row["START_DATE"].ToString());
                        }
                        else if (_row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT, TableName,
                                "PR_KEY", _row["PR_KEY", DataRowVersion.Original].ToString(),
                                "EMPLOYEE_ID", _row["EMPLOYEE_ID", DataRowVersion.Original].ToString(),
                                "CONTRACT_TYPE_ID", _row["CONTRACT_TYPE_ID", DataRowVersion.Original].ToString(),
                                "START_DATE", _row["START_DATE", DataRowVersion.Original].ToString().Substring(0, 10),
                                "REGISTER_LOCATION", _row["REGISTER_LOCATION", DataRowVersion.Original].ToString(),
                                "FONE_NO_REGISTER", _row["FONE_NO_REGISTER", DataRowVersion.Original].ToString(),
                                "FONE_NO_UNREGISTER", _row["FONE_NO_UNREGISTER", DataRowVersion.Original].ToString(),
                                "UNREGISTER_DATE", _row["UNREGISTER_DATE", DataRowVersion.Original].ToString(),
                                "UNREGISTER_LOCATION", _row["UNREGISTER_LOCATION", DataRowVersion.Original].ToString(),
                                "CREATED_DATE", _row["CREATED_DATE", DataRowVersion.Original].ToString(),
                                "CREATED_BY", _row["CREATED_BY", DataRowVersion.Original].ToString());
                        }
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.DELETE, TableName,
                            "PR_KEY", _row["PR_KEY", DataRowVersion.Original].ToString(),
                            "EMPLOYEE_ID", _row["EMPLOYEE_ID", DataRowVersion.Original].ToString(),
                            "CONTRACT_TYPE_ID", _row["CONTRACT_TYPE_ID", DataRowVersion.Original].ToString(),
                            "START_DATE", _row["START_DATE", DataRowVersion.Original].ToString().Substring(0, 10),
                            "REGISTER_LOCATION", _row["REGISTER_LOCATION", DataRowVersion.Original].ToString(),
                            "FONE_NO_REGISTER", _row["FONE_NO_REGISTER", DataRowVersion.Original].ToString(),
                            "FONE_NO_UNREGISTER", _row["FONE_NO_UNREGISTER", DataRowVersion.Original].ToString(),
                            "UNREGISTER_DATE", _row["UNREGISTER_DATE", DataRowVersion.Original].ToString(),
                            "UNREGISTER_LOCATION", _row["UNREGISTER_LOCATION", DataRowVersion.Original].ToString(),
                            "CREATED_DATE", _row["CREATED_DATE", DataRowVersion.Original].ToString(),
                            "CREATED_BY", _row["CREATED_BY", DataRowVersion.Original].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Limits record navigation to the current employee. A null id becomes empty, and single
        /// quotes are doubled so the id stays inside the SQL literal.
        /// </summary>
        public override void LoadNextRecord()
        {
            Condittion = FTSDBConstantNames.EMPLOYEE_ID + "='" + (EMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
            base.LoadNextRecord();
        }

        public override void LoadPreviousRecord()
        {
            Condittion = FTSDBConstantNames.EMPLOYEE_ID + "='" + (EMPLOYEE_ID ?? string.Empty).Replace("'", "''") + "'";
            base.LoadPreviousRecord();
        }

        #region Business Function

        /// <summary>
        /// Gives the earliest START_DATE among the employee's non-deleted rows, because the rows
        /// are sorted ascending and the first one is read. It gives today's date when there are
        /// none.
        /// </summary>
        public static void GetStart_Date(GARRERIAMain ftsmain, string employee_id, out DateTime start_date)
        {
            start_date = System.DateTime.Today;
            string _sql = "SELECT * FROM T_HR_EMPLOYEE_UNIFORM WHERE EMPLOYEE_ID=" + ftsmain.BuildParameterName("EMPLOYEE_ID") + " AND IS_DELETE=0 ORDER BY START_DATE";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable _dt = ftsmain.DbMain.LoadDataTable(cmd, "T_HR_EMPLOYEE_UNIFORM");
            if (_dt.Rows.Count > 0)
                start_date = Convert.ToDateTime(_dt.Rows[0]["START_DATE"]);
        }

        /// <summary>
        /// Recomputes END_DATE as START_DATE plus UNIFORM_PERIOD months minus one day. A start on
        /// the 1st with a period of 6 ends on the last day of the sixth month, counting the start
        /// month. A null or zero period leaves END_DATE untouched.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (!IsValidRow(row)) return;
            
            if (row["UNIFORM_PERIOD"] == DBNull.Value) return;
            short uniform_period = Convert.ToInt16(row["UNIFORM_PERIOD"]);
            // Convert.ToDateTime throws if START_DATE is DBNull, so a row with a period must also
            // have a start date.
            DateTime start_date = Convert.ToDateTime(row["START_DATE"]);
            if (row.RowState != DataRowState.Deleted)
            {
                if (uniform_period != 0)
                {
                    SetValue(row, "END_DATE", start_date.AddMonths(uniform_period).AddDays(-1));
                }
            }
        }

        /// <summary>
        /// Returns CONTRACT_TYPE_NAME_SHORT from the first row of the current-uniform view, ordered
        /// by UNIFORM_PERIOD, or an empty string if the employee has none there.
        /// </summary>
        public static void GetUniform_Current(GARRERIAMain ftsmain, string employee_id, out string contract_name)
        {
            contract_name = string.Empty;
            string _sql = "SELECT * FROM T_VIEW_HR_EMP_UNIFORM_CURRENT WHERE EMPLOYEE_ID=" + ftsmain.BuildParameterName("EMPLOYEE_ID") + " AND IS_DELETE=0 ORDER BY UNIFORM_PERIOD";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            using (IDataReader reader = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    contract_name = reader["CONTRACT_TYPE_NAME_SHORT"].ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns UNIFORM_ID as a string from one of the employee's rows starting on or after
        /// day_start, or an empty string when there is no row or the value is null. With no ORDER
        /// BY, the database decides which row comes back when several match.
        /// </summary>
        public static object GetUniformId(GARRERIAMain ftsmain, object employee_id, DateTime day_start, DateTime day_end)
        {
            string _strsql = "SELECT UNIFORM_ID FROM T_HR_EMPLOYEE_UNIFORM WHERE EMPLOYEE_ID=" +
                    ftsmain.BuildParameterName("EMPLOYEE_ID") +
                    " AND " + ftsmain.BuildParameterName("START_DATE") + " <= START_DATE ";
            DbCommand _cmd = ftsmain.DbMain.GetSqlStringCommand(_strsql);
            ftsmain.DbMain.AddInParameter(_cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(_cmd, "START_DATE", DbType.DateTime, day_start);
            object _obj = ftsmain.DbMain.ExecuteScalar(_cmd);
            if (_obj != null)
            {
                if (_obj != System.DBNull.Value)
                    return Convert.ToString(_obj);
            }
            return string.Empty;
        }

        /// <summary>
        /// Applies the given period to every non-deleted row in the table, not just the current
        /// row, and sets END_DATE to each row's start plus that many months.
        /// </summary>
        public void PeriodColumnValueChanged(short period)
        {
            if (!IsValidRow(this.CurrentRow)) return;
            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    DateTime _start_date = Convert.ToDateTime(_row["START_DATE"]);
                    SetValue(_row, "UNIFORM_PERIOD", period);
                    SetValue(_row, "END_DATE", _start_date.AddMonths(period));
                }
            }
        }

        /// <summary>
        /// Gives every non-deleted row the same start date and recomputes each END_DATE as the date
        /// plus the row's UNIFORM_PERIOD months minus one day. A DBNull period makes
        /// Convert.ToInt16 throw.
        /// </summary>
        public void StartDateColumnValueChanged(DateTime dt)
        {
            if (!IsValidRow(this.CurrentRow)) return;
            foreach (DataRow _row in DataTable.Rows)
            {
                if (_row.RowState != DataRowState.Deleted)
                {
                    short uniform_period = Convert.ToInt16(_row["UNIFORM_PERIOD"]);
                    SetValue(_row, "START_DATE", dt);
                    SetValue(_row, "END_DATE", dt.AddMonths(uniform_period).AddDays(-1));
                }
            }
        }

        /// <summary>
        /// Looks up the row's contract type in the contract type table and copies its
        /// UNIFORM_PERIOD. END_DATE becomes start plus period months minus one day when the period
        /// is positive, and is cleared otherwise. Nothing changes if that table is absent or the
        /// type is not found.
        /// </summary>
        public void Calculate_UniformPeriod(DataRow row)
        {
            if (DataSet.Tables[TableNames.DMContractType] != null)
            {
                foreach (DataRow _row in DataSet.Tables[TableNames.DMContractType].Rows)
                {
                    if (_row["CONTRACT_TYPE_ID"].ToString() == row["CONTRACT_TYPE_ID"].ToString())
                    {
                        row["UNIFORM_PERIOD"] = _row["UNIFORM_PERIOD"];

                        // START_DATE is converted with the application's culture date format,
                        // which matters when the stored value is text.
                        if (Convert.ToInt32(row["UNIFORM_PERIOD"]) > 0)
                            row["END_DATE"] = Convert.ToDateTime(row["START_DATE"], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddMonths(Convert.ToInt16(_row["UNIFORM_PERIOD"])).AddDays(-1);
                        else
                            row["END_DATE"] = DBNull.Value;

                        row.EndEdit();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Works only on the first row of DataTable, so the table must have at least one row. The
        /// trimmed id is used for matching, but the untrimmed id is what gets stored.
        /// </summary>
        public void Calculate_UniformPeriod(string contract_type_id)
        {
            if (DataSet.Tables[TableNames.DMContractType] != null)
            {
                foreach (DataRow _row in DataSet.Tables[TableNames.DMContractType].Rows)
                {
                    if (_row["CONTRACT_TYPE_ID"].ToString() == contract_type_id.Trim())
                    {
                        DataTable.Rows[0]["CONTRACT_TYPE_ID"] = contract_type_id;
                        DataTable.Rows[0]["UNIFORM_PERIOD"] = _row["UNIFORM_PERIOD"];
                        // A period of zero still passes this test, so END_DATE becomes the day
                        // before START_DATE.
                        if (Convert.ToInt32(DataTable.Rows[0]["UNIFORM_PERIOD"]) >= 0)
                            DataTable.Rows[0]["END_DATE"] = Convert.ToDateTime(DataTable.Rows[0]["START_DATE"], GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddMonths(Convert.ToInt16(_row["UNIFORM_PERIOD"])).AddDays(-1);
                        DataTable.Rows[0].EndEdit();
                        return;
                    }
                }
            }
        }
        #endregion  
    }
}
