/*
 * Loads, edits and saves an employee's reward and fault records held in one DataTable of an
 * ObjectBase-derived business object. Constructors store an employee ID and a reward/fault type
 * value (kept in Filter) and then call LoadData. LoadData picks one of four SELECT shapes from
 * those two values and then pulls lookup tables into the same DataSet through LoadOtherDm. AddNew
 * stamps the same two values onto new rows, so rows added after a filtered load match that filter.
 * UpdateData either logs each changed row and saves through the base class, or, when
 * IsUsingJsonData is set, hands the object to Json_Data. A static helper reads one matching record
 * and builds a short text from it.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Rewards_Faults : ObjectBase
    {


        #region HÀM KHỞI TẠO ------------------------------------------------------------------

        /// <summary>
        /// Holds the ftsmain passed to the constructor; LoadData, LoadEmptyData, UpdateData and the
        /// system variable lookup go through it for database access and user info.
        /// </summary>
        private GARRERIAMain garreriaMainVar;

        /// <summary>
        /// Empty means no employee restriction. LoadData compares against string.Empty, so the
        /// value should stay empty rather than null: with a null value and an empty Filter the
        /// first check fails and the LIKE query runs with a null parameter.
        /// </summary>
        private string EmployeeID = string.Empty;
        /// <summary>
        /// Despite the name, LoadData binds this value as the REWARD_FAULT_TYPE parameter and
        /// AddNew writes it into REWARD_FAULT_TYPE; an empty value means no type restriction.
        /// </summary>
        private string Filter = string.Empty;
        /// <summary>
        /// Chooses the save path in UpdateData: false logs each row and saves through the base
        /// class, true routes the object to Json_Data.
        /// </summary>
        public bool IsUsingJsonData = false;
        /// <summary>
        /// Key of an existing JSON record; when empty, UpdateData adds a new record under a fresh
        /// Guid instead of updating one.
        /// </summary>
        public string Fr_Key_Json = string.Empty;
        /// <summary>
        /// Passed with Fr_Key_Json to UpdateJsonDataFromObjectBase when an existing JSON record is
        /// updated.
        /// </summary>
        public int Step_ID = 0;

        /// <summary>
        /// With isempty true no query runs and only the field list is built, leaving the table for
        /// the caller to fill, for example through LoadEmptyData. EmployeeID and Filter stay empty
        /// here, so a load selects every row.
        /// </summary>
        public Hr_Employee_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, CommonKey.TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS)
        {
            garreriaMainVar = ftsmain;

            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Hr_Employee_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, CommonKey.TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS, nodanhmuc)
        {
            garreriaMainVar = ftsmain;

            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        // Khởi tạo thêm điều kiện
        public Hr_Employee_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id) : base(ftsmain, CommonKey.TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS)
        {
            // The employee ID must be set before LoadData runs, since LoadData reads it to pick
            // the LIKE-filtered query.
            this.EmployeeID = employee_id;
            this.garreriaMainVar = ftsmain;
            this.LoadData();
            this.LoadFields();
        }

        // Khởi tạo thêm điều kiện
        public Hr_Employee_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string employee_id) : base(ftsmain, ds, CommonKey.TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS)
        {
            this.EmployeeID = employee_id;
            this.garreriaMainVar = ftsmain;
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Employee_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id, string condition) : base(ftsmain, CommonKey.TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS)
        {
            this.EmployeeID = employee_id;
            this.garreriaMainVar = ftsmain;
            // The condition is set before LoadData, so the query filters by both employee and
            // reward/fault type when the employee ID is non-empty, or by type alone when it is
            // empty or null.
            Filter = condition;
            this.LoadData();
            this.LoadFields();
        }

        public string EMPLOYEE_ID
        {
            get { return this.EmployeeID; }
            set { this.EmployeeID = value; }
        }

        public string Filter_Condition
        {
            get { return Filter; }
            set { Filter = value; }
        }

        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields again replaces the field
            // set rather than appending to it; the order added here is the order of
            // FieldCollection.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_ID, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_EMPLOYEE_ID, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_REWARD_FAULT_TYPE, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_REASON, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_FORMAL, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_DEDUCT, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_ENFORCER, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_ENFORCER_DATE, DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_RF_DATE, DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_REMARK, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_RFO, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_WORKSTATUS, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_RECORD_DATE, DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_RECORDER, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_UPDATE_DATE, DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_UPDATE_USER, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_UPDATE_MACHINE, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CommonKey.FieldName_ACTIVE, DbType.Boolean, false));
        }

        /// <summary>
        /// This picks the permission key according to which security scheme GARRERIAMain uses.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_REWARDS_FAULTS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_REWARDS_FAULTS;
            }
        }

        // Load dữ liệu
        public override void LoadData()
        {
            string sqlString = string.Empty;
            DbCommand cmd = null;

            // Four query shapes follow. No filters selects all rows ordered by ID; employee only
            // uses a LIKE match on EMPLOYEE_ID; type only uses an equality match on
            // REWARD_FAULT_TYPE; both bind employee and type parameters into the statement built
            // by GetStringForSQL.
            if (Filter == string.Empty)
            {
                //Nếu k truyền điều kiện thì kiểm tra có truyền ID nhân viên k nếu có thì load dữ liệu nhân viên đó
                if (EmployeeID == string.Empty)
                {
                    sqlString = Global.CreateSqlString(
                                                        CommonKey.SqlScript_SelectAll,
                                                        TableName,
                                                        FilterKey.BuildOrderByClause(CommonKey.FieldName_ID)
                                                      );

                    cmd = garreriaMainVar.DbMain.GetSqlStringCommand(sqlString);

                }
                else
                {
                    // The employee ID is bound as a parameter rather than written into the SQL;
                    // how closely EMPLOYEE_ID must match depends on what BuildForLike emits.
                    sqlString = Global.CreateSqlString(
                                                        CommonKey.SqlScript_SelectAll,
                                                        TableName,
                                                        FilterKey.BuildForLike(CommonKey.FieldName_EMPLOYEE_ID, GARRERIAMain.BuildParameterName(CommonKey.FieldName_EMPLOYEE_ID)),
                                                        FilterKey.BuildOrderByClause(CommonKey.FieldName_ID)
                                                      );

                    cmd = garreriaMainVar.DbMain.GetSqlStringCommand(sqlString);
                    garreriaMainVar.DbMain.AddInParameter(cmd, CommonKey.FieldName_EMPLOYEE_ID, DbType.String, EmployeeID);
                }
            }
            else
            {
                // This check also tests for null, unlike the one above; a null EmployeeID with a
                // non-empty Filter falls to the type-only query.
                if (EmployeeID != string.Empty && EmployeeID != null)
                {
                    string[] s = new string[] { CommonKey.SqlScript_SelectAll, TableName, CommonKey.FieldName_EMPLOYEE_ID, GARRERIAMain.BuildParameterName(CommonKey.FieldName_EMPLOYEE_ID), CommonKey.FieldName_REWARD_FAULT_TYPE, GARRERIAMain.BuildParameterName(CommonKey.FieldName_REWARD_FAULT_TYPE) };
                    sqlString = Global.GetStringForSQL(s);
                    cmd = garreriaMainVar.DbMain.GetSqlStringCommand(sqlString);
                    garreriaMainVar.DbMain.AddInParameter(cmd, CommonKey.FieldName_EMPLOYEE_ID, DbType.String, EmployeeID);
                    garreriaMainVar.DbMain.AddInParameter(cmd, CommonKey.FieldName_REWARD_FAULT_TYPE, DbType.String, Filter);
                }
                else
                {
                    sqlString = Global.CreateSqlString(CommonKey.SqlScript_SelectAll, TableName, CommonKey.FieldName_REWARD_FAULT_TYPE, FilterKey.GetEqualCondition(CommonKey.FieldName_REWARD_FAULT_TYPE));
                    cmd = garreriaMainVar.DbMain.GetSqlStringCommand(sqlString);
                    garreriaMainVar.DbMain.AddInParameter(cmd, CommonKey.FieldName_REWARD_FAULT_TYPE, DbType.String, Filter);
                }
            }

            // Nếu DataTable đã có dữ liệu thì Clear trước
            if (DataTable != null)
            {
                // LoadDataSet fills the table of the same name in DataSet, so clearing first keeps
                // rows from an earlier load from staying next to the new result.
                DataTable.Clear();
            }

            garreriaMainVar.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded after the main table; on later loads each is fetched only
            // if it is still missing from the DataSet.
            this.LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            string sql = "";
            // Runs the empty-data script against TableNameOrig and loads the result under
            // TableName, then points DataTable at it the same way LoadData does.
            sql = Global.CreateSqlString(CommonKey.SqlScript_SelectEmptyData, TableNameOrig, CommonKey.SYS_TBL_ORG);

            garreriaMainVar.DbMain.LoadDataSet(garreriaMainVar.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // IndexOf returns -1 when the DataSet has no table of that name, so each lookup is
                // fetched once per DataSet and kept across later reloads.
                if (DataSet.Tables.IndexOf(CommonKey.TABLE_NAME_HR_EMPLOYEE) < 0)
                {
                    // The employee and shift-type lookups load only when Filter is set, and they
                    // match EMPLOYEE_ID against the Filter value.
                    if (Filter != string.Empty)
                    {
                        DataTable dt_employee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, CommonKey.TABLE_NAME_HR_EMPLOYEE, FilterKey.GetEqualCondition(CommonKey.FieldName_EMPLOYEE_ID, Filter));
                    }
                }

                if (DataSet.Tables.IndexOf(CommonKey.TABLE_NAME_HR_EMPLOYEE_SHIFT_TYPE) < 0)
                {
                    if (Filter != string.Empty)
                    {
                        DataTable dt_shift_type = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, CommonKey.TABLE_NAME_HR_EMPLOYEE_SHIFT_TYPE, FilterKey.GetEqualCondition(CommonKey.FieldName_EMPLOYEE_ID, Filter));
                    }
                }

                if (DataSet.Tables.IndexOf(CommonKey.TABLE_NAME_HR_REWARDS_FAULTS_DESRIPTION) < 0)
                {
                    // The description lookup loads whatever Filter holds. It is keyed by
                    // REWARD_FAULT_TYPE and leaves out the type equal to the
                    // employee-working-status system variable.
                    DataTable dt_rewards_faults_type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, CommonKey.TABLE_NAME_HR_REWARDS_FAULTS_DESRIPTION, CommonKey.FieldName_REWARD_FAULT_TYPE, CommonKey.FieldName_REWARD_FAULT_TYPE + " <> '" + garreriaMainVar.SystemVars.GetSystemVar(CommonKey.SYS_VAR_EMPLOYEE_WORKING_STATUS) + "'");
                }
            }
        }

        // Refresh các danh mục phụ
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, all three lookups are reloaded here without checking whether
            // they already exist, without the Filter check and without looking at NoDanhmuc.
            DataTable dt_employee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, CommonKey.TABLE_NAME_HR_EMPLOYEE, FilterKey.GetEqualCondition(CommonKey.FieldName_EMPLOYEE_ID, Filter));
            DataTable dt_shift_type = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, CommonKey.TABLE_NAME_HR_EMPLOYEE_SHIFT_TYPE, FilterKey.GetEqualCondition(CommonKey.FieldName_EMPLOYEE_ID, Filter));
            DataTable dt_product_types = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, CommonKey.TABLE_NAME_HR_REWARDS_FAULTS_DESRIPTION, CommonKey.FieldName_REWARD_FAULT_TYPE, CommonKey.FieldName_REWARD_FAULT_TYPE + " <> '" + garreriaMainVar.SystemVars.GetSystemVar(CommonKey.SYS_VAR_EMPLOYEE_WORKING_STATUS) + "'");

        }

        // Thêm dòng trong DataTable
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();

            // Pre-fills the row with the current employee ID and the Filter value as its
            // reward/fault type, so a row added to a filtered view belongs to that same employee
            // and type. With the defaults, both are empty strings.
            newRow[CommonKey.FieldName_EMPLOYEE_ID] = EmployeeID;
            newRow[CommonKey.FieldName_REWARD_FAULT_TYPE] = Filter;

            // Ends the edit so the two assigned values are committed to the row before it is
            // returned.
            newRow.EndEdit();
            return newRow;
        }

        // Cập nhật dữ liệu
        public override void UpdateData()
        {
            if (!IsUsingJsonData)
            {
                // Rows are walked by index and only logged here. Nothing is written until
                // base.UpdateData runs after the loop, so each log entry is written before the
                // save itself.
                for (int i = 0; i < this.DataTable.Rows.Count; i++)
                {
                    DataRow row = DataTable.Rows[i];

                    // Valid Added rows log an ADD and valid Modified rows an EDIT, with the
                    // current ID and REASON; valid rows in any other state are not logged.
                    if (IsValidRow(row))
                    {
                        switch (row.RowState)
                        {
                            case DataRowState.Added:
                                Logging.Log(garreriaMainVar, ActionType.ADD, TableName, CommonKey.FieldName_ID, row[CommonKey.FieldName_ID].ToString(), CommonKey.LogFieldName_Action, ActionDetailType.INSERT, CommonKey.FieldName_REASON, row[CommonKey.FieldName_REASON].ToString(), "", CommonKey.LogFieldName_UPDATE_USER, garreriaMainVar.UserInfo.UserID, CommonKey.LogFieldName_UPDATE_MACHINE, garreriaMainVar.UserInfo.ClientMachineName);
                                break;
                            case DataRowState.Modified:
                                Logging.Log(garreriaMainVar, ActionType.EDIT, TableName, CommonKey.FieldName_ID, row[CommonKey.FieldName_ID].ToString(), CommonKey.LogFieldName_Action, ActionDetailType.EDIT, CommonKey.FieldName_REASON, row[CommonKey.FieldName_REASON].ToString(), "", CommonKey.LogFieldName_UPDATE_USER, garreriaMainVar.UserInfo.UserID, CommonKey.LogFieldName_UPDATE_MACHINE, garreriaMainVar.UserInfo.ClientMachineName);
                                break;
                        }
                    }
                    else
                    {
                        // Rows that fail IsValidRow are logged as deletions, reading ID and REASON
                        // from the Original version. A deleted row has no Current version, so the
                        // Original one is the only readable value.
                        Logging.Log(garreriaMainVar, ActionType.DELETE, TableName, CommonKey.FieldName_ID, row[CommonKey.FieldName_ID, DataRowVersion.Original].ToString(), CommonKey.LogFieldName_Action, ActionDetailType.DELETE, CommonKey.FieldName_REASON, row[CommonKey.FieldName_REASON, DataRowVersion.Original].ToString(), "", CommonKey.LogFieldName_UPDATE_USER, garreriaMainVar.UserInfo.UserID, CommonKey.LogFieldName_UPDATE_MACHINE, garreriaMainVar.UserInfo.ClientMachineName);
                    }
                }
                base.UpdateData();
            }
            else
            {
                // On this path the business rules run first, and base.UpdateData is never called,
                // so this method saves nothing through the base class.
                CheckBusinessRules();


                GARRERIA.HRMBusiness.Common.Json_Data jsonData = new GARRERIA.HRMBusiness.Common.Json_Data(GARRERIAMain);

                string fr_key = Fr_Key_Json;
                // The generated key lives only in the local fr_key and is not written back to
                // Fr_Key_Json. A later call on the same object takes this branch again and calls
                // AddToTable under another new Guid.
                if (this.Fr_Key_Json == string.Empty)
                {
                    fr_key = Guid.NewGuid().ToString();
                    jsonData.AddToTable(this, "", "", new Guid(fr_key), true);
                }
                else
                {
                    jsonData.UpdateJsonDataFromObjectBase(this, this.Fr_Key_Json, this.Step_ID);
                }
            }
        }

        /// <summary>
        /// Returns the trimmed RFO of the first returned row that matches both the employee and the
        /// reward/fault type, followed by "Ngày" and the year of that row's RF_DATE. For example,
        /// RFO " A1 " with an RF_DATE in year 2020 gives "A1Ngày2020". Which row comes first
        /// depends on the ordering in the SQL that GetStringForSQL builds.
        /// </summary>
        public static string Get_Rewards_Faults_Max(GARRERIAMain ftsmain, string employee, string type_rf)
        {
            string[] s = new string[] 
                        { 
                          CommonKey.SqlScript_SelectAll, 
                          CommonKey.TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS, 
                          CommonKey.FieldName_EMPLOYEE_ID, 
                          ftsmain.BuildParameterName(CommonKey.FieldName_EMPLOYEE_ID),
                          CommonKey.FieldName_REWARD_FAULT_TYPE,
                          ftsmain.BuildParameterName(CommonKey.FieldName_REWARD_FAULT_TYPE)
                        };
            string sqlString = Global.GetStringForSQL(s);

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlString);
            ftsmain.DbMain.AddInParameter(cmd, CommonKey.FieldName_REWARD_FAULT_TYPE, DbType.String, type_rf);
            ftsmain.DbMain.AddInParameter(cmd, CommonKey.FieldName_EMPLOYEE_ID, DbType.String, employee);

            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, CommonKey.TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS);

            // With no matching row the result is an empty string rather than null.
            if (dt.Rows.Count > 0)
            {
                // Convert.ToDateTime throws if RF_DATE holds DBNull, so a matching record without
                // a date makes this method throw instead of returning.
                DateTime datevalue = System.Convert.ToDateTime(dt.Rows[0][CommonKey.FieldName_RF_DATE]);
                return dt.Rows[0][CommonKey.FieldName_RFO].ToString().Trim() + "Ngày" + datevalue.Year.ToString();
            }
            else
            {
                return "";
            }
        }

        #endregion -----------------------------------------------------------------
    }
}
