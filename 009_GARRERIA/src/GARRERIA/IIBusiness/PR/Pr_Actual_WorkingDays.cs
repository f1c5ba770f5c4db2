/*
 * Keeps a table of per-employee working-day standards for one date range and salary type, loaded
 * from named queries. The standard is the count of days in the range whose weekday name is in the
 * system day-of-week option, multiplied by 8 when working by hour is on. Salary_Type_ID, and
 * optionally TimeKeepingType, must be set before LoadData or CopyData; otherwise only the
 * empty-data query runs. Every row added by AddNew, GetEmployeeIsPriority or CopyData takes the
 * current range, salary type and standard. GetEmployeeIsPriority lowers each employee's standard
 * by their leave days, and CopyData rebuilds the table from another range's rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.IIBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Actual_WorkingDays : ObjectBase
    {
        /// <summary>
        /// Standard for the whole range. It is computed only by the date-range constructor; the
        /// other constructors leave it at 0, and the DayStart/DayEnd setters do not recompute it,
        /// so call GetDayWorkingStd again after changing the range.
        /// </summary>
        private decimal m_DayWorkingStd = 0;
        private DateTime m_DayStart = DateTime.Today;
        private DateTime m_DayEnd = DateTime.Today;
        /// <summary>
        /// An empty value makes LoadData fall back to the empty-data query and makes CopyData
        /// return false without touching the table.
        /// </summary>
        private string m_Salary_Type_ID = string.Empty;
        private string m_List_Organization = string.Empty;
        private string m_TimeKeepingType = string.Empty;
        /// <summary>
        /// Cleared by the first AddNew, so only the first new row on an instance gets the default
        /// organization. Later rows keep whatever the field defaults put in ORGANIZATION_ID.
        /// </summary>
        private bool m_UseOrganizationDefault = true;

        /// <summary>
        /// The standard is computed from the given range before LoadData runs. LoadOtherDm is not
        /// called here, so the lookup tables are absent until LoadOtherDm, LoadEmptyData or
        /// RefreshDm runs.
        /// </summary>
        public Pr_Actual_WorkingDays(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "D16PR412A0")
        {
            m_DayStart = day_start;
            m_DayEnd = day_end;
            m_DayWorkingStd = this.GetDayWorkingStd();
            this.LoadData();
            this.LoadFields();
        }
        public Pr_Actual_WorkingDays(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "D16PR412A0")
        {
            // With isempty true, no query runs, so DataTable stays as the base class leaves it
            // until a load method is called.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Pr_Actual_WorkingDays(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "D16PR412A0")
        {
            this.LoadFields();
        }

        public string List_Organization
        {
            get { return m_List_Organization; }
            set { m_List_Organization = value; }
        }
        public string TimeKeepingType
        {
            get { return m_TimeKeepingType; }
            set { m_TimeKeepingType = value; }
        }
        public string Salary_Type_ID
        {
            get { return m_Salary_Type_ID; }
            set { m_Salary_Type_ID = value; }
        }
        public DateTime DayStart
        {
            get { return m_DayStart; }
            set { m_DayStart = value; }
        }
        public DateTime DayEnd
        {
            get { return m_DayEnd; }
            set { m_DayEnd = value; }
        }

        /// <summary>
        /// Fields are flagged as not nullable so that AddNew fills them with type defaults (empty
        /// string, working day or 0) instead of leaving DBNull.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, IdField, System.Data.DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, OrderField, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NO", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_BY", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFY_BY", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIMEKEEPING_TYPE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_STANDARD", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROW_SELECTED", System.Data.DbType.Int16, false));
            // The list is wrapped in commas on both ends, and ORGANIZATION_NAME appears in it as
            // well as in the field collection.
            this.ExcludedFieldList = ",EMPLOYEE_NAME,ORGANIZATION_NAME,SALARY_TYPE_NAME,";
        }

        public override void SetRole()
        {

        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so repeated calls keep the
        /// first copy; RefreshDm reloads them unconditionally. The organization filter is
        /// recomputed on every call.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
            {
                DataTable v_Hr_Employee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE", "HR_EMPLOYEE_INFO_CONDITION");
            }
            if (this.DataSet.Tables.IndexOf("PR_SALARY_TYPE") < 0)
            {
                DataTable v_Pr_Salary_Type = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_SALARY_TYPE", "HR_EMPLOYEE_INFO_CONDITION");
            }
            if (this.DataSet.Tables.IndexOf("CP_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "CP_ORGANIZATION", "CP_ORGANIZATION_LEVEL");
            }
            m_List_Organization = this.GetOrganizationFilter();
        }
        /// <summary>
        /// Loads the table's shape with no query parameters, then the lookup tables, so AddNew,
        /// Employee_ID_Change and GetDecimalPlaceBySalaryType can find HR_EMPLOYEE and
        /// PR_SALARY_TYPE.
        /// </summary>
        public override void LoadEmptyData()
        {
            string v_SqlQuery = string.Empty;
            System.Data.Common.DbCommand v_DbCommand = null;

            v_SqlQuery = "Pr_Actual_WorkingDays.EmptyData";
            v_DbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlQuery);
            this.GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string v_SqlQuery = string.Empty;
            System.Data.Common.DbCommand v_DbCommand = null;

            // The query text is assembled from markers with parameter names spliced between them.
            // The timekeeping clause is appended only when a type is set, and its parameter is
            // added under the same condition below, so text and parameters stay in step.
            if (m_Salary_Type_ID.Length > 0)
            {
                v_SqlQuery = " Pr_Actual_WorkingDays.Data2 <@?> "
                    + this.GARRERIAMain.BuildParameterName("DAY_START")
                    + " <#?> "
                    + this.GARRERIAMain.BuildParameterName("DAY_END")
                    + " <Filter> "
                    + this.GARRERIAMain.BuildParameterName("SALARY_TYPE_ID");
                if (m_TimeKeepingType.Length > 0)
                {
                    v_SqlQuery = v_SqlQuery + "AND ( C.TIMEKEEPING_TYPE= " + this.GARRERIAMain.BuildParameterName("TIMEKEEPING_TYPE") + " )";
                }
                v_SqlQuery = v_SqlQuery + " <OrderBy> ";
            }
            else
            {
                v_SqlQuery = "Pr_Actual_WorkingDays.EmptyData";
            }
            v_DbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlQuery);
            if (m_Salary_Type_ID.Length > 0)
            {
                this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "DAY_START", System.Data.DbType.Date, m_DayStart);
                this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "DAY_END", System.Data.DbType.Date, m_DayEnd);
                this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "SALARY_TYPE_ID", System.Data.DbType.String, m_Salary_Type_ID);
                if (m_TimeKeepingType.Length > 0)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "TIMEKEEPING_TYPE", System.Data.DbType.String, m_TimeKeepingType);
                }
            }
            // Clearing first makes the reload replace the rows already held, not add to them.
            if (this.DataTable != null) { this.DataTable.Clear(); }
            this.GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads both tables even when they are present. It does not
        /// touch CP_ORGANIZATION or the organization filter.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE", "HR_EMPLOYEE_INFO_CONDITION");
            DataTable v_Pr_Salary_Type = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "PR_SALARY_TYPE", "HR_EMPLOYEE_INFO_CONDITION");
        }
        /// <summary>
        /// Returns 2 when the salary type has no row. Rows.Find needs a primary key on
        /// PR_SALARY_TYPE, and the table must already be loaded, otherwise the Tables lookup yields
        /// null and the call throws.
        /// </summary>
        public short GetDecimalPlaceBySalaryType(string salary_type_id)
        {
            short v_DecimalPlace = 2;
            DataRow v_DataRow = this.DataSet.Tables["PR_SALARY_TYPE"].Rows.Find(salary_type_id);
            if (v_DataRow != null)
            {
                v_DecimalPlace = Convert.ToInt16(v_DataRow["DECIMAL_NO"]);
            }
            return v_DecimalPlace;
        }
        /// <summary>
        /// Does nothing while the table is empty. When the employee is missing from HR_EMPLOYEE,
        /// EMPLOYEE_NO keeps its old value, but EndEdit still commits any pending edit on the row.
        /// </summary>
        public void Employee_ID_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count > 0)
            {
                DataRow v_DataRow = this.DataSet.Tables["HR_EMPLOYEE"].Rows.Find(row["EMPLOYEE_ID"]);
                if (v_DataRow != null)
                {
                    row["EMPLOYEE_NO"] = v_DataRow["EMPLOYEE_NO"].ToString();
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// Looks the id up with Rows.Find on HR_EMPLOYEE and returns an empty string when no row
        /// matches.
        /// </summary>
        private string GetOrganizationName(string organization_id)
        {
            DataRow v_DataRow = this.DataSet.Tables["HR_EMPLOYEE"].Rows.Find(organization_id);
            if (v_DataRow != null)
            {
                return v_DataRow["ORGANIZATION_NAME"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds a row in three passes. First each bound field except ORGANIZATION_NAME gets a
        /// generated or type default, then a fallback id, then the range and salary values, which
        /// overwrite anything set earlier. The row is appended to DataTable before it is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow v_Row = this.DataTable.NewRow();
            bool v_IdHasValue = false;

            foreach (FieldInfo v_Field in this.FieldCollection)
            {
                FieldInfo v_FieldInfo = v_Field;
                // ORGANIZATION_NAME is skipped here; it is filled only for the first row, through
                // the organization default below, or by the caller.
                if (!v_FieldInfo.FieldName.Equals("ORGANIZATION_NAME"))
                {
                    if (v_FieldInfo.IsBound)
                    {
                        if (v_FieldInfo.FieldName.Equals(this.IdField))
                        {
                            if (v_FieldInfo.FieldType == System.Data.DbType.Guid)
                            {
                                // A Guid id field gets a fresh Guid, and any other type gets an id
                                // generated for the table. Either way the fallback after the loop
                                // is skipped.
                                v_Row[v_FieldInfo.FieldName] = Guid.NewGuid();
                            }
                            else
                            {
                                v_Row[v_FieldInfo.FieldName] = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                            }

                            v_IdHasValue = true;
                        }
                        else if (v_FieldInfo.FieldName.Equals("CREATE_BY"))
                        {
                            v_Row[v_FieldInfo.FieldName] = this.GARRERIAMain.UserInfo.UserID;
                        }
                        else if (v_FieldInfo.FieldName.Equals("ROW_SELECTED"))
                        {
                            v_Row[v_FieldInfo.FieldName] = 1;
                        }
                        else if (v_FieldInfo.FieldName.Equals("ORDER_NO"))
                        {
                            // Numbering continues from the highest existing order, so the order is
                            // 1 more than the highest, for example 5 when the highest is 4.
                            v_Row[v_FieldInfo.FieldName] = GetLastOrder() + 1;
                        }
                        else if (!v_FieldInfo.AllowDbNull)
                        {
                            if (v_FieldInfo.FieldType == System.Data.DbType.String)
                            {
                                v_Row[v_FieldInfo.FieldName] = string.Empty;
                            }
                            else if (v_FieldInfo.FieldType == System.Data.DbType.Date)
                            {
                                v_Row[v_FieldInfo.FieldName] = this.GARRERIAMain.WorkingDay;
                            }
                            else
                            {
                                v_Row[v_FieldInfo.FieldName] = 0;
                            }
                        }

                        // A configured default overrides every value set above, including a
                        // generated id or CREATE_BY.
                        if (this.DefaultHashTable[v_FieldInfo.FieldName] != null)
                        {
                            v_Row[v_FieldInfo.FieldName] = this.DefaultHashTable[v_FieldInfo.FieldName];
                        }
                    }
                }
            }

            // Runs only when no bound field matched IdField. An empty generated id leaves the
            // column unset.
            if (!v_IdHasValue)
            {
                if (this.IdFieldType == System.Data.DbType.String)
                {
                    string v_AutoID = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                    if (!v_AutoID.Equals(string.Empty))
                    {
                        v_Row[this.IdField] = v_AutoID;
                    }
                }
            }

            // These assignments come after the defaults, so they always win: every new row carries
            // the instance's current range, salary type, timekeeping type and standard.
            v_Row["DAY_START"] = m_DayStart;
            v_Row["DAY_END"] = m_DayEnd;
            if (m_UseOrganizationDefault)
            {
                v_Row["ORGANIZATION_ID"] = Hr_Default_Values.GetOrganization_Default(this.GARRERIAMain);
                v_Row["ORGANIZATION_NAME"] = GetOrganizationName(v_Row["ORGANIZATION_ID"].ToString());
                m_UseOrganizationDefault = false;
            }
            v_Row["SALARY_TYPE_ID"] = m_Salary_Type_ID;
            v_Row["TIMEKEEPING_TYPE"] = m_TimeKeepingType;
            v_Row[OrderField] = this.GARRERIAMain.UserInfo.OrganizationID;
            v_Row["DAY_STANDARD"] = m_DayWorkingStd;
            this.DataTable.Rows.Add(v_Row);
            return v_Row;
        }

        /// <summary>
        /// Does nothing unless byhour is true. For each row returned for employees with approved
        /// leave, it appends a new row (existing rows are kept) whose DAY_STANDARD is
        /// m_DayWorkingStd minus one for every listed weekday that the leave covers inside the
        /// range.
        /// </summary>
        public void GetEmployeeIsPriority(bool byhour)
        {
            try
            {
                if (byhour)
                {
                    string v_SqlQuery = string.Empty;
                    System.Data.Common.DbCommand v_DbCommand = null;

                    v_SqlQuery = " Pr_Actual_WorkingDays.EmployeeIsPriority <@?> "
                        + this.GARRERIAMain.BuildParameterName("LEAVE_STATUS")
                        + " <?> "
                        + this.GARRERIAMain.BuildParameterName("DAY_START")
                        + " <?> "
                        + this.GARRERIAMain.BuildParameterName("DAY_END")
                        + " <PriorityEnd> ";

                    v_DbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlQuery);
                    this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "DAY_START", System.Data.DbType.Date, m_DayEnd);
                    this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "DAY_END", System.Data.DbType.Date, m_DayStart);
                    this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "LEAVE_STATUS", System.Data.DbType.String, Hr_Employee_Leave_Status.OK);

                    // The result table is emptied first so that rows from an earlier call are not
                    // processed again.
                    if (DataSet.Tables["PR_IS_PRIORITY_EMPLOYEE"] != null)
                    {
                        DataSet.Tables["PR_IS_PRIORITY_EMPLOYEE"].Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, DataSet, "PR_IS_PRIORITY_EMPLOYEE");
                    DataTable v_PrIsPriorityEmployee = DataSet.Tables["PR_IS_PRIORITY_EMPLOYEE"];

                    string vEmployeeId = string.Empty;
                    DateTime vLeaveDayStart = DateTime.Today;
                    DateTime vLeaveDayEnd = DateTime.Today;
                    DateTime vLooper = DateTime.Today;

                    string vDayOfWeek = this.GARRERIAMain.SystemVars["CP_OPTION_DAYOFWEEK"].ToString();
                    // The option stores weekday names separated by ampersands. Converting them to
                    // a comma list lets the InListAbsolute check compare them with
                    // DayOfWeek.ToString() names.
                    vDayOfWeek = vDayOfWeek.Replace("&", ",");

                    decimal v_WorkingDay = this.m_DayWorkingStd;
                    foreach(DataRow v_Row in v_PrIsPriorityEmployee.Rows)
                    {
                        // Reset for each employee so one employee's leave days are not subtracted
                        // from the next.
                        v_WorkingDay = this.m_DayWorkingStd;

                        vEmployeeId = v_Row["EMPLOYEE_ID"].ToString();
                        vLeaveDayStart = Convert.ToDateTime(v_Row["DAY_START"]);
                        vLeaveDayEnd = Convert.ToDateTime(v_Row["DAY_END"]);

                        // Clamps the leave to the payroll range. For a range from the 1st to the
                        // 31st with a standard of 22, leave from the 28th of the month before to
                        // the 3rd is cut to the 1st to the 3rd. If two of those days are listed
                        // weekdays, the standard becomes 20. A leave ending before the range start
                        // leaves the loop empty and the standard unchanged.
                        if (vLeaveDayStart.CompareTo(m_DayStart) <= 0)
                        {
                            vLeaveDayStart = m_DayStart;
                        }

                        if (vLeaveDayEnd.CompareTo(m_DayEnd) >= 0)
                        {
                            vLeaveDayEnd = m_DayEnd;
                        }

                        vLooper = vLeaveDayStart;
                        while (vLooper.CompareTo(vLeaveDayEnd) <= 0)
                        {
                            if (Functions.InListAbsolute(vLooper.DayOfWeek.ToString(), vDayOfWeek))
                            {
                                v_WorkingDay = v_WorkingDay - 1;
                            }
                            vLooper = vLooper.AddDays(1);
                        }

                        // AddNew stamps the range and the full standard. The computed value is
                        // written over DAY_STANDARD afterwards, so its order matters.
                        DataRow v_CurRow = this.AddNew();
                        v_CurRow["EMPLOYEE_ID"] = vEmployeeId;
                        v_CurRow["EMPLOYEE_NO"] = v_Row["EMPLOYEE_NO"].ToString();
                        v_CurRow["DAY_STANDARD"] = v_WorkingDay;
                        v_CurRow.EndEdit();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Counts days from m_DayStart to m_DayEnd inclusive whose weekday is in the option list.
        /// For one Monday-to-Sunday week with Monday to Friday listed, it returns 5, or 40 when
        /// working by hour is on. An end before the start gives 0.
        /// </summary>
        public decimal GetDayWorkingStd()
        {
            decimal v_DayStandard = 0;
            string vDayOfWeek = this.GARRERIAMain.SystemVars["CP_OPTION_DAYOFWEEK"].ToString();
            vDayOfWeek = vDayOfWeek.Replace("&", ",");
            for (DateTime looper = m_DayStart; looper.CompareTo(m_DayEnd) <= 0; looper = looper.AddDays(1))
            {
                if (Functions.InListAbsolute(looper.DayOfWeek.ToString(), vDayOfWeek))
                {
                    v_DayStandard = v_DayStandard + 1;
                }
            }
            if (Convert.ToBoolean(this.GARRERIAMain.SystemVars["CP_OPTION_WORKING_BY_HOUR"]))
            {
                v_DayStandard = v_DayStandard * 8;
            }

            return v_DayStandard;
        }

        /// <summary>
        /// Returns true as soon as any row's first column is non-null. It returns false for an
        /// empty salary type or when no such row exists. The using block disposes the reader even
        /// on the early return.
        /// </summary>
        public static bool Check_Set_Actual_Working_Day(GARRERIAMain ftsmain, string salary_type_id, DateTime start_date, DateTime end_date)
        {
            string v_SqlQuery = string.Empty;
            System.Data.Common.DbCommand v_DbCommand = null;
            if (salary_type_id.Length > 0)
            {
                v_SqlQuery = " Pr_Actual_WorkingDays.Data1 <@?> "
                    + ftsmain.BuildParameterName("DAY_START")
                    + " <#?> "
                    + ftsmain.BuildParameterName("DAY_END")
                    + " <Filter> "
                    + ftsmain.BuildParameterName("SALARY_TYPE_ID")
                    + " <CheckEnd> ";

                v_DbCommand = ftsmain.DbMain.GetSqlStringCommand(v_SqlQuery);
                ftsmain.DbMain.AddInParameter(v_DbCommand, "DAY_START", System.Data.DbType.Date, start_date);
                ftsmain.DbMain.AddInParameter(v_DbCommand, "DAY_END", System.Data.DbType.Date, end_date);
                ftsmain.DbMain.AddInParameter(v_DbCommand, "SALARY_TYPE_ID", System.Data.DbType.String, salary_type_id);

                using (IDataReader v_IDataReader = ftsmain.DbMain.ExecuteReader(v_DbCommand))
                {
                    while (v_IDataReader.Read())
                    {
                        if (v_IDataReader.GetValue(0) != System.DBNull.Value)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Loads rows for another range and salary type into PR_ACTUAL_WORKINGDAYS_NEW. The current
        /// table is replaced only when that load returns rows, so a false result from an empty
        /// source leaves the existing rows intact.
        /// </summary>
        public bool CopyData(DateTime day_start, DateTime day_end)
        {
            string v_SqlQuery = string.Empty;
            System.Data.Common.DbCommand v_DbCommand = null;
            if (m_Salary_Type_ID.Length > 0)
            {
                v_SqlQuery = " Pr_Actual_WorkingDays.Data2 <@?> "
                    + this.GARRERIAMain.BuildParameterName("DAY_START")
                    + " <#?> "
                    + this.GARRERIAMain.BuildParameterName("DAY_END")
                    + " <Filter> "
                    + this.GARRERIAMain.BuildParameterName("SALARY_TYPE_ID");

                if (m_TimeKeepingType.Length > 0)
                {
                    v_SqlQuery = v_SqlQuery + "AND ( C.TIMEKEEPING_TYPE= " + this.GARRERIAMain.BuildParameterName("TIMEKEEPING_TYPE") + " )";
                }
                v_SqlQuery = v_SqlQuery + " <OrderBy> ";

                v_DbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(v_SqlQuery);
                this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "DAY_START", System.Data.DbType.Date, day_start);
                this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "DAY_END", System.Data.DbType.Date, day_end);
                this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "SALARY_TYPE_ID", System.Data.DbType.String, m_Salary_Type_ID);
                if (m_TimeKeepingType.Length > 0)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(v_DbCommand, "TIMEKEEPING_TYPE", System.Data.DbType.String, m_TimeKeepingType);
                }
                if (this.DataSet.Tables["PR_ACTUAL_WORKINGDAYS_NEW"] != null)
                {
                    this.DataSet.Tables["PR_ACTUAL_WORKINGDAYS_NEW"].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, this.DataSet, "PR_ACTUAL_WORKINGDAYS_NEW");
                if (this.DataSet.Tables["PR_ACTUAL_WORKINGDAYS_NEW"].Rows.Count == 0)
                {
                    return false;
                }
                else
                {
                    int v_NrOfCopy = 0;
                    if (this.DataSet.Tables["PR_ACTUAL_WORKINGDAYS_NEW"].Rows.Count > 0)
                    {
                        // Clear removes the rows outright instead of marking them deleted, and
                        // AddNew then appends one row per source row.
                        this.DataTable.Clear();
                    }

                    foreach (DataRow v_Row in this.DataSet.Tables["PR_ACTUAL_WORKINGDAYS_NEW"].Rows)
                    {
                        // Each copy goes through AddNew, so it gets the instance's range, salary
                        // type and fresh id. The listed columns are then overwritten with the
                        // source row's values, including DAY_STANDARD, which replaces the computed
                        // standard.
                        if (v_Row.RowState != DataRowState.Deleted)
                        {
                            DataRow v_NewRow = this.AddNew();
                            v_NewRow["EMPLOYEE_ID"] = v_Row["EMPLOYEE_ID"];
                            v_NewRow["ORGANIZATION_ID"] = v_Row["ORGANIZATION_ID"];
                            v_NewRow["DAY_STANDARD"] = v_Row["DAY_STANDARD"];
                            v_NewRow["EMPLOYEE_NO"] = v_Row["EMPLOYEE_NO"];
                            v_NewRow["ORGANIZATION_NAME"] = v_Row["ORGANIZATION_NAME"];
                            v_NewRow[OrderField] = v_Row[OrderField];
                            v_NewRow["TIMEKEEPING_TYPE"] = v_Row["TIMEKEEPING_TYPE"];
                            v_NewRow["CREATE_BY"] = v_Row["CREATE_BY"];
                            v_NewRow["MODIFY_BY"] = v_Row["MODIFY_BY"];
                            v_NewRow["ROW_SELECTED"] = v_Row["ROW_SELECTED"];
                            v_NrOfCopy++;
                        }
                    }
                    // True when at least one non-deleted source row was copied.
                    if (v_NrOfCopy > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }
    }
}
