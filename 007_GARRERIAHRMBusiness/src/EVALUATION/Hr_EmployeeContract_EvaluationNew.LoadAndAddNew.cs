/*
 * Fills the class's DataSet with lookup tables, sets the access right, builds a new
 * contract-evaluation row with its approval workflow, and loads the evaluation list from the
 * database. LoadOtherDm adds each lookup table only when the DataSet does not yet hold one by that
 * name, so it can be called more than once. AddNew reads Employee_Id, Job_Tran_Id and
 * Contract_EvaluationType, which must be set before it is called. LoadData uses Start_Date,
 * End_Date, Job_Tran_Status_Id, Contract_Type_Id and the user's organization settings to shape its
 * query, then refills the table named TableName.
 */
#region using

using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections;
using System.Data;
using Functions = GARRERIA.Base.Utilities.Functions;

#endregion using

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Summary description for Hr_EmployeeContract_EvaluationNew.
    /// </summary>
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        #region variables

        #region Filter details


        #endregion Filter details

        #endregion variables

        #region methods

        #region Overrided methods

        /// <summary>
        /// Load tat ca cac danh muc.
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, all four lookups inside this block are skipped; only the
            // Pr_Parameter table below is still loaded.
            if(!this.NoDanhmuc)
            {
                #region Job_Tran_Status chi view thoi

                // IndexOf returns -1 when no table has that name. The check matters because
                // DataSet.Tables.Add throws on a duplicate table name.
                if(this.DataSet.Tables.IndexOf(Job_Tran_Status.TableName) < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet. It is
                    // renamed so later IndexOf checks and bindings find it under
                    // Job_Tran_Status.TableName.
                    DataTable tb = Job_Tran_Status.LoadStatus3(this.GARRERIAMain).Copy();
                    tb.TableName = Job_Tran_Status.TableName;
                    this.DataSet.Tables.Add(tb);
                }

                #endregion Job_Tran_Status chi view thoi

                #region Dm_search_status

                if(this.DataSet.Tables.IndexOf(Dm_search_status.TableName) < 0)
                {
                    // Builds an in-memory list of exactly two search statuses, CANCEL and
                    // APPROVED, with labels from the resource manager and built-in Vietnamese
                    // fallback text.
                    DataTable dm = new DataTable(Dm_search_status.TableName);
                    DataColumn dmId = dm.Columns.Add(Dm_search_status.col_search_status_id);
                    DataColumn dmName = dm.Columns.Add(Dm_search_status.col_search_status_name);

                    DataRow r = dm.NewRow();
                    r[Dm_search_status.col_search_status_id] = Job_Tran_Status.CANCEL;
                    r[Dm_search_status.col_search_status_name] = this.GARRERIAMain.ResourceManager.GetLocalizedText("hrm_lblJob_Tran_Status_Id", "Trạng thái hủy");
                    dm.Rows.Add(r);

                    r = dm.NewRow();
                    r[Dm_search_status.col_search_status_id] = Job_Tran_Status.APPROVED;
                    r[Dm_search_status.col_search_status_name] = this.GARRERIAMain.ResourceManager.GetLocalizedText("hrm_lblJob_Tran_Status_Id_Approved", "Trạng thái duyệt");
                    dm.Rows.Add(r);

                    this.DataSet.Tables.Add(dm);
                }

                #endregion Dm_search_status

                #region Hr_Organization

                if(this.DataSet.Tables.IndexOf(Hr_Organization.TableName) < 0)
                {
                    // The shared organization table on GARRERIAMain is copied, so it can join this
                    // DataSet and edits here do not reach the shared instance.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                #endregion

                #region Dm_job_tran_hide_column

                if(this.DataSet.Tables.IndexOf(Dm_job_tran_hide_column.TableName) < 0)
                {
                    // Loads the hide-column settings for the CONTRACT_EVA_NEW transaction and the
                    // logged-in user's employee id straight into the DataSet under
                    // Dm_job_tran_hide_column.TableName.
                    string sql = Dm_job_tran_hide_column.GetTran_Code;
                    System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Dm_Job_Tran.col_tran_id, DbType.Int64, Dm_Job_Tran.CONTRACT_EVA_NEW);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee.col_employee_id, DbType.Int64, this.GARRERIAMain.UserInfo.EmployeeId);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Dm_job_tran_hide_column.TableName);
                }

                #endregion
            }

            // This check sits outside the NoDanhmuc block, so the localized parameter table is
            // loaded in every case where it is missing.
            if(this.DataSet.Tables.IndexOf(Pr_Parameter.TableName) < 0)
            {
                DataTable pr = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Pr_Parameter.TableName, Pr_Parameter.col_parameter_name, Pr_Parameter.col_parameter_group);
            }
        }

        /// <summary>
        /// Thiết lập quyền truy cập hàm.
        /// </summary>
        public override void SetRole()
        {
            // Sets the function code that permission checks for this form are matched against.
            this.mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_EVALUATION_NEW;
        }

        /// <summary>
        /// Thêm mới 1 dòng dữ liệu vào bảng.
        /// </summary>
        /// <returns>1 dòng dữ liệu mới.</returns>
        public override DataRow AddNew()
        {
            // A missing or unconvertible DRAFT_JOB system variable is swallowed by the empty catch
            // and leaves isDraft false.
            bool isDraft = false;
            try
            {
                isDraft = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar(GARRERIA.Base.Functions.GARRERIAFunction.DRAFT_JOB));
            }
            catch { }

            DataRow r = base.AddNew();
            r[Evaluation_Config.col_evaluation_type_id] = this.Contract_EvaluationType;
            r[Hr_Employee.col_employee_id] = this.Employee_Id;
            r[Dm_Job_Tran.col_tran_id] = this.Job_Tran_Id;

            // With DRAFT_JOB on, a new row starts as DRAFT; otherwise it starts as CHECK. The
            // cancel status is always CANCEL.
            r[Hr_Tran_Status.col_tran_status_id] = isDraft ? Job_Tran_Status.DRAFT : Job_Tran_Status.CHECK; // Trạng thái
            r[Hr_Tran_Status.col_cancel_tran_status_id] = Job_Tran_Status.CANCEL;
            // The creator is the user's employee id here, but the else branch below overwrites it
            // with UserID.
            r[Hr_Employee.col_creator] = this.GARRERIAMain.UserInfo.EmployeeId;

            #region Xác định quy trình.

            // A null Employee_Id is not equal to string.Empty, so it also takes this branch and is
            // passed to GetManager.
            if(Employee_Id != string.Empty) // Người tạo.
            {
                // GetManager returns the workflow steps for this employee on CONTRACT_EVA_NEW. The
                // first step row supplies the job id, object id and organization type copied
                // below.
                DataSet ds = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, Dm_Job_Tran.CONTRACT_EVA_NEW, Employee_Id, "", null, Pr_SearchType.ADVANCE);
                if(ds.Tables[Job_Tran_Config_Employee_Step.TableName].Rows.Count == 0)
                {
                    // An employee with no configured step cannot create the form; the localized
                    // message is raised as a plain Exception.
                    throw new Exception(this.GARRERIAMain.ResourceManager.GetLocalizedText("NoJobConfig", "Nhân sự hiện tại không nằm trong quy trình phiếu.\nVui lòng kiểm tra lại quy trình."));
                }

                r[Hr_Dm_job.col_job_id] = ds.Tables[Job_Tran_Config_Employee_Step.TableName].Rows[0][Hr_Dm_job.col_job_id];
                r[Approved_Step.col_configemployeestepid] = Job_Tran_Config_Step.STEP_ONE_ID; // Bước 1.
                r[Job_Tran_Config_Employee_Step.col_object_id] = ds.Tables[Job_Tran_Config_Employee_Step.TableName].Rows[0][Job_Tran_Config_Employee_Step.col_object_id];
                r[Job_Tran_Config_Employee_Step.col_organization_type] = ds.Tables[Job_Tran_Config_Employee_Step.TableName].Rows[0][Job_Tran_Config_Employee_Step.col_organization_type];
                // The Approved_Step and Job_Tran_Config_Step tables are optional in the result.
                // Each is checked for presence and rows before use, so the manager and config id
                // stay unset when either is absent or empty.
                if(ds.Tables.IndexOf(Approved_Step.TableName) >= 0)
                {
                    if(ds.Tables[Approved_Step.TableName].Rows.Count > 0)
                    {
                        r[Hr_Employee.col_manager_employee_id] = ds.Tables[Approved_Step.TableName].Rows[0][Hr_Employee.col_employee_id];
                    }
                }
                if(ds.Tables.IndexOf(Job_Tran_Config_Step.TableName) >= 0)
                {
                    if(ds.Tables[Job_Tran_Config_Step.TableName].Rows.Count > 0)
                    {
                        r[Hr_EmployeeContract.col_configid] = ds.Tables[Job_Tran_Config_Step.TableName].Rows[0][Hr_EmployeeContract.col_configid];
                    }
                }

                // Holds a temporary table, named after the description column, with four columns:
                // employee, status, step and organization. It is filled twice and serialized to
                // JSON each time.
                DataTable dt = new DataTable(Dm_Job_Tran.col_description);
                DataColumn c1 = dt.Columns.Add(Hr_Employee.col_employee_id);
                DataColumn c2 = dt.Columns.Add(Hr_Tran_Status.col_tran_status_id);
                DataColumn c3 = dt.Columns.Add(Approved_Step.col_configemployeestepid);
                DataColumn c4 = dt.Columns.Add(Hr_Organization.col_organization_id);
                DataRow r1;
                // Only steps with an id of 0 or more, except 10 and 11, go into description. For
                // step ids -1, 1, 2 and 10, only 1 and 2 are written.
                foreach(DataRow r2 in ds.Tables[Job_Tran_Config_Employee_Step.TableName].Select("configemployeestepid > -1 and configemployeestepid not in (10, 11)"))
                {
                    r1 = dt.NewRow();

                    r1[Hr_Employee.col_employee_id] = r2[Hr_Employee.col_employee_id];
                    r1[Hr_Tran_Status.col_tran_status_id] = r2[Hr_Tran_Status.col_tran_status_id];
                    r1[Approved_Step.col_configemployeestepid] = r2[Approved_Step.col_configemployeestepid];
                    r1[Hr_Organization.col_organization_id] = r2[Hr_Organization.col_organization_id];
                    dt.Rows.Add(r1);
                }
                r[Dm_Job_Tran.col_description] = Newtonsoft.Json.JsonConvert.SerializeObject(dt);
                // Clear removes the filtered rows so the same table can be refilled with every
                // step for description_all.
                dt.Clear();

                // This second pass copies every step row with no filter. The enumerator is
                // disposed in finally when it supports IDisposable.
                System.Collections.IEnumerator stepEnumerator = ds.Tables[Job_Tran_Config_Employee_Step.TableName].Rows.GetEnumerator();
                try
                {
                    while(stepEnumerator.MoveNext())
                    {
                        DataRow drJ = (System.Data.DataRow)stepEnumerator.Current;
                        DataRow r2 = dt.NewRow();
                        r2[Hr_Employee.col_employee_id] = drJ[Hr_Employee.col_employee_id];
                        r2[Hr_Tran_Status.col_tran_status_id] = drJ[Hr_Tran_Status.col_tran_status_id];
                        r2[Approved_Step.col_configemployeestepid] = drJ[Approved_Step.col_configemployeestepid];
                        r2[Hr_Organization.col_organization_id] = drJ[Hr_Organization.col_organization_id];
                        dt.Rows.Add(r2);
                    }
                }
                finally
                {
                    IDisposable disposable = stepEnumerator as IDisposable;
                    if(disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // description_all therefore lists the full step set, while description lists only
                // the filtered one.
                r[Dm_Job_Tran.col_description_all] = Newtonsoft.Json.JsonConvert.SerializeObject(dt);
            }
            else
            {
                // Without an employee, the workflow is not looked up. The row gets empty employee,
                // manager and config ids, a new Guid as job id, current timestamps, step one, and
                // the user's UserID as creator and modifier.
                r[Hr_Employee.col_employee_id] = string.Empty;
                r[Hr_Employee.col_Create_date] = DateTime.Now;
                r[Configemployeestep.col_create_date] = DateTime.Now;
                r[Approved_Step.col_configemployeestepid] = Job_Tran_Config_Step.STEP_ONE_ID;
                r[Hr_Employee.col_creator] = this.GARRERIAMain.UserInfo.UserID;
                r[Hr_Employee.col_modifier] = this.GARRERIAMain.UserInfo.UserID;
                r[Hr_Dm_job.col_job_id] = Guid.NewGuid();
                r[Hr_Employee.col_manager_employee_id] = string.Empty;
                r[Hr_EmployeeContract.col_configid] = string.Empty;
            }

            #endregion Xác định quy trình.

            return r;
        }

        /// <summary>
        /// Nạp dữ liệu cho table.
        /// </summary>
        public override void LoadData()
        {
            // Starts from the stored select template. The filters below rewrite tokens in it
            // before parameters are bound.
            string sql = Hr_Employee_Evaluation_New.sqlPr_Hr_Employee_Evaluation_SelectViewUpdate;

            if(!string.IsNullOrEmpty(this.Job_Tran_Status_Id))
            {
                // The status token is swapped for its parameter name only when a status id is set,
                // so without one the template text is left as it is.
                sql = sql.ReplaceFirst(Hr_Tran_Status.col_tran_status_id, this.GARRERIAMain.BuildParameterName(Hr_Tran_Status.col_tran_status_id));
            }

            if(!string.IsNullOrEmpty(this.Contract_Type_Id))
            {
                sql = sql.ReplaceFirst(Hr_EmployeeContract.col_contract_type_id, this.GARRERIAMain.BuildParameterName(Hr_EmployeeContract.col_contract_type_id));
            }

            #region DK_Organization

            // Users outside the approver organization get an organization filter in place of the
            // search-option token. The filter's generic column name is renamed to the evaluation
            // view's column.
            if(this.GARRERIAMain.UserInfo.OrganizationID != this.GARRERIAMain.Parameter.Approver_Organization)
            {
                sql = sql.ReplaceFirst(Hr_Employee_Evaluation_New.col_search_option_filter, this.GetOrganizationFilter().Replace("Organization_ID", Hr_Employee_Evaluation_New.col_organization_id));
            }

            // A non-empty pr-organization list adds a second filter on the pr-organization column,
            // written into the same search-option token.
            if(this.GARRERIAMain.UserInfo.ListPrOrganizationID != "")
            {
                sql = sql.ReplaceFirst(Hr_Employee_Evaluation_New.col_search_option_filter, this.GetPrOrganizationFilter().Replace("Pr_Organization_ID", Hr_Employee_Evaluation_New.col_pr_organization_id));
            }

            #endregion DK_Organization

            #region Lọc ngày

            // Adds the parameter names for evaluation type, start date and end date to the end of
            // the query text.
            string[] SQLAll = new string[]
            {
                sql,
                "",
                this.GARRERIAMain.BuildParameterName(Evaluation_Config.col_evaluation_type_id),
                "",
                this.GARRERIAMain.BuildParameterName(Hr_Employee.col_Create_date),
                "",
                this.GARRERIAMain.BuildParameterName(Configemployeestep.col_modify_date)
            };

            sql = string.Concat(SQLAll);
            sql = string.Concat(sql, "");

            #endregion Lọc ngày

            // All five parameters are bound every time, whichever tokens were rewritten. The two
            // dates are bound as Date, and the three ids as Int64.
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee.col_Create_date, DbType.Date, Start_Date);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Configemployeestep.col_modify_date, DbType.Date, End_Date);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Tran_Status.col_tran_status_id, DbType.Int64, Job_Tran_Status_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Evaluation_Config.col_evaluation_type_id, DbType.Int64, Contract_EvaluationType);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, Hr_EmployeeContract.col_contract_type_id, DbType.Int64, Contract_Type_Id);
            // Existing rows are cleared first so a reload replaces the earlier results instead of
            // adding the new rows to them. The indexer returns null when the table does not exist
            // yet.
            if(this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Points DataTable at the freshly loaded table so later calls such as
            // CalculationEvaluation see the new rows.
            this.DataTable = this.DataSet.Tables[this.TableName];

            #region Thành tiền

            // Totals are calculated only when rows were loaded and the customer is Customer_V5.
            if(this.DataTable.Rows.Count > 0)
            {
                if(this.GARRERIAMain.Customer == Customer.Customer_V5)
                {
                    CalculationEvaluation();
                }
            }

            #endregion
        }
        #endregion Overrided methods

        #endregion methods
    }
}
