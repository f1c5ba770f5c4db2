/*
 * Loads employee or user rows for a pick-and-add screen, with the SQL chosen by SelectType.
 * LoadFields declares the column layout. LoadData clears the current table and builds one of three
 * queries: HR_EMPLOYEE for the add-user and employee modes, GARRERIA_NSD for the user and mail
 * modes, and HR_EMPLOYEE minus rows already in GARRERIA_NSD for the multi-employee mode. It runs
 * the query into DataSet under TableName, then calls LoadOtherDm to attach lookup tables. When
 * Functions.IsAdmin is false, each query gets an extra organisation filter, and a null or unknown
 * SelectType makes LoadData return before querying.
 */
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Security
{
    public partial class SelectEmployeeAddUser : ObjectBase
    {
        /// <summary>
        /// Mode codes compared with cSelectType in LoadData: SELECT_ADD_USER and SELECT_EMPLOYEE
        /// share one query, SELECT_USER and SELECT_SEND_MAIL share another, and
        /// SELECT_MULTI_EMPLOYEE has its own.
        /// </summary>
        public static string SELECT_ADD_USER = "NSD_THEMMOI";
        public static string SELECT_USER = "TUTODONG";
        public static string SELECT_EMPLOYEE = "KINVA_NHANVIEN";
        public static string SELECT_MULTI_EMPLOYEE = "NHIEUNV";
        public static string SELECT_SEND_MAIL = "SENMAILSAU";
        /// <summary>
        /// Holds the mode set through SelectType; it stays null until set, and LoadData treats null
        /// like any unrecognised mode.
        /// </summary>
        private string cSelectType;
        private string cRoleCode;
        private string cUserRole;
        private string cGetView;
        /// <summary>
        /// Business code read from SystemVars in the constructor; only the add-user/employee query
        /// uses it, to limit rows to that business.
        /// </summary>
        private string cBusiness;
        public bool CheckBusinessRule;

        // constructor.
        public SelectEmployeeAddUser(GARRERIAMain ftsmain) : base(ftsmain, "GARRERIA_SELEMPADDUS")
        {
            // Read before LoadData runs, because the add-user/employee query embeds this value.
            cBusiness = ftsmain.SystemVars["BUSINESSCODE"].ToString();
            // cSelectType is still null here, so LoadData matches no mode and returns before any
            // query; rows arrive only after SelectType is set and LoadData runs again.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Setting the mode does not reload anything; LoadData has to be called afterwards to run
        /// the query for the new mode.
        /// </summary>
        public string SelectType
        {
            get { return cSelectType; }
            set { cSelectType = value; }
        }

        //methods Interface
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not duplicate
            // entries. The Check flags are declared Boolean while the HR_EMPLOYEE queries return
            // them as literal 0, and LOCKACC is Int32 to match the CAST ... AS INT in every query.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // KeyFld is the only field given the extra true argument; every query sets it to the
            // constant 1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KeyFld", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FirstColumn", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckName", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckName_VNI", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckUserCode", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckOrganization", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckPostion", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckSex", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckEmail", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckPhone", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckAppSalary", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckAppLeave", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckAppNotify", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckHrEmp", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckExKeep", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CheckAdmin", System.Data.DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_EMPID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_EMPCODE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_EMPNAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_EMPNAME_VNI", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_POSID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_ORGID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGNAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATEENTER", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATELEAVE", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATEQUIT", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATEDEADLINE", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATEOUTJOB", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCKACC", System.Data.DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTES", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PASSWORD", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERNAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERCODE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USERID", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USEMAIL", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USPHONE", System.Data.DbType.String));
            // WORTYPE, ORG_NAME and GARRERIA_VN_ROLL are selected only by the GARRERIA_NSD query;
            // the HR_EMPLOYEE queries return no such columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORTYPE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HRSEX", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_POSNAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GARRERIA_VN_ROLL", System.Data.DbType.String));
        }

        public override void LoadData()
        {
            // Clearing happens before the mode check, so rows from an earlier mode do not survive,
            // and an unrecognised mode still leaves the table emptied.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string strSql = string.Empty;

            if (cSelectType == SELECT_ADD_USER || cSelectType == SELECT_EMPLOYEE)
            {
                // The flag columns are fixed zeros, so these rows have the same check columns as
                // the GARRERIA_NSD query with every box unticked. Rows are limited to live records
                // (RECORDSTATUS = 0) whose PR_ORGID is a BUSINESSCODE in HE_BUSINESS matched by
                // LIKE against cBusiness. HR_EMPNAME joins LASTNAME and MIDNAME with a space;
                // under SQL Server's default null handling, a null part makes the whole name null.
                strSql = "Select 1 as KeyFld, 0 as FirstColumn, 0 as CheckName, 0 as CheckName_VNI, 0 as CheckUserCode, 0 as CheckOrganization, 0 as CheckPostion, 0 as CheckSex, " +
                        "0 as CheckEmail, 0 as CheckPhone, 0 as CheckAppSalary, 0 as CheckAppLeave, 0 as CheckAppNotify, 0 as CheckHrEmp, 0 as CheckExKeep, 0 as CheckAdmin, " +
                        "HR_EMPLOYEE.HR_EMPID, " +
                        "HR_EMPLOYEE.EMPLOYEECODE as HR_EMPCODE, " +
                        "HR_EMPLOYEE.LASTNAME +' '+ HR_EMPLOYEE.MIDNAME as HR_EMPNAME, " +
                        "HR_EMPLOYEE.FIRSNAME as HR_EMPNAME_VNI, " +
                        "HR_EMPLOYEE.HR_POSID as HR_POSID, " +
                        "HR_EMPLOYEE.ORGID as HR_ORGID, " +
                        "HR_EMPLOYEE.ORG_ID, " +
                        "HR_EMPLOYEE.PR_ORGID, " +
                        "HR_EMPLOYEE.PR_ORGNAME, " +
                        "HR_EMPLOYEE.EMPLOYEESTATUS, " +
                        "HR_EMPLOYEE.HRSEX, " +
                        "HR_EMPLOYEE.PR_POSNAME, " +
                        "HR_EMPLOYEE.CREATEDATE as DATEENTER, " +
                        "HR_EMPLOYEE.DATELEAVE as DATELEAVE, " +
                        "HR_EMPLOYEE.QUITDATE as DATEQUIT, " +
                        "HR_EMPLOYEE.DATEDEADLINE as DATEDEADLINE, " +
                        "HR_EMPLOYEE.OUTDATE as DATEOUTJOB, " +
                        "CAST(HR_EMPLOYEE.EMPLOCK AS INT) AS  LOCKACC, " +
                        "HR_EMPLOYEE.NOTES, " +
                        "HR_EMPLOYEE.EMPLOYEEPASSWD as PASSWORD, " +
                        "HR_EMPLOYEE.EMPLOYEENAME as USERNAME, " +
                        "HR_EMPLOYEE.USERCODE, " +
                        "HR_EMPLOYEE.USERID, " +
                        "HR_EMPLOYEE.EMAIL as USEMAIL, " +
                        "HR_EMPLOYEE.MOBILE as USPHONE " +
                        "From HR_EMPLOYEE Where (HR_EMPLOYEE.PR_ORGID in (Select BUSINESSCODE from HE_BUSINESS where business_id like N'" + QuoteSql(cBusiness) + "')) AND (HR_EMPLOYEE.RECORDSTATUS = 0)";
                // Admins see every row. For other users, the filter from GetPrOrganizationFilter
                // is appended, with each PR_ORGID in it rewritten to HR_EMPLOYEE.PR_ORGID so the
                // column is table-qualified.
                if (!GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
                {
                    strSql = strSql + "And " + this.GetPrOrganizationFilter().Replace("PR_ORGID", "HR_EMPLOYEE.PR_ORGID");
                }
            }
            else if (cSelectType == SELECT_USER || cSelectType == SELECT_SEND_MAIL)
            {
                // Reads stored user rows from GARRERIA_NSD with their saved flag values.
                // CheckFirst is renamed FirstColumn, and IDXINDEX comes back as EMPKEYFLD, which
                // has no entry in FieldCollection. No business-code condition applies here, only
                // RECORDSTATUS = 0 and, for non-admins, the organisation filter.
                strSql = "Select 1 as KeyFld, " +
                        "GARRERIA_NSD.IDXINDEX as EMPKEYFLD, " +
                        "GARRERIA_NSD.CheckFirst as FirstColumn, " +
                        "GARRERIA_NSD.CheckName, " +
                        "GARRERIA_NSD.CheckName_VNI, " +
                        "GARRERIA_NSD.CheckUserCode, " +
                        "GARRERIA_NSD.CheckOrganization, " +
                        "GARRERIA_NSD.CheckPostion, " +
                        "GARRERIA_NSD.CheckSex, " +
                        "GARRERIA_NSD.CheckEmail, " +
                        "GARRERIA_NSD.CheckPhone, " +
                        "GARRERIA_NSD.CheckAppSalary, " +
                        "GARRERIA_NSD.CheckAppLeave, " +
                        "GARRERIA_NSD.CheckAppNotify, " +
                        "GARRERIA_NSD.CheckHrEmp, " +
                        "GARRERIA_NSD.CheckExKeep, " +
                        "GARRERIA_NSD.CheckAdmin, " +
                        "GARRERIA_NSD.HR_EMPID, " +
                        "GARRERIA_NSD.HR_EMPCODE, " +
                        "GARRERIA_NSD.HR_EMPNAME, " +
                        "GARRERIA_NSD.HR_EMPNAME_VNI, " +
                        "GARRERIA_NSD.HR_POSID as HR_POSID, " +
                        "GARRERIA_NSD.HR_ORGID, " +
                        "GARRERIA_NSD.ORG_ID, " +
                        "GARRERIA_NSD.PR_ORGID, " +
                        "GARRERIA_NSD.PR_ORGNAME, " +
                        "GARRERIA_NSD.DATEENTER, " +
                        "GARRERIA_NSD.DATELEAVE, " +
                        "GARRERIA_NSD.DATEQUIT, " +
                        "GARRERIA_NSD.DATEDEADLINE, " +
                        "GARRERIA_NSD.DATEOUTJOB, " +
                        "CAST(GARRERIA_NSD.LOCKACC AS INT) AS  LOCKACC, " +
                        "GARRERIA_NSD.NOTES, " +
                        "GARRERIA_NSD.PASSWORD, " +
                        "GARRERIA_NSD.USERNAME, " +
                        "GARRERIA_NSD.USERCODE, " +
                        "GARRERIA_NSD.USERID, " +
                        "GARRERIA_NSD.USEMAIL, " +
                        "GARRERIA_NSD.USPHONE, " +
                        "GARRERIA_NSD.WORTYPE, " +
                        "GARRERIA_NSD.ORG_NAME, " +
                        "GARRERIA_NSD.HRSEX, " +
                        "GARRERIA_NSD.PR_POSNAME, " +
                        "GARRERIA_NSD.GARRERIA_VN_ROLL " +
                        "from GARRERIA_NSD where (RECORDSTATUS = 0) ";
                // Same organisation restriction as the first mode, qualified with GARRERIA_NSD so
                // the filter's column refers to this table.
                if (!GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
                {
                    strSql = strSql + "And " + this.GetPrOrganizationFilter().Replace("PR_ORGID", "GARRERIA_NSD.PR_ORGID");
                }
            }
            else if (cSelectType == SELECT_MULTI_EMPLOYEE)
            {
                // Lists live employees that have no row in GARRERIA_NSD yet, so an employee
                // already added as a user is left out; unlike the first query, no business-code
                // condition applies. isnull turns a missing LASTNAME or MIDNAME into an empty
                // string, so LASTNAME 'Tran' with MIDNAME null gives 'Tran ' rather than null.
                strSql = "Select 1 as KeyFld, 0 as FirstColumn, 0 as CheckName, 0 as CheckName_VNI, 0 as CheckUserCode, 0 as CheckOrganization, 0 as CheckPostion, 0 as CheckSex, " +
                        "0 as CheckEmail, 0 as CheckPhone, 0 as CheckAppSalary, 0 as CheckAppLeave, 0 as CheckAppNotify, 0 as CheckHrEmp, 0 as CheckExKeep, 0 as CheckAdmin, " +
                        "HR_EMPLOYEE.HR_EMPID, " +
                        "HR_EMPLOYEE.EMPLOYEECODE as HR_EMPCODE, " +
                        "isnull(HR_EMPLOYEE.LASTNAME,'') +' '+ isnull(HR_EMPLOYEE.MIDNAME,'') as HR_EMPNAME, " +
                        "HR_EMPLOYEE.FIRSNAME as HR_EMPNAME_VNI, " +
                        "HR_EMPLOYEE.HR_POSID as HR_POSID, " +
                        "HR_EMPLOYEE.ORGID as HR_ORGID, " +
                        "HR_EMPLOYEE.ORG_ID, " +
                        "HR_EMPLOYEE.PR_ORGID, " +
                        "HR_EMPLOYEE.PR_ORGNAME, " +
                        "HR_EMPLOYEE.EMPLOYEESTATUS, " +
                        "HR_EMPLOYEE.HRSEX, " +
                        "HR_EMPLOYEE.PR_POSNAME, " +
                        "HR_EMPLOYEE.CREATEDATE as DATEENTER, " +
                        "HR_EMPLOYEE.DATELEAVE as DATELEAVE, " +
                        "HR_EMPLOYEE.QUITDATE as DATEQUIT, " +
                        "HR_EMPLOYEE.DATEDEADLINE as DATEDEADLINE, " +
                        "HR_EMPLOYEE.OUTDATE as DATEOUTJOB, " +
                        "CAST(HR_EMPLOYEE.EMPLOCK AS INT) AS  LOCKACC, " +
                        "HR_EMPLOYEE.NOTES, " +
                        "HR_EMPLOYEE.EMPLOYEEPASSWD as PASSWORD, " +
                        "HR_EMPLOYEE.EMPLOYEENAME as USERNAME, " +
                        "HR_EMPLOYEE.USERCODE, " +
                        "HR_EMPLOYEE.USERID, " +
                        "HR_EMPLOYEE.EMAIL as USEMAIL, " +
                        "HR_EMPLOYEE.MOBILE as USPHONE " +
                        "From HR_EMPLOYEE Where (HR_EMPLOYEE.RECORDSTATUS = 0 and HR_EMPLOYEE.HR_EMPID not in (select HR_EMPID from GARRERIA_NSD))";
                if (!GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
                {
                    strSql = strSql + "And " + this.GetPrOrganizationFilter().Replace("PR_ORGID", "HR_EMPLOYEE.PR_ORGID");
                }
            }
            else
            {
                // A null or unrecognised SelectType ends here, with no query and no call to
                // LoadOtherDm.
                return;
            }
            // The chosen SQL runs through DbMain and its rows load into DataSet under TableName.
            // DataTable is then re-read from the DataSet so it points at that loaded table.
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are attached only after the main rows have loaded.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The always-false condition returns the columns of the table named by TableName with
            // zero rows, giving an empty table that has the right schema.
            string strSql = "Select * From " + TableName + " Where (1=0)";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Assigns MIRORIA_NOT_PERMISSION regardless of the current user.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        public override void LoadOtherDm()
        {
            // With NoDanhmuc set, no lookup table is loaded. Each table is added only when its
            // name is missing from DataSet, so repeated LoadData calls avoid the duplicate-name
            // exception that DataSet.Tables.Add raises.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
                {
                    if (GARRERIAMain.TableDm_Organization != null)
                    {
                        // Copy gives this DataSet its own table, because a DataTable already held
                        // by another DataSet cannot be added to a second one.
                        DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
                    }
                    else
                    {
                        // When no cached table exists, live Dm_Organization rows are loaded
                        // through TableManager with ORGID passed as the key column name.
                        System.Data.DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Organization", "Select * From Dm_Organization where RECORDSTATUS = 0", "ORGID");
                    }
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    if (GARRERIAMain.TablePr_Hr_Organization != null)
                    {
                        DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                    }
                    else
                    {
                        // Only ODIV rows are selected, further limited by both the organisation
                        // filter and the PR organisation filter, and sorted by LEVELID.
                        string[] strs = new string[5];
                        strs[0] = "Select * From Pr_Hr_Organization where PORGTYPEID = 'ODIV' And ";
                        strs[1] = this.GetOrganizationFilter();
                        strs[2] = "And ";
                        strs[3] = this.GetPrOrganizationFilter();
                        strs[4] = " Order By Pr_Hr_Organization.LEVELID";
                        string sql = string.Concat(strs);
                        System.Data.DataTable table = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Pr_Hr_Organization", "PR_ORGID", "ORGID", sql);
                    }
                }

                if (DataSet.Tables.IndexOf("Dm_Phanhe") < 0)
                {
                    // Admins get Dm_Phanhe through LoadTableByFilter. Other users get only the
                    // PHANHEID values linked to their USERID in GARRERIA_NSD_PHANHE, excluding
                    // rows whose RECORDSTATUS is '9'.
                    if (GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
                    {
                        System.Data.DataTable table = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Dm_Phanhe", "PHANHEID");
                    }
                    else
                    {
                        // The user ID goes through QuoteSql, so an embedded quote is doubled
                        // rather than closing the SQL literal.
                        string sql = "Select * From Dm_Phanhe where (Dm_Phanhe.PHANHEID in (SELECT PHANHEID FROM GARRERIA_NSD_PHANHE WHERE USERID = '" + QuoteSql(GARRERIAMain.UserInfo.UserID) + "')) AND (RECORDSTATUS<>'9')";
                        System.Data.DataTable table = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Phanhe", "PR_ORGID", "PHANHEID", sql);
                        System.Data.DataTable tableDm = DataSet.Tables["Dm_Phanhe"];
                        // IDXINDEX becomes the primary key so rows can be looked up with
                        // Rows.Find; this key is set only on the non-admin path.
                        tableDm.PrimaryKey = new System.Data.DataColumn[] { DataSet.Tables["Dm_Phanhe"].Columns["IDXINDEX"] };
                    }
                }
            }
        }

        /// <summary>
        /// Empty, so lookup tables already in the DataSet are not reloaded by this call.
        /// </summary>
        public override void RefreshDm()
        {
        }

        /// <summary>
        /// Empty, so no loaded rows are written back to the database through this object.
        /// </summary>
        public override void UpdateData()
        {
        }

        // other methods.
        public static System.Collections.Generic.List<ItemCombobox> GetEmployeeSexList(GARRERIAMain ftsmain)
        {
            // Builds the two choices fresh on each call, value "0" then "1", with labels localized
            // through MsgManager; nothing is read from the database.
            System.Collections.Generic.List<ItemCombobox> lstEmpSex = new System.Collections.Generic.List<ItemCombobox>();
            lstEmpSex.Add(new ItemCombobox("0", ftsmain.MsgManager.Localize("PR_B12_EMPSEX_MALE")));
            lstEmpSex.Add(new ItemCombobox("1", ftsmain.MsgManager.Localize("PR_B12_EMPSEX_FEMALE")));
            return lstEmpSex;
        }

        private static string QuoteSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal; for
            // example, a'b becomes a''b. A null input returns null.
            return value == null ? null : value.Replace("'", "''");
        }
    } // end class SelectEmployeeAddUser

} // end namespace GARRERIA.Base.Security
