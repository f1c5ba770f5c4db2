/*
 * Loads, checks and saves per-employee finger enrollment rows for the Hr_Employee_Finger table
 * through the GARRERIA object base. LoadData fills the table from a stored procedure over the
 * Day_Start to Day_End range, the employee status and the user's organization lists. It then
 * derives a count column and a flag for each row and accepts the changes, so these derived values
 * are not seen as edits. CheckBusinessRules blanks a Pr_Ogar_Name that an earlier row of another
 * employee already holds. Update_Finger_Auto and Sync_Finger_Form_Dm_Pr_Detail_Finger rebuild the
 * '|'-joined Pr_Ogar value from other tables and then save through UpdateData, while ExecuteQuery
 * and ExecuteNonQuery run ad-hoc SQL on connections of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.HR;

using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Bound to the table name Hr_Employee_Finger; DataSet, DataTable, FieldCollection and the role
    /// members used below come from ObjectBase.
    /// </summary>
    public class Hr_Employee_FingerData : ObjectBase
    {
        bool _Allow_save; // Use to check allow save or not
        /// <summary>
        /// Holds the instance passed to the constructor; LoadOtherDm(string) and Update_Finger_Auto
        /// use this field directly rather than the GARRERIAMain member.
        /// </summary>
        GARRERIAMain _GARRERIAMain;
        DateTime _Day_Start = DateTime.Today; // Use Day_Start on condition filter
        DateTime _Day_End = DateTime.Today; // Use Day_End on condition filter
        string _Employee_id = string.Empty;
        string _Enroll = string.Empty;
        string _Pr_Ogar = string.Empty;
        string _Employee_Startus = string.Empty; // Use Employee_Status on condition filter
        #region constructor

        /// <summary>
        /// Stores the date range that LoadData sends to the stored procedure and builds the field
        /// list, but loads no rows; rows come only from a later LoadData or LoadEmptyData call.
        /// </summary>
        public Hr_Employee_FingerData(GARRERIAMain ftsmain,DateTime day_start,DateTime day_end)
            : base(ftsmain, "Hr_Employee_Finger")
        {
            _GARRERIAMain = ftsmain;
            _Day_Start = day_start;
            _Day_End = day_end;
            LoadFields();
        }
       
        /// <summary>
        /// When isempty is false, LoadData runs before LoadFields, so it queries with Day_Start and
        /// Day_End both still at today and with the default employee status.
        /// </summary>
        public Hr_Employee_FingerData(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain,"Hr_Employee_Finger")
        {
            _GARRERIAMain=ftsmain;
            if (!isempty)
                LoadData();
            LoadFields();
        }

       

        // Use Employee_Status on condition filter
        public string Employee_Startus
        {
            get { return _Employee_Startus; }
            set { _Employee_Startus = value; }
        }

        // Use to check allow save or not
        public bool Allow_save
        {
            get { return _Allow_save; }
            set { _Allow_save = value; }
        }       

        public string Employee_id
        {
            get { return _Employee_id; }
            set { _Employee_id = value; }
        }

        public string Enroll
        {
            get { return _Enroll; }
            set { _Enroll = value; }
        }
        
        public string Pr_Ogar
        {
            get { return _Pr_Ogar; }
            set { _Pr_Ogar = value; }
        }

        // Use Day_Start on condition filter
        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }

        // Use Day_End on condition filter
        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }      


        #endregion

        #region function
        /// <summary>
        /// Rebuilds the column list from scratch on each call, registering each column under
        /// TableName with its DbType through the field manager.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Employee_id", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Finger04", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Employee_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Full_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Machine_Number", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Group_Time_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Finger05", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Time_Event", DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Finger06", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Machine_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Employee_Status", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Event_Time_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Event_Time_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Shift_Group_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Shift_Group_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Employee_Gender_Delete", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Finger10", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "TUID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "JAID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Number_Day_Work", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo( TableName, "Working_Day_Name", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Ogar_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_Time_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_Time_Type", DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Portal", DbType.Decimal, true));

            #region Detail
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Finger09", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_Time", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Finger01", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Finger02", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Finger03", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Enroll", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Ogar", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Event_Attendance", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Finger07", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Finger08", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Finger11", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Status_Delete", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Ogar_Code", DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Attendance", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name_Delete", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Message", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Important", DbType.String, true));
            #endregion
            // Comma-separated column names handed to the base class; it includes the columns
            // LoadData derives, Pr_Ogar_Code and Date_Attendance, along with the display and
            // lookup columns the procedure returns.
            ExcludedFieldList = "Time_Event,Event_Attendance,Employee_Status,Group_Time_Name,TUID,Machine_Name,Machine_Number,Event_Time_Name,Event_Time_Code,Shift_Group_Name,Shift_Group_Code,Date_Attendance,Working_Day_Name,Number_Day_Work,Working_Time,Pr_Ogar_Code,Employee_Status_Delete,Employee_Name_Delete,Employee_Gender_Delete,Employee_Gender_Name_Delete";

        }

        /// <summary>
        /// Picks the permission entry from one of two sets: the CRUD entry when the new security
        /// check is on, otherwise the older function entry.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_FINGER;
            }
            else GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_FINGER;
        }
        /// <summary>
        /// For each live row with a Pr_Ogar_Name, looks up the first row holding that name; a row
        /// that finds itself passes. Example: row A (Employee_id 1, name X) then row B (Employee_id
        /// 2, name X): A finds A and passes, B finds A, the ids differ, so B's name is blanked and
        /// B gets the message.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            DataRow dr_prOgar = null;
            string str_err = string.Empty; // Save Error
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (!string.IsNullOrEmpty(row["Pr_Ogar_Name"].ToString()))
                    {
                        // The lookup trims the stored names but not this argument, so a name with
                        // leading or trailing spaces never matches any row, including its own.
                        if (GetPrOgarCodeFromPrOgarName(row["Pr_Ogar_Name"].ToString(), out dr_prOgar))
                        {
                            if (!dr_prOgar["Employee_id"].ToString().Equals(row["Employee_id"].ToString()))
                            {

                                string[] str_pr_ogar_err = { GARRERIAMain.ResourceManager.GetLocalizedText("Lblline", "Line"), " ", row["Employee_id"].ToString(), ": ", dr_prOgar["Employee_id"].ToString(), " - ", GARRERIAMain.ResourceManager.GetLocalizedText("Message", "Cell"), row["Pr_Ogar_Name"].ToString(), ". Cấp bậc" };
                                string full_error = string.Concat(str_pr_ogar_err); // ERROR Pr_Ogar

                                // Blanking the name removes the clash from the later row while the
                                // first holder keeps it; the text in Message shows the user which
                                // row was changed and why.
                                row["Pr_Ogar_Name"] = "";
                                row["Message"] = full_error;
                                str_err += full_error;
                            }
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(str_err))
            {
                // All errors are shown in one box, joined with no separator between them; the rows
                // have already been changed whether or not the box is shown.
                GARRERIAMessageBox.ShowErrorMessage(str_err); // Show Error
            }
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is added only when the DataSet lacks it, so repeated calls do not
            // reload; the organization table is a copy of the shared one on GARRERIAMain, so edits
            // here leave the shared table alone.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0) DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            if (DataSet.Tables.IndexOf("Dm_Gender") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Gender", "DataSource");
            if (DataSet.Tables.IndexOf("Dm_Event_Time") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Event_Time", "DataSource");
            if (DataSet.Tables.IndexOf("Dm_Group_Time") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Group_Time", "DataSource");
            // These two tables are loaded with the filter name Dm_Group_Time_Day_Work_Temp rather
            // than DataSource.
            if (DataSet.Tables.IndexOf("Dm_Group_Time_Day_Work") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Group_Time_Day_Work", "Dm_Group_Time_Day_Work_Temp");
            if (DataSet.Tables.IndexOf("Dm_Shift") < 0) GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Shift", "Dm_Group_Time_Day_Work_Temp");


        }       

        /// <summary>
        /// Handles only the name Pr_Hr_Organization and only when that table is absent; any other
        /// name does nothing.
        /// </summary>
        public override void LoadOtherDm(string table_name)
        {          
            if (table_name == "Pr_Hr_Organization")
            {
                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    // The organization filter text is reused with its Event_Time_Code column name
                    // rewritten to PR_ORGANIZATION_ID before it is appended to the WHERE clause.
                    string query = "SELECT * FROM Pr_Hr_Organization where " + GetPrOrganizationFilter().Replace("Event_Time_Code", "PR_ORGANIZATION_ID") + " ";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Pr_Hr_Organization");
                    try
                    {
                        DataTable dt = DataSet.Tables["Pr_Hr_Organization"];
                        // Keying on Enroll lets callers find organization rows by enroll number
                        // with Rows.Find.
                        dt.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Hr_Organization"].Columns["Enroll"] };
                    }
                    catch (GARRERIAException _ex)
                    {
                        _GARRERIAMain.ExceptionManager.ProcessException(_ex);
                    }
                }
            }
        }           

        /// <summary>
        /// Reloads these three lookup tables every time, unlike LoadOtherDm, which skips the tables
        /// already present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dmGender = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Gender", "DataSource");
            DataTable dmGroupTimeDayWork = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Group_Time_Day_Work", "Dm_Group_Time_Day_Work_Temp");
            DataTable dmShift = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Shift", "Dm_Group_Time_Day_Work_Temp");
        }


        /// <summary>
        /// 14/8/2012: Load theo điều kiện
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Clearing first drops rows from any earlier load, so a reload with a new range
                // does not mix old rows into the new result.
                if (DataTable != null) DataTable.Clear();
                if (_Employee_Startus == null || _Employee_Startus.Equals(string.Empty))
                {
                    // An empty status is replaced by the system default and kept in the field, so
                    // later loads reuse that default.
                    _Employee_Startus = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                }
                string query = string.Empty;
                query = "Hr_Employee_Finger_Local_Proc";
                   
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                // The command text is the procedure name, so the command type must be
                // StoredProcedure for it to run as a call.
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Status", DbType.String, _Employee_Startus);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_Start", DbType.DateTime, _Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Day_End", DbType.DateTime, _Day_End);
                // The user's organization ID lists are sent so that the procedure can restrict the
                // rows to the units this user may see.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@List_Ogar", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@List_Pr_Ogar", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Employee_Finger");
                DataTable = DataSet.Tables["Hr_Employee_Finger"];
                // Setting the key throws if the procedure returns the same Employee_id twice; the
                // catch below then shows the error text.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Employee_id"] };

                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Stores how many '|' separators Pr_Ogar holds; see GetNumberNameCode.
                        row["Pr_Ogar_Code"] = GetNumberNameCode(row["Pr_Ogar"].ToString());

                        if (row["Event_Attendance"] != null)
                        {
                            // Any Event_Attendance text longer than 19 characters sets the flag to
                            // 1; shorter text or DBNull, which gives an empty string, leaves the
                            // column as loaded.
                            if (row["Event_Attendance"].ToString().Length > 19)
                            {
                                row["Date_Attendance"] = 1;
                            }
                        }
                        row.EndEdit();
                    }

                }
                // Accepting here marks the derived Pr_Ogar_Code and Date_Attendance values as
                // unchanged, so only later user or sync edits count as pending changes.
                DataTable.AcceptChanges();
            }
            catch (Exception ee)
            {
                // Any failure in the load is shown to the user and not rethrown, so callers
                // continue with whatever rows were loaded.
                GARRERIAMessageBox.ShowErrorMessage(ee.ToString());
            }
        }

        /// <summary>
        /// Returns the number of '|' separators, which is the number of parts minus one. Example:
        /// "a|b|c" splits into 3 parts and gives 2; "abc" gives 0; null or empty gives 0.
        /// </summary>
        private int GetNumberNameCode(string name_text)
        {
            if (string.IsNullOrEmpty(name_text))
            {
                return 0;
            }

            string str = name_text;
            char[] delimiter = { '|' };
            string[] parts = str.Split(delimiter);
            if (parts.Length - 1 > 0)
            {
                return parts.Length - 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region UserDefined

        #endregion

        #region IFTSData Members

        public override void LoadEmptyData()
        {            
            
            // Runs the named command with the default command type, fills Hr_Employee_Finger, keys
            // it on Employee_id and then adds the lookup tables.
            string query ="Hr_Employee_Finger_Proc_Pr_Bac_Code"; 
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);            
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Employee_Finger");
            DataTable = DataSet.Tables["Hr_Employee_Finger"];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Employee_id"] };
            LoadOtherDm();
        }

        public override void UpdateData()
        {  
            base.UpdateData();
            
        }

        #endregion

        #region utils
        #endregion

        #region Events


        #endregion
        /// <summary>
        /// Use to find the first row holding the given Pr_Ogar_Name
        /// </summary>
        private bool GetPrOgarCodeFromPrOgarName(string Pr_Ogar_Name, out DataRow dronly)
        {
            // Scans in table order and returns the first live row whose trimmed name is non-empty
            // and equal to the argument; on no match the out row is null and the result is false.
            foreach (DataRow dr1 in DataTable.Rows)
            {
                if (dr1.RowState != DataRowState.Deleted)
                {
                    if (!string.IsNullOrEmpty(dr1["Pr_Ogar_Name"].ToString().Trim()) && Pr_Ogar_Name.Equals(dr1["Pr_Ogar_Name"].ToString().Trim()))
                    {
                        dronly = dr1;
                        return true;
                    }
                }
            }
            dronly = null;
            return false;
        }

        public string Check_Enroll_Duplicate()
        {
            string str_err = string.Empty;
            // The check runs only when the Pr_Hr_Organization table is not in the DataSet;
            // otherwise the result is an empty string.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // Returns every employee whose non-empty Enroll occurs more than once in
                // Hr_Employee, so each duplicated number yields one row per employee sharing it.
                string query = "SELECT Enroll ,Employee_code ,Full_Name ,Employee_Status FROM Hr_Employee WHERE Enroll IN (SELECT Enroll FROM Hr_Employee WHERE Isnull(Enroll,'') <> '' GROUP BY Enroll HAVING COUNT(*) > 1)";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                foreach (DataRow row in (GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Employee_Finger_Temp")).Rows)
                {
                    // Each row appends one sentence with that employee's Enroll and code. Example:
                    // two employees sharing Enroll 15 add two sentences, one for each of their
                    // codes.
                    string[] str_pr_ogar_err = { str_err, ". Mã số", row["Enroll"].ToString(), "đang bị trùng tên với nhân viên ", row["Employee_code"].ToString(), ". " };
                    str_err = string.Concat(str_pr_ogar_err);
                }
            }
            
            return str_err;
        }

        /// <summary>
        /// Blanks Pr_Ogar on each live row whose Employee_Status_Delete converts to 0; the edits
        /// are not saved here.
        /// </summary>
        public bool Clean_FingerTemp()
        {
            try
            {
                foreach(DataRow rowFinger in DataTable.Rows)
                {
                    if(rowFinger.RowState != DataRowState.Deleted)
                    {
                        // A value that cannot convert, such as non-numeric text, ends the loop
                        // with false; rows cleared before that point stay cleared.
                        if(Convert.ToInt16(rowFinger["Employee_Status_Delete"]) == 0)
                        {
                            rowFinger["Pr_Ogar"] = "" ;
                            rowFinger.EndEdit() ;
                        }
                    }
                }
                return true ;
            }
            catch
            {
                return false ;
            }
        }

        public void Update_Finger_Auto(string list_enroll_number , DataView vHr_Finger)
        {
            
            // The helper table is loaded for the same enroll list; its rows are looked up below by
            // enroll number and finger slot.
            Hr_Employee_Finger_Temp hr_Emp = new Hr_Employee_Finger_Temp(_GARRERIAMain, list_enroll_number);
            string[] enroll_items = (list_enroll_number ?? string.Empty).Split(',');
            List<string> enroll_param_names = new List<string>();
            List<string> enroll_values = new List<string>();
            foreach (string item in enroll_items)
            {
                string enrollNumber = item.Trim();
                if (enrollNumber.Length == 0) continue;
                // Quoted items are unwrapped and doubled quotes unescaped, so the list "'A1',
                // 'B''2'" yields the values A1 and B'2.
                if (enrollNumber.Length >= 2 && enrollNumber.StartsWith("'") && enrollNumber.EndsWith("'"))
                {
                    enrollNumber = enrollNumber.Substring(1, enrollNumber.Length - 2).Replace("''", "'");
                }
                // Each value gets its own numbered parameter (@Enroll_Number0, @Enroll_Number1 and
                // so on) that is bound below.
                enroll_param_names.Add("@Enroll_Number" + enroll_values.Count);
                enroll_values.Add(enrollNumber);
            }
            string query = "SELECT * FROM Emp_Finger_Temp WHERE enroll_number IN (" + string.Join(",", enroll_param_names) + ") ORDER BY enroll_number" ;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            for (int p = 0; p < enroll_values.Count; p++)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, enroll_param_names[p], DbType.String, enroll_values[p]);
            }
            DataTable dtFinger = GARRERIAMain.DbMain.LoadDataTable(cmd, "Dm_Shift");
            // Keying on Enroll lets each view row find its Emp_Finger_Temp row in one Find call.
            dtFinger.PrimaryKey = new DataColumn[] { dtFinger.Columns["Enroll"] };
            foreach(DataRowView drFinger in vHr_Finger)
            {
                string str_pr_bac_temp = string.Empty; // Add string temp finger

                // Slots 1 to 16 are probed with the composite key of enroll number and slot;
                // missing slots and slots with an empty Pr_Ogar are skipped.
                for (int i = 1; i <= 16; i++)
                {
                    DataRow drMember = hr_Emp.DataTable.Rows.Find(new object[] { drFinger["Enroll"], i });
                    if (drMember != null)
                    {
                        if (!string.IsNullOrEmpty(drMember["Pr_Ogar"].ToString()))
                        {
                            str_pr_bac_temp = Hr_Bac.AddText_Into_String_PR_Bac_Code(str_pr_bac_temp, drMember["Pr_Ogar_Code"].ToString(), drMember["Pr_Ogar"].ToString(), "|");
                            // Marks the helper row as consumed by this sync; the flag is saved by
                            // hr_Emp.UpdateData below.
                            drMember["Updated_By_Sync_Finger"] = 1; // Update Finger
                        }
                    }
                }

                if (!string.IsNullOrEmpty(str_pr_bac_temp))
                {
                    // The row is written only when the rebuilt value differs, so unchanged rows do
                    // not become pending edits; an empty rebuild leaves the existing Pr_Ogar
                    // alone.
                    if (!drFinger["Pr_Ogar"].ToString().Equals(str_pr_bac_temp))
                    {
                        drFinger["Pr_Ogar"] = str_pr_bac_temp;
                        drFinger.EndEdit();
                    }
                }

                // Copies the position from Emp_Finger_Temp into Pr_Ogar_Name when it differs;
                // enroll numbers with no such row keep their name.
                DataRow da = dtFinger.Rows.Find(drFinger["Enroll"]);
                if (da != null)
                {
                    if (!drFinger["Pr_Ogar_Name"].ToString().Equals(da["position"].ToString()))
                    {
                        drFinger["Pr_Ogar_Name"] = da["position"];
                        drFinger.EndEdit();
                    }
                }

            }


            // The helper table is saved first, then this table; UpdateData saves this object's
            // table, so edits made through vHr_Finger reach the database here only when the view
            // is over that table.
            hr_Emp.UpdateData();
            UpdateData();
        }

        /// <summary>
        /// Opens a connection of its own from the given string, fills a new table and closes the
        /// connection when the using block ends.
        /// </summary>
        public DataTable ExecuteQuery(string connectionSTR, string query, object[] parameter = null)
        {
            DataTable dtQuery = new DataTable();
            using(SqlConnection conn = new SqlConnection(connectionSTR))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(query,conn);
                if(parameter != null)
                {
                    int i = 0;
                    // Binding is positional: the query is split on single spaces and each token
                    // holding '@' is used whole as the parameter name. Example: "SELECT * FROM T
                    // WHERE a = @a AND b = @b" with {1, 2} binds @a=1 and @b=2. A token such as
                    // "@a," keeps the comma in its name, and the array needs one element per such
                    // token.
                    foreach(string x in query.Split(' '))
                    {
                        if(x.Contains("@"))
                        {
                            SqlParameter temp = cmd.Parameters.AddWithValue(x, parameter[i]);
                            i++;
                        }
                    }
                }
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dtQuery);
                conn.Close();
            }
            return dtQuery;
        }
        /// <summary>
        /// Same connection handling and positional binding as ExecuteQuery, returning the affected
        /// row count that SqlCommand reports.
        /// </summary>
        public int ExecuteNonQuery(string connectionSTR, string query, object[] parameter = null)
        {
            int returnInt = 0;
            using(SqlConnection conn = new SqlConnection(connectionSTR))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(query,conn);
                if(parameter != null)
                {
                    int i = 0;
                    foreach(string x in query.Split(' '))
                    {
                        if(x.Contains("@"))
                        {
                            SqlParameter temp = cmd.Parameters.AddWithValue(x,parameter[i]);
                            i++;
                        }
                    }
                }
                returnInt = cmd.ExecuteNonQuery();
                conn.Close();
            }
            return returnInt;
        }

        public string Sync_Finger_Form_Dm_Pr_Detail_Finger()
        {
            string str_err = string.Empty; // Save Error
            try
            {
                // The placeholder in the text is replaced by the system variable's value, so the
                // filter compares Is_Pr_Detail_Finger with that value as written into the SQL.
                string strComm_Pr_Detail_Finger = "SELECT * FROM Dm_Pr_Detail_Finger WHERE Is_Pr_Detail_Finger = Is_Pr_Detail_Finger_Param";
                string select_value_default = GARRERIAMain.SystemVars["Is_Pr_Detail_Finger_Value"].ToString();
                strComm_Pr_Detail_Finger = strComm_Pr_Detail_Finger.Replace("Is_Pr_Detail_Finger_Param", select_value_default);
                DbCommand cmdDetail_Finger = GARRERIAMain.DbMain.GetSqlStringCommand(strComm_Pr_Detail_Finger);
                DataTable dt_dm_pr_detail_finger = GARRERIAMain.DbMain.LoadDataTable(cmdDetail_Finger,"Dm_Pr_Detail_Finger_Temp");

                string finger_id_string = string.Empty;
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Only rows flagged with Is_Finger11 equal to "1" are rebuilt; each such
                        // row starts from an empty value.
                        if (row["Is_Finger11"].ToString().Equals("1"))
                        {
                            finger_id_string = string.Empty;
                            // The detail rows are read in table order. Matches for an employee
                            // must sit next to each other: the loop stops at the first
                            // non-matching row after a run of matches, and the gathered value is
                            // then written.
                            foreach (DataRow row_finger in dt_dm_pr_detail_finger.Rows)
                            {
                                if (row["Employee_id"].ToString().Trim().Equals(row_finger["Employee_Code"].ToString().Trim()))
                                {
                                    finger_id_string = Hr_Bac.AddText_Into_String_PR_Bac_Code(finger_id_string, row_finger["Pr_Bac_Code"].ToString(), row_finger["Pr_Ogar"].ToString(), "|"); // Add string temp finger
                                }
                                else if (finger_id_string.Length > 0)
                                {
                                    break;
                                }
                            }                           
                            if (finger_id_string.Length > 0)
                            {
                                // Rows with no matching detail rows keep their Pr_Ogar; rebuilt
                                // rows get the current time in Date_Important.
                                row["Pr_Ogar"] = finger_id_string;
                                row["Date_Important"] = DateTime.Now;
                                row.EndEdit();
                                // The result lists each updated Employee_id followed by ", ", for
                                // example "12, 15, ".
                                str_err = str_err + row["Employee_id"].ToString() + ", ";
                            }
                        }
                    }
                }

                // Saves all rows changed above through the base update before the list of updated
                // ids is returned.
                UpdateData();
                return str_err;
            }
            catch (Exception _ex)
            {
                throw _ex;
            }
        }
        #region Other
        #endregion
    }

}
