/*
 * Loads, edits and saves a batch of proposed salary-criteria changes, one row per employee and
 * criteria pair, in a table keyed on Employee_Id plus Criteria_Id. LoadEmptyData builds the table
 * with extra columns for the new values. LoadData then adds blank rows for every combination of a
 * selected employee and a criteria row that is not in the table yet. Callers fill the new date and
 * value columns, for example through UpdateDate_Effective. InsertUpdateData copies only the
 * qualifying rows into a separate Pr_Employee_Salary_Base_Detail object and saves them there,
 * because UpdateData on this class writes nothing.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;

#endregion

namespace GARRERIA.HRMBusiness.PR {
    public partial class Pr_Employee_Salary_Base_Detail_Edit : ObjectBase {
        #region private field

        /// <summary>
        /// Set to the server time by three of the constructors; otherwise it holds the local clock
        /// time from when the object was created.
        /// </summary>
        private DateTime mEffective_Date = DateTime.Now;
        private string mHr_Criteria_Status = string.Empty;
        /// <summary>
        /// An empty value means LoadData runs its query with no WHERE filter and AddNew leaves
        /// Employee_Id unset.
        /// </summary>
        private string mEmployee_Id = string.Empty;
        private DateTime mDate_exp = System.DateTime.Today;
        private string mColumn_Salary_Id = string.Empty;

        #endregion

        #region construct

        public Pr_Employee_Salary_Base_Detail_Edit(GARRERIAMain garreriaMain, bool isempty) : base(garreriaMain, M.Pr_Employee_Salary_Base_Detail)
        {
            // When isempty is true, no query runs and only the field list is built.
            if (!isempty) {
                LoadData();
            }
            LoadFields();
        }

        public Pr_Employee_Salary_Base_Detail_Edit(GARRERIAMain garreriaMain, string hr_criteria_result_status, string _employee_id) : base(garreriaMain, M.Pr_Employee_Salary_Base_Detail)
        {
            // The employee filter is assigned before LoadData, so the first query is limited to
            // that one employee.
            mEffective_Date = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
            mHr_Criteria_Status = hr_criteria_result_status;
            mEmployee_Id = _employee_id;
            // LoadData runs before LoadFields, so while LoadData fills defaults, FieldCollection
            // still holds whatever it had before this call.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Lấy ngày làm việc hiện tại
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="isempty"></param>
        /// <param name="hr_criteria_result_status"></param>
        public Pr_Employee_Salary_Base_Detail_Edit(GARRERIAMain garreriaMain, bool isempty, string hr_criteria_result_status) : base(garreriaMain, M.Pr_Employee_Salary_Base_Detail)
        {
            mHr_Criteria_Status = hr_criteria_result_status;
            mEffective_Date = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
            if (!isempty) {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The ds argument is not read. This constructor only records the status and the server
        /// date and builds the field list, without loading any rows.
        /// </summary>
        public Pr_Employee_Salary_Base_Detail_Edit(GARRERIAMain garreriaMain, DataSet ds, string hr_criteria_result_status) : base(garreriaMain, M.Pr_Employee_Salary_Base_Detail)
        {
            mEffective_Date = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
            mHr_Criteria_Status = hr_criteria_result_status;
            LoadFields();
        }

        #endregion

        #region public property

        public string Column_Salary_Id
        {
            get { return mColumn_Salary_Id; }
            set { mColumn_Salary_Id = value; }
        }

        public DateTime Date_exp
        {
            get { return mDate_exp; }
            set { mDate_exp = value; }
        }

        public string Employee_id
        {
            get { return mEmployee_Id; }
            set { mEmployee_Id = value; }
        }
        
        public string Hr_Criteria_Status
        {
            get { return mHr_Criteria_Status; }
            set { mHr_Criteria_Status = value; }
        }

        #endregion

        #region public function

        /// <summary>
        /// The DbType given to each field sets the default that LoadData writes into new blank
        /// rows. For example, Remark (String) gets "", Value (Decimal) gets 0, and Effective_Date
        /// (DateTime) stays DBNull.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Hr_Criteria_Result_Id, DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Employee_Id, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Criteria_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Effective_Date, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Expiration_Date, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Created_Date, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Value, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Remark, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Classify_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Criteria_Group_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Effective_Date_New, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Expiration_Date_New, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Month_amount, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Value_New, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Remark_New, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Salary_Levels_No, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Step_No, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Insurrance_Register, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Level, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Contract_Expiration, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Salary_Type, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Salary_Position, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Due_Date, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Documment_No, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, F.Location, DbType.String));
        }
        
        public override void LoadData()
        {
            try {
                string sql = string.Empty;
                // When mEmployee_Id is set, a WHERE clause with a named parameter is appended to
                // the command name. The matching value is added to the command further down, under
                // the same condition.
                sql = "pr_hrm_criteria_result_Load_data";
                if (mEmployee_Id != string.Empty) {
                    sql = sql + " WHERE " + F.Employee_Id + " = " + GARRERIAMain.BuildParameterName(F.Employee_Id);
                }

                sql = GARRERIAMain.DbMain.GetSqlCommand(sql);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (mEmployee_Id != string.Empty) {
                    GARRERIAMain.DbMain.AddInParameter(cmd, F.Employee_Id, DbType.String, mEmployee_Id);
                }
                // Rows already in the table are cleared, so each call reloads the rows rather than
                // adding duplicates. Lookup tables that are already loaded are kept, because
                // LoadOtherDm checks first.
                if (DataTable != null) {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                LoadOtherDm();
                DataRow rowEmpty = null;
                // Loads the candidate employees, filtered by the default employee status, into a
                // table named Hr_Criteria_Select_Dm.
                sql = GARRERIAMain.DbMain.GetSqlCommand("Hr_Criteria_Select_Dm", GARRERIAMain.BuildParameterName(F.Employee_Status));
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, F.Employee_Status, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Criteria_Select_Dm");
                // Builds the cross product of candidate employees and the criteria rows in the
                // personal table. With 3 employees and 4 criteria rows, 12 keys are checked, and
                // only the keys not already in the table get a new blank row.
                foreach (DataRow row in DataSet.Tables["Hr_Criteria_Select_Dm"].Rows) {
                    foreach (DataRow hr_criteria_result_row in DataSet.Tables[TableName_Hr_Employee_Personal].Rows) {
                        DataRowCollection Rows = DataTable.Rows;
                        object[] values = new object[] { row[F.Employee_Id], hr_criteria_result_row[F.Criteria_Id] };
                        // Rows.Find needs the two-column primary key that LoadEmptyData sets.
                        // Without a primary key on DataTable, this call throws instead of
                        // returning null.
                        if (Rows.Find(values) == null) {
                            rowEmpty = DataTable.NewRow();
                            foreach (FieldInfo field in FieldCollection) {
                                if (field.IsBound) {
                                    if (field.FieldName == F.Hr_Criteria_Result_Id) {
                                        // The new row gets a fresh Guid only when the field is
                                        // declared as Guid. Otherwise this column is left as it
                                        // is.
                                        if (field.FieldType == DbType.Guid)
                                            rowEmpty[field.FieldName] = Guid.NewGuid();
                                    } else if (field.FieldName == F.Created_Date) {
                                        rowEmpty[field.FieldName] = DateTime.Now;
                                    } else if (field.FieldType == DbType.String) {
                                        rowEmpty[field.FieldName] = string.Empty;
                                    } else if (field.FieldType != DbType.DateTime) {
                                        if (field.FieldType == DbType.Guid) {
                                            rowEmpty[field.FieldName] = Guid.Empty;
                                        } else {
                                            rowEmpty[field.FieldName] = 0;
                                        }
                                    }
                                    // A value in DefaultHashTable replaces the type-based default
                                    // just set.
                                    if (DefaultHashTable[field.FieldName] != null) {
                                        rowEmpty[field.FieldName] = GetDefaultValue(field.FieldName);
                                    }
                                }
                            }
                            // The criteria comes from the personal-table row. The loop below may
                            // still overwrite it if the candidate table has a non-null Criteria_Id
                            // column.
                            rowEmpty[F.Criteria_Id] = hr_criteria_result_row[F.Criteria_Id];
                            // Copies every non-null value from the candidate row whose column name
                            // also exists in this table. These values take priority over all the
                            // defaults above.
                            foreach (DataColumn col in row.Table.Columns) {
                                if (DataTable.Columns.Contains(col.ColumnName)) {
                                    if (row[col.ColumnName] != null) {
                                        if (row[col.ColumnName] != DBNull.Value) {
                                            rowEmpty[col.ColumnName] = row[col.ColumnName];
                                        }
                                    }
                                }
                            }
                            DataTable.Rows.Add(rowEmpty);
                        }
                    }
                }
            } catch (GARRERIAException ex) {
                String mes;
                mes = GARRERIAMain.ExceptionManager.ShowException(ex);
            }
        }

        public override void LoadEmptyData()
        {
            string cmd;
            // The table structure comes from this command. The new-value columns below are added
            // by hand, so they exist only in memory.
            cmd = "pr_hrm_criteria_result_Empty_Data";
            DbCommand dbCommand;
            cmd = GARRERIAMain.DbMain.GetSqlCommand(cmd);
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataColumn column;

            // Columns.Add throws if the loaded table already has a column with any of these names.
            // This method therefore expects a table without them.
            column = new DataColumn(F.Effective_Date_New, Type.GetType(Types.DateTime));
            DataSet.Tables[TableName].Columns.Add(column);
            column = new DataColumn(F.Expiration_Date_New, Type.GetType(Types.DateTime));
            DataSet.Tables[TableName].Columns.Add(column);
            column = new DataColumn(F.Value_New, Type.GetType(Types.Decimal));
            // The string defaults are converted to each column's type, so a new row starts with
            // Value_New 1 and Month_amount 100.
            column.DefaultValue = "1";
            DataSet.Tables[TableName].Columns.Add(column);
            column = new DataColumn(F.Month_amount, Type.GetType(Types.Int32));
            column.DefaultValue = "100";
            DataSet.Tables[TableName].Columns.Add(column);
            column = new DataColumn(F.Remark_New, Type.GetType(Types.String));
            column.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(column);
            DataTable = DataSet.Tables[TableName];
            // This key is what Rows.Find in LoadData searches on, so each employee can appear at
            // most once per criteria.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[F.Employee_Id], DataTable.Columns[F.Criteria_Id] };
            LoadOtherDm();
        }

        public override void SetRole()
        {
            // With the newer security scheme turned on, only the CRUD function is set. The early
            // return leaves GARRERIAFunction unassigned.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE;
                return;
            }
            GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE;
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if it is missing, so repeated calls, such as the
            // one in LoadData, do not reload tables that are already present.
            if (DataSet.Tables.IndexOf(TableName_Hr_Employee) < 0) {
                DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableName_Hr_Employee, Coln.Value, Coln.Fullname);
            }
            if (DataSet.Tables.IndexOf(TableName_Hr_Employee_Personal) < 0) {
                string cmd = "hr_employee_personal_Load_Data";
                DataTable dm = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, TableName_Hr_Employee_Personal, Coln.Value, Coln.Fullname, cmd);
            }
            if (DataSet.Tables.IndexOf("Organization") < 0) {
                // A copy of the shared organization table is added, so changes to it here do not
                // affect the table held by GARRERIAMain.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy()); 
            }
            if (DataSet.Tables.IndexOf("Hr_Classify") < 0) {
                DataTable dmClassify = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Classify", Coln.Value, "Name");
            }
            if (DataSet.Tables.IndexOf("Hr_Criteria_Group") < 0) {
                DataTable dmClassify = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Criteria_Group", Coln.Value, "Name");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, every lookup is loaded without a presence check. The organization
        /// table comes from a localized load instead of a copy, and the employee table is loaded by
        /// the HrTable.Employee command.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tableOrg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Organization", Coln.Value, HrTable.Pr_Hr_Organization);
            DataTable tableClassify = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Classify", Coln.Value, "Name");
            DataTable tableCriteriaGroup = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Criteria_Group", Coln.Value, "Name");
            DataTable tableEmployee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, TableName_Hr_Employee, Coln.Value, Coln.Fullname, HrTable.Employee);

            string cmdDm = "hr_employee_personal_Load_Data";
            DataTable tableCriteria = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, TableName_Hr_Employee_Personal, Coln.Value, Coln.Fullname, cmdDm);
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // The stored employee is set on the new row and committed with EndEdit only when a
            // filter employee was given. Otherwise the row keeps whatever base.AddNew put in it.
            if (mEmployee_Id != string.Empty) {
                row[F.Employee_Id] = mEmployee_Id;
                row.EndEdit();
            }
            return row;
        }

        public override DataRow AddNew(DataRow row)
        {
            //ko dc đụng chạm vào dữ liệu cũ, tạo ra phiếu mới dựa chút thông tin dữ liệu cũ
            DataRow newRow = base.AddNew();
            // Only the employee, insurance flag, contract, current dates and remark are carried
            // over. Criteria_Id, Value and all the new-value columns keep the defaults from
            // base.AddNew.
            newRow[F.Employee_Id] = row[F.Employee_Id];
            newRow[F.Insurrance_Register] = row[F.Insurrance_Register];
            newRow[F.Contract_Id] = row[F.Contract_Id];
            newRow[F.Effective_Date] = row[F.Effective_Date];
            newRow[F.Expiration_Date] = row[F.Expiration_Date];
            newRow[F.Remark] = row[F.Remark];
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        /// Left empty, so calling it on this object writes nothing. InsertUpdateData is the method
        /// here that saves rows, through a separate object.
        /// </summary>
        public override void UpdateData()
        {
        }

        /// <summary>
        /// Thêm mới và update dữ liệu 1 lượt
        /// </summary>
        public void InsertUpdateData()
        {
            try {
                if (DataTable.Rows.Count > 0) {
                    // A fresh object collects the rows to save, so the edit rows here are never
                    // written directly.
                    Pr_Employee_Salary_Base_Detail dt = new Pr_Employee_Salary_Base_Detail(GARRERIAMain);
                    int count = 0;
                    foreach (DataRow row in DataTable.Rows) {
                        // A row is copied only if all of these hold: it is not deleted,
                        // Criteria_Id is not blank, Value_New is non-zero, and Effective_Date_New
                        // is set.
                        if (row.RowState != DataRowState.Deleted) {
                            if (row[F.Criteria_Id] != null) {
                                if (row[F.Criteria_Id] != DBNull.Value) {
                                    if (row[F.Criteria_Id].ToString().Trim() != string.Empty) {
                                        if (row[F.Value_New] != null && row[F.Value_New] != DBNull.Value) {
                                            // Convert.ToDecimal throws on a value that is not
                                            // numeric. That exception is not a GARRERIAException,
                                            // so the catch below does not stop it.
                                            if (Convert.ToDecimal(row[F.Value_New]) != decimal.Zero) {
                                                if (row[F.Effective_Date_New] != null && row[F.Effective_Date_New] != DBNull.Value) {
                                                    // A DBNull current date converts to an empty string,
                                                    // so rows with no current effective date skip this
                                                    // check and are always copied.
                                                    if (row[F.Effective_Date].ToString() != string.Empty) {
                                                        DateTime Effective_Date = Convert.ToDateTime(row[F.Effective_Date_New]);
                                                        // A new date on or before the current one skips the
                                                        // row. If both dates are the same day, nothing is
                                                        // saved for that criteria.
                                                        if (Effective_Date.CompareTo(Convert.ToDateTime(row[F.Effective_Date])) <= 0) {
                                                            continue;
                                                        }
                                                    }

                                                    DataRow newRow = dt.AddNew();
                                                    newRow[F.Employee_Id] = row[F.Employee_Id];
                                                    newRow[F.Criteria_Id] = row[F.Criteria_Id];
                                                    // The new values are saved into the base columns of
                                                    // the new record: Effective_Date_New goes to
                                                    // Effective_Date, Value_New to Value and Remark_New
                                                    // to Remark.
                                                    newRow[F.Effective_Date] = row[F.Effective_Date_New];
                                                    newRow[F.Value] = row[F.Value_New];
                                                    newRow[F.Remark] = row[F.Remark_New];
                                                    // Expiration_Date is filled only when a new
                                                    // expiration date exists. Otherwise it keeps the
                                                    // default from dt.AddNew.
                                                    if (row[F.Expiration_Date_New] != null) {
                                                        if (row[F.Expiration_Date_New] != DBNull.Value) {
                                                            newRow[F.Expiration_Date] = row[F.Expiration_Date_New];
                                                        }
                                                    }
                                                    newRow.EndEdit();
                                                    count++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // The save runs only when at least one row was copied, so a batch with nothing
                    // qualifying makes no database call.
                    if (count > 0) {
                        dt.UpdateData();
                    }
                }
            } catch (GARRERIAException ex) {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Thay đổi ngày hiệu lực
        /// </summary>
        /// <param name="effective_date"></param>
        public void UpdateDate_Effective(DateTime effective_date)
        {
            // Every row that is not deleted gets the same new effective date. Each row's
            // expiration date is then worked out from its own Month_amount.
            foreach (DataRow row in DataTable.Rows) {
                if (row.RowState != DataRowState.Deleted) {
                    row[F.Effective_Date_New] = effective_date;
                    // Convert.ToInt32 throws if Month_amount is DBNull. With the column default of
                    // 100, the expiration date falls 100 months after the effective date.
                    int month_am = Convert.ToInt32(row[F.Month_amount]);
                    // AddMonths moves the date back to the last valid day when needed, so day 31
                    // plus one month gives the last day of a 30-day month.
                    row[F.Expiration_Date_New] = effective_date.AddMonths(month_am);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Đếm số lượng nhân viên dc chọn + ds ghi chú
        /// </summary>
        /// <param name="num_employee"></param>
        /// <param name="list_criteria"></param>
        public void Count_Selects(ref int num_employee, ref string list_criteria)
        {
            string EmployeeId = string.Empty;
            // list_criteria is only reset to empty here and is never filled.
            list_criteria = string.Empty;
            num_employee = 0;
            foreach (DataRow row in DataTable.Rows) {
                if (row.RowState != DataRowState.Deleted) {
                    // Convert.ToDecimal throws on a DBNull Value_New. Rows with a zero value are
                    // not counted.
                    if (Convert.ToDecimal(row[F.Value_New]) != decimal.Zero)
                    {
                        // Only a change from the previous counted row's employee is counted. Rows
                        // for employees A, A, B, A therefore give 3, so the count matches distinct
                        // employees only when each employee's rows are next to each other.
                        if (EmployeeId != row[F.Employee_Id].ToString())
                        {
                            EmployeeId = row[F.Employee_Id].ToString();
                            num_employee++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hàm đưa giá trị đc phân biệt theo khóa chính kiểu import
        /// </summary>
        /// <param name="employee_id"></param>
        /// <returns></returns>
        private string GetGroupType(string employee_id)
        {
            foreach (DataRow row in DataSet.Tables[TableName_Hr_Employee].Rows) {
                if (row[F.Criteria_Id].ToString() == employee_id) {
                    return row[F.Criteria_Group_type_id].ToString();
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Lấy mã bộ phận từ table org
        /// </summary>
        /// <param name="Employee_Id"></param>
        /// <returns></returns>
        public string GetOrganization_Id(string Employee_Id)
        {
            string sql = GARRERIAMain.DbMain.GetSqlCommand("pr_get_organization_employee_Hrm_fn", GARRERIAMain.BuildParameterName(F.Employee_Id));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A null employee id is sent as an empty string, so the parameter is never null.
            GARRERIAMain.DbMain.AddInParameter(cmd, F.Employee_Id, DbType.String, Employee_Id ?? string.Empty);
            object Value = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // An empty result, whether null or DBNull, comes back as "" instead of null.
            if (Value != null)
                if (Value != DBNull.Value)
                    return Value.ToString();
            return "";
        }

        #endregion

        #region business rules

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The index rises for deleted rows too, so the reported number is the row's 1-based
            // position in the Rows collection, not among visible rows.
            int index = 0;
            foreach (DataRow row in DataTable.Rows) {
                index++;
                // Deleted rows are skipped, because reading fields from them would throw.
                if (row.RowState == DataRowState.Deleted) continue;
                // DBNull turns into an empty string with ToString, so a missing value and a blank
                // value both fail these checks. The first failing row and field throws at once,
                // and later rows are not checked.
                if (row[F.Employee_Id].ToString().Trim() == string.Empty) {
                    throw new GARRERIAException(null, GARRERIAErrors.BusinessRulesError, this.TableName, F.Employee_Id, index);
                }
                if (row[F.Criteria_Id].ToString().Trim() == string.Empty) {
                    throw new GARRERIAException(null, GARRERIAErrors.HRCriteriaError, this.TableName, F.Criteria_Id, index);
                }
                // Only whether a new effective date is present is checked here. Whether it is
                // later than the current date is decided in InsertUpdateData, which skips such
                // rows without an error.
                if (row[F.Effective_Date_New].ToString().Trim() == string.Empty) {
                    throw new GARRERIAException(null, GARRERIAErrors.CH_InvalidDate, this.TableName, F.Effective_Date_New, index);
                }
                if (row[F.Value_New].ToString().Trim() == string.Empty) {
                    throw new GARRERIAException(null, GARRERIAErrors.HRInformationError, this.TableName, F.Value_New, index);
                }
            }
        }

        #endregion
    }
}
