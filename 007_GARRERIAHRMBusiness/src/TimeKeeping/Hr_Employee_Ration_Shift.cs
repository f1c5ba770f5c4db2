/*
 * Builds an in-memory table of per-employee daily shift ration counts for one date range. The
 * constructor stores the range and calls LoadData. LoadData loads saved rows for the range. When
 * there are none, it adds one row per employee from an employee query, chosen by the user's
 * organization and by whether the reference date falls on today. It then loads the start year's
 * holidays and, through LoadOtherDm, the shift and leave-day tables. Cal_Ration fills the day
 * columns from shift plans and zeroes leave days, and Cal_Days sums those columns into totals.
 * ReLoadData adds rows for newly listed employees and deletes rows for employees no longer listed.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Employee_Ration_Shift : ObjectBase
	{
        /// <summary>
        /// Employee list from the latest employee query, keyed by Hr_Pr_Org_Id. LoadData and
        /// ReLoadData clear and replace it. ReLoadData uses it both to find employees without a row
        /// and to find rows whose employee is no longer listed.
        /// </summary>
        private DataTable orgEmp;
        /// <summary>
        /// Start of the period. When it equals day_end, LoadData, ReLoadData, GetLeaveReason and
        /// the leave-day load in LoadOtherDm do nothing, so the table and its lookups stay as they
        /// were.
        /// </summary>
        private DateTime day_start;
        /// <summary>
        /// End of the period. LoadData uses it as the upper bound for day_now and writes it into
        /// each new row's Day_End and DateEndWork.
        /// </summary>
        private DateTime day_end;
        /// <summary>
        /// Reference date for the employee queries. LoadData resets it to server time capped at
        /// day_end, and the today branch is taken when its date equals date_now's date.
        /// </summary>
        private DateTime day_now = DateTime.Today;
        private string list_organization = string.Empty;
        private string check_TMP = string.Empty;

        /// <summary>
        /// Server time read in LoadData. Only its date part is used, as the today value that
        /// day_now is compared with in LoadData and ReLoadData.
        /// </summary>
        private DateTime date_now = DateTime.Now;
        /// <summary>
        /// Organization filter text appended to the ration and employee queries for non-root users,
        /// after its Organization_Id text is replaced by Emp_Organization_Id. LoadEmptyData
        /// overwrites it with GetOrganizationFilter().
        /// </summary>
        private string org_Branch = A.Default_Organization_Filter;

        /// <summary>
        /// Set by LoadData from the List_Work_Day system variable, with Old_Separator replaced by
        /// New_Separator. It stays empty when LoadData skips an empty range.
        /// </summary>
        public string list_work_day = string.Empty;
        /// <summary>
        /// Filled the same way as list_work_day, from the Flag_WorkTime system variable, only when
        /// LoadData runs for a non-empty range.
        /// </summary>
        private string sflag_worktime = string.Empty;

        #region Constructors
        /// <summary>
        /// The fields are assigned before LoadData runs because LoadData reads day_start and
        /// day_end. LoadFields runs only after the data has been loaded.
        /// </summary>
        public Hr_Employee_Ration_Shift(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string list_organization, string check_TMP)
            : base(ftsmain, A.tb_Hr_Employee_Ration_Shift)
		{
            this.check_TMP = check_TMP;
            this.day_start = day_start;
            this.day_end = day_end;
            this.list_organization = list_organization;
            LoadData();
            LoadFields();
        }
        #endregion

        /// <summary>
        /// Setting a period bound only stores the value. Nothing is reloaded until LoadData or
        /// ReLoadData is called, but Cal_Days and GetLeaveReason read the new bounds at once.
        /// </summary>
        public DateTime Day_Start
        {
            get { return day_start;}
            set { day_start = value; }
        }

        public DateTime Day_End
        {
            get {return  day_end;}
            set { day_end = value; }
        }

        public string List_Organization
        {
            get { return list_organization; }
            set { list_organization = value; }
        }

        /// <summary>
        /// Registers the field list in a fixed order: 14 identity and date fields, then four day
        /// columns for each day 1 to 31 (124 in all), then 9 total and status fields, for 147
        /// fields overall.
        /// </summary>
        public override void LoadFields()
		{
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Id, DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Hr_Pr_Org_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.PR_Emp_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.PR_Organization_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.PrOrganization_Path, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.PrDepartment_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Brand_Code, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Organization_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.DateStartWork, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.PrGroup_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.PrStation_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Day_Start, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Day_End, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.DateEndWork, DbType.DateTime, true));
            // Day columns are named by appending the day number to a prefix, so day 5 of
            // C_RemainShift is C_RemainShift followed by 5. Cal_Days and Cal_Ration build the same
            // names from a day index.
            for (int i = 1; i <= 31; i++)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.C_RemainShift + i, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.C_OddShift + i, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.C_NightShift + i, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Cell_Shift + i, DbType.Int32, true));
            }
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.TotalRemainShift, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.TotalOddShift, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.TotalNightShift, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Cell_TotalShift, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.TotalAllShift, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.IsProcess, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.LockData, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.Detail_Name, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.PrGrade_Name, DbType.String, true));
            ExcludedFieldList = A.Ration_Shift_Excluded_Fields;
		}

        public override void SetRole()
        {
        }

        /// <summary>
        /// Loads the lookup tables the calculations need. Each one loads only when the DataSet does
        /// not already hold a table of that name, so later calls from LoadData or LoadEmptyData
        /// reuse the first load instead of refreshing it.
        /// </summary>
        public override void LoadOtherDm()
	    {
            if (DataSet.Tables.IndexOf(A.tb_Hr_Pr_Org_Shift) < 0)
            {
                string extend_filter;
                // Multi-organization users outside the root organization get org-shift rows
                // limited by GetOrganizationFilter(). Everyone else gets the default filter and
                // load type.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != A.Root_Organization_Id)
                {
                    extend_filter = string.Concat(A.Org_Filter_Prefix, GetOrganizationFilter(), A.Org_Filter_Suffix);
                    DataTable orgShiftTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, A.tb_Hr_Pr_Org_Shift, A.Pr_Org_Shift_Columns, GetOrganizationFilter(), extend_filter);
                }
                else
                {
                    string sType = A.Pr_Org_Shift_Load_Type;
                    DataTable orgShiftTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, A.tb_Hr_Pr_Org_Shift, A.Pr_Org_Shift_Columns, A.Default_Filter, sType);
                }
            }
            if (DataSet.Tables.IndexOf(A.tb_Hr_Pr_Org_Shift_Id) < 0)
            {
                string sType = A.Pr_Org_Shift_Id_Load_Type;
                DataTable orgShiftIdTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, A.tb_Hr_Pr_Org_Shift_Id, A.Hr_Pr_Org_Shift_Id, A.Pr_Org_Shift_Id_Filter, sType);
                // The two-column key lets Rows.Find locate a row by shift id and shift code
                // together.
                DataSet.Tables[A.tb_Hr_Pr_Org_Shift_Id].PrimaryKey = new DataColumn[] { DataSet.Tables[A.tb_Hr_Pr_Org_Shift_Id].Columns[A.Shift_Id], DataSet.Tables[A.tb_Hr_Pr_Org_Shift_Id].Columns[A.Shift_Code] };
            }
            // Leave days load only for a non-empty range. Without this table, GetLeaveDay and
            // therefore Cal_Ration throw, and GetLeaveReason skips its work.
            if (DataSet.Tables.IndexOf(A.tb_Hr_Employee_Leave_Day) < 0)
            {
                if (day_start.CompareTo(day_end) != 0)
                {
                    string[] strParam = {A.Sql_Leave_Day_From, GARRERIAMain.BuildParameterName(A.Day_Start), A.Sql_Leave_Day_To, GARRERIAMain.BuildParameterName(A.Day_End), A.Sql_Leave_Day_End};
                    string sqlString = string.Concat(strParam);

                    DbCommand myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    GARRERIAMain.DbMain.AddInParameter(myCmd, A.Day_Start, DbType.DateTime, day_start);
                    GARRERIAMain.DbMain.AddInParameter(myCmd, A.Day_End, DbType.DateTime, day_end);
                    if (DataSet.Tables[A.tb_Hr_Employee_Leave_Day] != null)
                    {
                        DataSet.Tables[A.tb_Hr_Employee_Leave_Day].Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(myCmd, DataSet, A.tb_Hr_Employee_Leave_Day);
                    // The key order is leave date first, then Hr_Pr_Org_Id. GetLeaveDay and
                    // GetLeaveReason pass their Find values in that same order, so reordering the
                    // key breaks both lookups.
                    DataSet.Tables[A.tb_Hr_Employee_Leave_Day].PrimaryKey = new DataColumn[] { DataSet.Tables[A.tb_Hr_Employee_Leave_Day].Columns[A.Leave_Date], DataSet.Tables[A.tb_Hr_Employee_Leave_Day].Columns[A.Hr_Pr_Org_Id] };
                }

            }
        }

        public override void RefreshDm()
	    {
	    }
         
        /// <summary>
        /// Loads the period's saved ration rows into the class's DataTable and seeds rows from the
        /// employee list when there are none, then loads holidays and lookups. Nothing at all runs
        /// when day_start equals day_end.
        /// </summary>
        public override void LoadData()
		{
            if (day_start.CompareTo(day_end) != 0)
            {
                // day_now becomes server time but never later than day_end. For a period of 1 to
                // 31 January, reading on 10 February gives 31 January, while reading on 15 January
                // keeps 15 January with its time of day.
                date_now = Functions.GetDateTimeServer(GARRERIAMain);
                day_now = date_now;
                if (day_now.CompareTo(day_end) > 0)
                {
                    day_now = day_end;
                }
                sflag_worktime = GARRERIAMain.SystemVars[A.Flag_WorkTime].ToString();
                sflag_worktime = sflag_worktime.Replace(A.Old_Separator, A.New_Separator);
                list_work_day = GARRERIAMain.SystemVars[A.List_Work_Day].ToString();
                list_work_day = list_work_day.Replace(A.Old_Separator, A.New_Separator);
                // The Date parameter name appears three times in the text but is bound only once
                // below, alongside the two period bounds.
                string[] strParam = { A.Sql_Ration_Shift_Select, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_2, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_3, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Ration_Shift_Day_Start, GARRERIAMain.BuildParameterName(A.Day_Start), A.Sql_Ration_Shift_Day_End, GARRERIAMain.BuildParameterName(A.Day_End) };
                string sqlString = string.Concat(strParam);
                // Non-root users see only rows matching org_Branch, with its Organization_Id text
                // rewritten to Emp_Organization_Id. Root users get no organization clause.
                if (GARRERIAMain.UserInfo.OrganizationID != A.Root_Organization_Id)
                {
                    sqlString = string.Concat(sqlString, A.Sql_And_Organization, org_Branch.Replace(A.Organization_Id, A.Emp_Organization_Id));
                }
                // The order clause is appended last so that it follows any organization condition.
                sqlString = string.Concat(sqlString, A.Sql_Ration_Shift_Order);
                DbCommand myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Date, DbType.Date, day_now);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Day_Start, DbType.DateTime, day_start);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Day_End, DbType.DateTime, day_end);
                // Existing rows are cleared so that loading another period does not keep the
                // previous period's rows in the same table.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(myCmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // The key (Hr_Pr_Org_Id, Day_Start, Day_End) allows one row per employee per
                // period. ReLoadData's Find passes its values in this order.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[A.Hr_Pr_Org_Id],DataTable.Columns[A.Day_Start ],DataTable.Columns[A.Day_End ]};

                // An empty result means nothing is saved for the period yet, so a fresh row is
                // built for each employee returned by the employee query.
                if (DataTable.Rows.Count == 0)
                {                    
                    if (day_start.CompareTo(day_end) != 0)
                    {
                        try
                        {
                            if (orgEmp != null)
                            {
                                orgEmp.Clear();
                            }
                            // dateCheck is today's server date without the time. The first branch
                            // runs only for root users whose capped reference date is today, such
                            // as a period that includes today. A period that ended yesterday falls
                            // to the by-date procedure, with day_now set to its end.
                            DateTime dateCheck = new DateTime(date_now.Year, date_now.Month, date_now.Day);
                            if (day_now.Date.CompareTo(dateCheck) == 0 && GARRERIAMain.UserInfo.OrganizationID == A.Root_Organization_Id)
                            {
                                // The today procedure receives accept status, employee status and
                                // the user's organization list, but no date.
                                myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(A.sp_Employee_Today);
                                myCmd.CommandType = CommandType.StoredProcedure;
                                DbParameter par = myCmd.CreateParameter();
                                par.ParameterName = A.Accept_Status_Param;
                                par.DbType = DbType.String;
                                par.Direction = ParameterDirection.Input;
                                par.Value = Hr_Employee_Accept_Status.Approved;
                                int pAcceptStatus = myCmd.Parameters.Add(par);

                                par = myCmd.CreateParameter();
                                par.ParameterName = A.Employee_Status_Param;
                                par.DbType = DbType.String;
                                par.Direction = ParameterDirection.Input;
                                par.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                int pEmployee_Status_Id = myCmd.Parameters.Add(par);

                                par = myCmd.CreateParameter();
                                par.ParameterName = A.Listpr_organization_Id;
                                par.DbType = DbType.String;
                                par.Direction = ParameterDirection.Input;
                                par.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                int pListPr_Organization_Id = myCmd.Parameters.Add(par);
                            }
                            else if (GARRERIAMain.UserInfo.OrganizationID == A.Root_Organization_Id)
                            {
                                myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(A.sp_Employee_By_Date);
                                myCmd.CommandType = CommandType.StoredProcedure;
                                DbParameter par = myCmd.CreateParameter();
                                par.ParameterName = A.Accept_Status_Param;
                                par.DbType = DbType.String;
                                par.Direction = ParameterDirection.Input;
                                par.Value = Hr_Employee_Accept_Status.Approved;
                                int pAcceptStatus = myCmd.Parameters.Add(par);

                                par = myCmd.CreateParameter();
                                par.ParameterName = A.Employee_Status_Param;
                                par.DbType = DbType.String;
                                par.Direction = ParameterDirection.Input;
                                par.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                                int pEmployee_Status_Id = myCmd.Parameters.Add(par);

                                par = myCmd.CreateParameter();
                                par.ParameterName = A.C_Date;
                                par.DbType = DbType.Date;
                                par.Direction = ParameterDirection.Input;
                                par.Value = day_now;
                                int pDate = myCmd.Parameters.Add(par);

                                par = myCmd.CreateParameter();
                                par.ParameterName = A.Listpr_organization_Id;
                                par.DbType = DbType.String;
                                par.Direction = ParameterDirection.Input;
                                par.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                int pListPr_Organization_Id = myCmd.Parameters.Add(par);
                            }
                            else
                            {
                                // Non-root users get SQL text instead, limited by org_Branch. The
                                // Date parameter is referenced three times in it and bound once.
                                string[] strParam11 = {A.Sql_Employee_Select, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_2, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_3, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Employee_Status, GARRERIAMain.BuildParameterName(A.Hr_Employee_Status_Id), A.Sql_Accept_Status, GARRERIAMain.BuildParameterName(A.AcceptStatus) };
                                sqlString = string.Concat(strParam11);
                                sqlString = string.Concat(sqlString, A.Sql_And_Organization, org_Branch.Replace(A.Organization_Id, A.Emp_Organization_Id));
                                sqlString = string.Concat(sqlString, A.Sql_Employee_Order);
                                myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                                GARRERIAMain.DbMain.AddInParameter(myCmd, A.AcceptStatus, DbType.String, Hr_Employee_Accept_Status.Approved);
                                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Hr_Employee_Status_Id, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Date, DbType.Date, day_now);
                            }
                        }
                        catch (Exception)
                        {
                            string[] strParam12 = {A.Sql_Employee_Select_All, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_2, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_3, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Employee_Status, GARRERIAMain.BuildParameterName(A.Hr_Employee_Status_Id), A.Sql_Accept_Status, GARRERIAMain.BuildParameterName(A.AcceptStatus) };
                            sqlString = string.Concat(strParam12);
                            sqlString = string.Concat(sqlString, A.Sql_And_Organization, org_Branch.Replace(A.Organization_Id, A.Emp_Organization_Id));
                            sqlString = string.Concat(sqlString, A.Sql_Employee_Order);
                            myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                            GARRERIAMain.DbMain.AddInParameter(myCmd, A.AcceptStatus, DbType.String, Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(myCmd, A.Hr_Employee_Status_Id, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(myCmd, A.Date, DbType.Date, day_now);
                        }

                        // The employee table is keyed by Hr_Pr_Org_Id so that ReLoadData can look
                        // employees up by that value.
                        orgEmp = GARRERIAMain.DbMain.LoadDataTable(myCmd, A.tb_Hr_Employee_Org);
                        orgEmp.PrimaryKey = new DataColumn[] { orgEmp.Columns[A.Hr_Pr_Org_Id] };
                        foreach (DataRow rowemp in orgEmp.Rows)
                        {
                            // Each new row takes the period bounds, uses day_end as DateEndWork,
                            // and copies the employee's identity, start date and organization
                            // columns. Day columns and totals are not set here.
                            DataRow row = AddNew();
                            row[A.Day_Start] = Day_Start;
                            row[A.Day_End] = day_end;
                            row[A.DateEndWork] = day_end;
                            row[A.Hr_Pr_Org_Id] = rowemp[A.Hr_Pr_Org_Id].ToString();
                            row[A.PR_Emp_Id] = rowemp[A.PR_Emp_Id].ToString();
                            row[A.DateStartWork] = rowemp[A.DateStartWork];
                            row[A.PR_Organization_Id] = rowemp[A.PR_Organization_Id].ToString();
                            row[A.PrOrganization_Path] = rowemp[A.PrOrganization_Path].ToString();
                            row[A.PrDepartment_Id] = rowemp[A.PrDepartment_Id].ToString();
                            // Group and station are copied only when the employee's group is not
                            // DBNull. The station has no check of its own, so an employee without
                            // a group leaves both columns unset.
                            if (rowemp[A.PrGroup_Id] != null)
                            {
                                if (rowemp[A.PrGroup_Id] != DBNull.Value)
                                {
                                    row[A.PrGroup_Id] = rowemp[A.PrGroup_Id].ToString();
                                    row[A.PrStation_Id] = rowemp[A.PrStation_Id].ToString();
                                }
                            }
                            row.EndEdit();
                        }
                    }
                }
                // Holidays are loaded for day_start's year only, on every LoadData call with a
                // non-empty range. IsHoliday scans this table.
                string sqlStringParam = string.Concat(A.Sql_Holiday_Select, GARRERIAMain.BuildParameterName(A.Year));
                DbCommand myCmd1 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStringParam);
                GARRERIAMain.DbMain.AddInParameter(myCmd1, A.Year, DbType.Int32, day_start.Year);
                this.GARRERIAMain.DbMain.LoadDataSet(myCmd1, DataSet, A.tb_Hr_Holiday);
                // LoadOtherDm runs last so that its leave-day load uses the current period bounds.
                // Its other tables load only on the first call.
                LoadOtherDm();
            }
		}
        /// <summary>
        /// Sets org_Branch from GetOrganizationFilter(), loads the Sql_Ration_Shift_Empty result
        /// into the ration-shift table, then loads the lookups. It does not assign the class's
        /// DataTable, though LoadOtherDm still checks the period bounds before loading leave days.
        /// </summary>
        public override void LoadEmptyData()
        {
            org_Branch = GetOrganizationFilter();
            string sqlStringParam = A.Sql_Ration_Shift_Empty;            
            DbCommand myCmd1 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStringParam);
            GARRERIAMain.DbMain.LoadDataSet(myCmd1, DataSet, A.tb_Hr_Employee_Ration_Shift);
            LoadOtherDm();
        }
        /// <summary>
        /// Brings an already loaded table in line with the current employee list: employees without
        /// a row for this period get one, and rows whose employee is no longer listed are deleted.
        /// Rows of employees still listed are left as they are. Always returns true, and does
        /// nothing when DataTable is null or the period is empty.
        /// </summary>
        public bool ReLoadData()
        {
            if (DataTable != null)
            {
                if (day_start.CompareTo(day_end) != 0)
                {
                    DbCommand myCmd = null;
                    string sqlString = string.Empty;
                    try
                    {
                        if (orgEmp != null)
                        {
                            orgEmp.Clear();
                        }
                        // Uses the same branch choice as LoadData, but here the today procedure
                        // gets only the accept and employee status parameters, without the
                        // organization list.
                        DateTime dateCheck = new DateTime(date_now.Year, date_now.Month, date_now.Day);
                        DateTime dtemp = day_now.Date;
                        if (dtemp.CompareTo(dateCheck) == 0 && GARRERIAMain.UserInfo.OrganizationID == A.Root_Organization_Id)
                        {
                            myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(A.sp_Employee_Today);
                            myCmd.CommandType = CommandType.StoredProcedure;
                            DbParameter par = myCmd.CreateParameter();
                            par.ParameterName = A.Accept_Status_Param;
                            par.DbType = DbType.String;
                            par.Direction = ParameterDirection.Input;
                            par.Value = Hr_Employee_Accept_Status.Approved;
                            int pAcceptStatus = myCmd.Parameters.Add(par);

                            par = myCmd.CreateParameter();
                            par.ParameterName = A.Employee_Status_Param;
                            par.DbType = DbType.String;
                            par.Direction = ParameterDirection.Input;
                            par.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                            int pEmployee_Status_Id = myCmd.Parameters.Add(par);
                        }
                        else if (GARRERIAMain.UserInfo.OrganizationID == A.Root_Organization_Id)
                        {
                            myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(A.sp_Employee_By_Date);
                            myCmd.CommandType = CommandType.StoredProcedure;
                            DbParameter par = myCmd.CreateParameter();
                            par.ParameterName = A.Accept_Status_Param;
                            par.DbType = DbType.String;
                            par.Direction = ParameterDirection.Input;
                            par.Value = Hr_Employee_Accept_Status.Approved;
                            int pAcceptStatus = myCmd.Parameters.Add(par);

                            par = myCmd.CreateParameter();
                            par.ParameterName = A.Employee_Status_Param;
                            par.DbType = DbType.String;
                            par.Direction = ParameterDirection.Input;
                            par.Value = Hr_Default_Values.EMPLOYEE_STATUS;
                            int pEmployee_Status_Id = myCmd.Parameters.Add(par);

                            par = myCmd.CreateParameter();
                            par.ParameterName = A.C_Date;
                            par.DbType = DbType.Date;
                            par.Direction = ParameterDirection.Input;
                            par.Value = day_now;
                            int pDate = myCmd.Parameters.Add(par);

                            par = myCmd.CreateParameter();
                            par.ParameterName = A.Listpr_organization_Id;
                            par.DbType = DbType.String;
                            par.Direction = ParameterDirection.Input;
                            par.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                            int pListPr_Organization_Id = myCmd.Parameters.Add(par);
                        }
                        else
                        {
                            string[] strParam = {A.Sql_Employee_Reload_Select, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_2, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_3, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Employee_Status, GARRERIAMain.BuildParameterName(A.Hr_Employee_Status_Id), A.Sql_Accept_Status, GARRERIAMain.BuildParameterName(A.AcceptStatus) };
                            sqlString = string.Concat(strParam);
                            sqlString = string.Concat(sqlString, A.Sql_And_Organization, org_Branch.Replace(A.Organization_Id, A.Emp_Organization_Id));
                            sqlString = string.Concat(sqlString, A.Sql_Employee_Order);
                            myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                            GARRERIAMain.DbMain.AddInParameter(myCmd, A.AcceptStatus, DbType.String, Hr_Employee_Accept_Status.Approved);
                            GARRERIAMain.DbMain.AddInParameter(myCmd, A.Hr_Employee_Status_Id, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(myCmd, A.Date, DbType.Date, day_now);
                        }
                    }
                    catch (Exception)
                    {
                        // Exceptions while building a command fall back to the
                        // Sql_Employee_Reload_Select_All text. Errors from LoadDataTable below
                        // still propagate.
                        string[] strParam = {A.Sql_Employee_Reload_Select_All, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_2, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Date_Part_3, GARRERIAMain.BuildParameterName(A.Date), A.Sql_Employee_Status, GARRERIAMain.BuildParameterName(A.Hr_Employee_Status_Id), A.Sql_Accept_Status, GARRERIAMain.BuildParameterName(A.AcceptStatus) };
                        sqlString = string.Concat(strParam);
                        sqlString = string.Concat(sqlString, A.Sql_And_Organization, org_Branch.Replace(A.Organization_Id, A.Emp_Organization_Id));
                        sqlString = string.Concat(sqlString, A.Sql_Employee_Order);
                        myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                        GARRERIAMain.DbMain.AddInParameter(myCmd, A.AcceptStatus, DbType.String, Hr_Employee_Accept_Status.Approved);
                        GARRERIAMain.DbMain.AddInParameter(myCmd, A.Hr_Employee_Status_Id, DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                        GARRERIAMain.DbMain.AddInParameter(myCmd, A.Date, DbType.Date, day_now);
                    }
                    // orgEmp is replaced by the current employee list before both passes below
                    // read it.
                    orgEmp = GARRERIAMain.DbMain.LoadDataTable(myCmd, A.tb_Hr_Employee_Org);
                    orgEmp.PrimaryKey = new DataColumn[] { orgEmp.Columns[A.Hr_Pr_Org_Id] };
                    foreach (DataRow rowemp in orgEmp.Rows)
                    {
                        DataRowCollection rows = DataTable.Rows;
                        // The lookup values follow the table key order: employee id, then this
                        // object's day_start and day_end. An existing row matches only when it was
                        // stored with exactly these bounds.
                        var findTheseVals = new object[] { rowemp[A.Hr_Pr_Org_Id], day_start, day_end };
                        if (rows.Find(findTheseVals) == null)
                        {
                            DataRow row = AddNew();
                            row[A.Day_Start] = day_start;
                            row[A.Day_End] = day_end;
                            row[A.DateEndWork] = day_end;
                            row[A.Hr_Pr_Org_Id] = rowemp[A.Hr_Pr_Org_Id].ToString();
                            row[A.PR_Emp_Id] = rowemp[A.PR_Emp_Id].ToString();
                            row[A.DateStartWork] = rowemp[A.DateStartWork];
                            row[A.PR_Organization_Id] = rowemp[A.PR_Organization_Id].ToString();
                            row[A.PrOrganization_Path] = rowemp[A.PrOrganization_Path].ToString();
                            row[A.PrDepartment_Id] = rowemp[A.PrDepartment_Id].ToString();
                            if (rowemp[A.PrGroup_Id] != null)
                            {
                                if (rowemp[A.PrGroup_Id] != DBNull.Value)
                                {
                                    row[A.PrGroup_Id] = rowemp[A.PrGroup_Id].ToString();
                                    row[A.PrStation_Id] = rowemp[A.PrStation_Id].ToString();
                                }
                            }
                            row.EndEdit();
                        }
                    }
                    // The second pass deletes rows whose Hr_Pr_Org_Id no longer appears in orgEmp.
                    // Rows already deleted are skipped because reading a field of a deleted row
                    // throws.
                    foreach (DataRow rowsource in DataTable.Rows)
                    {
                        if (rowsource.RowState != DataRowState.Deleted)
                        {
                            DataRowCollection rowsTable = orgEmp.Rows;
                            var findTheseVals = new object[] { rowsource[A.Hr_Pr_Org_Id] };
                            if (rowsTable.Find(findTheseVals) == null)
                            {
                                rowsource.Delete();
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recomputes each row's per-type totals and grand total from the daily cells, and writes a
        /// total only when it differs from the stored value. Returns false only on
        /// GARRERIAException.
        /// </summary>
        public bool Cal_Days()
        {
            try
            {
                int totalRemainShift;
                int totalOddShift;
                int totalNightShift;
                int totalShift;
                bool flagProcess = false;
                foreach (DataRow row in DataTable.Rows)
                {
                    // Deleted and detached rows are skipped because their field values cannot be
                    // read.
                    if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    {
                        continue;
                    }
                    totalRemainShift = 0;
                    totalOddShift = 0;
                    totalNightShift = 0;
                    totalShift = 0;
                    // The period length sets how many day indexes are summed. For example, a start
                    // of the 1st and an end of the 30th gives 29 days, so columns 1 to 30 are
                    // visited.
                    TimeSpan t = day_end - day_start;
                    for (int i = day_start.Day; i <= day_start.Day + t.Days; i++)
                    {
                        // The column check skips day indexes that have no column, which happens
                        // above 31. For example, a start on the 20th with a 15-day span visits 20
                        // to 35, and 32 to 35 are skipped.
                        if (DataTable.Columns.Contains(A.C_RemainShift + i))
                        {
                            // Each cell goes through Convert.ToInt16, so a DBNull cell throws
                            // InvalidCastException, which the GARRERIAException handler does not
                            // catch.
                            totalRemainShift += Convert.ToInt16(row[A.C_RemainShift + i]);
                        }
                        if (DataTable.Columns.Contains(A.C_OddShift + i))
                        {
                            totalOddShift += Convert.ToInt16(row[A.C_OddShift + i]);
                        }
                        if (DataTable.Columns.Contains(A.C_NightShift + i))
                        {
                            totalNightShift += Convert.ToInt16(row[A.C_NightShift + i]);
                        }
                        if (DataTable.Columns.Contains(A.Cell_Shift + i))
                        {
                            totalShift += Convert.ToInt16(row[A.Cell_Shift + i]);
                        }
                    }
                    // A total is assigned only when it differs from the stored value, so rows
                    // whose totals already match are not written to.
                    if (Convert.ToInt32(row[A.TotalRemainShift]) != totalRemainShift)
                    {
                        row[A.TotalRemainShift] = totalRemainShift;
                        flagProcess = true;
                    }
                    if (Convert.ToInt32(row[A.TotalOddShift]) != totalOddShift)
                    {
                        row[A.TotalOddShift] = totalOddShift;
                        flagProcess = true;
                    }
                    if (Convert.ToInt32(row[A.TotalNightShift]) != totalNightShift)
                    {
                        row[A.TotalNightShift] = totalNightShift;
                        flagProcess = true;
                    }
                    if (Convert.ToInt32(row[A.Cell_TotalShift]) != totalShift)
                    {
                        row[A.Cell_TotalShift] = totalShift;
                        flagProcess = true;
                    }
                    // The grand total is the sum of the four per-type totals; for example, 20, 2,
                    // 3 and 25 give 50.
                    if (Convert.ToInt32(row[A.TotalAllShift]) != (totalRemainShift + totalOddShift + totalNightShift + totalShift))
                    {
                        row[A.TotalAllShift] = totalRemainShift + totalOddShift + totalNightShift + totalShift;
                        flagProcess = true;
                    }
                    if (flagProcess)
                    {
                        row.EndEdit();
                    }
                    row.EndEdit();
                }
                return true; 
            }
            catch(GARRERIAException)
            {
                return false;
            }
        }
        /// <summary>
        /// Fills the daily ration columns from shift plans for every row that is not deleted,
        /// overwriting what is already there. Returns false only on GARRERIAException; other
        /// exceptions propagate.
        /// </summary>
        public bool Cal_Ration(DateTime day_start,DateTime day_end)
        {
           // The parameters hide the fields of the same name, so this method works on the dates
           // passed in, not on the period LoadData used.
           try
            {
                // Plans are loaded with day_start as the Month_Start parameter and keyed by
                // employee, organization and start date. Below, a plan is found only when its
                // Day_Start equals the day_start passed in exactly.
                string sqlString = string.Concat(A.Sql_Ration_Detail_Select, GARRERIAMain.BuildParameterName(A.Month_Start), A.Sql_Ration_Detail_End);
                DbCommand myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Month_Start, DbType.DateTime, day_start);
                if (DataSet.Tables[A.tb_Hr_Employee_Ration_Detail] != null)
                {
                    DataSet.Tables[A.tb_Hr_Employee_Ration_Detail].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(myCmd, DataSet, A.tb_Hr_Employee_Ration_Detail);
                DataSet.Tables[A.tb_Hr_Employee_Ration_Detail].PrimaryKey = new DataColumn[] { DataSet.Tables[A.tb_Hr_Employee_Ration_Detail].Columns[A.Hr_Pr_Org_Id], DataSet.Tables[A.tb_Hr_Employee_Ration_Detail].Columns[A.PR_Organization_Id], DataSet.Tables[A.tb_Hr_Employee_Ration_Detail].Columns[A.Day_Start] };

                // The org shift assignments and the ration-per-shift table are both reloaded with
                // day_start as Date_Apply, and any earlier contents are cleared first.
                sqlString = string.Concat(A.Sql_Org_Shift_Select, GARRERIAMain.BuildParameterName(A.Date_Apply), A.Sql_Org_Shift_End);
                myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Date_Apply, DbType.DateTime, day_start);
                if (DataSet.Tables[A.tb_Hr_Org_Shift_Apply] != null)
                {
                    DataSet.Tables[A.tb_Hr_Org_Shift_Apply].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(myCmd, DataSet, A.tb_Hr_Org_Shift_Apply);

                sqlString = string.Concat(A.Sql_Ration_Of_Shift_Select, GARRERIAMain.BuildParameterName(A.Date_Apply), A.Sql_Ration_Of_Shift_End);
                myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Date_Apply, DbType.DateTime, day_start);
                if (DataSet.Tables[A.tb_Hr_Ration_Shift] != null)
                {
                    DataSet.Tables[A.tb_Hr_Ration_Shift].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(myCmd, DataSet, A.tb_Hr_Ration_Shift);                

                DataRow rowRation = null;
                DataRow rowRation_Default = null;
                DateTime check_DateStart = day_start;
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        DataRowCollection rows = DataSet.Tables[A.tb_Hr_Employee_Ration_Detail].Rows;
                        var findTheseVals = new object[] { row[A.Hr_Pr_Org_Id], row[A.PR_Organization_Id], day_start };
                        rowRation = rows.Find(findTheseVals);
                        // Without a plan row, one default shift is taken for the employee's
                        // department from the applied shifts, and its ration is used for every day
                        // of the range.
                        if (rowRation == null)
                        {
                            string worktimeDefaultApply = Hr_Pr_Org_Shift.GetShift_Id_Of_Org_One_Shift(DataSet.Tables[A.tb_Hr_Org_Shift_Apply], row[A.PrDepartment_Id].ToString());
                            check_DateStart = day_start;
                            rowRation_Default = Hr_Ration_Shift.GetRation_Of_Shift(DataSet.Tables[A.tb_Hr_Ration_Shift], row[A.PrDepartment_Id].ToString(), worktimeDefaultApply);
                            if (rowRation_Default != null)
                            {
                                // Days are indexed by day of month, from day_start.Day to
                                // day_end.Day inclusive. A start on the 1st and an end on the 30th
                                // fills columns 1 to 30, and when day_end.Day is smaller than
                                // day_start.Day nothing is filled.
                                for (int i = day_start.Day; i <= day_end.Day; i++)
                                {
                                    // Any leave entry with a nonzero day count zeroes all four
                                    // cells for that day, including part-day leave such as 0.5.
                                    // check_DateStart.AddDays(i - day_start.Day) turns the column
                                    // index back into a date, so a start on 1 March with i = 5
                                    // gives 5 March.
                                    if (GetLeaveDay(row[A.Hr_Pr_Org_Id].ToString(), check_DateStart.AddDays(i - day_start.Day)) != 0)
                                    {
                                        row[A.C_RemainShift + i] = 0;
                                        row[A.C_OddShift + i] = 0;
                                        row[A.C_NightShift + i] = 0;
                                        row[A.Cell_Shift + i] = 0;
                                        row.EndEdit();
                                    }
                                    else
                                    {
                                        row[A.C_RemainShift + i] = rowRation_Default[A.RemainShift];
                                        row[A.C_OddShift + i] = rowRation_Default[A.OddShift];
                                        row[A.C_NightShift + i] = rowRation_Default[A.NightShift];
                                        row[A.Cell_Shift + i] = rowRation_Default[A.Shift];
                                        row.EndEdit();
                                    }
                                }
                            }
                            else
                            {
                                // When the department has no ration for the default shift, every
                                // day in the range is zeroed.
                                for (int i = day_start.Day; i <= day_end.Day; i++)
                                {
                                    row[A.C_RemainShift + i] = 0;
                                    row[A.C_OddShift + i] = 0;
                                    row[A.C_NightShift + i] = 0;
                                    row[A.Cell_Shift + i] = 0;
                                    row.EndEdit();
                                }

                            }
                        }
                        else
                        {
                            for (int i = day_start.Day; i <= day_end.Day; i++)
                            {
                                // With a plan row, each day has its own shift code, read from the
                                // C_Detail column for that day, and its ration is looked up for
                                // the employee's department. A missing ration zeroes that day
                                // whether or not there is leave.
                                rowRation_Default = Hr_Ration_Shift.GetRation_Of_Shift(DataSet.Tables[A.tb_Hr_Ration_Shift], row[A.PrDepartment_Id].ToString(), rowRation[A.C_Detail + i].ToString());
                                if (rowRation_Default != null)
                                {
                                    if (GetLeaveDay(row[A.Hr_Pr_Org_Id].ToString(), check_DateStart.AddDays(i - day_start.Day)) != 0)
                                    {
                                        row[A.C_RemainShift + i] = 0;
                                        row[A.C_OddShift + i] = 0;
                                        row[A.C_NightShift + i] = 0;
                                        row[A.Cell_Shift + i] = 0;
                                        row.EndEdit();
                                    }
                                    else
                                    {
                                        row[A.C_RemainShift + i] = rowRation_Default[A.RemainShift];
                                        row[A.C_OddShift + i] = rowRation_Default[A.OddShift];
                                        row[A.C_NightShift + i] = rowRation_Default[A.NightShift];
                                        row[A.Cell_Shift + i] = rowRation_Default[A.Shift];
                                        row.EndEdit();
                                    }
                                }
                                else
                                {
                                    row[A.C_RemainShift + i] = 0;
                                    row[A.C_OddShift + i] = 0;
                                    row[A.C_NightShift + i] = 0;
                                    row[A.Cell_Shift + i] = 0;
                                    row.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
                // Only GARRERIAException returns false, and rows processed before the exception
                // keep their new values.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the database whether data is locked for the given start date and the user's
        /// organization, using the HR_TIME_WORK lock type.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                var sqlString = A.Sql_Lock_Select +
                 GARRERIAMain.BuildParameterName(A.Day_Start) + A.Sql_Lock_Organization + GARRERIAMain.BuildParameterName(A.Organization_Id) +
                A.Sql_Lock_Type + GARRERIAMain.BuildParameterName(A.Lock_Type);
                DbCommand myCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Day_Start, DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Organization_Id, DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMain.DbMain.AddInParameter(myCmd, A.Lock_Type, DbType.String, Pr_Sa_Lock_Type.HR_TIME_WORK);
                // A null or DBNull scalar counts as not locked. Any other value goes through
                // Convert.ToBoolean.
                object Result = GARRERIAMain.DbMain.ExecuteScalar(myCmd);
                if (Result != null)
                {
                    if (Result != DBNull.Value)
                    {
                        return Convert.ToBoolean(Result);
                    }
                }
                return false;
            }
            catch
            {
                // Any exception, including a failed query or a value Convert.ToBoolean cannot
                // read, also returns false, so a caller cannot tell an error from an unlocked
                // period.
                return false;
            }
        }

        /// <summary>
        /// Returns true when the date lies within any holiday row's From_Date to To_Date range,
        /// with both ends included; a row from 1 to 3 January matches 3 January when the dates
        /// carry no time of day. The holiday table exists only after a LoadData call with a
        /// non-empty range.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {

            foreach (DataRow row in DataSet.Tables[A.tb_Hr_Holiday].Rows)
            {
                if (Convert.ToDateTime(row[A.From_Date]) <= date_holiday)
                {
                    if (Convert.ToDateTime(row[A.To_Date]) >= date_holiday)
                    {
                        return true;
                    }
                }
            }
            return false;

        }
        /// <summary>
        /// Copies each employee's leave reason into the per-day leave reason columns for the
        /// period. Days without a leave entry keep whatever the column already held.
        /// </summary>
        public void GetLeaveReason()
        {
            if (DataTable.Rows.Count > 0)
            {
                if (day_start.CompareTo(day_end) != 0)
                {

                    if (DataSet.Tables.IndexOf(A.tb_Hr_Employee_Leave_Day) >= 0)
                    {
                        // The loop visits t.Days + 1 days; for 1 to 31 March, t.Days is 30 and i
                        // runs from 0 to 30.
                        TimeSpan t = day_end - day_start;
                        foreach (DataRow row in DataTable.Rows)
                        {
                            if (row.RowState == DataRowState.Deleted)
                            {
                                continue;
                            }
                            DateTime dt = day_start;
                            for (int i = 0; i <= t.Days; i++)
                            {
                                DataRowCollection rows = DataSet.Tables[A.tb_Hr_Employee_Leave_Day].Rows;
                                // The values follow the leave table's key order, date first and
                                // then the employee id as a string.
                                var findTheseVals = new object[] { dt.AddDays(i), row[A.Hr_Pr_Org_Id].ToString() };
                                DataRow rowDay = rows.Find(findTheseVals);
                                if (rowDay != null)
                                {
                                    // The column suffix is the day's position in the period, i + 1
                                    // formatted with Day_Format, not the day of month used by
                                    // Cal_Ration. A period starting 16 March puts 16 March under
                                    // suffix 1.
                                    row[A.C_Leave_Reason+(i+1).ToString(A.Day_Format)] = rowDay[A.Leave_Reason_Id].ToString();
                                }
                            }
                            row.EndEdit();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the Number_Day of the leave entry for that employee and date, or zero when there
        /// is none. The date must equal the stored Leave_Date exactly for Find to match, and the
        /// leave-day table must already be loaded.
        /// </summary>
        private decimal GetLeaveDay(string employee_Id, DateTime date)
        {
            DataRowCollection rows = DataSet.Tables[A.tb_Hr_Employee_Leave_Day].Rows;
            var findTheseVals = new object[] { date, employee_Id };
            DataRow rowDay = rows.Find(findTheseVals);
            if (rowDay != null)
            {
                return Convert.ToDecimal(rowDay[A.Number_Day]);
            }
            return decimal.Zero;
        }

       /**
         * Lay gia tri cua chuoi working day
         * @returns {string}
         */
        public string GetWorking_Day(string pr_org_id)
        {
            // Rows.Find with a single value needs the org-shift table to have a single-column
            // primary key. When no row matches, the method returns an empty string.
            DataRow row = DataSet.Tables[A.tb_Hr_Pr_Org_Shift].Rows.Find(pr_org_id);
            if (row != null)
            {
                string sListWorking_Day = row[A.List_Working_Day].ToString();

                char[] cSeparator = { ',' };
                string[] sArr = sListWorking_Day.Split(cSeparator);
                // The loop stops before the last part of the split; for "x,y," that leaves out
                // only the empty trailing part.
                for (var iLoop = 0; iLoop < sArr.Length - 1; iLoop = iLoop + 1)
                {
                    DataRowCollection rows = DataSet.Tables[A.tb_Hr_Default_Day_Type].Rows;
                    foreach(DataRow rowtype in rows)
                    {
                        // Parts are tried in list order, and for each part the default day-type
                        // rows are tried in table order. The first row whose PR_Organization_Id
                        // equals the part supplies the result.
                        if (rowtype[A.PR_Organization_Id].ToString() == sArr[iLoop])
                        {
                            return rowtype[A.Day_Type_Id].ToString();
                        }
                    }
                }
            }
            return string.Empty;
        }

        /**
         * Lay gia tri cua loai ngay lam viec neu cung bang Hr_Default_Date_Work_Type => Neu khong thi lay ben day sang
         * @returns {string}
         */
        public string GetWorkDay_Type(string employee_id, string pr_org_id, DateTime date_work)
        {

            // First pass: an entry for this employee on exactly date_work is returned. CompareTo
            // must return zero, so a stored Day_Start carrying a different time of day does not
            // match.
            foreach (DataRow row in DataSet.Tables[A.tb_Hr_Date_Work_Type].Rows)
            {
                DateTime dtemp = Convert.ToDateTime(row[A.Day_Start]);
                if (dtemp.CompareTo(date_work) == 0)
                {
                    if (row[A.Hr_Pr_Org_Id].ToString() == employee_id)
                    {
                        return row[A.Work_Day_Type_Id].ToString(); 
                    }
                }
            }
            // Fallback: the org-shift row's working-day list is split as in GetWorking_Day. An
            // entry for date_work with no employee is accepted when its PR_Organization_Id equals
            // one of the parts, tried in list order.
            DataRow row1 = DataSet.Tables[A.tb_Hr_Pr_Org_Shift].Rows.Find(pr_org_id);
            if (row1 != null)
            {
                string sListWorking_Day = row1[A.List_Working_Day].ToString();

                char[] cSeparator = { ',' };
                string[] sArr = sListWorking_Day.Split(cSeparator);
                for (var iLoop = 0; iLoop < sArr.Length - 1; iLoop = iLoop + 1)
                {
                    foreach (DataRow row in DataSet.Tables[A.tb_Hr_Date_Work_Type].Rows)
                    {
                        DateTime dtemp = Convert.ToDateTime(row[A.Day_Start]);
                        if (dtemp.CompareTo(date_work) == 0)
                        {
                            // ToString() of a DBNull value is an empty string, so entries with a
                            // DBNull employee id count as organization-wide here.
                            if (row[A.Hr_Pr_Org_Id].ToString() == string.Empty)
                            {
                                if (row[A.PR_Organization_Id].ToString() == sArr[iLoop])
                                {
                                    return row[A.Work_Day_Type_Id].ToString();
                                }
                            }
                        }
                    }
                }
            }
            // An empty string means that neither an employee entry nor an organization entry
            // matched.
            return string.Empty;
        }
    }
}
