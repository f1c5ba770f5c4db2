/*
 * Builds the timekeeping grid for one work date in the shared DataSet. LoadData first loads the
 * lookup tables: delegates, personal work times, employee-code changes, per-employee working-day
 * overrides and the day's extra rows. It then loads the main table, keyed by work date and
 * employee, and keeps a snapshot copy of it. If the day is not locked, the in/out view flag is
 * off, and the grid is empty or a refresh is requested, it also loads shift data and the filtered
 * employee list. It then gives each employee a workday type and a shift, adds missing rows,
 * updates changed ones and marks rows deleted for employees no longer listed. Any failure is
 * written to error with the last employee seen and rethrown.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;

using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Bảng chứa thông tin nhật ký chấm công của nhân viên.
    /// </summary>
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// Load bảng chấm công lấy vào dtTimeWork
        /// </summary>
        public override void LoadData()
        {
            // The lock flag is set from DateWork alone. A locked day still gets every lookup table
            // and the main grid loaded, but the rebuild block at the end is skipped.
            if (Check_LockData(DateWork))
                isLock = true;
            else
                isLock = false;

            // These three are declared outside the try so the outer catch can put the last
            // employee and organization reached into the error text. They stay empty if the
            // failure happens before the employee loop.
            string employeeId = string.Empty;
            string organizationId = string.Empty;
            string organizationName = string.Empty;
            try
            {
                // The delegate table is only loaded if the DataSet has no table by that name.
                // Later calls reuse it, so it keeps the rows for the year of the first DateWork
                // loaded.
                if (!DataSet.Tables.Contains(Hr_Constant.TABLE_HR_EMPLOYEE_DELEGATE))
                {
                    string strSql = SQLText.HR_TIMEKEEPING_EMPLOYEE_DELEGATE + GARRERIAMain.BuildParameterName("my");

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    // Only the year of DateWork is passed, so the delegate rows cover a whole
                    // year, not one day.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "my", DbType.Int32, DateWork.Year);

                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Hr_Constant.TABLE_HR_EMPLOYEE_DELEGATE);
                }

                // isHoliday is read in the employee loop, where it overrides the weekday rule for
                // every organization. focusedDate is DateWork without its time part. currentDate
                // is the server's clock, used later to tell whether DateWork is today.
                isHoliday = IsHoliday(DateWork); //Có phải là ngày lễ ?
                focusedDate = DateWork.Date;
                currentDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                // LoadDataSet fills into any existing table of that name, so each table is cleared
                // first. Otherwise rows from an earlier date would stay mixed with the new ones.
                if (DataSet.Tables[Hr_Constant.TABLE_HRM_PERSONAL_WORK_TIME] != null)
                    DataSet.Tables[Hr_Constant.TABLE_HRM_PERSONAL_WORK_TIME].Clear();
                
                String strSqlWork = SQLText.HR_TIMEKEEPING_WORK_TIME_BY_MONTH + GARRERIAMain.BuildParameterName("work_date") + "";
                DbCommand DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                GARRERIAMain.DbMain.AddInParameter(DbCommand1, "work_date", DbType.DateTime, focusedDate);
                GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, Hr_Constant.TABLE_HRM_PERSONAL_WORK_TIME);

                // For shifts that do not fall on the same day, the stored times are moved back one
                // day. For example, a TIME_IN of 22:30 for day D becomes 22:30 on day D-1.
                DateTime focusedDate_new = focusedDate;
                if (!isShiftInSameDay)
                {
                    focusedDate_new = focusedDate_new.AddDays(-1);
                }

                foreach (DataRow dr in DataSet.Tables[Hr_Constant.TABLE_HRM_PERSONAL_WORK_TIME].Rows)
                {
                    // Only the hour and minute of each stored time are kept and put on
                    // focusedDate_new, so seconds are dropped. A DBNull in either column makes
                    // Convert.ToDateTime throw, which ends in the outer catch.
                    DateTime TimeOut = Convert.ToDateTime(dr[Hr_Constant.TIME_IN]);
                    dr[Hr_Constant.TIME_IN] = new DateTime(focusedDate_new.Year, focusedDate_new.Month, focusedDate_new.Day, TimeOut.Hour, TimeOut.Minute, 0);
                    DateTime TimeIn = Convert.ToDateTime(dr[Hr_Constant.TIME_OUT]);
                    dr[Hr_Constant.TIME_OUT] = new DateTime(focusedDate_new.Year, focusedDate_new.Month, focusedDate_new.Day, TimeIn.Hour, TimeIn.Minute, 0);
                    // EndEdit commits the two rewritten times on the row before the next row is
                    // read.
                    dr.EndEdit();
                }

                if (DataSet.Tables[Hr_Constant.TABLE_HRM_EMPLOYEE_CHANGE_EMPLOYEE_CODE] != null)
                    DataSet.Tables[Hr_Constant.TABLE_HRM_EMPLOYEE_CHANGE_EMPLOYEE_CODE].Clear();

                strSqlWork = SQLText.HR_TIMEKEEPING_DATA_CHANGE_BY_ORGANIZATION_WITH_USER + GARRERIAMain.BuildParameterName("user_id") + "" + GARRERIAMain.BuildParameterName(Hr_Constant.WORK_DATE);
                DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                GARRERIAMain.DbMain.AddInParameter(DbCommand1, "user_id", DbType.String, user_id);
                // The employee-code changes are read for the day before DateWork, not DateWork
                // itself.
                GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.WORK_DATE, DbType.DateTime, DateWork.AddDays(-1));
                GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, Hr_Constant.TABLE_HRM_EMPLOYEE_CHANGE_EMPLOYEE_CODE);

                // The key on EMPLOYEE_ID allows lookups by employee. If the query returns the same
                // employee twice, setting the key throws.
                DataSet.Tables[Hr_Constant.TABLE_HRM_EMPLOYEE_CHANGE_EMPLOYEE_CODE].PrimaryKey = new DataColumn[] { DataSet.Tables[Hr_Constant.TABLE_HRM_EMPLOYEE_CHANGE_EMPLOYEE_CODE].Columns[Hr_Constant.EMPLOYEE_ID] };

                if (DataTable != null)
                    DataTable.Clear();

                // The main grid query is built from the base text plus optional filters. It is
                // bound to the current user and DateWork.
                strSqlWork = SQLText.HR_TIMEKEEPING_TIME_WORK_BY_USER + GARRERIAMain.BuildParameterName("user_id") + "" + GARRERIAMain.BuildParameterName(Hr_Constant.WORK_DATE);

                if (GARRERIAMain.UserInfo.OrganizationID != GARRERIA.ShareBusiness.HR.Hr_Default_Values.PR_ORGANIZATION_NAME)
                {
                    // The free-text filter is only added for users whose organization is not
                    // PR_ORGANIZATION_NAME. Its '*' wildcards become SQL '%', so "AB*" becomes
                    // "AB%".
                    if (textFilter.Length > 0)
                    {
                        strSqlWork = strSqlWork + "" + textFilter.Replace("*", "%");
                    }
                }

                // The user's organization list is passed through PopulateString and added only
                // when it is not empty.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                {
                    strSqlWork = strSqlWork + "" + GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);
                }
                strSqlWork = strSqlWork + "";
                DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                GARRERIAMain.DbMain.AddInParameter(DbCommand1, "user_id", DbType.String, user_id);
                GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.WORK_DATE, DbType.DateTime, DateWork);
                GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, TableName);

                DataTable = DataSet.Tables[TableName];
                // The composite key (WORK_DATE, EMPLOYEE_ID) is what Rows.Find uses in the
                // employee loop, so the values must be given in that order. Duplicate pairs make
                // setting the key throw.
                DataTable.PrimaryKey = new DataColumn[2] {DataTable.Columns[Hr_Constant.WORK_DATE],
                                                          DataTable.Columns[Hr_Constant.EMPLOYEE_ID]
                                                        };

                // The snapshot is taken before any rows are added, changed or deleted below, so it
                // holds the grid as loaded. It is renamed so its name differs from TableName.
                _dt_TimeWork_old = DataTable.Copy();
                _dt_TimeWork_old.TableName = Hr_Constant.TEMP_TABLE;

                // Both calls run only after DataTable and its snapshot are in place.
                LoadOtherDm();

                Refresh_Leave();

                // The same work_date parameter name appears seven times, but only one parameter is
                // added at 141. Every occurrence therefore takes focusedDate.
                String[] sqlBuildStrs1 =  {SQLText.HR_TIMEKEEPING_TIME_WORK_BY_USER_DAY, 
                        GARRERIAMain.BuildParameterName("work_date"), 
                        "", 
                        GARRERIAMain.BuildParameterName("work_date"), 
                        "", 
                        GARRERIAMain.BuildParameterName("work_date"),
                        "",
                        GARRERIAMain.BuildParameterName("work_date"),
                        "",
                        GARRERIAMain.BuildParameterName("work_date"),
                        "",
                        GARRERIAMain.BuildParameterName("work_date"),
                        "",
                        GARRERIAMain.BuildParameterName("work_date"),
                        ""};
                strSqlWork = String.Concat(sqlBuildStrs1);

                DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                GARRERIAMain.DbMain.AddInParameter(DbCommand1, "work_date", DbType.DateTime, focusedDate);

                // The day's extra rows go into "dtTimeWorkTmp", which is cleared first so only
                // this date's rows remain.
                if (DataSet.Tables["dtTimeWorkTmp"] != null)
                    DataSet.Tables["dtTimeWorkTmp"].Clear();

                GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, "dtTimeWorkTmp");

                strSqlWork = "" + GARRERIAMain.BuildParameterName(Hr_Constant.WORK_DATE);
                DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.WORK_DATE, DbType.DateTime, focusedDate);

                if (DataSet.Tables[Hr_Constant.TABLE_HR_EDIT_WORKING_DAYS] != null)
                    DataSet.Tables[Hr_Constant.TABLE_HR_EDIT_WORKING_DAYS].Clear();

                // This override table is read per employee by Hr_Edit_Working_Days.GetWorkDay_Type
                // in the loop, where a non-empty result beats every other rule.
                GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, Hr_Constant.TABLE_HR_EDIT_WORKING_DAYS);
                // The grid is only rebuilt when the day is unlocked and the in/out view flag is
                // off.
                if (!isLock && !IsCal_InOut_Show) //Không bị khóa công 
                {
                    // An already saved grid is kept as loaded unless isRefreshData asks for a
                    // rebuild. An empty grid is always built.
                    if (DataTable.Rows.Count == 0 || isRefreshData)
                    {
                        if (DataSet.Tables["dt_Leave_Day"] != null)
                            DataSet.Tables["dt_Leave_Day"].Clear();
               
                        // The day number is put into the SQL text as a literal: day 9 adds the
                        // characters "9". The user, month and year are bound as parameters.
                        string[] sqlBuildStrs = {SQLText.HR_TIMEKEEPING_LEAVE_DAY, 
                                        DateWork.Day.ToString(), 
                                        "", 
                                        GARRERIAMain.BuildParameterName("user_id"), 
                                        "",
                                        GARRERIAMain.BuildParameterName(Hr_Constant.MONTH),
                                        "",
                                        GARRERIAMain.BuildParameterName(Hr_Constant.YEAR),
                                        ""};
                        strSqlWork = String.Concat(sqlBuildStrs);
                        DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                        GARRERIAMain.DbMain.AddInParameter(DbCommand1, "user_id", DbType.String, user_id);
                        GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.MONTH, DbType.Int32, DateWork.Month);
                        GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.YEAR, DbType.Int32, DateWork.Year);
                        GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, "dt_Leave_Day");

                        if (DataSet.Tables[Hr_Constant.TABLE_HR_LEAVE_DDIDAY_ON_SUNDAY] != null)
                            DataSet.Tables[Hr_Constant.TABLE_HR_LEAVE_DDIDAY_ON_SUNDAY].Clear();

                        strSqlWork = SQLText.HR_TIMEKEEPING_DATA_CHANGE_BY_ORGANIZATION + GARRERIAMain.BuildParameterName(Hr_Constant.WORK_DATE);
                        strSqlWork = strSqlWork + "";
                        DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                        GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.WORK_DATE, DbType.DateTime, DateWork);
                        GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, Hr_Constant.TABLE_HR_LEAVE_DDIDAY_ON_SUNDAY);

                        // Keyed by EMPLOYEE_ID so each employee has at most one row. Duplicates
                        // make setting the key throw.
                        DataSet.Tables[Hr_Constant.TABLE_HR_LEAVE_DDIDAY_ON_SUNDAY].PrimaryKey = new DataColumn[] { DataSet.Tables[Hr_Constant.TABLE_HR_LEAVE_DDIDAY_ON_SUNDAY].Columns[Hr_Constant.EMPLOYEE_ID] };

                        // Any failure while loading shift data sets error to errorLoadShift and is
                        // rethrown. The outer catch then replaces error with its own message.
                        try
                        {
                            if (isLoadShiftPlan)
                            {
                                // These are the first and last day of DateWork's month. A date in
                                // February of a non-leap year gives the 1st, then 1 March, then 28
                                // February. Only the LoadData call on the new shift-plan object
                                // matters here; the object itself is not kept.
                                DateTime firstDay = new DateTime(DateWork.Year, DateWork.Month, 1);
                                DateTime nextMonth = firstDay.AddMonths(1);
                                DateTime lastDay = nextMonth.AddDays(-1);
                                new Hr_Shift_Plan_V2(GARRERIAMain, DateWork, DateWork) { Day_Start = firstDay, Day_End = lastDay, show_reason = false }.LoadData();
                            }

                            // As with the leave query, the day number goes into the text as a
                            // literal, while the date is bound as a parameter.
                            string[] sqlShiftStrs = { "",
                                        focusedDate.Day.ToString(),
                                        "",
                                        GARRERIAMain.BuildParameterName(Hr_Constant.WORK_DATE),
                                        "" };
                            strSqlWork = String.Concat(sqlShiftStrs);
                            DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                            GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.WORK_DATE, DbType.DateTime, focusedDate);

                            if (DataSet.Tables[Hr_Constant.TABLE_HR_SHIFT_PLAN_DAY] != null)
                                DataSet.Tables[Hr_Constant.TABLE_HR_SHIFT_PLAN_DAY].Clear();

                            GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, Hr_Constant.TABLE_HR_SHIFT_PLAN_DAY);
                            // Keyed by EMPLOYEE_ID so each employee has at most one planned shift
                            // row for the day.
                            DataSet.Tables[Hr_Constant.TABLE_HR_SHIFT_PLAN_DAY].PrimaryKey = new DataColumn[] { DataSet.Tables[Hr_Constant.TABLE_HR_SHIFT_PLAN_DAY].Columns[Hr_Constant.EMPLOYEE_ID] };

                            strSqlWork = "" + GARRERIAMain.BuildParameterName("work_date") + "";
                            DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                            GARRERIAMain.DbMain.AddInParameter(DbCommand1, "work_date", DbType.DateTime, focusedDate);

                            if (DataSet.Tables[Hr_Constant.TABLE_HR_SHIFT_ASSIGN] != null)
                                DataSet.Tables[Hr_Constant.TABLE_HR_SHIFT_ASSIGN].Clear();

                            // The row count of this table decides later whether Get_TypeOfOvertime
                            // is asked for each employee's shift or the default shift is used.
                            GARRERIAMain.DbMain.LoadDataSet(DbCommand1, DataSet, Hr_Constant.TABLE_HR_SHIFT_ASSIGN);
                        }
                        catch (Exception Ex)
                        {
                            error = errorLoadShift;
                            throw Ex;
                        }

                        // This try only wraps building the employee-list command. If building
                        // fails, the catch builds a different command instead. The load at 354 is
                        // outside this try, so its failures go to the outer catch.
                        try
                        {
                            // This clears the old instance only. LoadDataTable at 354 returns a
                            // new table that replaces dt_TimeWork_Filter.
                            if (dt_TimeWork_Filter != null)
                                dt_TimeWork_Filter.Clear();

                            // There are three cases. For DateWork today and the PR organization, a
                            // stored procedure runs with no work-date parameter. For another day
                            // and the PR organization, the same procedure kind runs with the work
                            // date added. Every other organization gets a SQL text query. The
                            // comparison needs DateWork to have no time part to match today.
                            if (DateWork.CompareTo(currentDate.Date) == 0 && GARRERIAMain.UserInfo.OrganizationID == GARRERIA.ShareBusiness.HR.Hr_Default_Values.PR_ORGANIZATION_NAME)
                            {
                                strSqlWork = "";
                                DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                                // With StoredProcedure as the command type, the command text is
                                // sent as a procedure name, and the parameters below are matched
                                // by name.
                                DbCommand1.CommandType = CommandType.StoredProcedure;

                                DbParameter param = DbCommand1.CreateParameter();
                                param.ParameterName = Hr_Constant.PARAM_ACCEPT_STATUS;
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                // Every parameter here is added as input: the approved accept
                                // status, the default employee status and the user's organization
                                // list.
                                param.Value = GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved;
                                DbCommand1.Parameters.Add(param);

                                param = DbCommand1.CreateParameter();
                                param.ParameterName = Hr_Constant.PARAM_EMPLOYEE_STATUS;
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS;
                                DbCommand1.Parameters.Add(param);

                                param = DbCommand1.CreateParameter();
                                param.ParameterName = Hr_Constant.PARAM_LIST_PR_ORGANIZATION_ID;
                                param.DbType = DbType.String;
                                param.Direction = ParameterDirection.Input;
                                param.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                DbCommand1.Parameters.Add(param);
                            }
                            else if (GARRERIAMain.UserInfo.OrganizationID == GARRERIA.ShareBusiness.HR.Hr_Default_Values.PR_ORGANIZATION_NAME)
                            {
                                strSqlWork = "";
                                DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                                DbCommand1.CommandType = CommandType.StoredProcedure;

                                DbParameter param = DbCommand1.CreateParameter();
                                param.ParameterName = Hr_Constant.PARAM_ACCEPT_STATUS;
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved;
                                DbCommand1.Parameters.Add(param);

                                param = DbCommand1.CreateParameter();
                                param.ParameterName = Hr_Constant.PARAM_EMPLOYEE_STATUS;
                                param.DbType = DbType.Int32;
                                param.Direction = ParameterDirection.Input;
                                param.Value = GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS;
                                DbCommand1.Parameters.Add(param);

                                param = DbCommand1.CreateParameter();
                                param.ParameterName = Hr_Constant.PARAM_WORK_DATE;
                                param.DbType = DbType.DateTime;
                                param.Direction = ParameterDirection.Input;
                                // This is the only difference from the branch above: DateWork is
                                // passed so the procedure can work for a day other than today.
                                param.Value = DateWork;
                                DbCommand1.Parameters.Add(param);

                                param = DbCommand1.CreateParameter();
                                param.ParameterName = Hr_Constant.PARAM_LIST_PR_ORGANIZATION_ID;
                                param.DbType = DbType.String;
                                param.Direction = ParameterDirection.Input;
                                param.Value = GARRERIAMain.UserInfo.ListPrOrganizationID;
                                DbCommand1.Parameters.Add(param);
                            }
                            else
                            {
                                // In this text query, WORKING_DATE appears three times, all bound
                                // to one DateWork parameter at 325. EMPLOYEE_STATUS is added at
                                // the end of the text.
                                String[] sqlBuildStrs2 = { SQLText.HR_TIMEKEEPING_TIME_WORK_BY_USER_DAY_WITHOUT_LEAVE_DAY,
                                GARRERIAMain.BuildParameterName(Hr_Constant.WORKING_DATE),
                                "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.WORKING_DATE),
                                "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.WORKING_DATE),
                                "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.EMPLOYEE_STATUS)
                                 };
                                strSqlWork = String.Concat(sqlBuildStrs2);

                                if (GARRERIAMain.UserInfo.OrganizationID != GARRERIA.ShareBusiness.HR.Hr_Default_Values.PR_ORGANIZATION_NAME)
                                {
                                    // As for the main grid, the text filter is added with '*'
                                    // turned into '%'.
                                    if (textFilter.Length > 0)
                                    {
                                        strSqlWork = strSqlWork + "" + textFilter.Replace("*", "%");
                                    }
                                }

                                if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                                {
                                    strSqlWork = strSqlWork + "" + GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);
                                }
                                strSqlWork = strSqlWork + "";
                                DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                                GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.EMPLOYEE_FILTER_STATUS, DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved);
                                GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.EMPLOYEE_STATUS, DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS);
                                GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.WORKING_DATE, DbType.DateTime, DateWork);
                            }
                        }
                        catch (Exception)
                        {
                            // In the fallback query, the from, to and effect dates are all
                            // DateWork, so it covers one day. Here the text filter is added
                            // whenever the installation is multi-organization, whatever the user's
                            // organization.
                            String[] sqlBuildStrs3 = { "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.FROM_DATE),
                                "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.TO_DATE),
                                "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.EFFECT_DATE),
                                "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.EMPLOYEE_STATUS),
                                "",
                                GARRERIAMain.BuildParameterName(Hr_Constant.EMPLOYEE_FILTER_STATUS)
                                 };
                            strSqlWork = String.Concat(sqlBuildStrs3);
                            if (GARRERIAMain.IsMultiOrganization)
                            {
                                strSqlWork = strSqlWork + "" + textFilter.Replace("*", "%");
                            }
                            strSqlWork = strSqlWork + "";
                            DbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlWork);
                            GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.FROM_DATE, DbType.DateTime, DateWork);
                            GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.TO_DATE, DbType.DateTime, DateWork);
                            GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.EFFECT_DATE, DbType.DateTime, DateWork);
                            GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.EMPLOYEE_STATUS, DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Default_Values.EMPLOYEE_STATUS);
                            GARRERIAMain.DbMain.AddInParameter(DbCommand1, Hr_Constant.EMPLOYEE_FILTER_STATUS, DbType.Int32, GARRERIA.HRMBusiness.HR.Hr_Employee_Accept_Status.Approved);
                        }
                        // This replaces dt_TimeWork_Filter with a new table. The key on
                        // EMPLOYEE_ID supports the Find in the delete pass, and the same employee
                        // twice makes it throw.
                        dt_TimeWork_Filter = GARRERIAMain.DbMain.LoadDataTable(DbCommand1, Hr_Constant.TABLE_TIMEWORK_FILTER);
                        dt_TimeWork_Filter.PrimaryKey = new DataColumn[1] { dt_TimeWork_Filter.Columns[Hr_Constant.EMPLOYEE_ID] };

                        // These values carry over from row to row. The workday type is only worked
                        // out again when PR_ORGANIZATION_ID differs from the previous row's. Each
                        // run of one organization therefore reuses the type and the departmentId
                        // of its first row.
                        var workType = Hr_Workday_Type.DayOfWork;
                        var orgWorkType = workType;
                        string shift_type = string.Empty;
                        string workType_line = string.Empty;
                        string lastOrganizationId = string.Empty;
                        string shift_id = string.Empty;
                        string departmentId = string.Empty;
                        string workday_line = string.Empty;
                        bool isOT = false;
                        foreach (DataRow drdt in dt_TimeWork_Filter.Rows)
                        {
                            // Reading fields of a Deleted row throws, so such rows are skipped.
                            if (drdt.RowState == DataRowState.Deleted) continue;

                            // The current employee and organization are kept for the error
                            // messages in both catch blocks.
                            employeeId = drdt[Hr_Constant.EMPLOYEE_ID].ToString();
                            organizationId = drdt[Hr_Constant.PR_ORGANIZATION_ID].ToString();
                            organizationName = drdt[Hr_Constant.PR_ORGANIZATION_NAME].ToString();
                            try
                            {
                                // Loại ngày trước
                                if (lastOrganizationId != drdt[Hr_Constant.PR_ORGANIZATION_ID].ToString())
                                {
                                    lastOrganizationId = drdt[Hr_Constant.PR_ORGANIZATION_ID].ToString();
                                    departmentId = drdt[Hr_Constant.PR_DEPARTMENT_ID].ToString();

                                    // 1. Nếu là ngày lễ thì là ngày lễ
                                    if (isHoliday)
                                    {
                                        workType = Hr_Workday_Type.Holiday;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // If Get_Workday_Line throws, the error is swallowed
                                            // and workday_line keeps the value from the previous
                                            // organization. On the first organization that value
                                            // is empty, so the default line is used.
                                            workday_line = Get_Workday_Line(departmentId, ref isOT);
                                        }
                                        catch
                                        {
                                        }

                                        if (workday_line == string.Empty)
                                        {
                                            workday_line = defaultWorkdayLine;
                                        }

                                        // 2. Check ngay cong
                                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(Day_Start.DayOfWeek.ToString().Trim(),
                                                             workday_line))
                                        {
                                            workType = Hr_Workday_Type.DayOfWork;
                                        }
                                        else
                                        {
                                            workType = Hr_Workday_Type.DayOff;
                                        }
                                    }
                                    orgWorkType = workType;
                                }
                                // The organization's type is restored for each row, because the
                                // per-employee rules below may have changed workType for the
                                // previous employee.
                                workType = orgWorkType;

                                // If any shift assignments were loaded, the employee's shift comes
                                // from Get_TypeOfOvertime. Otherwise every employee gets
                                // defaultShiftId.
                                if (DataSet.Tables[Hr_Constant.TABLE_HR_SHIFT_ASSIGN].Rows.Count > 0)
                                {
                                    shift_id = Get_TypeOfOvertime(drdt[Hr_Constant.EMPLOYEE_ID].ToString());
                                }
                                else
                                {
                                    shift_id = defaultShiftId;
                                }

                                // 3. Loại ngày phép theo nhân viên
                                workType_line = Hr_Edit_Working_Days.GetWorkDay_Type(
                                    DataSet.Tables[Hr_Constant.TABLE_HR_EDIT_WORKING_DAYS], departmentId,
                                    drdt[Hr_Constant.EMPLOYEE_ID].ToString());

                                // Precedence is: a non-empty per-employee override first, even on
                                // a holiday. Then, on non-holidays, the shift's workday type,
                                // unless it is empty or AllDay. Otherwise the organization's type
                                // stands. For example, no override and a shift type other than
                                // AllDay on a working day gives that shift type.
                                if (workType_line.Length > 0)
                                    workType = workType_line;
                                else if (workType != Hr_Workday_Type.Holiday)
                                {
                                    // 4. Ngày nghỉ phép
                                    shift_type = Get_Workday_Type_Shift(shift_id);
                                    if (shift_type.Length > 0)
                                    {
                                        if (shift_type != Hr_Workday_Type.AllDay)
                                            workType = shift_type;
                                    }
                                }

                                // An empty shift id stops the whole method. The error gets the
                                // form errorUndefinedLeaveType|employee|organization]=name. Rows
                                // changed so far stay as they are, and the delete pass is not run.
                                if (shift_id.Length < 1)
                                {
                                    this.error = errorUndefinedLeaveType + "|"
                                            + employeeId + "|"
                                            + organizationId
                                            + "]="
                                            + organizationName;
                                    return;
                                }
                            }
                            catch (Exception Ex)
                            {
                                // Other failures in the type rules are stored in error and the
                                // loop goes on. A later failure overwrites the message.
                                this.error = Ex.ToString();
                            }
                            if (shift_id.Length > 0)
                            {
                                // Only employees with a positive WORK_CENTER_ID get a grid row. A
                                // value that is not numeric throws outside the inner try, which
                                // ends the load through the outer catch.
                                if (drdt[Hr_Constant.WORK_CENTER_ID] != DBNull.Value)
                                    if (Convert.ToInt32(drdt[Hr_Constant.WORK_CENTER_ID].ToString()) > 0)
                                    {
                                        // The Find values follow the key order (WORK_DATE,
                                        // EMPLOYEE_ID) set at 112.
                                        DataRow dr = DataTable.Rows.Find(new object[]
                                            {DateWork, drdt[Hr_Constant.EMPLOYEE_ID]});
                                        if (dr == null)
                                        {
                                            // The new row copies the employee's identity,
                                            // organization and work center from the filter row. It
                                            // takes the chosen shift and workday type, with
                                            // DateWork as its work date.
                                            DataRow drAdd = AddNew();
                                            drAdd["user_id"] = user_id;
                                            drAdd[Hr_Constant.EMPLOYEE_ID] = drdt[Hr_Constant.EMPLOYEE_ID].ToString();
                                            if (drdt[Hr_Constant.WORK_CENTER_ID] != DBNull.Value)
                                                drAdd[Hr_Constant.INDEX_LOCATION] =
                                                    drdt[Hr_Constant.WORK_CENTER_ID].ToString();
                                            else
                                                drAdd[Hr_Constant.INDEX_LOCATION] = 0;
                                            drAdd[Hr_Constant.PERSON_NAME] =
                                                drdt[Hr_Constant.PERSON_NAME].ToString();
                                            drAdd[Hr_Constant.EMPLOYEE_CODE] =
                                                drdt[Hr_Constant.EMPLOYEE_CODE].ToString();
                                            drAdd[Hr_Constant.SEX_NAME] = drdt[Hr_Constant.SEX_NAME];
                                            drAdd[Hr_Constant.PR_ORGANIZATION_ID] =
                                                drdt[Hr_Constant.PR_ORGANIZATION_ID].ToString();
                                            drAdd[Hr_Constant.PR_ORGANIZATION_NAME] =
                                                drdt[Hr_Constant.PR_ORGANIZATION_NAME].ToString();
                                            drAdd[Hr_Constant.PR_DEPARTMENT_ID] =
                                                drdt[Hr_Constant.PR_DEPARTMENT_ID].ToString();
                                            if (shift_id.Length > 0)
                                                drAdd[Hr_Constant.SHIFT_ID] = shift_id;
                                            drAdd[Hr_Constant.WORK_DATE] = DateWork;

                                            // On a normal working day, an overtime shift makes the
                                            // row DayOff. On a holiday or a day off, the row keeps
                                            // workType.
                                            if (shift_id == overtimeShiftId //Ngày OT
                                                && workType != Hr_Workday_Type.Holiday
                                                && workType != Hr_Workday_Type.DayOff)
                                                drAdd[Hr_Constant.WORK_TYPE] = Hr_Workday_Type.DayOff;
                                            else
                                                drAdd[Hr_Constant.WORK_TYPE] = workType;

                                            // All four time columns start at midnight of
                                            // focusedDate, before any punches are recorded.
                                            drAdd[Hr_Constant.TIME_INDEX] = focusedDate;
                                            drAdd[Hr_Constant.TIMEKEEPING_DATE] = focusedDate;
                                            drAdd[Hr_Constant.CHECK_IN_TIME] = focusedDate;
                                            drAdd[Hr_Constant.CHECK_OUT_TIME] = focusedDate;
                                            drAdd.EndEdit();
                                        }
                                        else if (dr.RowState != DataRowState.Added)
                                        {
                                            bool isUpdate = false;
                                            // A change of organization also copies the new
                                            // organization's name and the department, so the three
                                            // columns stay in step.
                                            if (drdt[Hr_Constant.PR_ORGANIZATION_ID].ToString() != dr[Hr_Constant.PR_ORGANIZATION_ID].ToString())
                                            {
                                                dr[Hr_Constant.PR_ORGANIZATION_ID] =
                                                    drdt[Hr_Constant.PR_ORGANIZATION_ID].ToString();
                                                dr[Hr_Constant.PR_ORGANIZATION_NAME] =
                                                    drdt[Hr_Constant.PR_ORGANIZATION_NAME].ToString();
                                                dr[Hr_Constant.PR_DEPARTMENT_ID] =
                                                    drdt[Hr_Constant.PR_DEPARTMENT_ID].ToString();
                                                isUpdate = true;
                                            }

                                            if (shift_id != dr[Hr_Constant.SHIFT_ID].ToString())
                                            {
                                                dr[Hr_Constant.SHIFT_ID] = shift_id;
                                                isUpdate = true;
                                            }

                                            // The overtime rule for existing rows matches the one
                                            // for new rows. Any work type other than Holiday or
                                            // DayOff is set to DayOff.
                                            if (dr[Hr_Constant.SHIFT_ID].ToString() == overtimeShiftId)
                                            {
                                                if (dr[Hr_Constant.WORK_TYPE].ToString() != Hr_Workday_Type.Holiday)
                                                {
                                                    if (dr[Hr_Constant.WORK_TYPE].ToString() != Hr_Workday_Type.DayOff)
                                                    {
                                                        dr[Hr_Constant.WORK_TYPE] = Hr_Workday_Type.DayOff;
                                                        isUpdate = true;
                                                    }
                                                }
                                            }

                                            // EndEdit is only called when something changed, so
                                            // rows that did not change keep their row state.
                                            if (isUpdate)
                                                dr.EndEdit();
                                        }
                                    }
                            }
                        }

                        #region [Xóa dòng không tồn tại]

                        // Grid rows whose employee is not in the filtered list are marked deleted.
                        // Rows already deleted are skipped, since their fields cannot be read.
                        foreach (DataRow drdt in DataTable.Rows)
                        {
                            if (drdt.RowState == DataRowState.Deleted) continue;
                            DataRow drExists = dt_TimeWork_Filter.Rows.Find(new object[] { drdt[Hr_Constant.EMPLOYEE_ID] });
                            if (drExists == null)
                                drdt.Delete();
                        }

                        #endregion
                    }
                }
            }
            catch (Exception Ex)
            {
                // The message has the form prefix, then employee id, " | ", organization name, " |
                // ", and the exception text. For example, it ends with "E01 | Branch A | message".
                // Employee id and name are empty if the failure came before the employee loop.
                this.error = new StringBuilder(errorLoadDataPrefix).Append(employeeId)
                    .Append(" | ").Append(organizationName)
                    .Append(" | ").Append(Ex.Message).ToString();
                throw Ex;
            }
        }
    }
}
