/*
 * Builds a per-employee monthly summary of working time, leave, days off and overtime for the
 * period from day_start to day_end. LoadData loads the employee rows and adds one Int16 column per
 * leave group. Unless the empty flag is set, it runs several date-bounded queries into side tables
 * of the shared DataSet and folds their rows into each employee row, matching employee keys
 * against that row's comma list. The constructor runs LoadData before LoadFields, because
 * LoadFields reads the leave group tables that LoadData places in the DataSet through LoadOtherDm.
 * SumColumn_Time then totals a column over the finished rows.
 */
using System;  
using System.Collections.Generic;  
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.HR;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Description: Hr_Employee_Situation_Month utilities
    /// </summary>

    public partial class Hr_Employee_Situation_Month : ObjectBase
    {
        /// <summary>
        /// First bound of the period. It is the only date given to the working-time query, and it
        /// is the lower bound of the days-off, overtime, hour-convert and leave queries.
        /// </summary>
        private DateTime day_start;
        /// <summary>
        /// Second bound of the period. The leave-time query takes it as its only date, and the
        /// range queries take it as their upper bound.
        /// </summary>
        private DateTime day_end;
        /// <summary>
        /// When true, LoadData stops once the employee rows and leave group columns exist, so no
        /// period query runs and every summed column keeps its default.
        /// </summary>
        private bool is_empty;// Tinh chat cua de tu xay dung datatable cho viec thay doi

        /// <summary>
        /// Order matters here: the fields must be set before LoadData reads them, and LoadData must
        /// run before LoadFields, which iterates the leave group tables that LoadData loads.
        /// </summary>
        public Hr_Employee_Situation_Month(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isempty)
            : base(ftsmain, Tables.HR_EMPLOYEE_SITUATION_MONTH)
        {
            this.day_start = day_start;
            this.day_end = day_end;
            this.is_empty = isempty;
            LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Changing the period only updates the field. The data stays as it is until LoadData is
        /// called again.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return day_start;
            }
            set
            {
                day_start = value;
            }
        }

        public DateTime Day_End
        {
            get
            {
                return day_end;
            }
            set
            {
                day_end = value;
            }
        }

        /// <summary>
        /// Setting this does not reload anything. It only affects the next LoadData call.
        /// </summary>
        public bool Is_empty
        {
            get
            {
                return is_empty;
            }
            set
            {
                is_empty = value;
            }
        }

        #region Overrides

        /// <summary>
        /// Registers the fixed summary fields, then one Int16 field for each non-deleted leave
        /// group row. These match the dynamic columns that LoadData adds, so each group's column
        /// has a field description.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EmployeeID, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZE_LEVEL_MANAGER_DISPLAY, DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_StandWorkingTime, DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_StandDayOff, DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Va_SatisfiedTimeInMonth, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Cp_Satisfied, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Va_WorkOnDayOff, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Va_WorkOnDayOff_Real, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Va_WorkOnDayOff_Allowance, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Va_SumAllDayOff, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Ovt_Day_Total, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_PublicDayOff, DbType.Int16, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Va_RemainDayOff, DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employeeholidays.Hr_Leaveday_Hourconvert, DbType.Decimal, false));
            // Relies on LoadData having already run LoadOtherDm. Otherwise this table is absent
            // from the DataSet and the lookup yields null.
            foreach (DataRow dr in DataSet.Tables[Tables.CP_LEAVE_GROUP].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, dr[Cp_LeaveGroup.PK].ToString(), DbType.Int16, false));
                }
            }
            foreach (DataRow dr in DataSet.Tables[Tables.PR_CP_LEAVEDAY_GROUP].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, dr[Pr_Hr_Cp_Leaveday_Group.Cp_LeaveGroup_PK].ToString(), DbType.Int16, false));
                }
            }
        }

        /// <summary>
        /// Picks the permission entry for this screen under either the new or the older security
        /// scheme, depending on the GARRERIAMain setting.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_SITUATION;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_SITUATION;
            }
        }

        /// <summary>
        /// Loads each lookup table only when the DataSet lacks it, so repeated LoadData calls reuse
        /// tables already present. The organization table is a Copy of the shared one, so changes
        /// here do not touch GARRERIAMain's table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Tables.PR_HR_ORGANIZATION) < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(Tables.CP_LEAVE_GROUP) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.CP_LEAVE_GROUP, Cp_LeaveGroup.FIELDS, OrderBy);
            }
            if (DataSet.Tables.IndexOf(Tables.PR_CP_LEAVEDAY_GROUP) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.PR_CP_LEAVEDAY_GROUP, Pr_Hr_Cp_Leaveday_Group.FIELDS, OrderBy);
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all three lookup tables unconditionally. In
        /// multi-organization mode the organization query is limited by the current organization
        /// filter.
        /// </summary>
        public override void RefreshDm()
        {
            if (GARRERIAMain.IsMultiOrganization)
            {
                String cWhere = Hr_Organization_District.DUTY_SECTOR_WHERE_ORG + this.GetOrganizationFilter() + Constants.CLOSE_BRACKET;
                DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Tables.PR_HR_ORGANIZATION, Pr_Hr_Organization.FIELDS, this.GetOrganizationFilter(), cWhere);
            }
            else
            {
                String cWhere = Hr_Organization_District.DUTY_SECTOR_WHERE;
                DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Tables.PR_HR_ORGANIZATION, Pr_Hr_Organization.FIELDS, Pr_Hr_Organization.DEFAULT_WHERE, cWhere);
            }
            DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.CP_LEAVE_GROUP, Cp_LeaveGroup.FIELDS, OrderBy);
            DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.PR_CP_LEAVEDAY_GROUP, Pr_Hr_Cp_Leaveday_Group.FIELDS, OrderBy);
        }

        /// <summary>
        /// Clears the previous results, loads employees, ensures lookup tables and leave group
        /// columns, then (unless empty) loads four period tables, sums them per employee, derives
        /// remaining and allowance values, and finally runs two per-employee queries for hour
        /// conversion and approved leave.
        /// </summary>
        public override void LoadData()
        {
            decimal gnLeavedayHourConvert;
            #region  Reset gia tri
            // Every table this method fills is emptied first, so a second call for another period
            // does not keep or add to the rows of the previous one.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            if (DataSet.Tables[Tables.HR_STANDWORKINGTIME] != null)
            {
                DataSet.Tables[Tables.HR_STANDWORKINGTIME].Clear();
            }
            if (DataSet.Tables[Tables.HR_EMPLOYEESHIFT] != null)
            {
                DataSet.Tables[Tables.HR_EMPLOYEESHIFT].Clear();
            }
            if (DataSet.Tables[Tables.HR_STANDDAYOFF] != null)
            {
                DataSet.Tables[Tables.HR_STANDDAYOFF].Clear();
            }
            if (DataSet.Tables[Tables.HR_OVERTIME] != null)
            {
                DataSet.Tables[Tables.HR_OVERTIME].Clear();
            }
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            #endregion

            String sql = String.Empty;
            // A user whose organization ID equals this fixed value gets the same unfiltered
            // employee query as single-organization mode.
            if (GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID != "9176716195680825")
            {
                sql = PR_Hr_Employee_Sp.LOAD_EMPLOYEE_CONDITION + this.GetOrganizationFilter() + PR_Hr_Employee_Sp.LOAD_EMPLOYEE_ORDER;
            }
            else
            {
                sql = PR_Hr_Employee_Sp.LOAD_EMPLOYEE_CONDITION_NO_ORG;
            }
            DbCommand c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Keys the employee table by employee PK. Setting a primary key on a column that holds
            // duplicate values throws, so the employee query must return each employee once.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Pr_Hr_Employee.PK] };
            // Must run after the employee table exists and before the dynamic columns, which are
            // built from the leave group tables it loads.
            LoadOtherDm();

            DataColumn dc = new DataColumn();
            foreach (DataRow dr in DataSet.Tables[Tables.CP_LEAVE_GROUP].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The Contains check keeps reruns from failing, because Clear removes rows but
                    // keeps columns. It also gives a group ID that appears in both leave tables
                    // only one column.
                    if (!DataSet.Tables[TableName].Columns.Contains(dr[Cp_LeaveGroup.PK].ToString()))
                    {
                        dc = new DataColumn(dr[Cp_LeaveGroup.PK].ToString(), Type.GetType("System.Int16"));
                        // A zero default means every employee row has a number in each group
                        // column, so the later Convert.ToInt16 additions on these columns start
                        // from zero.
                        dc.DefaultValue = Constants.ZERO;
                        DataSet.Tables[TableName].Columns.Add(dc);
                    }
                }
            }
            foreach (DataRow dr in DataSet.Tables[Tables.PR_CP_LEAVEDAY_GROUP].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (!DataSet.Tables[TableName].Columns.Contains(dr[Pr_Hr_Cp_Leaveday_Group.Cp_LeaveGroup_PK].ToString()))
                    {
                        dc = new DataColumn(dr[Pr_Hr_Cp_Leaveday_Group.Cp_LeaveGroup_PK].ToString(), Type.GetType("System.Int16"));
                        dc.DefaultValue = Constants.ZERO;
                        DataSet.Tables[TableName].Columns.Add(dc);
                    }
                }
            }
            #region Nếu là empty thì xong -> Lấy ra hết
            // Empty mode ends here with the structure in place: employees and zeroed group
            // columns, without any period data.
            if (is_empty)
            {
                return;
            }
            #endregion

            #region Lay gio cong
            // The query is concatenated from fixed fragments and parameter names. The Day
            // parameter name appears three times but is added to the command once, with the value
            // day_start.
            string[] lcSql ={
                              HrmSql.Situation_Month_WorkTime_Part1, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              HrmSql.Situation_Month_WorkTime_Part2, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              HrmSql.Situation_Month_WorkTime_Part3, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              HrmSql.Situation_Month_Status_Where, GARRERIAMain.BuildParameterName(Pr_Hr_Employee.Status)};
            sql = String.Concat(lcSql);
            // The organization filter is rewritten to target the manager-level column used by this
            // query, and it is skipped for the same fixed organization ID as above.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != "9176716195680825")
                {
                    string filter = GetOrganizationFilter();
                    filter = filter.Replace(SysColumns.CO_ORGANIZATION_PK, Hr_Employee_Situation_Month.Orgization_Level_Manager);
                    sql = sql + Constants.SQL_AND + filter;
                }
            }
            // The suffix is appended after the optional filter so the filter lands inside the
            // WHERE clause before whatever the suffix closes.
            sql = sql + HrmSql.Situation_Month_Employee_Suffix;
            c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day, DbType.DateTime, day_start);
            // Only employees with the configured default status are included.
            GARRERIAMain.DbMain.AddInParameter(c, Pr_Hr_Employee.Status, DbType.Int16, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, Tables.HR_STANDWORKINGTIME);
            #endregion

            #region Lay du lieu ngay phep
            // Same shape as the working-time query, but Day is bound to day_end instead of
            // day_start, and the results go to HR_EMPLOYEESHIFT.
            lcSql = new string[]{
                              HrmSql.Situation_Month_LeaveTime_Part1, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              HrmSql.Situation_Month_LeaveTime_Part2, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              HrmSql.Situation_Month_LeaveTime_Part3, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              HrmSql.Situation_Month_Status_Where, GARRERIAMain.BuildParameterName(Pr_Hr_Employee.Status)};
            sql = String.Concat(lcSql);
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != "9176716195680825")
                {
                    string filter = GetOrganizationFilter();
                    filter = filter.Replace(SysColumns.CO_ORGANIZATION_PK, Hr_Employee_Situation_Month.Orgization_Level_Manager);
                    sql = sql + Constants.SQL_AND + filter;
                }
            }
            sql = sql + HrmSql.Situation_Month_Employee_Suffix;
            c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day, DbType.DateTime, day_end);
            GARRERIAMain.DbMain.AddInParameter(c, Pr_Hr_Employee.Status, DbType.Int16, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, Tables.HR_EMPLOYEESHIFT);

            // The days-off query takes both bounds. Its organization filter targets the
            // EG_CO_ORGANIZATION_LEVEL_PK column instead of the manager-level column.
            lcSql = new string[]{
                              HrmSql.Situation_Month_DayOff_Part1, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              " AND ", GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_DayOff_Part2, GARRERIAMain.BuildParameterName(Pr_Hr_Employee.Status),
                              HrmSql.Situation_Month_Period_Where, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_Period_Close};
            sql = String.Concat(lcSql);
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != "9176716195680825")
                {
                    string filter = GetOrganizationFilter();
                    filter = filter.Replace(SysColumns.CO_ORGANIZATION_PK, SysColumns.EG_CO_ORGANIZATION_LEVEL_PK);
                    sql = sql + Constants.SQL_AND + filter;
                }
            }
            sql = sql + HrmSql.Situation_Month_Period_Suffix;
            c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(c, Pr_Hr_Employee.Status, DbType.Int16, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day, DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day_End, DbType.DateTime, day_end);
            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, Tables.HR_STANDDAYOFF);
            // Keyed by employee PK like the main table, so this query must also return at most one
            // row per employee.
            DataSet.Tables[Tables.HR_STANDDAYOFF].PrimaryKey = new DataColumn[] { DataSet.Tables[Tables.HR_STANDDAYOFF].Columns[Pr_Hr_Employee.PK] };

            // The overtime query mirrors the days-off query: the same bounds, the same filter
            // column and the same suffix, loaded into HR_OVERTIME.
            lcSql = new string[]{
                              HrmSql.Situation_Month_Overtime_Part1, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day),
                              " AND ", GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_Overtime_Part2, GARRERIAMain.BuildParameterName(Pr_Hr_Employee.Status),
                              HrmSql.Situation_Month_Period_Where, GARRERIAMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_Period_Close};
            sql = String.Concat(lcSql);
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != "9176716195680825")
                {
                    string filter = GetOrganizationFilter();
                    filter = filter.Replace(SysColumns.CO_ORGANIZATION_PK, SysColumns.EG_CO_ORGANIZATION_LEVEL_PK);
                    sql = sql + Constants.SQL_AND + filter;
                }
            }
            sql = sql + HrmSql.Situation_Month_Period_Suffix;
            c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(c, Pr_Hr_Employee.Status, DbType.Int16, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day, DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day_End, DbType.DateTime, day_end);
            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, Tables.HR_OVERTIME);
            DataSet.Tables[Tables.HR_OVERTIME].PrimaryKey = new DataColumn[] { DataSet.Tables[Tables.HR_OVERTIME].Columns[Pr_Hr_Employee.PK] };
            #endregion

            #region Tong ngay phep
            // Each employee row's EmployeeTimeID holds a quoted, comma-separated key list. Quotes
            // are stripped, and every working-time row whose employee PK InListAbsolute finds in
            // that list contributes its CONSTAN_TIME. For example, list 'A','B' becomes A,B, and
            // rows for A with 8 and B with 4 add 12.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    String GroupDayOff = dr[Hr_EmployeeShift.EmployeeTimeID].ToString();
                    GroupDayOff = GroupDayOff.Replace(Constants.QUOTE, "");

                    foreach (DataRow dr1 in DataSet.Tables[Tables.HR_STANDWORKINGTIME].Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            String LeaveGroupID = dr1[Cp_LeaveGroup.PK].ToString();

                            if (GARRERIA.Base.Utilities.Functions.InListAbsolute(dr1[Pr_Hr_Employee.PK].ToString(), GroupDayOff))
                            {
                                // This inner loop only checks that the row's leave group exists in
                                // CP_LEAVE_GROUP. If that ID appears in several non-deleted rows,
                                // the time is added once per match.
                                foreach (DataRow dr2 in DataSet.Tables[Tables.CP_LEAVE_GROUP].Rows)
                                {
                                    if (dr2.RowState != DataRowState.Deleted)
                                    {
                                        if (dr2[Cp_LeaveGroup.PK].ToString() == LeaveGroupID)
                                        {
                                            // Convert.ToInt16 throws on DBNull, so
                                            // Va_SatisfiedTimeInMonth must come back from the
                                            // employee query as a number.
                                            dr[Hr_Employee_Situation_Month.Va_SatisfiedTimeInMonth] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Va_SatisfiedTimeInMonth]) + Convert.ToInt16(dr1[Hr_EmployeeShift.CONSTAN_TIME]);
                                            dr.EndEdit();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Second pass over the same employees. Leave-time rows feed Cp_Satisfied, both
            // WorkOnDayOff counters and the column named after the row's leave group. Then the
            // days-off and overtime tables are summed, and the derived values are computed from
            // the finished totals.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    String GroupDayOff = dr[Hr_EmployeeShift.EmployeeTimeID].ToString();
                    GroupDayOff = GroupDayOff.Replace(Constants.QUOTE, "");

                    foreach (DataRow dr1 in DataSet.Tables[Tables.HR_EMPLOYEESHIFT].Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            String LeaveGroupID = dr1[Cp_LeaveGroup.PK].ToString();

                            if (GARRERIA.Base.Utilities.Functions.InListAbsolute(dr1[Pr_Hr_Employee.PK].ToString(), GroupDayOff))
                            {
                                foreach (DataRow dr2 in DataSet.Tables[Tables.CP_LEAVE_GROUP].Rows)
                                {
                                    if (dr2.RowState != DataRowState.Deleted)
                                    {
                                        if (dr2[Cp_LeaveGroup.PK].ToString() == LeaveGroupID)
                                        {
                                            dr[Hr_Employee_Situation_Month.Cp_Satisfied] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Cp_Satisfied]) + Convert.ToInt16(dr1[Hr_EmployeeShift.CONSTAN_TIME]);
                                            dr[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff_Real] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff_Real]) + Convert.ToInt16(dr1[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff_Real]);
                                            dr[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff]) + Convert.ToInt16(dr1[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff]);
                                            // The column named by LeaveGroupID exists because the
                                            // group was found in CP_LEAVE_GROUP, and LoadData
                                            // created a column for every group in that table.
                                            dr[LeaveGroupID] = Convert.ToInt16(dr[LeaveGroupID]) + Convert.ToInt16(dr1[Hr_EmployeeShift.CONSTAN_TIME]);
                                            dr.EndEdit();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Adds up Hr_StandDayOff for every days-off row whose employee PK is in this
                    // row's key list.
                    foreach (DataRow dr1 in DataSet.Tables[Tables.HR_STANDDAYOFF].Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            if (GARRERIA.Base.Utilities.Functions.InListAbsolute(dr1[Pr_Hr_Employee.PK].ToString(), GroupDayOff))
                            {
                                dr[Hr_Employee_Situation_Month.Hr_Va_SumAllDayOff] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Hr_Va_SumAllDayOff]) + Convert.ToInt16(dr1[Hr_Employeeholidays.Hr_StandDayOff]);
                                dr.EndEdit();
                            }
                        }
                    }
                    // Adds up the overtime day count the same way, reading CP_Leaveday_Overday
                    // from each matching HR_OVERTIME row.
                    foreach (DataRow dr1 in DataSet.Tables[Tables.HR_OVERTIME].Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            if (GARRERIA.Base.Utilities.Functions.InListAbsolute(dr1[Pr_Hr_Employee.PK].ToString(), GroupDayOff))
                            {
                                dr[Hr_Employee_Situation_Month.Ovt_Day_Total] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Ovt_Day_Total]) + Convert.ToInt16(dr1[Pr_Hr_Employee.CP_Leaveday_Overday]);
                                dr.EndEdit();
                            }
                        }
                    }
                    #region Tính ngày phép còn lại
                    // The first pass has already finished Va_SatisfiedTimeInMonth, so this uses
                    // complete totals. For example, Cp_Satisfied 20 and Va_SatisfiedTimeInMonth 12
                    // give a remainder of 8, and a negative result is stored as is.
                    dr[Hr_Employee_Situation_Month.Hr_Va_RemainDayOff] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Cp_Satisfied]) - Convert.ToInt16(dr[Hr_Employee_Situation_Month.Va_SatisfiedTimeInMonth]);
                    // Allowance is Cp_Satisfied minus both WorkOnDayOff counters. For example, 20
                    // − 3 − 2 gives 15.
                    dr[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff_Allowance] = Convert.ToInt16(dr[Hr_Employee_Situation_Month.Cp_Satisfied]) - Convert.ToInt16(dr[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff]) - Convert.ToInt16(dr[Hr_Employee_Situation_Month.Hr_Va_WorkOnDayOff_Real]);
                    #endregion
                }
            }
            #endregion

            #region Lay su dang ki nghi cua nhan vien
            // Runs two database queries per employee row, so the cost grows with the employee
            // count.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    String GroupDayOff = dr[Hr_EmployeeShift.EmployeeTimeID].ToString();
                    // The key list is split into separate values so each one can be bound as its
                    // own parameter rather than placed into the SQL text.
                    String[] employeeIDs = SplitInList(GroupDayOff);
                    String employeeParams = BuildInParameterNames(employeeIDs);

                    // The IN list is filled with the numbered parameter names. An empty key list
                    // produces an empty name list here.
                    lcSql = new string[]{
                              HrmSql.Situation_Month_HourConvert_Select, GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day),
                              Constants.SQL_AND, GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_In_Employee, employeeParams,
                              HrmSql.Situation_Month_In_Close};
                    sql = String.Concat(lcSql);
                    c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day, DbType.DateTime, this.day_start);
                    GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day_End, DbType.DateTime, this.Day_End);
                    AddInParameters(c, employeeIDs);
                    DataTable dtHourConvert = GARRERIAMain.DbMain.LoadDataTable(c, Hr_Employeeholidays.Hr_Leaveday_Hourconvert);
                    // Only the first returned row is read. The DataRow indexer returns DBNull
                    // rather than null for a missing value, and DBNull's ToString is empty, so the
                    // empty-string check is what skips it.
                    if (dtHourConvert.Rows.Count > 0)
                    {
                        if (dtHourConvert.Rows[0][Hr_Employeeholidays.Hr_Leaveday_Hourconvert] != null)
                        {
                            if (dtHourConvert.Rows[0][Hr_Employeeholidays.Hr_Leaveday_Hourconvert].ToString() != String.Empty)
                            {
                                // If TryParse fails, it sets its output to 0, so an unparsable
                                // value writes 0 into the row rather than leaving the previous
                                // value.
                                decimal.TryParse(dtHourConvert.Rows[0][Hr_Employeeholidays.Hr_Leaveday_Hourconvert].ToString(), out gnLeavedayHourConvert);
                                dr[Hr_Employeeholidays.Hr_Leaveday_Hourconvert] = gnLeavedayHourConvert;
                                dr.EndEdit();
                            }
                        }
                    }

                    #region Lấy những ngày đc phép nghỉ
                    // The date and employee parameter names are repeated across three fragments.
                    // Each name is added to the command once, so every occurrence gets the same
                    // value.
                    lcSql = new string[]{
                              HrmSql.Situation_Month_Leave_Part1, GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day),
                              " AND ", GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_In_Employee, employeeParams,
                              HrmSql.Situation_Month_Leave_Part2, GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day),
                              " AND ", GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_In_Employee, employeeParams,
                              HrmSql.Situation_Month_Leave_Part3, GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day),
                              " AND ", GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.Day_End),
                              HrmSql.Situation_Month_In_Employee, employeeParams,
                              HrmSql.Situation_Month_Leave_Part4};
                    sql = String.Concat(lcSql);
                    c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day, DbType.DateTime, this.day_start);
                    GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.Day_End, DbType.DateTime, this.day_end);
                    AddInParameters(c, employeeIDs);
                    // Only leave entries whose status equals Hr_Employee_Leave_Status.OK are
                    // matched.
                    GARRERIAMain.DbMain.AddInParameter(c, Pr_Hr_Employee_Default.CP_DAYOFF_LEAVEDAY_STATUS_OK, DbType.Int16, Hr_Employee_Leave_Status.OK);
                    foreach (DataRow dr1 in GARRERIAMain.DbMain.LoadDataTable(c, Tables.PR_HR_EMPLOYEE_SITUATION).Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            String _Cp_LeaveGroup_ID = dr1[Pr_Hr_Cp_Leaveday_Group.Cp_LeaveGroup_PK].ToString();
                            // Rows without a leave group ID, or whose group has no column in this
                            // table, are skipped.
                            if (_Cp_LeaveGroup_ID.Length > 0)
                            {
                                if (dr.Table.Columns.Contains(_Cp_LeaveGroup_ID))
                                {
                                    // This assigns rather than adds. The last returned row for a
                                    // group replaces both earlier rows and the total summed into
                                    // that column from HR_EMPLOYEESHIFT.
                                    dr[_Cp_LeaveGroup_ID] = Convert.ToInt16(dr1[Cp_Leaveday.Hr_Leaveday_Hourconvert]);
                                    dr.EndEdit();
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

        }

        /// <summary>
        /// Loads only the table shape from a dedicated query and makes it the current DataTable. It
        /// does not add the dynamic leave group columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            String sql = HrmSql.LoadEmptyData_Employee_Situation_Month;
            DbCommand c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #endregion
        /// <summary>
        /// Turns a quoted comma list into clean values and drops empty entries. For example, 'E1',
        /// 'E2',, gives E1 and E2.
        /// </summary>
        private String[] SplitInList(String list)
        {
            List<String> values = new List<String>();
            foreach (String item in list.Split(','))
            {
                String value = item.Replace(Constants.QUOTE, "").Trim();
                if (value.Length > 0)
                {
                    values.Add(value);
                }
            }
            return values.ToArray();
        }

        /// <summary>
        /// Names are EmployeeTimeID followed by the index 0, 1, …, joined with commas. An empty
        /// array returns an empty string.
        /// </summary>
        private String BuildInParameterNames(String[] values)
        {
            String[] names = new String[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = GARRERIAMain.DbMain.BuildParameterName(Hr_EmployeeShift.EmployeeTimeID + i);
            }
            return String.Join(",", names);
        }

        /// <summary>
        /// Must receive the same array that was passed to BuildInParameterNames, because each value
        /// is bound to the name with the same index.
        /// </summary>
        private void AddInParameters(DbCommand c, String[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                GARRERIAMain.DbMain.AddInParameter(c, Hr_EmployeeShift.EmployeeTimeID + i, DbType.String, values[i]);
            }
        }

        /// <summary>
        /// Adds up the column over rows accepted by IsValidRow. A DBNull value makes
        /// Convert.ToInt16 throw, and the running total is kept as Int16.
        /// </summary>
        public Int16 SumColumn_Time(String field)
        {
            Int16 total = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (base.IsValidRow(dr))
                {
                    total = (Int16)(total + Convert.ToInt16(dr[field]));
                }
            }
            return total;
        }
    }
}
