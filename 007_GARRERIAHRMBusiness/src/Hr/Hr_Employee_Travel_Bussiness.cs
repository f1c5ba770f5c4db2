/*
 * Loads, creates and routes employee travel records through an approval workflow, keeping them in
 * a data set inherited from ObjectBase. The constructors either run LoadData, which filters by
 * UserType, status, keys or a date window, or run LoadDataFCM, which selects by key; LoadFields
 * then registers the persisted columns. AddNew and SetManager stamp default workflow values and
 * copy step data from the first row returned by Job_Tran_Config_Employee_Step.GetManager.
 * SendEmail picks recipients from a report query and sends templated mail, logging failures
 * instead of throwing. AutoApproval approves today's records in CHECK status, writes matching job
 * transactions and commits both in one database transaction.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Travel_Bussiness : ObjectBase
    {
        /// <summary>
        /// Job transaction id stamped on every row made by AddNew and used in the employee status
        /// filter in LoadOtherDm; it is Layout.ORG_LEVEL followed by ".OL0".
        /// </summary>
        string defaultJobTranId = Layout.ORG_LEVEL + ".OL0";
        /// <summary>
        /// Read only by the UserType "1" branch of LoadData, where it further restricts rows to the
        /// CHECK, CHECKED and APPROVED statuses.
        /// </summary>
        public bool Is_Calendar = false;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Day_Start and Day_End bound the window LoadData applies when PrKeys is empty; both
        /// default to the date the object is created, so an untouched instance loads only trips
        /// touching that day.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;

        /// <summary>
        /// Chooses the WHERE branch in LoadData: "1", "2", or any other value including empty,
        /// which adds no restriction of its own.
        /// </summary>
        public string UserType = string.Empty;
        public string Pr_Organization_Id = string.Empty;
        /// <summary>
        /// When non-empty, LoadData adds an IN clause holding a single bound parameter with this
        /// value; AutoApproval sets it to CHECK.
        /// </summary>
        public string Job_Tran_Status_Id = string.Empty;
        /// <summary>
        /// When set, LoadData filters by these keys instead of the date window, and LoadDataFCM
        /// appends it to its key clause; the third constructor assigns it before loading for that
        /// reason.
        /// </summary>
        public string PrKeys = string.Empty;

        /// <summary>
        /// With isempty true nothing is loaded and the data table stays empty; LoadFields runs in
        /// both cases, so the field list is ready either way.
        /// </summary>
        public Hr_Employee_Travel_Bussiness(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Hr_Employee_Travel_Constant.TABLE_NAME)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the first constructor but passes nodanhmuc to the base; LoadOtherDm skips every
        /// lookup table when the NoDanhmuc property is true.
        /// </summary>
        public Hr_Employee_Travel_Bussiness(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, Hr_Employee_Travel_Constant.TABLE_NAME, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// PrKeys is set before LoadDataFCM because that method reads it; with isLoadDataFCM false
        /// the instance holds only the key and the field list.
        /// </summary>
        public Hr_Employee_Travel_Bussiness(GARRERIAMain ftsmain, bool isLoadDataFCM, bool nodanhmuc, string pr_key) : base(ftsmain, Hr_Employee_Travel_Constant.TABLE_NAME, nodanhmuc)
        {
            PrKeys = pr_key;
            if (isLoadDataFCM)
            {
                LoadDataFCM();
            }
            LoadFields();
        }

        #region const string
        /// <summary>
        /// multipleOrg and singleOrg are the two key values of the lookup built by Type_Business;
        /// SendEmail compares a row's TASK_NAME with multipleOrg to choose recipients.
        /// </summary>
        public static string multipleOrg = "Ghi nhận nhân viên đi công tác quản lý nhiều tổ chức";
        public static string singleOrg = "Ghi nhận nhân viên đi công tác thay thế";
        /// <summary>
        /// fixedTime and flexibleTime are the keys of the lookup built by Time_Travel_Type; they
        /// hold exactly the literal text shown, not values read from Hr_Employee_Travel_Constant.
        /// </summary>
        public static string fixedTime = "Hr_Employee_Travel_Constant.TIME_TYPE_FIXED";
        public static string flexibleTime = "Hr_Employee_Travel_Constant.TIME_TYPE_FLEXIABLE";
        /// <summary>
        /// AutoApproval writes typeMain into the TYPE column of each job transaction row it
        /// creates.
        /// </summary>
        public static string typeMain = "2";
        public static string typeDetail = "1";
        #endregion

        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, so calling it again does not
        /// duplicate entries; each of the thirty fields is registered with the same true flag.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.FR_ORG, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.FR_KEY, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.PR_ORG, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.PR_KEY, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.PR_STATUS, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.JOB_TRAN_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.MULTIPLE_JOB_TRANS_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.REMARK, DbType.String, true)); 
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.CHECK_DATE, DbType.DateTime, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.CHECK_USER, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.APPROVED_DATE, DbType.DateTime, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.APPROVED_USER, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.POSITION_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.DIRECT_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.ORG_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.CREATE_USER, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.CREATE_DATE, DbType.DateTime, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.UPDATE_USER, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.UPDATE_DATE, DbType.DateTime, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.TIME_TYPE, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_STEP_ID, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.VNS_CODE, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.EMPLOYEE_NAME, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.VNS_EMAIL, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.COMPANY_EMAIL, DbType.String, true));
            FieldCollection.Add(FieldManager.GetFieldInfo(TableName, Hr_Employee_Travel_Constant.PERSONAL_EMAIL, DbType.String, true));

            // DAY_START and DAY_END are not in the field list; ExcludedFieldList receives their
            // two names joined with no separator.
            ExcludedFieldList = Hr_Employee_Travel_Constant.DAY_START + Hr_Employee_Travel_Constant.DAY_END;

        }

        /// <summary>
        /// Sets the function permission to MIRORIA_NOT_PERMISSION for every user, without
        /// consulting any user or role data.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Builds one SQL string from a fixed select, a WHERE chosen by UserType, then the status,
        /// key-or-date and Condittion filters, ordered by DAY_END descending, and binds only the
        /// parameters that the text actually references.
        /// </summary>
        public override void LoadData()
        {
            // Three LEFT JOINs on PR_ORGANIZATION: FR_ORG_KEY supplies ORG_CODE and ORG_NAME_VN,
            // PR_ORG_KEY supplies the PO_ORG columns, PR_DIRECT_KEY supplies the PO_DIRECT
            // columns; being left joins, travel rows with unmatched keys are still returned with
            // nulls.
            string sql = "Select MAIN.*,ORG.ORG_CODE,ORG.ORG_NAME_VN,PO.ORG_CODE as PO_ORG_CODE,PO.ORG_NAME_VN as PO_ORG_NAME_VN,DR.ORG_CODE as PO_DIRECT_CODE,DR.ORG_NAME_VN as PO_DIRECT_NAME_VN from " + TableName +
                    " MAIN LEFT JOIN PR_ORGANIZATION ORG ON MAIN.FR_ORG_KEY = ORG.PR_KEY LEFT JOIN PR_ORGANIZATION PO ON MAIN.PR_ORG_KEY = PO.PR_KEY LEFT JOIN PR_ORGANIZATION DR ON MAIN.PR_DIRECT_KEY = DR.PR_KEY ";
            // Placeholders come from BuildParameterName so their syntax matches the provider; the
            // value later bound to the employee placeholder is the logged-in user's EmployeeId.
            string employeeParam = ((GARRERIAMain)base.GARRERIAMain).BuildParameterName(Hr_Employee_Travel_Constant.EMPLOYEE_ID);
            string statusParam = ((GARRERIAMain)base.GARRERIAMain).BuildParameterName(Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID);
            // Set only by the branches that embed employeeParam, so AddInParameter is not called
            // for a placeholder that is absent from the query.
            bool useEmployeeParam = false;

            switch (UserType)
            {
                // Rows whose EMPLOYEE_ID is the user's, or whose PR_ORG_KEY belongs to an
                // organization whose ORG_LEVEL column equals the PR_KEY of the organization with
                // ORG_CODE equal to the user's employee id; the same placeholder appears twice.
                case "1":
                    {
                        string[] pr_key = new string[9];
                        pr_key[0] = sql;
                        pr_key[1] = "where (MAIN.EMPLOYEE_ID=";
                        pr_key[2] = employeeParam;
                        pr_key[3] = " OR MAIN.PR_ORG_KEY in (select PR_KEY from PR_ORGANIZATION where ";
                        pr_key[4] = Layout.ORG_LEVEL;                        
                        pr_key[5] = "=";
                        pr_key[6] = "(SELECT PR_KEY FROM PR_ORGANIZATION WHERE ORG_CODE=";
                        pr_key[7] = employeeParam;
                        pr_key[8] = ")))";
                        sql = string.Concat(pr_key);
                        useEmployeeParam = true;
                        // The status values are concatenated into the text rather than bound; only
                        // the first eight array slots are filled, and string.Concat treats the
                        // remaining null entries as empty.
                        if (Is_Calendar)
                        {
                            string[] arrStr = new string[17];
                            arrStr[0] = sql;
                            arrStr[1] = " AND MAIN.JOB_TRAN_STATUS_ID IN (";
                            arrStr[2] = Job_Tran_Status.CHECK;
                            arrStr[3] = ",";
                            arrStr[4] = Job_Tran_Status.CHECKED;
                            arrStr[5] = ",";
                            arrStr[6] = Job_Tran_Status.APPROVED;
                            arrStr[7] = ")";
                            sql = string.Concat(arrStr);
                        }
                        break;
                    }
                // Rows in CHECK, APPROVED or CHECKED status, or whose key is listed in
                // Hr_Employee_Travel_Status for the user's id, or whose status column equals the
                // user's id; the closing parenthesis before the ANDs makes the DRAFT and WITHDRAW
                // exclusions apply to every alternative.
                case "2":
                    {
                        string[] pr_key = new string[31];
                        pr_key[0] = sql;
                        pr_key[1] = "WHERE (MAIN.JOB_TRAN_STATUS_ID= ";
                        pr_key[2] = Job_Tran_Status.CHECK;
                        pr_key[3] = " OR ";
                        pr_key[4] = "  MAIN.JOB_TRAN_STATUS_ID= ";
                        pr_key[5] = Job_Tran_Status.APPROVED;
                        pr_key[6] = " OR ";
                        pr_key[7] = "  MAIN.JOB_TRAN_STATUS_ID= ";
                        pr_key[8] = Job_Tran_Status.CHECKED;
                        pr_key[9] = " OR ";
                        pr_key[10] = " MAIN.PR_KEY IN  (Select Hr_Employee_Travel_Status.PR_KEY FROM Hr_Employee_Travel_Status WHERE  JOB_TRAN_Status_ID=";
                        pr_key[11] = employeeParam;
                        pr_key[12] = ")";
                        pr_key[13] = " OR ";
                        pr_key[14] = " MAIN.JOB_TRAN_STATUS_ID=";
                        pr_key[15] = employeeParam;
                        pr_key[16] = "";
                        pr_key[17] = " OR ";
                        pr_key[18] = " MAIN.JOB_TRAN_STATUS_ID=";
                        pr_key[19] = employeeParam;
                        pr_key[20] = "";
                        pr_key[21] = " OR ";
                        pr_key[22] = " MAIN.JOB_TRAN_STATUS_ID=";
                        pr_key[23] = employeeParam;
                        pr_key[24] = ")  AND MAIN.JOB_TRAN_STATUS_ID <>";
                        pr_key[25] = Job_Tran_Status.DRAFT;
                        pr_key[26] = " AND MAIN.JOB_TRAN_STATUS_ID <>";
                        pr_key[27] = Job_Tran_Status.WITHDRAW;
                        pr_key[28] = " AND MAIN.JOB_TRAN_STATUS_ID <>";
                        pr_key[29] = Job_Tran_Status.DRAFT;
                        // This IN subquery also drops rows whose PR_ORG_KEY is null or points at
                        // no organization, even though the select itself uses left joins.
                        pr_key[30] = " AND MAIN.PR_ORG_KEY IN (SELECT PR_KEY FROM PR_ORGANIZATION)";
                        sql = string.Concat(pr_key);
                        useEmployeeParam = true;
                        break;
                    }
                default:
                    {
                        // "1=1" gives the later filters a WHERE clause to extend, so each can
                        // start with AND without checking whether one exists.
                        sql = string.Concat(sql, "WHERE 1=1 ");
                        break;
                    }
            }
            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                // The status is bound as one parameter inside IN, so the column is compared with
                // the whole Job_Tran_Status_Id string as a single value.
                sql = string.Format("{0} and MAIN.JOB_TRAN_STATUS_ID in ({1})", sql, statusParam);
            }
            if (!string.IsNullOrEmpty(PrKeys))
            {
                // Functions.PopulateString turns PrKeys into the IN list; when keys are given, the
                // date window below is skipped entirely.
                sql = string.Concat(sql, " AND MAIN.PR_KEY IN (", Functions.PopulateString(PrKeys), ")");
            }
            else
            {
                // Keeps a row when DAY_START or DAY_END, converted with style 112 to yyyymmdd
                // text, lies between the formatted bounds; the comparison is textual, and a trip
                // starting before the window and ending after it meets neither test and is not
                // returned.
                string[] sqldate = new string[17];
                sqldate[0] = sql;
                sqldate[1] = "AND  (  ( CONVERT(VARCHAR(10),MAIN.";
                sqldate[2] = Hr_Employee_Travel_Constant.DAY_START;
                sqldate[3] = ",112) BETWEEN '";
                sqldate[4] = Functions.ParseDate(Day_Start);
                sqldate[5] = "' AND '";
                sqldate[6] = Functions.ParseDate(Day_End);
                sqldate[7] = "') OR ( CONVERT(VARCHAR(10),MAIN.";
                sqldate[8] = Hr_Employee_Travel_Constant.DAY_END;
                sqldate[9] = ",112) BETWEEN '";
                sqldate[10] = Functions.ParseDate(Day_Start);
                sqldate[11] = "' AND '";
                sqldate[12] = Functions.ParseDate(Day_End);
                sqldate[13] = "') )";
                sql = string.Concat(sqldate);
            }

            // Condittion comes from the base class and is appended verbatim after AND, so it must
            // be a complete SQL predicate.
            if (!string.IsNullOrEmpty(Condittion))
            {
                sql = string.Concat(sql, " AND ", Condittion);
            }

            // Newest end date first; this is the order rows appear in DataTable and the order
            // AutoApproval walks them.
            sql = string.Concat(sql, " ORDER BY MAIN." + Hr_Employee_Travel_Constant.DAY_END + " DESC");

            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (useEmployeeParam)
            {
                // Bound to the logged-in user's EmployeeId, not to the Employee_Id field, so the
                // "1" and "2" branches always describe the current user.
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Travel_Constant.EMPLOYEE_ID, DbType.String, ((GARRERIAMain)base.GARRERIAMain).UserInfo.EmployeeId);
            }
            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID, DbType.String, Job_Tran_Status_Id);
            }
            // Clearing the existing table before the fill stops rows accumulating across repeated
            // calls, for example when AutoApproval reloads after committing.
            if (base.DataSet.Tables[TableName] != null)
            {
                base.DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, TableName);
            // DataTable is reassigned to the table in the data set so callers always see the
            // freshly filled instance.
            base.DataTable = base.DataSet.Tables[TableName];

        }
        /// <summary>
        /// Runs the same joined select as LoadData with no WHERE clause, so every row of the table
        /// is loaded, then adds the lookup tables through LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "Select MAIN.*,ORG.ORG_CODE,ORG.ORG_NAME_VN,PO.ORG_CODE as PO_ORG_CODE,PO.ORG_NAME_VN as PO_ORG_NAME_VN,DR.ORG_CODE as PO_DIRECT_CODE,DR.ORG_NAME_VN as PO_DIRECT_NAME_VN from " + TableName +
                    " MAIN LEFT JOIN PR_ORGANIZATION ORG ON MAIN.FR_ORG_KEY = ORG.PR_KEY LEFT JOIN PR_ORGANIZATION PO ON MAIN.PR_ORG_KEY = PO.PR_KEY LEFT JOIN PR_ORGANIZATION DR ON MAIN.PR_DIRECT_KEY = DR.PR_KEY ";
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (base.DataSet.Tables[TableName] != null)
            {
                base.DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, TableName);
            base.DataTable = base.DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Each lookup is loaded only if the data set has no table of that name yet, so repeated
        /// calls add nothing twice; with NoDanhmuc true nothing is loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf(Hr_Employee_Leave_Constant.TABLE_LEAVE_GROUP) < 0)
                {
                    DataTable leaveGroupTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Employee_Leave_Constant.TABLE_LEAVE_GROUP, Hr_Employee_Leave_Constant.LEAVE_GROUP_NO, Hr_Employee_Leave_Constant.LEAVE_GROUP_DESC);
                }

                if (base.DataSet.Tables.IndexOf(Hr_Tran_Budget_Type_Constant.TABLE_NAME) < 0)
                {
                    // The budget type lookup reuses Hr_Employee_Leave_Constant.LEAVE_GROUP_DESC as
                    // its description column name, as the job status lookup below also does.
                    DataTable budgetTypeTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Tran_Budget_Type_Constant.TABLE_NAME, Hr_Tran_Budget_Type_Constant.BUDGET_TYPE_ID, Hr_Employee_Leave_Constant.LEAVE_GROUP_DESC);
                }

                if (base.DataSet.Tables.IndexOf(Hr_Employee_Group_Constant.TABLE_EMPLOYEE_GROUP) < 0)
                {
                    // The filter keeps only rows with a non-null employee id in the employee group
                    // table; the version module lookup uses the same filter.
                    string sql = Hr_Employee_Constant.EMPLOYEE_ID + " is not NULL";
                    DataTable employeeGroupTable = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, Hr_Employee_Group_Constant.TABLE_EMPLOYEE_GROUP, Hr_Employee_Constant.EMPLOYEE_ID, Hr_Employee_Group_Constant.EMPLOYEE_ID, sql);
                }

                if (base.DataSet.Tables.IndexOf(Hr_Employee_Version_Module_Constant.TABLE_NAME) < 0)
                {
                    string sql = Hr_Employee_Constant.EMPLOYEE_ID + " is not NULL";
                    DataTable versionModuleTable = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, Hr_Employee_Version_Module_Constant.TABLE_NAME, Hr_Employee_Constant.EMPLOYEE_ID, Hr_Employee_Group_Constant.EMPLOYEE_ID, sql);
                }

                if (base.DataSet.Tables.IndexOf(Dm_Employee_Status_Constant.TABLE_NAME) < 0)
                {
                    // Filter text for the employee status lookup: JOB_TRAN_ID equals
                    // defaultJobTranId, DAY_START is on or before today, and EMP_STATUS_GROUP
                    // equals Dm_Employee_Status.DLV, all quoted into the string.
                    string[] arrStatus = new string[7];
                    arrStatus[0] = Hr_Employee_Travel_Constant.JOB_TRAN_ID + " = '";
                    arrStatus[1] = defaultJobTranId;
                    arrStatus[2] = "' AND " + Hr_Employee_Travel_Constant.DAY_START + " <= '";
                    arrStatus[3] = Functions.ParseDate(DateTime.Today);
                    arrStatus[4] = "' AND " + Dm_Employee_Status_Constant.EMP_STATUS_GROUP + " = '";
                    arrStatus[5] = Dm_Employee_Status.DLV;
                    arrStatus[6] = "'";
                    string sql = string.Concat(arrStatus);
                    DataTable employeeStatusTable = base.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, Dm_Employee_Status_Constant.TABLE_NAME, Hr_Employee_Constant.EMPLOYEE_ID, Hr_Employee_Group_Constant.EMPLOYEE_ID, sql);
                }
                if (base.DataSet.Tables.IndexOf(Dm_Employee_Emp_Status_Constant.TABLE_NAME) < 0)
                {
                    DataTable empStatusTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Dm_Employee_Emp_Status_Constant.TABLE_NAME, Hr_Employee_Constant.EMPLOYEE_ID, Hr_Employee_Group_Constant.EMPLOYEE_ID);
                }
                if (base.DataSet.Tables.IndexOf(Hr_Employee_Constant.TABLE_NAME_ORG_BUSINESS) < 0)
                {
                    // The business type and time travel type lookups are built in memory rather
                    // than queried, with localized descriptions for the current language.
                    base.DataSet.Tables.Add(Type_Business());
                }

                if (base.DataSet.Tables.IndexOf(Hr_Employee_Constant.TABLE_NAME_TIME_TRAVEL_TYPE) < 0)
                {
                    base.DataSet.Tables.Add(Time_Travel_Type());
                }
                if (base.DataSet.Tables.IndexOf(Job_Tran_Status_Constant.TABLE_NAME) < 0)
                {
                    DataTable jobTranStatusTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Job_Tran_Status_Constant.TABLE_NAME, Job_Tran_Status_Constant.REASON_ID, Hr_Employee_Leave_Constant.LEAVE_GROUP_DESC);
                }
                if (base.DataSet.Tables.IndexOf(Pr_Post_Constant.TABLE_NAME) < 0)
                {
                    DataTable postTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Pr_Post_Constant.TABLE_NAME, Hr_Employee_Constant.EMPLOYEE_ID, Hr_Employee_Group_Constant.EMPLOYEE_ID);
                }
                if (base.DataSet.Tables.IndexOf(Hr_Employee_Constant.TABLE_NAME) < 0)
                {
                    DataTable employeeTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Employee_Constant.TABLE_NAME, Hr_Employee_Constant.EMPLOYEE_ID, Hr_Employee_Group_Constant.EMPLOYEE_ID);
                }
            }
        }

        /// <summary>
        /// Starts from the base row, stamps draft status, the current user, today's dates and
        /// defaultJobTranId, then asks GetManager for the workflow step of that job and employee.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[Hr_Employee_Travel_Constant.JOB_TRAN_ID] = defaultJobTranId;
            row[Hr_Employee_Travel_Constant.EMPLOYEE_ID] = ((GARRERIAMain)base.GARRERIAMain).UserInfo.EmployeeId;
            row[Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID] = Job_Tran_Status.DRAFT;
            row[Hr_Employee_Travel_Constant.PR_STATUS] = Job_Tran_Status.DRAFT;
            row[Hr_Employee_Travel_Constant.CREATE_DATE] = DateTime.Today;
            row[Hr_Employee_Travel_Constant.APPROVED_DATE] = DateTime.Today;
            row[Hr_Employee_Travel_Constant.CREATE_USER] = ((GARRERIAMain)base.GARRERIAMain).UserInfo.UserID;

            // GetManager is called with an empty organization and null; it reads the job and
            // employee ids already written to the row, so those assignments must come first.
            DataSet dstp = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString(), row[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString(), string.Empty, null);
            // Only the first returned step row is used; with no rows the new row keeps the user's
            // employee id and the PR_KEY produced by base.AddNew.
            if (dstp.Tables[Dm_Employee_Step_Constant.TABLE_NAME].Rows.Count > 0)
            {
                DataRow rtp = dstp.Tables[Dm_Employee_Step_Constant.TABLE_NAME].Rows[0];
                row[Hr_Employee_Travel_Constant.EMPLOYEE_ID] = rtp[Hr_Employee_Travel_Constant.EMPLOYEE_ID];
                row[Hr_Employee_Travel_Constant.PR_KEY] = rtp[Hr_Employee_Travel_Constant.PR_KEY];
                row[Hr_Employee_Travel_Constant.POSITION_ID] = rtp[Hr_Employee_Travel_Constant.POSITION_ID];
                row[Hr_Employee_Travel_Constant.DIRECT_ID] = rtp[Hr_Employee_Travel_Constant.DIRECT_ID];
                row[Hr_Employee_Travel_Constant.ORG_ID] = rtp[Hr_Employee_Travel_Constant.ORG_ID];
                row[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_ID] = rtp[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_ID];
                row[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID] = rtp[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID];
                row[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_STEP_ID] = rtp[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_STEP_ID];
                // STATUS is cleared to DBNull when a step is found, whereas SetManager sets it to
                // DRAFT in the same case.
                row[Hr_Employee_Travel_Constant.STATUS] = DBNull.Value;
            }
            return row;
        }

        /// <summary>
        /// Adds no rules of its own; validation is whatever the base class performs.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        /// <summary>
        /// Returns early when Job_Tran_Config.IsSendEmail declines for this employee, job and
        /// direct id; otherwise queries candidate recipients, chooses To and Cc by TemplateId and
        /// is_new, renders the template and sends; any exception is logged, never rethrown.
        /// </summary>
        public void SendEmail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId, bool is_new)
        {
            string email_to = string.Empty;
            string email_cc = string.Empty;
            string email_title = string.Empty;
            string email_content = string.Empty;
            string msql = string.Empty;
            try
            {
                if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Row[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToGARRERIAStr(), Row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToGARRERIAStr(), Row[Hr_Employee_Travel_Constant.DIRECT_ID].ToGARRERIAStr()))
                {
                    return;
                }
                // When the employee is also the approver, the approver id is left out of the query
                // parameters, giving six ids instead of seven.
                if (Row[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString() == Row[Hr_Employee_Travel_Constant.APPROVED_USER].ToString())
                {
                    string[] arrParam = new string[11];
                    arrParam[0] = RowJob[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString();
                    arrParam[1] = Functions.CHARSPLIT;
                    arrParam[2] = RowJob[Job_Transaction_Constant.ORG_ID].ToString();
                    arrParam[3] = Functions.CHARSPLIT;
                    arrParam[4] = RowJob[Job_Transaction_Constant.JOB_TRAN_CONFIG_ID].ToString();
                    arrParam[5] = Functions.CHARSPLIT;
                    arrParam[6] = RowJob[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID].ToString();
                    arrParam[7] = Functions.CHARSPLIT;
                    arrParam[8] = RowJob[Job_Transaction_Constant.CREATE_USER].ToString();
                    arrParam[9] = Functions.CHARSPLIT;
                    arrParam[10] = Row[Hr_Employee_Travel_Constant.CHECK_USER].ToString();
                    // RptTraveEmail_sql is completed with Functions.PopulateString of the
                    // CHARSPLIT-joined ids, so all candidates come back in one result table.
                    msql = string.Concat(Hr_Employee_Travel_Constant.RptTraveEmail_sql, Functions.PopulateString(string.Concat(arrParam)));
                }
                else
                {
                    string[] arrParam = new string[13];
                    arrParam[0] = RowJob[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString();
                    arrParam[1] = Functions.CHARSPLIT;
                    arrParam[2] = RowJob[Job_Transaction_Constant.ORG_ID].ToString();
                    arrParam[3] = Functions.CHARSPLIT;
                    arrParam[4] = RowJob[Job_Transaction_Constant.JOB_TRAN_CONFIG_ID].ToString();
                    arrParam[5] = Functions.CHARSPLIT;
                    arrParam[6] = RowJob[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID].ToString();
                    arrParam[7] = Functions.CHARSPLIT;
                    arrParam[8] = RowJob[Job_Transaction_Constant.CREATE_USER].ToString();
                    arrParam[9] = Functions.CHARSPLIT;
                    arrParam[10] = Row[Hr_Employee_Travel_Constant.CHECK_USER].ToString();
                    arrParam[11] = Functions.CHARSPLIT;
                    arrParam[12] = Row[Hr_Employee_Travel_Constant.APPROVED_USER].ToString();
                    msql = string.Concat(Hr_Employee_Travel_Constant.RptTraveEmail_sql, Functions.PopulateString(string.Concat(arrParam)));
                }

                // Rows are matched below on EMPLOYEE_ID or CODE, and the value put into To or Cc
                // is always read from the column named by RptOvertimes_Constant.EMPLOYEE_ID.
                DataTable dt = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(msql), Dm_Employee_Emp_Status_Constant.TABLE_NAME);
                // Each Select picks rows by a different id: dtmn the employee, dtsp the config id,
                // dtrm the station step, crm_in the creator, dts the organization and rm_in the
                // approver.
                DataRow[] dtmn = dt.Select(string.Concat(Hr_Employee_Constant.EMPLOYEE_ID + "='", Row[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString(), "'"));
                DataRow[] dtsp = dt.Select(string.Concat(Hr_Employee_Constant.EMPLOYEE_ID + "='", Row[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_ID].ToString(), "'"));
                DataRow[] dtrm = dt.Select(string.Concat(Hr_Employee_Constant.EMPLOYEE_ID + "='", Row[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID].ToString(), "'"));
                DataRow[] crm_in = dt.Select(string.Concat(Hr_Employee_Constant.EMPLOYEE_ID + " = ", Functions.PopulateString(RowJob[Job_Transaction_Constant.CREATE_USER].ToString())));
                DataRow[] dts = dt.Select(string.Concat(Hr_Employee_Travel_Constant.CODE + "='", RowJob[Job_Transaction_Constant.ORG_ID].ToString(), "'"));
                DataRow[] rm_in = dt.Select(string.Concat(Hr_Employee_Travel_Constant.CODE + "='", Row[Hr_Employee_Travel_Constant.APPROVED_USER].ToString(), "'"));
                // When related mail is configured, every distinct non-empty value in the address
                // column goes to To and all template-specific branches are skipped.
                if (Job_Tran_Config.IsSendMailRelated(GarreriaMain, Row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToGARRERIAStr(), Row[Hr_Employee_Travel_Constant.DIRECT_ID].ToGARRERIAStr()))
                {
                    email_to = string.Join(Functions.CHARSPLIT, dt.AsEnumerable().Select(s_bs => s_bs.Field<string>(RptOvertimes_Constant.EMPLOYEE_ID)).Where(w => !string.IsNullOrEmpty(w)).ToArray().Distinct());
                }
                else
                {

                    // Add-and-send: a multipleOrg task goes to the creator rows, a new record goes
                    // to everyone, otherwise to the config row plus the station step row unless
                    // the step is final.
                    if (TemplateId == Hr_Employee_Travel_Constant.rptTravel_ADD_SEND)
                    {
                        if (Row[Hr_Employee_Interview_Plan_Constant.TASK_NAME].ToString() == multipleOrg)
                        {
                            for (int i = 0; i < crm_in.Length; i++)
                            {
                                email_to = email_to + (string.IsNullOrEmpty(email_to) ? crm_in[i][RptOvertimes_Constant.EMPLOYEE_ID].ToString() : Functions.CHARSPLIT + crm_in[i][RptOvertimes_Constant.EMPLOYEE_ID].ToString());
                            }
                        }
                        else if (is_new)
                        {
                            email_to = string.Join(Functions.CHARSPLIT, dt.AsEnumerable().Select(s_bs => s_bs.Field<string>(RptOvertimes_Constant.EMPLOYEE_ID)).Where(w => !string.IsNullOrEmpty(w)).ToArray().Distinct());
                        }
                        else
                        {
                            // dtsp[0] is read without a length check; if no row matches, the
                            // resulting exception reaches the outer catch, which logs it and sends
                            // nothing.
                            email_to = string.IsNullOrEmpty(email_to) ? dtsp[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString() : email_to + Functions.CHARSPLIT + dtsp[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString();
                            if (!Job_Tran_Config.IsFinal(GarreriaMain, Row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToGARRERIAStr(), Row[Hr_Employee_Travel_Constant.DIRECT_ID].ToGARRERIAStr()))
                            {
                                if (dtrm.Length != 0)
                                {
                                    email_to = email_to + (string.IsNullOrEmpty(email_to) ? dtrm[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString() : Functions.CHARSPLIT + dtrm[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString());
                                }
                            }

                        }
                    }

                    // Approve-and-send: a new record goes to every candidate, otherwise to the
                    // first organization row; AutoApproval always takes the is_new path.
                    if (TemplateId == Hr_Employee_Travel_Constant.rptTravel_Approve_Send)
                    {
                        if (is_new)
                        {
                            email_to = string.Join(Functions.CHARSPLIT, dt.AsEnumerable().Select(s_bs => s_bs.Field<string>(RptOvertimes_Constant.EMPLOYEE_ID)).Where(w => !string.IsNullOrEmpty(w)).ToArray().Distinct());
                        }
                        else
                        {
                            email_to = string.IsNullOrEmpty(email_to) ? dts[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString() : email_to + Functions.CHARSPLIT + dts[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString();
                        }
                    }
                    // Reject mail goes only to the station step row, again read without a length
                    // check.
                    if (TemplateId == Hr_Employee_Travel_Constant.rptTravel_APPROVE_REJECT)
                    {
                        email_to = string.IsNullOrEmpty(email_to) ? dtrm[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString() : email_to + Functions.CHARSPLIT + dtrm[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString();
                    }
                    // Add-approve and delete-approve: To gets the employee's row when present; Cc
                    // gets each other candidate whose id appears in Row's VALUE list, split on the
                    // first character of CHARSPLIT.
                    if (TemplateId == Hr_Employee_Travel_Constant.rptTravel_ADD_APPROVE || TemplateId == Hr_Employee_Travel_Constant.rptTravel_DELETE_APPROVE)
                    {
                        if (dtmn.Length > 0)
                        {
                            email_to = string.IsNullOrEmpty(email_to) ? dtmn[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString() : email_to + Functions.CHARSPLIT + dtmn[0][RptOvertimes_Constant.EMPLOYEE_ID].ToString();
                        }
                        foreach (DataRow rw in dt.Rows)
                        {
                            if (rw[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString() != Row[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString())
                            {
                                string[] lst = Row[Hr_Employee_Travel_Constant.VALUE].ToString().Split(Functions.CHARSPLIT[0]);
                                if (Array.IndexOf(lst, rw[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString()) != -1)
                                {
                                    email_cc = email_cc + (string.IsNullOrEmpty(email_cc) ? rw[RptOvertimes_Constant.EMPLOYEE_ID].ToString() : Functions.CHARSPLIT + rw[RptOvertimes_Constant.EMPLOYEE_ID].ToString());
                                }
                            }
                        }

                        // Duplicates are removed from both lists; an empty list splits into one
                        // empty entry and so remains empty after the join.
                        var lst_to = email_to.Split(Functions.CHARSPLIT[0]);
                        var lst_cc = email_cc.Split(Functions.CHARSPLIT[0]);
                        email_to = string.Join(Functions.CHARSPLIT, lst_to.ToList().Distinct().ToArray().Where(w => w != null));
                        email_cc = string.Join(Functions.CHARSPLIT, lst_cc.ToList().Distinct().ToArray().Where(w => w != null));
                    }
                }
                // The template is built from the record's FR_KEY and the job row; title and body
                // are both bound against the template's own data set.
                TemplateHtm sHtml = new Rpt_Email_Hr_Employee_Travel_Bussiness(GarreriaMain, Row[Hr_Employee_Travel_Constant.FR_KEY].ToString(), RowJob);
                sHtml.GetHtml(string.Empty, TemplateId);
                email_title = sHtml.bindTitle(sHtml.mDataSet, sHtml.mtitle);
                email_content = sHtml.bindSource(sHtml.mDataSet, sHtml.mContent);
                Sys_SendMail CMB_Send_Email = new Sys_SendMail(GarreriaMain, email_to, email_title, email_content);
                CMB_Send_Email.list_to = email_to;

                // Configured Cc addresses for this job, direct id and status are merged into any
                // Cc chosen above and deduplicated again.
                string email_cc_staff = Job_Tran_Config.GetListEmailCC(GarreriaMain, Row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString(), Row[Hr_Employee_Travel_Constant.DIRECT_ID].ToString(), Row[Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID].ToString());

                if (!string.IsNullOrEmpty(email_cc_staff))
                {
                    email_cc = string.IsNullOrEmpty(email_cc) ? email_cc_staff : email_cc + Functions.CHARSPLIT + email_cc_staff;

                    var lst_cc = email_cc.Split(Functions.CHARSPLIT[0]);
                    email_cc = string.Join(Functions.CHARSPLIT, lst_cc.Where(w => w != null).Distinct().ToList());
                }

                CMB_Send_Email.list_cc = email_cc;
                // A false result from Send_Mail is logged with the recipients and title; the
                // caller is not told.
                if (!CMB_Send_Email.Send_Mail())
                {
                    Error_Log.Logging(GarreriaMain, Hr_Employee_Travel_Constant.CLASS_NAME, Row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString(), "Error Email To " + email_to + " Email Cc:" + email_cc + " Content: " + email_title + " Email Tile : ");
                }
            }
            catch (Exception ex)
            {
                // Every failure, including empty lookups and template errors, ends here and is
                // only logged, so callers such as AutoApproval continue their loop.
                Error_Log.Logging(GarreriaMain, Hr_Employee_Travel_Constant.CLASS_NAME, Row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString(), "Error Email To " + email_to + " Email Cc:" + email_cc + " Content: " + email_title + " Exception_Message" + ex.Message);
            }
        }
        /// <summary>
        /// Replaces the data set with a new one, discarding any lookup tables loaded earlier, then
        /// selects with SELECT_FCM and, when PrKeys is set, a quoted key clause.
        /// </summary>
        public void LoadDataFCM()
        {
            base.DataSet = new DataSet();
            string sql = Hr_Employee_Travel_Constant.SELECT_FCM;

            if (!string.IsNullOrEmpty(PrKeys))
            {
                // Single quotes in PrKeys are doubled before the key is wrapped in quotes, so a
                // key ab'c is sent as ab''c.
                sql = string.Concat(sql, Hr_Employee_Travel_Constant.MAIN_PR_KEY, PrKeys.Replace("'", "''"), "'");
            }
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (base.DataSet.Tables[TableName] != null)
            {
                base.DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, TableName);
            base.DataTable = base.DataSet.Tables[TableName];
        }
        /// <summary>
        /// Two-row lookup keyed by multipleOrg and singleOrg; the key and text columns reuse the
        /// EMPLOYEE_ID and EMPLOYEE_NAME names, and the primary key would reject a duplicate key.
        /// </summary>
        public DataTable Type_Business()
        {
            DataTable dt = new DataTable(Hr_Employee_Constant.TABLE_NAME_ORG_BUSINESS);
            DataColumn NO = dt.Columns.Add(Hr_Employee_Constant.EMPLOYEE_ID);
            DataColumn DESCR = dt.Columns.Add(Hr_Employee_Constant.EMPLOYEE_NAME);

            DataRowCollection row = dt.Rows;
            row.Add(multipleOrg, ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("EMPLOYEE_UNDERSTAND_MULTIPLE_ORG", ((GARRERIAMain)GARRERIAMain).CurrentLanguage));
            row.Add(singleOrg, ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("EMPLOYEE_UNDERSTAND_SINGLE_ORG", ((GARRERIAMain)GARRERIAMain).CurrentLanguage));
            dt.PrimaryKey = new DataColumn[] { dt.Columns[Hr_Employee_Constant.EMPLOYEE_ID] };
            return dt;
        }
        /// <summary>
        /// Built the same way as Type_Business, keyed by fixedTime and flexibleTime with localized
        /// descriptions for the current language.
        /// </summary>
        public DataTable Time_Travel_Type()
        {
            DataTable dt = new DataTable(Hr_Employee_Constant.TABLE_NAME_TIME_TRAVEL_TYPE);
            DataColumn NO = dt.Columns.Add(Hr_Employee_Constant.EMPLOYEE_ID);
            DataColumn DESCR = dt.Columns.Add(Hr_Employee_Constant.EMPLOYEE_NAME);
            DataRowCollection row = dt.Rows;
            row.Add(fixedTime, ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("EMPLOYEE_TIME_TYPE_FIXED", ((GARRERIAMain)GARRERIAMain).CurrentLanguage));
            row.Add(flexibleTime, ((GARRERIAMain)GARRERIAMain).ResourceManager.GetLocalizedText("EMPLOYEE_TIME_TYPE_FLEXIABLE", ((GARRERIAMain)GARRERIAMain).CurrentLanguage));
            dt.PrimaryKey = new DataColumn[] { dt.Columns[Hr_Employee_Constant.EMPLOYEE_ID] };
            return dt;
        }
        #region function
        /// <summary>
        /// Counts matching records for the row's employee and day: those in the loaded DataTable
        /// that fit T2DX_SQL, plus a database count that excludes every key already counted and the
        /// row's own FR_KEY.
        /// </summary>
        public int CountDx(DataRow row)
        {
            int dx = 0;
            DateTime dayday = Convert.ToDateTime(row[Hr_Employee_Interview_Plan_Constant.DAY_START]);
            // Both bounds are derived from the row's DAY_START through the Functions helpers and
            // are used as yyyymmdd-style text in the filter and the query.
            DateTime date = Functions.ParseStartDateFullTime(dayday).Date;
            DateTime date2 = Functions.ParseEndDateFullTime(dayday).Date;
            List<string> fr_key = new List<string>();
            fr_key.Add(row[Hr_Employee_Travel_Constant.FR_KEY].ToString());
            DataRow[] dtNghiPhep = base.DataTable.Select(string.Format(Hr_Employee_Travel_Constant.T2DX_SQL, row[Hr_Employee_Travel_Constant.FR_KEY], row[Hr_Employee_Travel_Constant.EMPLOYEE_ID],
                Hr_Employee_Leave_Status.Leave_Type.Dx, Functions.ParseDateSQLSERVER(date), Functions.ParseDateSQLSERVER(date2)));
            if (dtNghiPhep.Length > 0)
            {
                // Each in-memory match is counted here, and its FR_KEY is collected so the
                // database count below cannot count the same record again.
                dx = dtNghiPhep.Length;
                foreach (DataRow dr in dtNghiPhep)
                {
                    fr_key.Add(dr[Hr_Employee_Travel_Constant.FR_KEY].ToString());
                }
            }
            string prkey = string.Join(Functions.CHARSPLIT, fr_key);
            string[] sql = new string[11];

            // The query keeps records of the same employee and leave type whose start and end fall
            // inside the bounds; employee and type are bound parameters, keys and dates are text.
            sql[0] = Hr_Employee_Travel_Constant.ParseStatusDx;
            sql[1] = ((GARRERIAMain)GARRERIAMain).BuildParameterName(Hr_Employee_Leave_Constant.EMPLOYEE_ID);
            sql[2] = " AND " + Hr_Employee_Leave_Constant.LEAVE_TYPE + " = ";
            sql[3] = ((GARRERIAMain)GARRERIAMain).BuildParameterName(Hr_Employee_Leave_Constant.LEAVE_TYPE);
            sql[4] = " AND PR_KEY NOT IN (";
            sql[5] = Functions.PopulateString(prkey);
            sql[6] = ") AND CONVERT(VARCHAR(10)," + Hr_Employee_Leave_Constant.DAY_START + ",112) >='";
            sql[7] = Functions.ParseDateSQLSERVER(date);
            sql[8] = "' AND CONVERT(VARCHAR(10)," + Hr_Employee_Leave_Constant.DAY_END + ",112) <='";
            sql[9] = Functions.ParseDateSQLSERVER(date2);
            sql[10] = "'";

            string ParseStatusDx1 = string.Concat(sql);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(ParseStatusDx1);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Leave_Constant.EMPLOYEE_ID, DbType.String, row[Hr_Employee_Leave_Constant.EMPLOYEE_ID]);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Leave_Constant.LEAVE_TYPE, DbType.String, Hr_Employee_Leave_Status.Leave_Type.Dx);
            // A null scalar adds nothing; for example, two in-memory matches plus a scalar of 1
            // gives 3.
            Object ob = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (ob != null)
            {
                dx += Convert.ToInt32(ob);
            }
            return dx;
        }
        /// <summary>
        /// Requires DAY_START plus the configured number of days to be no earlier than the server's
        /// current time, then, when the limit is positive, rejects the row if CountDx exceeds it
        /// and otherwise marks its LEAVE_TYPE.
        /// </summary>
        public void Check_Unexpected(DataRow row)
        {
            DateTime today = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(base.GARRERIAMain);
            DateTime datestart = Convert.ToDateTime(row[Hr_Employee_Interview_Plan_Constant.DAY_START]);
            TimeSpan dateday = today - datestart;
            // Default of 5 days, kept when the system variable is missing or does not convert,
            // because the empty catch swallows the failure.
            int ngay_yeu_cau = 5;
            try
            {
                ngay_yeu_cau = Convert.ToInt32(((GARRERIAMain)base.GARRERIAMain).SystemVars.GetSystemVar(Key_Configuration.REQUEST_BY_DAY));
            }
            catch
            {
            }
            // Default limit of 3, kept on the same failures; a value of 0 or less skips the count
            // check and leaves LEAVE_TYPE unchanged.
            int sodx = 3;
            try
            {
                sodx = Convert.ToInt32(((GARRERIAMain)base.GARRERIAMain).SystemVars.GetSystemVar(Key_Configuration.MAXIMUM_NUMBER_DX));
            }
            catch
            {
            }
            // With 5 days allowed, a start 3 days ago passes because start plus 5 is still ahead
            // of now; a start 6 days ago fails and the localized exception is thrown.
            if (datestart.AddDays(ngay_yeu_cau) >= today)
            {
                {
                    if (sodx > 0)
                    {
                        // With a limit of 3, a count of 4 throws and a count of 3 passes.
                        if (CountDx(row) > sodx)
                        {
                            throw new GARRERIAException(Hr_Employee_Leave_Status.Leave_Type.UnexpectedOverMax, "Unexpected_Over_Number_Allow");
                        }
                        row[Hr_Employee_Leave_Constant.LEAVE_TYPE] = Hr_Employee_Leave_Status.Leave_Type.Dx;
                    }
                }
            }
            else
            {
                throw new Exception(((GARRERIAMain)base.GARRERIAMain).ResourceManager.GetLocalizedText("DAYSTART_MUST_GREATER_THAN_TODAY", ((GARRERIAMain)GARRERIAMain).CurrentLanguage));
            }
        }
        /// <summary>
        /// Resets STATUS, applies any supplied job, employee and status overrides, then copies step
        /// data from GetManager; job and employee are written first because GetManager reads them
        /// from the row.
        /// </summary>
        public void SetManager(DataRow row, string pr_org_Concurrently = "", string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            row[Hr_Employee_Travel_Constant.STATUS] = Hr_Employee_Transfer_Constant.POSITION_DEFAULT;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[Hr_Employee_Travel_Constant.JOB_TRAN_ID] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row[Hr_Employee_Travel_Constant.EMPLOYEE_ID] = employee_id;
            }
            // Status becomes CHECK unless status_id is given, in which case that value replaces
            // it.
            row[Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID] = Job_Tran_Status.CHECK;
            if (!string.IsNullOrEmpty(status_id))
            {
                row[Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID] = status_id;
            }
            DataSet dstp = Job_Tran_Config_Employee_Step.GetManager(base.GARRERIAMain, row[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString(), row[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString(), pr_org_Concurrently, null);

            // With no step row, STATUS keeps POSITION_DEFAULT; when a row is found, POSITION_ID is
            // not copied, unlike AddNew, and STATUS becomes DRAFT.
            if (dstp.Tables[Dm_Employee_Step_Constant.TABLE_NAME].Rows.Count > 0)
            {
                DataRow rtp = dstp.Tables[Dm_Employee_Step_Constant.TABLE_NAME].Rows[0];
                row[Hr_Employee_Travel_Constant.EMPLOYEE_ID] = rtp[Hr_Employee_Travel_Constant.EMPLOYEE_ID];
                row[Hr_Employee_Travel_Constant.PR_KEY] = rtp[Hr_Employee_Travel_Constant.PR_KEY];
                row[Hr_Employee_Travel_Constant.DIRECT_ID] = rtp[Hr_Employee_Travel_Constant.DIRECT_ID];
                row[Hr_Employee_Travel_Constant.ORG_ID] = rtp[Hr_Employee_Travel_Constant.ORG_ID];
                row[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_ID] = rtp[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_ID];
                row[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID] = rtp[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID];
                row[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_STEP_ID] = rtp[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_STEP_ID];
                row[Hr_Employee_Travel_Constant.STATUS] = Job_Tran_Status.DRAFT;
            }
        }
        #endregion

        /// <summary>
        /// Opens a connection and transaction, loads today's CHECK records for all users, marks
        /// each approved, creates its job transaction and sends approval mail, then saves both
        /// tables in the same transaction and commits.
        /// </summary>
        public void AutoApproval()
        {
            DbTransaction tran = null;
            // Created with isempty true so nothing loads until the filters below are set; UserType
            // stays empty, so LoadData takes the unrestricted branch.
            Hr_Employee_Travel_Bussiness employeeTravel = new Hr_Employee_Travel_Bussiness(base.GARRERIAMain, true);
            Hr_Employee_Travel_Bussiness_Detail bd = new Hr_Employee_Travel_Bussiness_Detail(base.GARRERIAMain, true);
            Job_Transaction jobTransaction = new Job_Transaction(base.GARRERIAMain);
            using (DbConnection dbConnection = GARRERIAMain.DbMain.CreateConnection())
            {
                dbConnection.Open();
                tran = dbConnection.BeginTransaction();
                try
                {
                    // A window of today to today keeps records whose start or end date falls on
                    // today.
                    employeeTravel.Day_Start = DateTime.Today;
                    employeeTravel.Day_End = DateTime.Today;
                    employeeTravel.Job_Tran_Status_Id = Job_Tran_Status.CHECK;
                    employeeTravel.LoadData();
                    foreach (DataRow employeeTravelRow in employeeTravel.DataTable.Rows)
                    {
                        bd.fr_key = employeeTravelRow[Hr_Employee_Travel_Constant.FR_KEY].ToString();
                        // Loads the detail records for this row's FR_KEY into bd before the row is
                        // changed.
                        bd.LoadData();
                        // Status is set to APPROVED before the workflow lookup, so the WF_SQL
                        // filter below is formatted with APPROVED.
                        employeeTravelRow[Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID] = Job_Tran_Status.APPROVED;
                        employeeTravelRow[Hr_Employee_Travel_Constant.STATUS] = Job_Tran_Status.APPROVED;                       
                        employeeTravelRow[Hr_Employee_Travel_Constant.APPROVED_DATE] = DateTime.Now;
                        string aboutTravel = string.Empty;
                        aboutTravel = string.Format("for the report to {0} from {1} to {2}",
                        employeeTravelRow[Hr_Employee_Travel_Constant.EMPLOYEE_ID],
                        employeeTravelRow[Hr_Employee_Travel_Constant.JOB_TRAN_STATION_STEP_ID],
                        employeeTravelRow[Hr_Employee_Travel_Constant.JOB_TRAN_CONFIG_ID]);
                        // SycnApproved adds a job transaction row built from the travel row, with
                        // a description naming the employee, station step and config id.
                        DataRow newRow = jobTransaction.SycnApproved(employeeTravelRow, (Convert.ToString(Hr_Employee_Travel_Constant.FORM_ID)), aboutTravel, "");
                        newRow[Job_Transaction_Constant.TYPE] = typeMain;
                        // Rows are sorted by ORDER_COLUMN, and only the first is passed to
                        // SendEmail as the job row; when none match, no mail is sent for this
                        // record.
                        DataRow[] dtjob = jobTransaction.DataTable.Select(string.Format(Hr_Employee_Travel_Constant.WF_SQL, employeeTravelRow[Hr_Employee_Travel_Constant.FR_KEY].ToString(), employeeTravelRow[Hr_Employee_Travel_Constant.JOB_TRAN_STATUS_ID]), Job_Tran_Status_Constant.ORDER_COLUMN);
                        if (dtjob.Length != 0)
                        {
                            string crsq = string.Empty;
                            try
                            {
                                // Failures of the localized lookup are swallowed, leaving crsq
                                // empty.
                                crsq = base.GARRERIAMain.ResourceManager.GetLocalizedText(string.Concat(Hr_Employee_Travel_Constant.JOB_TRAN_RESOURCE, employeeTravelRow[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString()), employeeTravelRow[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString());
                            }
                            catch (Exception)
                            {
                            }
                            string employeeId = string.Empty;
                            // Each Columns.Contains guard leaves the value empty when the loaded
                            // table lacks that column.
                            if (employeeTravelRow.Table.Columns.Contains(Hr_Employee_Travel_Constant.EMPLOYEE_ID))
                            {
                                employeeId = employeeTravelRow[Hr_Employee_Travel_Constant.EMPLOYEE_ID].ToString();
                            }
                            string jobTranId = string.Empty;
                            if (employeeTravelRow.Table.Columns.Contains(Hr_Employee_Travel_Constant.JOB_TRAN_ID))
                            {
                                jobTranId = employeeTravelRow[Hr_Employee_Travel_Constant.JOB_TRAN_ID].ToString();
                            }
                            string directId = string.Empty;
                            if (employeeTravelRow.Table.Columns.Contains(Hr_Employee_Travel_Constant.DIRECT_ID))
                            {
                                directId = employeeTravelRow[Hr_Employee_Travel_Constant.DIRECT_ID].ToString();
                            }
                            string pr_org_relation = string.Empty;
                            if (employeeTravelRow.Table.Columns.Contains(Hr_Employee_Travel_Constant.PR_ORG))
                            {
                                pr_org_relation = employeeTravelRow[Hr_Employee_Travel_Constant.PR_ORG].ToString();
                            }
                            Job_item job_item = new Job_item();
                            try
                            {
                                // A failure in GetChecker is swallowed, leaving the default
                                // Job_item.
                                job_item = Job_Tran_Config.GetChecker(base.GARRERIAMain, employeeId, jobTranId, directId, pr_org_relation);
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                // is_new true sends approval mail to every candidate; SendEmail
                                // catches its own errors, and this catch logs anything that still
                                // escapes.
                                employeeTravel.SendEmail(base.GARRERIAMain, dtjob[0], employeeTravelRow, Hr_Employee_Travel_Constant.rptTravel_Approve_Send, is_new: true);
                            }
                            catch (Exception m_)
                            {
                                Error_Log.Logging(base.GARRERIAMain, Hr_Employee_Interview_Plan_Constant.CLASS_NAME, Hr_Employee_Travel_Constant.rptTravel_Approve_Send, m_.Message);
                            }
                        }
                    }

                    // Travel rows are saved before job transaction rows, both inside the same
                    // transaction, so either both tables change or neither does.
                    employeeTravel.UpdateData(tran);
                    jobTransaction.UpdateData(tran);
                    if (tran != null)
                    {
                        tran.Commit();
                        // Reloads after the commit so DataTable reflects the saved state; with the
                        // same filters the approved rows no longer match CHECK.
                        employeeTravel.LoadData();
                    }
                }
                catch (GARRERIAException)
                {
                    // Both catch blocks roll back and swallow the exception, so on any failure
                    // nothing is saved and the caller receives no error.
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                }
                catch (Exception)
                {
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                }
            }
        }
    }
}
