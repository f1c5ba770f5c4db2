/*
 * Keeps one employee's status-history rows from the VIW_HR_EMPLOYEE_STATUS view in the ObjectBase
 * data set and prepares them for saving. The constructors set the employee id, declare the column
 * metadata through LoadFields and fill the table through LoadData. LoadData also records the
 * server day and derives the next and last status days that AddNew and START_DATE_CHANGE use.
 * Saving goes through UpdateData, which runs the business checks and audit logging, trims
 * STATUS_DATE to whole days, and stamps CREATE_DATE and REMARKS on rows whose status changed.
 * Static helpers query an employee's current status, or check a status on a given day, straight
 * from the database without an instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.IIBusiness.HR
{
    /// <summary>
    /// TinhTrangNhanVien
    /// </summary>
    public class Hr_Employee_Status : ObjectBase
    {
        public bool is_detail = false;
        /// <summary>
        /// When true, LoadOtherDm(string) filters the status lookup on STATUS_CODE=1, otherwise on
        /// STATUS_CODE=0, because Convert.ToInt16 turns this flag into 1 or 0.
        /// </summary>
        public bool is_leave_reason = false;
        /// <summary>
        /// Employee whose rows are loaded. Empty loads no rows, and "-9999" makes LoadData load
        /// every row of the view.
        /// </summary>
        public string pEmployee_ID = string.Empty;        
        /// <summary>
        /// Server's current day, refreshed by each LoadData. AddNew never dates a new row earlier
        /// than this.
        /// </summary>
        public DateTime dtserver = DateTime.Today;              
        /// <summary>
        /// Day AddNew gives the next new row. LoadData sets it to one day after the first matching
        /// row's STATUS_DATE, and AddNew advances it by one after each row.
        /// </summary>
        public DateTime dtNextRecord = DateTime.Today;
        /// <summary>
        /// Set by LoadData from GetDateTimeLastRecord. START_DATE_CHANGE rejects days earlier than
        /// this once the table holds more than one row.
        /// </summary>
        public DateTime dtLastRecord = DateTime.Today;
        /// <summary>
        /// When false, CheckBusinessRules skips the non-empty EMPLOYEE_STATUS check but still runs
        /// the audit logging in CheckBusinessDate.
        /// </summary>
        public bool check_businessRule = true;
        private DateTime dtNew_Detail = DateTime.Today;
        private string pEmployee_status_id = string.Empty;
        /// <summary>
        /// Status code that AddNew puts on new rows. Within this class it is filled only by
        /// LoadEmptyData, so it stays empty until that runs or a caller sets it.
        /// </summary>
        public string Status_Is_Working = string.Empty;

        /// <summary>
        /// With no employee id yet, LoadData takes its 1=2 branch, so the table starts with columns
        /// but no rows.
        /// </summary>
        public Hr_Employee_Status(GARRERIAMain ftsmain)
            : base(ftsmain, "VIW_HR_EMPLOYEE_STATUS")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// The employee id is set before LoadData so the query filters on it. If the employee has
        /// no rows, LoadData seeds one through AddNew.
        /// </summary>
        public Hr_Employee_Status(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "VIW_HR_EMPLOYEE_STATUS")
        {
            this.pEmployee_ID = employee_id;           
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Same as the two-argument employee constructor, but nodanhmuc is passed through to the
        /// base constructor.
        /// </summary>
        public Hr_Employee_Status(GARRERIAMain ftsmain, string employee_id, bool nodanhmuc)
            : base(ftsmain, "VIW_HR_EMPLOYEE_STATUS", nodanhmuc)
        {
            this.pEmployee_ID = employee_id;           
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true, no query runs here and DataTable is left as the base constructor left
        /// it.
        /// </summary>
        public Hr_Employee_Status(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "VIW_HR_EMPLOYEE_STATUS")
        {
            if (!isempty)
            {
                LoadData();
            }            
            LoadFields();
        }

        public Hr_Employee_Status(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "VIW_HR_EMPLOYEE_STATUS", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Passes a caller's DataSet to the base before loading this employee's rows.
        /// </summary>
        public Hr_Employee_Status(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "VIW_HR_EMPLOYEE_STATUS")
        {
            this.pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public DateTime DateNextRecord
        {
            set
            {
                dtNextRecord = value;
            }
            get
            {
                return dtNextRecord;
            }
        }

        public DateTime DateLastRecord
        {
            set
            {
                dtLastRecord = value;
            }
            get
            {
                return dtLastRecord;
            }
        }

        /// <summary>
        /// GetDateTimeNextRecord and GetDateTimeLastRecord compare each row's EMPLOYEE_ID against
        /// this value.
        /// </summary>
        public string EMPLOYEE_ID
        {
            set
            {
                pEmployee_ID = value;
            }
            get
            {
                return pEmployee_ID;
            }
        }

        public DateTime DateNew_Detail
        {
            set
            {
                dtNew_Detail = value;
            }
            get
            {
                return dtNew_Detail;
            }
        }

        public string Employee_status_id
        {
            set
            {
                pEmployee_status_id = value;
            }
            get
            {
                return pEmployee_status_id;
            }
        }

        /// <summary>
        /// Rebuilds the metadata list on every call. EMPLOYEE_STATUS_ID is the only entry created
        /// with the fourth argument set to true.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS_ID", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SORT_ORDER", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ECORDE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_REASON", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOAI", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGNED_PERSON", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGNED_PERSON_POSITION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGNED_DECISION_ON", DbType.String, false));
            // A comma-separated list, with each entry qualified by the view name.
            this.ExcludedFieldList = "VIW_HR_EMPLOYEE_STATUS.LOAI,VIW_HR_EMPLOYEE_STATUS.EMPLOYEE_STATUS_ID,VIW_HR_EMPLOYEE_STATUS.EMPLOYEE_ECORDE,VIW_HR_EMPLOYEE_STATUS.CONTRACT_NO_ECORD,VIW_HR_EMPLOYEE_STATUS.CONTRACT_DATE_ECORDE";
        }

        public override void LoadData()
        {
            // Read before any branch, so an AddNew called from the first branch clamps against the
            // current server day.
            this.dtserver = Functions.GetShortDateTimeServer(this.GARRERIAMain);
            string sql = string.Empty;
            DbCommand cmd = null;
            // There are three cases. A real employee id filters through a parameter. The "-9999"
            // value loads every row ordered by EMPLOYEE_ECORDE. An empty id yields only the column
            // layout, through the always-false 1=2 condition.
            if (pEmployee_ID.Length > 0 && pEmployee_ID != "-9999")
            {
                sql = "SELECT * FROM " + this.TableName + " WHERE " + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, this.pEmployee_ID);
                // Clearing first stops rows from an earlier load from piling up alongside the
                // fresh ones when the same table is filled again.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                // DataTable is re-read from the DataSet because LoadDataSet creates the table when
                // it does not yet exist.
                this.DataTable = this.DataSet.Tables[TableName];
                // An employee with no stored rows gets one seeded row, so for a real id the table
                // is never left empty.
                if (this.DataTable.Rows.Count == 0)
                {
                    this.AddNew();
                }
            }
            else if (pEmployee_ID == "-9999")
            {
                // "1=1" keeps the WHERE clause valid while applying no filter.
                sql = Constant.SELECT_CLAUSE + "*" + Constant.FROM_CLAUSE + TableName + Constant.WHERE_CLAUSE + "1=1" + Constant.ORDERBY_CLAUSE + "EMPLOYEE_ECORDE ASC";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                this.DataTable = this.DataSet.Tables[TableName];
            }
            else
            {
                sql = Constant.SELECT_CLAUSE + "*" + Constant.FROM_CLAUSE + TableName + Constant.WHERE_CLAUSE + "1=2";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                this.DataTable = this.DataSet.Tables[TableName];
            }
            // Computed after loading, from the first non-deleted row of this employee. A row dated
            // D gives next D+1 and last D, and with no match both fall back to dtserver.
            dtNextRecord = GetDateTimeNextRecord();
            dtLastRecord = GetDateTimeLastRecord();
        }

        /// <summary>
        /// Loads only the column layout, then sets a composite key on EMPLOYEE_ID, STATUS_DATE and
        /// LOAI. Adding a second row with the same three values therefore throws a
        /// ConstraintException.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = Constant.SELECT_CLAUSE + "*" + Constant.FROM_CLAUSE + TableName + Constant.WHERE_CLAUSE + "1=2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = this.DataSet.Tables[TableName];
            this.DataTable.PrimaryKey = new DataColumn[3] { this.DataTable.Columns["EMPLOYEE_ID"], this.DataTable.Columns["STATUS_DATE"], this.DataTable.Columns["LOAI"] };
            // The lookup has to be in the DataSet before the check below can pass it in. If
            // LoadOtherDm skipped it, the overload without a table is used instead.
            LoadOtherDm();

            if (DataSet.Tables.IndexOf(Dm_Employee_Status.TABLE_NAME) >= 0)
            {
                Status_Is_Working = Dm_Employee_Status.GetEmployee_Status_IsWorking(this.GARRERIAMain, DataSet.Tables[Dm_Employee_Status.TABLE_NAME]);
            }
            else
            {
                Status_Is_Working = Dm_Employee_Status.GetEmployee_Status_IsWorking(this.GARRERIAMain);
            }
        }

        public override DataRow AddNew() //thêm dòng
        {
            // Clamps the day to the server day, stamps the row, then moves dtNextRecord on by one,
            // so repeated calls give consecutive days. For example, server day D with dtNextRecord
            // D−3 yields a row dated D and leaves D+1 for the next call.
            DataRow barNew = base.AddNew();
            //	Add information who created and dated this record.	
            if (dtNextRecord.CompareTo(dtserver.Date) < 0)
            {
                dtNextRecord = dtserver.Date;
            }
            barNew["STATUS_DATE"] = dtNextRecord;
            barNew["EMPLOYEE_ID"] = pEmployee_ID;
            barNew["SORT_ORDER"] = 1;
            // Empty unless LoadEmptyData or a caller has filled Status_Is_Working first. An empty
            // status fails CheckBusinessRules when check_businessRule is true.
            barNew["EMPLOYEE_STATUS"] = Status_Is_Working;
            barNew["FROM_DATE"] = dtserver.Date;
            // The counter from Dm_Ecordes is formatted to at least two digits, so 3 becomes "03"
            // and 12 stays "12". A non-numeric value makes Convert.ToInt32 throw.
            barNew["EMPLOYEE_ECORDE"] = Convert.ToInt32(Dm_Ecordes.GetECORDE("EMPLOYEE_ECORDE", this.GARRERIAMain)).ToString("D2");
            barNew.EndEdit();
            
            dtNextRecord = dtNextRecord.AddDays(1);
            return barNew;
        }

        public override void SetRole()
        {
            // Picks which permission identifier governs this object, depending on
            // IsCheckSecurityNew.
            if (this.GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_STATUS;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_STATUS;
        }

        public override void CheckBusinessRules()
        {
            // Base checks run first. Any exception they throw stops this method before the status
            // check and the audit logging.
            base.CheckBusinessRules();

            if (this.check_businessRule)
            {
                int i = 0;
                foreach (DataRow dr in DataTable.Rows)
                {
                    // Deleted rows are skipped because reading their current values throws.
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // A status made only of whitespace counts as missing.
                        if (dr["EMPLOYEE_STATUS"].ToString().Trim() == string.Empty)
                        {
                            throw new GARRERIAException(null, "GARRERIA.Warning.EmployeeRequired", this.TableName, "EMPLOYEE_STATUS", i);
                        }                        
                    }
                }
            }
            // Runs even when check_businessRule is false, so audit entries are written whenever
            // the earlier checks pass.
            CheckBusinessDate();
        }

        public override void LoadOtherDm()
        {
            // Loads the active status lookup (STATUS_CODE=1) at most once per DataSet, and not at
            // all when NoDanhmuc is set.
            if (!this.NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(Dm_Employee_Status.TABLE_NAME) < 0)
                {
                    DataTable dmemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee_Status.TABLE_NAME, "TINH_TRANG_NHAN_VIEN", Constant.STATUS_CODE + "=1");
                }
            }
        }

        public override void LoadOtherDm(string tablename)
        {
            // Reloads a lookup on demand. For the status table, the STATUS_CODE filter follows
            // is_leave_reason. The inactive-reason name reloads the status table with
            // STATUS_CODE=1. Any other name does nothing.
            if (tablename == Dm_Employee_Status.TABLE_NAME)
            {
                DataTable dmemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee_Status.TABLE_NAME, "TINH_TRANG_NHAN_VIEN", Constant.STATUS_CODE + "=" + Convert.ToInt16(is_leave_reason).ToString());
            }
            else if (tablename == Dm_Employee_Inactive_Reason.TABLE_NAME)
            {
                DataTable dmreson = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee_Status.TABLE_NAME, "TINH_TRANG_NHAN_VIEN", Constant.STATUS_CODE + "=1");
            }
            else
            {
                return;
            }

        }

        public override void RefreshDm()
        {
            // Reloads the active status lookup unconditionally, unlike LoadOtherDm, which skips it
            // when it is already present.
            DataTable dmemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Employee_Status.TABLE_NAME, "TINH_TRANG_NHAN_VIEN", Constant.STATUS_CODE + "=1");
        }

        public DateTime GetDateTimeLastRecord()
        {
            // Returns the STATUS_DATE of the first non-deleted row, in the table's current order,
            // whose EMPLOYEE_ID matches. It returns dtserver when that row has no date or when no
            // row matches.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_ID"].ToString() == EMPLOYEE_ID)
                    {
                        if (dr["STATUS_DATE"] != null && dr["STATUS_DATE"] != DBNull.Value)
                        {
                            return Convert.ToDateTime(dr["STATUS_DATE"]);
                        }
                        else
                        {
                            return dtserver;
                        }
                    }
                }
            }
            return dtserver;            
        }

        public DateTime GetDateTimeNextRecord()
        {
            // Same search as GetDateTimeLastRecord, but adds one day to the found date, so a row
            // dated D gives D+1. An undated or missing row gives dtserver unchanged.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["EMPLOYEE_ID"].ToString() == EMPLOYEE_ID)
                    {
                        if (dr["STATUS_DATE"] != null && dr["STATUS_DATE"] != DBNull.Value)
                        {
                            DateTime dt = Convert.ToDateTime(dr["STATUS_DATE"]);
                            dt = dt.AddDays(1);
                            return dt;
                        }
                        else
                        {
                            return dtserver;
                        }
                    }
                }
            }
            return dtserver;
        }

        public override void LoadNextRecord()
        {
            // Builds the base's filter as a quoted literal, doubling any single quote in the id,
            // so a'b becomes 'a''b'.
            this.Condittion = "EMPLOYEE_ID='" + pEmployee_ID.Replace("'", "''") + "'";
            base.LoadNextRecord();
        }

        public override void LoadPreviousRecord()
        {
            this.Condittion = "EMPLOYEE_ID='" + pEmployee_ID.Replace("'", "''") + "'";
            base.LoadPreviousRecord();
        }

        public static string GetCurrent_StatusID(GARRERIAMain garreriaMain, string Employee_ID, out string employee_status_name)
        {
            // Cleared first so callers get an empty name when no row is found.
            employee_status_name = string.Empty;
            // Only status rows with EMPLOYEE_ECORDE=0 are joined, and the status code is mapped to
            // its name through DM_TINH_TRANG_NHAN_VIEN.
            string sql = Constant.SELECT_CLAUSE + "B.EMPLOYEE_STATUS,C.NAME"
                    + Constant.FROM_CLAUSE + "VIW_HR_EMPLOYEE A INNER JOIN VIW_HR_EMPLOYEE_STATUS B"
                    + Constant.ON_CLAUSE + "A.EMPLOYEE_ID=B.EMPLOYEE_ID AND B.EMPLOYEE_ECORDE=0"
                    + " INNER JOIN DM_TINH_TRANG_NHAN_VIEN C"
                    + " ON B.EMPLOYEE_STATUS = C.CODE "
                    + Constant.WHERE_CLAUSE + garreriaMain.BuildParameterName("EMPLOYEE_ID");
            
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, Employee_ID);
            using (IDataReader drd = garreriaMain.DbMain.ExecuteReader(cmd))
            {
                // Returns on the first row read and ignores any further rows. The using block
                // still disposes the reader on that early return.
                while (drd.Read())
                {
                    employee_status_name = drd[1].ToString();
                    return drd[0].ToString();
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Tai Fis Nhan Vien, Lấy tình trạng hiện thời 0 + START_DATE
        /// </summary>
        public static bool IS_Employee_Status_DLV(GARRERIAMain ftsmain, string mEmployee_ID, DateTime day_start)
        {
            // Reads the DLV column of the status lookup for the status held in
            // VIW_HR_EMPLOYEE_INFOR, filtered by employee and by STATUS_DATE equal to day_start.
            string sql = Constant.SELECT_CLAUSE + "C.DLV"
                + Constant.FROM_CLAUSE + "VIW_HR_EMPLOYEE A INNER JOIN VIW_HR_EMPLOYEE_INFOR B"
                + Constant.ON_CLAUSE + "A.EMPLOYEE_ID=B.EMPLOYEE_ID"
                + " INNER JOIN DM_TINH_TRANG_NHAN_VIEN C"
                + " ON B.EMPLOYEE_STATUS = C.CODE "
                + Constant.WHERE_CLAUSE + ftsmain.BuildParameterName("EMPLOYEE_ID") + Constant.AND_CLAUSE + ftsmain.BuildParameterName("STATUS_DATE");

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, mEmployee_ID);            
            ftsmain.DbMain.AddInParameter(cmd, "STATUS_DATE", DbType.Date, day_start);            
            object o = ftsmain.DbMain.ExecuteScalar(cmd);
            // Returns the negation of DLV: true gives false and false gives true. No row, or a
            // null value, gives false.
            if (o != null && o != DBNull.Value)
            {
                return !Convert.ToBoolean(o);
            }
            return false;
        }

        /// <summary>
        /// Tai File Nhan Vien, Lấy tình trạng tại ngay thôi việc
        /// </summary>
        public static bool IS_Employee_Status_WorkOff(GARRERIAMain ftsmain, string mEmployee_ID, DateTime day_end, string employee_status)
        {
            // Reads the status with EMPLOYEE_ECORDE=0 on the given day. ExecuteScalar takes the
            // first column of the first row.
            string sql = Constant.SELECT_CLAUSE + "EMPLOYEE_STATUS"
                + Constant.FROM_CLAUSE + "VIW_HR_EMPLOYEE_STATUS"
                + Constant.WHERE_CLAUSE + "EMPLOYEE_ECORDE = 0 " + Constant.AND_CLAUSE + ftsmain.BuildParameterName("EMPLOYEE_ID") + Constant.AND_CLAUSE + ftsmain.BuildParameterName("STATUS_DATE");

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, mEmployee_ID);
            ftsmain.DbMain.AddInParameter(cmd, "STATUS_DATE", DbType.Date, day_end);
            object o = ftsmain.DbMain.ExecuteScalar(cmd);
            if (o != null && o != DBNull.Value)
            {
                // Exact, case-sensitive string comparison. No row or a null status gives false.
                if (o.ToString() == employee_status)
                { return true; }
            }
            return false;
        }

        public override void UpdateData()
        {
            // The checks run before any row is touched, so if they throw, the table is left as it
            // was.
            this.CheckBusinessRules();
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Drops any time part from STATUS_DATE, so D 14:30 becomes D 00:00. On an
                    // unchanged row, this edit marks the row Modified.
                    if (Convert.ToDateTime(dr["STATUS_DATE"]).Date.CompareTo(Convert.ToDateTime(dr["STATUS_DATE"])) != 0)
                    {
                        dr["STATUS_DATE"] = Convert.ToDateTime(dr["STATUS_DATE"]).Date;
                        dr.EndEdit();
                    }
                    // Added rows are excluded because they have no Original version to read. Only
                    // a real change of status stamps the row, not the date trimming above.
                    if (dr.RowState == DataRowState.Modified)
                    {
                        if (dr["EMPLOYEE_STATUS"].ToString() != dr["EMPLOYEE_STATUS", DataRowVersion.Original].ToString())
                        {
                            dr["CREATE_DATE"] = System.DateTime.Now;
                            // REMARKS gets the user id, client IP and machine name joined by
                            // hyphens, cut to 99 characters. A 120-character value keeps only its
                            // first 99.
                            string tmp = this.GARRERIAMain.UserInfo.UserID + "-" + this.GARRERIAMain.UserInfo.ClientIP + "-" + this.GARRERIAMain.UserInfo.ClientMachineName;
                            dr["REMARKS"] = tmp.Length > 99 ? tmp.Substring(0, 99) : tmp;
                            dr.EndEdit();
                        }
                    }
                }
            }            
            base.UpdateData();
            // Called only after base.UpdateData returns, and only with pEmployee_ID.
            Hr_Employee_Infor.Update_Start_Date_Status_Employee(this.GARRERIAMain, pEmployee_ID);
        }

        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            // Same date trimming and stamping as UpdateData(), but without CheckBusinessRules or
            // the Hr_Employee_Infor call. The caller's DataSet and transaction are passed to the
            // base.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Convert.ToDateTime(dr["STATUS_DATE"]).Date.CompareTo(Convert.ToDateTime(dr["STATUS_DATE"])) != 0)
                    {
                        dr["STATUS_DATE"] = Convert.ToDateTime(dr["STATUS_DATE"]).Date;
                        dr.EndEdit();
                    }
                    if (dr.RowState == DataRowState.Modified)
                    {
                        if (dr["EMPLOYEE_STATUS"].ToString() != dr["EMPLOYEE_STATUS", DataRowVersion.Original].ToString())
                        {
                            dr["CREATE_DATE"] = System.DateTime.Now;
                            string tmp = this.GARRERIAMain.UserInfo.UserID + "-" + this.GARRERIAMain.UserInfo.ClientIP + "-" + this.GARRERIAMain.UserInfo.ClientMachineName;
                            dr["REMARKS"] = tmp.Length > 99 ? tmp.Substring(0, 99) : tmp;
                            dr.EndEdit();
                        }
                    }
                }
            }            
            base.UpdateData(ds, transaction);
        }

        private void CheckBusinessDate()
        {
            // Writes one audit entry per row. Rows that IsValidRow accepts are logged as ADD with
            // current values when Added, as EDIT with Original values when Modified, and not at
            // all otherwise. Rows it rejects are logged as DELETE with Original values.
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (IsValidRow(dr))
                    {
                        if (dr.RowState == DataRowState.Added)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, this.TableName + " - " + "Employee_id=" + dr["EMPLOYEE_ID"] + " - " + "EMPLOYEE_STATUS=" + dr["EMPLOYEE_STATUS"] + " - " + "EMPLOYEE_STATUS_ID=" + dr["EMPLOYEE_STATUS_ID"]);
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            // STATUS_DATE is logged as the first ten characters of its string
                            // form.
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, TableName + " - " + "Employee_id=" + dr["EMPLOYEE_ID", DataRowVersion.Original] + " - " + "EMPLOYEE_STATUS_ID=" + dr["EMPLOYEE_STATUS_ID", DataRowVersion.Original] + " - " + "EMPLOYEE_STATUS=" + dr["EMPLOYEE_STATUS", DataRowVersion.Original] + " - " + "STATUS_DATE=" + dr["STATUS_DATE", DataRowVersion.Original].ToString().Substring(0, 10) + " - " + "REASON=" + dr["REASON", DataRowVersion.Original] + " - " + "SORT_ORDER=" + dr["SORT_ORDER", DataRowVersion.Original] + " - " + "LOAI=" + dr["LOAI", DataRowVersion.Original]);
                        }
                    }
                    else
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, TableName + " - " + "Employee_id=" + dr["EMPLOYEE_ID", DataRowVersion.Original] + " - " + "EMPLOYEE_STATUS_ID=" + dr["EMPLOYEE_STATUS_ID", DataRowVersion.Original] + " - " + "EMPLOYEE_STATUS=" + dr["EMPLOYEE_STATUS", DataRowVersion.Original] + " - " + "STATUS_DATE=" + dr["STATUS_DATE", DataRowVersion.Original].ToString().Substring(0, 10) + " - " + "REASON=" + dr["REASON", DataRowVersion.Original] + " - " + "SORT_ORDER=" + dr["SORT_ORDER", DataRowVersion.Original] + " - " + "LOAI=" + dr["LOAI", DataRowVersion.Original]);
                    }
                }
            }
        }

        public bool START_DATE_CHANGE(DateTime dtvalue)
        {
            // With zero or one rows, any day is accepted. With more, a day earlier than
            // dtLastRecord is rejected: with dtLastRecord D, D−1 gives false and D gives true.
            if (this.DataTable.Rows.Count > 1)
            {
                if (DateTime.Compare(dtvalue, dtLastRecord) < 0)
                {
                    return false; 
                }
            }
            return true;
        }

        public void ReLoadAsset()
        {
            // Selects the employee's info row with EMPLOYEE_ECORDE=0, renaming EMPLOYEE_STATUS to
            // CODE and START_DATE to WORK_START_DATE.
            string sql = Constant.SELECT_CLAUSE +
                                        " EMPLOYEE_STATUS AS CODE,EMPLOYEE_ID_ECORDE"
                                        + ",START_DATE AS WORK_START_DATE,WORK_END_DATE, PROBATION_START_DATE,PROBATION_END_DATE,PROBATION_EXT_END_DAY "
                                        + Constant.FROM_CLAUSE + "VIW_HR_EMPLOYEE_INFOR"
                                        + Constant.WHERE_CLAUSE + "EMPLOYEE_ECORDE = 0" + Constant.AND_CLAUSE + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, this.pEmployee_ID);
            // Existing rows are cleared first, so the reload replaces rather than adds to the
            // Hr_Employee_Infor table in this DataSet.
            if (this.DataSet.Tables.IndexOf(Hr_Employee_Infor.TABLE_NAME) >= 0)
            {
                this.DataSet.Tables[Hr_Employee_Infor.TABLE_NAME].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Hr_Employee_Infor.TABLE_NAME);
        }
    }
}
