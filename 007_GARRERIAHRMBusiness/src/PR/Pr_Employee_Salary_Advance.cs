/*
 * Manages salary advance records stored in pr_employee_salary_advance. It declares the field list,
 * loads rows joined with employee names in language VN and organization names, and starts new rows
 * as drafts for the current user. LoadDataByStep builds a filtered list from UserType, Status,
 * ListPrKey or the StartDate/EndDate range, and adds the checker and approver tables from the
 * reverse-org step to the shared DataSet. SendEmail asks GetFullEmailStep for the people at the
 * record's current level, each tagged with a Lvl_id, and picks recipients by template. GetDataAPI
 * walks from a start day to an end day, pulls advances from the Weway API, maps Weway codes
 * through GetEmployeeID, and inserts or updates rows before saving each day.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Ixvilia_Econtract;
using GARRERIA.HRMBusiness.TempHtml;


namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Business object for salary advance rows. The public fields below are filters that
    /// LoadDataByStep reads, so the caller sets them before loading.
    /// </summary>
    public class Pr_Employee_Salary_Advance : ObjectBase
    {
        /// <summary>
        /// Together with EndDate, bounds accounting_date in LoadDataByStep, but only when ListPrKey
        /// is empty.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// When non-empty, keeps only rows whose approved_flg equals this value; single quotes are
        /// doubled before it goes into the SQL text.
        /// </summary>
        public string Status = string.Empty;
        /// <summary>
        /// Compared with CommonUserType.EMPLOYEE_ID and CHECKER_ID in LoadDataByStep; any other
        /// value adds no user-based restriction.
        /// </summary>
        public string UserType = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataByStep filters on pr_key with this list and drops the date range
        /// filter.
        /// </summary>
        public string ListPrKey = string.Empty;

        /// <summary>
        /// Read only in the checker branch of LoadDataByStep, where it narrows the rows to one
        /// organization.
        /// </summary>
        public string Org_Id = string.Empty;

        /// <summary>
        /// LoadData runs before LoadFields, so a plain construction queries every row the
        /// organization filter allows.
        /// </summary>
        public Pr_Employee_Salary_Advance(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Employee_Salary_Advance")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true skips the query, so a caller can set Condittion first and then call
        /// LoadData itself, as GetDataAPI does.
        /// </summary>
        public Pr_Employee_Salary_Advance(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Salary_Advance")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet without querying the database.
        /// </summary>
        public Pr_Employee_Salary_Advance(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Employee_Salary_Advance")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but with an explicit table name handed to the base
        /// class.
        /// </summary>
        public Pr_Employee_Salary_Advance(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Pr_Employee_Salary_Advance")
        {
            LoadFields();
        }

        /// <summary>
        /// Ties this object to the salary advance CRUD permission.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_ADVANCE;
        }

        /// <summary>
        /// Registers each column with its name, DbType and a true flag for TableName; the column
        /// names must match those returned by LoadData.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_key", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ww_employee_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "accounting_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "paid_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "posting_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "billing_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "transaction_type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "document_type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "temporary_id", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Text_line", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_advance", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_advance_remain", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "document_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pay_status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "accounting_period", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "from_period", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "to_period", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reference", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "input", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_update", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "reference_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "input_salary_advance", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tranf_flag", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LoginID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "active_flg", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "approved_flg", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cost_center_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "project_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "internal_order_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lvl_no", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "open_doc", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Org_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_name_vn", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "email", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approved_date", DbType.DateTime, true));
            // Comma-separated column names that the base class treats as excluded; the names are
            // written exactly as listed here.
            ExcludedFieldList = "Active_flg,LastUpdate,employee_id,posting_date,billing_date,input,input_salary_advance,approved_flg,LoginID";
        }
        /// <summary>
        /// Orders the inner query by pr_key descending and numbers the outer rows with ROWNUM as
        /// Stt, so Stt 1 is the highest pr_key. For example, keys 9, 7 and 4 get Stt 1, 2 and 3.
        /// </summary>
        public override void LoadData()
        {
            // The where clause opens a parenthesis after 1=1; the organization filter line closes
            // it, so both lines must change together.
            string cmdText = "SELECT ROWNUM AS Stt, t.* FROM (select emp.*, b.Employee_name_vn, per.org_name from pr_employee_salary_advance emp " +
                             "left join dm_hr_employee_lang b on emp.employee_id = b.employee_id and b.language_id = 'VN' " +
                             "left join pr_organization per on emp.Org_id = per.Org_id where (1=1";

            if (!string.IsNullOrEmpty(this.Condittion))
            {
                // String.Replace is literal and case-sensitive, so only a lowercase employee_id in
                // the condition is qualified as emp.employee_id. This keeps it from being
                // ambiguous with the joined b.employee_id.
                cmdText = cmdText + " and " + this.Condittion.Replace("employee_id", "emp.employee_id");
            }
            // The organization filter is always appended, and its Org_Id is rewritten to
            // per.Org_id; the rewrite also matches only the exact casing Org_Id.
            cmdText = cmdText + " and " + this.GetPrOrganizationFilter().Replace("Org_Id", "per.Org_id") + ")";
            cmdText = cmdText + " ORDER BY emp.pr_key DESC) t";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

            if (DataTable != null)
            {
                // Clears the rows from an earlier load before the same table is refilled.
                this.DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Points DataTable at the table in the DataSet so later edits and saves use the
            // refreshed rows.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// The 1=2 condition returns no rows, so only the column layout of dm_pr_emp_sa_adva is
        /// loaded. The lookup tables are then added for editing.
        /// </summary>
        public override void LoadEmptyData()
        {
            string cmdText = "select * from dm_pr_emp_sa_adva where 1=2";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);

            if (DataTable != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Each lookup is added only when a table with that name is absent, because adding a second
        /// table with the same name to a DataSet throws.
        /// </summary>
        public override void LoadOtherDm()
        {

            if (this.DataSet.Tables.IndexOf("Dm_Pr_Organization") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Pr_Organization", "Organization_code", "Organization_name");
            }

            if (this.DataSet.Tables.IndexOf("Dm_Hr_Employee") < 0)
            {
                // This employee lookup is the table GetEmployeeID scans for ww_employee_id values.
                string cmdText = @"select  a.*, b.Employee_name_vn from Dm_Hr_Employee a left join dm_hr_employee_lang b 
                                    on a.employee_id = b.employee_id and b.language_id = 'VN'";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Hr_Employee", "Organization_code", "Organization_name", cmdText);
            }

            if (this.DataSet.Tables.IndexOf("Dm_Pr_Organization_Min") < 0)
            {
                // A DataTable can belong to only one DataSet, so a copy is added instead of the
                // shared table held by GARRERIAMain.
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

        }

        /// <summary>
        /// After the base row is created, defaults are set: job type in Active_flg, status DRAFT,
        /// today's accounting date, level 0, and the current user as employee and login. GetDataAPI
        /// overrides several of these afterwards.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow mRow = base.AddNew();

            mRow["Active_flg"] = Dm_Job_Tran.PR_SALARY_ADVANCE;
            mRow["approved_flg"] = Job_Tran_Status.DRAFT;
            mRow["accounting_date"] = DateTime.Today;
            mRow["lvl_no"] = 0;

            mRow["employee_id"] = GARRERIAMain.UserInfo.EmployeeId;
            mRow["LoginID"] = GARRERIAMain.UserInfo.UserID;

            return mRow;
        }

        #region "Load Data"

        /// <summary>
        /// Fetches the reverse-org step for the current employee and the salary advance job type.
        /// That step supplies the checker and approver tables and the list of organizations the
        /// user may see.
        /// </summary>
        public void LoadDataByStep()        
        {
            DbCommand cmd = null;
            string cmdText = string.Empty;

            Job_Step job_Step = Job_Tran_Config.GetReverseOrg(GARRERIAMain, Hrm_Job.Dm_Job_Tran.PR_SALARY_ADVANCE, GARRERIAMain.UserInfo.EmployeeId, "");

            // Load danh sách Manager, nhân viên kiểm tra của user
            if (this.DataSet.Tables.IndexOf("dm_pr_manager_check_salary_advance") < 0)
            {
                // The checker and approver tables are attached only on the first call for this
                // DataSet; later calls keep the first ones even though the step is fetched again.
                this.DataSet.Tables.Add(job_Step.Dm_Checker);
            }

            if (this.DataSet.Tables.IndexOf("dm_pr_manager_salary_advance") < 0)
            {
                this.DataSet.Tables.Add(job_Step.Dm_Approver);
            }

            if (this.DataSet.Tables.IndexOf("Dm_Pr_Organization_Step") < 0)
            {
                // Loads only the organizations listed in the step, as a lookup named
                // Dm_Pr_Organization_Step.
                cmdText = "select * from Pr_Organization where Org_id in " + job_Step.listPrOrg.PopulateString();

                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Dm_Pr_Organization_Step", "Organization_code", "Org_name", cmdText);
            }

            // The where 1=1 start lets every optional filter below be appended with a leading and.
            cmdText = "select  a.*, b.Employee_name_vn, c.org_name from pr_employee_salary_advance a left join dm_hr_employee_lang b " +
                      "on a.employee_id = b.employee_id  and b.language_id = 'VN' " +
                      "left join pr_organization c on a.Org_id = c.Org_id where 1=1 ";

            // An employee sees rows where they are the subject or where input_employee_id is
            // theirs.
            if (UserType == CommonUserType.EMPLOYEE_ID)
            {
                cmdText = cmdText + " and (a.employee_id = '" + GARRERIAMain.UserInfo.EmployeeId + "' or a.input_employee_id = '" + GARRERIAMain.UserInfo.EmployeeId + "')";
            } 
            else if (UserType == CommonUserType.CHECKER_ID)
            {
                // A checker sees every row in the step's organizations except those withdrawn or
                // still in draft, optionally narrowed to Org_Id.
                cmdText = cmdText + " and a.approved_flg <> '" + Job_Tran_Status.WITHDRAW + "' and a.approved_flg <> '" + Job_Tran_Status.DRAFT + "' and a.Org_id in " + job_Step.listPrOrg.PopulateString();
                if (!string.IsNullOrEmpty(Org_Id))
                {
                    cmdText = cmdText + " and a.Org_Id = '" + Org_Id.Replace("'", "''") + "'";
                }
            } 

            // The Status filter stacks on top of the user-type filter rather than replacing it.
            if (!string.IsNullOrEmpty(Status))
            {
                cmdText = cmdText + " and a.approved_flg = '" + Status.Replace("'", "''") + "'";
            }

            // A non-empty ListPrKey takes priority: rows are matched by key, and StartDate/EndDate
            // are ignored.
            if (!(string.IsNullOrEmpty(this.ListPrKey)))
            {
                cmdText = cmdText + " and a.pr_key in (" + this.ListPrKey.PopulateString() + ")";
            } else
            {
                cmdText = cmdText + " and a.accounting_date between " + this.StartDate.ParseDate() + " and " + this.EndDate.ParseDate();
            }

            // The extra condition gets the same literal, case-sensitive rewrite of employee_id
            // into a.employee_id as in LoadData.
            if (!string.IsNullOrEmpty(Condittion))
            {
                cmdText = cmdText + " and " + Condittion.Replace("employee_id", "a.employee_id");
            }

            cmdText = cmdText + " ORDER BY pr_key DESC";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // Clears the current rows so the refill holds only this query's result.
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion
        #region "Method"

        /// <summary>
        /// Returns true when the employee has any row whose approved_flg is outside the final
        /// states ACCEPT, APPROVED, REJECT and CANCEL. A null employee_id is treated as empty.
        /// Under SQL NOT IN rules, a row with a null approved_flg does not count.
        /// </summary>
        public static bool CheckExistPendingOrder(GARRERIAMain garreRiaMain, string employee_id, string pr_key)
        {
            string cmdText = "Select * from pr_employee_salary_advance where employee_id = '" + (employee_id ?? string.Empty).Replace("'", "''")
                           + "' and approved_flg not in ('" + Job_Tran_Status.ACCEPT
                           + "', '" + Job_Tran_Status.APPROVED
                           + "', '" + Job_Tran_Status.REJECT
                           + "', '" + Job_Tran_Status.CANCEL + "')";

            // Passing the key of the record being edited keeps that record from counting as its
            // own pending request.
            if (!string.IsNullOrEmpty(pr_key))
            {
                cmdText = cmdText + " and pr_key <> '" + pr_key.Replace("'", "''") + "'";
            }

            DbCommand cmd = garreRiaMain.DbMain.GetSqlStringCommand(cmdText);

            // Only the row count matters; a single match is enough to return true.
            if (garreRiaMain.DbMain.LoadDataTable(cmd, "Result").Rows.Count > 0)
            {
                return true;
            } else
            {
                return false;
            }
        }
        /// <summary>
        /// Gửi mail
        /// </summary>
        public void SendEmail(GARRERIAMain GarreriaMain, DataRow Row, string TemplateId)
        {
            string email = string.Empty;
            string email_cc = string.Empty, subject = string.Empty, content = string.Empty;

            // Every failure inside is caught and logged under SendEmailPrSalaryAdvance, so a mail
            // problem never reaches the caller.
            try
            {
                //Kiểm tra cấu hình có được cho phép gửi mail
                if (string.IsNullOrEmpty(Convert.ToString(GarreriaMain.SystemVars.GetSystemVar("sendemail"))))
                {
                    return;
                }

                //Kiểm tra cấu hình hoàn thành quy trình có được phép gửi trùng mail
                if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Row["employee_id"].ToString(), Row["active_flg"].ToString(), Row["Org_Id"].ToString()))
                {
                    return;
                }

                // GetFullEmailStep tags each recipient row with a Lvl_id. Check managers are
                // joined into listEmail, approve managers into listEmail_cc, and the first
                // employee-level address becomes listEmail_app.
                DataTable dtStep = GetFullEmailStep(GarreriaMain, Row);
                string listEmail = string.Join("; ", dtStep.AsEnumerable().Where(row => row.Field<string>("Lvl_id") == ConfigLevel.LEVEL_CHECK_MANAGER)
                                                                           .Select(row => row.Field<string>("email")).ToList());

                string listEmail_cc = string.Join("; ", dtStep.AsEnumerable().Where(row => row.Field<string>("Lvl_id") == ConfigLevel.LEVEL_APPROVE_MANAGER)
                                                                             .Select(row => row.Field<string>("email")).ToList());

                string listEmail_app = dtStep.AsEnumerable().Where(row => row.Field<string>("Lvl_id") == ConfigLevel.LEVEL_EMPLOYEE)
                                                                       .Select(row => row.Field<string>("email")).FirstOrDefault();

                // A new request goes to the check managers, or to the approve managers when there
                // are none. APPROVED goes to the approve managers and REJECT goes to the
                // requester. Any other template leaves email empty, so the mail is logged and not
                // sent.
                switch (TemplateId)
                {
                    case Email_Template.PR_SALARY_ADVANCE:
                        if (!string.IsNullOrEmpty(listEmail))
                        {
                            email = listEmail;
                            break;
                        }
                        else
                        {
                            email = listEmail_cc; 
                            break;
                        }
                    case Email_Template.APPROVED:
                        email = listEmail_cc;
                        break;
                    case Email_Template.REJECT:
                        email = listEmail_app;
                        break;
                }

                //Gửi mail Reject đến employee_id, Các trường hợp khác đến người duyệt dựa trên step đc coinfig 
                if (!string.IsNullOrEmpty(email))
                {
                    //Lấy template mail
                    TemplateHtm mTemplate = new Rpt_Hr_Plan_OverTime_New_Mail(GarreriaMain, Row["pr_key"].ToString());
                    // Loads the template for TemplateId for this record's key; the subject and
                    // body are then built from the template's data set, title and content.
                    mTemplate.GetHtml(string.Empty, TemplateId);

                    //Build Title và Mã HTML
                    subject = mTemplate.bindTitle(mTemplate.mDataSet, mTemplate.mtitle);
                    content = mTemplate.bindSource(mTemplate.mDataSet, mTemplate.mContent);

                    //Send Mail
                    Sys_SendMail pTableAdapter = new Sys_SendMail(GarreriaMain, email, subject, content) { list_to = email, list_cc = email_cc };
                    // Send_Mail returns false on failure; the recipients and subject are then
                    // written to the error log.
                    bool result = pTableAdapter.Send_Mail();

                    if (!result)
                    {
                        Error_Log.Logging(GarreriaMain, "SendEmailPrSalaryAdvance", Row["active_flg"].ToString(), "list_mail: " + email
                                                                                                    + "; list_mail_cc: " + email_cc
                                                                                                    + "; email: " + subject
                                                                                                    + ";");
                    }
                }
                else
                {
                    // With no recipient, only a log entry is written, and the subject in it is
                    // still empty.
                    Error_Log.Logging(GarreriaMain, "SendEmailPrSalaryAdvance", Row["active_flg"].ToString(), "list_mail: " + email
                                                                                        + "; list_mail_cc: " + email_cc
                                                                                                + "; email: " + subject
                                                                                                + ";");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the recipient list and subject known at that point,
                // plus the exception message.
                Error_Log.Logging(GarreriaMain, "SendEmailPrSalaryAdvance", Row["active_flg"].ToString(), "list_mail: " + email
                                                                                        + "; list_mail_cc: " + email_cc
                                                                                                + "; email: " + subject
                                                                                                + "; Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Works out who acts next from the row's lvl_no. Level 0 uses the cost_center_id value, or
        /// project_id when that is empty. Levels below the top manager level use the managers one
        /// level higher. The top level uses every checker. The requester is always added, the ids
        /// are looked up in Dm_Hr_Employee, and each row is tagged with a Lvl_id.
        /// </summary>
        public DataTable GetFullEmailStep(GARRERIAMain GarreriaMain, DataRow Row)
        {
            string Employee_id = Row["Employee_Id"].ToString();
            // An empty lvl_no becomes -1, which falls into the manager branch and selects managers
            // at level 0.
            int last_step_row_id = string.IsNullOrEmpty(Row["lvl_no"].ToString()) ? -1 : Convert.ToInt32(Row["lvl_no"]);

            string listMail = string.Empty;

            // GetManager returns the managers in Dm_Pr_Organization and the checkers in
            // Dm_HR_Employee; lvl_no in the manager table must be non-null, because Field<int>
            // cannot read a null.
            DataSet dsManager = Job_Tran_Config.GetManager(GarreriaMain, Row["active_flg"].ToString(), Employee_id);

            List<string> listManager = new List<string>();
            List<string> listCheck = new List<string>();

            //Dssách quản lý
            DataTable dtManager = dsManager.Tables["Dm_Pr_Organization"];

            //Dssách nhân viên kiểm tra
            DataTable dtCheck = dsManager.Tables["Dm_HR_Employee"];

            //Đang ở bước quản lý kiểm tra
            int last_lvl = dtManager.Rows.Count > 0 ? dtManager.AsEnumerable().Max(r => r.Field<int>("lvl_no")) : 2;

            // Example: with managers at levels 1, 2 and 3, last_lvl is 3. A row at level 1 goes to
            // the level 2 managers, and a row at level 3 goes to all checkers. With no manager
            // rows, last_lvl defaults to 2.
            if (last_step_row_id < last_lvl && last_step_row_id >= -1)
            {
                // At level 0 the cost center or project value itself is used as the next
                // recipient's employee id.
                if (last_step_row_id == 0)
                {
                    if (!string.IsNullOrEmpty(Row["cost_center_id"].ToString()))
                    {
                        listMail = Row["cost_center_id"].ToString();
                        listManager.Add(Row["cost_center_id"].ToString());
                    } 
                    else
                    {
                        listMail = Row["project_id"].ToString();
                        listManager.Add(Row["project_id"].ToString());
                    }

                } else
                {
                    // Selects the managers exactly one level above the row's current level.
                    listManager = dtManager.AsEnumerable().Where(r => r.Field<int>("lvl_no") == last_step_row_id + 1)
                                            .Select(r => r.Field<string>("employee_id")).ToList();

                    listMail = string.Join("; ", listManager);
                }


            }
            else if (last_step_row_id == last_lvl)
            {
                // Once the top level is reached, every checker becomes a recipient.
                listCheck = dtCheck.AsEnumerable().Select(r => r.Field<string>("employee_id")).ToList();

                listMail = string.Join("; ", listCheck);
            }

            // A level above last_lvl leaves listMail empty, so only the requester is looked up.
            if (!string.IsNullOrEmpty(listMail))
            {
                listMail = listMail + "; " + Employee_id;
            }
            else
            {
                listMail = Employee_id;
            }

            // The id list built in listMail is turned into the IN list; only the columns of
            // Dm_Hr_Employee come back.
            var sql = "SELECT a1.* FROM Dm_Hr_Employee a1 LEFT JOIN (SELECT a.employee_id, g.Position_name " +
                        "FROM Pr_Organization_File_Detail a LEFT JOIN Pr_Organization_File b ON a.file_id = b.file_id AND a.Language_Id = b.Language_Id " +
                        "LEFT JOIN Pr_Organization g ON a.Language_Id = g.Language_Id AND a.project_id = g.org_id WHERE b.Approved_Flg <> 'CANCEL') b1 " +
                        " on a1.employee_id = b1.employee_id where a1.Employee_Id in (" + listMail.PopulateString() + ")";

            DataTable dt = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(sql), "Dm_Hr_Employee");

            //Xét lại trạng thái cho Dòng Last step
            foreach (DataRow dr in dt.Rows)
            {
                // The requester is tagged LEVEL_EMPLOYEE. Other rows are tagged as check managers
                // when a manager list was built, or as approve managers when checkers were used;
                // otherwise they stay untagged.
                if (dr["employee_id"].ToString() == Employee_id)
                {
                    dr["Lvl_id"] = ConfigLevel.LEVEL_EMPLOYEE;
                }
                else if (listManager.Count > 0)
                {
                    dr["Lvl_id"] = ConfigLevel.LEVEL_CHECK_MANAGER;
                }
                else if (listCheck.Count > 0)
                {
                    dr["Lvl_id"] = ConfigLevel.LEVEL_APPROVE_MANAGER;
                }
            
            }

            return dt;
        }

        /// <summary>
        /// Lấy dữ liệu tạm ứng từ API theo từng ngày
        /// </summary>
        /// <param name="_GarreriaMain">GARRERIA Main</param>
        /// <param name="daystart">Ngày bắt đầu lấy data</param>
        /// <param name="dayend">Ngày lấy data</param>
        public static int GetDataAPI(GARRERIAMain _GarreriaMain, DateTime daystart, DateTime dayend)
        {
            // Returns ErrorAdvanceNum codes when the API or registration setup is missing, and 0
            // after the day loop. Errors within a single day do not change the return value.
            Pr_Employee_Salary_Advance dm_Employee_Salary_Advance = null;
            DateTime countday = daystart;

            string conditional = string.Empty;

            // The API row supplies the endpoint URL, and its absence stops the import before any
            // day is processed.
            DataTable dtApi = Hr_Bussiness_Api.LoadDataTable(_GarreriaMain,
                                                                  GARRERIAHrmBussinessApi.Weway_Advance,
                                                                  Type_Signature.Hrm_Advance);

            if (dtApi == null || dtApi.Rows.Count <= 0)
            {
                return ErrorAdvanceNum.No_APIWeway;
            }

            DataTable dmWeWay_Registration = Weway_Registration_Info.LoadDataTable(_GarreriaMain, GARRERIAHrmBussinessApi.Weway_Advance);

            if (dmWeWay_Registration == null || dmWeWay_Registration.Rows.Count <= 0)
            {
                return ErrorAdvanceNum.No_APIWeway;
            }


            // Company code and Weway organization come from the first registration row; an empty
            // company code stops the import.
            string dataAPI = dmWeWay_Registration.Rows[0][Dm_WeWay_Registration_Info.Company_Code].ToString();
            string companyWW = dmWeWay_Registration.Rows[0][Dm_WeWay_Registration_Info.Org_WW].ToString();

            if (string.IsNullOrEmpty(dataAPI))
            {
                return ErrorAdvanceNum.No_CompanyCode;
            }


            // One client, built on the first API row's URL, serves every day in the loop.
            Weway_API wWay_API = new Weway_API(_GarreriaMain, dtApi.Rows[0][Dm_Portal_API.URL].ToString());
            wWay_API.Company_Code = dataAPI;


            Weway_Advance_Salary weway_Advance_Salary = null;
            JArray jArray = null;

            string empID = string.Empty;
            Dictionary<string, object> result = new Dictionary<string, object>();

            DataRow findRow = null;
            DataRow mRow = null;

            // The comparison uses the full DateTime, time of day included. Start at 1 March 08:00
            // and end at 3 March 00:00 processes only the 1st and 2nd. A start after the end
            // processes nothing.
            while (countday.CompareTo(dayend) <= 0)
            {

                // A fresh object per day with isempty true, so Condittion is set before the first
                // query.
                dm_Employee_Salary_Advance = new Pr_Employee_Salary_Advance(_GarreriaMain, true);

                // Restricts the day's load to rows whose accounting date falls on that day.
                conditional = "trunc(accounting_date) between " + countday.ParseDate() + " and " + countday.ParseDate();

                dm_Employee_Salary_Advance.Condittion = conditional;
                dm_Employee_Salary_Advance.LoadData();

                DataTable dt_Dm_Pr_HrEmployee = dm_Employee_Salary_Advance.DataTable;

                // The key on employee_id and document_date lets Rows.Find match API records.
                // Setting it throws if the loaded day holds two rows with the same pair, or a null
                // in either column.
                dt_Dm_Pr_HrEmployee.PrimaryKey = new DataColumn[]
                {
                    dm_Employee_Salary_Advance.DataTable.Columns["employee_id"],
                    dm_Employee_Salary_Advance.DataTable.Columns["document_date"]
                };

                weway_Advance_Salary = new Weway_Advance_Salary();
                weway_Advance_Salary.company_code = dataAPI;

                // The date is sent as day.month.year with two-digit day and month, for example
                // 05.03 for the fifth of March, followed by the year.
                weway_Advance_Salary.date = countday.ToString("dd.MM.yyyy");
                jArray = null;

                // A non-zero result skips the day without saving, and the loop moves on.
                if (wWay_API.GetSalaryAdvanceFromWeway(weway_Advance_Salary, out jArray) == 0)
                {
                    // An exception here is passed to the background exception handler. The rest of
                    // that day's records and its save are skipped, and the next day still runs.
                    try
                    {
                        for (int i = 0; i < jArray.Count; i++)
                        {
                            // Each element must carry employee_name, accounting_date,
                            // salary_advance and salary_advance_remain; a missing key throws and
                            // ends the day.
                            result = JsonConvert.DeserializeObject<Dictionary<string, object>>(jArray[i].ToString());

                            // employee_name holds the Weway code; an unmatched code yields an
                            // empty employee id.
                            empID = GetEmployeeID(result["employee_name"].ToString(), dm_Employee_Salary_Advance);

                            findRow = dm_Employee_Salary_Advance.DataTable.Rows
                                                                          .Find(new object[] { empID,
                                                                                               result["accounting_date"].ToString()});

                            if (findRow == null)
                            {
                                mRow = dm_Employee_Salary_Advance.AddNew();
                                // Builds the code as SA, the year, the two-digit month, a dash and
                                // the next key, padded to at least two digits. In March with key 7
                                // the code ends in 03-07, and key 123 stays 123.
                                mRow["Company_code"] = "SA" + countday.Year.ToString("00") + countday.Month.ToString("00") + "-"
                                                     + Functions.GetPr_key(dm_Employee_Salary_Advance.TableName, _GarreriaMain).ToString("00");

                                mRow["employee_id"] = empID;
                                mRow["ww_employee_id"] = result["employee_name"].ToString();
                                mRow["salary_advance"] = Convert.ToDecimal(result["salary_advance"].ToString());
                                mRow["salary_advance_remain"] = Convert.ToDecimal(result["salary_advance_remain"].ToString());
                                // The API's accounting date is kept as document_date, while all
                                // four local dates are set to the loop day.
                                mRow["document_date"] = result["accounting_date"].ToString();

                                mRow["accounting_date"] = countday;
                                mRow["paid_date"] = countday;
                                mRow["posting_date"] = countday;
                                mRow["billing_date"] = countday;

                                mRow["transaction_type"] = Dm_Hr_Input.PO;
                                mRow["document_type"] = 0;
                                mRow["temporary_id"] = 0;
                                mRow["Text_line"] = "";
                                mRow["pay_status"] = Pr_Salary_Status_Config.STS_UNPAID;

                                // Clears the job type that AddNew put in active_flg; the record is
                                // still left in DRAFT.
                                mRow["active_flg"] = "";

                                mRow["approved_flg"] = Job_Tran_Status.DRAFT;

                                mRow["cost_center_id"] = "";
                                mRow["project_id"] = "";
                                mRow["internal_order_id"] = "";
                                mRow["lvl_no"] = 0;

                                mRow.EndEdit();
                            }
                            else
                            {
                                // An existing row gets only the Weway code, amounts and dates
                                // refreshed; its code, status and level are kept.
                                findRow["ww_employee_id"] = result["employee_name"].ToString();
                                findRow["salary_advance"] = Convert.ToDecimal(result["salary_advance"].ToString());
                                findRow["salary_advance_remain"] = Convert.ToDecimal(result["salary_advance_remain"].ToString());
                                findRow["document_date"] = result["accounting_date"].ToString();

                                findRow["accounting_date"] = countday;
                                findRow["paid_date"] = countday;
                                findRow["posting_date"] = countday;
                                findRow["billing_date"] = countday;

                                findRow.EndEdit();
                            }
                        }

                        // One save per day, covering both new and updated rows.
                        dm_Employee_Salary_Advance.UpdateData();
                    }
                    catch (Exception ex)
                    {
                        _GarreriaMain.ExceptionManager.BackgroundProcessException(ex);
                    }
                }

                countday = countday.AddDays(1);
            }

            return 0;
        }

        /// <summary>
        /// Đổi từ mã Weway sang Employee_id
        /// </summary>
        /// <param name="ww_employee_code"></param>
        /// <param name="dm_Employee_Salary_Advance"></param>
        /// <returns></returns>
        public static string GetEmployeeID(string ww_employee_code, Pr_Employee_Salary_Advance dm_Employee_Salary_Advance)
        {
            // Returns the employee_id of the first lookup row whose trimmed ww_employee_id equals
            // the given code, or an empty string. The given code itself is not trimmed.
            string empId = string.Empty;

            // The lookup table is loaded only on first use; LoadOtherDm also adds the organization
            // lookups.
            if (dm_Employee_Salary_Advance.DataSet.Tables.IndexOf("Dm_Hr_Employee") < 0)
            {
                dm_Employee_Salary_Advance.LoadOtherDm();
            }

            foreach (DataRow mRow in dm_Employee_Salary_Advance.DataSet.Tables["Dm_Hr_Employee"].Rows)
            {
                // Deleted rows are skipped, because reading field values from a deleted DataRow
                // throws.
                if (mRow.RowState == DataRowState.Deleted)
                    continue;

                if (mRow["ww_employee_id"].ToString().Trim() == ww_employee_code)
                {
                    return mRow["employee_id"].ToString().Trim();
                }
            }
            return empId;
        }
        #endregion

    }
}
