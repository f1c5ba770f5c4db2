/*
 * Builds and sends one notification email for a check-in/out form record, then logs any failure
 * instead of throwing it. Recipients are chosen by form type and template. For the forgotten-check
 * list form they come from SYS_USER lookups or from the checker and approver tables the caller
 * passes in. For other forms, the emails of the job's related employees are loaded from the
 * group-job table and picked by role. The subject and body come from the Rpt_Check_In_Out_Map
 * template, and the CC list comes from Job_Tran_Config before the mail is sent.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        /// <summary>
        /// RowJob may be null only on the forgotten-check list path: there it is just a fallback
        /// for the supporter, but the other path indexes it directly. Dm_Checker and Dm_Approve are
        /// needed only when FIRST_APPROVE is above zero. list_employee_approved is a
        /// comma-separated list of employee ids added to the candidate set.
        /// </summary>
        public static void SendMail(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId, string list_employee_approved, DataTable Dm_Checker = null, DataTable Dm_Approve = null)
        {
            // These are declared outside the try so the catch block can write the recipients and
            // subject into the error log. Each list is semicolon-separated.
            string list_to = "";
            string list_cc = "";
            string SubJect = "";
            string Body = "";
            string queryCommand = "";

            try
            {
                // The forgotten-check list form resolves recipients itself. Every other form
                // shares the candidate-table logic in the else branch.
                if(Row[Hr_Time_Checkinout_Map.FORM].ToString().Equals(Hr_Time_Checkinout_Map.F_List_Soft_Forget))
                {
                    // If configuration says this step sends no email, the method returns before
                    // any lookup, with nothing logged.
                    if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Row[Hr_Time_Checkinout_Map.SUP_ORDER].ToString(), Row[Hr_Time_Checkinout_Map.FORM].ToString(), Row[Hr_Time_Checkinout_Map.USER_LOGIN].ToString()))
                    {
                        return;
                    }
                    if (TemplateId.Equals(TemplateDictionaryConfig._FROM_JOB_APPROVE_KPI))
                    {
                        // When FIRST_APPROVE is 0, there is a single recipient: the row's
                        // APPROVER, or the job's SUPPORTER if APPROVER is blank.
                        if (Convert.ToInt32(Row[Rpt_Check_In_Out_Connect.FIRST_APPROVE]) == 0)
                        {
                            string supporter = string.Empty;
                            if (Row[Rpt_Check_In_Out_Connect.APPROVER].ToString().Trim() != "")
                            {
                                supporter = Row[Rpt_Check_In_Out_Connect.APPROVER].ToString();
                            }
                            else if (RowJob != null)
                            {
                                if (RowJob[Job_Tran.SUPPORTER].ToString() != "")
                                {
                                    supporter = RowJob[Job_Tran.SUPPORTER].ToString();
                                }
                            }
                            // The MAP value of the matching SYS_USER row becomes list_to. If no
                            // row matches, ExecuteScalar returns null and list_to stays empty.
                            queryCommand = "SELECT MAP FROM SYS_USER WHERE EMPLOYEE_ID=@EMPLOYEE_ID";
                            DbCommand cmd = GarreriaMain.DbMain.GetSqlStringCommand(queryCommand);
                            DbParameter employeeParam = cmd.CreateParameter();
                            employeeParam.ParameterName = "@EMPLOYEE_ID";
                            employeeParam.Value = supporter;
                            cmd.Parameters.Add(employeeParam);
                            object result = GarreriaMain.DbMain.ExecuteScalar(cmd);
                            list_to = result == null ? string.Empty : result.ToString();

                        }
                        else
                        {
                            // Without both tables there is no way to find the next level, so the
                            // method returns without sending or logging.
                            if (Dm_Checker == null || Dm_Approve == null) return;
                            // The next level is FIRST_APPROVE + 1 in the checker table. For
                            // example, FIRST_APPROVE 1 looks for checkers at APPROVE_LEVEL 2 for
                            // the row's USER_LOGIN, and if there are none, for approvers at level
                            // 3.
                            DataRow[] Rows_D_Checker = Dm_Checker.Select(string.Format("EMPLOYEE_ID='{0}' AND APPROVE_LEVEL={1}", Convert.ToString(Row[Hr_Time_Checkinout_Map.USER_LOGIN]), (Convert.ToInt32(Row[Rpt_Check_In_Out_Connect.FIRST_APPROVE]) + 1)));
                            if (Rows_D_Checker.Length > 0)
                            {
                                // Checker addresses are joined as they are. The approver fallback
                                // below also removes duplicates and empty entries.
                                list_to = string.Join(Convert.ToString(';'), Rows_D_Checker.ToList().Select(row => Convert.ToString(row.Field<string>(Rpt_Check_In_Out_Connect.EMAIL))));
                            }
                            else
                            {
                                DataRow[] Rows_D_Approve = Dm_Approve.Select(string.Format("EMPLOYEE_ID='{0}' AND APPROVE_LEVEL={1}", Convert.ToString(Row[Hr_Time_Checkinout_Map.USER_LOGIN]), (Convert.ToInt32(Row[Rpt_Check_In_Out_Connect.FIRST_APPROVE]) + 2)));
                                if (Rows_D_Approve.Length > 0)
                                {
                                    list_to = string.Join(Convert.ToString(';'), Rows_D_Approve.ToList().Select(row => Convert.ToString(row.Field<string>(Rpt_Check_In_Out_Connect.EMAIL))).Distinct().Where(mail => !string.IsNullOrEmpty(mail)));
                                }
                            }                            
                        }
                    }
                    else if (TemplateId.Equals(TemplateDictionaryConfig._FROM_NOTE_SOFT_FORGET))
                    {
                        // The inner query takes the employee on the most recent APPROVED JOB_TRAN
                        // row of the job, the one with the highest SUB_ORDER. The outer TOP 1
                        // returns one MAP value.
                        string queryApprover = @"SELECT TOP 1 MAP FROM SYS_USER WHERE SYS_USER.EMPLOYEE_ID IN
                                                                (SELECT TOP 1 EMPLOYEE_ID FROM JOB_TRAN WHERE JOB_TRAN.STATUS='APPROVED' AND JOB_TRAN.JOB_ID=@JOB_ID ORDER BY JOB_TRAN.SUB_ORDER DESC)";
                        DbCommand cmd = GarreriaMain.DbMain.GetSqlStringCommand(queryApprover);
                        DbParameter jobParam = cmd.CreateParameter();
                        jobParam.ParameterName = "@JOB_ID";
                        // JOB_ID is read from Row rather than RowJob, so this template does not
                        // touch RowJob.
                        jobParam.Value = Row[Job_Tran.JOB_ID].ToString();
                        cmd.Parameters.Add(jobParam);
                        object result = GarreriaMain.DbMain.ExecuteScalar(cmd);
                        list_to = result == null ? string.Empty : result.ToString();
                    }
                }
                else
                {
                    if (!Job_Tran_Config.IsSendEmail(GarreriaMain, Row[Hr_Time_Checkinout_Map.SUP_ORDER].ToString(), Row[Hr_Time_Checkinout_Map.FORM].ToString(), Row[Hr_Time_Checkinout_Map.USER_LOGIN].ToString()))
                    {
                        return;
                    }
                    // The candidate ids are the job's JOB_ID, SUPPORTER, DISTRIBUTION, EMPLOYEE_ID
                    // and APPROVER columns plus list_employee_approved, all split on commas. For
                    // example, "E1,E2" adds two entries. Empty parts stay in the array and become
                    // parameters with an empty value.
                    string[] employeeIds = string.Concat(new string[] {
                                                    RowJob[Job_Tran.JOB_ID].ToString(), ",",
                                                    RowJob[Job_Tran.SUPPORTER].ToString(), ",",
                                                    RowJob[Job_Tran.DISTRIBUTION].ToString(), ",",
                                                    RowJob[Job_Tran.EMPLOYEE_ID].ToString(), ",",
                                                    RowJob[Job_Tran.APPROVER].ToString(), ",",
                                                    list_employee_approved }).Split(',');
                    // One named parameter per id, @EMPLOYEE_ID0 to @EMPLOYEE_IDn, so the IN list
                    // is parameterized whatever its length.
                    string[] employeeParamNames = new string[employeeIds.Length];
                    for (int i = 0; i < employeeIds.Length; i++)
                    {
                        employeeParamNames[i] = "@EMPLOYEE_ID" + i;
                    }
                    // Only rows in the check-in/out category are loaded. These rows give the MAP,
                    // EMAIL and EMPLOYEE_ID of each candidate.
                    string queryCommandSheet = "SELECT MAP,EMAIL,EMPLOYEE_ID FROM " + Hr_Time_Checkinout_Group_Job.TABLE_NAME + " WHERE CATEGORY_ID='" + TemplateDictionaryConfig._CATEGORY_CHECKINOUT_FSK_RPFGCT + "' AND EMPLOYEE_ID IN (" +
                                                string.Join(",", employeeParamNames) + ")";
                    DbCommand cmdSheet = GarreriaMain.DbMain.GetSqlStringCommand(queryCommandSheet);
                    for (int i = 0; i < employeeIds.Length; i++)
                    {
                        DbParameter idParam = cmdSheet.CreateParameter();
                        idParam.ParameterName = employeeParamNames[i];
                        // Trim removes spaces around the comma-separated ids, so "E1, E2" still
                        // matches.
                        idParam.Value = employeeIds[i].Trim();
                        cmdSheet.Parameters.Add(idParam);
                    }

                    DataTable D_Seq_Treeview = GarreriaMain.DbMain.LoadDataTable(cmdSheet, Hr_Time_Checkinout_Map.TABLE_NAME);

                    // The row's SUP_ORDER, APPROVER and DISTRIBUTION values are matched against
                    // the loaded EMPLOYEE_ID column. Later steps use only the EMAIL of the first
                    // match of each.
                    DataRow[] Rows_Seq = D_Seq_Treeview.Select(string.Format("EMPLOYEE_ID='{0}'", Row[Hr_Time_Checkinout_Map.SUP_ORDER].ToString()));
                    DataRow[] Rows_Node = D_Seq_Treeview.Select(string.Format("EMPLOYEE_ID='{0}'", Row[Rpt_Check_In_Out_Connect.APPROVER].ToString()));
                    DataRow[] Rows_NScript = D_Seq_Treeview.Select(string.Format("EMPLOYEE_ID='{0}'", Row[Hr_Time_Checkinout_Map.DISTRIBUTION].ToString()));
                    if (TemplateId.Equals(TemplateDictionaryConfig._FROM_JOB_APPROVE_KPI))
                    {
                        // When the job's DISTRIBUTION person is also this row's approver, only the
                        // distribution person's email is added.
                        if (RowJob[Job_Tran.DISTRIBUTION].ToString().Equals(Row[Rpt_Check_In_Out_Connect.APPROVER].ToString()))
                        {
                            if (Rows_NScript.Length > 0)
                            {
                                list_to = list_to == string.Empty ? Rows_NScript[0][Hr_Time_Checkinout_Map.EMAIL].ToString() : string.Concat(list_to, ";", Rows_NScript[0][Hr_Time_Checkinout_Map.EMAIL].ToString());
                            }
                        }
                        else
                        {
                            // If the first approver is configured to receive the email, only the
                            // distribution person is added.
                            if (Job_Tran_Config.IsSendEmailFirstApprover(GarreriaMain, Row[Hr_Time_Checkinout_Map.FORM].ToString(), Row[Hr_Time_Checkinout_Map.USER_LOGIN].ToString()))
                            {
                                if (Rows_NScript.Length > 0)
                                {
                                    list_to = string.Concat(list_to, list_to == string.Empty ? Rows_NScript[0][Hr_Time_Checkinout_Map.EMAIL].ToString() : string.Concat(";", Rows_NScript[0][Hr_Time_Checkinout_Map.EMAIL].ToString()));
                                }
                            }
                            else
                            {
                                // Otherwise the approver is added first. The distribution person
                                // is then added unless IsFinal reports a final step for this form
                                // and user.
                                if (Rows_Node.Length > 0)
                                {
                                    list_to = list_to == string.Empty ? Rows_Node[0][Hr_Time_Checkinout_Map.EMAIL].ToString() : string.Concat(";", Rows_Node[0][Hr_Time_Checkinout_Map.EMAIL].ToString());
                                }
                                if (!Job_Tran_Config.IsFinal(GarreriaMain, Row[Hr_Time_Checkinout_Map.FORM].ToString(), Row[Hr_Time_Checkinout_Map.USER_LOGIN].ToString()))
                                {
                                    if (Rows_NScript.Length > 0)
                                    {
                                        list_to = string.Concat(list_to, list_to == string.Empty ? Rows_NScript[0][Hr_Time_Checkinout_Map.EMAIL].ToString() : string.Concat(";", Rows_NScript[0][Hr_Time_Checkinout_Map.EMAIL].ToString()));
                                    }
                                }
                            }
                        }

                        // Duplicates and empty entries are removed. For example, "a@x;;a@x;b@x"
                        // splits into four parts, Distinct leaves "a@x", "" and "b@x", and the
                        // filter gives "a@x;b@x".
                        list_to = string.Join(";", list_to.Split(';').ToList().Distinct().ToArray().Where(mail => !string.IsNullOrEmpty(mail)));
                    }
                    else if (TemplateId.Equals(TemplateDictionaryConfig._FROM_NOTE_SOFT_FORGET))
                    {
                        // For the forgotten-check note, the person whose id is in SUP_ORDER is the
                        // primary recipient.
                        if (Rows_Seq.Length > 0)
                        {
                            list_to = string.Concat(list_to, list_to == string.Empty ? Rows_Seq[0][Hr_Time_Checkinout_Map.EMAIL].ToString() : string.Concat(";", Rows_Seq[0][Hr_Time_Checkinout_Map.EMAIL].ToString()));
                        }
                        // Only for the CALVETRO customer, an APPROVED status also copies the note
                        // to the approver.
                        if ((int)GarreriaMain.Customer == (int)Convert_Customer.CALVETRO)
                        {
                            // The row's STATUS must equal Job_Tran_Status.APPROVED for the
                            // approver to be copied.
                            if (Row[Hr_Time_Checkinout_Map.STATUS].ToString().Equals(Job_Tran_Status.APPROVED))
                            {
                                if (Rows_Node.Length > 0)
                                {
                                    list_to = string.Concat(list_to, list_to == string.Empty ? Rows_Node[0][Hr_Time_Checkinout_Map.EMAIL].ToString() : string.Concat(";", Rows_Node[0][Hr_Time_Checkinout_Map.EMAIL].ToString()));
                                }
                            }
                        }
                        list_to = string.Join(";", list_to.Split(';').ToList().Distinct().ToArray().Where(mail => !string.IsNullOrEmpty(mail)));
                    }
                }

                // The template is rendered for the row's USER_LOGIN. GetHtml runs first, then the
                // subject and body are bound from the instance's mDataSet with mtitle and
                // mContent.
                Rpt_Check_In_Out_Map Rpt_HTML = new Rpt_Check_In_Out_Map(GarreriaMain, Convert.ToString(Row[Hr_Time_Checkinout_Map.USER_LOGIN]));
                Rpt_HTML.GetHtml(string.Empty, TemplateId);
                SubJect = Rpt_HTML.bindTitle(Rpt_HTML.mDataSet, Rpt_HTML.mtitle);
                Body = Rpt_HTML.bindSource(Rpt_HTML.mDataSet, Rpt_HTML.mContent);

                // list_to is passed to the constructor and is also assigned to the mailer's
                // list_to property.
                Sys_SendMail mailer = new Sys_SendMail(GarreriaMain, list_to, SubJect, Body);
                mailer.list_to = list_to;

                // The CC list comes from configuration for the row's form, user and status.
                // list_cc is still empty at this point, so it becomes exactly this list once
                // cleaned.
                var List_Approver_ = Job_Tran_Config.GetListEmailCC(GarreriaMain, Row[Hr_Time_Checkinout_Map.FORM].ToString(), Row[Hr_Time_Checkinout_Map.USER_LOGIN].ToString(), Row[Hr_Time_Checkinout_Map.STATUS].ToString(), "", "");
                if (!string.IsNullOrEmpty(List_Approver_))
                {
                    list_cc = string.IsNullOrEmpty(list_cc) ? List_Approver_ : string.Concat(list_cc, ";", List_Approver_);
                    // Empty entries are filtered out before Distinct here. The result is the same
                    // as the other order used above.
                    list_cc = string.Join(";", list_cc.Split(';').ToList().Where(mail => !string.IsNullOrEmpty(mail)).Distinct().ToList());
                }
                mailer.list_cc = list_cc;

                // A false result is not thrown. It is logged with the recipients and the subject
                // so the failed send can be traced.
                bool mailSent = mailer.Send_Mail(false);

                if (!mailSent)
                {
                    Error_Log.Logging(GarreriaMain, Hr_Time_Checkinout_Map.TABLE_NAME, Row[Hr_Time_Checkinout_Map.FORM].ToString(),
                       string.Concat("Send mail error. ", list_to, "<->", list_cc, "<->", SubJect));
                }
            }
            catch (Exception ex)
            {
                // Any exception during lookup, rendering or sending ends here and is only logged
                // with its message. Callers never learn that the mail failed.
                Error_Log.Logging(GarreriaMain, Hr_Time_Checkinout_Map.TABLE_NAME, Row[Hr_Time_Checkinout_Map.FORM].ToString(), 
                    string.Concat("Send mail error. ", list_to, "<->", list_cc, "<->", SubJect, " Exception=", ex.Message));
            }
        }
    }
}
