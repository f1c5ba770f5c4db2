/*
 * Loads rows of HR_EMPLOYEE_TOP1000 into the one DataSet table named by TableName, filtered by a
 * start-date range and an optional type and status. It also loads IXVILIA_Archive rows by employee
 * into that same table, so each loader replaces what the previous one put there. For signing,
 * UpdateIxviliaEmployee reads the employee's HR details through GetEmployeeInfo, builds a staff
 * payload, may move the row's STATUS_ID to Checked, calls Ixvilia_Api.UpdateStaff and, when the
 * row changed, saves through UpdateData on the caller's transaction. The filter fields StartDate,
 * EndDate, type_sign and status_confirm are read only by LoadData, so they must be set before it
 * runs.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;



namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
    /// <summary>
    /// Business object bound to HR_EMPLOYEE_TOP1000 through the base constructor; FieldCollection,
    /// DataSet, DataTable, TableName, Condittion, NoDanhmuc and UpdateData are inherited from
    /// ObjectBase.
    /// </summary>
    public class Ixvilia_Hr_Employee : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Inclusive bounds for the TRUNC(START_DATE) filter in LoadData. Both default to today, so
        /// an object whose fields are left unchanged loads only rows whose start date is today.
        /// </summary>
        public DateTime StartDate = DateTime.Today;
        public DateTime EndDate = DateTime.Today;
        /// <summary>
        /// Empty means no STATUS_SIGN filter; any other value is bound as the STATUS_SIGN parameter
        /// in LoadData.
        /// </summary>
        public string status_confirm = string.Empty;
        /// <summary>
        /// Empty means no TYPE_ID filter; any other value is bound as the TYPE_ID parameter in
        /// LoadData.
        /// </summary>
        public string type_sign = string.Empty;
        /// <summary>
        /// With isempty false, LoadData runs inside the constructor before a caller can set the
        /// filter fields, so it uses the default today-to-today range. LoadFields runs in every
        /// case, after any load.
        /// </summary>
        public Ixvilia_Hr_Employee(GARRERIAMain garreRiaMain, bool isempty) : base(garreRiaMain, "HR_EMPLOYEE_TOP1000")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same flow as the other constructor, but it also forwards nodanhmuc to the base
        /// constructor.
        /// </summary>
        public Ixvilia_Hr_Employee(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "HR_EMPLOYEE_TOP1000", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not add
            // duplicate entries.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            // The fields up to TYPE_ID pass true as the fourth GetFieldInfo argument; the employee
            // fields from NAME on use the three-argument overload.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIGNATURE_ID", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IXVILIA_SIGN_DATE", DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROVIDER_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_SET", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_INSERT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_ID", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENTID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENTNAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITIONID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITIONNAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIRE_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CIVIL_ID", DbType.String));
            ExcludedFieldList = "WORKPLACE_ID";
        }
        public override void LoadData()
        {
            // TRUNC drops the time part, so BETWEEN compares whole days and includes both ends.
            // For example, StartDate 1 March and EndDate 31 March keep a row that starts at 31
            // March 18:00. WHERE 1=1 lets every later clause start with AND.
            string query = "SELECT * FROM HR_EMPLOYEE_TOP1000 WHERE 1=1 AND TRUNC(START_DATE) BETWEEN " + GARRERIA.Base.Utilities.Functions.ParseDate(StartDate) + " AND " + GARRERIA.Base.Utilities.Functions.ParseDate(EndDate) + " ";
            if (!string.IsNullOrEmpty(Condittion))
            {
                // Condittion is inserted into the SQL text as given, after the replace shown.
                query = Functions.BuildString(query, " AND ", Condittion.Replace("HR_EMPLOYEE_TOP1000", "b.EMPLOYEE_ID"));
            }
            if (!string.IsNullOrEmpty(type_sign))
            {
                // The placeholder added here and the AddInParameter call below are guarded by the
                // same IsNullOrEmpty test. Changing one without the other leaves a placeholder
                // unbound or a parameter unused.
                query = Functions.BuildString(query, " AND TYPE_ID = ", GARRERIAMain.BuildParameterName("TYPE_ID"));
            }
            if (!string.IsNullOrEmpty(status_confirm))
            {
                query = Functions.BuildString(query, " AND STATUS_SIGN = ", GARRERIAMain.BuildParameterName("STATUS_SIGN"));
            }
            query = Functions.BuildString(query, " ORDER BY EMPLOYEE_ID");
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (!string.IsNullOrEmpty(type_sign))
                GARRERIAMain.DbMain.AddInParameter(comm, "TYPE_ID", DbType.String, type_sign);
            if (!string.IsNullOrEmpty(status_confirm))
                GARRERIAMain.DbMain.AddInParameter(comm, "STATUS_SIGN", DbType.String, status_confirm);
            // Existing rows are cleared first so the reload starts from an empty table.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            // LoadDataSet fills the table named TableName, and DataTable is then pointed at it so
            // later code sees the fresh rows.
            GARRERIAMain.DbMain.LoadDataSet(comm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=2 returns no rows and only the IXVILIA_Archive column layout, giving an empty
            // table to add records to.
            string query = "SELECT * FROM IXVILIA_Archive WHERE 1=2";
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(comm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Only this empty-load path adds the lookup tables; LoadData and LoadDataByID do not
            // call LoadOtherDm.
            LoadOtherDm();
        }
        public override void LoadDataByID(object idvalue)
        {
            // This reads IXVILIA_Archive while LoadData reads HR_EMPLOYEE_TOP1000, so the columns in
            // TableName depend on which loader ran last.
            var query = Functions.BuildString("SELECT EMPLOYEE_ID, SIGNATURE_ID, SECRET_KEY, PROVIDER_ID, START_DATE, END_DATE, DESCRIPTION, IDX, STATUS_ID, TIME, IXVILIA_SIGN_DATE, STATUS_SIGN, TEMPLATE_ID, TYPE_ID,DATE_INSERT, DATE_SET, USER_ID FROM IXVILIA_Archive WHERE EMPLOYEE_ID = ", GARRERIAMain.BuildParameterName("EMPLOYEE_ID"));
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // idvalue is passed as an object and bound with DbType.String.
            GARRERIAMain.DbMain.AddInParameter(comm, "EMPLOYEE_ID", DbType.String, idvalue);
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(comm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are added.
            if (!NoDanhmuc)
            {
                // Each lookup table is added only when the DataSet has no table with the checked
                // name.
                if (DataSet.Tables.IndexOf("TYPE_ID") < 0)
                    DataSet.Tables.Add(Type_Signature.Type_Sign(GARRERIAMain));
                if (DataSet.Tables.IndexOf("STATUS_INF") < 0)
                    DataSet.Tables.Add(Status_Info.Status_Infor(GARRERIAMain));
            }
        }
        /// <summary>
        /// Update data Ixvilia
        /// </summary>
        /// <param name="tran">use for update</param>
        /// <param name="Row">data</param>
        /// <param name="isConfirm">Use for signature type</param>
        public bool UpdateIxviliaEmployee(DbTransaction tran, System.Data.DataRow Row, bool isConfirm)
        {
            try
            {
                // Records whether this method edited Row, which decides whether UpdateData runs at
                // the end.
                bool isChange = false;
                string employee_id = Row["EMPLOYEE_ID"].ToString();
                // Rows[0] throws when GetEmployeeInfo finds no HR row for the id. That exception
                // is caught below and rethrown as a plain Exception that carries only its message.
                DataRow employee_info = GetEmployeeInfo(employee_id).Rows[0];
                // The payload is built before the TYPE_ID and STATUS_ID check. Lookup values that
                // are DBNull become empty strings through ToString. Dates become yyyy-MM-dd text,
                // so a birthday of 5 March 1990 is sent as 1990-03-05, and DBNull dates are sent
                // as null. SEX must be numeric text: "1" gives 1, while Convert.ToInt16 throws on
                // an empty or non-numeric value.
                var staf = new EcontractModels.Hrm_Employee()
                {
                    staff = new EcontractModels.Hrm_Employee.Staff()
                    {
                        other_id = employee_id,
                        code = employee_info["CODE"].ToString(),
                        name = employee_info["NAME"].ToString(),
                        country_code = employee_info["COUNTRYID"].ToString(),
                        country_name = employee_info["COUNTRYNAME"].ToString(),
                        folk_code = employee_info["FOLKID"].ToString(),
                        folk_name = employee_info["FOLKNAME"].ToString(),
                        province_code = employee_info["PROVINCEID"].ToString(),
                        province_name = employee_info["PROVINCENAME"].ToString(),
                        address = employee_info["ADDRESS"].ToString(),
                        identity_card_number = employee_info["IDCARDNO"].ToString(),
                        identity_card_number_issued = employee_info["IDCARDISSUE"].ToString(),
                        identity_card_number_issued_date = employee_info["IDCARDDATE"] == DBNull.Value ? null : Convert.ToDateTime(employee_info["IDCARDDATE"]).ToString("yyyy-MM-dd"),
                        date_of_birth = employee_info["BIRTHDAY"] == DBNull.Value ? null : Convert.ToDateTime(employee_info["BIRTHDAY"]).ToString("yyyy-MM-dd"),
                        position_code = employee_info["POSITIONID"].ToString(),
                        position_name = employee_info["POSITIONNAME"].ToString(),
                        department_code = employee_info["DEPARTMENTID"].ToString(),
                        department_name = employee_info["DEPARTMENTNAME"].ToString(),
                        organization = employee_info["ORGANIZATIONNAME"].ToString(),
                        email = employee_info["EMAIL"].ToString(),
                        mobile = employee_info["MOBILE"].ToString(),
                        sex = Convert.ToInt16(employee_info["SEX"].ToString()),
                    },
                };
                // Both TYPE_ID and STATUS_ID must be filled; otherwise a localized message with
                // the employee's name in parentheses is thrown.
                if (string.IsNullOrEmpty(Row["TYPE_ID"].ToString()) || string.IsNullOrEmpty(Row["STATUS_ID"].ToString()))
                {
                    throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("List19", "List21") + string.Format(" ({0})", employee_info["NAME"]));
                }
                // Digital-signature rows, traced: an Unchecked row with isConfirm true becomes
                // Checked and is marked changed, so the test below fails and UpdateStaff is not
                // called for it. An Unchecked row with isConfirm false keeps its status and
                // UpdateStaff is called. A row already Checked skips the call.
                if ((Row["TYPE_ID"].ToString()).Equals(Type_Signature.Digital_Signature))
                {
                    if ((Row["STATUS_ID"].ToString()).Equals(Status_Info.Unchecked) && isConfirm)
                    {
                        Row["STATUS_ID"] = Status_Info.Checked;
                        isChange = true;
                    }
                    if (!(Row["STATUS_ID"].ToString()).Equals(Status_Info.Checked))//Nếu status khác Complete thì ky so
                    {
                        if (Ixvilia_Api.UpdateStaff(GARRERIAMain, staf))
                        {
                        }
                    }
                }
                else
                {
                    if ((Row["STATUS_ID"].ToString()).Equals(Status_Info.Checked))
                    {
                        Row["STATUS_ID"] = Status_Info.Checked;
                        isChange = true;
                    }
                    // For any other signature type, UpdateStaff runs on every call, whatever the
                    // status.
                    bool suscess = Ixvilia_Api.UpdateStaff(GARRERIAMain, staf);
                }
                // UpdateData receives the caller's transaction, so commit and rollback stay with
                // the caller. When nothing changed, no save is made here.
                if (isChange)//neu data Ixvilia thay doi === data archive thi save lai HRM
                    UpdateData(tran);
                // Returns true whenever no exception is thrown; failures surface only as
                // exceptions.
                return true;
            }
            catch (GARRERIAException ex)
            {
                // Only ExceptionID is carried into the new GARRERIAException.
                throw new GARRERIAException(ex.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Writes into the given row and returns that same instance. A reply without
        /// data.type_sign_id throws NullReferenceException at ToString. A missing date key reaches
        /// Convert.ToDateTime as null and yields DateTime.MinValue.
        /// </summary>
        public DataRow AsyncRowIxvilia(DataRow row, JObject obj)
        {
            row["SIGNATURE_ID"] = obj["data"]["type_sign_id"].ToString();
            // The provider's signing time is stored in IXVILIA_SIGN_DATE, kept apart from the
            // START_DATE and END_DATE validity period.
            row["IXVILIA_SIGN_DATE"] = Convert.ToDateTime(obj["data"]["time"]);//Ngày ký số trên ixvilia
            row["START_DATE"] = Convert.ToDateTime(obj["data"]["start_date"]);
            row["END_DATE"] = Convert.ToDateTime(obj["data"]["end_date"]);
            return row;
        }
        public DataTable GetEmployeeInfo(string Employee_Id)
        {
            // The LEFT JOINs keep the employee row even when a province, country, org, folk,
            // position, department or level lookup has no match; those name columns then come back
            // as DBNull. SEX is lowered here and later parsed by Convert.ToInt16 in the callers.
            var query = Functions.BuildString(@"SELECT NVL(CODE,'') AS CODE
                                                    ,ORGNAME AS ORGANIZATIONNAME,POSITIONID,POSITIONNAME,DEPARTMENTID,DEPARTMENTNAME
                                                    ,LEVELID,LEVELNAME,NAME,COUNTRYID,COUNTRYNAME,JOINDATE,ADDRESS,FOLKID,FOLKNAME,IDCARDDATE,IDCARDISSUE,IDCARDNO
                                                    ,BIRTHDAY,ORGID,EMAIL,MOBILE,LOWER(HR_EMPLOYEE_TOP1000.SEX) SEX,PROVINCEID,RECRUITDATE,ONDUTY,PROVINCENAME FROM HR_EMPLOYEE_TOP1000
                                                LEFT JOIN
                                                (
                                                    SELECT NAME AS PROVINCENAME,PROVINCEID FROM SYS_PROVINCE
                                                )USING(PROVINCEID)
                                                 LEFT JOIN
                                                 (
                                                 SELECT NAME AS COUNTRYNAME,COUNTRYID FROM Sys_Country
                                                 )USING(COUNTRYID)
                                                 LEFT JOIN
                                                 (
                                                 SELECT NAME AS ORGNAME,ORGID FROM Sys_Org
                                                 )USING(ORGID)
                                                 LEFT JOIN
                                                 (
                                                 SELECT FOLKID,NAME AS FOLKNAME FROM HR_EMP_FOLK
                                                 )USING(FOLKID)
                                                LEFT JOIN 
                                                HR_POSITION USING(POSITIONID)
                                                LEFT JOIN 
                                                HR_DEPARTMENT USING(DEPARTMENTID)
                                                LEFT JOIN HR_LEVEL USING(LEVELID) WHERE EMPLOYEEID = ", GARRERIAMain.BuildParameterName("EMPLOYEE_ID"));
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The WHERE clause tests the EMPLOYEEID column, while the bound parameter is named
            // EMPLOYEE_ID. Only the parameter name has to match the placeholder built above.
            GARRERIAMain.DbMain.AddInParameter(comm, "EMPLOYEE_ID", DbType.String, Employee_Id);
            // The call is given no DataSet, and the returned table is not assigned to DataTable
            // here.
            return GARRERIAMain.DbMain.LoadDataTable(comm, "HR_EMPLOYEE_TOP1000");
        }
        /// <summary>
        /// Api Ixvilia get staff
        /// </summary>
        /// <param name="tran">data transaction</param>
        public EcontractModels.Hrm_Employee GetIxviliaEmployeeInfo(DbTransaction tran, string employee_id)
        {
            try
            {
                // This reloads the class table from IXVILIA_ARCHIVE for the employee before the staff
                // payload is built from HR data.
                DataTable emp_ixvilia = LoadDataByIds(employee_id);
                // Builds the same staff payload as UpdateIxviliaEmployee, with the same behaviour
                // on a missing HR row, DBNull dates and a non-numeric SEX. It sends nothing; the
                // caller receives the payload.
                DataRow employee_info = GetEmployeeInfo(employee_id).Rows[0];
                var staf = new EcontractModels.Hrm_Employee()
                {
                    staff = new EcontractModels.Hrm_Employee.Staff()
                    {
                        other_id = employee_id,
                        code = employee_info["CODE"].ToString(),
                        name = employee_info["NAME"].ToString(),
                        country_code = employee_info["COUNTRYID"].ToString(),
                        country_name = employee_info["COUNTRYNAME"].ToString(),
                        folk_code = employee_info["FOLKID"].ToString(),
                        folk_name = employee_info["FOLKNAME"].ToString(),
                        province_code = employee_info["PROVINCEID"].ToString(),
                        province_name = employee_info["PROVINCENAME"].ToString(),
                        address = employee_info["ADDRESS"].ToString(),
                        identity_card_number = employee_info["IDCARDNO"].ToString(),
                        identity_card_number_issued = employee_info["IDCARDISSUE"].ToString(),
                        identity_card_number_issued_date = employee_info["IDCARDDATE"] == DBNull.Value ? null : Convert.ToDateTime(employee_info["IDCARDDATE"]).ToString("yyyy-MM-dd"),
                        date_of_birth = employee_info["BIRTHDAY"] == DBNull.Value ? null : Convert.ToDateTime(employee_info["BIRTHDAY"]).ToString("yyyy-MM-dd"),
                        position_code = employee_info["POSITIONID"].ToString(),
                        position_name = employee_info["POSITIONNAME"].ToString(),
                        department_code = employee_info["DEPARTMENTID"].ToString(),
                        department_name = employee_info["DEPARTMENTNAME"].ToString(),
                        organization = employee_info["ORGANIZATIONNAME"].ToString(),
                        email = employee_info["EMAIL"].ToString(),
                        mobile = employee_info["MOBILE"].ToString(),
                        sex = Convert.ToInt16(employee_info["SEX"].ToString()),
                    },
                };
                return staf;
            }
            catch (GARRERIAException ex)
            {
                throw new GARRERIAException(ex.ExceptionID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public DataTable LoadDataByIds(string employee_ids)
        {
            string query = @"SELECT * FROM IXVILIA_ARCHIVE WHERE 1=1 ";
            // A comma switches to an IN list. For example, "E1,E2" becomes EMPLOYEE_ID IN followed
            // by the list PopulateString builds, inserted into the SQL text. A single id such as
            // "E1" is bound as the EMPLOYEE_ID parameter. A null employee_ids throws at Contains.
            bool isSingle = !employee_ids.Contains(",");
            if (!isSingle)
            {
                query = Functions.BuildString(query, " AND EMPLOYEE_ID IN ", GARRERIA.Base.Utilities.Functions.PopulateString(employee_ids));
            }
            else
            {
                query = Functions.BuildString(query, " AND EMPLOYEE_ID = ", GARRERIAMain.BuildParameterName("EMPLOYEE_ID"));
            }
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (isSingle)
                GARRERIAMain.DbMain.AddInParameter(comm, "EMPLOYEE_ID", DbType.String, employee_ids);
            // Clears through DataTable rather than DataSet.Tables[TableName], so rows are cleared
            // only when DataTable is already set.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(comm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Returns the same DataTable the object now holds, so the caller and the object share
            // one table.
            return DataTable;
        }
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // New records start Unchecked with both timestamps set to now and IDX 0, which is the
            // state UpdateIxviliaEmployee looks for before confirming.
            row["STATUS_ID"] = Status_Info.Unchecked;
            row["DATE_SET"] = DateTime.Now;
            row["DATE_INSERT"] = DateTime.Now;
            row["IDX"] = 0;
            // USER_ID is taken from the current UserInfo, and EndEdit then commits these defaults
            // on the row.
            row["USER_ID"] = GARRERIAMain.UserInfo.UserID;
            row.EndEdit();
            return row;
        }
    }
}
