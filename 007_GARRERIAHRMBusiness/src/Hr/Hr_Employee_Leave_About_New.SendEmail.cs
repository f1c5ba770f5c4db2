/*
 * Sends the e-mail for one leave record: it checks whether sending is enabled, loads the e-mail
 * addresses of everyone linked to the job and leave rows, picks the "to" and CC addresses
 * according to the template, then renders the template and sends it. The addresses are gathered
 * into cc (passed as the "to" list) and cc_logic (passed as the CC list). Any exception, and any
 * send that returns false, is written to the error log and is not rethrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.Common;
using Constants = GARRERIA.Base.Utilities.Constants;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : ObjectBase
    {
        public static void SendEmail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId, string list_employee_approved)
        {
            string cc = string.Empty;
            string cc_logic = string.Empty;
            string v_title = string.Empty;
            string v_htmlcontent = string.Empty;
            try
            {
                //Kiểm tra xem có các gửi mail hay không
                if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Convert.ToInt32(Row["EmployeeId"]), Convert.ToInt32(Row["num_no"]), Convert.ToInt32(Row["re_date"])))
                    return;

                // Every ID linked to the job, plus the comma list of approvers, is merged into one
                // set. For example, EmployeeId "5", CreateBy "5", AmendBy "", employee_leaves_id
                // "7", ApproveBy "" and list "7, 9" give "5,5,,7,,7, 9", which becomes [5, 7, 9]
                // after trimming, dropping blanks and removing duplicates.
                string[] employeeIds = (RowJob["EmployeeId"].ToString() + "," + RowJob["CreateBy"].ToString() + "," + RowJob["AmendBy"].ToString() + "," + RowJob["employee_leaves_id"].ToString() + "," + RowJob["ApproveBy"].ToString() + "," + list_employee_approved)
                    .Split(',')
                    .Select(s => s.Trim())
                    .Where(s => s != string.Empty)
                    .Distinct()
                    .ToArray();

                // Each ID gets its own named placeholder (@p_emp0, @p_emp1, …), which the loop
                // below fills in the same order, so the two must keep matching indexes.
                string sqlStr = "SELECT email,EmployeeId,employee_code,employee_name FROM dbo.Hr_Employee WHERE status='x' AND EmployeeId IN (" + String.Join(",", employeeIds.Select((s, i) => "@p_emp" + i)) + ")";

                var cmdEmployee = GarreriaMain.DbMain.GetSqlStringCommand(sqlStr);
                for (int i = 0; i < employeeIds.Length; i++)
                {
                    var prm = cmdEmployee.CreateParameter();
                    prm.ParameterName = "@p_emp" + i;
                    prm.Value = employeeIds[i];
                    cmdEmployee.Parameters.Add(prm);
                }

                DataTable dtEmployee = GarreriaMain.DbMain.LoadDataTable(cmdEmployee, "Hr_Employee_Leave_Tran");

                // Every lookup below runs against the loaded table and keeps only rows with a
                // non-empty email. Each one uses just the first match.
                DataRow[] emailEmployee = dtEmployee.Select("email <> '' AND EmployeeId='" + Row["EmployeeId"].ToString() + "'");
                DataRow[] emailTo;
                // When a registration_id is set and the current user is the leave's own employee,
                // the mail goes to the registration_id person; in all other cases it goes to
                // hr_emp_id.
                if (!String.IsNullOrEmpty(Row["registration_id"].ToString()))
                {
                    if (GarreriaMain.UserInfo.EmployeeId == Row["EmployeeId"].ToString())
                    {
                        emailTo = dtEmployee.Select("email <> '' AND EmployeeId='" + Row["registration_id"].ToString() + "'");
                    }
                    else
                    {
                        emailTo = dtEmployee.Select("email <> '' AND EmployeeId='" + Row["hr_emp_id"].ToString() + "'");
                    }
                }
                else
                {
                    emailTo = dtEmployee.Select("email <> '' AND EmployeeId='" + Row["hr_emp_id"].ToString() + "'");
                }
                DataRow[] emailCc = dtEmployee.Select("email <> '' AND EmployeeId='" + Row["employee_leaves_id"].ToString() + "'");
                if (TemplateId == "Rpt_Email_Hr_Employee_Leave_Tran")
                {
                    // && binds before ||, so this is true when AmendBy equals hr_emp_id, or when
                    // AmendBy is non-empty and differs from EmployeeId.
                    if (RowJob["AmendBy"].ToString() == Row["hr_emp_id"].ToString() || RowJob["AmendBy"].ToString() != string.Empty && RowJob["AmendBy"].ToString() != Row["EmployeeId"].ToString())
                    {
                        if (emailCc.Length != 0)
                        {
                            // cc is still empty here, so this simply takes the leave-handler's
                            // address.
                            cc = cc == string.Empty ? emailCc[0]["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + emailCc[0]["email"].ToString();
                        }
                    }
                    else
                    {
                        if (emailTo.Length != 0)
                        {
                            cc = cc == string.Empty ? emailTo[0]["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + emailTo[0]["email"].ToString();
                        }
                        // The leave-handler is added after the recipient only when IsFinal returns
                        // false for this num_no and re_date.
                        if (!GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.IsFinal(GarreriaMain, Convert.ToInt32(Row["num_no"]), Convert.ToInt32(Row["re_date"])))
                        {
                            if (emailCc.Length != 0)
                            {
                                cc = cc + (cc == string.Empty ? emailCc[0]["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + emailCc[0]["email"].ToString());
                            }
                        }
                    }
                    string v_cc = Constants.EMAIL_MAIL_SEPARATOR;
                    string s_cc = cc;
                    // The list is split on every character of the separator, duplicates are
                    // removed, and then empty pieces are dropped before it is joined again. For
                    // example, two copies of one address plus an empty piece collapse to that
                    // single address.
                    cc = String.Join(v_cc, s_cc.Split(Constants.EMAIL_MAIL_SEPARATOR.ToCharArray()).ToList().Distinct().ToArray().Where((temp1) => { return !string.IsNullOrEmpty(temp1); }));

                }
                // This is a separate if, not an else-if, so a "_Tran" template passes the block
                // above and then matches neither branch here. cc keeps the value that block built.
                if (TemplateId == "Rpt_Email_Hr_Employee_Leave")
                {
                    if (emailTo.Length != 0)
                    {
                        cc = cc == string.Empty ? emailTo[0]["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + emailTo[0]["email"].ToString();
                    }
                    if (emailCc.Length != 0)
                    {
                        cc = cc + (cc == string.Empty ? emailCc[0]["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + emailCc[0]["email"].ToString());
                    }
                    string v_cc = Constants.EMAIL_MAIL_SEPARATOR;
                    string s_cc = cc;
                    cc = String.Join(v_cc, s_cc.Split(Constants.EMAIL_MAIL_SEPARATOR.ToCharArray()).ToList().Distinct().ToArray().Where((temp1) => { return !string.IsNullOrEmpty(temp1); }));
                }
                else if (TemplateId == "Rpt_Email_Hr_Employee_Leave_Approve_Tran")
                {
                    // For approval mails, the "to" list holds only the leave's own employee.
                    if (emailEmployee.Length != 0)
                    {
                        cc = cc == string.Empty ? emailEmployee[0]["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + emailEmployee[0]["email"].ToString();
                    }
                    // Every loaded person other than that employee goes to the CC list if their ID
                    // is in list_employee_cc. The split is on commas without trimming, so an ID
                    // preceded by a space does not match.
                    foreach (DataRow rowEmployee in dtEmployee.Rows)
                    {
                        if (rowEmployee["EmployeeId"].ToString() != Row["EmployeeId"].ToString())
                        {
                            if (Array.IndexOf(Row["list_employee_cc"].ToString().Split(','), rowEmployee["EmployeeId"].ToString()) != -1)
                            {
                                cc_logic = cc_logic + (cc_logic == string.Empty ? rowEmployee["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + rowEmployee["email"].ToString());
                            }
                        }
                    }
                    // The "to" person is added to CC only when the approver list is exactly
                    // employee_leaves_id and the Customer value cast to int equals 84.
                    if (list_employee_approved == Row["employee_leaves_id"].ToString() && (int)GarreriaMain.Customer == 84)
                    {
                        if (emailTo.Length != 0)
                        {
                            cc_logic = cc_logic + (cc_logic == string.Empty ? emailTo[0]["email"].ToString() : Constants.EMAIL_MAIL_SEPARATOR + emailTo[0]["email"].ToString());
                        }
                    }
                    string v_cc = Constants.EMAIL_MAIL_SEPARATOR;
                    string s_cc = cc;
                    cc = String.Join(v_cc, s_cc.Split(Constants.EMAIL_MAIL_SEPARATOR.ToCharArray()).ToList().Distinct().ToArray().Where((temp1) => { return !string.IsNullOrEmpty(temp1); }));
                    string v_cc2 = Constants.EMAIL_MAIL_SEPARATOR;
                    string s_cc3 = cc_logic;
                    cc_logic = String.Join(v_cc2, s_cc3.Split(Constants.EMAIL_MAIL_SEPARATOR.ToCharArray()).ToList().Distinct().ToArray().Where((temp1) => { return !string.IsNullOrEmpty(temp1); }));
                }

                // The template is rendered for hr_job_id. bindTitle and bindSource read the
                // object's mDataSet, mtitle and mContent after GetHtml has been called with the
                // template id.
                Rpt_Email_Hr_Employee_Leave_New objHtml = new Rpt_Email_Hr_Employee_Leave_New(GarreriaMain, Row["hr_job_id"].ToString());

                objHtml.GetHtml("", TemplateId);
                v_title = objHtml.bindTitle(objHtml.mDataSet, objHtml.mtitle);
                v_htmlcontent = objHtml.bindSource(objHtml.mDataSet, objHtml.mContent);
                // The same cc string is passed to the constructor and assigned to list_to.
                Sys_SendMail objSendMail = new Sys_SendMail(GarreriaMain, cc, v_title, v_htmlcontent);
                objSendMail.list_to = cc;
                objSendMail.list_cc = cc_logic;
                var bResult = objSendMail.Send_Mail(true);
                if (bResult == false)
                {
                    // A false result is not thrown; it is only logged with both address lists and
                    // the title, keyed by num_no.
                    GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GarreriaMain, "SendEmail", Row["num_no"].ToString(), String.Join(" -> ", "Hr_Employee_Leave_About_New", cc, "list_to", cc_logic, "list_cc", v_title, "Do not send mail"));
                }
            }
            catch (Exception ex)
            {
                // If num_no itself is missing from Row, this logging call can throw out of the
                // catch block.
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GarreriaMain, "SendEmail", Row["num_no"].ToString(), String.Join(" -> ", "Hr_Employee_Leave_About_New", cc, "list_to", cc_logic, "list_cc", v_title, "Error", ex.Message));
            }
        }
    }
}
