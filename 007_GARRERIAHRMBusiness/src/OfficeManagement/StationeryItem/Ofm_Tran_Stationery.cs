/*
 * Holds stationery transaction records: it loads rows into this object's DataTable, creates new
 * draft rows and generates their keys, and adds the lookup tables the screens need. The public
 * fields Organization_Id, Start, End, Status, Employee_Id, Step_Employee_Id and listPrKey act as
 * filter state, so set them before calling LoadData or LoadDataStep. LoadData and LoadDataStep
 * build SQL by joining the Cms* fragments and pass every parameter value on each call. AddNew
 * fills routing columns from the first Submit step of the Job_Tran workflow when Data_Type is
 * DEMAND. GetPr_key then gives the row its key from organization, creation month and a running
 * number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
    public partial class Ofm_Tran_Stationery : ObjectBase
    {
        public String Organization_Id = string.Empty;
        /// <summary>
        /// Start and End default to DateTime.MinValue. That is below the 1900 floor the loaders
        /// check, so unset dates skip the date filter.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Compared with Ofm_Statistic.DEMAND in AddNew to decide whether a new row is routed for
        /// approval or belongs to the current user.
        /// </summary>
        public String Data_Type = String.Empty;
        /// <summary>
        /// Workflow id passed to Job_Tran_Config_Employee_Step.GetManager in AddNew. The row's own
        /// job_tran column is set to "OfmColumn" whatever this holds.
        /// </summary>
        public String Job_Tran = string.Empty;
        /// <summary>
        /// List of keys that f_Split expands on the database side. When set, LoadDataStep filters
        /// by it and skips the status, union and date parts.
        /// </summary>
        public String listPrKey = string.Empty;
        private string mEmployee_Id = string.Empty;
        public string Employee_Id
        {
            get { return mEmployee_Id; }
            set { mEmployee_Id = value; }
        }
        public String Status = string.Empty;
        /// <summary>
        /// Turns on the step filter in CmsWhereCurrentStepIndex and the four extra UNION ALL
        /// branches in LoadDataStep.
        /// </summary>
        public String Step_Employee_Id = String.Empty;

        /// <summary>
        /// Here fields are described first and data loaded second, while the other two constructors
        /// load data before describing fields.
        /// </summary>
        public Ofm_Tran_Stationery(GARRERIAMain ftsmain)
            : base(ftsmain, "Ofm_Tran_Stationery")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// The nodanhmuc flag goes to the base class and later gates LoadOtherDm through NoDanhmuc.
        /// Passing isEmpty true skips the initial query.
        /// </summary>
        public Ofm_Tran_Stationery(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty)
            : base(ftsmain, "Ofm_Tran_Stationery", nodanhmuc)
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the previous overload, but the base constructor gets no lookup flag.
        /// </summary>
        public Ofm_Tran_Stationery(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Ofm_Tran_Stationery")
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Builds a new field list on each call, one entry per column of Ofm_Tran_Stationery, each
        /// resolved through FieldManager. Entries without a DbType use the FieldManager overload
        /// that takes only the name.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_key", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "data_type", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "valid_date", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "creator"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "transaction_id", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_tran", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "step_id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_modifier"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_modify_date", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "data_for_month"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "remark"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_tran_employee_id", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "step_employee_id", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "return_step", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "step_validation", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "validation_name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "object_key", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "content", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "column_name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "old_value", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "new_value", DbType.String));

            // pr_key is kept out through ExcludedFieldList, a semicolon-terminated list, because
            // GetPr_key assigns it separately.
            this.ExcludedFieldList = "pr_key;";
        }

        private string GetDefine()
        {
            return CmsDefine;
        }

        /// <summary>
        /// Puts the given text into the "{define}" placeholder of CmsFrom and adds a trailing space
        /// so the next fragment can follow directly. An empty argument falls back to CmsDefine.
        /// </summary>
        private string GetFrom(string define = "")
        {
            if (string.IsNullOrEmpty(define))
            {
                define = GetDefine();
            }
            return CmsFrom.Replace("{define}", define) + " ";
        }

        /// <summary>
        /// Writes the next key into row["pr_key"] as organization id + yyMM of create_date + "-" +
        /// counter. For example, if the largest key with prefix "ORG" + yyMM + "-" ends in "-7",
        /// the new key ends in "-8".
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            int trans = 1;
            string sOrganId = string.Empty;
            DateTime vDate = DateTime.Today;
            try
            {
                // A missing column or null row is swallowed here, leaving an empty organization
                // part in the prefix.
                sOrganId = row["organization_id"].ToString();
            }
            catch (Exception)
            {
            }

            try
            {
                // If create_date is absent or not convertible, today's date supplies the yyMM
                // part.
                vDate = Convert.ToDateTime(row["create_date"]);
            }
            catch (Exception)
            {
            }

            string prefix = String.Concat(sOrganId, vDate.ToString("yyMM"), "-");

            // The LIKE pattern is the prefix plus "%", so only keys of the same organization and
            // month compete for the maximum.
            string cmd = "SELECT MAX(pr_key) AS pr_key FROM Ofm_Tran_Stationery WHERE pr_key LIKE @pr_key";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.String, string.Concat(prefix, "%"));
            // With no match, MAX returns DBNull rather than null. Its empty text has no part after
            // '-', so indexing [1] throws, the exception is caught, and the counter becomes 1.
            object maxKey = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (maxKey != null)
            {
                try
                {
                    string pr_key = maxKey.ToString();
                    // Takes the text after the first '-' as the counter. A non-numeric part also
                    // falls to the catch and restarts the count at 1.
                    trans = Convert.ToInt32(pr_key.Split('-').ToList()[1]) + 1;
                }
                catch (Exception)
                {
                    trans = 1;
                }
            }
            else
            {
                trans = 1;
            }

            row["pr_key"] = String.Concat(prefix, trans.ToString());

        }

        /// <summary>
        /// Loads all columns ("*" as define). The date filter applies only when both Start and End
        /// are on or after the 1900 floor, and the organization filter only when Organization_Id is
        /// set. The order comes from CmsOrderBy.
        /// </summary>
        public override void LoadData()
        {
            string sSql = GetFrom("*");
            if (Start >= new DateTime(1900, 01, 01) && End >= new DateTime(1900, 01, 01))
            {
                String[] strArr = new String[]{sSql, "Where", "a.", "valid_date", " Between ",
                    GARRERIAMain.BuildParameterName(Start), "", " AND ", GARRERIAMain.SqlFortmat(End, true)};
                sSql = string.Concat(strArr);
            }
            if (!string.IsNullOrEmpty(Organization_Id))
            {
                sSql += CmsWhereOrganizationId;
            }
            sSql += CmsOrderBy;

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Parameters are added whether or not their fragment was appended, so they must not be
            // treated as proof that the filter is active.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P_Start", DbType.DateTime, this.Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P_End", DbType.DateTime, this.End);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P1", DbType.String, Organization_Id);

            // Clears the rows already held before the refill, so LoadDataSet does not mix old and
            // new rows in the same table.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the freshly loaded rows as unchanged, so only later edits count as pending
            // changes.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Creates a draft row with status DRAFT and job_tran "OfmColumn", then appends it to
        /// DataTable before returning it. The caller edits the same attached row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow drNew = this.DataTable.NewRow();
            drNew["pr_key"] = String.Empty;
            drNew["data_type"] = String.Empty;
            drNew["organization_id"] = String.Empty;
            drNew["valid_date"] = DateTime.Today;
            drNew["creator"] = String.Empty;
            drNew["create_date"] = DateTime.Today;
            drNew["transaction_id"] = DateTime.Now;
            drNew["last_modifier"] = DateTime.Now;
            drNew["last_modify_date"] = this.GARRERIAMain.UserInfo.UserID;
            drNew["remark"] = "Draf";

            drNew["status"] = Job_Tran_Status.DRAFT;
            drNew["job_tran"] = "OfmColumn";
            drNew["step_employee_id"] = String.Empty;
            drNew["object_key"] = "";

            // For demand slips the routing fields come from the first Submit step found for the
            // current user's employee id. If there is none, employee_id and the other routing
            // columns stay unset.
            if (Data_Type == Ofm_Statistic.DEMAND)
            {
                //Tìm bước đầu tiên để gửi phê duyệt
                DataSet tranTemp = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, Job_Tran, this.GARRERIAMain.UserInfo.EmployeeId, "", null, StepTypes.Submit);
                // Only the first returned step row is used, even when several match.
                if (tranTemp.Tables["Job_Tran_Config_Employee_Step"].Rows.Count > 0)
                {
                    DataRow drTemp = tranTemp.Tables["Job_Tran_Config_Employee_Step"].Rows[0];
                    drNew["employee_id"] = drTemp["employee_id"];
                    drNew["return_step"] = drTemp["return_step"];
                    drNew["organization_id"] = drTemp["organization_id"];
                    drNew["content"] = drTemp["content"];
                    drNew["column_name"] = drTemp["column_name"];
                    drNew["validation_name"] = drTemp["validation_name"];
                    drNew["old_value"] = drTemp["old_value"];
                    drNew["new_value"] = drTemp["new_value"];
                    drNew["job_tran_employee_id"] = drTemp["job_tran_employee_id"];
                }
            }
            // Đối với trường hợp nhân viên cấp phát ==> Tạo luôn phiếu ở bước hiện tại
            else
            {
                // For a non-demand slip, the current user becomes the employee and a fresh Guid
                // identifies the job_tran_employee_id. The routing text columns are blanked.
                drNew["employee_id"] = this.GARRERIAMain.UserInfo.EmployeeId;
                drNew["job_tran_employee_id"] = Guid.NewGuid();
                drNew["organization_id"] = string.Empty;
                drNew["content"] = string.Empty;
                drNew["column_name"] = string.Empty;
                drNew["validation_name"] = string.Empty;
                drNew["old_value"] = string.Empty;
                drNew["new_value"] = string.Empty;
            }
            // The row is added to DataTable with pr_key still empty. GetPr_key fills the key when
            // called with this row.
            this.DataTable.Rows.Add(drNew);
            return drNew;
        }

        /// <summary>
        /// Runs only when NoDanhmuc is false. Each lookup table is added only if the DataSet lacks
        /// a table of that name, so repeated calls do not add duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            ////Nếu không chọn lấy thêm danh mục 
            if (!this.NoDanhmuc)
            {
                //Tự động thêm vào tất cả các table trong select.
                if (this.DataSet.Tables.IndexOf("pr_user") < 0)
                {
                    // The employee lookup is filtered by the organization filters, with the column
                    // name swapped to v_employee_organization, and sorted by code.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "pr_user", PrUser.TranParam, PrUser.TranId);
                }
                if (this.DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    this.DataSet.Tables.Add(Job_Tran_Status.LeftJoin(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf(DBTableName.PR_HR_EMPLOYEE) < 0)
                {
                    DataTable PRTemp = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DBTableName.PR_HR_EMPLOYEE, "Pr_Hr_Employee", this.GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace("Organization_Id", "v_employee_organization") + " ORDER BY code ");
                }
                if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // shared organization table stays with GARRERIAMain.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                ////Bước thực hiện
                if (this.DataSet.Tables.IndexOf("Job_Tran_Config_Employee_Step") < 0)
                {
                    // Loads every configured step of the "OfmColumn" workflow together with its
                    // step names. This is the same workflow id that AddNew writes into job_tran.
                    string sSql = @"
                            SELECT a.* ,b.step_name, b.step_name_en
                            FROM   Job_Tran_Config_Employee_Step a
                            INNER JOIN dbo.Job_Tran_Config_Employee c
                                on a.job_tran_config_employee_id = c.job_tran_config_employee_id
                            left join Job_Tran_Config_Step b on a.step_id = b.step_id 
                            where c.job_tran_id ='OfmColumn' ";

                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Job_Tran_Config_Employee_Step");
                }
                ////Kiểu dữ liệu
                if (this.DataSet.Tables.IndexOf("Dm_Data_Type") < 0)
                {
                    // Adds the data type list provided by Ofm_Statistic for stationery.
                    this.DataSet.Tables.Add(Ofm_Statistic.Dm_Data_Type_Stationery(this.GARRERIAMain));
                }
            }
        }

        /// <summary>
        /// Queries through CmsWhereEmpty, then loads the lookup tables. Unlike LoadData, it does
        /// not call AcceptChanges.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sWhere = CmsWhereEmpty + " " + CmsOrderBy;
            string sSql = GetFrom("*") + " " + sWhere;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (this.DataTable != null)
                this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        private string CmsWhereListPrKey()
        {
            if (!string.IsNullOrEmpty(listPrKey))
                return " AND A.pr_key IN(SELECT * FROM dbo.f_Split(@ListPrKey))";
            else
                return string.Empty;
        }

        /// <summary>
        /// Without Step_Employee_Id this adds nothing. With it, the column named by exec (such as
        /// STEP_2) must be one of the step ids assigned to that step employee. An empty exec
        /// filters on job_tran_employee_id instead.
        /// </summary>
        private string CmsWhereCurrentStepIndex(string exec = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if(string.IsNullOrEmpty(exec))
                return String.Concat(" AND a.job_tran_employee_id  IN (SELECT job_tran_employee_id FROM dbo.Job_Tran_Config_Employee_Step WHERE step_employee_id =", GARRERIAMain.BuildParameterName("step_employee_id"), ")");
                else
                return String.Concat(" AND ", exec, " IN (SELECT step_id FROM dbo.Job_Tran_Config_Employee_Step WHERE step_employee_id =", GARRERIAMain.BuildParameterName("step_employee_id"), ")");

            }
            return string.Empty;
        }

        public void LoadDataStep()
        {
            // The first SELECT joins the base where fragments in a fixed order. Each fragment is
            // expected to begin with its own connector, since nothing is inserted between them.
            string sWhere = String.Concat(
                (new String[]{GetFrom(GetDefine()), CmsWhereEmpty, CmsWhereStepType, CmsWhereId, CmsWhereStepEmployeeId,
                CmsWhereValidDate, CmsWhereOrganizationId, CmsWhereEmployeeId, CmsWhereListPrKey(),
                CmsWhereMonth
            }));
            // The first branch checks the STEP_1 column against the step employee's steps.
            sWhere = string.Concat(new String[]{
                sWhere, CmsWhereStatus, CmsWhereCurrentStepIndex("STEP_1")});

            // When listPrKey is set, the status, union and date parts are skipped, so the key list
            // alone selects the rows.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (!string.IsNullOrEmpty(Status))
                {
                    sWhere = String.Concat(sWhere, " AND a.status = ", BaseFC.EncodeString(Status, "@P9"));
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // Each UNION ALL branch selects records whose job_tran_employee_id has a step
                    // with return_step n, checked against column STEP_n. With n from 2 to 5 this
                    // makes four extra branches, and a row matching several branches appears once
                    // per branch.
                    sWhere += " UNION ALL " + GetFrom("Job_Tran_Employee_Id IN (SELECT job_tran_employee_id FROM dbo.Job_Tran_Config_Employee_Step WHERE return_step = 2)") + " "
                        + CmsWhereStepEmployeeId + CmsWhereCurrentStepIndex("STEP_2") + CmsWhereOrganizationId + CmsWhereEmployeeId;

                    sWhere += " UNION ALL " + GetFrom("Job_Tran_Employee_Id IN (SELECT job_tran_employee_id FROM dbo.Job_Tran_Config_Employee_Step WHERE return_step = 3)") + " "
                       + CmsWhereStepEmployeeId + CmsWhereCurrentStepIndex("STEP_3") + CmsWhereOrganizationId + CmsWhereEmployeeId;

                    sWhere += " UNION ALL " + GetFrom("Job_Tran_Employee_Id IN (SELECT job_tran_employee_id FROM dbo.Job_Tran_Config_Employee_Step WHERE return_step = 4)") + " "
                      + CmsWhereStepEmployeeId + CmsWhereCurrentStepIndex("STEP_4") + CmsWhereOrganizationId + CmsWhereEmployeeId;

                    sWhere += " UNION ALL " + GetFrom("Job_Tran_Employee_Id IN (SELECT job_tran_employee_id FROM dbo.Job_Tran_Config_Employee_Step WHERE return_step = 5)") + " "
                      + CmsWhereStepEmployeeId + CmsWhereCurrentStepIndex("STEP_5") + CmsWhereOrganizationId + CmsWhereEmployeeId;
                }
                //Điều kiện ngày
                if (Start >= new DateTime(1900, 01, 01) && End >= new DateTime(1900, 01, 01))
                {
                    // The date condition is appended after the last union branch under the same
                    // 1900 floor check used in LoadData.
                    String[] _with_0 = new String[]{sWhere, "AND a.", "valid_date", " Between ",
                        GARRERIAMain.BuildParameterName(Start), "", " AND ", GARRERIAMain.SqlFortmat(End, true)};
                    sWhere = string.Concat(_with_0);
                }
            }
            // CmsOrderBy is appended once, after all branches, so it orders the combined result.
            sWhere = sWhere + CmsOrderBy;
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sWhere);
            // Every parameter any fragment might use is bound on each call. Unused ones are still
            // sent with the command.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P2", DbType.String, Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@ListPrKey", DbType.String, listPrKey);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P3", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "step_employee_id", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P_Start", DbType.DateTime, this.Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P_End", DbType.DateTime, this.End);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P9", DbType.String, Status);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "@P1", DbType.String, Organization_Id);
            // The existing rows are cleared before the refill, as in LoadData. No AcceptChanges
            // follows here.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }

}
