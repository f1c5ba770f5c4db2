/*
 * Builds and sends one templated notification email, and loads the employee data used to address
 * it. SendEmail_Service first turns the receiver keys into login addresses using a previously
 * loaded employee table, which GetEmployeeInfo or GetStepEmployeeInfo return. It then picks an
 * HTML template class by module name, fills in the title and body, and hands them to Sys_SendMail.
 * Failures and, in debug mode, the full call parameters are written to Error_Log under the
 * Proc._Email_Direct_S10 procedure name.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    #region ========== USING ==========
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMBusiness.TempHtml;
    using GARRERIA.ShareBusiness.HR;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using Dm_Employee_Status = GARRERIA.HRMBusiness.HR.Dm_Employee_Status;
    #endregion
    public partial class Job_Tran_Config : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// Returns false for an unknown TableName, a failed send or an exception. When no address
        /// resolves, it logs the receivers and returns true without sending.
        /// </summary>
        public static bool SendEmail_Service(GARRERIAMain ftsmain, string TableName, string PrKeys, string Receivers, DataTable Employee_Info, string job_tran_temp_mail, string job_tran_id, string template_id)
        {

            // This call sits outside the try block, so a non-numeric receiver key throws out of
            // this method instead of being logged.
            string mail = GetMailAddress(ftsmain, Receivers, Employee_Info);
            if (!string.IsNullOrEmpty(mail))
            {
                bool isSend = false;
                string ccs = string.Empty;
                string to = mail;
                string title = string.Empty, content = string.Empty;
                try
                {
                    TemplateHtm template;
                    // Each case builds its template from the same three inputs. Any module name
                    // not listed returns false before any mail is built.
                    switch (TableName)
                    {
                        case Sys_ModuleCollections.EMAIL_EMPLOYEE_I_:
                            template = new Rpt_Email_Employee_Leave(ftsmain, PrKeys, Receivers);
                            break;
                        case Sys_ModuleCollections.HR_PLAN_OVERTIME:
                            template = new Rpt_Hr_Plan_OverTime_New_Mail(ftsmain, PrKeys, Receivers);
                            break;
                        case Sys_ModuleCollections.RPT_CHECK_IN_OUT:
                            template = new Rpt_Check_In_Out_Map(ftsmain, PrKeys, Receivers);
                            break;
                        case Sys_ModuleCollections.HR_EMPLOYEE_LEAVE:
                            template = new Rpt_Email_Hr_Employee_Leave_New(ftsmain, PrKeys, Receivers);
                            break;
                        case Sys_ModuleCollections.EMAIL_EMPLOYEE_PRIORITY:
                            template = new Rpt_Email_Employee_Priority(ftsmain, PrKeys, Receivers);
                            break;
                        case Sys_ModuleCollections.EMAIL_RECRUITMENT_REQUEST:
                            template = new Rpt_Email_Recruitment_Request_New(ftsmain, PrKeys, Receivers);
                            break;
                        case Sys_ModuleCollections.EMAIL_EVALUATION:
                            template = new Rpt_Email_Contract_Evaluation_New(ftsmain, PrKeys, Receivers);
                            break;
                        default:
                            return false;
                    }
                    // GetHtml must run first, because bindTitle and bindSource read the template's
                    // mDataSet, mtitle and mContent fields.
                    template.GetHtml(string.Empty, template_id);
                    title = template.bindTitle(template.mDataSet, template.mtitle);
                    content = template.bindSource(template.mDataSet, template.mContent);
                    // The address list is passed to the constructor and also assigned to list_to.
                    // Copies are never set, so list_cc keeps whatever the constructor gives it.
                    Sys_SendMail s = new Sys_SendMail(ftsmain, to, title, content);
                    s.list_to = to;
                    var isdebug = 0;
                    try
                    {
                        // A missing or non-numeric DEBUG_MODE value is swallowed by the empty
                        // catch, leaving isdebug at 0 so no parameter log is written.
                        isdebug = Convert.ToInt32(ftsmain.SystemVars[Prefix.Hrm + ListReportName.DEBUG_MODE]);
                    }
                    catch (Exception ex) { }
                    if (isdebug == 1)
                    {
                        // The log line is the procedure name after its first dot, followed by
                        // name=value pairs. For example, "@template_id=5," is followed by the
                        // user, the addresses, the title and the full HTML content.
                        string name_parameter = Proc._Email_Direct_S10.Split('.')[1] + ":";
                        name_parameter += "@template_id" + "=" + template_id + ",";
                        name_parameter += "@isWeb" + "=" + ftsmain.IsWeb + ",";
                        name_parameter += "@user_id" + "=" + ftsmain.UserInfo.UserID + ",";
                        name_parameter += "@user_net" + "=" + ftsmain.UserInfo.Local_network + ",";
                        name_parameter += "@to" + "=" + s.list_to + ",";
                        name_parameter += "@cc" + "=" + s.list_cc + ",";
                        name_parameter += "@title" + "=" + title + ",";
                        name_parameter += "@content" + "=" + content + ",";
                        string parameter_l = string.Join(string.Empty, name_parameter);
                        Error_Log.Logging(ftsmain, Proc._Email_Direct_S10, ex_type: _SystemLoggingCollection.INFORMATION_log, ex_name: parameter_l);
                    }
                    // The result depends on the global __EnableMail flag passed in here as well as
                    // on delivery.
                    isSend = s.Send_Mail(SystemConstants.__EnableMail);
                    if (!isSend)
                    {
                        // The addresses, title and content are concatenated with no separators
                        // after the error label.
                        Error_Log.Logging(ftsmain, Proc._Email_Direct_S10, template_id, string.Join(string.Empty,
                            GARRERIALabelTranslate.log_send_mail_err_full,
                            mail,
                            to,
                            title,
                            content
                            ));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from template building, binding or sending lands here, and the
                    // method then returns false.
                    isSend = false;
                    Error_Log.Logging(ftsmain, Proc._Email_Direct_S10, template_id, string.Join(string.Empty,
                        GARRERIALabelTranslate.log_send_mail_err_full,
                        to,
                        content,
                        Proc._Email_Direct_S10,
                        title,
                        ex.Message
                        ));
                }
                // A failed send returns false, so callers can tell it from success.
                return isSend;
            }
            else
            {
                Error_Log.Logging(ftsmain, Proc._Email_Direct_S10, template_id, string.Concat(GARRERIALabelTranslate.log_send_mail_err2,
                    Receivers));
            }
            return true;
        }

        /// <summary>
        /// Receiver keys may be separated by newline, comma, semicolon or bar. Empty pieces and
        /// repeats are dropped. For example, "12,5;12" gives keys 12 and 5, and each is matched
        /// against BEN_P_KEY. The first matching row's BEN_LOGIN_ID is taken, and keys with no row
        /// are skipped.
        /// </summary>
        private static string GetMailAddress(GARRERIAMain ftsmain, string validEmployeeIDs, DataTable Employee_Info)
        {
            List<string> Lmail = new List<string>();
            string[] ids = validEmployeeIDs.Split(new char[] { EmployeeSync.ENTER, EmployeeSync.COMMA, EmployeeSync.SEMICOLON, EmployeeSync.BAR }).Distinct().Where(c => !string.IsNullOrEmpty(c)).ToArray();
            foreach (var id in ids.Distinct().ToList())
            {
                // int.Parse throws on any key that is not an integer.
                if (Employee_Info.AsEnumerable().Any(c => c.Field<int>(GARRERIAMainColumn.BEN_P_KEY) == int.Parse(id)))
                {
                    DataRow row = Employee_Info.AsEnumerable().Where(c => c.Field<int>(GARRERIAMainColumn.BEN_P_KEY) == int.Parse(id)).First();
                    Lmail.Add(row[GARRERIAMainColumn.BEN_LOGIN_ID].ToString());
                }
            }
            // Blank login ids and two keys sharing one login are removed before the comma join, so
            // the result may be empty.
            Lmail = Lmail.Distinct().Where(c => !string.IsNullOrEmpty(c)).ToList();
            var text = string.Join(",", Lmail);
            return text;
        }

        /// <summary>
        /// Distinct keys from OrgChecks are merged with every key from FullOrders, which is not
        /// deduplicated, into one list for a single query.
        /// </summary>
        public static DataTable GetEmployeeInfo(GARRERIAMain ftsmain, DataTable OrgChecks, DataTable FullOrders)
        {
            List<string> orderCheck = OrgChecks.AsEnumerable().Select(c => c.Field<int>(HRM.BEN_P_KEY).ToString()).Distinct().ToList();
            List<string> fullOrder = FullOrders.AsEnumerable().Select(c => c.Field<int>(HRM.BEN_P_KEY).ToString()).ToList();
            orderCheck.AddRange(fullOrder);
            // Joining with "','" produces the inside of a quoted list. For example, keys 3 and 7
            // give "3','7".
            var Empinfo = string.Join("','", orderCheck);
            // The stored query has its Working status text replaced by DLV before the key list is
            // formatted in.
            string query = string.Format(Q_Dm_Employee_Info._HRM_bp1_Dm_Employee_Info_LN_Sendmail.Replace(Dm_Employee_Status.Working, Dm_Employee_Status.DLV), Empinfo.PopulateString());
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            return (ftsmain.DbMain.LoadDataTable(cmd, ListReportName.DM_EMPLOYEE_INFO_LN_SENDMAIL));
        }
        /// <summary>
        /// Same lookup as GetEmployeeInfo, but the keys are read from the HRM_OMN.BEN_P_KEY column.
        /// </summary>
        public static DataTable GetStepEmployeeInfo(GARRERIAMain ftsmain, DataTable OrgChecks, DataTable FullOrders)
        {
            List<string> orderCheck = OrgChecks.AsEnumerable().Select(c => c.Field<int>(HRM_OMN.BEN_P_KEY).ToString()).Distinct().ToList();
            List<string> fullOrder = FullOrders.AsEnumerable().Select(c => c.Field<int>(HRM_OMN.BEN_P_KEY).ToString()).ToList();
            orderCheck.AddRange(fullOrder);
            var Empinfo = string.Join("','", orderCheck);
            string query = string.Format(Q_Dm_Employee_Info._HRM_bp1_Dm_Employee_Info_LN_Sendmail.Replace(Dm_Employee_Status.Working, Dm_Employee_Status.DLV), Empinfo.PopulateString());
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            return (ftsmain.DbMain.LoadDataTable(cmd, ListReportName.DM_EMPLOYEE_INFO_LN_SENDMAIL));
        }
    }
}
