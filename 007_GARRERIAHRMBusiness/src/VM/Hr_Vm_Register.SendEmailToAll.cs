/*
 * Holds mail and lookup helpers for VM register records. SendEmailToAll finds the departments tied
 * to a job's module and a register's organization, gathers the email addresses of active users in
 * those departments, renders a template through Rpt_Email_VM_Register_Respond and sends it with
 * Sys_SendMail, logging any failure. SendEmailStep checks that the report has data before handing
 * it to the step mailer. SetManager fills a register row from the first manager found for its job
 * transaction and employee. GetRegisterListByDate reloads the shared DataSet and DataTable with
 * one day's registers and refreshes their evaluator and registrant names.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        /// <summary>
        /// The job row supplies pr_module_id and the register row supplies organization_id and
        /// vm_register_id. Every exception inside is caught and logged, so callers never see a
        /// failure.
        /// </summary>
        public static void SendEmailToAll(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId)
        {
            // These locals are declared before the try block so the catch handler can log whatever
            // values had been built before the error.
            var emailList_to = "";
            string emailList_cc = string.Empty;
            string emailList_to_title = string.Empty;
            string title = string.Empty;
            string content = string.Empty;
            try
            {
                // The department list from GetPrOrganizationMailAll is formatted by PopulateString
                // and placed inside the IN clause of a DataTable.Select filter on contlly.
                DataRow[] ArrMail = GarreriaMain.TablePr_Hr_Organization.Select("contlly in (" +
                                                                      Functions.PopulateString(
                                                                          JobOfferManagement.Job_Tran_Config.GetPrOrganizationMailAll(
                                                                              GarreriaMain,
                                                                              RowJob["pr_module_id"].ToString(),
                                                                              Row["organization_id"].ToString())) + ")");
                // Each address is appended with a leading ';'. For example, "a@x" and "b@y" give
                // ";a@x;b@y", and Remove(0, 1) then drops the first separator to leave "a@x;b@y".
                if (ArrMail.Length > default(int))
                {
                    foreach (var Rs in ArrMail)
                    {
                        if (Rs["contact_address"] != null)
                        {
                            // A DBNull address turns into an empty string through ToString, so
                            // this check skips both DBNull and blank contacts.
                            if (!string.IsNullOrEmpty(Rs["contact_address"].ToString()))
                            {
                                emailList_to = emailList_to + ";" + Rs["contact_address"];
                            }
                        }
                    }
                    if (emailList_to.Length > 0)
                    {
                        emailList_to = emailList_to.Remove(0, 1);
                    }
                }

                // The query selects active users (status '1', user_type_id '3') whose dept_id is
                // in the same department list used for the organization filter above.
                var cmdString = "SELECT user_id, email, email_title, email_title, dept_id FROM   "
                                + " dbo.Sys_User"
                                + " WHERE  (status = '1') AND (dept_id IN ( " + $"{Functions.PopulateString(JobOfferManagement.Job_Tran_Config.GetPrOrganizationMailAll(GarreriaMain, RowJob["pr_module_id"].ToString(), Row["organization_id"].ToString()))}" + ")) AND (user_type_id = N'3')";


                var dataTable = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(cmdString));


                // The list becomes the distinct non-empty emails from the query, joined by ';'.
                // Distinct runs before the empty filter, so the values "a", "a", null and "b" give
                // "a;b".
                emailList_to = string.Join(";",
                    System.Data.EnumerableRowCollectionExtensions.Select(System.Data.DataTableExtensions.AsEnumerable(dataTable), x => x.Field<string>("email"))
                    .Distinct()
                    .ToArray()
                    .Where(x => !string.IsNullOrEmpty(x)));

                var html = new Rpt_Email_VM_Register_Respond(GarreriaMain, Row["vm_register_id"].ToString());
                // GetHtml must run first because it loads mDataSet, mtitle and mContent, which
                // bindTitle and bindSource then turn into the subject and body.
                html.GetHtml(null, TemplateId);
                title = html.bindTitle(html.mDataSet, html.mtitle);
                content = html.bindSource(html.mDataSet, html.mContent);

                // The recipient list is passed both to the constructor and through list_to.
                // list_cc is always empty here.
                bool result = new Sys_SendMail(GarreriaMain,
                                               emailList_to, title, content)
                                                 {
                                                     list_to = emailList_to,
                                                     list_cc = emailList_cc
                                                 }
                                               .Send_Mail();
                // A false result from Send_Mail is logged with every mail parameter, keyed by
                // vm_register_id.
                if (!result)
                {
                    JobOfferManagement.Error_Log.Logging(GarreriaMain, "Gửi mail", Row["vm_register_id"].ToString(),
                         "Sys_SendMail(GarreriaMain,emailList_to ,title, content){" +
                                                                                " list_to = " + emailList_to + "," +
                                                                                " list_cc = " + emailList_cc + "," +
                                                                                " list_to_title = " + emailList_to_title + "," +
                                                                                " title = " + title + "," +
                                                                                " content = " + content +
                                                                                "}");
                }
            }
            catch (System.Exception ex)
            {
                // Errors from the lookups, the rendering or the sending all end here. The log
                // records the values built so far along with the exception message.
                JobOfferManagement.Error_Log.Logging(GarreriaMain, "Alert to All error", Row["vm_register_id"].ToString(),
                         "Sys_SendMail(GarreriaMain,emailList_to ,title, content){" +
                                                                                " list_to = " + emailList_to + "," +
                                                                                " list_cc = " + emailList_cc + "," +
                                                                                " list_to_title = " + emailList_to_title + "," +
                                                                                " title = " + title + "," +
                                                                                " content = " + content +
                                                                                ",err : " + ex.Message +
                                                                                "}");
            }
        }

        /// <summary>
        /// Unlike SendEmailToAll, this is an instance method and uses the object's own
        /// GARRERIAMain.
        /// </summary>
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TempHtml.TemplateHtm html = new Rpt_Email_VM_Register_Respond(GARRERIAMain, Row["vm_register_id"].ToString()); ;

            // The pattern match always succeeds for the freshly built report. When HasData is
            // false, the method logs the register id and returns without sending.
            if (html is Rpt_Email_VM_Register_Respond rpt)
            {
                if (!rpt.HasData)
                {
                    JobOfferManagement.Error_Log.Logging(GARRERIAMain, "HR VM REGISTER", "NOT FOUND DATA REPORT",
                        "Không tìm thấy thông tin của biểu mẫu VM REGISTER RESPOND với ID = " + Row["vm_register_id"]);
                    return;
                }
            }

            // The job-step helper receives the already loaded report and does the sending.
            JobOfferManagement.Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, html, TemplateId);
        }

        /// <summary>
        /// Returns the ids of employees with status '2', read through a table named "EmployeeIds".
        /// The list is empty when no rows match.
        /// </summary>
        public List<string> GetEmployeeIds()
        {
            var list = new List<string>();
            var sql = "SELECT employee_id from dbo.Hr_Employee WHERE status = '2'";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(cmd, "EmployeeIds").Rows)
            {
                list.Add(row["employee_id"].ToString());
            }
            return list;
        }

        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string Pr_Org_Contly="")
        {

            // A user_group_id of 2 selects HR_VM_REGISTER_IN. DBNull (read as 0) or any other
            // value selects HR_VM_REGISTER. This happens only when the column exists.
            if (row.Table.Columns.Contains("user_group_id"))
            {
                if ((row["user_group_id"] != DBNull.Value ? Convert.ToInt32(row["user_group_id"]) : 0) == 2)
                {
                    row["job_tran_id"] = Hrm_Job.Dm_Job_Tran.HR_VM_REGISTER_IN;
                }
                else
                {
                    row["job_tran_id"] = Hrm_Job.Dm_Job_Tran.HR_VM_REGISTER;
                }
            }

            // A non-empty job_tran_id argument overrides the value chosen from user_group_id.
            // Likewise, a non-empty employee_id replaces the row's employee before the manager
            // lookup.
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["job_tran_id"] = job_tran_id;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row["employee_id"] = employee_id;
            }
            // The lookup uses the row's current job_tran_id and employee_id, so both must be set,
            // either by this point or already in the row.
            var set = JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["job_tran_id"].ToString(), row["employee_id"].ToString(), "", null, null);

            // Only the first manager row is copied. When none is found, the row keeps only the
            // job_tran_id and employee_id changes made above.
            if (set.Tables["Hr_Employee_Manager"].Rows.Count > 0)
            {
                DataRow r = set.Tables["Hr_Employee_Manager"].Rows[0];
                // employee_id is overwritten with the manager's id. The source columns level_name
                // and level_id map to current_level_name and current_level.
                row["employee_id"] = r["employee_id"];
                row["manager_name"] = r["manager_name"];
                row["email"] = r["email"];
                row["position_name"] = r["position_name"];
                row["organization_id"] = r["organization_id"];
                row["organization_name"] = r["organization_name"];
                row["department_name"] = r["department_name"];
                row["current_level_name"] = r["level_name"];
                row["position_id"] = r["position_id"];
                row["current_level"] = r["level_id"];
                row["department_id"] = r["department_id"];
                // job_step is reset to 1 whenever a manager is found.
                row["job_step"] = 1;
            }
        }

        /// <summary>
        /// Loads the registers whose register_date equals scheduleDate and whose department module,
        /// computed by Get_Department_Module_VM_Register, is in the list from DepartModule.
        /// </summary>
        public void GetRegisterListByDate(System.DateTime scheduleDate)
        {
            DbCommand cmd = null;
            string cmdSql = String.Empty;
            var dept_ids = this.DepartModule();
            // Any double quotes from DepartModule are swapped for single quotes before the list is
            // placed in the IN clause through string.Format.
            dept_ids = dept_ids.Replace('"','\'');
            cmdSql = string.Format(@"
SELECT    vm_register_id, vm_req_id, register_date, register_id, register_name, organization_id, department_id, position_id, organization_name, department_name, position_name, content, evaluted_date, task_date, 
                  evalutor_id, evalutor_name, employee_id, employee_name, available_date, no_position, user_group_id, cost_center_id, cost_center_code, 
                  cost_center_name, status, created, created_by, updated, updated_by, approved, approved_by, activity, activity_by, note, evaluator_id_old, 
                  evaluator_name_old
FROM     dbo.VM_Register WHERE register_date = @scheduleDate AND dbo.Get_Department_Module_VM_Register(VM_Register.vm_register_id) IN ({0})", dept_ids);


            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@scheduleDate", DbType.Date, scheduleDate);
            // The existing table is cleared before the reload, so rows from an earlier date do not
            // stay in the reused table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Results are loaded into DataSet under TableName, and DataTable is then pointed at
            // that table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The localized Hr_Employee table is added to DataSet only the first time, and later
            // calls reuse it.
            if (DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                DataTable Hr_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee", "employee_id",
                    "employee_code, employee_name");
            }

            // Rows with a non-blank evaluator or registrant id get their name column replaced by
            // the GetListEmployeeName result. Rows with blank or whitespace-only ids keep the
            // stored names.
            foreach (DataRow r in DataTable.Rows)
            {
                if (r["evalutor_id"].ToString().Trim().Length > 0)
                {
                    r["evalutor_name"] = GetListEmployeeName(r["evalutor_id"].ToString());
                }
                if (r["register_id"].ToString().Trim().Length > 0)
                {
                    r["register_name"] = GetListEmployeeName(r["register_id"].ToString());
                }
            }
        }
    }
}
