/*
 * Reads, adds and deletes employee leave rows from the Hr_Employee_Leave table, and offers static
 * helpers for leave reasons, leave-day counts and holiday checks. Each constructor sets the
 * organization filter and then calls LoadData, unless asked for an empty object, and finally calls
 * LoadFields. LoadData picks one query by checking, in order, the raw Condittion, a single
 * employee id, a team id list, and then no employee. The employee id, the date range and the team
 * list are all set before loading and shape that query. The static delete helpers build an empty
 * instance, load the matching rows, delete them all and save.
 */
namespace GARRERIA.HRMBusiness.HR
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlTypes;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.HR;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion
    public partial class Hr_Employee_Leave : ObjectBase
    {
        #region attributes

        //lưu condition
        public string mOrganizationFilter = "";
        /// <summary>
        /// Employee whose leave LoadData reads; when not empty it takes priority over
        /// employeeIdTeam.
        /// </summary>
        private string _employee_id = string.Empty;
        /// <summary>
        /// Lower bound for start_date; the default is the smallest SQL datetime, so nothing is
        /// excluded until it is set.
        /// </summary>
        private DateTime _start_date = SqlDateTime.MinValue.Value;
        /// <summary>
        /// Upper bound for end_date; the default is the largest SQL datetime, so the range starts
        /// open on both ends.
        /// </summary>
        private DateTime _end_date = SqlDateTime.MaxValue.Value;
        /// <summary>
        /// Cached creator name for AddNew; it is read from SystemVars once per instance and then
        /// reused for every new row.
        /// </summary>
        private string _create_by = string.Empty;
        /// <summary>
        /// Employee ids passed through Functions.PopulateString into an IN list; used only when
        /// Condittion and _employee_id are both empty.
        /// </summary>
        public string employeeIdTeam = string.Empty;

        #endregion
        #region Create instance
        /// <summary>
        /// khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        public Hr_Employee_Leave(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Leave")
        {
            mOrganizationFilter = GetOrganizationFilter();
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Hr_Employee_Leave(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Leave")
        {
            mOrganizationFilter = GetOrganizationFilter();
            // When isempty is true no rows are queried and only the field list is built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the isempty constructor, but nodanhmuc goes to the base class, which LoadOtherDm
        /// reads back through NoDanhmuc to skip loading the leave-reason table.
        /// </summary>
        public Hr_Employee_Leave(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Employee_Leave", nodanhmuc)
        {
            mOrganizationFilter = GetOrganizationFilter();
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="id_key"></param>
        public Hr_Employee_Leave(GARRERIAMain ftsmain, string id_key)
            : base(ftsmain, "Hr_Employee_Leave")
        {
            mOrganizationFilter = GetOrganizationFilter();
            // The id_key argument is stored as the employee id, so LoadData runs its
            // single-employee query unless Condittion is set.
            _employee_id = id_key;
            if (_employee_id != string.Empty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Hr_Employee_Leave(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Employee_Leave", false)
        {
            // Wraps a DataSet the caller already holds; no query runs here.
            mOrganizationFilter = GetOrganizationFilter();
            LoadFields();
        }
        /// <summary>
        /// khoi tao
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Hr_Employee_Leave(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Employee_Leave")
        {
            mOrganizationFilter = GetOrganizationFilter();
            LoadFields();
        }
        #endregion
        #region Declare properties

        public string Employee_id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }
        public DateTime Start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }
        public DateTime End_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }      
        
        #endregion
        #region Declare methods
        #endregion
        public override void LoadFields()
        {                        
            // Declares the columns and types that the base class works with; id_key is a Guid and
            // the two dates are DateTime.
            FieldCollection = new List<FieldInfo>
                {
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.DateTime,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason_id", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "recurrency", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_id", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_by", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", DbType.DateTime,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.String,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_key", DbType.Guid,false),
                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_local", DbType.String,false),
                };
        }
        public override void LoadOtherDm()
        {
            // The leave-reason table is loaded only once per DataSet and skipped when the object
            // was built with nodanhmuc.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Hr_LEAVE_REASON") < 0)
                {
                    DataTable hr_leave_reason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_LEAVE_REASON", "*", "");
                }
            }
        }      
        public override void RefreshDm()
        {
            // Reloads the leave-reason table every time, even if it is already in the DataSet.
            DataTable hr_leave_reason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_LEAVE_REASON", "*", "");
        }
        public override void LoadData()
        {
            // A non-empty Condittion wins over every other filter and is appended raw after the
            // table name, so it must carry its own WHERE and its own organization limits.
            if (Condittion != string.Empty)
            {
                string strCommand = string.Concat("SELECT * FROM Hr_Employee_Leave ", Condittion);
                DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                return;
            }
            // Single-employee query: only leaves that lie wholly inside the range, with start_date
            // >= _start_date and end_date <= _end_date, plus the organization and
            // parent-organization filters.
            if (_employee_id != string.Empty)
            {
                string[] myarray = new string[10];
                myarray[0] = "SELECT * FROM Hr_Employee_Leave CSB WHERE [employee_id] = ";
                myarray[1] = GARRERIAMain.BuildParameterName("employee_id");
                myarray[2] = " AND [start_date] >= ";
                myarray[3] = GARRERIAMain.BuildParameterName("start_date");
                myarray[4] = " AND [end_date] <= ";
                myarray[5] = GARRERIAMain.BuildParameterName("end_date");
                myarray[6] = " AND ";
                // The filter text uses the bare column name, so it is qualified with the CSB alias
                // to match this query.
                myarray[7] = this.GetOrganizationFilter().Replace("organization_id", "CSB.organization_id");
                myarray[8] = " AND ";
                myarray[9] = this.GetPrOrganizationFilter().Replace("Pr_Organization_id", "CSB.[pr_organization_id]");
                string strCommand = string.Concat(myarray);

                DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "employee_id", DbType.String, _employee_id);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "start_date", DbType.DateTime, _start_date);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "end_date", DbType.DateTime, _end_date);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];

                // The employee is fixed here, so start_date plus status form the key; setting it
                // throws if two loaded rows share both values.
                DataTable.PrimaryKey = new DataColumn[2]
                {
                    DataTable.Columns["start_date"],
                    DataTable.Columns["status"]
                };
                // Marks the freshly loaded rows unchanged so that setting the key does not leave
                // pending edits for UpdateData.
                DataSet.AcceptChanges();
                return;
            }
            // Team query: the same date and organization filters, but for every employee in the IN
            // list.
            if (!string.IsNullOrEmpty(employeeIdTeam))
            {
                string[] myarray = new string[11];
                myarray[0] = "SELECT * FROM Hr_Employee_Leave CSB WHERE ([employee_id] IN (";
                myarray[1] = Functions.PopulateString(employeeIdTeam);
                myarray[2] = ") AND [start_date] >= ";
                myarray[3] = GARRERIAMain.BuildParameterName("start_date");
                myarray[4] = " AND [end_date] <= ";
                myarray[5] = GARRERIAMain.BuildParameterName("end_date");
                myarray[6] = " AND ";
                myarray[7] = GetOrganizationFilter().Replace("organization_id", "CSB.organization_id");
                myarray[8] = " AND ";
                myarray[9] = GetPrOrganizationFilter().Replace("Pr_Organization_id", "CSB.[pr_organization_id]");
                // Closes the parenthesis opened before employee_id, so the whole WHERE clause is
                // one group.
                myarray[10] = ")";

                string strCommand = string.Concat(myarray);
                DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "start_date", DbType.DateTime, _start_date);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "end_date", DbType.DateTime, _end_date);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Several employees can appear, so employee_id joins the key; a duplicate
                // employee, start date and status makes this assignment throw.
                DataTable.PrimaryKey = new DataColumn[3]
                {
                    DataTable.Columns["employee_id"],
                    DataTable.Columns["start_date"],
                    DataTable.Columns["status"]
                };
                DataSet.AcceptChanges();
                return;
            }
            {
                // Fallback when no employee filter is given: every leave in the date range within
                // the user's organizations.
                string[] myarray = new string[8];
                myarray[0] = "SELECT * FROM Hr_Employee_Leave CSB WHERE [start_date] >= ";
                myarray[1] = GARRERIAMain.BuildParameterName("start_date");
                myarray[2] = " AND [end_date] <= ";
                myarray[3] = GARRERIAMain.BuildParameterName("end_date");
                myarray[4] = " AND ";
                myarray[5] = GetOrganizationFilter().Replace("organization_id", "CSB.organization_id");
                myarray[6] = " AND ";
                myarray[7] = GetPrOrganizationFilter().Replace("Pr_Organization_id", "CSB.[pr_organization_id]");

                string strCommand = string.Concat(myarray);
                DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "start_date", DbType.DateTime, _start_date);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "end_date", DbType.DateTime, _end_date);
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                DataTable.PrimaryKey = new DataColumn[3]
                {
                    DataTable.Columns["employee_id"],
                    DataTable.Columns["start_date"],
                    DataTable.Columns["status"]
                };
            }
        }

        public override void LoadEmptyData()
        {
            // The condition is never true, so only the table's column layout is loaded; the lookup
            // table is loaded afterwards for editing.
            string strCommand = "SELECT * FROM Hr_Employee_Leave WHERE 1 = 2";
            DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fr_key"></param>
        public override void LoadDataByFrkey(object fr_key)
        {
            string strCommand = string.Empty;

            // Selects the single row whose id_key matches; fr_key's text must parse as a Guid, or
            // new Guid throws a FormatException.
            strCommand = string.Concat("SELECT ", TableNameOrig, ".* FROM ", TableNameOrig,
                                       " WHERE ([id_key] = ", GARRERIAMain.BuildParameterName("id_key"), ")");

            DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "id_key", IdFieldType, new Guid(fr_key.ToString()));
            LoadDataByCommand(sqlSelectCommand);

            // The key is set after LoadDataByCommand, so later Rows.Find calls can look up by
            // employee, start date and status.
            DataTable.PrimaryKey = new DataColumn[3]
                {
                    DataTable.Columns["employee_id"],
                    DataTable.Columns["start_date"],
                    DataTable.Columns["status"]
                };
        }

        /// <summary>
        /// Private loader used by Delete_Leave_Reason; the condition is placed raw after WHERE,
        /// with no organization filter added.
        /// </summary>
        private void LoadDataByCondition(string condition)
        {
            string strCommand = string.Empty;

            strCommand = string.Concat("SELECT ", TableNameOrig, ".* FROM ", TableNameOrig, " WHERE ", condition);

            DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[3]
                {
                    DataTable.Columns["employee_id"],
                    DataTable.Columns["start_date"],
                    DataTable.Columns["status"]
                };
        }

        public void LoadDataByByFrkeyList(string lisIdKey)
        {
            // A row matches when its id_key text appears anywhere in lisIdKey, so the list may use
            // any separator, for example two GUIDs joined by a comma.
            string strCommand = string.Concat("SELECT ", TableNameOrig, ".* FROM ", TableNameOrig,
                " WHERE CHARINDEX(CONVERT(NVARCHAR(50), [id_key]), @id_key) > 0");

            if (DataTable != null)
                DataTable.Clear();
            DbCommand sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "id_key", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[3]
                {
                    DataTable.Columns["employee_id"],
                    DataTable.Columns["start_date"],
                    DataTable.Columns["status"]
                };

        }
        public override void SetRole()
        {
            // Picks the permission constant for the security scheme the application runs with.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_LEAVE;
            }
        }
        #region Other

        public override DataRow AddNew()
        {
            // The base class creates and adds the row; the audit columns are then filled in.
            DataRow dr = base.AddNew();
            if (_create_by == "")
            {
                _create_by = (GARRERIAMain.SystemVars["CreateBy"]).ToString();
            }
            dr["create_by"] = _create_by;
            // The current user and network location are stamped on each new row; create_by comes
            // from the cache above.
            dr["user_id"] = GARRERIAMain.UserInfo.UserID;
            dr["create_local"] = GARRERIAMain.UserInfo.Local_network;
            // Commits the edits so the row holds these values before it is returned.
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Returns leave_date_num from the first Hr_Leave_Employee row for this employee and leave
        /// type whose from_date to to_date period overlaps day_start to day_end; it returns 0 when
        /// no row or a null value comes back.
        /// </summary>
        public static decimal Get_Num_Day_Leave(GARRERIAMain ftsmain, string employee_id, DateTime day_start, DateTime day_end, string leave_id)
        {
            decimal vRet = 0;
            string strCommand = string.Concat("SELECT top 1 leave_date_num FROM Hr_Leave_Employee WHERE employee_id = ",
                                              ftsmain.BuildParameterName("employee_id"),
                                              " AND leave_id = ",
                                              ftsmain.BuildParameterName("reason_id"),
                                              " AND to_date >= ",
                                              ftsmain.BuildParameterName("day_start"),
                                              " AND from_date <= ",
                                              ftsmain.BuildParameterName("day_end"));
            DbCommand sqlSelectCommand = ftsmain.DbMain.GetSqlStringCommand(strCommand);
            ftsmain.DbMain.AddInParameter(sqlSelectCommand, "employee_id", DbType.String, employee_id);
            // The leave_id argument is bound to the parameter named reason_id, which the command
            // text compares with the leave_id column.
            ftsmain.DbMain.AddInParameter(sqlSelectCommand, "reason_id", DbType.String, leave_id);
            ftsmain.DbMain.AddInParameter(sqlSelectCommand, "day_start", DbType.DateTime, day_start);
            ftsmain.DbMain.AddInParameter(sqlSelectCommand, "day_end", DbType.DateTime, day_end);

            object objVal = ftsmain.DbMain.ExecuteScalar(sqlSelectCommand);
            if (objVal != null)
            {
                if (objVal != DBNull.Value)
                {
                    vRet = Convert.ToDecimal(objVal);
                }
            }
            return vRet;
        }

        /// <summary>
        /// Scans rows in order and assumes one employee's rows lie next to each other: after a
        /// match, the first row of another employee ends the scan. The result joins the first-shift
        /// and second-shift reasons, for example LOT1 A and LOT2 B give "A;B", both A give "A", and
        /// only LOT2 B gives "B".
        /// </summary>
        public static string Get_Leave_Reason_LOT1_LOT2(DataTable hr_employee_leave, string employee_id, out string leave_reason_id_1, out string leave_reason_id_2)
        {
            leave_reason_id_1 = string.Empty;
            leave_reason_id_2 = string.Empty;
            string vRet = string.Empty;
            bool isfind = false;

            foreach (DataRow dr in hr_employee_leave.Rows)
            {
                // Deleted rows are skipped, since reading their values would throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    switch (dr["employee_id"].ToString() == employee_id)
                    {
                        case true:
                            isfind = true;

                            if (dr["status"].ToString() == Hr_LOT_Status.LOT1)
                            {
                                leave_reason_id_1 = dr["reason_id"].ToString();
                                // A LOT1 row resets the result to its own reason, so a LOT2 row
                                // read before it is dropped from the combined text though still
                                // kept in leave_reason_id_2.
                                vRet = leave_reason_id_1;
                            }

                            else if (dr["status"].ToString() == Hr_LOT_Status.LOT2)
                            {
                                leave_reason_id_2 = dr["reason_id"].ToString();

                                if (!string.IsNullOrEmpty(vRet))
                                {
                                    // The same reason on both shifts is listed once.
                                    if (vRet != leave_reason_id_2)
                                        vRet = string.Concat(vRet, ";", leave_reason_id_2);
                                }
                                else
                                    vRet = string.Concat(vRet, leave_reason_id_2);
                            }

                            break;

                        case false:
                            if (isfind)
                                return vRet;
                            break;
                    }
                }
            }
            // Both branches give an empty string when no row matched, since vRet starts empty.
            return isfind ? vRet : string.Empty;
        }

        /// <summary>
        /// Uses keyed lookups instead of a scan. A table whose key does not have exactly two
        /// columns gets employee_id and status as its key, which changes the caller's table and
        /// throws if rows repeat that pair. Any two-column key is kept as it is.
        /// </summary>
        public static void GetLeaveReasonEmployee(DataTable hr_employee_leave, string employee_id, out string leave_reason_id_1, out string leave_reason_id_2)
        {
            leave_reason_id_1 = string.Empty;
            leave_reason_id_2 = string.Empty;
            if (hr_employee_leave.PrimaryKey.GetLength(0) != 2)
                hr_employee_leave.PrimaryKey = new DataColumn[2] { hr_employee_leave.Columns["employee_id"], hr_employee_leave.Columns["status"] };
            // A shift with no row leaves its out value empty.
            DataRow dr = hr_employee_leave.Rows.Find(new object[2] { employee_id, Hr_LOT_Status.LOT1 });
            if (dr != null)
            {
                leave_reason_id_1 = dr["reason_id"].ToString();
            }

            dr = hr_employee_leave.Rows.Find(new object[2] { employee_id, Hr_LOT_Status.LOT2 });
            if (dr != null)
            {
                leave_reason_id_2 = dr["reason_id"].ToString();
            }
        }

        public static bool Delete_Leave_Reason(GARRERIAMain ftsmain, string condition)
        {
            try
            {
                // Built empty and without the lookup table, so only the rows chosen by the
                // condition are loaded.
                Hr_Employee_Leave dsleave = new Hr_Employee_Leave(ftsmain, true, true);
                dsleave.LoadDataByCondition(condition);
                if (dsleave.DataTable != null)
                {
                    // Every loaded row is marked deleted and UpdateData then writes the deletions;
                    // false is returned only when no table was loaded.
                    dsleave.DeleteAll();
                    dsleave.UpdateData();
                    return true;
                }
                return false;
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }

        public static bool Delete_Leave_About_Reason(GARRERIAMain ftsmain, object condition)
        {
            try
            {
                Hr_Employee_Leave dsleave = new Hr_Employee_Leave(ftsmain, true, true);
                // Loads the single row with this id_key, which must be Guid text, then deletes and
                // saves it as above.
                dsleave.LoadDataByFrkey(condition);
                if (dsleave.DataTable != null)
                {
                    dsleave.DeleteAll();
                    dsleave.UpdateData();
                    return true;
                }
                return false;
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ngày nghỉ là ngày do trung tâm quy định 
        /// </summary>
        /// <returns></returns>
        public bool IsHoliday(DateTime date_holiday)
        {
            // The Hr_Leave rows are loaded once per DataSet, picking the row whose id_key equals
            // the year of DayStartOfCurrentYear; later calls reuse them.
            if (DataSet.Tables.IndexOf("Hr_Leave") < 0)
            {
                string strCommand;
                DbCommand sqlSelectCommand;
                strCommand = string.Concat("SELECT * FROM Hr_Leave  WHERE [id_key] = ", GARRERIAMain.BuildParameterName("id_key"));

                sqlSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
                GARRERIAMain.DbMain.AddInParameter(sqlSelectCommand, "id_key", DbType.Int32, GARRERIAMain.DayStartOfCurrentYear.Year);
                GARRERIAMain.DbMain.LoadDataSet(sqlSelectCommand, DataSet, "Hr_Leave");
            }
            foreach (DataRow drLeave in DataSet.Tables["Hr_Leave"].Rows)
            {
                // Both bounds are inclusive and the time of day is dropped, so a date equal to
                // begin_date or end_date counts as a holiday.
                if ((date_holiday.Date.CompareTo(Convert.ToDateTime(drLeave["begin_date"])) >= 0)
                    && (date_holiday.Date.CompareTo(Convert.ToDateTime(drLeave["end_date"])) <= 0))
                {
                    return true;
                }
            }

            // No holiday period contains the date, or no Hr_Leave row exists for that year.
            return false;
        }
        #endregion
    }
}
