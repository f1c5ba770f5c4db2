/*
 * Loads, filters and saves timesheet approval rows for a period, joined with employee details, and
 * works out which rows a leader may see from status and reporting lines. LoadData builds SQL from
 * the private period, status and checker fields. It then promotes Submit or Checked rows to
 * Checked when TimeSheetIsCheck finds the subordinates' sampled days locked. LoadListEmployeeByID
 * and LoadListEmployeeByIDForCheck build the employee lists spliced into that SQL. LoadDataView is
 * a separate range query driven by the public start_date, end_date and TS_Status fields, which
 * TimeSheetIsCheck also reads. The typed properties all go through one shared currentRow, which
 * SetCheckStatus and UpdateData persist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;


namespace GARRERIA.HRMBusiness.TR
{
    public partial class TimeSheet_Approve : ObjectBase
    {
        /// <summary>
        /// Period start used by LoadData, LoadListEmployeeByIDForCheck and the ApproveTimeSheet
        /// call in UpdateData; it is formatted with Functions.ParseDate and compared by equality,
        /// so rows must match the period exactly.
        /// </summary>
        private DateTime startDate;
        /// <summary>
        /// Period end, paired with startDate; LoadListEmployeeByIDForCheck also compares project
        /// To_Date against it instead of its own effective_date argument.
        /// </summary>
        private DateTime endDate;
        /// <summary>
        /// Status filter for LoadData: when not empty it is bound as the TS_Status_ID parameter and
        /// the leader-based employee restriction is skipped; UpdateData also passes it as
        /// XStatus_From.
        /// </summary>
        private string statusId;
        /// <summary>
        /// Row behind every typed property and SetCheckStatus; when it is null, getters return
        /// defaults and setters do nothing.
        /// </summary>
        private DataRow currentRow;
        /// <summary>
        /// Chooses the LoadData branch when statusId is empty: true limits to Submit and Checked
        /// rows of project teams, false adds Approve rows of direct reports.
        /// </summary>
        private bool isChecker;

        /// <summary>
        /// Public range read by LoadDataView and bound by TimeSheetIsCheck; it is separate from
        /// startDate/endDate, so both pairs must be set for those calls to agree.
        /// </summary>
        public DateTime start_date;
        public DateTime end_date;

        /// <summary>
        /// Optional exact status filter for LoadDataView; null or empty means no status condition.
        /// </summary>
        public string TS_Status;

        #region Constructor

        /// <summary>
        /// Binds the object to TIME_SHEET_APPROVE_TBL through the base class, then registers the
        /// column metadata that the base save logic relies on.
        /// </summary>
        public TimeSheet_Approve(GARRERIAMain ftsmain)
            : base(ftsmain, "TIME_SHEET_APPROVE_TBL")
        {
           
          
            LoadFields();

        }

        #endregion

        #region Properties


        public string EmployeeID
        {
            get
            {
                if (currentRow != null)
                    return currentRow["EmployeeID"].ToString();
                else
                    return "";
            }
            set
            {
                if (currentRow != null)
                    currentRow["EmployeeID"] = value;
            }
        }

        /// <summary>
        /// Reads through Functions.ParseDateTime; with no current row it returns today's date
        /// rather than a sentinel, so callers cannot tell "no row" from a real date of today.
        /// </summary>
        public DateTime Start_Date
        {
            get
            {
                if (currentRow != null)
                    return Functions.ParseDateTime(currentRow["Start_Date"]);
                else
                    return DateTime.Today;
            }
            set
            {
                if (currentRow != null)
                    currentRow["Start_Date"] = value;
            }
        }

        public DateTime End_Date
        {
            get
            {
                if (currentRow != null)
                    return Functions.ParseDateTime(currentRow["End_Date"]);
                else
                    return DateTime.Today;
            }
            set
            {
                if (currentRow != null)
                    currentRow["End_Date"] = value;
            }
        }


        /// <summary>
        /// Status code of the current row, compared elsewhere as a string against the Status_TS
        /// constants.
        /// </summary>
        public string TS_Status_ID
        {
            get
            {
                if (currentRow != null)
                {
                    // A detached row returns an empty string here, whereas a missing row returns
                    // Status_TS.Draft, so callers see different values for the two cases.
                    if (currentRow.RowState == DataRowState.Detached)
                        return string.Empty;
                    return currentRow["TS_Status_ID"].ToString();

                }
                else
                    return Status_TS.Draft;                
            }
            set
            {
                if (currentRow != null)
                {
                    // Writing a field of a Deleted DataRow throws, so deleted rows are left
                    // unchanged.
                    if (currentRow.RowState != DataRowState.Deleted)
                        currentRow["TS_Status_ID"] = value;
                }
            }
        }
        
        public string TS_Status_Note
        {
            get
            {
                if (currentRow != null)
                    return currentRow["TS_Status_Note"].ToString();
                else
                    return "";
            }
            set
            {
                if (currentRow != null)
                    currentRow["TS_Status_Note"] = value;
            }
        }

        public string Approve_Person_ID
        {
            get
            {
                if (currentRow != null)
                    return currentRow["Approve_Person_ID"].ToString();
                else
                    return "";
            }
            set
            {
                if (currentRow != null)
                    currentRow["Approve_Person_ID"] = value;
            }
        }

        public DateTime Approve_Date
        {
            get
            {
                if (currentRow != null)
                    return Functions.ParseDateTime(currentRow["Approve_Date"]);
                else
                    return DateTime.Today;
            }
            set
            {
                if (currentRow != null)
                    currentRow["Approve_Date"] = value;
            }
        }

        #endregion      

        #region Method

        /// <summary>
        /// loads the fields.
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilt from scratch on each call so repeated LoadFields calls do not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();

            // Only Object_ID and EmployeeID are registered with the flag set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Object_ID", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, true));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Date", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Date", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TS_Status_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TS_Status_Note", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_Person_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_Date", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Update", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Updater", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Run_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Branch_ID", DbType.String, false));

            // Comma-separated names of the four bookkeeping columns, handed to the base class as
            // an exclusion list.
            ExcludedFieldList = "Last_Update,Last_Updater,Run_ID,Branch_ID";

        }

        public override void LoadData()
        {
            string condition = string.Empty;

            // The literal after End_Date=' is left open on purpose; whichever status clause is
            // appended next begins with "'" to close it, so every branch below must keep that
            // leading quote.
            string newQuery = string.Concat(new string[] {
                "SELECT TIME_SHEET_APPROVE_TBL.*,HR_EMPLOYEE_TBL.NAME AS Name,HR_EMPLOYEE_TBL.JOB_TITLE_ID AS JOB_TITLE_ID,HR_EMPLOYEE_TBL.DEPT_NAME AS DEPT_NAME,HR_EMPLOYEE_TBL.SEX AS SEX,HR_EMPLOYEE_TBL.BRANCH_NAME AS BRANCH_NAME, HR_EMPLOYEE_TBL.JOB_TITLE_NAME AS JOB_TITLE_NAME FROM ",
                TableName,
                " INNER JOIN HR_EMPLOYEE_TBL ON TIME_SHEET_APPROVE_TBL.EmployeeID=HR_EMPLOYEE_TBL.EMPLOYEE_ID WHERE TIME_SHEET_APPROVE_TBL.Start_Date='",
                Functions.ParseDate(startDate),
                "' AND TIME_SHEET_APPROVE_TBL.End_Date='",
                Functions.ParseDate(endDate) });

            string strEmp = string.Empty;

            // With an explicit status both an IN list and an equality parameter are applied, so
            // the equality decides and the IN list only bounds it to known statuses.
            if (statusId != string.Empty)
            {
                newQuery = string.Concat(new string[] {
                    newQuery, "' AND TIME_SHEET_APPROVE_TBL.TS_Status_ID IN (",
                    Status_TS.Submit, ",", Status_TS.Checked, ",", Status_TS.Approve, ",", Status_TS.Draft, ",", Status_TS.Reject, ")" });

                condition = string.Concat(" AND TIME_SHEET_APPROVE_TBL.TS_Status_ID=", GARRERIAMain.BuildParameterName("TS_Status_ID"));
            }
            else
            {
                if (isChecker)
                {
                    // Checker view: only Submit and Checked rows, restricted to employees under
                    // the project leaders the current user heads.
                    newQuery = string.Concat(new string[] {
                        newQuery, "' AND TIME_SHEET_APPROVE_TBL.TS_Status_ID IN (", Status_TS.Submit, ",", Status_TS.Checked, ")" });

                    // Project lookup keys on startDate, while the direct-report lookup below keys
                    // on endDate.
                    strEmp = LoadListEmployeeByIDForCheck(GARRERIAMain.UserInfo.EmployeeId, startDate);
                }
                else
                {
                    // Approver view: Submit, Checked and Approve rows of the current user's direct
                    // reports.
                    newQuery = string.Concat(new string[] {
                        newQuery, "' AND TIME_SHEET_APPROVE_TBL.TS_Status_ID IN (",
                        Status_TS.Submit, ",", Status_TS.Checked, ",", Status_TS.Approve, ")" });

                    strEmp = LoadListEmployeeByID(GARRERIAMain.UserInfo.EmployeeId, endDate);
                }

                // When no employee list comes back, no EmployeeID condition is added and the
                // status filter alone limits the rows.
                if (!string.IsNullOrEmpty(strEmp))
                {
                    condition = string.Concat(" AND TIME_SHEET_APPROVE_TBL.EmployeeID IN ", strEmp);
                }
            }

            newQuery = string.Concat(newQuery, condition);
            // The shared TM.ReadClass.Read.SqlString suffix is always appended last, after every
            // condition.
            newQuery = string.Concat(newQuery, TM.ReadClass.Read.SqlString);

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(newQuery);
            if (statusId != string.Empty)
                GARRERIAMain.DbMain.AddInParameter(command, "TS_Status_ID", DbType.String, statusId);

            // Fills DataTable, which the loop below then walks row by row.
            LoadDataByCommand(command);
         
            #region Fix loi sai trang thai xuất

          
            string XData_id = string.Empty;
            string EmployeeID = string.Empty;

            // Status rewrites happen only in memory; the rows are not saved here, so they reach
            // the database only through a later UpdateData.
            foreach (DataRow row in DataTable.Rows)
            {
                XData_id = string.Empty;
                EmployeeID = string.Empty;

                // Detached rows have no readable field values, so they are skipped.
                if (row.RowState == DataRowState.Detached)
                {
                    continue;
                }
                XData_id = row["TS_Status_ID"].ToString();
                EmployeeID = row["EmployeeID"].ToString();

                // Only Submit and Checked rows are re-evaluated; a Submit row whose team has all
                // sampled days locked is shown as Checked, and an already Checked row stays
                // Checked.
                if (XData_id == Status_TS.Submit || XData_id == Status_TS.Checked)
                {
                    if (TimeSheetIsCheck(EmployeeID))
                    {
                        row["TS_Status_ID"] = Status_TS.Checked;
                    
                    }

                }
            }

            #endregion
            

        }

        public void LoadDataView()
        {
            // Selects periods lying entirely inside start_date..end_date, unlike LoadData which
            // needs an exact match on both ends.
            string newQuery = string.Concat(new string[] {
                "SELECT TIME_SHEET_APPROVE_TBL.*,HR_EMPLOYEE_TBL.NAME AS Name,HR_EMPLOYEE_TBL.JOB_TITLE_ID AS JOB_TITLE_ID,HR_EMPLOYEE_TBL.DEPT_NAME AS DEPT_NAME,HR_EMPLOYEE_TBL.SEX AS SEX,HR_EMPLOYEE_TBL.BRANCH_NAME AS BRANCH_NAME FROM TIME_SHEET_APPROVE_TBL INNER JOIN HR_EMPLOYEE_TBL ON TIME_SHEET_APPROVE_TBL.EmployeeID=HR_EMPLOYEE_TBL.EMPLOYEE_ID WHERE TIME_SHEET_APPROVE_TBL.End_Date<='",
                Functions.ParseDate(end_date), "' AND TIME_SHEET_APPROVE_TBL.Start_Date>='", Functions.ParseDate(start_date), "'" });

            if (!string.IsNullOrEmpty(TS_Status))
            {
                newQuery = string.Concat(newQuery, " and TIME_SHEET_APPROVE_TBL.TS_Status_ID=", GARRERIAMain.BuildParameterName("TS_Status"));
            }

            newQuery = string.Concat(newQuery, TM.ReadClass.Read.SqlString);



            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(newQuery);
            if (!string.IsNullOrEmpty(TS_Status))
                GARRERIAMain.DbMain.AddInParameter(command, "TS_Status", DbType.String, TS_Status);
            // Clearing first stops a repeated load from appending rows to the previous result.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            if (DataTable.Rows.Count > 0)
            {
                // Joins the employee IDs of the loaded rows into one semicolon-separated string.
                string newEmpList = string.Join(";", DataTable.AsEnumerable().Select(ts => ts.Field<string>("EmployeeID")).ToList());


                // Status lookup rows from the master data directory, ordered by HIENTHI, each
                // labelled as code plus " - " plus note.
                newQuery = "SELECT Ten_Columns AS Ma, Ten_Columns + ' - ' + Note as O_O,* FROM TM_MasterDataDirectory WHERE Details = 'TS_STATUS_TBL' ORDER By HIENTHI";
                newQuery = string.Concat(newQuery, TM.ReadClass.Read.SqlString);

                // The lookup is loaded into DataSet under the TimeSheet_Status keys only when the
                // view returned at least one row.
                DataTable dm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, TimeSheet_Status.TS_Status_ID, TimeSheet_Status.TS_Status_ID, TimeSheet_Status.Ten_Columns, newQuery);

            }


        }

        public override void LoadEmptyData()
        {
            
            // Loads the union of the TM.ReadClass.Read.SelectHR_Emp query and the status directory
            // rows into the object's table, so the result has no timesheet rows.
            string tmQuery = string.Concat(TM.ReadClass.Read.SelectHR_Emp,
                "union SELECT Ten_Columns AS Ma, Ten_Columns + ' - ' + Note as O_O,* FROM TM_MasterDataDirectory WHERE Details = 'TS_STATUS_TBL'",
                TM.ReadClass.Read.SqlString);
            
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(tmQuery), 
                DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Adds the TS_STATUS_TBL lookup if it is not already present.
            LoadOtherDm();
            
        }

        /// <summary>
        /// Returns true when the timesheets of every employee whose Leader_id is employee_id, for
        /// the start_date/end_date period, are locked on every day the filter below samples; any
        /// error is reported and yields false.
        /// </summary>
        public bool TimeSheetIsCheck(string employee_id)
        {
            try
            {


                // Parameters come from BuildParameterName, so the values are bound rather than
                // spliced into the SQL text.
                string str = string.Concat(new string[] {"select TSA.* from TIME_SHEET_APPROVE_TBL TSA WITH(NOLOCK) inner join HR_EMPLOYEE_TBL HE WITH(NOLOCK) on TSA.EmployeeID = HE.EMPLOYEE_ID ",
            "where HE.Leader_id=", GARRERIAMain.BuildParameterName("EmployeeID"),
                            "and TSA.Start_Date=", GARRERIAMain.BuildParameterName("start_date"),
                            "and TSA.End_Date=", GARRERIAMain.BuildParameterName("end_date"),"And TSA.TS_Status_ID NOT IN(1.0)"});


                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                GARRERIAMain.DbMain.AddInParameter(command, "EmployeeID", DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(command, "start_date", DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(command, "end_date", DbType.DateTime, end_date);
               
               
               
               
                // The scratch table is cleared before reloading so rows from an earlier employee
                // are not counted again.
                if (DataSet.Tables["TimeSheet_Approve_in_Leader"] != null)
                {
                    DataSet.Tables["TimeSheet_Approve_in_Leader"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "TimeSheet_Approve_in_Leader");

                bool isCheckAll = true;
                DateTime check = DateTime.Today;
                // With no matching rows the loop does nothing and the method returns true.
                foreach (var row in DataSet.Tables["TimeSheet_Approve_in_Leader"].Rows)
                {
                    check = Convert.ToDateTime( (row as DataRow)["ATTENDANCE_DATE"]);

                    // Only Saturday, Sunday, Monday, Tuesday and Friday rows are examined;
                    // Wednesday and Thursday rows never affect the result. Example: a locked
                    // Monday and an unlocked Wednesday give true; an unlocked Friday returns false
                    // at once.
                    if (check.DayOfWeek == DayOfWeek.Saturday || check.DayOfWeek == DayOfWeek.Sunday
                        || check.DayOfWeek == DayOfWeek.Monday
                        || check.DayOfWeek == DayOfWeek.Tuesday
                        || check.DayOfWeek == DayOfWeek.Friday)
                    {
                        if (Convert.ToBoolean((row as DataRow)["IS_LOCK"]))
                        {
                            isCheckAll = true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                }


                if (isCheckAll)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                


            }
            catch (Exception e)
            {
                // The exception is handed to the background handler and not rethrown, so the
                // caller sees false.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(e);
            }

            return (false);
        }

        /// <summary>
        /// Sets the current row to Checked or back to Submit and saves immediately through
        /// UpdateData; with no current row nothing is written.
        /// </summary>
        public void SetCheckStatus(bool check)
        {
            if (currentRow != null)
            {

                if (check)
                    currentRow["TS_Status_ID"] = Status_TS.Checked;
                else
                    currentRow["TS_Status_ID"] = Status_TS.Submit;

                UpdateData();
            }

        }

        /// <summary>
        /// Update the data
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // The base save runs first, so the row's status is stored before the stored
                // procedure below reads the table.
                base.UpdateData();

                if (currentRow != null)
                {
                    //30/10/2020 - Tự động Gửi phê duyệt khi Lead Duyệt
                    if (currentRow["TS_Status_ID"].ToString().Trim() == Status_TS.Approve)
                    {
                        // Dates are inserted as formatted literals from startDate/endDate, while
                        // the source status is bound as a parameter from statusId.
                        string newQuery = string.Concat(new string[] {
                            "EXEC ApproveTimeSheet @XStart_Date='", Functions.ParseDate(startDate),
                            "', @XEnd_Date='", Functions.ParseDate(endDate),
                            "', @XStatus_From=", GARRERIAMain.BuildParameterName("XStatus_From")});

                        DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(newQuery);
                        GARRERIAMain.DbMain.AddInParameter(command, "XStatus_From", DbType.String, statusId);
                        // The affected-row count is stored but not checked.
                        int result = GARRERIAMain.DbMain.ExecuteNonQuery(command);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exception types propagate
                // unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// Load the dm
        /// </summary>
        public override void LoadOtherDm()
        {

            // Adding a second table with the same name to a DataSet throws, so the lookup is added
            // only once.
            if (DataSet.Tables.IndexOf("TS_STATUS_TBL") < 0)
            {
                // A copy is added so this DataSet owns its own instance of the status table.
                DataSet.Tables.Add(Status_TS.GetCheckStatus().Copy());
            }

        }

        /// <summary>
        /// Builds a semicolon-separated list of employees whose Leader_id is leader_id and whose
        /// EffectiveDate is earlier than effective_date, then formats it with
        /// Functions.PopulateString for use after IN in LoadData.
        /// </summary>
        public string LoadListEmployeeByID(string leader_id, DateTime effective_date)
        {

            string str1 = String.Empty;
            string str = String.Empty;


            str = string.Concat(
                        "select EMPLOYEE_ID AS query from HR_EMPLOYEE_TBL WITH(NOLOCK) where EffectiveDate <", GARRERIAMain.BuildParameterName("Start_Date"),
                           " and Leader_id = ", GARRERIAMain.BuildParameterName("leader_id"));

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(command, "Start_Date", DbType.DateTime, effective_date);
            GARRERIAMain.DbMain.AddInParameter(command, "leader_id", DbType.String, leader_id);
            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(command)) {
                // PARTNER, SYSADM and PROJECTMANAGER users seed the list with their own ID, so
                // their own timesheet is also included.
                if (GARRERIAMain.UserType == UserType.PARTNER ||
                    GARRERIAMain.UserType == UserType.SYSADM ||
                    GARRERIAMain.UserType == UserType.PROJECTMANAGER)
                {
                    str1 = GARRERIAMain.UserInfo.EmployeeId;
                }

                // The first non-null value starts the list and later ones are appended with ";".
                // Example: seed U01 with rows E01 and E02 gives "U01;E01;E02" before
                // PopulateString.
                while (reader.Read())
                {
                    if (str1.Length == 0)
                    {
                        if (reader.GetValue(0) != DBNull.Value)
                            str1 = reader.GetString(0);
                        else
                            str1 = String.Concat(str1, ";", reader.GetString(0));
                    }
                    else
                    {
                        if (reader.GetValue(0) != DBNull.Value)
                            str1 = String.Concat(str1, ";", reader.GetString(0));
                    }
                }
            }
            

            str1 = Functions.PopulateString(str1);
            return str1;
        }

        /// <summary>
        /// Two-step lookup: first the XProject_Leader values of the user's active projects, then
        /// the employees who report to those leaders and have a timesheet for the exact
        /// startDate/endDate period.
        /// </summary>
        public string LoadListEmployeeByIDForCheck(string leader_id, DateTime effective_date)
        {
            string str1 = string.Empty;
            string str2 = string.Empty;
            string str = string.Empty;
            DbCommand dbCommand = null;

            // Active means a status outside COMPLETED and ONHOLD and a To_Date later than endDate.
            str = string.Concat(new string[] {
                "Select XProject_Leader from PM_Project_Tbl WHERE Project_Leader_ID=", GARRERIAMain.BuildParameterName("leader_id"),
                " AND Project_Status_ID NOT IN(", ProjectStatus.COMPLETED, ",", ProjectStatus.ONHOLD,
                ") AND To_Date>", GARRERIAMain.BuildParameterName("End_Date")});

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "leader_id", DbType.String, leader_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_Date", DbType.DateTime, endDate);
            using (IDataReader dataReader = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    // Null values at the start are skipped with continue, so the list never begins
                    // with a separator.
                    if (str2.Length == 0)
                    {
                        if (dataReader.GetValue(0) != DBNull.Value)
                            str2 = dataReader.GetString(0);
                        else
                            continue;
                    }
                    else
                    {
                        if (dataReader.GetValue(0) != DBNull.Value)
                            str2 = String.Concat(str2, ";", dataReader.GetString(0));
                    }
                }
            }
            // The formatted list is spliced directly after "HE.Leader_ID IN" in the next query, so
            // it must already be in a form SQL accepts there.
            str2 = Functions.PopulateString(str2);


            str = string.Concat(new string[] {
                "Select TSA.EmployeeID AS XProject_Leader from TIME_SHEET_APPROVE_TBL TSA WITH(NOLOCK) inner join HR_EMPLOYEE_TBL HE WITH(NOLOCK) on TSA.EmployeeID = HE.EMPLOYEE_ID where HE.Leader_ID IN ", str2,
                "and TSA.Start_Date=", GARRERIAMain.BuildParameterName("Start_Date"),
                " and TSA.End_Date=", GARRERIAMain.BuildParameterName("End_Date")});

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_Date", DbType.DateTime, startDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_Date", DbType.DateTime, endDate);
            using (IDataReader dataReader = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
            {
                // The current user's ID always seeds the list, so the checker's own timesheet is
                // included even when the second query returns no rows.
                str1 = GARRERIAMain.UserInfo.EmployeeId;

                while (dataReader.Read())
                {
                    if (str1.Length == 0)
                    {
                        if (dataReader.GetValue(0) != DBNull.Value)
                            str1 = dataReader.GetString(0);
                        else
                            str1 = String.Concat(str1, ";", dataReader.GetString(0));
                    }
                    else
                    {
                        if (dataReader.GetValue(0) != DBNull.Value)
                            str1 = String.Concat(str1, ";", dataReader.GetString(0));
                    }
                }
            }
            

            // Same formatting as LoadListEmployeeByID, since LoadData splices both results after
            // "EmployeeID IN" the same way.
            str1 = Functions.PopulateString(str1);

            return str1;
        }
       
        #endregion
    }
}
