/*
 * Stores and checks lock records for payroll and timesheet forms in the Pr_Employee_Salary_Lock
 * table, keyed by a form name and a date range. Static helpers run single parameterised queries
 * through GARRERIAMain.DbMain to read a lock flag, list locked days, read a lock's period, or set
 * the flag. The instance side loads matching rows into DataTable, creating a new unsaved row when
 * none match. New rows are filled from the public FormName, Day_Start and Day_End fields, checked
 * by CheckBusinessRules and written to the action log before the base save runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.Tools;
using System.Collections;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Employee_Salary_Lock : ObjectBase
    {
        /// <summary>
        /// Form key used by AddNew for new rows and by LoadData as the exact FormName filter; set
        /// it before calling LoadData.
        /// </summary>
        public string FormName = string.Empty;
        /// <summary>
        /// Upper bound for LoadData (stored Day_End must be on or before it) and the Day_End and
        /// DayEnd_Show value given to rows made by AddNew.
        /// </summary>
        public DateTime Day_End = DateTime.Today;
        /// <summary>
        /// Lower bound for LoadData (stored Day_Start must be on or after it) and the Day_Start and
        /// DayStart_Show value given to rows made by AddNew.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public string TypePlus = string.Empty;
        #region constructor
        //When we want to use like:  Pr_Employee_Salary_Lock obj = new Pr_Employee_Salary_Lock(ftsmain,false); --> isempty = false; otherwise true
        public Pr_Employee_Salary_Lock(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Employee_Salary_Lock")
        {
            // At this point FormName is empty and both dates are today, so this first load filters
            // on those values; callers that need a specific lock set the fields and call LoadData
            // again.
            if (!isempty) LoadData();

            LoadFields();
        }

        /// <summary>
        /// Builds only the field list; no rows are loaded, so a load method must be called before
        /// DataTable is used.
        /// </summary>
        public Pr_Employee_Salary_Lock(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "Pr_Employee_Salary_Lock")
        {
            LoadFields();
        }
        #endregion
        #region static method
        /// <summary>
        /// Returns the IsLock value of one row whose FormName matches exactly. A missing row or a
        /// NULL flag gives false. Any error is logged under code 410 and also gives false, so
        /// callers cannot tell an unlocked form from a failed query.
        /// </summary>
        public static bool CheckLockData(GARRERIAMain garreriaMain, string formName)
        {
            try
            {
                string sql = "SELECT top 1 IsLock FROM Pr_Employee_Salary_Lock WHERE FormName = " + garreriaMain.BuildParameterName("FormName");
                DbCommand com = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(com, "FormName", DbType.String, formName);
                object result = garreriaMain.DbMain.ExecuteScalar(com);
                if (result != null && result != DBNull.Value)
                {
                    return Convert.ToBoolean(result);
                }
                else return false;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("410", ex);
                return false;
            }
        }

        /// <summary>
        /// Works like the two-argument overload, but writes "CheckLockData" to msg only when no row
        /// or a NULL flag is found. msg is left as it was when the form is found or when an
        /// exception is logged.
        /// </summary>
        public static bool CheckLockData(GARRERIAMain garreriaMain, string formName, ref string msg)
        {
            try
            {
                string sql = "SELECT top 1 IsLock FROM Pr_Employee_Salary_Lock WHERE FormName = " + garreriaMain.BuildParameterName("FormName");
                DbCommand com = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(com, "FormName", DbType.String, formName);
                object result = garreriaMain.DbMain.ExecuteScalar(com);
                if (result != null && result != DBNull.Value)
                {
                    return Convert.ToBoolean(result);
                }
                else
                {
                    msg = "CheckLockData";
                    return false;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("410", ex);
                return false;
            }
        }

        /// <summary>
        /// Checks the lock for the timesheet period that contains dayStart. The base name is
        /// "GetAllTimeSheetLockForm" followed by timeWorkTypeId, so id "X" gives
        /// "GetAllTimeSheetLockFormX". Id "V" instead gives "GetAllTimeSheetLockForm_V1V".
        /// </summary>
        public static bool CheckLockTimeWork(GARRERIAMain garreriaMain, string timeWorkTypeId, DateTime dayStart)
        {
            try
            {
                string formName = "GetAllTimeSheetLockForm" + timeWorkTypeId;
                if (timeWorkTypeId == "V") formName = "GetAllTimeSheetLockForm_V1" + timeWorkTypeId;
                DateTime dayStart_Period = DateTime.Today;
                DateTime dayEnd_Period = DateTime.Today;
                // Replaces the two placeholder dates with the start and end of the period that
                // dayStart falls in, so the lock is found by period and not by the exact day
                // passed in.
                ReportPeriod.GetDayStartDayEnd(garreriaMain, dayStart, ref dayStart_Period, ref dayEnd_Period);
                // The period dates become part of the form name, so each period has its own lock
                // row under its own name.
                formName = Functions.GetNameFormSalary(formName, string.Empty, dayStart_Period, dayEnd_Period);
                String sql = "SELECT top 1 IsLock FROM Pr_Employee_Salary_Lock WHERE FormName = " + garreriaMain.BuildParameterName("FormName");
                DbCommand com = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(com, "FormName", DbType.String, formName);
                object result = garreriaMain.DbMain.ExecuteScalar(com);
                if (result != null && result != DBNull.Value)
                {
                    return Convert.ToBoolean(result);
                }
                else return false;

            }
            catch (Exception ex)
            {
                // Errors are logged under code 705 and reported as not locked.
                ExceptionManager.SaveLogError("705", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets IsLock on the lock row for nameForm. When nameForm is empty, the name is built from
        /// "WINFORMGETSALARYONLINE", the work type and the two dates. Returns true only when
        /// exactly one row is in the loaded table, and returns the exception text in msg on
        /// failure.
        /// </summary>
        public static bool UpdateLockSalaryWeb(GARRERIAMain garreriaMain, string timeWorkTypeId, DateTime dayStart, DateTime dayEnd, bool isLock, ref string msg, string nameForm = "")
        {
            try
            {
                if (nameForm == string.Empty)
                {
                    nameForm = Functions.GetNameFormSalary("WINFORMGETSALARYONLINE", timeWorkTypeId, dayStart, dayEnd);
                }

                // The constructor's first load uses the default fields; the fields are set
                // afterwards and LoadData runs again, which clears and replaces those rows.
                Pr_Employee_Salary_Lock Pr_Employee_Salary_Lock0 = new Pr_Employee_Salary_Lock(garreriaMain, false);
                Pr_Employee_Salary_Lock0.FormName = nameForm;
                Pr_Employee_Salary_Lock0.Day_Start = dayStart;
                Pr_Employee_Salary_Lock0.Day_End = dayEnd;
                Pr_Employee_Salary_Lock0.LoadData();
                // When nothing matches, LoadData has added one new row built from these fields.
                // Rows.Count is then 1 and the save inserts that row. When two or more stored rows
                // fit inside the range, nothing is changed and false is returned.
                if (Pr_Employee_Salary_Lock0.DataTable.Rows.Count == 1)
                {
                    // Stored as a 16-bit number: true becomes 1 and false becomes 0.
                    Pr_Employee_Salary_Lock0.DataTable.Rows[0]["IsLock"] = Convert.ToInt16(isLock);
                    Pr_Employee_Salary_Lock0.DataTable.Rows[0].EndEdit();
                    Pr_Employee_Salary_Lock0.UpdateData();
                    msg = "Mở khóa thành công";
                    return true;
                }
                else
                {
                    msg = "Không tìm thấy Data";
                    return false;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        // Hàm lấy ra danh sách các ngày đã bị khóa trong khoảng thời gian
        public static SortedList GetListDateLockTimeWork(GARRERIAMain garreriaMain, string timeWorkTypeId, DateTime dayStart, DateTime dayEnd)
        {
            // Keys are "dd/MM/yyyy" strings, so the SortedList orders them as text and not by
            // date: day-first strings sort by day number before month.
            SortedList result = new SortedList();
            try
            {
                // Uses the undecorated "GetAllTimeSheetLockForm" name plus the id, without the "V"
                // special case or the period suffix used by CheckLockTimeWork.
                string formName = "GetAllTimeSheetLockForm" + timeWorkTypeId;
                // Selects only rows flagged as locked (a NULL flag counts as 0) whose whole range
                // lies inside dayStart..dayEnd.
                string[] str = new string[]{"SELECT Day_Start FROM Pr_Employee_Salary_Lock WHERE Isnull(IsLock,0) = 1 AND FormName = "
            ,garreriaMain.BuildParameterName("FormName")
            ," AND Day_Start >= "
            ,garreriaMain.BuildParameterName("Day_Start")
            ," AND Day_End <= "
            ,garreriaMain.BuildParameterName("Day_End")
            };
                string query = string.Concat(str);
                DbCommand com = garreriaMain.DbMain.GetSqlStringCommand(query);
                garreriaMain.DbMain.AddInParameter(com, "FormName", DbType.String, formName);
                garreriaMain.DbMain.AddInParameter(com, "Day_Start", DbType.DateTime, dayStart);
                garreriaMain.DbMain.AddInParameter(com, "Day_End", DbType.DateTime, dayEnd);
                string formatDateKey;
                using (IDataReader reader = garreriaMain.DbMain.ExecuteReader(com))
                {
                    while (reader.Read())
                    {
                        DateTime Dt = reader.GetDateTime(0);
                        formatDateKey = Dt.ToString("dd/MM/yyyy");
                        // Two locked rows that start on the same day would give the same key, and
                        // SortedList.Add throws on a duplicate key, so repeats are skipped.
                        if (!result.ContainsKey(formatDateKey))
                        {
                            result.Add(formatDateKey, formatDateKey);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On error the failure is logged under code 705, and the days read before the
                // failure are still returned.
                ExceptionManager.SaveLogError("705", ex);
            }
            return result;
        }

        /// <summary>
        /// Returns the IsLock value of one row for formName and copies its Day_Start and Day_End
        /// into the ref arguments. When no row is found, the ref dates keep the caller's values and
        /// false is returned.
        /// </summary>
        public static bool Get_Period_Timesheet(GARRERIAMain garreriaMain, string formName, ref DateTime day_start_timesheet, ref DateTime day_end_timesheet)
        {
            bool result = false;
            try
            {
                string sql = "SELECT top 1 IsLock, Day_Start, Day_End FROM Pr_Employee_Salary_Lock where FormName = " + garreriaMain.BuildParameterName("FormName");
                DbCommand com = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(com, "FormName", DbType.String, formName);
                using (IDataReader rd = garreriaMain.DbMain.ExecuteReader(com))
                {
                    while (rd.Read())
                    {
                        // IsLock is read before the dates, so a NULL IsLock makes
                        // Convert.ToBoolean throw before either ref date changes; the exception is
                        // logged under 880 and false is returned.
                        result = Convert.ToBoolean(rd["IsLock"]);
                        day_start_timesheet = Convert.ToDateTime(rd["Day_Start"]);
                        day_end_timesheet = Convert.ToDateTime(rd["Day_End"]);
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("880", ex);
            }
            return result;
        }
        #endregion
        #region public method

        /// <summary>
        /// Fills the base row from the public fields. The *_Show columns start as copies of
        /// Day_Start and Day_End so that CheckBusinessRules' second range check passes, and
        /// CreatedTime gets the current clock time.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow rowNew = base.AddNew();

            rowNew["Day_Start"] = Day_Start;
            rowNew["Day_End"] = Day_End;
            rowNew["DayStart_Show"] = Day_Start;
            rowNew["DayEnd_Show"] = Day_End;
            rowNew["FormName"] = FormName;
            rowNew["CreatedTime"] = DateTime.Now;
            rowNew["LoggedUserId"] = GARRERIAMain.UserInfo.UserID;
            rowNew.EndEdit();
            return rowNew;
        }

        /// <summary>
        /// Throws a GARRERIAException for the first non-deleted row that breaks a rule. The
        /// reported index counts deleted rows too, so it matches the row's position in
        /// DataTable.Rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            int current = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row["FormName"].ToString().Trim() == String.Empty)
                    {
                        throw new GARRERIAException(null, "FormName empty!",
                            TableName, "FormName", current);
                    }

                    // Only a start after the end fails; equal dates, such as a one-day lock, are
                    // accepted.
                    if (Convert.ToDateTime(row["Day_Start"]).CompareTo(Convert.ToDateTime(row["Day_End"])) > 0)
                    {
                        throw new GARRERIAException(null, "Day_Start not greater than Day_End!",
                            TableName, "Day_Start", current);
                    }
                    if (Convert.ToDateTime(row["DayStart_Show"]).CompareTo(Convert.ToDateTime(row["DayEnd_Show"])) > 0)
                    {
                        throw new GARRERIAException(null, "DayStart_Show not greater than DayEnd_Show!",
                            TableName, "DayStart_Show", current);
                    }

                    // Rows not yet saved get LoggedTime and LoggedUserId stamped here, replacing
                    // the LoggedUserId value AddNew put in.
                    if (row.RowState == DataRowState.Added)
                    {
                        row["LoggedTime"] = DateTime.Now;
                        row["LoggedUserId"] = GARRERIAMain.UserInfo.EmployeeId;
                        row.EndEdit();
                    }
                }
                current += 1;
            }
        }

        /// <summary>
        /// Loads rows for FormName whose Day_Start..Day_End range lies fully inside the public
        /// Day_Start..Day_End. A stored range that reaches even one day past either bound is not
        /// returned.
        /// </summary>
        public override void LoadData()
        {
            string[] str = new string[]{"SELECT * FROM Pr_Employee_Salary_Lock WHERE Day_Start >= ",
            GARRERIAMain.BuildParameterName("Day_Start"),
            " AND Day_End <= ",
            GARRERIAMain.BuildParameterName("Day_End"),
            " AND FormName = ",
            GARRERIAMain.BuildParameterName("FormName")
            };
            String query = string.Concat(str);
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(com, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(com, "Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.AddInParameter(com, "FormName", DbType.String, FormName);

            // Clears earlier rows, including any unsaved row from a previous AddNew, so repeated
            // loads do not pile up rows.
            if (DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Callers always get at least one row: an empty result becomes one new, unsaved row
            // that UpdateData would insert.
            if (this.DataTable.Rows.Count == 0)
            {
                AddNew();
            }
        }

        /// <summary>
        /// Loads every row whose FormName equals idvalue, whatever its dates. Unlike LoadData, an
        /// empty result leaves the table empty and adds no row.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string query = "SELECT * FROM Pr_Employee_Salary_Lock WHERE FormName = @FormName";
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(com, "FormName", DbType.String, idvalue);
            if (DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// The always-false filter returns the table's columns with no rows, giving an empty table
        /// with the right schema. The lookup tables are then loaded for the form.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = "SELECT * FROM Pr_Employee_Salary_Lock WHERE 1=0";
            DbCommand com = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(com, DataSet, TableName);
            if (DataTable != null) this.DataTable.Clear();
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Describes the eleven columns to the field manager. Only FormName, Day_Start and Day_End
        /// pass false as the last argument; all the others pass true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FormName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Start", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_End", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayStart_Show", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayEnd_Show", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsLock", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedTime", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LoggedTime", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LoggedUserId", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserID", DbType.String, true));
        }

        /// <summary>
        /// Each lookup table is loaded only when it is not already in the DataSet, so calling this
        /// again does not add a second copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("V_Month") < 0)
            {
                DataTable dtMonth = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "V_Month", "Key_Code", "Name_Code");
            }
            if (DataSet.Tables.IndexOf("V_Day_Name") < 0)
            {
                DataTable dtDay_Name = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "V_Day_Name", "Key_Code", "Name_Code");
            }

        }

        /// <summary>
        /// Reloads the same two lookup tables through the filter loader.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tb = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "V_Month", "Name_Code");

            DataTable tbV_Day_Name = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "V_Day_Name", "Name_Code");
        }

        /// <summary>
        /// Chooses which permission identifier guards this table, depending on whether the newer
        /// security check is turned on.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_LOCK;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_LOCK;
            }
        }

        /// <summary>
        /// The log reads each row's Added, Modified or Deleted state, so it has to run before the
        /// base save.
        /// </summary>
        public override void UpdateData()
        {
            LogEmployee();
            base.UpdateData();
        }

        /// <summary>
        /// Writes one log entry for each row. Added rows are logged as ADD and Modified rows as
        /// EDIT, using current values, while unchanged valid rows are skipped. Rows that IsValidRow
        /// rejects are logged as DELETE.
        /// </summary>
        private void LogEmployee()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (this.IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD, string.Concat(new string[] { TableName,
                            ", FormName: ", row["FormName"].ToString(),
                            ", Day_Start: ", Convert.ToDateTime(row["Day_Start"]).ToString("dd/MM/yyyy"),
                            " - ", Convert.ToDateTime(row["Day_End"]).ToString("dd/MM/yyyy"),
                            ", DayStart_Show: ", Convert.ToDateTime(row["DayStart_Show"]).ToString("dd/MM/yyyy"),
                            " - ", Convert.ToDateTime(row["DayEnd_Show"]).ToString("dd/MM/yyyy"),
                            ", IsLock: ", row["IsLock"].ToString(),
                            ", Created by: ", GARRERIAMain.UserInfo.UserID,
                            ", Machine: ", GARRERIAMain.UserInfo.ClientMachineName,
                        }), false);

                        }

                        else if (row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT, string.Concat(new string[] { TableName,
                            ", FormName: ", row["FormName"].ToString(),
                            ", Day_Start: ", Convert.ToDateTime(row["Day_Start"]).ToString("dd/MM/yyyy"),
                            " - ", Convert.ToDateTime(row["Day_End"]).ToString("dd/MM/yyyy"),
                            ", DayStart_Show: ", Convert.ToDateTime(row["DayStart_Show"]).ToString("dd/MM/yyyy"),
                            " - ", Convert.ToDateTime(row["DayEnd_Show"]).ToString("dd/MM/yyyy"),
                            ", IsLock: ", row["IsLock"].ToString(),
                            ", Edited by: ", GARRERIAMain.UserInfo.UserID,
                            ", Machine: ", GARRERIAMain.UserInfo.ClientMachineName,
                        }), false);

                        }
                    }
                    else
                    {
                        // A deleted row's current values cannot be read, so every field here comes
                        // from DataRowVersion.Original.
                        Logging.Log(GARRERIAMain, ActionType.DELETE, string.Concat(new string[] { TableName,
                            ", FormName: ", row["FormName", DataRowVersion.Original].ToString(),
                            ", Day_Start: ", Convert.ToDateTime(row["Day_Start", DataRowVersion.Original]).ToString("dd/MM/yyyy"),
                            " - ", Convert.ToDateTime(row["Day_End", DataRowVersion.Original]).ToString("dd/MM/yyyy"),
                            ", DayStart_Show: ", Convert.ToDateTime(row["DayStart_Show", DataRowVersion.Original]).ToString("dd/MM/yyyy"),
                            " - ", Convert.ToDateTime(row["DayEnd_Show", DataRowVersion.Original]).ToString("dd/MM/yyyy"),
                            ", IsLock: ", row["IsLock", DataRowVersion.Original].ToString(),
                            ", Deleted by: ", GARRERIAMain.UserInfo.UserID,
                            ", Machine: ", GARRERIAMain.UserInfo.ClientMachineName,
                        }), false);
                    }
                }
            }
        }
        #endregion
    }
}
