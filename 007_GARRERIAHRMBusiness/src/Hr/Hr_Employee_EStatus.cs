/*
 * Maps employee e-status records to a DataSet table and loads them through several filtered
 * queries. All of those queries share one select that joins the employee's name and adds display
 * text for the sign types and statuses. Constructors set TypeData, may call LoadData, and then
 * call LoadFields. Each loader clears the current rows, refills DataSet[TableName] and repoints
 * DataTable; the two loaders that set a primary key also call LoadOtherDm, which adds lookup
 * tables (sign status and type, organizations, sign config, contract types, employees, ranks) only
 * when they are not yet in the DataSet. New rows get waiting-status defaults in AddNew, can be
 * filled from a source row with a manager and sign types by AddNewEStatusByObject, and receive
 * generated ESTATUS_NO values when CheckBusinessRules runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Data.Common;

using GARRERIA;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Passes "Hr_Employee_EStatus" to the base class as TableName; every query below reads that
    /// table and fills the DataSet table of the same name.
    /// </summary>
    public class Hr_Employee_EStatus : ObjectBase
    {
        /// <summary>
        /// Refreshed from the M_USE_ESTATUS system variable each time LoadOtherDm runs, so it holds
        /// no value from that setting until one of the loaders that call LoadOtherDm has run.
        /// </summary>
        public bool IsUseEStatus;
        /// <summary>
        /// Start_Date and End_Date are read only by LoadData, as inclusive TRAN_DATE bounds; left
        /// at their defaults, LoadData returns only rows dated today.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;
        public string Contract_Type_Id = string.Empty;
        string mEmployee_Id=string.Empty;
        /// <summary>
        /// Filter value for TYPE_DATA in LoadData, LoadDataByStartDateStatus and
        /// LoadDataByFrKeyAndId, and the value AddNew stamps on new rows, so it must be set before
        /// those calls.
        /// </summary>
        public string TypeData = string.Empty;
        /// <summary>
        /// TypeData still holds its initializer when LoadData runs here, because this constructor
        /// never assigns it.
        /// </summary>
        public Hr_Employee_EStatus(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_EStatus")
        {           
            LoadData();
            LoadFields();                    
        }
        /// <summary>
        /// TypeData is assigned before LoadData so the first query filters on it; with isempty true
        /// no rows are loaded, and LoadFields runs either way.
        /// </summary>
        public Hr_Employee_EStatus(GARRERIAMain ftsmain,bool isempty,bool mNodanhmuc,string type_data) : base(ftsmain, "Hr_Employee_EStatus",mNodanhmuc)
        {
            TypeData = type_data;
            if (isempty == false)
            {
                LoadData();
            }           
            LoadFields();
           
        }
        /// <summary>
        /// Read only by LoadDataByID; when empty, that method drops the employee filter entirely.
        /// </summary>
        public string EMPLOYEE_ID
        {
            set
            {
                mEmployee_Id = value;
            }
            get
            {
                return mEmployee_Id;
            }
        }
        /// <summary>
        /// Rebuilds the field metadata list on each call, one entry per column with its DbType;
        /// PR_EMPLOYEE_EID is the one name put in ExcludedFieldList while still appearing in the
        /// list.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_EMPLOYEE_EID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_EID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.String));
            // Binary column; AddNewEStatusByObject stores the caller's byte array here unchanged.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ESTATUS_DATA", DbType.Binary));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANAGER_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANAGER_SIGN_TYPE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_SIGN_TYPE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HSM_STATUS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANAGER_STATUS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANAGER_STATUS_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_STATUS_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEXT", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_DATA", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ONLINE_ESTATUS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_LAST_LOGON_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_LAST_BROWSER_VS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_LAST_IP", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OP_ADD", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OP_ADD_TIME", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELETED", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_TRAN_NO_TEM", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ESTATUS_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_SIGN_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANAGER_SIGN_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HSM_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_EMPLOYEE_ID", DbType.String));
            ExcludedFieldList = "PR_EMPLOYEE_EID";
        }
        /// <summary>
        /// Ties this table's CRUD permission to the CRUD_HR_EMPLOYEE_ECONTRACT function entry.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ECONTRACT;
        }
        /// <summary>
        /// Builds four CASE expressions that turn the stored EMPLOYEE/MANAGER sign-type and status
        /// codes into display text columns (EMPLOYEE_SIGN_TYPE_TEXT, EMPLOYEE_STATUS_TEXT,
        /// MANAGER_SIGN_TYPE_TEXT, MANAGER_STATUS_TEXT). The names come from Sign_Type.GetName and
        /// Sign_Status.GetName at call time and are embedded as N'' literals. A code outside the
        /// listed cases yields NULL, since no CASE has an ELSE. The leading comma lets the result
        /// be appended directly after another select column.
        /// </summary>
        string GetSignColumns()
        {
            return ", case when Hr_Employee_EStatus.EMPLOYEE_SIGN_TYPE='" + Sign_Type.SIGN_OTP + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                + "' when Hr_Employee_EStatus.EMPLOYEE_SIGN_TYPE='" + Sign_Type.SIGN_EMPLOYEE + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                + "' when Hr_Employee_EStatus.EMPLOYEE_SIGN_TYPE='" + Sign_Type.SIGN_HSM + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                + "' when Hr_Employee_EStatus.EMPLOYEE_SIGN_TYPE='" + Sign_Type.SIGN_TOKEN + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                + "' end as EMPLOYEE_SIGN_TYPE_TEXT, case when Hr_Employee_EStatus.EMPLOYEE_STATUS='" + Sign_Status.Wait + "' then N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                + "' when Hr_Employee_EStatus.EMPLOYEE_STATUS='" + Sign_Status.OK + "' then N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                + "' when Hr_Employee_EStatus.EMPLOYEE_STATUS='" + Sign_Status.NotOK + "' then N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK)
                + "' end as EMPLOYEE_STATUS_TEXT, case when Hr_Employee_EStatus.MANAGER_SIGN_TYPE='" + Sign_Type.SIGN_OTP + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_OTP)
                + "' when Hr_Employee_EStatus.MANAGER_SIGN_TYPE='" + Sign_Type.SIGN_EMPLOYEE + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_EMPLOYEE)
                + "' when Hr_Employee_EStatus.MANAGER_SIGN_TYPE='" + Sign_Type.SIGN_HSM + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_HSM)
                + "' when Hr_Employee_EStatus.MANAGER_SIGN_TYPE='" + Sign_Type.SIGN_TOKEN + "' then N'" + Sign_Type.GetName(GARRERIAMain, Sign_Type.SIGN_TOKEN)
                + "' end as MANAGER_SIGN_TYPE_TEXT, case when Hr_Employee_EStatus.MANAGER_STATUS='" + Sign_Status.Wait + "' then N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait)
                + "' when Hr_Employee_EStatus.MANAGER_STATUS='" + Sign_Status.OK + "' then N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.OK)
                + "' when Hr_Employee_EStatus.MANAGER_STATUS='" + Sign_Status.NotOK + "' then N'" + Sign_Status.GetName(GARRERIAMain, Sign_Status.NotOK)
                + "' end as MANAGER_STATUS_TEXT";
        }
        /// <summary>
        /// Every caller in this class passes an empty string, so the sign text columns are always
        /// included. The left join keeps e-status rows whose employee has no personal-information
        /// row; their EMPLOYEE_NAME is NULL. The name is FIRST_NAME and MID_NAME with no space
        /// between them, then a space and LAST_NAME; under SQL Server's default null concatenation,
        /// any NULL part makes the whole name NULL.
        /// </summary>
        string GetSqlSelect(string columns = "")
        {
            if (string.IsNullOrEmpty(columns))
            {
                columns = GetSignColumns();
            }
            return "select Hr_Employee_EStatus.*, Pr_Hr_Personal_Information.FIRST_NAME + Pr_Hr_Personal_Information.MID_NAME + ' ' + Pr_Hr_Personal_Information.LAST_NAME as EMPLOYEE_NAME" + columns
                + " from Hr_Employee_EStatus left join Pr_Hr_Personal_Information on Pr_Hr_Personal_Information.EMPLOYEE_ID=Hr_Employee_EStatus.EMPLOYEE_ID";
        }
        /// <summary>
        /// The where 1=0 condition returns the full column set, including the computed text and
        /// name columns, with no rows, giving an empty table with the right schema for adding new
        /// records.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strsql = " " + GetSqlSelect("") + " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clearing first keeps rows from an earlier load from staying alongside the newly
            // filled ones in the same named table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Uses its own date arguments rather than the Start_Date and End_Date fields; both bounds
        /// are inclusive and passed as DbType.Date, so if TRAN_DATE carries a time of day, a row
        /// later than midnight on day_end compares greater than day_end and is left out.
        /// </summary>
        public void LoadDataByStartDateStatus(DateTime day_start, DateTime day_end)
        {
            string strsql = " " + GetSqlSelect("")
                + " where Hr_Employee_EStatus.TYPE_DATA=" + GARRERIAMain.BuildParameterName("TYPE_DATA")
                + " and Hr_Employee_EStatus.TRAN_DATE>=" + GARRERIAMain.BuildParameterName("Start_Date")
                + " and Hr_Employee_EStatus.TRAN_DATE<=" + GARRERIAMain.BuildParameterName("End_Date")
                + " ";
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.Date, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.Date, day_end);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TYPE_DATA", DbType.String, TypeData);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The composite key of PR_KEY_EID and EMPLOYEE_ID allows Rows.Find with those two
            // values; assigning it throws if the loaded rows repeat a pair.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_KEY_EID"], DataTable.Columns["EMPLOYEE_ID"] };
            LoadOtherDm();
        }
        /// <summary>
        /// listEm is a comma-separated list of employee ids. Both sides are wrapped in commas so
        /// that only whole entries match: "A1,B2" becomes ",A1,B2,", which contains ",B2," for
        /// employee B2 but not ",B," for employee B. A space after a comma in listEm prevents the
        /// following id from matching.
        /// </summary>
        public void LoadDataByFrKeyAndId(string listEm)
        {
            string strsql = " " + GetSqlSelect("")
                + " where Hr_Employee_EStatus.TYPE_DATA=" + GARRERIAMain.BuildParameterName("TYPE_DATA")
                + " and charindex(',' + Hr_Employee_EStatus.EMPLOYEE_ID + ',', ',' + @EMPLOYEE_ID + ',') > 0";
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, listEm);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TYPE_DATA", DbType.String, TypeData);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_KEY_EID"], DataTable.Columns["EMPLOYEE_ID"] };
            LoadOtherDm();
        }
        /// <summary>
        /// Builds the TYPE_DATA filter, then adds the free-form Condittion and the user's
        /// organization filter when present, then the Start_Date..End_Date range, ordered by
        /// TRAN_DATE. Unlike the two loaders above, it sets no primary key and does not call
        /// LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            string strsql=string.Empty;
            DbCommand cmd= null;
            strsql = " " + GetSqlSelect("") + " where Hr_Employee_EStatus.TYPE_DATA=" + GARRERIAMain.BuildParameterName("TYPE_DATA");
            if (!string.IsNullOrEmpty(Condittion))
            {
                // A Condittion of "1=1" adds nothing, so it is skipped instead of being appended
                // as a no-op clause.
                if (Condittion != "1=1")
                {
                    // Both joined tables have an EMPLOYEE_ID column, so the bare name in the
                    // condition is qualified with this table to keep the SQL unambiguous.
                    strsql = strsql + " and " + Condittion.Replace("EMPLOYEE_ID", "Hr_Employee_EStatus.EMPLOYEE_ID");
                }
            }
            // An empty organization list means the user's rows are not limited by organization.
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != "")
            {
                // Qualifies PR_ORGANIZATION_ID with this table for the same reason EMPLOYEE_ID is
                // qualified above.
                strsql = strsql + " and " + GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "Hr_Employee_EStatus.PR_ORGANIZATION_ID");
            }
            strsql = strsql
                + " and Hr_Employee_EStatus.TYPE_DATA=" + GARRERIAMain.BuildParameterName("TYPE_DATA")
                + " and Hr_Employee_EStatus.TRAN_DATE>=" + GARRERIAMain.BuildParameterName("Start_Date")
                + " and Hr_Employee_EStatus.TRAN_DATE<=" + GARRERIAMain.BuildParameterName("End_Date");
            strsql = strsql + " order by Hr_Employee_EStatus.TRAN_DATE";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Start_Date", DbType.Date, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "End_Date", DbType.Date, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TYPE_DATA", DbType.String, TypeData);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Applies no TYPE_DATA or date filter, so with EMPLOYEE_ID set it returns that employee's
        /// records of every type, and with it empty it returns the whole table, ordered by
        /// TRAN_DATE.
        /// </summary>
        public void LoadDataByID()
        {
            string strsql = string.Empty;
            DbCommand cmd = null;
            strsql = " " + GetSqlSelect("") + " where 1=1";
            if (!string.IsNullOrEmpty(EMPLOYEE_ID))
            {
                strsql = strsql + " and Hr_Employee_EStatus.EMPLOYEE_ID=" + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
            }
            strsql = strsql + " order by Hr_Employee_EStatus.TRAN_DATE";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // The parameter is added even when the employee filter was left out; the SQL then
            // simply does not reference it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, EMPLOYEE_ID);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks it, so repeated calls reuse the
        /// first copy and do not refresh it. When NoDanhmuc is true, only IsUseEStatus is updated.
        /// </summary>
        public override void LoadOtherDm()
        {
            IsUseEStatus = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("M_USE_ESTATUS"));
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Sign_Status") < 0)
                {
                    DataSet.Tables.Add(Sign_Status.GetDataTable(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Sign_Type") < 0)
                {
                    DataSet.Tables.Add(Sign_Type.GetDataTable(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared organization table already belongs elsewhere.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("Hr_Sign_Config") < 0)
                {
                    string sql_config = "select * from Hr_Sign_Config";
                    // Passes ACTIVE=1 as the filter argument; GetEmployee_Sign_Type and
                    // GetManager_Sign_Type later read the first row of this table.
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Sign_Config", "ID", "ACTIVE=1", sql_config);
                }
                if (DataSet.Tables.IndexOf("Hr_Contract_Type") < 0)
                {
                    string sql_contract_type = "select * from Hr_Contract_Type";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Contract_Type", "ID", "ACTIVE=1", sql_contract_type);
                }
                if (DataSet.Tables.IndexOf("Pr_Hr_Personal_Information") < 0)
                {
                    string sql_employee = "select EMPLOYEE_ID, FIRST_NAME + MID_NAME + ' ' + LAST_NAME as EMPLOYEE_NAME, PR_ORGANIZATION_ID from Pr_Hr_Personal_Information";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Hr_Personal_Information", "ID", "1=1", sql_employee);
                    DataTable employee_table = DataSet.Tables["Pr_Hr_Personal_Information"];
                    // Keying the employee table on EMPLOYEE_ID allows Rows.Find by employee id;
                    // the assignment throws if two rows share an id.
                    employee_table.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Hr_Personal_Information"].Columns["EMPLOYEE_ID"] };
                }
                if (DataSet.Tables.IndexOf("Hr_Rank") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Rank", "ID", "1=1");
                }
            }
        }
        /// <summary>
        /// Sets defaults for a new record: both employee and manager start in the Wait status, with
        /// its display name stored alongside, sign and HSM dates are NULL, HSM_STATUS is empty, and
        /// the creator is the logged-in user's employee id.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["TYPE_DATA"] = TypeData;
            row["EMPLOYEE_SIGN_DATE"] = DBNull.Value;
            row["MANAGER_SIGN_DATE"] = DBNull.Value;
            row["EMPLOYEE_STATUS"] = Sign_Status.Wait;
            row["EMPLOYEE_STATUS_NAME"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            row["MANAGER_STATUS"] = Sign_Status.Wait;
            row["MANAGER_STATUS_NAME"] = Sign_Status.GetName(GARRERIAMain, Sign_Status.Wait);
            row["CREATE_EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            row["HSM_STATUS"] = string.Empty;
            row["HSM_DATE"] = DBNull.Value;
            return row;
        }
        /// <summary>
        /// dtrow must have EMPLOYEE_ID, PR_KEY and TRAN_NO columns, and either a TRAN_DATE or a
        /// START_DATE column. The manager is resolved before the row is created, and both sign
        /// types come from the first Hr_Sign_Config row, so they are empty when that table is
        /// absent or has no rows. ESTATUS_NO is copied from TRAN_NO; only rows left empty are
        /// numbered later by Auto_Create_EStatus_No.
        /// </summary>
        public DataRow AddNewEStatusByObject(DataRow dtrow, string pr_organization_id, string pr_key_tran_no_tem, byte[] EStatus)
        {
            string manager_id = string.Empty;
            string manager_name = string.Empty;
            manager_id = GetManagerID(dtrow["EMPLOYEE_ID"].ToString(), pr_organization_id, ref manager_name);
            DataRow row = AddNew();
            row["PR_KEY_EID"] = dtrow["PR_KEY"].ToString();
            row["PR_KEY_TRAN_NO_TEM"] = pr_key_tran_no_tem.ToString();
            row["EMPLOYEE_ID"] = dtrow["EMPLOYEE_ID"].ToString();
            // A missing TRAN_DATE column or a DBNull value throws, and the catch then takes
            // START_DATE instead; a failure there is not caught.
            try
            {
                row["TRAN_DATE"] = Convert.ToDateTime(dtrow["TRAN_DATE"]);
            }
            catch
            {
                row["TRAN_DATE"] = Convert.ToDateTime(dtrow["START_DATE"]);
            }
            row["PR_ORGANIZATION_ID"] = pr_organization_id;
            row["ESTATUS_NO"] = dtrow["TRAN_NO"].ToString();
            row["MANAGER_ID"] = manager_id;
            row["MANAGER_SIGN_TYPE"] = GetManager_Sign_Type();
            row["EMPLOYEE_SIGN_TYPE"] = GetEmployee_Sign_Type();
            row["ESTATUS_DATA"] = EStatus;
            return row;
        }
        /// <summary>
        /// Loads Hr_Manager with each manager's name once and reuses it afterwards. A manager
        /// linked directly through MANAGED_EMPLOYEE_ID wins; otherwise any manager of the
        /// organization is used, and with several matches the first row returned is taken. With no
        /// match, an empty id is returned and manager_name keeps the caller's value.
        /// </summary>
        public string GetManagerID(string employee_id, string pr_org_id, ref string manager_name)
        {
            string manager_id = string.Empty;
            DataRow[] rows;
            if (DataSet.Tables.IndexOf("Hr_Manager") < 0)
            {
                string sql_manager = "select Hr_Manager.*, Pr_Hr_Personal_Information.FIRST_NAME + Pr_Hr_Personal_Information.MID_NAME + ' ' + Pr_Hr_Personal_Information.LAST_NAME as MANAGER_NAME from Hr_Manager left join Pr_Hr_Personal_Information on Pr_Hr_Personal_Information.EMPLOYEE_ID=Hr_Manager.EMPLOYEE_ID";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Manager", string.Empty, string.Empty, sql_manager);
            }
            rows = DataSet.Tables["Hr_Manager"].Select("MANAGED_EMPLOYEE_ID='" + employee_id + "'");
            if (rows.Length == 0)
            {
                rows = DataSet.Tables["Hr_Manager"].Select("PR_ORGANIZATION_ID='" + pr_org_id + "'");
            }
            if (rows.Length != 0)
            {
                manager_id = rows[0]["EMPLOYEE_ID"].ToString();
                manager_name = rows[0]["MANAGER_NAME"].ToString();
            }
            return manager_id;
        }
        /// <summary>
        /// Assigns numbers only to rows whose ESTATUS_NO is empty, walking them in TRAN_DATE order
        /// so earlier records draw lower counter values. The format comes from the contract type
        /// named by M_ESTATUS_CONTRACT_TYPE and is split on ';' into tokens, each appended in
        /// order. For example, the format "HD;-;MM;/;000" on a March row with counter value 7 gives
        /// "HD-03/007".
        /// </summary>
        public void Auto_Create_EStatus_No()
        {
            if (DataTable.Rows.Count > 0)
            {
                int number = 0;
                int format_number = 0;
                // The loop reads and writes through DefaultView so that this sort order decides
                // which row draws each counter value.
                DataTable.DefaultView.Sort = "TRAN_DATE";
                string estatus_no = string.Empty;
                if (DataSet.Tables.IndexOf("Hr_Contract_Type") < 0)
                {
                    LoadOtherDm("Hr_Contract_Type");
                }
                for (int x = 0; x < DataTable.DefaultView.Count; x++)
                {
                    if (DataTable.DefaultView[x]["ESTATUS_NO"].ToString() == string.Empty)
                    {
                        estatus_no = string.Empty;
                        string contract_type_id = GARRERIAMain.SystemVars.GetSystemVar("M_ESTATUS_CONTRACT_TYPE").ToString();
                        DataRow type_row = DataSet.Tables["Hr_Contract_Type"].Rows.Find(contract_type_id);
                        if (type_row != null)
                        {
                            string format = string.Empty;
                            // Falls back to CONTRACT_NO_FORMAT when the contract type table has no
                            // ESTATUS_NO_FORMAT column.
                            try
                            {
                                format = type_row["ESTATUS_NO_FORMAT"].ToString();
                            }
                            catch
                            {
                                format = type_row["CONTRACT_NO_FORMAT"].ToString();
                            }
                            string auto_type = type_row["AUTO_CONTRACT_NO_TYPE"].ToString();
                            DateTime tran_date = Convert.ToDateTime(DataTable.DefaultView[x]["TRAN_DATE"]);
                            string year = tran_date.Year.ToString();
                            string month = tran_date.Month.ToString("00");
                            bool by_organization = false;
                            // A missing or non-boolean M_ESTATUS_NO_BY_ORGANIZATION value is
                            // swallowed, leaving per-organization numbering off.
                            try
                            {
                                by_organization = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("M_ESTATUS_NO_BY_ORGANIZATION"));
                            }
                            catch
                            {
                            }
                            if (format != string.Empty)
                            {
                                string[] parts = format.Split(new char[] { ';' });
                                for (int i = 0; i < parts.Length; i++)
                                {
                                    // A numeric token that parses to 0 (such as "000") marks where
                                    // the counter goes and serves as its .NET format string; a
                                    // numeric token with any other value, such as "5", is appended
                                    // as literal text.
                                    if (int.TryParse(parts[i], out format_number))
                                    {
                                        if (format_number == 0)
                                        {
                                            // The counter key decides when numbering restarts: one
                                            // key for ALL or an empty type, one per year for YEAR
                                            // (optionally also per organization), and one per year
                                            // and month for MONTH. If auto_type matches none of
                                            // these, no counter is drawn and number keeps its last
                                            // value, which is 0 on the first row.
                                            if (auto_type == string.Empty || auto_type == Hr_Contract_AutoContractNo_Type.ALL)
                                            {
                                                number = Convert.ToInt32(Functions.GetNewNumber("ESTATUS_NO", GARRERIAMain));
                                            }
                                            else if (auto_type == Hr_Contract_AutoContractNo_Type.YEAR)
                                            {
                                                if (by_organization)
                                                {
                                                    try
                                                    {
                                                        // Maps the employee to their organization's
                                                        // PR_ORGANIZATION_ID, then to its ORGANIZATION_ID,
                                                        // giving a key such as ESTATUS_NO plus the year, an
                                                        // underscore and the organization id; any exception
                                                        // falls back to the plain yearly key.
                                                        string organization_id = GetOrganizationIDbyID(GARRERIAMain.getPr_OrganizationID(DataTable.DefaultView[x]["EMPLOYEE_ID"].ToString()));
                                                        number = Convert.ToInt32(Functions.GetNewNumber("ESTATUS_NO" + year + "_" + organization_id, GARRERIAMain));
                                                    }
                                                    catch
                                                    {
                                                        number = Convert.ToInt32(Functions.GetNewNumber("ESTATUS_NO" + year, GARRERIAMain));
                                                    }
                                                }
                                                else
                                                {
                                                    number = Convert.ToInt32(Functions.GetNewNumber("ESTATUS_NO" + year, GARRERIAMain));
                                                }
                                            }
                                            else if (auto_type == Hr_Contract_AutoContractNo_Type.MONTH)
                                            {
                                                // The MONTH counter key holds the year and the
                                                // two-digit month, so each month of each year has
                                                // its own counter.
                                                number = Convert.ToInt32(Functions.GetNewNumber("ESTATUS_NO" + year + month, GARRERIAMain));
                                            }
                                            // The token doubles as the numeric format, so "000"
                                            // turns 7 into "007", and a value longer than the
                                            // token keeps all of its digits.
                                            estatus_no = estatus_no + number.ToString(parts[i]);
                                        }
                                        else
                                        {
                                            estatus_no = estatus_no + parts[i];
                                        }
                                    }
                                    else if (parts[i].ToUpper() == "YY")
                                    {
                                        // YY takes the last two digits of the TRAN_DATE year and
                                        // YYYY the full year; the keyword tokens are compared
                                        // case-insensitively.
                                        estatus_no = estatus_no + year.Substring(year.Length - 2);
                                    }
                                    else if (parts[i].ToUpper() == "YYYY")
                                    {
                                        estatus_no = estatus_no + year;
                                    }
                                    else if (parts[i].ToUpper() == "MM")
                                    {
                                        estatus_no = estatus_no + month;
                                    }
                                    else if (parts[i].ToUpper() == "DD")
                                    {
                                        estatus_no = estatus_no + tran_date.Day.ToString("00");
                                    }
                                    else if (parts[i].ToUpper() == "EMPLOYEE_ID")
                                    {
                                        estatus_no = estatus_no + DataTable.DefaultView[x]["EMPLOYEE_ID"].ToString();
                                    }
                                    else if (parts[i].ToUpper() == "EMPLOYEE_NAME")
                                    {
                                        estatus_no = estatus_no + DataTable.DefaultView[x]["EMPLOYEE_NAME"].ToString();
                                    }
                                    else
                                    {
                                        // Any token that is neither numeric nor a keyword, such as
                                        // "HD" or "-", is copied as literal text.
                                        estatus_no = estatus_no + parts[i];
                                    }
                                }
                            }
                        }
                        // If the contract type was not found or its format is empty, the result
                        // stays empty and the row keeps its blank ESTATUS_NO.
                        if (estatus_no != string.Empty)
                        {
                            DataTable.DefaultView[x]["ESTATUS_NO"] = estatus_no;
                            // Commits the edit made through the DataRowView.
                            DataTable.DefaultView[x].EndEdit();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns EMPLOYEE_SIGN_TYPE from the first Hr_Sign_Config row, or an empty string when
        /// LoadOtherDm has not added that table or the table has no rows.
        /// </summary>
        public string GetEmployee_Sign_Type()
        {
            string sign_type = string.Empty;
            if (DataSet.Tables["Hr_Sign_Config"] != null)
            {
                if (DataSet.Tables["Hr_Sign_Config"].Rows.Count > 0)
                {
                    return DataSet.Tables["Hr_Sign_Config"].Rows[0]["EMPLOYEE_SIGN_TYPE"].ToString();
                }
            }
            return sign_type;
        }
        /// <summary>
        /// Same lookup as GetEmployee_Sign_Type but for MANAGER_SIGN_TYPE, with the same
        /// empty-string result when there is no config row.
        /// </summary>
        public string GetManager_Sign_Type()
        {
            string sign_type = string.Empty;
            if (DataSet.Tables["Hr_Sign_Config"] != null)
            {
                if (DataSet.Tables["Hr_Sign_Config"].Rows.Count > 0)
                {
                    return DataSet.Tables["Hr_Sign_Config"].Rows[0]["MANAGER_SIGN_TYPE"].ToString();
                }
            }
            return sign_type;
        }
        /// <summary>
        /// Base rules run first; if they throw, no numbers are generated. Numbering here means
        /// counters are drawn at validation time, before the rows are saved.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            Auto_Create_EStatus_No();
        }
        /// <summary>
        /// Translates a PR_ORGANIZATION_ID into that organization's ORGANIZATION_ID using the
        /// copied organization table. No matching row, a missing table, or a table without a
        /// primary key (which makes Find throw) all yield an empty string.
        /// </summary>
        public string GetOrganizationIDbyID(string pr_organization_id)
        {
            try
            {
                DataRow row = DataSet.Tables["Pr_Hr_Organization"].Rows.Find(pr_organization_id);
                if (row != null)
                {
                    return row["ORGANIZATION_ID"].ToString();
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
