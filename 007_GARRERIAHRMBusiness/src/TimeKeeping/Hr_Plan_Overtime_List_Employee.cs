/*
 * Keeps the employee rows of an overtime plan in a DataTable inside this object's DataSet, and
 * works out shift totals from the in and out times on each row. After construction, LoadFields
 * registers the column descriptions. LoadEmptyData gives the table its columns and attaches lookup
 * tables through LoadOtherDm. Load_Employee_By_Day and Load_Employee_By_Employee then refill the
 * table, either by query or by building one row per day from the employee's settings.
 * Calculate_Overtime and Calculate_Overtime_RQ write Total_Shift_OT and Total_Shift back into a
 * single row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_Overtime_List_Employee : ObjectBase
    {
        #region Fields
        /// <summary>
        /// Set only by the first constructor and the Day_Create property; no method shown here
        /// reads it.
        /// </summary>
        private DateTime day_create;
        /// <summary>
        /// Like day_end, this starts at DateTime.MinValue and changes only through its property.
        /// </summary>
        private DateTime day_start;
        private DateTime day_end;
        /// <summary>
        /// A flag the caller sets through Is_import; the load and calculate methods shown here do
        /// not read it.
        /// </summary>
        private bool is_import = false;
        private string organizationID = string.Empty;
        /// <summary>
        /// Filled once at construction from GetOrganizationFilter; LoadOtherDm and
        /// Load_Employee_By_Day call GetOrganizationFilter again instead of reading this field.
        /// </summary>
        public string mOrganizationFilter = string.Empty;
        #endregion
        public string error = string.Empty;



        /// <summary>
        /// Records daystart as Day_Create and builds the field list without loading any rows, so
        /// LoadEmptyData or a Load_Employee_By method must run before DataTable is used.
        /// </summary>
        public Hr_Plan_Overtime_List_Employee(GARRERIAMain garreriaMain, DateTime daystart)
            : base(garreriaMain, SetValue.Hr_Plan_Overtime_List_Employee.TableName)
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            day_create = daystart;
            LoadFields();
        }

        /// <summary>
        /// When isempty is false this calls LoadData, which has an empty body here, so either way
        /// the object ends up with only its field list.
        /// </summary>
        public Hr_Plan_Overtime_List_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, SetValue.Hr_Plan_Overtime_List_Employee.TableName)
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();

        }

        /// <summary>
        /// Builds only the organization filter and the field list; no rows or lookup tables are
        /// loaded.
        /// </summary>
        public Hr_Plan_Overtime_List_Employee(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, SetValue.Hr_Plan_Overtime_List_Employee.TableName)
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            LoadFields();
        }

        #region Properties
        public bool Is_import
        {
            get { return is_import; }
            set { is_import = value; }
        }
        /// <summary>
        /// Plain accessors over the date fields; nothing here keeps Day_Start before Day_End.
        /// </summary>
        public DateTime Day_Create
        {
            get { return day_create; }
            set { day_create = value; }
        }
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }
        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }
        public string OrganizationID
        {
            get { return organizationID; }
            set { organizationID = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces FieldCollection with a fresh list on each call, so calling it twice does not
        /// duplicate entries. The column names come from several SetValue groups, not just this
        /// table's own.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // The fourth argument is a constant bool: "0 > 0" is false and "50 > 0", "500 > 0" or
            // "20 > 0" is true, so every call passes either true or false, never a number.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Row_ID, System.Data.DbType.Int32, 0 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_ID, System.Data.DbType.String, 50 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Stop_Reason, System.Data.DbType.String, 500 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Create_By, System.Data.DbType.String, 50 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Create_Date, System.Data.DbType.DateTime, 0 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Update_By, System.Data.DbType.String, 50 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Update_Date, System.Data.DbType.DateTime, 0 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Page, System.Data.DbType.String, 50 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Role_ID, System.Data.DbType.Int32, 0 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Perform_ID, System.Data.DbType.Int32, 0 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Status_ID, System.Data.DbType.Int32, 0 > 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_Level, System.Data.DbType.String, 20 > 0));
            // From here on, the three-argument overload of GetFieldInfo is used, with no bool.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_Name, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Organization_ID, System.Data.DbType.String));
            // These entries use column names defined under SetValue.Hr_Plan_Overtime but are
            // registered against this class's TableName.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_In_Morning, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_Out_Morning, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_In_Morning_Val, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_Out_Morning_Val, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_In_Afternoon, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_Out_Afternoon, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Description, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Overtime_Time_Index, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Overtime_Type_Index, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_In_Afternoon_Val, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Time_Out_Afternoon_Val, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Day_Register, System.Data.DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.User_Register, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Decided_By, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Decided_Date, System.Data.DbType.DateTime));
            // Total_Work and Max_Total_Work are added twice: once with names from
            // Bo_Pb_Expense_Apply_Item here, and again from Hr_Plan_Overtime further down.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Pb_Expense_Apply_Item.Total_Work, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Bo_Pb_Expense_Apply_Item.Max_Total_Work, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Overtime_Detail_ID, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Limit_Night, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Limit_Night_Value, System.Data.DbType.Boolean));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Stop_Reason, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Approved, System.Data.DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Is_Limit, System.Data.DbType.Boolean));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Is_Weekend, System.Data.DbType.Boolean));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Weekend_Acreage, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Total_Shift, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Max_Total_Shift, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Total_Work, System.Data.DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, SetValue.Hr_Plan_Overtime.Max_Total_Work, System.Data.DbType.Decimal));
        }

        /// <summary>
        /// Runs the fixed LoadEmpty statement to give the table its columns and then attaches the
        /// lookup tables. Load_Employee_By_Employee depends on this having run, because it calls
        /// NewRow on DataTable.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = SetValue.Hr_Plan_Overtime_List_Employee.LoadEmpty;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Loads into this.DataSet under TableName, and DataTable is then reread from the
            // DataSet so the field points at that same table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Runs after the main table is loaded, so the lookup tables end up in the same DataSet
            // as the rows they describe.
            LoadOtherDm();
        }
        public override void UpdateData()
        {
        }
        /// <summary>
        /// Has no body; rows reach DataTable only through LoadEmptyData, Load_Employee_By_Day or
        /// Load_Employee_By_Employee.
        /// </summary>
        public override void LoadData()
        {
        }
        public override void SetRole()
        {
        }
        /// <summary>
        /// Attaches each lookup table only when no table of that name is already in the DataSet. A
        /// second call therefore reloads nothing, and RefreshDm is the method that reloads.
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the name is absent, so this branch runs only on the first
            // call for this DataSet.
            if (this.DataSet.Tables.IndexOf(SetValue.Hr_Organization.TableName) < 0)
            {
                // A DataTable can belong to only one DataSet, so the shared organization table is
                // copied rather than added directly.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf(SetValue.Bo_Organization.TableName) < 0)
            {
                DataTable dtDM = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Bo_Organization.TableName, SetValue.Hr_Position_Employee.TableName, SetValue.Bo_Organization.Organization_ID);
            }
            if (this.DataSet.Tables.IndexOf(SetValue.Bo_Position_Employee.TableName) < 0)
            {
                DataTable dtDM = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Bo_Position_Employee.TableName, SetValue.Hr_Position_Employee.Position_Employee_ID, SetValue.Bo_Organization.Organization_ID);
            }
            if (this.DataSet.Tables.IndexOf(SetValue.Adm_Department.TableName) < 0)
            {
                DataTable dtDM = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, SetValue.Adm_Department.TableName, SetValue.Hr_Employee_Type.EmployeeTypeID);
            }
            if (this.DataSet.Tables.IndexOf(SetValue.Hr_Group_Employee.TableName) < 0)
            {
                // The group table is the only one filtered by the current user's organization
                // scope, with Organization_Filter_End appended to the filter text.
                DataTable dtDM = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Hr_Group_Employee.TableName, SetValue.Hr_Position_Employee.TableName, this.GetOrganizationFilter() + SetValue.Hr_Group_Employee.Organization_Filter_End);
            }
            if (this.DataSet.Tables.IndexOf(SetValue.Hr_Employee_Type.TableName) < 0)
            {
                DataTable dtDM = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Hr_Employee_Type.TableName, SetValue.Hr_Position_Employee.TableName, SetValue.Hr_Employee_Type.EmployeeTypeID);
            }
        }
        /// <summary>
        /// Calls LoadLocalizedTable for six tables with no presence check, unlike LoadOtherDm. It
        /// also covers Hr_Plan_Overtime_Setting and Hr_Employee but not Adm_Department or
        /// Hr_Group_Employee.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtAPD = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Hr_Organization.TableName, SetValue.Hr_Organization.Code, SetValue.Bo_Organization.Organization_ID);
            DataTable dtADM = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Bo_Organization.TableName, SetValue.Hr_Position_Employee.TableName, SetValue.Bo_Organization.Organization_ID);
            DataTable dtPLHSTT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Hr_Plan_Overtime_Setting.TableName, SetValue.Hr_Plan_Overtime_Setting.Hr_Plan_Overtime_Setting_ID, SetValue.Bo_Organization.Organization_ID);
            DataTable dtLTES = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Hr_Employee.TableName, SetValue.Hr_Employee.Employee_Code, SetValue.Bo_Organization.Organization_ID);
            DataTable dtPB = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Bo_Position_Employee.TableName, SetValue.Hr_Position_Employee.Position_Employee_ID, SetValue.Bo_Organization.Organization_ID);
            DataTable dtOR = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SetValue.Hr_Employee_Type.TableName, SetValue.Hr_Position_Employee.TableName, SetValue.Hr_Employee_Type.EmployeeTypeID);
        }


        /// <summary>
        /// Refills DataTable with the employees for one day. When is_out_late is true, a single
        /// parameterised query keyed on Day_Register is used. Otherwise a nine-part statement is
        /// used that mixes literal dates and a parameter and may be narrowed by organization.
        /// </summary>
        public void Load_Employee_By_Day(bool is_out_late, DateTime day_overtime)
        {
            // The day as a formatted text literal, used only by the else branch, where it is
            // spliced into SQL parts one to five.
            string dayQuery = day_overtime.ToString(Format.DateQuery);
            if (is_out_late)
            {
                // The placeholder text comes from BuildParameterName, so its prefix matches the
                // database provider. The name given to AddInParameter below must match it.
                string commandText = (SetValue.Hr_Plan_Overtime.LoadByDayRegister + GARRERIAMain.BuildParameterName(SetValue.Hr_Plan_Overtime.Param_Day_Register));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                // Clearing first means the table holds only this day's rows rather than adding
                // them to an earlier load. The null check covers a table that has never been
                // loaded.
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.AddInParameter(cmd, SetValue.Hr_Plan_Overtime.Param_Day_Register, DbType.DateTime, day_overtime);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // Parts one to five are each followed by the same date text, so the date is
                // written into the statement five times as a literal rather than passed as a
                // parameter.
                string strSQL = SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT + dayQuery;
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part2 + dayQuery;
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part3 + dayQuery;
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part4 + dayQuery;
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part5 + dayQuery;
                // Parts six to eight each end with the same Param_Day_Overtime placeholder, and it
                // is bound only once, below.
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part6 + GARRERIAMain.BuildParameterName(SetValue.Hr_Plan_Overtime_List_Employee.Param_Day_Overtime);
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part7 + GARRERIAMain.BuildParameterName(SetValue.Hr_Plan_Overtime_List_Employee.Param_Day_Overtime);
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part8 + GARRERIAMain.BuildParameterName(SetValue.Hr_Plan_Overtime_List_Employee.Param_Day_Overtime);
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByDay_OT_Part9;

                // The extra filter is added only when the database is multi-organization and the
                // user's organization equals Tc_TB; all other users get the unfiltered statement.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (GARRERIAMain.UserInfo.OrganizationID == SetValue.Hr_Plan_Overtime_List_Employee.Tc_TB)
                    {
                        string orgFilter = this.GetOrganizationFilter();
                        // Renames the organization column in the filter text so that it points at
                        // the Organization_Leadership column inside the statement.
                        orgFilter = orgFilter.Replace(SetValue.Bo_Hr_Plan_Overtime_List_Employee.Organization_ID, SetValue.Organization_Leadership.Organization_ID);
                        // And_Filter opens the extra condition and CloseBracket ends it, so the
                        // filter text must be a complete condition.
                        strSQL = strSQL + SetValue.Common.And_Filter + orgFilter + Chars.CloseBracket;
                    }
                }


                if (DataTable != null)
                    DataTable.Clear();

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                // The one binding serves all three Param_Day_Overtime placeholders added by parts
                // six to eight.
                GARRERIAMain.DbMain.AddInParameter(cmd, SetValue.Hr_Plan_Overtime_List_Employee.Param_Day_Overtime, DbType.DateTime, day_overtime);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
        }
        /// <summary>
        /// Refills DataTable for one employee across a date range. When is_out_late is true, the
        /// rows are queried. Otherwise one row per day is built from the employee's overtime
        /// setting, and no per-day data is read from the database.
        /// </summary>
        public void Load_Employee_By_Employee(bool is_out_late, string employee_id, DateTime start_date, DateTime end_date)
        {
            if (is_out_late)
            {
                // The statement is built in three parts; the employee placeholder uses the
                // Employee_ID column name as its parameter name.
                string strSQL = SetValue.Hr_Plan_Overtime_List_Employee.LoadByEmployee_OT + GARRERIAMain.BuildParameterName(SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_ID);
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByEmployee_OT_Part2 + GARRERIAMain.BuildParameterName(SetValue.Common.Param_Start_Date);
                strSQL += SetValue.Hr_Plan_Overtime_List_Employee.LoadByEmployee_OT_Part3 + GARRERIAMain.BuildParameterName(SetValue.Common.Param_End_Date);
                if (DataTable != null)
                    DataTable.Clear();

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // The parameters are bound by name, so the order here differs from their order in
                // the SQL text.
                GARRERIAMain.DbMain.AddInParameter(cmd, SetValue.Common.Param_Start_Date, DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(cmd, SetValue.Common.Param_End_Date, DbType.DateTime, end_date);
                GARRERIAMain.DbMain.AddInParameter(cmd, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_ID, DbType.String, employee_id);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // CloseBracket ends a condition that LoadByEmployeeID opens, so the lookup returns
                // only this employee's setting rows.
                string strSQL = SetValue.Common.LoadByEmployeeID + GARRERIAMain.BuildParameterName(SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_ID) + Chars.CloseBracket;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_ID, DbType.String, employee_id);
                // The setting rows go into a standalone table that is not added to this.DataSet;
                // it serves only as the source for the copied values.
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, SetValue.Hr_Plan_Overtime_Setting.TableName);
                // When the employee has no setting row, the method returns without clearing
                // DataTable, so any earlier rows stay in place.
                if (dt.Rows.Count > 0)
                {
                    if (DataTable != null)
                        DataTable.Clear();
                    // The loop bound is the Days part of the difference returned by
                    // TimeTools.DateDiff for end_date and start_date.
                    TimeSpan tSpan = TimeTools.DateDiff(end_date, start_date);
                    // The loop runs inclusively from 0 to tSpan.Days. For a Days value of 2 it
                    // builds three rows, dated start_date, start_date+1 and start_date+2. If Days
                    // is negative, no rows are built.
                    for (int i = 0; i <= tSpan.Days; i++)
                    {
                        try
                        {

                            // NewRow is called on DataTable without a null check, so this branch
                            // requires the table to exist already, for example after
                            // LoadEmptyData.
                            DataRow row = this.DataTable.NewRow();
                            foreach (DataColumn column in this.DataTable.Columns)
                            {
                                // Each column gets a default from its type name before the real
                                // values are copied in. Strings get empty text, DateTimes get
                                // today's date and other types get 0, while Boolean columns are
                                // left unset.
                                if (column.DataType.Name == SetValue.Common.Type_String)
                                {
                                    row[column.ColumnName] = string.Empty;
                                }
                                else if (column.DataType.Name == SetValue.Common.Type_DateTime)
                                {
                                    row[column.ColumnName] = DateTime.Today.Date;
                                }
                                else if (column.DataType.Name != SetValue.Common.Type_Boolean)
                                {
                                    row[column.ColumnName] = 0;
                                }
                            }

                            // Every generated row copies its employee values and morning and
                            // afternoon times from the first setting row only; any further setting
                            // rows are ignored.
                            row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_ID] = employee_id;
                            row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_Level] = dt.Rows[0][SetValue.Bo_Hr_Plan_Overtime_List_Employee.Employee_Level];
                            row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Stop_Reason] = dt.Rows[0][SetValue.Bo_Hr_Plan_Overtime_List_Employee.Stop_Reason];
                            row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Role_ID] = dt.Rows[0][SetValue.Bo_Hr_Plan_Overtime_List_Employee.Role_ID];
                            row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Organization_ID] = dt.Rows[0][SetValue.Bo_Hr_Plan_Overtime_List_Employee.Organization_ID];
                            row[SetValue.Hr_Plan_Overtime.Time_In_Morning] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_In_Morning];
                            row[SetValue.Hr_Plan_Overtime.Time_Out_Morning] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_Out_Morning];
                            row[SetValue.Hr_Plan_Overtime.Time_In_Afternoon] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_In_Afternoon];
                            row[SetValue.Hr_Plan_Overtime.Time_Out_Afternoon] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_Out_Afternoon];
                            row[SetValue.Hr_Plan_Overtime.Time_In_Afternoon_Val] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_In_Afternoon_Val];
                            row[SetValue.Hr_Plan_Overtime.Time_Out_Afternoon_Val] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_Out_Afternoon_Val];
                            row[SetValue.Hr_Plan_Overtime.Time_In_Morning_Val] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_In_Morning_Val];
                            row[SetValue.Hr_Plan_Overtime.Time_Out_Morning_Val] = dt.Rows[0][SetValue.Hr_Plan_Overtime.Time_Out_Morning_Val];
                            // Day_Start, Day_End, Day_Register, Day_Overtime and Day_Decided all
                            // get the same loop date. Because AddDays keeps the time of day, any
                            // time part of start_date carries into every row.
                            row[SetValue.Hr_Plan_Overtime.Day_Start] = start_date.AddDays(i);
                            row[SetValue.Hr_Plan_Overtime.Day_End] = start_date.AddDays(i);
                            row[SetValue.Hr_Plan_Overtime.Day_Register] = start_date.AddDays(i);
                            row[SetValue.Hr_Plan_Overtime.Day_Overtime] = start_date.AddDays(i);
                            row[SetValue.Hr_Plan_Overtime.Day_Decided] = start_date.AddDays(i);
                            // Every generated row gets the time at which it was built, not the
                            // date of that row.
                            row[SetValue.Hr_Plan_Overtime.Create_Date] = DateTime.Now;
                            // The row is added only after every assignment has succeeded, so a
                            // missing column throws before the table changes for that day. Rows
                            // added on earlier iterations stay.
                            DataTable.Rows.Add(row);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }

                }
            }
        }
        #endregion
        /// <summary>
        /// Tính tổng công làm thêm giờ 
        /// </summary>
        public void Calculate_Overtime(DataRow row)
        {
            // Convert.ToDateTime throws on DBNull, so both morning times must hold values. An out
            // time equal to the in time takes this branch and gives a span of zero.
            if (DateTime.Compare(Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Morning]), Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Morning])) <= 0)
            {
                TimeSpan span = TimeTools.DateDiff(Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Morning]), Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Morning]));
                // Only the Hours and Minutes of the span are used, so seconds are dropped and any
                // whole days are not counted. For example, 3h30m gives 210 minutes and then 3.5
                // hours in decimal, which is divided by Work_Number_hours and rounded with
                // Will_Round.
                row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Total_Shift_OT] = Functions.Round((((Convert.ToDecimal(span.Hours * 60 + span.Minutes)) / 60) / SetValue.Hr_Plan_Overtime_List_Employee.Work_Number_hours), SetValue.Hr_Plan_Overtime_List_Employee.Will_Round);
            }
            else
            {
                TimeSpan span;
                DateTime timeIn = Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Morning]);
                // When the out time is earlier than the in time, the in time is moved by Minus
                // days before the difference is taken. The total is then computed with the same
                // formula as the first branch.
                span = TimeTools.DateDiff(timeIn.AddDays(SetValue.Hr_Plan_Overtime_List_Employee.Minus), Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Morning]));
                row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Total_Shift_OT] = Functions.Round((((Convert.ToDecimal(span.Hours * 60 + span.Minutes)) / 60) / SetValue.Hr_Plan_Overtime_List_Employee.Work_Number_hours), SetValue.Hr_Plan_Overtime_List_Employee.Will_Round);
            }
        }
        /// <summary>
        /// Does the afternoon counterpart of Calculate_Overtime, writing Total_Shift instead of
        /// Total_Shift_OT. When Overtime_Type_Index is 0 it also copies the afternoon values over
        /// the morning ones.
        /// </summary>
        public void Calculate_Overtime_RQ(DataRow row)
        {
            // The first branch uses the List_Employee constants, exactly as Calculate_Overtime
            // does.
            if (DateTime.Compare(Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Afternoon]), Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Afternoon])) <= 0)
            {
                TimeSpan span = TimeTools.DateDiff(Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Afternoon]), Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Afternoon]));
                row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Total_Shift] = Functions.Round((((Convert.ToDecimal(span.Hours * 60 + span.Minutes)) / 60) / SetValue.Hr_Plan_Overtime_List_Employee.Work_Number_hours), SetValue.Hr_Plan_Overtime_List_Employee.Will_Round);
            }
            else
            {

                TimeSpan span;
                DateTime timeIn = Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Afternoon]);
                // This branch takes Minus, Work_Number_hours and Will_Round from
                // SetValue.Hr_Plan_Overtime instead of SetValue.Hr_Plan_Overtime_List_Employee, so
                // the two branches can divide and round by different constants.
                span = TimeTools.DateDiff(timeIn.AddDays(SetValue.Hr_Plan_Overtime.Minus), Convert.ToDateTime(row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Afternoon]));
                row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Total_Shift] = Functions.Round((((Convert.ToDecimal(span.Hours * 60 + span.Minutes)) / 60) / SetValue.Hr_Plan_Overtime.Work_Number_hours), SetValue.Hr_Plan_Overtime.Will_Round);
            }
            // Convert.ToInt16 parses the stored value, so an empty string here throws
            // FormatException and a DBNull throws InvalidCastException. When the value is 0, the
            // morning times and Total_Shift_OT are overwritten with the afternoon figures just
            // computed.
            if (Convert.ToInt16(row[SetValue.Hr_Plan_Overtime_List_Employee.Overtime_Type_Index]) == 0)
            {
                row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Morning] = row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_Out_Afternoon];
                row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Morning] = row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Time_In_Afternoon];
                row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Total_Shift_OT] = row[SetValue.Bo_Hr_Plan_Overtime_List_Employee.Total_Shift];
            }
            // Commits any edit open on the row so that the computed values become its current
            // version. Calculate_Overtime has no such call.
            row.EndEdit();
        }
    }
}
