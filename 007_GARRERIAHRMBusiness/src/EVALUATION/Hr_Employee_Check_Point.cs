/*
 * Loads, fills in and scores evaluation records kept in the Hr_Employee_Check_Point table, one row
 * per employee and start/end period. Each constructor stores the employee and period filters and
 * calls LoadData, which picks one of three queries from those filters. When no employee but a real
 * period is given, LoadData also adds unsaved rows for active, approved employees that have no
 * record for that period yet. Update_Point_Evaluation_Employee (one employee) and
 * Cal_Point_Evaluation_Employee (every loaded row) compute the same scores: three weighted
 * averages from three source tables, blended with two percentages held in system variables, mapped
 * to result codes through Dm_Hr_Eva_Convert_Result and saved with UpdateData.
 * Cal_Point_Evaluation_Employee first asks Check_LockData whether the period's start date is
 * locked, while GetEvaluation_Detail_On_Year separately reads one year of approved records into a
 * caller's DataSet and rescales each eva_point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Phiếu chấm điểm nhân viên
    /// </summary>
    #region Employee_Check_Point
    public class Hr_Employee_Check_Point : ObjectBase
    {
        /// <summary>
        /// When isempty is false the rows load with the default filters: an empty employee_id and
        /// both dates set to today. LoadData then takes its third branch, which returns every
        /// employee's records whose period contains today and starts in today's year. Because the
        /// dates are equal, the fill-in of missing employees is skipped. LoadFields runs whether or
        /// not data was loaded.
        /// </summary>
        public Hr_Employee_Check_Point(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Employee_Check_Point")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Contructor phieu cham diem.
        /// </summary>
        /// <param name="employee_id">nhân viên cần xem phiếu chấm điểm.</param>
        public Hr_Employee_Check_Point(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Employee_Check_Point")
        {
            // Both dates keep their default of today, so LoadData uses its single-date branch:
            // this employee's records whose period contains today and starts in the current year.
            // No unsaved rows are added, because that step needs an empty employee_id.
            this.employee_id = employee_id;
            LoadData();
            LoadFields();
        }


        public Hr_Employee_Check_Point(GARRERIAMain ftsmain, string employee_id, DateTime start_date, DateTime end_date)
            : base(ftsmain, "Hr_Employee_Check_Point")
        {
            // With two different dates and an employee_id longer than DbMain.ConstGuidLength,
            // LoadData uses its first branch and returns that employee's records lying inside the
            // period. A shorter, non-empty employee_id falls through to the third branch, which
            // filters on start_date alone. Update_Point_Evaluation_Employee builds its object
            // through this constructor and works on the result only when exactly one row comes
            // back.
            this.employee_id = employee_id;
            this.start_date = start_date;
            this.end_date = end_date;
            LoadData();
            LoadFields();
        }

        public Hr_Employee_Check_Point(GARRERIAMain ftsmain, DataSet ds, string employee_id)
            : base(ftsmain, ds, "Hr_Employee_Check_Point")
        {
            // The caller's DataSet goes to the base constructor along with the table name. Unlike
            // the other constructors, LoadFields runs before LoadData here. The dates stay at
            // today, so LoadData uses its single-date branch for this employee.
            this.employee_id = employee_id;
            LoadFields();
            LoadData();
        }


        /// <summary>
        /// The four fields below are the filters LoadData reads. Both dates start as today, and
        /// LoadData treats equal dates as having no period: it then matches records that contain
        /// start_date and never adds missing employees. A caller wanting a range must set two
        /// different dates before loading.
        /// </summary>
        private string employee_id = string.Empty;
        /// <summary>
        /// Empty means no organization filter. A non-empty value narrows only the all-employee
        /// branch of LoadData and the list of employees used for fill-in; the employee branch and
        /// the single-date branch ignore it.
        /// </summary>
        private string pr_organization_id = string.Empty;
        private DateTime start_date = DateTime.Today;
        private DateTime end_date = DateTime.Today;

        /// <summary>
        /// Setting this property or the other three filter properties only changes the stored
        /// value. The loaded rows stay as they are until LoadData runs again.
        /// </summary>
        public string Pr_Organization_ID
        {
            get
            {
                return pr_organization_id;
            }
            set
            {
                pr_organization_id = value;
            }
        }

        public string Employee_ID
        {
            get
            {
                return employee_id;
            }
            set
            {
                employee_id = value;
            }
        }

        public DateTime Start_date
        {
            get
            {
                return start_date;
            }
            set
            {
                start_date = value;
            }
        }

        public DateTime End_date
        {
            get
            {
                return end_date;
            }
            set
            {
                end_date = value;
            }
        }

        /// <summary>
        /// Load tat ca cac truong trong bang.
        /// </summary>
        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again leaves one
            // entry per column instead of duplicates. FieldManager resolves each entry from the
            // table name, column name and DbType.
            base.FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_status", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_user_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_computer_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_user_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_computer_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_organization_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "start_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "end_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "evaluation_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "performance_point", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "com_point", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "strength_point", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "eva_point", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pc01_employee_status_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "performance_salary_convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "com_salary_convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "strength_salary_convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "eva_salary_convert", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_eva_convert_result_currency_id", DbType.String, false));

            // Comma-separated list of bracketed column names. None of them, employee_name and the
            // image columns included, appear in FieldCollection above.
            ExcludedFieldList = "[employee_name],[image01],[image02],[image03],[image04],[image05],[image06],[image07],[image08],[image09],[image10],[pc05_certificate]";
        }


        /// <summary>
        /// Thiết lập các quyền trên dữ liệu.
        /// </summary>
        public override void SetRole()
        {
            // Exactly one of the two permission fields is set. With IsCheckSecurityNew the CRUD
            // function from MIRORIAFunctionCollection is used and the method returns early;
            // otherwise the function from GARRERIAFunctionCollection is used.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CHECK_POINT;
                return;
            }

            GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_CHECK_POINT;
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                string sqlString = string.Empty;
                DbCommand cmd = null;
                // The filters choose the branch. This first branch needs an employee_id longer
                // than DbMain.ConstGuidLength and two different dates. A record matches when it
                // lies wholly inside the period, its start and its end both fall in the calendar
                // year of end_date, and it belongs to the employee. For a period covering the
                // first quarter of a year, a one-month record inside that quarter matches, while a
                // record that began in the previous year does not.
                if (this.employee_id.Length > GARRERIAMain.DbMain.ConstGuidLength && this.start_date.CompareTo(this.end_date) != 0)
                {
                    sqlString = " SELECT DM02.* FROM Hr_Employee_Check_Point AS DM02 WHERE DM02.start_date <= " + GARRERIAMain.BuildParameterName("end_date");
                    sqlString += " AND YEAR(DM02.start_date) = YEAR(" + GARRERIAMain.BuildParameterName("end_date");
                    sqlString += ") AND YEAR(DM02.end_date) = YEAR(" + GARRERIAMain.BuildParameterName("end_date");
                    sqlString += ") AND DM02.start_date >= " + GARRERIAMain.BuildParameterName("start_date");
                    sqlString += " AND DM02.end_date <= " + GARRERIAMain.BuildParameterName("end_date");
                    sqlString += " AND DM02.employee_id = " + GARRERIAMain.BuildParameterName("employee_id");

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, this.start_date);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, this.end_date);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, this.employee_id);
                }
                else if (this.employee_id == string.Empty && this.start_date.CompareTo(this.end_date) != 0)
                {
                    sqlString = " SELECT DM02.* FROM Hr_Employee_Check_Point AS DM02 WHERE DM02.start_date <= " + GARRERIAMain.BuildParameterName("end_date");
                    sqlString += " AND YEAR(DM02.start_date) = YEAR(" + GARRERIAMain.BuildParameterName("end_date");
                    sqlString += ") AND YEAR(DM02.end_date) = YEAR(" + GARRERIAMain.BuildParameterName("end_date");
                    sqlString += ") AND DM02.start_date >= " + GARRERIAMain.BuildParameterName("start_date");
                    sqlString += " AND DM02.end_date <= " + GARRERIAMain.BuildParameterName("end_date");
                    // The organization placeholder and its parameter are added under the same
                    // condition, so the statement text and the parameter list stay in step.
                    if (this.pr_organization_id != string.Empty)
                    {
                        sqlString += " AND pr_organization_id = " + GARRERIAMain.BuildParameterName("pr_organization_id");
                    }
                    sqlString += " ORDER BY DM02.employee_id";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, this.start_date);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, this.end_date);
                    if (this.pr_organization_id != string.Empty)
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, "pr_organization_id", DbType.String, this.pr_organization_id);
                    }
                }
                else
                {
                    // Third branch, used whenever the dates are equal or the employee_id is
                    // neither empty nor long enough for the first branch. It ignores end_date and
                    // matches records whose period contains start_date and begins in the same
                    // year. The employee filter is added only when employee_id is set.
                    sqlString = " SELECT DM02.* FROM Hr_Employee_Check_Point AS DM02 WHERE DM02.start_date <= " + GARRERIAMain.BuildParameterName("start_date");
                    sqlString += " AND DM02.end_date >= " + GARRERIAMain.BuildParameterName("start_date");
                    sqlString += " AND YEAR(DM02.start_date) = YEAR(" + GARRERIAMain.BuildParameterName("start_date");
                    sqlString += ")";
                    if (this.employee_id != string.Empty)
                    {
                        sqlString += " AND DM02.employee_id = " + GARRERIAMain.GetParameterName("employee_id");
                    }
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, this.start_date);
                    if (this.employee_id != string.Empty)
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, this.employee_id);
                    }
                }
                // Existing rows are removed before the reload into the same table name, so a
                // repeated LoadData starts from an empty table rather than adding to the previous
                // result.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                // DataTable is looked up again by name in the DataSet after the load, so it points
                // at the table LoadDataSet filled.
                this.DataTable = this.DataSet.Tables[this.TableName];
                // Fill-in step, used only with the all-employee branch. Every active, approved
                // employee without a record for exactly this start_date and end_date gets a new
                // unsaved row, so the loaded table lists one row per eligible employee for the
                // period.
                if (this.employee_id == string.Empty)
                {
                    if (this.start_date.CompareTo(this.end_date) != 0)
                    {
                        // Selects employees employed on end_date; a NULL start or end date counts
                        // as open. The end_date parameter is cast to a date and returned under the
                        // end_date column name, so each result row carries the period end rather
                        // than the employee's own end date.
                        sqlString = " SELECT employee_id, note, salary, created_date, employee_status, modified_date, modified_user_id, created_user_id, modified_computer_id, created_computer_id, pr_organization_id, CAST(" + GARRERIAMain.BuildParameterName("end_date");
                        sqlString += " as date) as end_date FROM " + Constants.TABLE.HR_EMPLOYEE + " WHERE (start_date IS NULL OR start_date <= " + GARRERIAMain.BuildParameterName("end_date");
                        sqlString += ") AND (end_date IS NULL OR end_date >= " + GARRERIAMain.BuildParameterName("end_date");
                        sqlString += ") AND EmployeE_status = " + GARRERIAMain.BuildParameterName("EmployeE_status");
                        sqlString += " AND Employee_Accept_Status = " + GARRERIAMain.BuildParameterName("Approved");
                        if (this.pr_organization_id != string.Empty)
                        {
                            sqlString += " AND pr_organization_id = " + GARRERIAMain.BuildParameterName("pr_organization_id");
                        }
                        sqlString += " ORDER BY employee_id";

                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, this.end_date);
                        // Only employees whose status equals
                        // Hr_Default_Values.GetEmployee_Status_Default and whose acceptance status
                        // is Hr_Employee_Accept_Status.Approved are listed.
                        GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeE_status", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Approved", DbType.Int32, Hr_Employee_Accept_Status.Approved);
                        if (this.pr_organization_id != string.Empty)
                        {
                            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_organization_id", DbType.String, this.pr_organization_id);
                        }

                        // The employee list is loaded under the HR_RECEIVE_PAID_CONTROL table
                        // name. A table of that name already in the DataSet is emptied first.
                        if (DataSet.Tables.IndexOf(HumanResourceTableCollection.HR_RECEIVE_PAID_CONTROL) >= Constants.BEGIN_INDEX)
                        {
                            DataSet.Tables[HumanResourceTableCollection.HR_RECEIVE_PAID_CONTROL].Clear();
                        }

                        DataTable start_end_date_table = GARRERIAMain.DbMain.LoadDataTable(cmd, HumanResourceTableCollection.HR_RECEIVE_PAID_CONTROL);
                        // Keying the list on employee_id requires each employee to appear once in
                        // the result. Setting PrimaryKey on a column with repeated values throws.
                        start_end_date_table.PrimaryKey = new DataColumn[] { start_end_date_table.Columns["employee_id"] };
                        foreach (DataRow row_dept in start_end_date_table.Rows)
                        {
                            if (row_dept.RowState != DataRowState.Deleted)
                            {
                                // Rows.Find with three values needs this table's primary key to
                                // have three columns in the order employee_id, start_date,
                                // end_date, which is the key LoadEmptyData sets. The lookup uses
                                // this object's period, not the cast column, so an employee who
                                // already has a saved record for exactly this period is skipped.
                                // With employees A, B and C eligible and a saved record for A
                                // only, rows are added for B and C.
                                if (DataTable.Rows.Find(new object[] { row_dept["employee_id"], this.start_date, this.end_date }) == null)
                                {
                                    // The AddNew override forwards to the base class. The new row
                                    // copies the employee's identity, note, salary, status,
                                    // organization and audit columns, and takes start_date and
                                    // end_date from this object. Score and result columns are not
                                    // set here, so they keep whatever AddNew gives them until a
                                    // calculation fills them.
                                    DataRow newRow = this.AddNew();
                                    newRow["employee_id"] = row_dept["employee_id"];
                                    newRow["note"] = row_dept["note"];
                                    newRow["salary"] = row_dept["salary"];
                                    newRow["created_date"] = row_dept["created_date"];
                                    newRow["employee_status"] = row_dept["employee_status"];
                                    newRow["modified_date"] = row_dept["modified_date"];
                                    newRow["modified_user_id"] = row_dept["modified_user_id"];
                                    newRow["created_user_id"] = row_dept["created_user_id"];
                                    newRow["modified_computer_id"] = row_dept["modified_computer_id"];
                                    newRow["created_computer_id"] = row_dept["created_computer_id"];
                                    newRow["pr_organization_id"] = row_dept["pr_organization_id"];
                                    newRow["start_date"] = this.start_date;
                                    newRow["end_date"] = this.end_date;
                                    newRow.EndEdit();
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

        }

        /// <summary>
        /// Tạo và load bảng rỗng!
        /// </summary>
        public override void LoadEmptyData()
        {
            // Builds the empty table by running the SQL text held in
            // Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_SYSTEM and loading the result under this
            // object's table name.
            string sqlString = Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_SYSTEM;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The composite key on employee_id, start_date and end_date allows one record per
            // employee and period in the loaded table, and it is the key that the three-value
            // Rows.Find in LoadData searches. LoadOtherDm then adds the lookup tables.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["employee_id"], this.DataTable.Columns["start_date"], this.DataTable.Columns["end_date"] };
            LoadOtherDm();
        }

        /// <summary>
        /// Tải thêm data từ những table khác!
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet does not hold it yet; an index
            // below Constants.BEGIN_INDEX means the name was not found. A table already present is
            // kept as it is, and RefreshDm is the method that reloads them.
            if (DataSet.Tables.IndexOf(Constants.TABLE.HR_EMPLOYEE) < Constants.BEGIN_INDEX)
            {
                DataTable user_table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TABLE.HR_EMPLOYEE, "Code", "Name");
            }

            if (DataSet.Tables.IndexOf(HumanResourceTableCollection.HR_ORGANIZATION) < Constants.BEGIN_INDEX)
            {
                // The organization table is a copy of the one cached on GARRERIAMain. Changes here
                // do not reach the cached table.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf(HumanResourceTableCollection.HR_DEPARTMENT) < Constants.BEGIN_INDEX)
            {
                DataTable hr_department = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_DEPARTMENT, "Code,Name");
            }

            if (DataSet.Tables.IndexOf(HumanResourceTableCollection.HR_PC01_LABOR_CONTRACT) < Constants.BEGIN_INDEX)
            {
                DataTable pc01_labor_contract_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_PC01_LABOR_CONTRACT, "Code,Name");
            }

            if (DataSet.Tables.IndexOf(HumanResourceTableCollection.HR_EVA_TEMPLATE) < Constants.BEGIN_INDEX)
            {
                DataTable hr_eva_template_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_EVA_TEMPLATE, "Code,Name");
            }

            if (DataSet.Tables.IndexOf(Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_EVALUATION) < Constants.BEGIN_INDEX)
            {
                // This is the same table the scoring methods query for the first score. Here it is
                // loaded through its Code and Name columns.
                DataTable hr_employee_check_point_evaluation_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_EVALUATION, "Code,Name");
            }

            if (DataSet.Tables.IndexOf(Constants.TABLE.HR_EVA_CONVERT_RESULT) < Constants.BEGIN_INDEX)
            {
                // The convert-result table is loaded with its period, point-range, currency and
                // note columns as well as Code and Name.
                DataTable hr_eva_convert_result_table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TABLE.HR_EVA_CONVERT_RESULT,
                    "start_date,end_date,point_from,point_to,pr_eva_convert_result_currency_id,note", "Code,Name");
            }

            if (DataSet.Tables.IndexOf(HumanResourceTableCollection.HR_EVA_CONVERT_RESULT_CURRENCY) < Constants.BEGIN_INDEX)
            {
                DataTable hr_eva_convert_result_currency_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_EVA_CONVERT_RESULT_CURRENCY, "Code,Name");
            }

            if (DataSet.Tables.IndexOf(HumanResourceTableCollection.HR_EVA_TEMPLATE_GROUP) < Constants.BEGIN_INDEX)
            {
                DataTable hr_eva_template_group_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_EVA_TEMPLATE_GROUP, "Code,Name");
            }
        }

        /// <summary>
        /// Cập nhật lại data trên form!
        /// </summary>
        public override void RefreshDm()
        {
            // Reloads lookup tables without checking whether they are already present. The
            // organization copy and the HR_EMPLOYEE_CHECK_POINT_EVALUATION table are left as
            // LoadOtherDm loaded them.
            DataTable pc01_labor_contract_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_PC01_LABOR_CONTRACT, "Code,Name");

            DataTable user_table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TABLE.HR_EMPLOYEE, "Code", "Name");

            DataTable hr_department = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_DEPARTMENT, "Code,Name");

            DataTable hr_eva_template_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_EVA_TEMPLATE, "Code,Name");

            DataTable hr_eva_convert_result_table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.TABLE.HR_EVA_CONVERT_RESULT,
                "start_date,end_date,point_from,point_to,pr_eva_convert_result_currency_id,note", "Code,Name");

            DataTable hr_eva_convert_result_currency_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_EVA_CONVERT_RESULT_CURRENCY, "Code,Name");

            DataTable hr_eva_template_group_table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HumanResourceTableCollection.HR_EVA_TEMPLATE_GROUP, "Code,Name");
        }

        /// <summary>
        /// AddNew and UpdateData only forward to the base class. LoadData adds fill-in rows through
        /// AddNew, and both scoring methods save through UpdateData.
        /// </summary>
        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

        /// <summary>
        /// Reads the lock flag for one period from PR_SA_LOCK. The lock row must have FromDate
        /// equal to start_date, the current user's organization and the HR_EVALUATION_CLOCK lock
        /// type. A lock stored under a different FromDate does not affect this period.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                string[] sqlString = new string[6];
                sqlString[0] = " SELECT hl.LOCK FROM " + PrTableCollection.PR_SA_LOCK + " AS hl WHERE hl.FromDate = ";
                sqlString[1] = GARRERIAMain.BuildParameterName("from_date");
                sqlString[2] = " AND hl.Organization_ID = ";
                sqlString[3] = GARRERIAMain.BuildParameterName("organization_id");
                sqlString[4] = " AND hl.PR_LOCK_TYPE_ID = ";
                sqlString[5] = GARRERIAMain.BuildParameterName("pr_lock_type_id");
                string sqlstring = string.Concat(sqlString);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                GARRERIAMain.DbMain.AddInParameter(cmd, "from_date", DbType.DateTime, start_date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_lock_type_id", DbType.String, Pr_Sa_Lock_Type.HR_EVALUATION_CLOCK);
                // ExecuteScalar gives null when no lock row exists and DBNull when the LOCK column
                // is NULL; both mean not locked. Any other value goes through Convert.ToBoolean,
                // so a numeric 1 gives true and 0 gives false.
                object lockValue = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (lockValue != null)
                {
                    if (lockValue != DBNull.Value)
                    {
                        return Convert.ToBoolean(lockValue);
                    }
                }
                return false;
            }
            catch
            {
                // Any failure, from building the command to converting the value, is reported as
                // locked. Cal_Point_Evaluation_Employee therefore does not calculate when the lock
                // state cannot be read.
                return true;
            }
        }


        /// <summary>
        /// Uses the same query and result rules as the instance method, for callers without an
        /// Hr_Employee_Check_Point object. The organization comes from garreriaMain.UserInfo. No
        /// lock row or a NULL flag gives false, and any exception gives true.
        /// </summary>
        public static bool Check_LockData(GARRERIAMain garreriaMain, DateTime start_date)
        {
            try
            {
                string[] sqlString = new string[6];
                sqlString[0] = " SELECT hl.LOCK FROM " + PrTableCollection.PR_SA_LOCK + " AS hl WHERE hl.FromDate = ";
                sqlString[1] = garreriaMain.BuildParameterName("from_date");
                sqlString[2] = " AND hl.Organization_ID = ";
                sqlString[3] = garreriaMain.BuildParameterName("organization_id");
                sqlString[4] = " AND hl.PR_LOCK_TYPE_ID = ";
                sqlString[5] = garreriaMain.BuildParameterName("pr_lock_type_id");
                string sqlstring = string.Concat(sqlString);
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlstring);
                garreriaMain.DbMain.AddInParameter(cmd, "from_date", DbType.DateTime, start_date);
                garreriaMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, garreriaMain.UserInfo.OrganizationID);
                garreriaMain.DbMain.AddInParameter(cmd, "pr_lock_type_id", DbType.String, Pr_Sa_Lock_Type.HR_EVALUATION_CLOCK);
                object lockValue = garreriaMain.DbMain.ExecuteScalar(cmd);
                if (lockValue != null)
                {
                    if (lockValue != DBNull.Value)
                    {
                        return Convert.ToBoolean(lockValue);
                    }
                }
                return false;
            }
            catch
            {
                return true;
            }
        }


        /// <summary>
        /// Tính toán điểm cho nhân viên.
        /// </summary>
        /// <param name="employee_id">Mã nhân sự.</param>
        /// <param name="start_date">Ngày bắt đầu tính</param>
        /// <param name="end_date">Ngày kết thúc tính.</param>
        /// <returns></returns>
        public static bool Update_Point_Evaluation_Employee(GARRERIAMain garreriaMain, string employee_id, DateTime start_date, DateTime end_date)
        {
            try
            {
                // Nothing is calculated unless an employee and two different dates are given.
                // Otherwise the method returns false without touching the database.
                if (employee_id != string.Empty)
                {
                    if (start_date.CompareTo(end_date) != 0)
                    {
                        decimal performance_point = decimal.Zero;
                        decimal com_point = decimal.Zero;
                        decimal strength_point = decimal.Zero;
                        decimal performance_salary_convert = decimal.Zero;
                        decimal com_salary_convert = decimal.Zero;
                        decimal strength_salary_convert = decimal.Zero;
                        decimal eva_point = decimal.Zero;
                        decimal eva_salary_convert = decimal.Zero;

                        string sqlString = string.Empty;
                        DbCommand cmd = null;

                        // eva_unit stays at one, so each division by eva_total * eva_unit below
                        // equals a division by eva_total alone.
                        decimal eva_unit = decimal.One;
                        decimal eva_total = decimal.Zero;
                        decimal hr_count = decimal.Zero;
                        decimal eva = decimal.Zero;

                        // The two system variables are percentages read as text and converted to
                        // decimals. After the division by 100, values 60 and 40 become 0.6 and
                        // 0.4. percent_ho weights the first score, and percent_hr weights the
                        // average of the other two in the blend below.
                        decimal percent_hr = Convert.ToDecimal(Convert.ToString(garreriaMain.SystemVars.GetSystemVar(SystemVarsCollection.HR_EVA_TYPE_POINT_HR)));
                        decimal percent_ho = Convert.ToDecimal(Convert.ToString(garreriaMain.SystemVars.GetSystemVar(SystemVarsCollection.HR_EVA_TYPE_POINT_HO)));

                        percent_hr = percent_hr / 100;
                        percent_ho = percent_ho / 100;

                        // Loads the employee's record for the period through the four-argument
                        // constructor. Scores are written only when exactly one record comes back;
                        // with none or several the method returns false and saves nothing.
                        Hr_Employee_Check_Point bo_employee_check_point = new Hr_Employee_Check_Point(garreriaMain, employee_id, start_date, end_date);
                        if (bo_employee_check_point.DataTable.Rows.Count == 1)
                        {
                            #region Tinh Diem Danh Gia
                            // First score: evaluation rows matching the period exactly. Each row
                            // with a positive eva_result_copy adds that value times eva_percent to
                            // the point sum and times eva_salary_percent to the salary sum, and
                            // adds eva_result_copy itself to the weight total.
                            sqlString = " SELECT A.eva_result_copy, A.eva_percent, A.eva_salary_percent FROM " + Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_EVALUATION + " AS A WHERE A.employee_id = " + garreriaMain.BuildParameterName("employee_id");
                            sqlString += " AND start_date = " + garreriaMain.BuildParameterName("start_date");
                            sqlString += " AND end_date = " + garreriaMain.BuildParameterName("end_date");

                            cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlString);
                            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                            garreriaMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                            garreriaMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                            DataTable hr_employee_evalution_table = garreriaMain.DbMain.LoadDataTable(cmd, Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_EVALUATION);

                            // Rows with a zero or negative eva_result_copy are skipped entirely.
                            // Worked example: rows with weights 2 and 3 and eva_percent 80 and 90
                            // give 2*80 + 3*90 = 430 over a weight total of 5, so
                            // performance_point is 86. When no row has a positive weight, the sums
                            // stay zero and no division happens.
                            eva_total = decimal.Zero;
                            foreach (DataRow hr_employee_evalution_row in hr_employee_evalution_table.Rows)
                            {
                                eva = Convert.ToDecimal(hr_employee_evalution_row["eva_result_copy"]);
                                if (eva > decimal.Zero)
                                {
                                    performance_point = performance_point + eva * Convert.ToDecimal(hr_employee_evalution_row["eva_percent"]);
                                    performance_salary_convert = performance_salary_convert + eva * Convert.ToDecimal(hr_employee_evalution_row["eva_salary_percent"]);
                                    eva_total = eva_total + eva;
                                }
                            }
                            if (eva_total > decimal.Zero)
                            {
                                performance_point = performance_point / (eva_total * eva_unit);
                                performance_salary_convert = performance_salary_convert / (eva_total * eva_unit);
                            }
                            #endregion

                            #region Tinh Diem Talk
                            // Second score, from HR_EVA_COM_COM_TEMPLATE. Unlike the other two
                            // sources, rows are matched by range: any row starting on or after
                            // start_date and ending on or before end_date counts, so several
                            // sub-period rows can feed one result. eva_average plays the role that
                            // eva_percent plays above.
                            sqlString = " SELECT A.eva_result_copy, A.eva_average, A.eva_salary_percent FROM " + HumanResourceTableCollection.HR_EVA_COM_COM_TEMPLATE + " AS A WHERE A.employee_id = " + garreriaMain.BuildParameterName("employee_id");
                            sqlString += " AND start_date >= " + garreriaMain.BuildParameterName("start_date");
                            sqlString += " AND end_date <= " + garreriaMain.BuildParameterName("end_date");

                            cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlString);
                            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                            garreriaMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                            garreriaMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                            DataTable hr_eva_COM_Template_table = garreriaMain.DbMain.LoadDataTable(cmd, HumanResourceTableCollection.HR_EVA_COM_COM_TEMPLATE);

                            // eva_total is reset so that this weighted average uses only its own
                            // rows' weights.
                            eva_total = decimal.Zero;
                            foreach (DataRow hr_eva_COM_row in hr_eva_COM_Template_table.Rows)
                            {
                                eva = Convert.ToDecimal(hr_eva_COM_row["eva_result_copy"]);
                                if (eva > decimal.Zero)
                                {
                                    com_point = com_point + eva * Convert.ToDecimal(hr_eva_COM_row["eva_average"]);
                                    com_salary_convert = com_salary_convert + eva * Convert.ToDecimal(hr_eva_COM_row["eva_salary_percent"]);
                                    eva_total = eva_total + eva;
                                }
                            }
                            if (eva_total > decimal.Zero)
                            {
                                // Both sums are divided by the same weight total, so the point
                                // average and the salary average use identical row weights.
                                com_point = com_point / (eva_total * eva_unit);
                                com_salary_convert = com_salary_convert / (eva_total * eva_unit);
                            }
                            #endregion

                            #region Tinh Diem Strength
                            // Third score, from HR_EVA_TRAINED_TEMPLATE. It is matched on the
                            // exact period like the evaluation rows and averaged the same way.
                            sqlString = " SELECT hr01.eva_result_copy, hr01.eva_average, hr01.eva_salary_percent FROM " + Constants.TABLE.HR_EVA_TRAINED_TEMPLATE + " AS hr01 WHERE hr01.employee_id = " + garreriaMain.BuildParameterName("employee_id");
                            sqlString += " AND start_date = " + garreriaMain.BuildParameterName("start_date");
                            sqlString += " AND hr01.end_date = " + garreriaMain.BuildParameterName("end_date");

                            cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlString);
                            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                            garreriaMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                            garreriaMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                            DataTable hr_eva_strength_table = garreriaMain.DbMain.LoadDataTable(cmd, Constants.TABLE.HR_EVA_TRAINED_TEMPLATE);

                            eva_total = decimal.Zero;
                            foreach (DataRow hr_eva_strength_row in hr_eva_strength_table.Rows)
                            {
                                eva = Convert.ToDecimal(hr_eva_strength_row["eva_result_copy"]);
                                if (eva > decimal.Zero)
                                {
                                    strength_point = strength_point + eva * Convert.ToDecimal(hr_eva_strength_row["eva_average"]);
                                    strength_salary_convert = strength_salary_convert + eva * Convert.ToDecimal(hr_eva_strength_row["eva_salary_percent"]);
                                    eva_total = eva_total + eva;
                                }
                            }
                            if (eva_total > decimal.Zero)
                            {
                                strength_point = strength_point / (eva_total * eva_unit);
                                strength_salary_convert = strength_salary_convert / (eva_total * eva_unit);
                            }
                            #endregion

                            // hr_count counts how many of the second and third scores are
                            // positive, so their average divides by one or by two.
                            // performance_point is not counted: if both other scores are zero, all
                            // four point columns are written as zero even when performance_point
                            // is positive.
                            hr_count = decimal.Zero;
                            if (com_point > decimal.Zero)
                            {
                                hr_count++;
                            }
                            if (strength_point > decimal.Zero)
                            {
                                hr_count++;
                            }
                            if (hr_count > decimal.Zero)
                            {
                                // Blend: percent_ho times the first score, plus percent_hr times
                                // the average of the other two, all divided by the sum of both
                                // percentages. Each part first passes through
                                // Functions.MathRoundDecimal with 2, while the stored parts are
                                // the values before that call. With 0.6 and 0.4, scores 86, 70 and
                                // 80 give (0.6*86 + 0.4*150/2) / 1.0 = 51.6 + 30 = 81.6. With
                                // strength at zero, hr_count is 1 and the result is 51.6 + 28 =
                                // 79.6.
                                eva_point = (percent_ho * Functions.MathRoundDecimal(performance_point, 2)
                                             + percent_hr * (Functions.MathRoundDecimal(com_point, 2) + Functions.MathRoundDecimal(strength_point, 2)) / hr_count)
                                            / (percent_hr + percent_ho);
                                bo_employee_check_point.DataTable.Rows[0]["performance_point"] = performance_point;
                                bo_employee_check_point.DataTable.Rows[0]["com_point"] = com_point;
                                bo_employee_check_point.DataTable.Rows[0]["strength_point"] = strength_point;
                                bo_employee_check_point.DataTable.Rows[0]["eva_point"] = eva_point;
                            }
                            else
                            {
                                bo_employee_check_point.DataTable.Rows[0]["performance_point"] = 0;
                                bo_employee_check_point.DataTable.Rows[0]["com_point"] = 0;
                                bo_employee_check_point.DataTable.Rows[0]["strength_point"] = 0;
                                bo_employee_check_point.DataTable.Rows[0]["eva_point"] = 0;
                            }

                            // The salary-convert figures are blended the same way, with hr_count
                            // recounted from the salary-side values. The point result and the
                            // salary result can therefore differ in whether they are zeroed.
                            hr_count = decimal.Zero;
                            if (com_salary_convert > decimal.Zero)
                            {
                                hr_count++;
                            }
                            if (strength_salary_convert > decimal.Zero)
                            {
                                hr_count++;
                            }
                            if (hr_count > decimal.Zero)
                            {
                                eva_salary_convert = (percent_ho * Functions.MathRoundDecimal(performance_salary_convert, 2)
                                                      + percent_hr * (Functions.MathRoundDecimal(com_salary_convert, 2) + Functions.MathRoundDecimal(strength_salary_convert, 2)) / hr_count)
                                                     / (percent_hr + percent_ho);
                                bo_employee_check_point.DataTable.Rows[0]["performance_salary_convert"] = performance_salary_convert;
                                bo_employee_check_point.DataTable.Rows[0]["com_salary_convert"] = com_salary_convert;
                                bo_employee_check_point.DataTable.Rows[0]["strength_salary_convert"] = strength_salary_convert;
                                bo_employee_check_point.DataTable.Rows[0]["eva_salary_convert"] = eva_salary_convert;
                            }
                            else
                            {
                                bo_employee_check_point.DataTable.Rows[0]["performance_salary_convert"] = 0;
                                bo_employee_check_point.DataTable.Rows[0]["com_salary_convert"] = 0;
                                bo_employee_check_point.DataTable.Rows[0]["strength_salary_convert"] = 0;
                                bo_employee_check_point.DataTable.Rows[0]["eva_salary_convert"] = 0;
                            }

                            // Both codes come from GetResult_Name_Convert_From_Point for the
                            // period's start_date: the currency id from the eva_salary_convert
                            // just stored and the status id from eva_point. They are read back
                            // from the row, so a zeroed result is mapped from the value 0.
                            bo_employee_check_point.DataTable.Rows[0]["pr_eva_convert_result_currency_id"] = Dm_Hr_Eva_Convert_Result.GetResult_Name_Convert_From_Point(garreriaMain, start_date, Convert.ToDecimal(bo_employee_check_point.DataTable.Rows[0]["eva_salary_convert"]));
                            bo_employee_check_point.DataTable.Rows[0]["pc01_employee_status_id"] = Dm_Hr_Eva_Convert_Result.GetResult_Name_Convert_From_Point(garreriaMain, start_date, Convert.ToDecimal(bo_employee_check_point.DataTable.Rows[0]["eva_point"]));
                            // The row edit is committed, then the object's edit, and UpdateData
                            // writes the record. Only this path returns true.
                            bo_employee_check_point.DataTable.Rows[0].EndEdit();
                            bo_employee_check_point.EndEdit();
                            bo_employee_check_point.UpdateData();
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fetches the saved record of one employee for the given period into
        /// row_employee_check_point. The row belongs to a standalone table returned by
        /// LoadDataTable, not to an Hr_Employee_Check_Point object.
        /// </summary>
        public static bool Get_Point_Evaluation_Employee(GARRERIAMain garreriaMain,string employee_id, DateTime start_date, DateTime end_date, ref DataRow row_employee_check_point)
        {
            try
            {
                if (employee_id != string.Empty)
                {
                    if (start_date.CompareTo(end_date) != 0)
                    {
                        string[] sqlString = new string[6];
                        sqlString[0] = " SELECT DM02.* FROM Hr_Employee_Check_Point AS DM02 WHERE DM02.employee_id = ";
                        sqlString[1] = garreriaMain.BuildParameterName("employee_id");
                        sqlString[2] = " AND start_date = ";
                        sqlString[3] = garreriaMain.BuildParameterName("start_date");
                        sqlString[4] = " AND end_date = ";
                        sqlString[5] = garreriaMain.BuildParameterName("end_date");
                        string sqlstring = string.Concat(sqlString);
                        DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlstring);
                        garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                        garreriaMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                        garreriaMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                        // The match on start_date and end_date is exact, unlike the range used by
                        // the all-employee branch of LoadData.
                        DataTable table = garreriaMain.DbMain.LoadDataTable(cmd, Constants.TABLE.HR_EMPLOYEE_CHECK_POINT);
                        if (table != null)
                        {
                            if (table.Rows.Count == 1)
                            {
                                row_employee_check_point = table.Rows[0];
                                return true;
                            }
                        }
                        // A missing table, no row or more than one row sets the reference to null
                        // and returns false. When the employee is empty or the dates are equal,
                        // false is returned earlier and the reference keeps whatever the caller
                        // passed in.
                        row_employee_check_point = null;
                        return false;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Tính toán điểm chính thức kỳ chấm điểm.
        /// </summary>
        public bool Cal_Point_Evaluation_Employee(GARRERIAMain garreriaMain, DateTime start_date, DateTime end_date)
        {
            try
            {
                #region Begin

                // Calculation needs a loaded table with more rows than Constants.BEGIN_ROW and two
                // different dates. Otherwise false is returned without reading the lock.
                if (this.DataTable != null)
                {
                    if (DataTable.Rows.Count > Constants.BEGIN_ROW)
                    {
                        if (start_date.CompareTo(end_date) != 0)
                        {

                            #region Begin Cal Point Evaluation Employee

                            // A locked period, or one whose lock state cannot be read, stops the
                            // calculation and returns false before any row changes. The instance
                            // Check_LockData reads through this object's GARRERIAMain, while the
                            // score queries use the garreriaMain argument.
                            if (!Check_LockData(start_date))
                            {
                                string sqlString = string.Empty;
                                DbCommand cmd = null;
                                decimal eva_unit = decimal.One;
                                // The weights are read once per call and shared by every row. The
                                // arithmetic matches Update_Point_Evaluation_Employee, including
                                // the division by 100; if both percentages are zero, the blend
                                // divides by zero and throws.
                                decimal percent_hr = Convert.ToDecimal(Convert.ToString(garreriaMain.SystemVars.GetSystemVar(SystemVarsCollection.HR_EVA_TYPE_POINT_HR)));
                                decimal percent_ho = Convert.ToDecimal(Convert.ToString(garreriaMain.SystemVars.GetSystemVar(SystemVarsCollection.HR_EVA_TYPE_POINT_HO)));
                                percent_hr = percent_hr / 100;
                                percent_ho = percent_ho / 100;
                                // Every non-deleted row is scored with the start_date and end_date
                                // passed to this method, so the rows' own period columns do not
                                // affect the queries. Each row runs three queries.
                                foreach (DataRow hr_employee_check_point_row in DataTable.Rows)
                                {
                                    if (hr_employee_check_point_row.RowState != DataRowState.Deleted)
                                    {
                                        // The employee id comes from each row. All accumulators
                                        // below are declared inside the loop, so nothing carries
                                        // over from one employee to the next.
                                        string employee_id = hr_employee_check_point_row["employee_id"].ToString();

                                        decimal performance_point = decimal.Zero;
                                        decimal com_point = decimal.Zero;
                                        decimal strength_point = decimal.Zero;
                                        decimal performance_salary_convert = decimal.Zero;
                                        decimal com_salary_convert = decimal.Zero;
                                        decimal strength_salary_convert = decimal.Zero;
                                        decimal eva_point = decimal.Zero;
                                        decimal eva_salary_convert = decimal.Zero;
                                        decimal eva_total = decimal.Zero;
                                        decimal hr_count = decimal.Zero;
                                        decimal eva = decimal.Zero;

                                        #region Tinh Diem Danh Gia

                                        sqlString = " SELECT A.eva_result_copy, A.eva_percent, A.eva_salary_percent FROM " + Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_EVALUATION + " AS A WHERE A.employee_id = " + garreriaMain.BuildParameterName("employee_id");
                                        sqlString += " AND start_date = " + garreriaMain.BuildParameterName("start_date");
                                        sqlString += " AND end_date = " + garreriaMain.BuildParameterName("end_date");

                                        cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlString);
                                        garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                                        garreriaMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                                        garreriaMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                                        DataTable hr_employee_evalution_table = garreriaMain.DbMain.LoadDataTable(cmd, Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_EVALUATION);

                                        eva_total = decimal.Zero;
                                        foreach (DataRow hr_employee_evalution_row in hr_employee_evalution_table.Rows)
                                        {
                                            eva = Convert.ToDecimal(hr_employee_evalution_row["eva_result_copy"]);
                                            if (eva > decimal.Zero)
                                            {
                                                performance_point = performance_point + eva * Convert.ToDecimal(hr_employee_evalution_row["eva_percent"]);
                                                performance_salary_convert = performance_salary_convert + eva * Convert.ToDecimal(hr_employee_evalution_row["eva_salary_percent"]);
                                                eva_total = eva_total + eva;
                                            }
                                        }
                                        if (eva_total > decimal.Zero)
                                        {
                                            performance_point = performance_point / (eva_total * eva_unit);
                                            performance_salary_convert = performance_salary_convert / (eva_total * eva_unit);
                                        }
                                        #endregion

                                        #region Tinh Diem Diem Talk

                                        // As in the single-employee method, these rows are matched
                                        // by range rather than by exact period.
                                        sqlString = " SELECT A.eva_result_copy, A.eva_average, A.eva_salary_percent FROM " + HumanResourceTableCollection.HR_EVA_COM_COM_TEMPLATE + " AS A WHERE A.employee_id = " + garreriaMain.BuildParameterName("employee_id");
                                        sqlString += " AND start_date >= " + garreriaMain.BuildParameterName("start_date");
                                        sqlString += " AND end_date <= " + garreriaMain.BuildParameterName("end_date");

                                        cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlString);
                                        garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                                        garreriaMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                                        garreriaMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                                        DataTable hr_eva_COM_Template_table = garreriaMain.DbMain.LoadDataTable(cmd, HumanResourceTableCollection.HR_EVA_COM_COM_TEMPLATE);

                                        eva_total = decimal.Zero;
                                        foreach (DataRow hr_eva_COM_row in hr_eva_COM_Template_table.Rows)
                                        {
                                            eva = Convert.ToDecimal(hr_eva_COM_row["eva_result_copy"]);
                                            if (eva > decimal.Zero)
                                            {
                                                com_point = com_point + eva * Convert.ToDecimal(hr_eva_COM_row["eva_average"]);
                                                com_salary_convert = com_salary_convert + eva * Convert.ToDecimal(hr_eva_COM_row["eva_salary_percent"]);
                                                eva_total = eva_total + eva;
                                            }
                                        }
                                        if (eva_total > decimal.Zero)
                                        {
                                            com_point = com_point / (eva_total * eva_unit);
                                            com_salary_convert = com_salary_convert / (eva_total * eva_unit);
                                        }
                                        #endregion

                                        #region Tinh Diem Strength

                                        sqlString = " SELECT hr01.eva_result_copy, hr01.eva_average, hr01.eva_salary_percent FROM " + Constants.TABLE.HR_EVA_TRAINED_TEMPLATE + " AS hr01 WHERE hr01.employee_id = " + garreriaMain.BuildParameterName("employee_id");
                                        sqlString += " AND start_date = " + garreriaMain.BuildParameterName("start_date");
                                        sqlString += " AND hr01.end_date = " + garreriaMain.BuildParameterName("end_date");

                                        cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlString);
                                        garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
                                        garreriaMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, start_date);
                                        garreriaMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, end_date);
                                        DataTable hr_eva_Argument_Template_table = garreriaMain.DbMain.LoadDataTable(cmd, Constants.TABLE.HR_EVA_TRAINED_TEMPLATE);

                                        eva_total = decimal.Zero;
                                        foreach (DataRow hr_eva_strength_row in hr_eva_Argument_Template_table.Rows)
                                        {
                                            eva = Convert.ToDecimal(hr_eva_strength_row["eva_result_copy"]);
                                            if (eva > decimal.Zero)
                                            {
                                                strength_point = strength_point + eva * Convert.ToDecimal(hr_eva_strength_row["eva_average"]);
                                                strength_salary_convert = strength_salary_convert + eva * Convert.ToDecimal(hr_eva_strength_row["eva_salary_percent"]);
                                                eva_total = eva_total + eva;
                                            }
                                        }
                                        if (eva_total > decimal.Zero)
                                        {
                                            strength_point = strength_point / (eva_total * eva_unit);
                                            strength_salary_convert = strength_salary_convert / (eva_total * eva_unit);
                                        }
                                        #endregion

                                        // The same rule as in the single-employee method applies:
                                        // only the second and third scores decide hr_count, and
                                        // with both zero all four point columns of this row become
                                        // zero.
                                        hr_count = decimal.Zero;
                                        if (com_point > decimal.Zero)
                                        {
                                            hr_count++;
                                        }
                                        if (strength_point > decimal.Zero)
                                        {
                                            hr_count++;
                                        }
                                        if (hr_count > decimal.Zero)
                                        {
                                            eva_point = (percent_ho * Functions.MathRoundDecimal(performance_point, 2)
                                                         + percent_hr * (Functions.MathRoundDecimal(com_point, 2) + Functions.MathRoundDecimal(strength_point, 2)) / hr_count)
                                                        / (percent_hr + percent_ho);
                                            hr_employee_check_point_row["performance_point"] = performance_point;
                                            hr_employee_check_point_row["com_point"] = com_point;
                                            hr_employee_check_point_row["strength_point"] = strength_point;
                                            hr_employee_check_point_row["eva_point"] = eva_point;
                                        }
                                        else
                                        {
                                            hr_employee_check_point_row["performance_point"] = 0;
                                            hr_employee_check_point_row["com_point"] = 0;
                                            hr_employee_check_point_row["strength_point"] = 0;
                                            hr_employee_check_point_row["eva_point"] = 0;
                                        }

                                        hr_count = decimal.Zero;
                                        if (com_salary_convert > decimal.Zero)
                                        {
                                            hr_count++;
                                        }
                                        if (strength_salary_convert > decimal.Zero)
                                        {
                                            hr_count++;
                                        }
                                        if (hr_count > decimal.Zero)
                                        {
                                            eva_salary_convert = (percent_ho * Functions.MathRoundDecimal(performance_salary_convert, 2)
                                                                  + percent_hr * (Functions.MathRoundDecimal(com_salary_convert, 2) + Functions.MathRoundDecimal(strength_salary_convert, 2)) / hr_count)
                                                                 / (percent_hr + percent_ho);
                                            hr_employee_check_point_row["performance_salary_convert"] = performance_salary_convert;
                                            hr_employee_check_point_row["com_salary_convert"] = com_salary_convert;
                                            hr_employee_check_point_row["strength_salary_convert"] = strength_salary_convert;
                                            hr_employee_check_point_row["eva_salary_convert"] = eva_salary_convert;
                                        }
                                        else
                                        {
                                            hr_employee_check_point_row["performance_salary_convert"] = 0;
                                            hr_employee_check_point_row["com_salary_convert"] = 0;
                                            hr_employee_check_point_row["strength_salary_convert"] = 0;
                                            hr_employee_check_point_row["eva_salary_convert"] = 0;
                                        }

                                        // The result codes are mapped from the values just written
                                        // to the row, using the method's start_date, and then the
                                        // row edit is committed.
                                        hr_employee_check_point_row["pr_eva_convert_result_currency_id"] = Dm_Hr_Eva_Convert_Result.GetResult_Name_Convert_From_Point(garreriaMain, start_date, Convert.ToDecimal(hr_employee_check_point_row["eva_salary_convert"]));
                                        hr_employee_check_point_row["pc01_employee_status_id"] = Dm_Hr_Eva_Convert_Result.GetResult_Name_Convert_From_Point(garreriaMain, start_date, Convert.ToDecimal(hr_employee_check_point_row["eva_point"]));

                                        hr_employee_check_point_row.EndEdit();
                                    }
                                }

                                // All rows are saved with one UpdateData after the loop. True is
                                // returned even when every row was marked deleted and none was
                                // scored.
                                this.UpdateData();

                                return true;
                            }
                            #endregion
                            // Reached when the period is locked or its lock state could not be
                            // read.
                            return false;
                        }
                    }
                }
                // Reached when there is no table, too few rows, or equal dates.
                return false;
                #endregion
            }
            catch (Exception tk)
            {
                throw tk;
            }
        }

        /// <summary>
        /// Reads the employee's approved records of one calendar year into ds under
        /// HR_EMPLOYEE_CHECK_POINT_DETAIL. It then divides each row's eva_point by a count of
        /// positive columns and maps the result again to a status. The returned table is the one
        /// inside ds. total_month comes back as the count for the last row processed, or zero when
        /// there are no rows.
        /// </summary>
        public static DataTable GetEvaluation_Detail_On_Year(GARRERIAMain ftsmain, ref DataSet ds, string mEmployee_id,
            DateTime end_date, out decimal total_month)
        {
            DataTable dt = new DataTable();
            total_month = decimal.Zero;

            // The year comes only from end_date. The range runs from the first day of that year to
            // the first day of its last month, so with the end_date upper bound below, a record
            // ending later in the last month falls outside both queries.
            DateTime startYearLastMonth = new DateTime(end_date.Year, 1, 1);
            DateTime endYearLastMonth = new DateTime(end_date.Year, 12, 1);
            try
            {
                // Without a DataSet the method returns a new, empty table, and total_month stays
                // zero.
                if (ds == null)
                {
                    return dt;
                }

                // Rows from an earlier call are cleared whenever the detail table is already in the
                // DataSet, so the two loads below start from an empty table.
                if (ds.Tables.IndexOf(Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_DETAIL) >= Constants.BEGIN_INDEX)
                {
                    ds.Tables[Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_DETAIL].Clear();
                }

                #region sql

                string sqlString = string.Empty;
                string[] sqlArr = new string[7];
                // First query: approved records that start no earlier than the beginning of the
                // year and end no later than the first day of its last month.
                sqlArr[0] = " SELECT CP01.evaluation_date, CP01.start_date, CP01.end_date, CP01.note, CP01.eva_salary_convert, CP01.eva_point, CP01.pc01_employee_status_id FROM " +
                            Constants.TABLE.HR_EMPLOYEE_CHECK_POINT + " AS CP01 WHERE CP01.start_date >= ";
                sqlArr[1] = ftsmain.BuildParameterName("start_date");
                sqlArr[2] = " AND end_date <= ";
                sqlArr[3] = ftsmain.BuildParameterName("end_date");
                sqlArr[4] = " AND employee_id = ";
                sqlArr[5] = ftsmain.BuildParameterName("employee_id");
                sqlArr[6] = " AND approved = 1 ";
                sqlString = string.Concat(sqlArr);

                DbCommand cmd;

                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlString);
                ftsmain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, startYearLastMonth);
                ftsmain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, endYearLastMonth);
                ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, mEmployee_id);

                ftsmain.DbMain.LoadDataSet(cmd, ds, Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_DETAIL);

                string[] sqlArr1 = new string[7];
                // Second query: approved records whose end_date is on or before their own
                // evaluation_date, evaluated no earlier than the start of the year, and ending
                // within the same upper bound. It loads into the same detail table as the first
                // query, so a record meeting both conditions may be loaded by both.
                sqlArr1[0] = " SELECT CP01.evaluation_date, CP01.start_date, CP01.end_date, CP01.note, CP01.eva_salary_convert, CP01.eva_point, CP01.pc01_employee_status_id FROM " +
                             Constants.TABLE.HR_EMPLOYEE_CHECK_POINT + " AS CP01 WHERE CP01.end_date <= CP01.evaluation_date AND CP01.evaluation_date >= ";
                sqlArr1[1] = ftsmain.BuildParameterName("start_date");
                sqlArr1[2] = " AND end_date <= ";
                sqlArr1[3] = ftsmain.BuildParameterName("end_date");
                sqlArr1[4] = " AND employee_id = ";
                sqlArr1[5] = ftsmain.BuildParameterName("employee_id");
                sqlArr1[6] = " AND approved = 1 ";
                sqlString = string.Concat(sqlArr1);

                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlString);
                ftsmain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, startYearLastMonth);
                ftsmain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, endYearLastMonth);
                ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, mEmployee_id);

                ftsmain.DbMain.LoadDataSet(cmd, ds, Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_DETAIL);

                #endregion

                // dt now refers to the detail table in ds, and that table is what the method
                // returns.
                dt = ds.Tables[Constants.TABLE.HR_EMPLOYEE_CHECK_POINT_DETAIL];

                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // total_month is reset for each row, so it counts only the current row's
                        // columns. The out value after the loop is therefore the last row's count.
                        total_month = decimal.Zero;

                        // Twelve columns named through ColumnNames are tested the same way. Each
                        // value that is not DBNull and is greater than zero adds one to
                        // total_month.
                        if (dr[ColumnNames.kpi] != null)
                        {
                            if (dr[ColumnNames.kpi] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.kpi]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.inlineate_allownce] != null)
                        {
                            if (dr[ColumnNames.inlineate_allownce] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.inlineate_allownce]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.head_inbreach_total] != null)
                        {
                            if (dr[ColumnNames.head_inbreach_total] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.head_inbreach_total]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.remarks] != null)
                        {
                            if (dr[ColumnNames.remarks] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.remarks]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.other_outbreach_allownce] != null)
                        {
                            if (dr[ColumnNames.other_outbreach_allownce] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.other_outbreach_allownce]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.other_allownce] != null)
                        {
                            if (dr[ColumnNames.other_allownce] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.other_allownce]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.inlineate_outbreach_allownce] != null)
                        {
                            if (dr[ColumnNames.inlineate_outbreach_allownce] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.inlineate_outbreach_allownce]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.other_inbreach_total] != null)
                        {
                            if (dr[ColumnNames.other_inbreach_total] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.other_inbreach_total]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.head_outbreach_allownce] != null)
                        {
                            if (dr[ColumnNames.head_outbreach_allownce] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.head_outbreach_allownce]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.penalty_skill] != null)
                        {
                            if (dr[ColumnNames.penalty_skill] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.penalty_skill]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.arbitrariness_outbreach_allownce] != null)
                        {
                            if (dr[ColumnNames.arbitrariness_outbreach_allownce] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.arbitrariness_outbreach_allownce]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        if (dr[ColumnNames.arbitrariness_allownce] != null)
                        {
                            if (dr[ColumnNames.arbitrariness_allownce] != DBNull.Value)
                            {
                                if (Convert.ToDecimal(dr[ColumnNames.arbitrariness_allownce]) > decimal.Zero)
                                {
                                    total_month++;
                                }
                            }
                        }

                        // With at least one positive column, eva_point is divided by the count and
                        // mapped again, using the first day of the year's last month as the
                        // reference date. Example: eva_point 80 with three positive columns gives
                        // about 26.67. With a count of zero, the row keeps its stored eva_point
                        // and status.
                        if (total_month > decimal.Zero)
                        {
                            dr["eva_point"] = Convert.ToDecimal(dr["eva_point"]) / total_month;
                            dr["pc01_employee_status_id"] =
                                Dm_Hr_Eva_Convert_Result.GetResult_Name_Convert_From_Point(ftsmain, endYearLastMonth, Convert.ToDecimal(dr["eva_point"]));
                        }

                        // EndEdit commits the row. Its changes stay in ds; this method does not
                        // write them to the database.
                        dr.EndEdit();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return dt;
        }
    }


    #endregion
}
