/*
 * Loads one employee's leave data for the whole calendar years that span a chosen start and end
 * date. It runs a stored procedure into a "temp" table keyed on Leave_plan_id, then makes sure the
 * same DataSet also holds an active leave-plan lookup table and an organization-filtered table of
 * active employees. Every constructor computes the organization filter first, because LoadOtherDm
 * and RefreshDm build their row filters from it. LoadEmptyData instead builds an empty schema
 * whose Hr_Employee columns match the fields declared in LoadFields.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Leave_New_By_Employee : ObjectBase
    {
        /// <summary>
        /// Until set, the query runs with an empty employee id and today's date for both bounds.
        /// </summary>
        private string _Employee_id = String.Empty;
        /// <summary>
        /// Filter expression from GetOrganizationFilter; LoadOtherDm loads no employee rows while
        /// it is empty, but RefreshDm prefixes it to its filter in every case.
        /// </summary>
        public string mOrganizationFilter = String.Empty;
        private DateTime _Start_date = DateTime.Today;
        private DateTime _End_date = DateTime.Today;

        #region Public Function

        /// <summary>
        /// LoadData runs before any property can be set, so this first load uses the field
        /// defaults; to load a specific employee, set the properties and call LoadData again.
        /// </summary>
        public Hr_Employee_Leave_New_By_Employee(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee")
        {
            mOrganizationFilter = (GetOrganizationFilter());
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the stored-procedure query and only sets the filter and the field
        /// list.
        /// </summary>
        public Hr_Employee_Leave_New_By_Employee(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Employee")
        {
            mOrganizationFilter = (GetOrganizationFilter());
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet that is already filled, so no query is run.
        /// </summary>
        public Hr_Employee_Leave_New_By_Employee(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Hr_Employee", false)
        {
            mOrganizationFilter = (GetOrganizationFilter());
            LoadFields();
        }

        public Hr_Employee_Leave_New_By_Employee(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Hr_Employee")
        {
            mOrganizationFilter = (GetOrganizationFilter());
            LoadFields();
        }

        #endregion //Public Function


        #region Properties

        public string Employee_id { get { return _Employee_id; } set { _Employee_id = value; } }
        public DateTime Start_date { get { return _Start_date; } set { _Start_date = value; } }
        public DateTime End_date { get { return _End_date; } set { _End_date = value; } }

        /// <summary>
        /// Nine string fields are declared, in the same order as the Hr_Employee columns that
        /// LoadEmptyData creates.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_id", DbType.String, true), //Mã nhân viên
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fullname", DbType.String, true), //Tên nhân viên
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_type_name", DbType.String, true), // Loại nhân viên
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_name", DbType.String, true), //Bộ phận
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Section_name", DbType.String, true), //Nhóm
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_name", DbType.String, true), // Chức danh
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Grade_name", DbType.String, true), // Cấp bậc
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_name", DbType.String, true), // Vị trí
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true)
            };
        }

        #endregion //Properties


        #region Public Function

        public override void LoadData()
        {
            // The procedure receives both whole-year bounds and the exact dates; a start in March
            // of year Y and an end in February of year Y+1 give begin_date January 1 of Y and
            // stop_date December 31 of Y+1, while begin_date1 and stop_date1 carry the exact
            // dates.
            var begin_date = new DateTime(Start_date.Year, 01, 01);
            var stop_date = new DateTime(End_date.Year, 12, 31);
            // The SQL text holds only parameter placeholders; the values are bound below by name,
            // so the order of the AddInParameter calls need not follow the order in the text.
            var strSql = "EXEC Hr_Employee_Leave_New_By_Employee @Employee_id = "
                + GARRERIAMain.BuildParameterName("Employee_id")
                + ", @begin_date = "
                + GARRERIAMain.BuildParameterName("begin_date")
                + ", @begin_date1 = "
                + GARRERIAMain.BuildParameterName("begin_date1")
                + ", @stop_date1 = "
                + GARRERIAMain.BuildParameterName("stop_date1")
                + ", @stop_date = "
                + GARRERIAMain.BuildParameterName("stop_date")
                + " ";
            // Lệnh gọi Store Procedure
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_id", DbType.String, _Employee_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "begin_date", DbType.DateTime, begin_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "stop_date", DbType.DateTime, stop_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "begin_date1", DbType.DateTime, _Start_date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "stop_date1", DbType.DateTime, _End_date);

            // Clearing the earlier rows makes a repeated LoadData replace the result instead of
            // keeping stale rows next to the new ones.
            if (DataSet.Tables["temp"] != null)
                DataSet.Tables["temp"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "temp");
            // Setting this key requires the result to contain a Leave_plan_id column with unique,
            // non-null values; ADO.NET throws if any value repeats.
            DataSet.Tables["temp"].PrimaryKey = new DataColumn[] { DataSet.Tables["temp"].Columns["Leave_plan_id"] };

            // Marks the loaded rows unchanged, so they are not seen as pending inserts.
            DataSet.Tables["temp"].AcceptChanges();
            // The lookup tables are loaded only after the temp table, and the final AcceptChanges
            // covers them as well.
            LoadOtherDm();
            DataSet.AcceptChanges();
        }

        #endregion //Public Functions



        /// <summary>
        /// Builds the schema without querying the employee data; the new Hr_Employee table becomes
        /// the object's current DataTable. Employee_id has no default value, while every other
        /// column defaults to an empty string.
        /// </summary>
        public override void LoadEmptyData()
        {
            var _Hr_Employee = new DataTable("Hr_Employee");
            var column = new DataColumn("Employee_id", Type.GetType("System.String"));
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Fullname", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Employee_type_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Organization_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Section_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Job_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Grade_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Position_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            column = new DataColumn("Description", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _Hr_Employee.Columns.Add(column);
            DataSet.Tables.Add(_Hr_Employee);
            DataTable = _Hr_Employee;

            // HR_EMPLOYEE_TYPE and HR_ORGANIZATION get the same four columns, each keyed on
            // Leave_plan_id; the Is_actived default "True" is converted to Boolean true.
            var _HR_EMPLOYEE_TYPE = new DataTable("HR_EMPLOYEE_TYPE");
            column = new DataColumn("Leave_plan_id", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _HR_EMPLOYEE_TYPE.Columns.Add(column);
            column = new DataColumn("Employee_type_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _HR_EMPLOYEE_TYPE.Columns.Add(column);
            column = new DataColumn("Code", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _HR_EMPLOYEE_TYPE.Columns.Add(column);
            column = new DataColumn("Is_actived", Type.GetType("System.Boolean"))
            {
                DefaultValue = "True"
            };
            _HR_EMPLOYEE_TYPE.Columns.Add(column);
            DataSet.Tables.Add(_HR_EMPLOYEE_TYPE);
            DataSet.Tables["HR_EMPLOYEE_TYPE"].PrimaryKey = new DataColumn[] { DataSet.Tables["HR_EMPLOYEE_TYPE"].Columns["Leave_plan_id"] };

            var _HR_ORGANIZATION = new DataTable("HR_ORGANIZATION");
            column = new DataColumn("Leave_plan_id", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _HR_ORGANIZATION.Columns.Add(column);
            column = new DataColumn("Employee_type_name", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _HR_ORGANIZATION.Columns.Add(column);
            column = new DataColumn("Code", Type.GetType("System.String"))
            {
                DefaultValue = String.Empty
            };
            _HR_ORGANIZATION.Columns.Add(column);
            column = new DataColumn("Is_actived", Type.GetType("System.Boolean"))
            {
                DefaultValue = "True"
            };
            _HR_ORGANIZATION.Columns.Add(column);
            // Here the key is set before the table is added, and at 186 after; with no rows
            // present, the two orders behave the same.
            _HR_ORGANIZATION.PrimaryKey = new DataColumn[] { _HR_ORGANIZATION.Columns["Leave_plan_id"] };
            DataSet.Tables.Add(_HR_ORGANIZATION);

            // Hr_Employee was just added, so this call can add only the leave-plan table, and only
            // if that table is missing.
            LoadOtherDm();



        }

        /// <summary>
        /// Chooses which permission constant guards this object, depending on which security scheme
        /// is switched on.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_LEAVE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_LEAVE;
            }
        }

        /// <summary>
        /// Loads each lookup only when its table is absent, so repeated calls do not reload data or
        /// reset keys.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Hr_Employee_Leave_Plan") < 0)
            {
                var dt_plan = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Leave_Plan", "*", "Is_actived = 1");
                // The key lets callers find a leave plan by Leave_plan_id.
                DataSet.Tables["Hr_Employee_Leave_Plan"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Employee_Leave_Plan"].Columns["Leave_plan_id"] };
            }

            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                // An empty filter leaves employees unloaded, rather than loading every active
                // employee.
                if (!mOrganizationFilter.Equals(string.Empty))
                {
                    var dt_employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "*", mOrganizationFilter + " AND Is_actived = 1");
                }
            }
        }

        /// <summary>
        /// Reloads both lookups on every call, whatever the DataSet already holds; unlike
        /// LoadOtherDm, it sets no primary key on the leave-plan table.
        /// </summary>
        public override void RefreshDm()
        {
            var dt1_hrcpm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Leave_Plan", "*", "Is_actived = 1");
            var dt_per = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "*", mOrganizationFilter + " AND Is_actived = 1");
        }
    }
}
