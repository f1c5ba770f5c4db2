/*
 * Builds and sends a notification email for one step of a register workflow, and logs a failure
 * instead of throwing. It returns early when a system setting or the per-employee configuration
 * turns sending off. It then loads the email addresses for the employee codes held in the job row.
 * It chooses the "to" and "cc" addresses by template id, renders the title and body through a
 * template object keyed by the header id, and sends the message.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {


        /// <summary>
        /// RowJob supplies the employee codes used to look up emails, Row supplies the codes that
        /// pick recipients, and list_employee_approved is a comma-separated list of codes added to
        /// the lookup.
        /// </summary>
        public static void SendEmail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId,string list_employee_approved)
        {
            // These are declared outside the try so that the catch block can log whatever
            // recipients and title had been built before the exception.
            string cc = string.Empty;
            string ccc = string.Empty;
            string title = string.Empty;
            string content = string.Empty;
            try
            {               
                // Sending is skipped entirely when this system variable converts to true.
                if (System.Convert.ToBoolean(GarreriaMain.SystemVars.GetSystemVar("Hr_TraApproval.Send_Mail"))) return;
                if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Row["Emp_Id"].ToString(), Row["Admin_Dept_Id"].ToString(), Row["Pos_Id"].ToString()))
                {
                    return;
                }

                string queryemais = "SELECT GARRERIA_SYS_USER.HR_CODE AS Emp_Id, GARRERIA_SYS_USER.EMAIL FROM GARRERIA_SYS_USER WHERE GARRERIA_SYS_USER.HR_CODE IN ({0})";
                // Duplicates and empty entries are kept. For example, Emp_Id "E1", three other
                // columns "E2", the approver "E3" and a list "E4,E5" give seven ids. An empty list
                // adds one trailing "" entry.
                string[] emp_ids = (RowJob["Emp_Id"].ToString() + "," + RowJob["Respond_Id"].ToString() + "," + RowJob["Emp_Id_Respond"].ToString() + "," + RowJob["Hr_Emp_Id"].ToString() + "," + RowJob["Approver_Emp_Id"].ToString() + "," + list_employee_approved).Split(new char[] { ',' });
                // One numbered placeholder per id, e.g. "@emp0,@emp1,@emp2", so each code is bound
                // as a parameter rather than spliced into the SQL.
                var cmd = GarreriaMain.DbMain.GetSqlStringCommand(string.Format(queryemais, string.Join(",", emp_ids.Select((x, n) => "@emp" + n))));
                for (int n = 0; n < emp_ids.Length; n++)
                {
                    var param = cmd.CreateParameter();
                    param.ParameterName = "@emp" + n;
                    param.Value = emp_ids[n];
                    cmd.Parameters.Add(param);
                }
                // A code that appears several times in the IN list still matches each user row
                // only once.
                DataTable dt_emails = GarreriaMain.DbMain.LoadDataTable(cmd, "DT_EMAILS");
                              
                // These lookups search only the users loaded above. A code in Row that was not
                // among RowJob's codes or the approved list finds no email.
                DataRow[] dr = dt_emails.Select("Emp_Id IN('" + Row["Emp_Id"].ToString() + "')");
                DataRow[] drmore = dt_emails.Select("Emp_Id IN('" + Row["NewEmp_Id_Respond"].ToString() + "')");
                DataRow[] drmoreapprover = dt_emails.Select("Emp_Id IN('" + Row["Hr_Emp_Id"].ToString() + "')");
                if (TemplateId == "REGISTER")
                {

                    // If the responder is unchanged, only the HR employee is addressed. Otherwise
                    // the new responder is addressed, and the HR employee is added only when the
                    // step is not final.
                    if ((RowJob["Emp_Id_Respond"].ToString() == Row["NewEmp_Id_Respond"].ToString()))
                    {

                        if (drmoreapprover != null)
                        {
                            if (drmoreapprover.Length > 0)
                            {
                                cc = cc == string.Empty ? drmoreapprover[0]["email"].ToString() : cc + "," + drmoreapprover[0]["email"].ToString();
                            }

                        }

                    }
                    else
                    {

                        if (drmore != null)
                        {
                            if (drmore.Length > 0)
                            {
                                cc = cc == string.Empty ? drmore[0]["email"].ToString() : cc + "," + drmore[0]["email"].ToString();
                            }

                        }

                        // Gửi tiếp đến approver thuộc Template cũ nếu chưa phải bước cuối
                        if (!Job_Tran_Config.IsFinal(GarreriaMain, Row["Admin_Dept_Id"].ToString(), Row["Pos_Id"].ToString()))
                        {

                            if (drmoreapprover != null)
                            {
                                if (drmoreapprover.Length > 0)
                                {
                                    cc = (cc == string.Empty ? drmoreapprover[0]["email"].ToString() : cc + "," + drmoreapprover[0]["email"].ToString());
                                }

                            }
                        }


                    }


                    // Removes repeated and empty addresses, e.g. "a@x,a@x," becomes "a@x".
                    cc = String.Join(",", cc.Split(new char[] { ',' }).Distinct().Where(x => x != string.Empty));

                }

                else if (TemplateId == "REGISTER_RESPOND")
                {
                    // For a respond notice, the requester is the only "to" address, and approvers
                    // go to the separate cc list.
                    if ((dr != null))
                    {
                        if (dr.Length > 0)
                        {
                            cc = (cc == string.Empty ? dr[0]["email"].ToString() : cc + "," + dr[0]["email"].ToString());
                        }
                    }

                    //CC đến các approver theo tuyến duyệt
                    foreach (DataRow dr1 in dt_emails.Rows)
                    {

                        // The requester is excluded from cc because they are already the
                        // recipient.
                        if (dr1["Emp_Id"].ToString() != Row["Emp_Id"].ToString())
                        {

                            // Gửi đến tất cả apporver nếu ko phải là Represe or Deputy
                            if (dr1["Emp_Id"].ToString() != Row["Respond_Emp_Id"].ToString() && dr1["Emp_Id"].ToString() != Row["DpResp_Emp_Id"].ToString())
                            {
                                string _list_employee_Approved = Row["Approved_Emp_List"].ToString();
                                string[] _list_Approved = _list_employee_Approved.Split(new char[] { ',' });
                                // With Approved_Emp_List "E3,E4", a loaded user E5 who is neither
                                // responder nor deputy is skipped.
                                if (Array.IndexOf(_list_Approved, dr1["Emp_Id"].ToString()) == -1) continue;
                            }


                            ccc = (ccc == string.Empty ? dr1["email"].ToString() : ccc + "," + dr1["email"].ToString());

                        }


                    }

                    cc = String.Join(",", cc.Split(new char[] { ',' }).Distinct().Where(x => x != string.Empty));

                    ccc = String.Join(",", ccc.Split(new char[] { ',' }).Distinct().Where(x => x != string.Empty));

                }
                else if (TemplateId == "REGISTER_COMPLETED")
                {

                    // A completion notice goes to the requester, the new responder and the HR
                    // employee, with no cc list.
                    if ((dr != null))
                    {
                        if (dr.Length > 0)
                        {
                            cc = (cc == string.Empty ? dr[0]["email"].ToString() : cc + "," + dr[0]["email"].ToString());
                        }
                    }

                    if ((drmore != null))
                    {
                        if (drmore.Length > 0)
                        {
                            cc = (cc == string.Empty ? drmore[0]["email"].ToString() : cc + "," + drmore[0]["email"].ToString());
                        }
                    }

                    if ((drmoreapprover != null))
                    {
                        if (drmoreapprover.Length > 0)
                        {
                            cc = (cc == string.Empty ? drmoreapprover[0]["email"].ToString() : cc + "," + drmoreapprover[0]["email"].ToString());
                        }
                    }

                    cc = String.Join(",", cc.Split(new char[] { ',' }).Distinct().Where(x => x != string.Empty));

                }

                // bindTitle and bindSource read the object's mDataSet, mtitle and mContent after
                // GetHtml has been called with the same template id.
                TemplateHtm rnd = new Rpt_Email_VM_Register_Respond(GarreriaMain, Row["TraHeader_Id"].ToString());
                rnd.GetHtml(string.Empty, TemplateId);
                title = rnd.bindTitle(rnd.mDataSet, rnd.mtitle);
                content = rnd.bindSource(rnd.mDataSet, rnd.mContent);
                // cc is the recipient list, passed both to the constructor and to list_to, and ccc
                // becomes the copy list. For an unrecognised template id both are empty, and
                // sending is still attempted.
                bool send = new Sys_SendMail(GarreriaMain, cc, title, content)
                {
                    list_to = cc,
                    list_cc = ccc

                }.Send_Mail();
                if (!send)
                {
                // A false result is logged with the recipients and title so the failed message can
                // be traced.
                Error_Log.Logging(GarreriaMain, "Register_Respond", Row["Admin_Dept_Id"].ToString(), "list_email=" + cc + "list_cc=" + ccc + "Tile= " + title + "Content = Gửi Mail không thành công");
                }

            }

            catch (Exception ex)
            {
                // Any exception from the lookup, rendering or sending ends here and is logged
                // rather than rethrown, so the caller never sees it.
                Error_Log.Logging(GarreriaMain, "Register_Respond", Row["Admin_Dept_Id"].ToString(), "list_email=" + cc + "list_cc=" + ccc + "Tile= " + title + "Content=" + ex.Message);
            }

        }

    }





}
