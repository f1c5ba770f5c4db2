/*
 * Reads and writes rows of the hr_employee_history_salary table through the ObjectBase data layer.
 * The constructors can run a load, and they always register the column metadata. LoadData fills
 * the shared DataSet table from an optional condition and employee filter, ordered by History_ID,
 * while LoadDataWin fetches only the latest row by evaluation_date for one employee. AddNew fills
 * a new row with the current Employee_Id, the employee's organization and job title from
 * hr_employee, and today's date and user. UpdateData either saves through the base class or, when
 * isUsingJsonData is set, writes the object through Json_Data under the Fr_Key_Json key.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HRMBusiness.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_History_Salary : ObjectBase
    {

        /// <summary>
        /// When true, UpdateData skips the base save completely and stores the object through
        /// Json_Data instead.
        /// </summary>
        public bool isUsingJsonData;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// An empty value means no JSON record exists yet, so the first JSON save creates a GUID
        /// and keeps it here; later saves update that same record.
        /// </summary>
        public string Fr_Key_Json = string.Empty;
        /// <summary>
        /// Passed to Json_Data only on the update path. The first JSON save, which creates the key,
        /// does not use it.
        /// </summary>
        public int Step_ID;
        #region Constructors
        /// <summary>
        /// Field initializers run before this body, so Employee_Id is still empty here and LoadData
        /// applies no employee filter, only Condittion.
        /// </summary>
        public Hr_Employee_History_Salary(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_employee_history_salary")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the database query. The field metadata is still loaded, so
        /// the object can be used before any data is read.
        /// </summary>
        public Hr_Employee_History_Salary(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_employee_history_salary")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, except that nodanhmuc is passed to the base constructor
        /// unchanged.
        /// </summary>
        public Hr_Employee_History_Salary(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "hr_employee_history_salary", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion Constructors

        #region Implementation of Abstract Method
        /// <summary>
        /// Each column's name and DbType must match the table. The fourth argument is true only for
        /// the first five columns, from the key to Job_Title_Id, and false for every column after
        /// them.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_employee_history_salary_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "History_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Title_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "evaluation_level", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_level_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "transfer_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "transfer_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "annual_leave_rule_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "location_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nghi_viec_khong_luong", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contract_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "gross_salary1", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "structure_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "condition_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contract_description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "chi_phi_sinh_hoat", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "chi_phi_hoat_dong", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "chi_phi_kcl", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "thoi_viec_khong_huong_luong", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tru_no", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nlx", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "luong_thoa_thuan", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cf_chung", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cf_kcl", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cf_sinh_hoat", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sakura_contract_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contract_type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_info", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reason_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "social_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "health_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "unemployee_salary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wage", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "jr_specific", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "jr_stand", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_wage", DbType.Decimal, false));
            // Only the row key is listed here; every other registered column stays outside the
            // exclusion list.
            ExcludedFieldList = "hr_employee_history_salary_id";
        }

        public override void LoadData()
        {
            string query = "Select * From hr_employee_history_salary";
            // Condittion is added to the SQL text as it is, so it must be a valid predicate. It is
            // wrapped in parentheses so that an OR inside it cannot escape the employee filter
            // added next.
            if (!string.IsNullOrEmpty(Condittion))
            {
                query = string.Concat(query, " Where (", Condittion, ")");
            }

            if (!string.IsNullOrEmpty(Employee_Id))
            {
                // The keyword depends on whether a condition came first. For example, Condittion
                // "a=1 OR b=2" and Employee_Id "E01" give "Where (a=1 OR b=2) AND Employee_Id =
                // @Employee_Id".
                query = string.Concat(query, string.IsNullOrEmpty(Condittion) ? " WHERE " : " AND ", "Employee_Id = @Employee_Id");
            }

            // Ascending History_ID puts the oldest history entry first in DataTable.
            query = string.Concat(query, " Order By hr_employee_history_salary.History_ID ASC");
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // This test must match the one that added the placeholder above; otherwise the command
            // would have an unbound @Employee_Id parameter or an unused one.
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, "@Employee_Id", DbType.String, Employee_Id);
            }

            // Clearing first stops rows from an earlier query from staying mixed with the new
            // result in the same named table.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            // DataTable is pointed back at the DataSet table, because the first load may have
            // created that table.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Ignores Condittion and always filters on Employee_Id. Ordering by evaluation_date
        /// descending with Top 1 leaves at most one row, the most recent one. with(nolock) reads
        /// without taking shared locks.
        /// </summary>
        public void LoadDataWin()
        {
            string query = @"Select Top 1 a.* From hr_employee_history_salary a with(nolock)
                            Where  a.Employee_Id=@Employee_Id ORDER BY a.evaluation_date desc";
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "@Employee_Id", DbType.String, Employee_Id);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Top 0 returns the column schema with no rows, which gives an empty table ready for
            // new entries.
            string query = "Select Top 0 * From hr_employee_history_salary";
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            // Runs only after DataTable points at the freshly loaded table.
            LoadOtherDm();

        }

        public override DataRow AddNew()
        {
            // The base row is then filled in; fields not set here keep whatever the base class
            // gave them.
            DataRow dr = base.AddNew();
            dr["Employee_Id"] = Employee_Id;
            // If Employee_Id is empty or no employee matches, this returns null, and
            // Organization_Id and Job_Title_Id are left as they are.
            DataRow Fr1 = getEmployeeById(Employee_Id);
            if (Fr1 != null)
            {
                dr["Organization_Id"] = Fr1["Organization_Id"];
                dr["Job_Title_Id"] = Fr1["Job_Title_Id"];
            }
            // DateTime.Today has no time part, so both dates are set to midnight of the current
            // day.
            dr["created_date"] = DateTime.Today;
            dr["start_date"] = DateTime.Today;
            dr["created_by"] = GARRERIAMain.UserInfo.UserID;

            // Ends the edit on the row after all values are assigned and before the row is
            // returned.
            dr.EndEdit();
            return dr;
        }


        /// <summary>
        /// The JSON path never calls base.UpdateData, so the rows are not written to
        /// hr_employee_history_salary by this method on that path.
        /// </summary>
        public override void UpdateData()
        {
            if (!isUsingJsonData)
            {
                base.UpdateData();
                return;
            }
            Json_Data Json = new Json_Data(GARRERIAMain, true);
            // The first JSON save creates a new GUID key and adds the object as a new entry. Later
            // saves reuse the stored key and send Step_ID along.
            if (Fr_Key_Json == string.Empty)
            {
                Fr_Key_Json = Guid.NewGuid().ToString();
                // The key is kept as a string in Fr_Key_Json and parsed back into a Guid for
                // AddToTable.
                Json.AddToTable(this, "", "", Guid.Parse(Fr_Key_Json), false);

            }
            else
            {
                Json.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, Step_ID);
            }
        }

        public override void SetRole()
        {
            // When IsCheckSecurityNew is false, mMIRORIAFunction is left as it was and no function
            // code is assigned here.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_HISTORY_SALARY;
        }
        #endregion



        /// <summary>
        /// Returns the first hr_employee row with Employee_Id, Organization_Id and Job_Title_Id for
        /// the id. It returns null when the id is empty or nothing matches, and AddNew checks for
        /// that null.
        /// </summary>
        private DataRow getEmployeeById(string Employee_Id)
        {
            DataRow evaluationHistoryNearest = null;
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                string query = "select Employee_Id,Organization_Id,Job_Title_Id from hr_employee where Employee_Id=@Employee_Id";
                DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(objCommand, "@Employee_Id", DbType.String, Employee_Id);
                DataTable Table = GARRERIAMain.DbMain.LoadDataTable(objCommand, "hr_employee");

                // If more than one row matches, only the first row returned is used.
                if (Table.Rows.Count > 0)
                {
                    evaluationHistoryNearest = Table.Rows[0];
                }
            }
            return evaluationHistoryNearest;
        }
    }
}
