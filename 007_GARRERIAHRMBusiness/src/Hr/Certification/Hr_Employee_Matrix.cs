/*
 * Reads and writes rows of the Hr_Employee_Matrix table through the DataSet and DataTable held by
 * the base object. Callers set the public filter fields first and then call a load method.
 * LoadData filters by date range and viewer status, LoadDataByEmp filters by one FR_KEY, and
 * LoadDataStep combines a key list, employee, status and step-employee filters. Each load builds
 * its SQL from GetSelectSql plus appended conditions, clears the current DataTable and refills it
 * under TableName. AddNew appends a draft row, which can be prefilled from a manager lookup, and
 * UpdateDataTran writes pending changes inside the caller's transaction.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
namespace GARRERIA.HRMBusiness.HR.Certification
{
    public partial class Hr_Employee_Matrix : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Start and End form the date-range filter, and AddNew also copies them into new rows. The
        /// filter is skipped only when one of them equals 1900-01-01. The field default,
        /// DateTime.MinValue, is a different value, so leaving the fields unset does not skip the
        /// filter.
        /// </summary>
        public DateTime Start;

        public DateTime End;

        public string Job_Tran_Status_Id;

        /// <summary>
        /// Read only by LoadDataStep, and only when listPrKey is empty. When true, rows in WITHDRAW
        /// or DRAFT status are hidden.
        /// </summary>
        public bool IsManage;

        /// <summary>
        /// When true, AddNew fills the new row from the first manager that
        /// Job_Tran_Config_Employee_Step.GetManager returns.
        /// </summary>
        public bool isGetManager;

        /// <summary>
        /// When true, LoadData and LoadDataStep hide rows in WITHDRAW or DRAFT status. LoadDataStep
        /// does this only when listPrKey is empty.
        /// </summary>
        public bool IsViewer;

        public string PrkeyList;

        /// <summary>
        /// Written to JOB_TRAN_ID in AddNew and passed to the manager lookup.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// Used in the STEP_EMPLOYEE_ID filters of LoadDataStep, either as an exact match or
        /// wrapped in '%' for a LIKE match.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// A comma-separated list of FR_KEY values. When it is non-empty, LoadDataStep restricts
        /// rows to those keys and skips its status, LIKE and date filters.
        /// </summary>
        public string listPrKey;
        public string listEmail;
        public string emailCC;
        /// <summary>
        /// An exact STATUS filter in LoadDataStep. It applies only when the value is non-empty and
        /// listPrKey is empty.
        /// </summary>
        public string Status;
        public string Pr_Org;
        /// <summary>
        /// When non-empty, LoadDataStep keeps only rows with this EMPLOYEE_ID.
        /// </summary>
        public string employee_id;
        public bool planEx_Im;
        public string PR_KEY;
        /// <summary>
        /// LoadDataByEmp compares this with "" only, so a null value takes the FR_KEY branch rather
        /// than the TABLE_ID IS NULL branch.
        /// </summary>
        public string FR_KEY;
        /// <summary>
        /// LoadData runs before LoadFields and before a caller can set any filter field. It
        /// therefore sees IsViewer false and Start and End at DateTime.MinValue, which is not the
        /// sentinel, so its date condition is included.
        /// </summary>
        public Hr_Employee_Matrix(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "Hr_Employee_Matrix", nodanhmuc)
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field metadata list from scratch on each call. ExcludedFieldList names the
        /// STARTDATE and ENDDATE aliases that LoadEmptyData and LoadDataStep add to their results;
        /// those aliases are not in this list.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TABLE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_PR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL_CC", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORG_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PLAN_EX_IM", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL_SORT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GHICHU", DbType.String, false));
            this.ExcludedFieldList  = "STARTDATE,ENDDATE";
        }

        public override void LoadEmptyData()
        {

            // The brackets quote the column names because END is a reserved word in SQL. The
            // aliases give the same values a second name in the result.
            string fields = GetSelectFields() + ", A.[START] AS STARTDATE, A.[END] AS ENDDATE";

            // WHERE 1 = 0 matches no row, so the load brings back only the column layout and
            // leaves an empty table ready for AddNew.
            string sql = " " + GetSelectSql(fields) + " WHERE 1 = 0";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears earlier rows so they are not left mixed with the new load.
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Lấy tất cả danh sách
        /// </summary>
        public override void LoadOtherDm()
        {
            // Loads lookup tables only when NoDanhmuc is false. Each table is loaded only if the
            // DataSet does not already hold it, so repeated calls add nothing.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.OrganizationManagement.Pr_Org_Level.TableInfo.Pr_Org_Level_TABLE_NAME) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.HRMBusiness.OrganizationManagement.Pr_Org_Level.TableInfo.Pr_Org_Level_TABLE_NAME, "UI_INFO", "");
                if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.EmployeeManagement.Hr_Personal_Sub_Information.TableInfo.Hr_PERSONAL_SUB_INFORMATION_TABLE) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.HRMBusiness.EmployeeManagement.Hr_Personal_Sub_Information.TableInfo.Hr_PERSONAL_SUB_INFORMATION_TABLE, "UI_INFO", "");
                // The organization tree is keyed by PR_KEY, so every "PR_ORG" in the org filter
                // text is renamed. For example, PR_ORG IN (...) becomes PR_KEY IN (...). The
                // Replace also changes longer names that contain PR_ORG.
                if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.OrganizationManagement.Pr_Organization_Tree.TableInfo.Pr_ORGANIZATION_TREE_TABLE) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.HRMBusiness.OrganizationManagement.Pr_Organization_Tree.TableInfo.Pr_ORGANIZATION_TREE_TABLE, "UI_INFO",
                        this.GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace("PR_ORG", "PR_KEY") + " ");
                // A copy is added because a DataTable can belong to only one DataSet, and the
                // shared table already has an owner.
                if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.OrganizationManagement.Pr_Hr_Organization.TableInfo.TABLE_NAME) < 0)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            }

        }
        public override void LoadData()
        {

            string sql;

            sql = " " + GetSelectSql() + " WHERE 1 = 1";
            // The date range applies only when both ends differ from the 1900-01-01 sentinel. One
            // open end disables the whole range.
            if (Start != new DateTime(1900, 01, 01) && End != new DateTime(1900, 01, 01))
            {

                string[] paramList = new string[6];
                paramList[0] = sql;
                paramList[1] = " AND A.[START] >= ";
                paramList[2] = this.GARRERIAMain.BuildParameterName("START");
                paramList[3] = " AND A.[END] <= ";
                paramList[4] = this.GARRERIAMain.BuildParameterName("END");
                paramList[5] = " ";

                sql = string.Concat(paramList);
            }
            // The status constants are placed into the SQL as quoted literals, not as parameters.
            if (IsViewer)
            {

                string[] strArray1 = new string[6];
                strArray1[0] = sql;
                strArray1[1] = " AND A.STATUS NOT IN('";
                strArray1[2] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW;
                strArray1[3] = "','";
                strArray1[4] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                strArray1[5] = "')";
                sql = string.Concat(strArray1);
            }
            sql = sql + " ORDER BY A.LEVEL";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // START and END are always added, even when the SQL does not reference them. Their
            // DateTime values are declared as DbType.String.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "START", DbType.String, Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "END", DbType.String, End);

            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks every loaded row as unchanged, so a later UpdateDataTran sends only edits made
            // after this load.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads the rows of one FR_KEY. An empty FR_KEY instead loads rows whose TABLE_ID is NULL.
        /// </summary>
        public void LoadDataByEmp()
        {

            string sql;

            sql = " " + GetSelectSql() + " WHERE 1 = 1";
            if (FR_KEY != "")
            {
                sql = sql + " AND A.FR_KEY = " + this.GARRERIAMain.BuildParameterName("FR_KEY") + " ";
            }
            else
            {
                sql = sql + " AND A.TABLE_ID IS NULL";
            }
            sql = sql + " ORDER BY A.LEVEL";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // FR_KEY, START and END are added whichever branch ran. Unlike LoadData, this method
            // does not call AcceptChanges.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, FR_KEY);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "START", DbType.String, Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "END", DbType.String, End);
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public void LoadDataStep()
        {
            string fields = GetSelectFields() + ", A.[START] AS STARTDATE, A.[END] AS ENDDATE ";
            string[] sqlParts = new string[9];
            sqlParts[0] = " ";
            sqlParts[1] = GetSelectSql(fields);
            sqlParts[2] = " WHERE 1 = 1 ";
            // Produces a condition only when listPrKey is set. It returns an empty string
            // otherwise.
            sqlParts[3] = GetConditionAddEmpByFilter();
            // Rejected rows are always excluded, whatever other filters apply.
            sqlParts[4] = " AND A.STATUS <> '";
            sqlParts[5] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT;
            sqlParts[6] = "' ";
            // The column is passed explicitly so the default "STEP_1" is not used. This yields an
            // exact match on A.STEP_EMPLOYEE_ID when listPrKey and Step_Employee_Id are both set.
            sqlParts[7] = string.IsNullOrEmpty(this.listPrKey) ? string.Empty : GetIsManageWhere("A.STEP_EMPLOYEE_ID");
            sqlParts[8] = " ";
            string sql = string.Concat(sqlParts);
            // Uses a literal @EMPLOYEE_ID placeholder rather than BuildParameterName. The matching
            // parameter is added below.
            if (!string.IsNullOrEmpty(this.employee_id))
            {
                sql = sql + " AND A.EMPLOYEE_ID = @EMPLOYEE_ID ";
            }
            // With a key list present, only the REJECT exclusion, the employee filter and the
            // exact step-employee match from sqlParts[7] apply. Everything inside this block is
            // skipped.
            if (string.IsNullOrEmpty(this.listPrKey))
            {
                if (this.IsManage || this.IsViewer)
                {
                    string[] strArray3 = new string[6];
                    strArray3[0] = sql;
                    strArray3[1] = " AND A.STATUS NOT IN('";
                    strArray3[2] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW;
                    strArray3[3] = "','";
                    strArray3[4] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
                    strArray3[5] = "')";
                    sql = string.Concat(strArray3);
                }
                if (!string.IsNullOrEmpty(this.Status))
                {
                    sql = sql + " AND A.STATUS = " + this.GARRERIAMain.BuildParameterName("STATUS") + " ";
                }
                if (!string.IsNullOrEmpty(this.Step_Employee_Id))
                {
                    // The value is wrapped in '%' as STEP_EMPLOYEE_LIKE. For example, "E01"
                    // becomes "%E01%", so a row whose STEP_EMPLOYEE_ID holds a list that contains
                    // the id also matches. An exact match on the id is accepted as well.
                    string[] strArray2 = new string[10];
                    strArray2[0] = sql;
                    strArray2[1] = " AND (A.STEP_EMPLOYEE_ID LIKE ";
                    strArray2[2] = this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_LIKE");
                    strArray2[3] = " OR A.STEP_EMPLOYEE_ID = ";
                    strArray2[4] = this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                    strArray2[5] = " OR ";
                    strArray2[6] = this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                    strArray2[7] = " = '') AND ";
                    strArray2[8] = this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                    strArray2[9] = " IS NOT NULL";
                    sql = string.Concat(strArray2);
                }
                // The same 1900-01-01 sentinel rule as in LoadData applies here. The placeholders
                // are written literally as @START and @END.
                if (Start != new DateTime(1900, 01, 01) && End != new DateTime(1900, 01, 01))
                {
                    sql = sql + " AND A.[START] >= @START AND A.[END] <= @END";
                }
            }
            // Rows are ordered by LEVEL_SORT here, while LoadData and LoadDataByEmp order by
            // LEVEL.
            sql += @" ORDER BY LEVEL_SORT ";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Parameters are added whether or not the SQL uses them. START and END are the
            // exception: they are added only when the date condition was appended.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_PR_KEY", DbType.String, listPrKey);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_LIKE", DbType.String, "%" + Step_Employee_Id + "%");
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_ID", DbType.String, Step_Employee_Id);
            if (Start != new DateTime(1900, 01, 01) && End != new DateTime(1900, 01, 01))
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "START", DbType.String, Start);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "END", DbType.String, End);
            }

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status);
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Builds a row with a new key and DRAFT status, adds it to DataTable and returns it. The
        /// row is written to the database only when UpdateDataTran runs.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {

            System.Data.DataRow dr = DataTable.NewRow();
            dr["PR_KEY"] = System.Guid.NewGuid();
            dr["FR_KEY"] = FR_KEY;
            dr["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            dr["JOB_TRAN_ID"] = Job_Tran_Id;
            // New rows start as DRAFT, so the IsViewer and IsManage filters hide them until their
            // status changes.
            dr["STATUS"] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            dr["GHICHU"] = GARRERIAMain.ResourceManager.GetLocalizedText("Matrix.InsertEmpByPrOrg", "1062");
            dr["STEP_ID"] = System.Guid.Empty;
            dr["LEVEL"] = 1;
            // The step and list columns start empty rather than DBNull. AddNew sets LEVEL to 1
            // whether or not a manager is found.
            dr["STEP_EMPLOYEE_ID"] = string.Empty;
            dr["LIST_EMAIL"] = string.Empty;
            dr["LIST_PR_KEY"] = string.Empty;
            dr["EMAIL_CC"] = string.Empty;
            // When a manager is found, the first returned row replaces EMPLOYEE_ID and the related
            // columns. The row then names the manager, not the current user. If no manager is
            // found, the user defaults set above remain.
            if (isGetManager)
            {
                DataSet ds = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "", null, null);
                if (ds.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.TABLE_NAME].Rows.Count > 0)
                {
                    DataRow rdr = ds.Tables[GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.TABLE_NAME].Rows[0];
                    dr["EMPLOYEE_ID"] = rdr["EMPLOYEE_ID"];
                    dr["EMAIL"] = rdr["EMAIL"];
                    dr["EMPLOYEE_CODE"] = rdr["EMPLOYEE_CODE"];
                    dr["EMPLOYEE_NAME"] = rdr["EMPLOYEE_NAME"];
                    dr["PR_ORG"] = rdr["PR_ORG"];
                    dr["PR_ORG_NAME"] = rdr["PR_ORG_NAME"];
                    dr["LIST_EMAIL"] = rdr["LIST_EMAIL"];
                    dr["PLAN_EX_IM"] = rdr["PLAN_EX_IM"];
                    dr["LIST_PR_KEY"] = rdr["LIST_PR_KEY"];
                    dr["LEVEL_SORT"] = rdr["LEVEL_SORT"];
                    dr["STEP_ID"] = rdr["STEP_ID"];
                    dr["LEVEL"] = 1;
                }
            }
            // Start and End are copied even when they hold the 1900-01-01 sentinel or
            // DateTime.MinValue.
            dr["START"] = Start;
            dr["END"] = End;
            dr["CREATED_DATE"] = System.DateTime.Now;
            dr["MODIFIED_DATE"] = System.DateTime.Now;
            dr["CREATED_BY"] = GARRERIAMain.UserInfo.UserID;
            dr["MODIFIED_BY"] = GARRERIAMain.UserInfo.UserID;
            // Adding the row gives it the Added state, so UpdateDataTran sends it through the
            // insert command.
            DataTable.Rows.Add(dr);
            return dr;

        }

        /// <summary>
        /// Both the list and the key are wrapped in commas so that only whole entries match. For
        /// example, with listPrKey "K1,K2", FR_KEY "K2" matches ",K1,K2," LIKE "%,K2,%". FR_KEY "K"
        /// does not match.
        /// </summary>
        private string GetConditionAddEmpByFilter()
        {

            if (!string.IsNullOrEmpty(this.listPrKey))
            {
                return " AND ',' + @LIST_PR_KEY + ',' LIKE '%,' + A.FR_KEY + ',%'";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty. Otherwise it compares the given
        /// column with the STEP_EMPLOYEE_ID parameter; an empty column name falls back to
        /// A.STEP_EMPLOYEE_ID.
        /// </summary>
        private string GetIsManageWhere(string stepEmployeeId = "STEP_1")
        {
            if (!string.IsNullOrEmpty(this.Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(stepEmployeeId))
                {
                    return " AND A.STEP_EMPLOYEE_ID = " + this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID") + " ";
                }
                string[] whereParts = new string[5];
                whereParts[0] = " AND ";
                whereParts[1] = stepEmployeeId;
                whereParts[2] = " = ";
                whereParts[3] = this.GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                whereParts[4] = " ";
                return string.Concat(whereParts);
            }
            return string.Empty;
        }

        private string GetSelectFields()
        {
            return "A.*";
        }

        /// <summary>
        /// An empty fields value means A.*. The result has the form "SELECT &lt;fields&gt; FROM
        /// &lt;TableName&gt; A ", and callers append the WHERE clause to it.
        /// </summary>
        private string GetSelectSql(string fields = "")
        {
            if (string.IsNullOrEmpty(fields))
            {
                fields = GetSelectFields();
            }
            string[] selectParts = new string[5];
            selectParts[0] = "SELECT ";
            selectParts[1] = fields;
            selectParts[2] = " FROM ";
            selectParts[3] = this.TableName;
            selectParts[4] = " A ";
            return string.Concat(selectParts);
        }


        /// <summary>
        /// Writes inserts, updates and deletes of the named table, keyed on PR_KEY, within the
        /// caller's transaction. Committing or rolling back is left to the caller.
        /// </summary>
        public void UpdateDataTran(System.Data.Common.DbTransaction tran, System.Data.DataSet ds, string TableName)
        {
            try
            {
                DataTable tb = ds.Tables[TableName];
                // Ends open edits first, so values still being edited are part of what
                // UpdateDataSet writes.
                EndEditRow(tb);

                int k = GARRERIAMain.DBFTSERP.UpdateDataSet(ds, TableName,
                    GARRERIAMain.DBFTSERP.CreateInsertCommand(TableName, tb, ""),
                    GARRERIAMain.DBFTSERP.CreateUpdateCommand(TableName, tb, "PR_KEY", ""),
                    GARRERIAMain.DBFTSERP.CreateDeleteCommand(TableName, tb, "PR_KEY"), tran);
                #region DATALOG
                // The data log is written only when logging is on and the site runs as multi-site.
                if (this.IsDataLog)
                {
                    if (this.GARRERIAMain.IsMultiSite)
                    {
                        k = GARRERIAMain.DBFTSERP.UpdateTable(mDataLog, GARRERIAMain.DBFTSERP.CreateInsertCommand(GARRERIA.Base.Classes.GlobalStaticName.TABLE_NAME_DATALOG, mDataLog, "PR_KEY"),
                            GARRERIAMain.DBFTSERP.CreateUpdateCommand(GARRERIA.Base.Classes.GlobalStaticName.TABLE_NAME_DATALOG, mDataLog, "PR_KEY", "PR_KEY"),
                            GARRERIAMain.DBFTSERP.CreateDeleteCommand(GARRERIA.Base.Classes.GlobalStaticName.TABLE_NAME_DATALOG, mDataLog, "PR_KEY"), tran);

                    }
                }
                #endregion
                // AcceptChanges runs only after every write succeeds. If any write fails, the rows
                // keep their pending state and can be saved again.
                ds.Tables[TableName].AcceptChanges();
            }
            catch (System.Exception e)
            {
                // The error is logged and passed to HandlingDbException with this.DataTable, not
                // the ds table. It is then rethrown so the caller can roll back the transaction.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("UpdateDataTran Error:", e);
                this.GARRERIAMain.ExceptionManager.HandlingDbException(e, this.DataTable, this.TableNameOrig, this.IdField);
                throw;
            }
        }
        /// <summary>
        /// Calls EndEdit only on rows that IsValidRow accepts. Other rows keep any edit that is
        /// still open.
        /// </summary>
        public void EndEditRow(System.Data.DataTable tbl)
        {
            foreach (System.Data.DataRow dr in tbl.Rows)
            {
                if (this.IsValidRow(dr))
                {
                    dr.EndEdit();
                }
            }
        }
    }

}
