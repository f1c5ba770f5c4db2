/*
 * Manages leave registration rows for the hr_employee_status_off table on top of ObjectBase. It
 * declares the column types, loads lookup tables into the shared DataSet, creates new rows filled
 * in from the workflow step configuration, and loads filtered lists using SQL text built from key
 * names, parameter names and status constants. New rows come from AddNew or AddNew2. AddNew2 calls
 * SetManager unless is_Approved is set, and SetManager copies organization, address and work
 * fields from the first step row returned by Job_Tran_Config_Employee_Step.GetManager.
 * LoadDataByStep and LoadDataByImport read the public fields PrKeys, Status, isManager,
 * Start_Date, End_Date and pr_org, so callers set these first; both methods replace the contents
 * of DataTable with the result.
 */
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TempHtml;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// // ĐĂNG KÝ NGHỈ
    /// </summary>
    public class Hr_Employee_Status_Off : ObjectBase
    {
        #region Varables Declaration

        /// <summary>
        /// When true, LoadDataByStep adds the status and date-range parts to its query in place of
        /// the employee filter, but only while PrKeys is empty. LoadDataByImport adds its
        /// date-range part whenever this is true.
        /// </summary>
        public bool isManager = false;
        public bool isImport = false;
        public bool is_Register = false;
        /// <summary>
        /// When true, AddNew2 returns the row as built and skips the SetManager step lookup.
        /// </summary>
        public bool is_Approved = false;
        /// <summary>
        /// Job transaction key. When it is not empty, PrKeysCondition adds the JOB_TRAN_ID part,
        /// and LoadDataByStep skips its manager, employee and status clauses; the value is bound as
        /// the JOB_TRAN_ID parameter.
        /// </summary>
        public string PrKeys = string.Empty;
        /// <summary>
        /// Both dates default to today, so a range that is never set covers one day. They are bound
        /// as the START_DATE and END_DATE parameters in both load methods.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;
        /// <summary>
        /// An empty value means no status clause is added. Any value is still bound as the
        /// Decimal-typed STATUS parameter in both load methods.
        /// </summary>
        public string Status = string.Empty;
        /// <summary>
        /// When it is not empty, LoadDataByImport appends an organization clause and binds this
        /// value as the String-typed PR_ORGANIZATION_ID parameter.
        /// </summary>
        public string pr_org = string.Empty;

        #endregion Varables Declaration

        public DataTable Config_Column;

        #region Function Declaration

        /// <summary>
        /// When isEmpty is true, LoadData is skipped and no rows are loaded, but LoadFields runs in
        /// both cases so the field list always exists. NoDanhmuc goes to the base class and later
        /// decides whether LoadOtherDm does any work.
        /// </summary>
        public Hr_Employee_Status_Off(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "hr_employee_status_off", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Builds a new field list on each call, pairing each column key with its DbType and
        /// passing false as the last argument every time. Ids are Decimal, flags are Int32, and
        /// MONTH_OFF and YEAR_OFF are stored as String.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.EMPLOYEE_STATUS_OFF_NO, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.STATUS_OFF_ID, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.START_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.END_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.REQUIRED_RECIPE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.SYSTEM_OFF, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.MONTH_OFF, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.YEAR_OFF, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.IS_PAID, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.PHONE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.ADDRESS_LEAVE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.DESCRIPTION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.ARR_FILE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.IS_DELETED, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.STATUS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.APPROVED_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.APPROVED_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.EMPLOYEE_WORK, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.REMARK, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.ADDRESS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.OUT_ORG, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.IN_ORG, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.APPLY_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.REPLACE_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.REG_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.REMARK_GROUP, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Employee_Status_Off_Key.WORK_LOCATION, DbType.String, false));
            // FULL_NAME is not among the declared fields; it is only named here as the excluded
            // field.
            ExcludedFieldList = Hr_Employee_Status_Off_Key.FULL_NAME;
        }

        /// <summary>
        /// Adds lookup tables only when NoDanhmuc is false. Each table is loaded only if the
        /// DataSet has no table of that name yet, so repeated calls do not load it twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(An_Employee.TABLE_NAME) < 0)
                {
                    // The employee, status-off, general code and general name tables all receive
                    // the EMPLOYEE_ID key pair. Only the organization table receives the
                    // organization id pair.
                    var dr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, An_Employee.TABLE_NAME, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, An_Employee.EMPLOYEE_ID);
                }
                if (DataSet.Tables.IndexOf(Hr_Status_Off.TABLE_NAME) < 0)
                {
                    var fr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Status_Off.TABLE_NAME, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, An_Employee.EMPLOYEE_ID);
                }
                if (DataSet.Tables.IndexOf(Ad_Generalcode.TABLE_NAME) < 0)
                {
                    var gc = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Ad_Generalcode.TABLE_NAME, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, An_Employee.EMPLOYEE_ID);
                }
                if (DataSet.Tables.IndexOf(Ad_Generalname.TABLE_NAME) < 0)
                {
                    var gn = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Ad_Generalname.TABLE_NAME, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, An_Employee.EMPLOYEE_ID);
                }
                if (DataSet.Tables.IndexOf(Ad_Organization.TABLE_NAME) < 0)
                {
                    var gy = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Ad_Organization.TABLE_NAME, Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID, Ad_Organization.ORGANIZATION_ID);
                }
                if (DataSet.Tables.IndexOf(View_all_employee.TABLE_NAME) < 0)
                {
                    // Only slots 1 and 3 hold content, the organization filter and the parent
                    // organization filter. The empty slots add nothing, so the command text is
                    // these two filters joined directly.
                    string[] arFilter = new string[5];
                    arFilter[0] = "";
                    arFilter[1] = GetOrganizationFilter();
                    arFilter[2] = "";
                    arFilter[3] = GetPrOrganizationFilter();
                    arFilter[4] = "";
                    string ia = string.Concat(arFilter);
                    DataTable hd = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, View_all_employee.TABLE_NAME, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID, ia);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 0 > 1 is never true, so the query returns the column schema with no
            // rows.
            string strSQL = @"select * from hr_employee_status_off where 0 > 1";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // Clearing first stops rows from an earlier load from staying in the table after
            // LoadDataSet fills it again.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            this.DataTable = DataSet.Tables[TableName];

            // Lookups load after DataTable points at the refreshed table.
            LoadOtherDm();
        }

        /// <summary>
        /// Creates a row for the logged-in user on job Jobs with status DRAFT and REMARK_GROUP 0.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow aNewRow = base.AddNew();
            // The step lookup uses the current user's employee id and the EMPLOPMENT_NEWS_FEED
            // constant as its last argument.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain
                                                     , Jobs
                                                     , GARRERIAMain.UserInfo.EmployeeId
                                                     , ""
                                                     , null
                                                     , Job_Tran_Config_Employee_Step.EMPLOPMENT_NEWS_FEED);
            aNewRow[Hr_Employee_Status_Off_Key.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            aNewRow[Hr_Employee_Status_Off_Key.PR_EMPLOYEE_ID] = Jobs;
            aNewRow[Hr_Employee_Status_Off_Key.REMARK_GROUP] = 0;
            aNewRow[Hr_Employee_Status_Off_Key.STATUS] = Job_Tran_Status.DRAFT;
            // The organization, work and address values are copied only when the returned set has
            // the step table and that table has at least one row; only its first row is used.
            // Otherwise these columns keep whatever base.AddNew gave them.
            if (ds.Tables.Contains(Job_Tran_Config_Employee_Step.TABLE_NAME))
            {
                if (ds.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows.Count > 0)
                {
                    aNewRow[Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID] = ds.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows[0][Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID];
                    aNewRow[Hr_Employee_Status_Off_Key.PR_EMPLOYEE_WORK] = ds.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows[0][Hr_Employee_Status_Off_Key.PR_EMPLOYEE_WORK];
                    aNewRow[Hr_Employee_Status_Off_Key.PR_ADDRESS] = ds.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows[0][Hr_Employee_Status_Off_Key.PR_ADDRESS];
                }
            }
            return aNewRow;
        }

        /// <summary>
        /// Same as AddNew, but for the employee emID. It does not look up the news-feed step; it
        /// relies on SetManager for the step fields.
        /// </summary>
        public DataRow AddNew2(string emID)
        {
            DataRow aNewRow = base.AddNew();
            aNewRow[Hr_Employee_Status_Off_Key.EMPLOYEE_ID] = emID;
            aNewRow[Hr_Employee_Status_Off_Key.PR_EMPLOYEE_ID] = Jobs;
            aNewRow[Hr_Employee_Status_Off_Key.REMARK_GROUP] = 0;
            // Only an empty status becomes DRAFT, so a status already set on the new row is kept.
            if (aNewRow[Hr_Employee_Status_Off_Key.STATUS].ToString().IsEqual(string.Empty))
            {
                aNewRow[Hr_Employee_Status_Off_Key.STATUS] = Job_Tran_Status.DRAFT;
            }
            // SetManager is called with empty strings, so the job and employee ids written above
            // stay, and only the status and step fields change. A DRAFT status stays DRAFT there.
            if (!is_Approved)
            {
                SetManager(aNewRow, "", "", "");
            }
            return aNewRow;
        }

        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            row[Hr_Employee_Status_Off_Key.REMARK_GROUP] = 0;
            if (!string.IsNullOrEmpty(job_tran_id))
                row[Hr_Employee_Status_Off_Key.PR_EMPLOYEE_ID] = job_tran_id;
            if (!string.IsNullOrEmpty(employee_id))
                row[Hr_Employee_Status_Off_Key.EMPLOYEE_ID] = employee_id;
            // Status rules: APPROVED stays APPROVED, DRAFT stays DRAFT, and any other value,
            // including an empty one, becomes CHECK. Example: a row with an empty status and
            // status_id "" ends up as CHECK.
            if (row[Hr_Employee_Status_Off_Key.STATUS].ToString().IsEqual(Job_Tran_Status.APPROVED))
            {
                row[Hr_Employee_Status_Off_Key.STATUS] = Job_Tran_Status.APPROVED;
            }
            else if (row[Hr_Employee_Status_Off_Key.STATUS].ToString().NotEqual(Job_Tran_Status.DRAFT))
            {
                row[Hr_Employee_Status_Off_Key.STATUS] = Job_Tran_Status.CHECK;
            }
            // A non-empty status_id overrides the result of the rules above.
            if (!string.IsNullOrEmpty(status_id))
            {
                row[Hr_Employee_Status_Off_Key.STATUS] = status_id;
            }
            // The lookup reads the row's job and employee ids after the overrides above, so any
            // job_tran_id or employee_id passed in changes which step is found. The row itself is
            // also passed in.
            DataSet info = new DataSet();
            info = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain
                                                    , row[Hr_Employee_Status_Off_Key.PR_EMPLOYEE_ID].ToString()
                                                    , row[Hr_Employee_Status_Off_Key.EMPLOYEE_ID].ToString()
                                                    , ""
                                                    , null
                                                    , row);
            // Only the first step row is used. EMPLOYEE_ID is overwritten with the step row's
            // value, and IN_ORG receives the same value as PR_ORGANIZATION_ID.
            if (info.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows.Count > 0)
            {
                DataRow info_dr = info.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows[0];
                row[Hr_Employee_Status_Off_Key.EMPLOYEE_ID] = info_dr[Hr_Employee_Status_Off_Key.EMPLOYEE_ID];
                row[Hr_Employee_Status_Off_Key.WORK_LOCATION] = info_dr[Hr_Employee_Status_Off_Key.WORK_LOCATION];
                row[Hr_Employee_Status_Off_Key.ADDRESS] = info_dr[Hr_Employee_Status_Off_Key.ADDRESS];
                row[Hr_Employee_Status_Off_Key.EMPLOYEE_WORK] = info_dr[Hr_Employee_Status_Off_Key.EMPLOYEE_WORK];
                row[Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID] = info_dr[Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID];
                row[Hr_Employee_Status_Off_Key.IN_ORG] = info_dr[Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID];
                row[Hr_Employee_Status_Off_Key.PR_ADDRESS] = info_dr[Hr_Employee_Status_Off_Key.PR_ADDRESS];
                row[Hr_Employee_Status_Off_Key.PR_REMARK] = info_dr[Hr_Employee_Status_Off_Key.PR_REMARK];
                row[Hr_Employee_Status_Off_Key.PR_EMPLOYEE_WORK] = info_dr[Hr_Employee_Status_Off_Key.PR_EMPLOYEE_WORK];
                row[Hr_Employee_Status_Off_Key.REMARK_GROUP] = 0;
            }
        }

        /// <summary>
        /// Empties DataTable, builds the query text from the fields set by the caller, binds the
        /// parameters and reloads the table.
        /// </summary>
        public void LoadDataByStep()
        {
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }
            // The array has nine slots but only five are filled; unset slots are null, and
            // string.Concat treats null as empty.
            string[] spLst = new string[9];
            spLst[0] = "SP_HR_EMPLOYEE_STATUS_OFF_LOAD_BYSTEP";
            spLst[1] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.YEAR_OFF);
            spLst[2] = "FIRST_STATUS";
            spLst[3] = PrKeysCondition();
            spLst[4] = "";
            string tmpSql = string.Concat(spLst);
            // When PrKeys is set, no manager, employee or status clause is added, so only the job
            // key part from PrKeysCondition narrows the result.
            if (PrKeys.IsEqual(string.Empty))
            {
                if (isManager)
                {
                    // In this order, the manager text appends the status key; the DRAFT, WITHDRAW
                    // and REJECT constants; the APPROVED_BY parameter name; YEAR_OFF three times;
                    // and START_DATE and END_DATE twice each.
                    string[] spLst2 = new string[24];
                    spLst2[0] = tmpSql;
                    spLst2[1] = " AND " + Hr_Employee_Status_Off_Key.STATUS;
                    spLst2[2] = Job_Tran_Status.DRAFT;
                    spLst2[3] = "";
                    spLst2[4] = Job_Tran_Status.WITHDRAW;
                    spLst2[5] = "";
                    spLst2[6] = Job_Tran_Status.REJECT;
                    spLst2[7] = "";
                    spLst2[8] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.APPROVED_BY);
                    spLst2[9] = "";
                    spLst2[10] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.YEAR_OFF);
                    spLst2[11] = "";
                    spLst2[12] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.YEAR_OFF);
                    spLst2[13] = "";
                    spLst2[14] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.YEAR_OFF);
                    spLst2[15] = "";
                    spLst2[16] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.START_DATE);
                    spLst2[17] = "";
                    spLst2[18] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.END_DATE);
                    spLst2[19] = "";
                    spLst2[20] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.START_DATE);
                    spLst2[21] = "";
                    spLst2[22] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.END_DATE);
                    spLst2[23] = "";
                    tmpSql = string.Concat(spLst2);
                }
                else
                {
                    // Without isManager, only the EMPLOYEE_ID key name is appended; it pairs with
                    // the EMPLOYEE_ID parameter bound below.
                    tmpSql = tmpSql + Hr_Employee_Status_Off_Key.EMPLOYEE_ID;
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    // Here the status clause comes after the manager or employee part.
                    // LoadDataByImport appends its status clause before its manager part.
                    tmpSql = tmpSql + Hr_Employee_Status_Off_Key.REMARK_GROUP + GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.STATUS);
                }
            }
            // All eight parameters are added whatever names appear in the text. EMPLOYEE_ID,
            // EMPLOYEE_WORK and REMARK_GROUP are each bound to the current user's employee id.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(tmpSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Job_Tran.JOB_TRAN_ID, DbType.Decimal, PrKeys);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, DbType.Decimal, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.EMPLOYEE_WORK, DbType.Decimal, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.REMARK_GROUP, DbType.Decimal, GARRERIAMain.UserInfo.EmployeeId);
            // APPROVED_BY is bound to the literal text prefix followed by the current user's
            // employee id.
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.APPROVED_BY, DbType.String, "Đã trả lại đề nghị : " + GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.START_DATE, DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.END_DATE, DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.STATUS, DbType.Decimal, Status);
            // The result loads under TableName in the shared DataSet, and DataTable is then
            // pointed at that table again.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Gửi Email bước cho quy trình
        /// </summary>
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            // The email report object is built with an empty DataTable and the record's
            // EMPLOYEE_STATUS_OFF_NO as text. The shared step sender receives both the job row and
            // this record's row.
            Rpt_Emai_Hr_Employee_Status_Off Rpt = new Rpt_Emai_Hr_Employee_Status_Off(GARRERIAMain, new DataTable(), Row[Hr_Employee_Status_Off_Key.EMPLOYEE_STATUS_OFF_NO].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, Rpt, TemplateId);
        }

        public override void SetRole()
        {
            // Sets the no-permission constant on every call, whoever the user is.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        /// <summary>
        /// Returns the JOB_TRAN_ID key name when PrKeys is set and an empty string otherwise. Both
        /// load methods use it as slot 3 of their query text.
        /// </summary>
        private string PrKeysCondition()
        {
            if (PrKeys.NotEqual(string.Empty))
            {
                return Hr_Employee_Status_Off_Key.JOB_TRAN_ID;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Import version of the list load. It always adds a current-user part, and adds status,
        /// manager date-range and organization parts depending on Status, isManager and pr_org.
        /// </summary>
        public void LoadDataByImport()
        {
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }
            string[] spLst = new string[9];
            spLst[0] = "SP_HR_EMPLOYEE_STATUS_OFF_LOAD_IMPORT";
            spLst[1] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.YEAR_OFF);
            spLst[2] = "FIRST_STATUS";
            spLst[3] = PrKeysCondition();
            spLst[4] = "";
            // The current user's employee id is written straight into the text, followed by "0 ",
            // instead of being bound as a parameter.
            spLst[5] = GARRERIAMain.UserInfo.EmployeeId;
            spLst[6] = "0 ";
            string tmpSql = string.Concat(spLst);
            if (!string.IsNullOrEmpty(Status))
            {
                tmpSql = tmpSql + Hr_Employee_Status_Off_Key.REMARK_GROUP + GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.STATUS);
            }
            // Unlike LoadDataByStep, this manager date-range part is added whether or not PrKeys
            // is set.
            if (isManager)
            {
                string[] spLst2 = new string[5];
                spLst2[0] = tmpSql;
                spLst2[1] = " AND " + Hr_Employee_Status_Off_Key.STATUS;
                spLst2[2] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.START_DATE);
                spLst2[3] = "";
                spLst2[4] = GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.END_DATE);
                tmpSql = string.Concat(spLst2);
            }
            // The organization part uses the JOB_TRAN_ID key, the PR_ORGANIZATION_ID parameter
            // name and the APPROVED_BY key, in that order.
            if (pr_org.NotEqual(string.Empty))
            {
                tmpSql = tmpSql + Hr_Employee_Status_Off_Key.JOB_TRAN_ID + GARRERIAMain.BuildParameterName(Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID) + Hr_Employee_Status_Off_Key.APPROVED_BY;
            }
            // Five parameters are bound whether or not their names appear in the text, and the
            // result reloads under TableName in the shared DataSet.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(tmpSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.START_DATE, DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.END_DATE, DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.STATUS, DbType.Decimal, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.PR_ORGANIZATION_ID, DbType.String, pr_org);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status_Off_Key.EMPLOYEE_ID, DbType.Decimal, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #endregion Function Declaration
    }
}
