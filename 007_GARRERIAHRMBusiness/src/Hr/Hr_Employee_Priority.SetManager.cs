/*
 * Fills a priority record's row with its assigned manager and sends the record's notification
 * mail. SetManager applies any given job transaction, employee and status. It then asks
 * Job_Tran_Config_Employee_Step.GetManager for a manager using the row's resulting values, and
 * copies the first returned employee back into the row. SendMailSync builds the mail template from
 * the row's id and the transfer row, and sends it only when the system variable send_mail_on reads
 * nonzero.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Priority : ObjectBase
    {

        public void SetManager(DataRow row,string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            // Cleared first so the flag stays false when no manager row comes back; it turns true
            // only at the end of the found branch.
            row[E.initial_config] = false;

            if (!string.IsNullOrEmpty(job_tran_id)) row[E.job_tran_id] = job_tran_id;
            if (!string.IsNullOrEmpty(employee_id)) row[E.employee_id] = employee_id;
            // A DRAFT status advances to CHECK, but a non-empty status_id on the next line
            // overrides it; for example, DRAFT with status_id "" ends as CHECK.
            if (row[E.status_id].ToString().Equals(Job_Tran_Status.DRAFT)) row[E.status_id] = Job_Tran_Status.CHECK;
            if (!string.IsNullOrEmpty(status_id)) row[E.status_id] = status_id;

            // The lookup reads the row after the overrides above, so passed-in ids decide which
            // manager is fetched.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[E.job_tran_id].ToString(), row[E.employee_id].ToString(), "", null, (int)Job_Tran_Config_Employee_Step_Type.TYPE_SETMANAGER);

            if (ds.Tables[E.Hr_Employee].Rows.Count > 0)
            {
                DataRow check_employee = ds.Tables[E.Hr_Employee].Rows[0];
                // The row's employee_id is replaced by the one on the first returned row.
                row[E.employee_id] = check_employee[E.employee_id];
                row[E.Department] = check_employee[E.Department];
                row[E.job_id] = check_employee[E.job_id];
                row[E.job_department_id] = check_employee[E.job_department_id];
                row[E.email] = check_employee[E.email];
                row[E.employee_mail] = check_employee[E.employee_mail];
                // These optional columns are copied only when the target table has them.
                if (row.Table.Columns.Contains(E.full_name)) row[E.full_name] = check_employee[E.full_name];
                if (row.Table.Columns.Contains(E.employee_sap_id)) row[E.employee_sap_id] = check_employee[E.employee_sap_id];
                if (row.Table.Columns.Contains(E.uInfo_name)) row[E.uInfo_name] = check_employee[E.uInfo_name];
                if (row.Table.Columns.Contains(E.dep_code)) row[E.dep_code] = check_employee[E.dep_code];
                if (row.Table.Columns.Contains(E.dep_code_manage))
                {
                    // dep_code_manage prefers full_name paired with employee_sap_id, and falls
                    // back to uInfo_name paired with dep_code; when both are null or empty, it is
                    // left unchanged.
                    if (!check_employee[E.full_name].Equals(System.DBNull.Value) && !string.IsNullOrEmpty(check_employee[E.full_name].ToString()))
                    {
                        row[E.dep_code_manage] = check_employee[E.full_name];
                        if (row.Table.Columns.Contains(E.employee_dep_code_manage)) row[E.employee_dep_code_manage] = check_employee[E.employee_sap_id];
                    }
                    else if (!check_employee[E.uInfo_name].Equals(System.DBNull.Value) && !string.IsNullOrEmpty(check_employee[E.uInfo_name].ToString()))
                    {
                        row[E.dep_code_manage] = check_employee[E.uInfo_name];
                        if (row.Table.Columns.Contains(E.employee_dep_code_manage)) row[E.employee_dep_code_manage] = check_employee[E.dep_code];
                    }
                }
                row[E.manager_id] = check_employee[E.manager_id];
                row[E.initial_config] = true;
            }
        }

        
        public override void SendMailSync(DataRow RowTransfer,DataRow Row, string TemplateId, System.Net.Mail.Attachment attachment)
        {
            TemplateHtm temp = new Rpt_Msg_Hr_Employee_Priority(GARRERIAMain, Row[E.id].ToString(), RowTransfer);

            int sendmail = 0;
            try
            {
                // If reading or converting the variable throws, the error is swallowed and
                // sendmail stays 0, so no mail goes out.
                sendmail = SystemVarsBase.ToInt((GARRERIAMain).SystemVars["send_mail_on"]);
            }
            catch (Exception) { }
            if (sendmail == 0) return;
                      
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, temp, TemplateId, attachment);
        }

    }
}
