/*
 * Keeps the overtime plan rows of Hr_Plan_Overtime_V3 in the object's DataSet. The constructors
 * set a date range and optionally an employee, then call LoadData before LoadFields, and the base
 * class's AddNew and UpdateData carry edits back to the table. Rows can be entered one at a time,
 * with Calculate_Overtime turning a time-in and time-out pair into decimal hours, or imported in
 * bulk from a grid shaped by Get_Table_Employee, which has one decimal column per day named like
 * "5Time_In". The import writes nothing when Check_LockData finds a lock for the start date, and
 * on the web, deleting a row that is already OK or NotOK mails the employee through SendMailBack.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// The base constructor gets the name "Hr_Plan_Overtime_V3", which the queries below also use
    /// as the DataSet table name through TableName.
    /// </summary>
    public class Hr_Plan_Overtime_V3 : GARRERIA.Base.Classes.ObjectBase
    {
        //string value variables;
        DateTime start_date = DateTime.Today;
        /// <summary>
        /// start_date and end_date default to today. They are the inclusive range that the desktop
        /// LoadData binds as parameters, and the range that Import_Hr_Plan_OverTime walks day by
        /// day.
        /// </summary>
        DateTime end_date = DateTime.Today;
        DateTime input_date = DateTime.Today;
        /// <summary>
        /// Out target for each parsed grid cell during Import_Hr_Plan_OverTime. It holds only the
        /// value of the cell being processed.
        /// </summary>
        decimal time_holiday;
        bool is_lock;
        string employee_id = string.Empty,
        pr_organization_id = string.Empty;
        /// <summary>
        /// The dates are assigned before LoadData because the desktop query binds Start_date and
        /// End_date as parameters at that point.
        /// </summary>
        public Hr_Plan_Overtime_V3(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain, "Hr_Plan_Overtime_V3")
        {
            this.Start_date = day_start;
            this.End_date = day_end;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Same order as the range constructor, with Employee_ID also stored before loading.
        /// </summary>
        public Hr_Plan_Overtime_V3(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string employee_id)
            : base(ftsmain, "Hr_Plan_Overtime_V3")
        {
            this.Start_date = day_start;
            this.End_date = day_end;
            this.Employee_ID = employee_id;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing true skips the database query entirely, so the object starts with no rows and
        /// only the field list is built.
        /// </summary>
        public Hr_Plan_Overtime_V3(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Plan_Overtime_V3")
        {
            if (!isempty) this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Builds the field list only; this constructor loads no rows.
        /// </summary>
        public Hr_Plan_Overtime_V3(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, "Hr_Plan_Overtime_V3")
        {
            LoadFields();
        }

        #region Generator

        /// <summary>
        /// khai bao cac bien doi tuong
        /// </summary>
        /// 
        public string Employee_ID { get { return employee_id; } set { employee_id = value; } }
        public DateTime Start_date { get { return start_date; } set { start_date = value; } }
        public DateTime End_date { get { return end_date; } set { end_date = value; } }
        public string Pr_Organization_Id { get { return pr_organization_id; } set { pr_organization_id = value; } }
        public bool Is_lock { get { return is_lock; } set { is_lock = value; } }
        /// <summary>
        /// ham tao cac field chu trinh
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the fields
            // instead of adding duplicates.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeKeeping_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_work", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Calculating_Time_Out", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Calculating_Time_In", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Overtime", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Accept_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Accept_Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Input_User_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Input_Datetime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Valid_Datetime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Valid_User_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Accept_User_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Accept_Datetime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID_Register_CC", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lock_Type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Organization_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Organization_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Work_Type_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time_out", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_User_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_Datetime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve_Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Final_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Final_Employee", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Final_Note", DbType.String, false));

            // Semicolon-separated field names kept in ExcludedFieldList, which is separate from
            // FieldCollection.
            this.ExcludedFieldList = "TimeKeeping_ID;IXTimeKeeping_ID;Employee_ID;Day_work";
        } // end LoadField function
        #endregion Generator
        #region InitLoadData

        /// <summary>
        /// ham khoi tao data
        /// </summary>
        public override void LoadEmptyData()
        {
            // "top 0" returns the table's columns with no rows, which gives an empty, correctly
            // typed table to add new rows to.
            string strSQL = "select top 0 * From Hr_Plan_Overtime_V3 Order by Employee_ID,Day_work";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
            // The key is Employee_ID plus Calculating_Time_In, so two rows for one employee with
            // the same time-in clash. Only this loader sets a primary key on the main table.
            this.DataTable.PrimaryKey = new DataColumn[] {this.DataTable.Columns["Employee_ID"], this.DataTable.Columns["Calculating_Time_In"]};
        }

        /// <summary>
        /// idvalue is bound as an Employee_ID, so this loads every plan row of that employee on
        /// every date. No primary key is set here.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = "Select * from Hr_Plan_Overtime_V3 where Employee_ID = " + this.GARRERIAMain.BuildParameterName("Employee_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_ID", DbType.String, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        #endregion
        /// <summary>
        /// ham load du lieu
        /// </summary>
        public override void LoadData()
        {
            // String.Replace changes every occurrence of "Organization_ID" in the filter text,
            // including inside longer column names. For example, "Organization_ID in ('A')"
            // becomes "Edu_Class_ID in ('A')".
            string org = this.GetOrganizationFilter();
            org = org.Replace("Organization_ID", "Edu_Class_ID");

            if (!GARRERIAMain.IsWeb)
            {
                // Clearing first stops rows from an earlier range from staying in the table once
                // the new result is loaded.
                if (this.DataTable != null) this.DataTable.Clear();

                // The parenthesis opened after "where" is closed just before "order by", so each
                // filter appended in between sits inside it.
                string strSQL = "select * from Hr_Plan_Overtime_V3 where (Day_work between " + GARRERIAMain.BuildParameterName("Start_date")
                                + " and " + GARRERIAMain.BuildParameterName("End_date");

                if (GARRERIAMain.IsMultiOrganization)
                {
                    // A user whose OrganizationID is "00HTM" skips the organization filter and
                    // sees every organization's rows in the range.
                    if (GARRERIAMain.UserInfo.OrganizationID != "00HTM")
                    {
                        strSQL = strSQL + " and (" + org + ")";
                    }
                }

                // When the user has a list of Pr organizations, rows are limited to those IDs. An
                // empty list adds no limit.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                {
                    strSQL = strSQL + " and Pr_Organization_ID in (" + GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ")";
                }
                strSQL = strSQL + ") order by Day_work";

                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Start_date", DbType.DateTime, Start_date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "End_date", DbType.DateTime, End_date);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                if (this.DataTable != null) this.DataTable.Clear();

                // On the web, Condittion supplies the whole predicate. No date parameters are
                // bound here and the Pr organization list is not applied.
                string strSQL = "select * from Hr_Plan_Overtime_V3 where (" + this.Condittion;
                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (GARRERIAMain.UserInfo.OrganizationID != "00HTM")
                    {
                        strSQL = strSQL + " and (" + org + ")";
                    }
                }
                strSQL = strSQL + ") order by Day_work";

                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
        }

        /// <summary>
        /// New rows start with a Status that depends on the client. Desktop entries are OK
        /// immediately, while web entries start as Wait.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            if (!GARRERIAMain.IsWeb)
            {
                row["Status"] = Hr_Employee_Leave_Status.OK;
                row.EndEdit();
            }
            else
            {
                row["Status"] = Hr_Employee_Leave_Status.Wait;
                row.EndEdit();
            }
            return row;
        }

        public override void UpdateData()
        {
            // The copy keeps the row states as they stood before saving, deleted rows included,
            // whatever base.UpdateData does to this.DataTable. The mail loop below reads only this
            // copy.
            DataTable myTable = this.DataTable.Copy();
            // One server time is read once, so every row added in this save gets the same
            // Input_Datetime.
            DateTime dt = Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Only newly added rows get the input stamp. Modified rows keep the user and time
                // they were first entered with.
                if (row.RowState == DataRowState.Added)
                {
                    row["Input_Datetime"] = dt;
                    row["Input_User_ID"] = GARRERIAMain.UserInfo.UserID;
                    row.EndEdit();
                }
            }
            base.UpdateData();
            if (GARRERIAMain.IsWeb)
            {
                foreach (DataRow row in myTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row's current values cannot be read. RejectChanges brings them
                        // back in the copy only, so the saved table is unaffected.
                        row.RejectChanges();
                        // Only rows that had already been decided, OK or NotOK, trigger a mail
                        // when deleted. Rows still waiting are deleted silently.
                        if (row["Status"].ToString() == Hr_Employee_Leave_Status.OK
                            || row["Status"].ToString() == Hr_Employee_Leave_Status.NotOK)
                        {
                            this.SendMailBack(row);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ham set role
        /// </summary>
        public override void SetRole()
        {
            // With the newer security check, the permission comes from the MIRORIA collection and
            // the method returns early. Otherwise the older HR_PLAN_OVERTIME function is used.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PLAN_OVERTIME_V3;
                return;
            }
            this.GARRERIAFunction = GARRERIAFunctionCollection.HR_PLAN_OVERTIME;
        }
        /// <summary>
        /// Each lookup table is added only when the DataSet lacks a table of that name, so repeated
        /// calls keep a single copy of each.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // A copy is added, so edits to this DataSet do not reach the table held by
                // GARRERIAMain.
                DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                // The "1 = 0" filter matches no rows, so Hr_Employee arrives with its columns but
                // empty.
                this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Employee", "1 = 0");
            }
            if (DataSet.Tables.IndexOf("Dm_Hr_Organization") < 0)
            {
                String strSQL = "Select * from " + GARRERIA.HRMBusiness.HR.Dm_Hr_Organization.DM_HR_ORGANIZATION_VIEW;

                // With a Pr organization list, the organization view is limited to those IDs. With
                // an empty list, every row of the view is loaded.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                {
                    strSQL = strSQL + " where Pr_Organization_ID in (" + GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ")";
                }
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), this.DataSet, "Dm_Hr_Organization");
            }
            if (DataSet.Tables.IndexOf("Dm_HR_Class_Room") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_HR_Class_Room", "Pr_Organization_ID ", "Class_Room_ID");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads Hr_Employee, Dm_Hr_Organization and Dm_HR_Class_Room on
        /// every call. Only the Pr organization table is added just once.
        /// </summary>
        public override void RefreshDm()
        {
            if (DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());

            this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Employee", "1 = 0");
            // When the user's Pr organization list is empty, the last argument is "1 = 0".
            // Otherwise it is an in-list of those organizations.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Organization", "Hr_Organization_ID ", GARRERIAMain.UserInfo.ListPrOrganizationID.Length <= 0 ? "1 = 0" : "Pr_Organization_ID in (" + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ")");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_HR_Class_Room", "Pr_Organization_ID ", "Class_Room_ID");
        }

        /// <summary>
        /// Writes decimal hours into Overtime from Calculating_Time_In and Calculating_Time_Out.
        /// The row must hold convertible values in both columns.
        /// </summary>
        public void Calculate_Overtime(System.Data.DataRow row)
        {
            // When Hr_Plan_Overtime.Checkdate returns true, the times are subtracted as they
            // stand. Otherwise the time-out is moved one day later before subtracting.
            if (Hr_Plan_Overtime.Checkdate(Convert.ToDateTime(row["Calculating_Time_Out"]), Convert.ToDateTime(row["Calculating_Time_In"])))
            {
                TimeSpan span = Convert.ToDateTime(row["Calculating_Time_Out"]) - Convert.ToDateTime(row["Calculating_Time_In"]);
                // Only the span's hours and minutes are used; whole days and seconds are dropped.
                // For example, 2h20m gives 140 minutes, and 140/60 rounds to 2.33.
                row["Overtime"] = Functions.Round(Convert.ToDecimal(span.Hours * 60 + span.Minutes) / (decimal)60, 2);
            }
            else
            {
                TimeSpan span;
                DateTime sttday = Convert.ToDateTime(row["Calculating_Time_Out"]);
                // For example, with time-in 22:00 and time-out 01:30 on the same date, adding a
                // day gives a 3h30m span, which is stored as 3.5.
                span = sttday.AddDays(1) - Convert.ToDateTime(row["Calculating_Time_In"]);
                row["Overtime"] = Functions.Round(Convert.ToDecimal(span.Hours * 60 + span.Minutes) / (decimal)60, 2);
            }
        }

        /// <summary>
        /// Finds the overtime hours for an employee and day. The employee's own row comes first;
        /// then, if exitst_org is true, the organizations listed in the Parent_Tree of
        /// pr_organization_id are tried in order. Every path that returns normally assigns
        /// time_over, with 0 when nothing is found.
        /// </summary>
        public static void GetTime_Overtime(GARRERIAMain ftsmain, string employee_id, string pr_organization_id, DateTime day_work, out decimal time_over, bool exitst_org)
        {
            try
            {
                string strsql = "Select Overtime From Hr_Plan_Overtime_V3 Where Employee_ID = " + ftsmain.BuildParameterName("Employee_ID")
                    + " and Day_work = " + ftsmain.BuildParameterName("Day_work");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
                ftsmain.DbMain.AddInParameter(cmd, "Employee_ID", DbType.String, employee_id);
                ftsmain.DbMain.AddInParameter(cmd, "Day_work", DbType.DateTime, day_work);

                DataTable tbl_sou = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Plan_Overtime_V3");

                // Exactly one row is required. Zero rows, or two or more rows, fall through to the
                // organization lookup.
                if (tbl_sou.Rows.Count == 1)
                {
                    time_over = Convert.ToDecimal(tbl_sou.Rows[0]["Overtime"]);
                    return;
                }

                if (exitst_org)
                {
                    string str_org = string.Empty;
                    DataTable tbl1 = null;
                    str_org = "Select Parent_Tree From Pr_Organization Where Pr_Organization_ID = " + ftsmain.BuildParameterName("Pr_Organization_ID");
                    cmd = ftsmain.DbMain.GetSqlStringCommand(str_org);
                    ftsmain.DbMain.AddInParameter(cmd, "Pr_Organization_ID", DbType.String, pr_organization_id);
                    tbl1 = ftsmain.DbMain.LoadDataTable(cmd, "Organization");
                    if (tbl1.Rows.Count > 0)
                    {
                        string org_parent_list = tbl1.Rows[0]["Parent_Tree"].ToString();

                        // Split keeps the empty pieces at both ends. For a value such as "|A|B|",
                        // the array is ["", "A", "B", ""], and indexes 1 to Length-2 visit A and
                        // then B.
                        string[] arr = org_parent_list.Split('|');
                        for (int i = 1; i <= arr.Length - 2; i++)
                        {
                            str_org = string.Empty;
                            str_org = "Select Overtime from Hr_Plan_Overtime_V3 Where Pr_Organization_ID = " + ftsmain.BuildParameterName("Pr_Organization_ID")
                                + " and Day_work = " + ftsmain.BuildParameterName("Day_work");
                            cmd = ftsmain.DbMain.GetSqlStringCommand(str_org);
                            ftsmain.DbMain.AddInParameter(cmd, "Pr_Organization_ID", DbType.String, arr[i]);
                            ftsmain.DbMain.AddInParameter(cmd, "Day_work", DbType.DateTime, day_work);
                            // ExecuteScalar returns the first column of the first matching row.
                            // The first organization that has a non-null value wins.
                            object result = ftsmain.DbMain.ExecuteScalar(cmd);
                            if (result != null && result != DBNull.Value)
                            {
                                time_over = Convert.ToDecimal(result);
                                return;
                            }
                        }
                        // The tree was read but no organization in it had a row for that day.
                        time_over = 0;
                    }
                    else
                    {
                        time_over = 0;
                    }

                }
                else
                    time_over = 0;
            }
            catch (Exception ex)
            {

                // Any failure is thrown on to the caller instead of returning a default.
                throw ex;
            }

        }

        /// <summary>
        /// True when any plan row of any employee or organization exists on the given day. Any
        /// exception is reported as false.
        /// </summary>
        public static bool Check_Exitst_Overtime(GARRERIAMain ftsmain, DateTime day_work)
        {
            try
            {
                string strsql = "Select * from Hr_Plan_Overtime_V3 Where Day_work = " + ftsmain.BuildParameterName("Day_work");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
                ftsmain.DbMain.AddInParameter(cmd, "Day_work", DbType.DateTime, day_work);
                if (ftsmain.DbMain.LoadDataTable(cmd, "Hr_Plan_Overtime_V3").Rows.Count > 0)
                {
                    return true;
                } else {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Same as Check_Exitst_Overtime, but it counts only rows tied to an organization.
        /// </summary>
        public static bool Check_Exitst_Overtime_Org(GARRERIAMain ftsmain, DateTime day_work)
        {
            try
            {
                // isnull(..., '') <> '' excludes both NULL and empty Pr_Organization_ID values in
                // one test.
                string strsql = "Select * from Hr_Plan_Overtime_V3 Where isnull(Pr_Organization_ID, '') <> '' and Day_work = " + ftsmain.BuildParameterName("Day_work");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
                ftsmain.DbMain.AddInParameter(cmd, "Day_work", DbType.DateTime, day_work);
                if (ftsmain.DbMain.LoadDataTable(cmd, "Hr_Plan_Overtime_V3").Rows.Count > 0)
                {
                    return true;
                } else {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Checks Hr_Sa_Lock for an HR_TIME_WORK lock on the user's organization whose StartDate to
        /// EndDate span covers the given date. Lock_Type goes through Convert.ToBoolean, so 0 reads
        /// as false and any other number reads as true.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                string strsql = string.Concat(new string[] {
                    "Select Lock_Type From Hr_Sa_Lock Where ",
                    this.GARRERIAMain.BuildParameterName("Check_Date"),
                    " between StartDate and EndDate and Pr_Organization_ID = ",
                    this.GARRERIAMain.BuildParameterName("Organization_ID"),
                    " and Type = ",
                    this.GARRERIAMain.BuildParameterName("Type")});
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Check_Date", DbType.DateTime, start_date);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Organization_ID", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Type", DbType.Int32, PR.Pr_Sa_Lock_Type.HR_TIME_WORK);

                // A missing row gives null and a NULL Lock_Type gives DBNull; both end as false,
                // as does any exception in the catch below.
                object Result = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (Result != null)
                {
                    if (Result != DBNull.Value)
                        return Convert.ToBoolean(Result);
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Linear scan of the Pr_Organization table, which must already be in the DataSet through
        /// LoadOtherDm or RefreshDm. It returns Parent_Tree_List of the first match, or an empty
        /// string when the ID is absent.
        /// </summary>
        public string GetListChildOrg(string Pr_org_id)
        {
            foreach (DataRow row in this.DataSet.Tables["Pr_Organization"].Rows)
            {
                if (row["Pr_Organization_ID"].ToString() == Pr_org_id)
                {
                    return row["Parent_Tree_List"].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the same scan as GetListChildOrg, but only reports whether the ID is present in the
        /// loaded Pr_Organization table.
        /// </summary>
        public bool CheckPrOrg_ID(string Pr_org_id)
        {
            foreach (DataRow row in this.DataSet.Tables["Pr_Organization"].Rows)
            {
                if (row["Pr_Organization_ID"].ToString() == Pr_org_id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Turns a grid of per-day hours into plan rows and saves them. It returns false without
        /// changing anything when the start date is locked; otherwise it saves through UpdateData
        /// and returns true.
        /// </summary>
        public bool Import_Hr_Plan_OverTime(DataTable tbl_sou)
        {
            // The name of the grid's first column is taken as the column that holds employee IDs,
            // whatever that name is.
            string Employee_ID = tbl_sou.Columns[0].ToString();
            // The lock is checked only for the range's start date, through the start_date field.
            if (this.Check_LockData(this.start_date))
            {
                return false;
            }
            // Selects employees still active at end_date: End_date is null or not before it,
            // Start_date (or end_date when null) is not after it, and Status is below the default
            // employee status.
            string[] str = new string[] {
                "Select E.Employee_ID, E.Employee_Name, E.Hr_Organization_ID, O.Pr_Organization_ID, O.Organization_ID, O.Hr_Organization_Name, E.Pr_Work_Type_ID From Hr_Employee E left join Dm_Hr_Organization O on O.Hr_Organization_ID = E.Hr_Organization_ID where (E.End_date >= ",
                this.GARRERIAMain.BuildParameterName("End_Date"),
                " or E.End_date is null) and isnull(E.Start_date, ",
                this.GARRERIAMain.BuildParameterName("End_Date"),
                ") <= ",
                this.GARRERIAMain.BuildParameterName("End_Date"),
                " and E.Status < ",
                this.GARRERIAMain.BuildParameterName("Employee_Status")};
            string strSQL = string.Concat(str);
            strSQL = strSQL + " and " + this.GetOrganizationFilter().Replace("Organization_ID", "O.Organization_ID");
            strSQL = strSQL + " order by E.Employee_ID";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Status", DbType.String, HR.Hr_Default_Values.EMPLOYEE_STATUS);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, end_date);

            DataTable tbl_org = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Employee_Import");
            // The key lets each grid employee be found with Rows.Find below.
            tbl_org.PrimaryKey = new DataColumn[] {tbl_org.Columns["Employee_ID"]};
            foreach (DataRow row in tbl_sou.Rows)
            {
                if (row.RowState != DataRowState.Deleted && row != null)
                {
                    if (row[Employee_ID] != null)
                    {
                        if (row[Employee_ID] != DBNull.Value)
                        {
                            if (row[Employee_ID].ToString().Trim().Length > 0)
                            {
                                // Days are inclusive. For example, from the 1st to the 3rd,
                                // ts.Days is 2, so ich runs 0, 1, 2.
                                TimeSpan ts = end_date.Subtract(start_date);
                                for (int ich = 0; ich <= ts.Days; ich++)
                                {
                                    DateTime date_in = start_date.AddDays(ich);
                                    int myday = date_in.Day;
                                    string col_time = myday.ToString() + "Time_In";
                                    bool fieldExists = false;
                                    foreach (DataColumn col in tbl_sou.Columns)
                                    {
                                        // A column matches only when its name starts with the
                                        // built text. "5Time_In" matches "5Time_In", while
                                        // "15Time_In".IndexOf("5Time_In") is 1, so day 15 is not
                                        // taken for day 5.
                                        if (col.ColumnName.IndexOf(col_time) == 0)
                                        {
                                            col_time = col.ColumnName.ToString().Trim();
                                            fieldExists = true;
                                            break;
                                        }
                                    }
                                    if (fieldExists)
                                    {
                                        if (row[col_time] != null)
                                        {
                                            if (row[col_time] != DBNull.Value)
                                            {
                                                if (row[col_time].ToString().Trim().Length > 0)
                                                {
                                                    // Cells whose text does not parse as a decimal are
                                                    // skipped and leave that day unchanged.
                                                    if (HR.Import_Excel_Base.Convert_Decimal_From_Text(row[col_time].ToString(), out time_holiday))
                                                    {
                                                        DataRow drow_find = null;
                                                        // Linear search of the loaded plan rows for the same
                                                        // trimmed employee ID and exactly the same Day_work.
                                                        foreach (DataRow drow in this.DataTable.Rows)
                                                        {
                                                            if (drow.RowState != DataRowState.Deleted)
                                                            {
                                                                if (drow["Employee_ID"].ToString() == row[Employee_ID].ToString().Trim())
                                                                {
                                                                    if (date_in.CompareTo(drow["Day_work"]) == 0)
                                                                    {
                                                                        drow_find = drow;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        if (drow_find != null)
                                                        {
                                                            decimal ot = Convert.ToDecimal(drow_find["Overtime"]);
                                                            // An existing row is touched only when the hours
                                                            // differ. It then gets the new value and is marked
                                                            // Approved.
                                                            if (!Functions.IsEqual(ot, time_holiday))
                                                            {
                                                                drow_find["Overtime"] = time_holiday;
                                                                drow_find["Employee_Accept_Status"] = "Approved";
                                                                drow_find.EndEdit();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Employees not in the active-employee result get no
                                                            // new row, and the grid gives no sign of this.
                                                            DataRow org_row = tbl_org.Rows.Find(new object[] {row[Employee_ID].ToString().Trim()});
                                                            if (org_row != null)
                                                            {
                                                                DataRow new_row = this.AddNew();
                                                                new_row["Work_Description"] = "";
                                                                new_row["Day_work"] = date_in;
                                                                new_row["Employee_ID"] = row[Employee_ID].ToString().Trim();
                                                                new_row["Employee_Name"] = org_row["Employee_Name"].ToString().Trim();
                                                                new_row["Pr_Organization_ID"] = org_row["Pr_Organization_ID"];
                                                                new_row["Hr_Organization_ID"] = org_row["Hr_Organization_ID"];
                                                                new_row["Hr_Organization_Name"] = org_row["Hr_Organization_Name"];
                                                                new_row["Organization_ID"] = org_row["Organization_ID"];
                                                                new_row["Pr_Work_Type_ID"] = org_row["Pr_Work_Type_ID"];
                                                                // Status is forced to OK here, overriding the Wait
                                                                // that AddNew gives on the web.
                                                                new_row["Status"] = Hr_Employee_Leave_Status.OK;
                                                                // Both calculating times are set to the day itself.
                                                                // The hours come straight from the grid, not from
                                                                // Calculate_Overtime.
                                                                new_row["Calculating_Time_Out"] = date_in;
                                                                new_row["Calculating_Time_In"] = date_in;
                                                                new_row["Overtime"] = time_holiday;
                                                                new_row["Employee_Accept_Status"] = "Approved";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Saves through this class's UpdateData, so new rows also get the input user and
            // server-time stamp.
            this.UpdateData();
            return true;
        }

        /// <summary>
        /// Builds the import grid: one row per active employee in the child organizations of
        /// pr_organization_id, with one decimal column per day of the range. Existing plan hours
        /// from this.DataTable are filled in. It returns null when no employee qualifies.
        /// </summary>
        public DataTable Get_Table_Employee(DateTime start_date, DateTime end_date, string pr_organization_id)
        {
            string org_list = GARRERIA.Base.Business.Dm_HR_Organization.GetChildOrganization(this.DataSet.Tables["Pr_Organization"], pr_organization_id);
            string str_1 = "Select E.Employee_ID, E.Employee_Name,";
            TimeSpan ts = end_date - start_date;
            // For example, the 1st to the 3rd adds [1Time_In], [2Time_In] and [3Time_In], each a
            // null decimal(18,2) that import reads back by the same names.
            for (int ich = 0; ich <= ts.Days; ich++)
            {
                DateTime date_in = start_date.AddDays(ich);
                str_1 = str_1 + " cast(null as decimal(18,2)) as [" + date_in.Day.ToString() + "Time_In],";
            }
            // The subquery drops any employee who has a plan row on any date whose
            // Employee_Accept_Status is not Approved.
            String strSQL = string.Concat(new string[]
            {
                str_1,
                " E.Hr_Organization_ID From Hr_Employee E left join Dm_Hr_Organization O on O.Hr_Organization_ID = E.Hr_Organization_ID where (E.End_date >= ",
                this.GARRERIAMain.BuildParameterName("End_Date"),
                " or E.End_date is null) and isnull(E.Start_date, ",
                this.GARRERIAMain.BuildParameterName("End_Date"),
                ") <= ",
                this.GARRERIAMain.BuildParameterName("End_Date"),
                " and E.Status < ",
                this.GARRERIAMain.BuildParameterName("Employee_Status"),
                " and E.Employee_ID not in (select Employee_ID from Hr_Plan_Overtime_V3 where Employee_Accept_Status <> ",
                this.GARRERIAMain.BuildParameterName("Accept_Status"),
                ") and O.Pr_Organization_ID in (",
                org_list,
                ")"
            });
            strSQL = strSQL + " Order by E.Employee_ID";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Accept_Status", DbType.String, HR.Hr_Employee_Accept_Status.Approved);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Status", DbType.String, HR.Hr_Default_Values.EMPLOYEE_STATUS);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.DateTime, end_date);
            // Clearing keeps the previous grid's rows from staying in the table when the new
            // result is loaded.
            if (this.DataSet.Tables["Employee"] != null) this.DataSet.Tables["Employee"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Employee");
            DataTable dtbl = this.DataSet.Tables["Employee"];
            // The key lets Rows.Find match plan rows to grid rows by Employee_ID below.
            dtbl.PrimaryKey = new DataColumn[] {this.DataSet.Tables["Employee"].Columns["Employee_ID"]};
            if (this.DataSet.Tables["Employee"].Rows.Count > 0)
            {
                // Copies stored hours into the grid cell for that employee and the day of
                // Day_work. Rows without an employee or a Pr organization are left out.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (row["Employee_ID"].ToString() != string.Empty)
                        {
                            if (row["Pr_Organization_ID"].ToString() != string.Empty)
                            {
                                int day_name = Convert.ToDateTime(row["Day_work"]).Day;
                                string col_time = day_name.ToString() + "Time_In";
                                DataRow row_find = this.DataSet.Tables["Employee"].Rows.Find(row["Employee_ID"].ToString());
                                if (row_find != null)
                                {
                                    // The cell is written only when a column for that day exists,
                                    // which means the day falls within the grid's range.
                                    if (this.DataSet.Tables["Employee"].Columns.Contains(col_time))
                                    {
                                        row_find[col_time] = row["Overtime"];
                                        row_find.EndEdit();
                                    }
                                }
                            }
                        }
                    }
                }
                return this.DataSet.Tables["Employee"];
            }
            return null;
        }

        /// <summary>
        /// Mails the employee of a plan row a summary of the decision, with the manager taken from
        /// Hr_Employee_Info_View.GetManage_Id. The row must have readable Day_work, time and
        /// Overtime values.
        /// </summary>
        public void SendMailBack(DataRow row)
        {
            string email = string.Empty;
            string strHtml = string.Empty;
            string mnanager_name = string.Empty;
            string mnanager_id = string.Empty;
            string email_to = string.Empty;
            // The mailer is built with empty strings. The recipient, subject and body are assigned
            // to its fields just before Send_Mail.
            ShareBusiness.HR.Sys_SendMail clssendmail = new ShareBusiness.HR.Sys_SendMail(GARRERIAMain, email_to, email, strHtml);
            // The returned text appears in parentheses after the manager ID in the body. The
            // manager name is also filled by the call but not used below.
            string email_cc = GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetManage_Id(GARRERIAMain, row["Employee_ID"].ToString(), out mnanager_name, out mnanager_id);

            string strsqlemail = "select * FROM Hr_Employee where Employee_ID = " + this.GARRERIAMain.BuildParameterName("Employee_ID");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsqlemail);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_ID", DbType.String, row["Employee_ID"].ToString());
            // The loaded rows are filtered again by the same Employee_ID. The first match supplies
            // the address; with no match, email_to stays empty.
            DataRow[] arr = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Dm_Hr_Organization").Select(
                "Employee_ID = '" + row["Employee_ID"].ToString() + "'");
            if (arr.Length != 0)
            {
                email_to = arr[0]["Email"].ToString();
            }
            strHtml = strHtml + "<html><body>";
            strHtml = strHtml + "<div style=\"font-family:Arial;font-size:13px\">";
            strHtml = strHtml + "<p>Your overtime request has been processed.</p>";
            strHtml = strHtml + "<p>Employee: <b>" + row["Employee_Name"].ToString() + "</b></p>";
            strHtml = strHtml + "<p>Overtime details:</p>";
            strHtml = strHtml + "<p>Date: <b>" + Convert.ToDateTime(row["Day_work"]).ToString("dd/MM/yyyy")
                    + "</b> from <b>" + Convert.ToDateTime(row["Calculating_Time_In"]).ToString("HH:mm")
                    + "</b> to <b>" + Convert.ToDateTime(row["Calculating_Time_Out"]).ToString("HH:mm") + "</b></p>";
            strHtml = strHtml + "<p>Overtime hours: <b>" + Convert.ToDecimal(row["Overtime"]).ToString("N2") + "</b></p>";
            // The status shown is the localized text for the key "HR_STATUS_" followed by the
            // row's Status value.
            strHtml = strHtml + "<p>Status: <b>" + GARRERIAMain.MsgManager.Localize("HR_STATUS_" + row["Status"].ToString()) + "</b></p>";
            strHtml = strHtml + "<p>Manager: <b>" + mnanager_id + " (" + email_cc + ")</b></p>";
            strHtml = strHtml + "<p>Approval: <b>" + row["Employee_Accept_Status"].ToString() + "</b></p>";
            strHtml = strHtml + "<p>Note: <b>" + row["Employee_Accept_Note"].ToString() + "</b></p>";
            strHtml = strHtml + "</div>";
            strHtml = strHtml + "</body></html>";
            clssendmail.list_to = email_to;
            clssendmail.subject_mail = "Overtime request of " + row["Employee_Name"].ToString() + " (" + row["Employee_ID"].ToString() + ")";
            clssendmail.htmlBody = strHtml;
            bool re = clssendmail.Send_Mail(true);
        }

        /// <summary>
        /// Mails the previously assigned employee when Final_Employee on the row has changed. It
        /// does nothing when old_Employee_Id is empty, null or equal to Final_Employee.
        /// </summary>
        public void SendMailRepair(DataRow row, string old_Employee_Id)
        {
            if (old_Employee_Id != string.Empty)
            {
                if (old_Employee_Id != null)
                    if (old_Employee_Id != row["Final_Employee"].ToString())
                    {
                        string email = string.Empty;
                        string strHtml = string.Empty;
                        string hr_employee_name = string.Empty;
                        string employee_name = string.Empty;
                        string email_old = string.Empty;
                        string email_to = string.Empty;
                        ShareBusiness.HR.Sys_SendMail clssendmail = new ShareBusiness.HR.Sys_SendMail(GARRERIAMain, email_to, email, strHtml);

                        // One query loads both the new Final_Employee and the old employee, and
                        // the two Selects below separate them.
                        string strsql = "select * FROM Hr_Employee where Employee_ID = " + this.GARRERIAMain.BuildParameterName("Final_Employee")
                            + " or Employee_ID = " + this.GARRERIAMain.BuildParameterName("Old_Employee_ID");
                        DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "Final_Employee", DbType.String, row["Final_Employee"].ToString());
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "Old_Employee_ID", DbType.String, old_Employee_Id);
                        DataTable tbl = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Dm_Hr_Organization");
                        DataRow[] arr = tbl.Select(
                            "Employee_ID = '" + row["Final_Employee"].ToString() + "'");
                        if ((arr.Length) != 0)
                        {
                            hr_employee_name = arr[0]["Employee_Name"].ToString();
                        }
                        // The old employee supplies both the name shown in the body and the
                        // address the mail goes to. Without a match, the recipient stays empty.
                        DataRow[] arr1 = tbl.Select(
                            "Employee_ID = '" + old_Employee_Id + "'");
                        if ((arr1.Length) != 0)
                        {
                            employee_name = arr1[0]["Employee_Name"].ToString();
                            email_old = arr1[0]["Email"].ToString();
                        }
                        strHtml = strHtml + "<html><body>";
                        strHtml = strHtml + "<div style=\"font-family:Arial;font-size:13px\">";
                        strHtml = strHtml + "<p>The overtime request has been reassigned.</p>";
                        strHtml = strHtml + "<p>Employee: <b>" + employee_name + "</b></p>";
                        strHtml = strHtml + "<p>Replaced by: <b>" + hr_employee_name + "</b></p>";
                        strHtml = strHtml + "<p>Assigned to: <b>" + row["Employee_Name"].ToString() + " (" + row["Employee_ID"].ToString() + ")</b></p>";
                        strHtml = strHtml + "<p>Date: <b>" + Convert.ToDateTime(row["Day_work"]).ToString("dd/MM/yyyy")
                                + "</b> from <b>" + Convert.ToDateTime(row["Calculating_Time_In"]).ToString("HH:mm")
                                + "</b> to <b>" + Convert.ToDateTime(row["Calculating_Time_Out"]).ToString("HH:mm") + "</b></p>";
                        strHtml = strHtml + "<p>Overtime hours: <b>" + Convert.ToDecimal(row["Overtime"]).ToString("N2") + "</b></p>";
                        strHtml = strHtml + "<p>Status: <b>" + GARRERIAMain.MsgManager.Localize("HR_STATUS_" + row["Status"].ToString()) + "</b></p>";
                        strHtml = strHtml + "<p>Manager: <b>" + hr_employee_name + " (" + row["Final_Employee"].ToString() + ")</b></p>";
                        strHtml = strHtml + "<p>Approval: <b>" + row["Employee_Accept_Status"].ToString() + "</b></p>";
                        strHtml = strHtml + "<p>Note: <b>" + row["Employee_Accept_Note"].ToString() + "</b></p>";
                        strHtml = strHtml + "</div>";
                        strHtml = strHtml + "</body></html>";
                        // The notice goes only to the old employee; the new Final_Employee is
                        // named in the body but does not receive it.
                        clssendmail.list_to = email_old;
                        clssendmail.subject_mail = "Reassigned overtime request of " + row["Employee_Name"].ToString() + " (" + row["Employee_ID"].ToString() + ")";
                        clssendmail.htmlBody = strHtml;
                        bool re = clssendmail.Send_Mail(true);
                    }
            }
        }
    }
}
