/*
 * Sends notifications for employees who match configured rules. The employee list is loaded once,
 * then each rule row in notications_Config.DataTable takes one of two passes, chosen by its
 * Activation flag. With Activation false every employee row is tested; with Activation true the
 * rows from GetListPrOrgSendNotice, called units below, are walked and only employees whose
 * Pr_Organization_IDs name the unit are tested. Matches add text to check_employee_status_rela,
 * which drives email, SMS and, in the first pass only, Hr_Zalo_Oa messages once the send condition
 * holds, followed by a Logging call. The shared hr_Notifications_Log is reloaded per rule so
 * check_had_log can skip employees already notified.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Notifications_Config : ObjectBase
    {
        /// <summary>
        /// Runs every configured notification rule against the employee list and sends email, SMS
        /// and chat messages for the employees each rule matches. Notications_Type_List limits the
        /// run to the listed notification types; when it is blank or whitespace every rule is
        /// considered. Errors of type GARRERIAException are collected into the returned text rather
        /// than thrown, so an empty return means none of that type was raised.
        /// </summary>
        public string Send_Notification(string Notications_Type_List)
        {
            // Holds the rule's FileId only long enough to pass it to GetFile. It is set back to
            // zero at the start of each rule, in both passes, before the rule's own FileId is
            // read.
            decimal fileid = 0;
            // A missing or unparsable GARRERIA_Debug setting is swallowed by the empty catch and
            // leaves debug off. When debug is on, an HTML mail's inline image is stored in
            // notications_Config.bytesImg under the fixed id HiddenText.CSS_LOGO_HTML and is not
            // attached as a LinkedResource.
            bool GARRERIA_Debug = false;
            try
            {
                GARRERIA_Debug = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_Debug").ToString());
            }
            catch { }
            // Each error caught per rule is appended with a newline in front of it, so a non-empty
            // result starts with a newline. An error caught by the outermost handler overwrites
            // this text instead of adding to it.
            string message = string.Empty;
            

            // Rules are read from this separate instance's DataTable, and its SendEmail, SendSMS,
            // GetFile, check_had_log and bytesImg members are used throughout. Add_SignPdf,
            // GetContent_Zalo and GetAccessToken_Zalo are called on the current object instead.
            Hr_Notifications_Config notications_Config = new Hr_Notifications_Config(GARRERIAMain);

            // One log object serves every rule in turn. Each rule sets Start_day, End_day and
            // Notifications_type and calls LoadData, check_had_log is then given its DataTable,
            // Logging is called on it after each send, and the per-rule finally block calls
            // UpdateData when the table has rows.
            Hr_Notifications_Log hr_Notifications_Log = new Hr_Notifications_Log(GARRERIAMain);
            // This outer handler catches only GARRERIAException. Other exceptions raised here or
            // inside a rule, such as a bad mail port, a malformed address or a DBNull date, pass
            // through every handler in this method and reach the caller.
            try
            {
                GARRERIAMain.SystemVars.Check_File_Folder_Server();
                // Global_User_Administrator is cast to int once and written into the query text as
                // a number.
                int Global_User_Administrator = (int)SystemType.Global_User_Administrator;
                string GARRERIA_ActionServiceUser_ID = ApplicationVariable.GARRERIA_ActionServiceUser_ID;
                string GARRERIA_ActionServiceUser_Name = ApplicationVariable.GARRERIA_ActionServiceUser_Name;
                int UserGroup_ID_HRM_Administrator = (int)SystemType.UserGroup_ID_HRM_Administrator;
                int UserGroup_ID_HRM_Manager_Dept = (int)SystemType.UserGroup_ID_HRM_Manager_Dept;
                // Supervision_IDS_HRM is read without a guard, unlike the optional setting below.
                // Its text goes through Functions.PopulateString and is spliced into the query
                // text between two constant pieces.
                string supervision_idss_hrm = GARRERIAMain.SystemVars.GetSystemVar("Supervision_IDS_HRM").ToString();
                // This optional list of employee IDs is tested with InList in several first-pass
                // type tests. When the setting cannot be read it stays empty, and each of those
                // tests checks for an empty list first, so the overrides are simply off.
                string supervision_Employee_IDs = string.Empty;
                try
                {
                    supervision_Employee_IDs = GARRERIAMain.SystemVars.GetSystemVar("Notification_Employee_IDS_HRM").ToString();
                }
                catch { }

                // The query is joined from five constant pieces. The status parameter name is
                // inserted twice, and both occurrences refer to the single parameter added below.
                string query = Hr_Const_Labels.Const_Hr_Notifications_Config_SQL_2_Part1
                    + Global_User_Administrator.ToString()
                    + Hr_Const_Labels.Const_Hr_Notifications_Config_SQL_2_Part2
                    + Functions.PopulateString(supervision_idss_hrm)
                    + Hr_Const_Labels.Const_Hr_Notifications_Config_SQL_2_Part3
                    + GARRERIAMain.BuildParameterName(EmployeeVar.Hr_Employee_Status_ID)
                    + Hr_Const_Labels.Const_Hr_Notifications_Config_SQL_2_Part4
                    + GARRERIAMain.BuildParameterName(EmployeeVar.Hr_Employee_Status_ID)
                    + Hr_Const_Labels.Const_Hr_Notifications_Config_SQL_2_Part5;
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                // The default employee status is bound as an Xml-typed parameter. The same string
                // is later compared with each row's Hr_Employee_Status_ID to decide whether the
                // full set of type tests applies or only the WORK_OFF fallback.
                string Employee_Status_Default = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, EmployeeVar.Hr_Employee_Status_ID, DbType.Xml, Employee_Status_Default);

                // The employee table is loaded once and reused by every rule and, in the second
                // pass, by every unit. All rules therefore see the same set of employee rows.
                DataTable employeeTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, VariableName.Const_Common_Connectstr);
                DateTime today = Functions.GetShortDateTimeServer(GARRERIAMain);
                // The server date is cut to midnight so day comparisons, such as expiry windows
                // and the fixed-day tests, work on whole days. today is not changed after this
                // point.
                today = new DateTime(today.Year, today.Month, today.Day);
                // Starts as today, but each rule replaces it with the server time cut to the
                // minute before any employee is checked.
                DateTime dateTimeServer = today;
                // Mail settings are read once for the whole run. textLog_Into_MoneyFile holds
                // GARRERIA_MailServer and textLog_Into_File holds GARRERIA_MailUserName, and both
                // are only passed on to SendEmail.
                string textLog_Into_MoneyFile = GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailServer").ToString();
                string textLog_Into_File = GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailUserName").ToString();
                // The stored password is decrypted once with Functions.Decrypt and passed to every
                // SendEmail call in both passes.
                string pass_temp = Functions.Decrypt(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailPassword").ToString());
                // The port goes through Convert.ToInt16, so a non-numeric value or one above 32767
                // throws here. Neither exception is a GARRERIAException, so the method ends before
                // any rule runs.
                int GARRERIA_MailPort = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailPort").ToString());
                // The timeout and the SSL flag are passed unchanged to every SendEmail call,
                // together with the server, user name, password and port read above.
                int GARRERIA_MailTimeout = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailTimeout").ToString());
                bool GARRERIA_MailSsl = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailSsl"));
                // account_CopyTo is the last mail setting handed to each SendEmail call in both
                // passes.
                string account_CopyTo = GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailAccountCopyTo").ToString();
                string name_CopyTo = GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailNameCopyTo").ToString();
                // name_From is passed to Hr_Employee_Status.IS_Employee_Status_WorkOff in the
                // WORK_OFF tests of both passes.
                string name_From = GARRERIAMain.SystemVars.GetSystemVar("GARRERIA_MailNameFrom").ToString();

                // The SMS values come from VariableName constants, not from system settings. Every
                // SendSMS call in both passes passes them in the same order: url, token, id, from,
                // to.
                string sms_url = VariableName.sms_url;
                string sms_token = VariableName.sms_token;
                string sms_from = VariableName.sms_from;
                string sms_to = VariableName.sms_to;
                string sms_id = VariableName.sms_id;

                // employee_ID keeps the current row's ID for the InList supervision tests and the
                // WORK_OFF status check. regularEx keeps the rule's Zalo_Content, which serves as
                // Hr_Zalo_Oa file content when the rule has no file.
                string employee_ID = string.Empty;
                string regularEx = string.Empty;
                // Each rule row is handled by at most one of the two blocks below. The first needs
                // Activation false and ends with continue; the second needs Activation true.
                foreach (DataRow ruleRow in notications_Config.DataTable.Rows)
                {
                    // Cleared for every rule, so one rule's Zalo_Content is never sent with the
                    // next.
                    regularEx = string.Empty;
                    // The employee counter restarts for every rule. Comparing it with the employee
                    // count finds the last row, which is where File_Auto batches are sent and
                    // where an employee already found in the log still gets processed.
                    int do_something_data_col = (int)SystemType.Global_Const_Zero;
                    // Deleted rule rows are passed over here and again before the second block.
                    if (ruleRow.RowState != DataRowState.Deleted)
                    {
                        // The first block accepts a rule with any of the three channel flags. The
                        // second block needs Email or Pop_Up, so a rule whose only flag is Für
                        // Unternehmen/Organisation is processed only when Activation is false.
                        if (Convert.ToBoolean(ruleRow["Email"]) || Convert.ToBoolean(ruleRow["Pop_Up"]) || Convert.ToBoolean(ruleRow["Für Unternehmen/Organisation"]))
                        {
                            // Activation false selects the per-employee pass, which tests the rule
                            // against the whole employee table in one loop.
                            if (!Convert.ToBoolean(ruleRow["Activation"]))
                            {
                                // The outer try is there for its finally block, which saves this
                                // rule's log rows on every exit: normal completion, continue, or
                                // an exception leaving the rule.
                                try
                                {
                                    // The inner try adds a GARRERIAException raised by this rule
                                    // to message, and the loop then goes on with the next rule.
                                    try
                                    {
                                        // The argument must not be null. Trim on null throws
                                        // NullReferenceException, which no handler here catches,
                                        // so the whole run stops at the first rule that reaches
                                        // this test.
                                        if (Notications_Type_List.Trim().Length > (int)SystemType.Global_Const_Zero)
                                        {
                                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(ruleRow["Notifications_type"].ToString().Trim(), Notications_Type_List))
                                            {
                                                // continue leaves through the finally block, which
                                                // still calls UpdateData if the shared log table
                                                // holds rows at that moment.
                                                continue;
                                            }
                                        }
                                        // These two rule numbers set the date window. newdate is
                                        // nums_date_before_exec days after today, and Start_day is
                                        // nums_day_before_look days before today. With today as
                                        // day D, values 7 and 3 give D+7 and D−3. Expiry tests use
                                        // today to newdate, while EDIT_POSITION,
                                        // EDIT_PR_ORGANIZATION and the WORK_OFF fallback use
                                        // Start_day to newdate.
                                        int nums_date_before_exec = Convert.ToInt32(ruleRow["nums_date_before_exec"]);
                                        int nums_day_before_look = Convert.ToInt32(ruleRow["nums_day_before_look"]);
                                        DateTime newdate = today.AddDays(nums_date_before_exec);
                                        // The window and type are set before LoadData is called,
                                        // so LoadData runs with this rule's values in place rather
                                        // than the previous rule's.
                                        hr_Notifications_Log.Start_day = today.AddDays(-nums_day_before_look);
                                        hr_Notifications_Log.End_day = newdate;
                                        hr_Notifications_Log.Notifications_type = ruleRow["Notifications_type"].ToString();
                                        hr_Notifications_Log.LoadData();

                                        fileid = 0;
                                        // fullfilename stays empty unless FileId leads to a file
                                        // through GetFile. While it is empty, the email body comes
                                        // from Template_Logs or File_Dept, and placeholder filling
                                        // is switched on.
                                        string fullfilename = string.Empty;
                                        // The subject is used for every mail this rule sends and
                                        // is also added to the log text of every send.
                                        string email_Subject = ruleRow["Email_subject"].ToString();
                                        // filepath is used as text, not opened as a file. It is
                                        // the email body of last resort, and it is the only source
                                        // of SMS and Hr_Zalo_Oa message text.
                                        string filepath = ruleRow["File_Dept"].ToString();
                                        // htmlTempate holds Template_Logs and is preferred over
                                        // File_Dept as the email body when the rule has no file.
                                        string htmlTempate = ruleRow["Template_Logs"].ToString();
                                        // Both lookups share one try with an empty catch. A bad
                                        // FileId or a failing GetFile leaves fullfilename empty
                                        // and the rule goes on without a file. Because
                                        // Zalo_Content is read first, an error there also skips
                                        // the FileId lookup.
                                        try
                                        {
                                            if (ruleRow["Zalo_Content"].ToString().Length > (int)SystemType.Global_Const_Zero)
                                            {
                                                regularEx = ruleRow["Zalo_Content"].ToString();
                                            }
                                            if (ruleRow["FileId"].ToString().Length > (int)SystemType.Global_Const_Zero)
                                            {
                                                fileid = Convert.ToDecimal(ruleRow["FileId"]);
                                                fullfilename = notications_Config.GetFile(fileid);
                                            }
                                        }
                                        catch { }

                                        if (fullfilename.Equals(string.Empty))
                                        {
                                            if (htmlTempate.Length < (int)SystemType.Global_Const_Zero)
                                            {
                                                if (filepath.Length < (int)SystemType.Global_Const_Zero)
                                                {
                                                    if (regularEx.Equals(string.Empty))
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                        // The rule's To, Cc and Bcc texts are semicolon lists. Cc
                                        // and Bcc are parsed once here and reused for every
                                        // employee's mail under this rule, while the To list is
                                        // rebuilt for each send because row addresses are added to
                                        // it.
                                        string emailTo = ruleRow["Email_to"].ToString();
                                        string emailCc = ruleRow["Email_cc"].ToString();
                                        string emailBcc = ruleRow["Email_bcc"].ToString();

                                        List<MailAddress> Cc = new List<MailAddress>();
                                        List<MailAddress> Bcc = new List<MailAddress>();

                                        char[] splitter = { Convert.ToChar(SystemType.Char_SemiColon) };
                                        // Split keeps empty pieces, so a text of the form a;;b
                                        // yields three pieces, and the blank middle piece is
                                        // dropped by the length test in the loop.
                                        string[] arrsms = emailCc.Split(splitter);

                                        // A piece is kept only when it is not blank, contains
                                        // Constants.Str_Mail_Address, and its trimmed form has no
                                        // Constants.Str_Underscore.
                                        for (int i = (int)SystemType.Int_Financial_Default_Date_Start; i < arrsms.Count(); i = i + (int)SystemType.Int_Financial_Default_Day_StartDate)
                                        {
                                            string emailsplit = arrsms[i];
                                            if (emailsplit.Trim().Length > (int)SystemType.Global_Const_Zero)
                                            {
                                                if (emailsplit.Contains(Constants.Str_Mail_Address))
                                                {
                                                    // The untrimmed piece is used as both address and
                                                    // display name. A piece that passes the filters but
                                                    // that MailAddress still cannot parse throws
                                                    // FormatException, which the per-rule
                                                    // GARRERIAException handler does not catch.
                                                    if (!emailsplit.Trim().Contains(Constants.Str_Underscore))
                                                        Cc.Add(new MailAddress(emailsplit, emailsplit));
                                                }
                                            }
                                        }

                                        // Bcc pieces go through the same filters and the same
                                        // MailAddress call as the Cc pieces above.
                                        string[] arrsms2 = emailBcc.Split(splitter);
                                        for (int i = (int)SystemType.Int_Financial_Default_Date_Start; i < arrsms2.Count(); i = i + (int)SystemType.Int_Financial_Default_Day_StartDate)
                                        {
                                            string emailsplit = arrsms2[i];
                                            if (emailsplit.Trim().Length > (int)SystemType.Global_Const_Zero)
                                            {
                                                if (emailsplit.Contains(Constants.Str_Mail_Address))
                                                {
                                                    if (!emailsplit.Trim().Contains(Constants.Str_Underscore))
                                                        Bcc.Add(new MailAddress(emailsplit, emailsplit));
                                                }
                                            }
                                        }
                                        // The server time is read once per rule and cut to the
                                        // minute. That one value is given to check_had_log for
                                        // every row and timestamps every log row of this rule.
                                        dateTimeServer = Functions.GetDateTimeServer(GARRERIAMain);
                                        dateTimeServer = new DateTime(dateTimeServer.Year, dateTimeServer.Month, dateTimeServer.Day, dateTimeServer.Hour, dateTimeServer.Minute, (int)SystemType.Global_Const_Zero);
                                        // editlog records that the last row was already in the
                                        // log, so the entry that row adds is stripped before the
                                        // batch is sent.
                                        bool editlog = (bool)SystemType.Boolean_False;
                                        // This text carries over from one employee to the next
                                        // within the rule. Append-style types grow it for
                                        // File_Auto batches, assignment-style types overwrite it,
                                        // and it is cleared after every send and after every
                                        // dropped email-only send.
                                        string check_employee_status_rela = string.Empty;
                                        // In this pass the CHECK_SERVICE_STATUS label goes in for
                                        // the first active employee; after that, only employees
                                        // listed in supervision_Employee_IDs set it again.
                                        bool Use_Type_SrviceAction = (bool)SystemType.Boolean_False;
                                        Hr_Zalo_Oa zalo_oa = null;
                                        string zala_access_token = string.Empty;
                                        // If Hr_Zalo_Oa cannot be constructed, zalo_oa stays null
                                        // and the third channel is skipped for the whole rule,
                                        // while email and SMS still go out.
                                        try
                                        {
                                            zalo_oa = new Hr_Zalo_Oa(GARRERIAMain);
                                            zala_access_token = string.Empty;
                                        }
                                        catch { }
                                        // Employees are walked in table order. The last row
                                        // matters most: File_Auto rules send their batch there,
                                        // and an already-logged employee at that position is still
                                        // processed.
                                        foreach (DataRow row in employeeTable.Rows)
                                        {
                                            // The counter is increased before the deleted-row
                                            // check, so deleted rows also count toward reaching
                                            // employeeTable.Rows.Count.
                                            do_something_data_col = do_something_data_col + (int)SystemType.Int_Financial_Default_Hr_SLNT_Int;
                                            // A deleted row skips everything, including the send
                                            // test, but the counter above has already moved past
                                            // it.
                                            if (row.RowState != DataRowState.Deleted)
                                            {
                                                DateTime date_value;
                                                employee_ID = row["Hr_Employee_ID"].ToString();
                                                // check_had_log is given the log table as loaded for
                                                // this rule, with the rule type, the employee ID and
                                                // the minute timestamp. A found employee is skipped
                                                // unless it is the last row; in that case editlog is
                                                // set and its new entry is removed further down.
                                                if (notications_Config.check_had_log(hr_Notifications_Log.DataTable, ruleRow["Notifications_type"].ToString(), row["Hr_Employee_ID"].ToString(), dateTimeServer))
                                                {
                                                    if (do_something_data_col != employeeTable.Rows.Count)
                                                    {
                                                        continue;
                                                    }
                                                    editlog = (bool)SystemType.Boolean_True;
                                                }

                                                // Only rows whose status equals the default run the
                                                // type tests below. Rows with any other status reach
                                                // only the WORK_OFF fallback that follows this
                                                // block.
                                                if (row[EmployeeVar.Hr_Employee_Status_ID].ToString().Equals(Employee_Status_Default))
                                                {
                                                    // && binds tighter than ||, so the test reads: the
                                                    // label is not yet set, or the employee is in a
                                                    // non-empty supervision list. The label replaces the
                                                    // collected text instead of being appended to it.
                                                    if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CHECK_SERVICE_STATUS) && (!Use_Type_SrviceAction || !supervision_Employee_IDs.Equals(string.Empty) && Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(employee_ID, supervision_Employee_IDs)))
                                                    {
                                                        Use_Type_SrviceAction = (bool)SystemType.Boolean_True;
                                                        check_employee_status_rela = Hr_Notifications_Const_Label.EMPLOYEE_NAME_INSERT;
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CONTRACT_EXP)
                                                        && (!row["Contract_Type_ID"].ToString().Equals(name_CopyTo) && row["IDENTITY_DATE"] != null && row["IDENTITY_DATE"] != DBNull.Value && Convert.ToDateTime(row["IDENTITY_DATE"]).CompareTo(today.AddDays(Convert.ToInt16(row["LAST_DAY_LABORER"]))) <= (int)SystemType.Global_Const_Zero
                                                            || !supervision_Employee_IDs.Equals(string.Empty) && Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(employee_ID, supervision_Employee_IDs)))
                                                    {
                                                        // Matches when IDENTITY_DATE is at most
                                                        // LAST_DAY_LABORER days from today, or when the
                                                        // employee is in the supervision list. With
                                                        // LAST_DAY_LABORER at 30, a date 20 days ahead
                                                        // matches and one 31 days ahead does not. The full
                                                        // name is appended with leading spaces so entries
                                                        // stay apart when several collect.
                                                        check_employee_status_rela += "  " + row["Employee_Name_Complete"].ToString() + Constants.Str_Space;
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.WORK_OFF))
                                                    {
                                                        // The status check gets the employee ID, newdate and
                                                        // name_From, and its answer alone decides whether
                                                        // the full name is appended.
                                                        if (Hr_Employee_Status.IS_Employee_Status_WorkOff(GARRERIAMain, employee_ID, newdate, name_From))
                                                        {
                                                            check_employee_status_rela = check_employee_status_rela + "  " + row["Employee_Name_Complete"].ToString() + Constants.Str_Space;
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.BIRTHDAY))
                                                    {
                                                        if (row["DATE_OF_BIRTH"] != null)
                                                        {
                                                            if (row["DATE_OF_BIRTH"] != DBNull.Value)
                                                            {
                                                                date_value = Convert.ToDateTime(row["DATE_OF_BIRTH"]);
                                                                if (date_value.CompareTo(today) == (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_8_3))
                                                    {
                                                        // The nested tests need both today's day to equal
                                                        // Global_Const_Eight and its month to equal
                                                        // Global_Const_Three. On any other day this type
                                                        // adds nothing, so nothing is sent for it.
                                                        if (today.Day == (int)SystemType.Global_Const_Eight)
                                                        {
                                                            if (today.Month == (int)SystemType.Global_Const_Three)
                                                            {
                                                                if (row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_Name))
                                                                {
                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_30_4) && (today.Day == (int)SystemType.Global_Const_30 && today.Month == (int)SystemType.Global_Const_Four)
                                                        || ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_30_4) && !supervision_Employee_IDs.Equals(string.Empty) && Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(employee_ID, supervision_Employee_IDs))
                                                    {
                                                        // The first half of the condition matches every
                                                        // active employee on the given day and month. The
                                                        // second half matches an employee in the supervision
                                                        // list on any day, so listed IDs receive this
                                                        // message outside that date as well.
                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_20_10) && (today.Day == (int)SystemType.Global_Const_20 && today.Month == (int)SystemType.Global_Const_10 && row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_Name) && (row["SON_DAU"].ToString().Equals(Constants.Global_Const_String_1.ToString()) || row["SON_DAU"].ToString().Equals("")))
                                                        || ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_30_4) && !supervision_Employee_IDs.Equals(string.Empty) && Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(employee_ID, supervision_Employee_IDs))
                                                    {
                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.RETIREMENT_AGE))
                                                    {
                                                        if (row["YEAR_RETIRED"] != null)
                                                        {
                                                            if (row["YEAR_RETIRED"] != DBNull.Value)
                                                            {
                                                                if (row["SEX"] != null)
                                                                {
                                                                    if (row["SEX"] != DBNull.Value)
                                                                    {
                                                                        if (Convert.ToInt32(row["YEAR_RETIRED"]) >= UserGroup_ID_HRM_Manager_Dept && row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_Name) || Convert.ToInt32(row["YEAR_RETIRED"]) >= UserGroup_ID_HRM_Administrator && row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_ID))
                                                                        {
                                                                            check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.POSITION_EXP))
                                                    {
                                                        // Expiry-style tests keep an end date inside today
                                                        // to newdate, with both ends included. With
                                                        // nums_date_before_exec at 30, an end date 10 days
                                                        // ahead matches, while one 31 days ahead or one
                                                        // already past does not. This type appends
                                                        // Position_Name, not the employee ID.
                                                        if (row["POSITION_END_DATE"] != null)
                                                        {
                                                            if (row["POSITION_END_DATE"] != DBNull.Value)
                                                            {
                                                                date_value = Convert.ToDateTime(row["POSITION_END_DATE"]);
                                                                if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    date_value = Convert.ToDateTime(row["POSITION_END_DATE"]);
                                                                    if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Position_Name"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.MATERNITY_LEAVE))
                                                    {
                                                        if (row["EN_MATER_PATER_END_DATE"] != null)
                                                        {
                                                            if (row["EN_MATER_PATER_END_DATE"] != DBNull.Value)
                                                            {
                                                                date_value = Convert.ToDateTime(row["EN_MATER_PATER_DATE"]);
                                                                if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    date_value = Convert.ToDateTime(row["EN_MATER_PATER_DATE"]);
                                                                    if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["REMARK"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_IDENTITY))
                                                    {
                                                        // This uses the same inclusive window as
                                                        // POSITION_EXP but appends the employee ID.
                                                        // EXP_PASSPORT, EXP_WORK_PERMIT and EXP_VISA below
                                                        // follow the same pattern on their own columns.
                                                        if (row["EXP_IDENTITY"] != null)
                                                        {
                                                            if (row["EXP_IDENTITY"] != DBNull.Value)
                                                            {
                                                                date_value = Convert.ToDateTime(row["EXP_IDENTITY"]);
                                                                if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    date_value = Convert.ToDateTime(row["EXP_IDENTITY"]);
                                                                    if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_PASSPORT))
                                                    {
                                                        if (row["EXP_PASSPORT"] != null)
                                                        {
                                                            if (row["EXP_PASSPORT"] != DBNull.Value)
                                                            {
                                                                date_value = Convert.ToDateTime(row["EXP_PASSPORT"]);
                                                                if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    date_value = Convert.ToDateTime(row["EXP_PASSPORT"]);
                                                                    if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_WORK_PERMIT))
                                                    {
                                                        if (row["EXP_WORK_PERMIT"] != null)
                                                        {
                                                            if (row["EXP_WORK_PERMIT"] != DBNull.Value)
                                                            {
                                                                date_value = Convert.ToDateTime(row["EXP_WORK_PERMIT"]);
                                                                if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    date_value = Convert.ToDateTime(row["EXP_WORK_PERMIT"]);
                                                                    if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_VISA))
                                                    {
                                                        if (row["EXP_VISA"] != null)
                                                        {
                                                            if (row["EXP_VISA"] != DBNull.Value)
                                                            {
                                                                date_value = Convert.ToDateTime(row["EXP_VISA"]);
                                                                if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    date_value = Convert.ToDateTime(row["EXP_VISA"]);
                                                                    if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.NEW_EMPLOYEE))
                                                    {
                                                        // ORDERING is converted without a DBNull test, so a
                                                        // NEW_EMPLOYEE rule needs a date in every active row
                                                        // it reaches. Convert.ToDateTime on DBNull throws
                                                        // InvalidCastException, which no handler here
                                                        // catches.
                                                        date_value = Convert.ToDateTime(row["ORDERING"]);
                                                        if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                        {
                                                            date_value = Convert.ToDateTime(row["ORDERING"]);
                                                            if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                            {
                                                                // The collected text is replaced with a fixed prefix
                                                                // and this employee's ID, so only the latest match
                                                                // is kept until it is sent.
                                                                check_employee_status_rela = " , số: " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EDIT_POSITION))
                                                    {
                                                        // DATE_ASSIGNMENTS is compared with Start_day rather
                                                        // than today, so assignments made up to
                                                        // nums_day_before_look days ago also count. A match
                                                        // also needs D_ASSIGNMENTS_ID to differ from
                                                        // D_ASSIGNMENTS_DEPT. A DBNull date throws, as with
                                                        // ORDERING.
                                                        date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                        if (date_value.CompareTo(hr_Notifications_Log.Start_day) >= (int)SystemType.Global_Const_Zero)
                                                        {
                                                            date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                            if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                            {
                                                                if (!row["D_ASSIGNMENTS_ID"].ToString().Equals(row["D_ASSIGNMENTS_DEPT"].ToString()))
                                                                {
                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EDIT_PR_ORGANIZATION))
                                                    {
                                                        // EDIT_PR_ORGANIZATION works like EDIT_POSITION but
                                                        // compares the S_ASSIGNMENTS columns, and it
                                                        // replaces the collected text instead of appending
                                                        // to it.
                                                        date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                        if (date_value.CompareTo(hr_Notifications_Log.Start_day) >= (int)SystemType.Global_Const_Zero)
                                                        {
                                                            date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                            if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                            {
                                                                if (!row["S_ASSIGNMENTS_ID"].ToString().Equals(row["S_ASSIGNMENTS_DEPT"].ToString()))
                                                                {
                                                                    check_employee_status_rela = " , số: " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.WORK_OFF))
                                                {
                                                    // For a WORK_OFF rule, a row with a non-default
                                                    // status matches when its ORDERING date lies between
                                                    // Start_day and newdate. ORDERING must hold a date
                                                    // for such rows, since it is converted without a
                                                    // DBNull test.
                                                    date_value = Convert.ToDateTime(row["ORDERING"]);
                                                    if (date_value.CompareTo(hr_Notifications_Log.Start_day) >= (int)SystemType.Global_Const_Zero)
                                                    {
                                                        date_value = Convert.ToDateTime(row["ORDERING"]);
                                                        if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                        {
                                                            check_employee_status_rela = " , số: " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                        }
                                                    }
                                                }

                                                // This runs only after the last row was found
                                                // already logged. It removes that row's entry so the
                                                // batch is sent without repeating it.
                                                if (editlog)
                                                {
                                                    if (check_employee_status_rela.Length > (int)SystemType.Global_Const_Zero)
                                                    {
                                                        // If Char_Space is a space and
                                                        // Global_Const_Status_One is one, the text "  A1  B2
                                                        // " trims to five pieces, index 4 picks "B2", and
                                                        // Replace removes it, leaving "  A1   ". Replace
                                                        // removes every occurrence of that token, even
                                                        // inside longer tokens. The second Replace swaps
                                                        // EMPLOYEE_NAME_WORKOFF_INSERT plus a comma for
                                                        // SUPERVISION_RANGE_NAME_WORKOFF_INSERT.
                                                        string space_emp = check_employee_status_rela;
                                                        string space_emp_temp = check_employee_status_rela;
                                                        char[] splitter_emp = { Convert.ToChar(SystemType.Char_Space) };
                                                        string[] status_emp_db = space_emp_temp.Split(splitter_emp);
                                                        char[] splitter_emp_temp = { Convert.ToChar(SystemType.Char_Space) };
                                                        // Splitting on single spaces yields an empty last
                                                        // element when the text ends with a space, so the
                                                        // token is indexed from the text with its trailing
                                                        // spaces trimmed.
                                                        check_employee_status_rela = space_emp.Replace(status_emp_db[check_employee_status_rela.TrimEnd(splitter_emp_temp).Split(splitter_emp_temp).Count() - (int)SystemType.Global_Const_Status_One], "")
                                                            .Replace(Hr_Notifications_Const_Label.EMPLOYEE_NAME_WORKOFF_INSERT + Constants.Str_Comma, Hr_Notifications_Const_Label.SUPERVISION_RANGE_NAME_WORKOFF_INSERT);
                                                    }
                                                }
                                                // The first branch lets a File_Auto rule with a file
                                                // send once, at the last row, carrying every entry
                                                // collected. The second branch lets any other rule
                                                // send as soon as a row leaves text. A File_Auto
                                                // rule without a file meets neither branch.
                                                // Row-level recipients and placeholders come from
                                                // the row that triggers the send.
                                                if ((Convert.ToBoolean(ruleRow["File_Auto"]) && !fullfilename.Equals(string.Empty) && do_something_data_col == employeeTable.Rows.Count && check_employee_status_rela.Length > (int)SystemType.Global_Const_Zero)
                                                    || (!Convert.ToBoolean(ruleRow["File_Auto"]) && check_employee_status_rela.Length > (int)SystemType.Global_Const_Zero))
                                                {
                                                    string return_mail = string.Empty;
                                                    string sms_result = string.Empty;
                                                    string zalo_result = string.Empty;
                                                    // The status codes for the log start at
                                                    // Int_Financial_Default_Day_StartDate. The email
                                                    // code and Convert_Replace_Value, which tracks the
                                                    // third channel, change to
                                                    // Int_Financial_Default_Hr_SLNT_Int on the paths
                                                    // below.
                                                    short Convert_Replace_Value_Email = (short)SystemType.Int_Financial_Default_Day_StartDate;
                                                    short Convert_Replace_Value_SMS = (short)SystemType.Int_Financial_Default_Day_StartDate;
                                                    short Convert_Replace_Value = (short)SystemType.Int_Financial_Default_Day_StartDate;
                                                    // zalo_message receives the out text of each
                                                    // SendMsgZaloBoolean call and is copied into
                                                    // zalo_result for the log.
                                                    string zalo_message = string.Empty;
                                                    // To_Email is rebuilt for each send from up to three
                                                    // sources. The first is the row's Hr_Dept_Root_Email
                                                    // when Official_Cadastral_Email_Organization is set,
                                                    // the second is the row's Email_Others when the
                                                    // rule's Email_Others flag is set, and the third is
                                                    // the rule's Email_to list.
                                                    List<MailAddress> To_Email = new List<MailAddress>();
                                                    #region Sent by email
                                                    if (Convert.ToBoolean(ruleRow["Email"]))
                                                    {
                                                        if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]))
                                                        {
                                                            if (row["Hr_Dept_Root_Email"].ToString().Trim().Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                if (row["Hr_Dept_Root_Email"].ToString().Contains(Constants.Str_Mail_Address))
                                                                {
                                                                    if (!row["Hr_Dept_Root_Email"].ToString().Trim().Contains(Constants.Str_Underscore))
                                                                    {
                                                                        // The department address is paired with the row's
                                                                        // Employee_Name as display name, after the same
                                                                        // filters used for the Cc list.
                                                                        To_Email.Add(new MailAddress(row["Hr_Dept_Root_Email"].ToString().Trim(), row["Employee_Name"].ToString()));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The rule flag decides whether the row's
                                                        // Email_Others column is used. That address is shown
                                                        // with Email_Others_Name, trimmed.
                                                        if (Convert.ToBoolean(ruleRow["Email_Others"]))
                                                        {
                                                            if (row["Email_Others"] != null)
                                                            {
                                                                if (row["Email_Others"] != DBNull.Value)
                                                                {
                                                                    if (row["Email_Others"].ToString().Trim().Length > (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        if (row["Email_Others"].ToString().Contains(Constants.Str_Mail_Address))
                                                                        {
                                                                            if (!row["Email_Others"].ToString().Trim().Contains(Constants.Str_Underscore))
                                                                            {
                                                                                To_Email.Add(new MailAddress(row["Email_Others"].ToString().Trim(), row["Email_Others_Name"].ToString().Trim()));
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        char[] splitter_emails = { Convert.ToChar(SystemType.Char_SemiColon) };
                                                        // arrsms is reused for the rule's To list. Here the
                                                        // address itself is trimmed, but the untrimmed piece
                                                        // is kept as the display name.
                                                        arrsms = emailTo.Split(splitter_emails);
                                                        for (int i = (int)SystemType.Int_Financial_Default_Date_Start; i < arrsms.Count(); i = i + (int)SystemType.Int_Financial_Default_Day_StartDate)
                                                        {
                                                            string emailsplit = arrsms[i];
                                                            if (emailsplit.Trim().Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                if (emailsplit.Contains(Constants.Str_Mail_Address))
                                                                {
                                                                    if (!emailsplit.Trim().Contains(Constants.Str_Underscore))
                                                                    {
                                                                        To_Email.Add(new MailAddress(emailsplit.Trim(), emailsplit));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // With no recipient and no other channel on, the
                                                        // collected text is dropped and the row is not
                                                        // logged. For a File_Auto rule at its last row, this
                                                        // loses the whole batch.
                                                        if (To_Email.Count == (int)SystemType.Global_Const_Zero && !Convert.ToBoolean(ruleRow["Pop_Up"]) && !Convert.ToBoolean(ruleRow["Für Unternehmen/Organisation"]))
                                                        {
                                                            check_employee_status_rela = string.Empty;
                                                            continue;
                                                        }
                                                        // Add_SignPdf fills bytes_content through ref. On
                                                        // the HTML route the bytes become the mail's inline
                                                        // image.
                                                        byte[] bytes_content = null;
                                                        string str_result = string.Empty;
                                                        // The body comes from the first source present: the
                                                        // rule's file passed through Add_SignPdf, then
                                                        // Template_Logs, then File_Dept. Add_SignPdf
                                                        // receives Message_Warning_Text plus the collected
                                                        // text without its last
                                                        // Int_Financial_Default_Day_StartDate characters,
                                                        // plus Str_Space; the send condition has ensured the
                                                        // text is not empty.
                                                        if (!fullfilename.Equals(string.Empty))
                                                        {
                                                            str_result = Add_SignPdf(ruleRow["Notifications_type"].ToString(), fullfilename, (int)SystemType.Global_Const_Zero, Constants.Message_Warning_Text + check_employee_status_rela.Remove(check_employee_status_rela.Length - (int)SystemType.Int_Financial_Default_Day_StartDate) + Constants.Str_Space, ref bytes_content);
                                                        }
                                                        else if (htmlTempate.Length > (int)SystemType.Global_Const_Zero)
                                                        {
                                                            str_result = htmlTempate;
                                                        }
                                                        else if (filepath.Length > (int)SystemType.Global_Const_Zero)
                                                        {
                                                            str_result = filepath;
                                                        }
                                                        if (str_result.Length > (int)SystemType.Global_Const_Zero)
                                                        {
                                                            // Placeholders are filled only in template or
                                                            // File_Dept bodies. A body produced from a file is
                                                            // sent exactly as Add_SignPdf returned it.
                                                            if (fullfilename.Equals(string.Empty))
                                                            {
                                                                while (str_result.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    // The text between the first start marker and the
                                                                    // first end marker is read as a column name. If
                                                                    // Int_Financial_Default_Day_StartDate is one, a
                                                                    // start marker at index 5 and an end marker at index
                                                                    // 12 give Substring(6, 12 − 5 − 1), the six
                                                                    // characters between the markers.
                                                                    string namefield = str_result.Substring(str_result.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) + (int)SystemType.Int_Financial_Default_Day_StartDate,
                                                                        str_result.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) - str_result.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) - (int)SystemType.Int_Financial_Default_Day_StartDate);
                                                                    if (namefield.Length > (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        // A known column with a value is formatted by column
                                                                        // type: DateTime with GARRERIA_DateTime_Format,
                                                                        // decimal with GARRERIA_Float_Format, int with
                                                                        // GARRERIA_Int_Format, and anything else with
                                                                        // ToString. An empty string value is written as
                                                                        // empty.
                                                                        if (employeeTable.Columns.Contains(namefield))
                                                                        {
                                                                            if (row[namefield] != null)
                                                                            {
                                                                                if (row[namefield] != DBNull.Value)
                                                                                {
                                                                                    string contentValue = string.Empty;
                                                                                    if (employeeTable.Columns[namefield].DataType == typeof(DateTime))
                                                                                    {
                                                                                        date_value = Convert.ToDateTime(row[namefield]);
                                                                                        contentValue = date_value.ToString(EmailSend.GARRERIA_DateTime_Format);
                                                                                    }
                                                                                    else if (employeeTable.Columns[namefield].DataType == typeof(decimal))
                                                                                    {
                                                                                        decimal number_add_money = Convert.ToDecimal(row[namefield]);
                                                                                        contentValue = number_add_money.ToString(EmailSend.GARRERIA_Float_Format);
                                                                                    }
                                                                                    else if (employeeTable.Columns[namefield].DataType == typeof(int))
                                                                                    {
                                                                                        int do_something_int = Convert.ToInt32(row[namefield]);
                                                                                        contentValue = do_something_int.ToString(EmailSend.GARRERIA_Int_Format);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        contentValue = row[namefield].ToString();
                                                                                    }
                                                                                    // After the marked token is replaced with the value,
                                                                                    // continue jumps back to the while test to look for
                                                                                    // the next end marker.
                                                                                    str_result = str_result.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, contentValue);
                                                                                    continue;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // An unknown column, a DBNull value or an empty name
                                                                    // puts the bare name in place of the marked token.
                                                                    // The loop ends only when no end marker remains, so
                                                                    // each Replace must match the marker pair found
                                                                    // above to consume it.
                                                                    str_result = str_result.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, namefield);
                                                                }
                                                            }
                                                        }
                                                        // The if governs the whole try/catch that follows.
                                                        // With no recipients, neither a send nor error
                                                        // handling runs and the email status keeps its
                                                        // starting value. This happens when Pop_Up or the
                                                        // third channel kept the row from being dropped
                                                        // above.
                                                        if (To_Email.Count > (int)SystemType.Global_Const_Zero)
                                                        try
                                                        {
                                                            // A file-based body goes through the string overload
                                                            // of SendEmail. BIRTHDAY rules are the exception and
                                                            // take the HTML route, so the image from Add_SignPdf
                                                            // can be embedded.
                                                            if (!fullfilename.Equals(string.Empty) && !ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.BIRTHDAY))
                                                            {
                                                                return_mail = notications_Config.SendEmail(To_Email, Cc, Bcc, email_Subject, str_result, (bool)SystemType.Boolean_True, textLog_Into_MoneyFile, textLog_Into_File, pass_temp, GARRERIA_MailPort, GARRERIA_MailTimeout, GARRERIA_MailSsl, account_CopyTo);
                                                            }
                                                            else
                                                            {
                                                                LinkedResource avHtml = null;
                                                                // The HTML route puts
                                                                // Functions.Msg_Format_Dear_BCC_SYBEVO in front and
                                                                // HTML-decodes the body, so entities in the template
                                                                // turn back into characters before the image tag and
                                                                // footer are added.
                                                                str_result = Functions.Msg_Format_Dear_BCC_SYBEVO + WebUtility.HtmlDecode(str_result);

                                                                if (bytes_content != null)
                                                                {
                                                                    // A new GUID becomes the content id, giving each
                                                                    // mail's inline image its own id. The image tag
                                                                    // appended below refers to that same id.
                                                                    Guid Np_Field_Constid = Guid.NewGuid();
                                                                    string mediaId = Np_Field_Constid.ToString();
                                                                    if (GARRERIA_Debug)
                                                                    {
                                                                        // In debug mode the fixed HiddenText.CSS_LOGO_HTML
                                                                        // id is used instead, and the bytes are left in
                                                                        // notications_Config.bytesImg rather than attached
                                                                        // to this view.
                                                                        mediaId = HiddenText.CSS_LOGO_HTML;
                                                                        notications_Config.bytesImg = bytes_content;
                                                                    }
                                                                    else
                                                                    {
                                                                        avHtml = new LinkedResource(new System.IO.MemoryStream(bytes_content), FileType.Image2_PNG);
                                                                        avHtml.ContentId = mediaId;
                                                                    }

                                                                    // The image tag is built from
                                                                    // Constants.garreria_fetlogo, the media id and
                                                                    // Constants.str_Img_End, and it is added only when
                                                                    // Add_SignPdf produced bytes.
                                                                    str_result = str_result + Constants.garreria_fetlogo + mediaId + Constants.str_Img_End;
                                                                }

                                                                // The footer Str_Message_Sent_Email_Hr_System is
                                                                // added after the optional image, so it always comes
                                                                // last in the HTML body.
                                                                str_result = str_result + Constants.Str_Message_Sent_Email_Hr_System;
                                                                // The view is created from the final HTML with a
                                                                // null encoding and the media type in
                                                                // Constants.Const_Content_Um_ThreeSeventThree. The
                                                                // LinkedResource is attached only outside debug
                                                                // mode.
                                                                AlternateView alternateViewHtml = System.Net.Mail.AlternateView.CreateAlternateViewFromString(str_result, null, Constants.Const_Content_Um_ThreeSeventThree);
                                                                if (avHtml != null)
                                                                    alternateViewHtml.LinkedResources.Add(avHtml);
                                                                // This overload takes the AlternateView and, as its
                                                                // last argument, the same final HTML text.
                                                                return_mail = notications_Config.SendEmail(To_Email, Cc, Bcc, email_Subject, alternateViewHtml
                                                                    , (bool)SystemType.Boolean_True, textLog_Into_MoneyFile, textLog_Into_File, pass_temp, GARRERIA_MailPort, GARRERIA_MailTimeout, GARRERIA_MailSsl, account_CopyTo
                                                                    , str_result
                                                                );
                                                            }
                                                            // SendEmail reports back through a string, and only
                                                            // LawImplementLabelName.Label_Tolower changes the
                                                            // email status here. The catch below also sets
                                                            // Int_Financial_Default_Hr_SLNT_Int.
                                                            if (return_mail.Equals(LawImplementLabelName.Label_Tolower))
                                                            {
                                                                Convert_Replace_Value_Email = (short)SystemType.Int_Financial_Default_Hr_SLNT_Int;
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // A failing send is written through ExceptionManager
                                                            // and does not end the rule. SMS, the third channel
                                                            // and the log row for this employee still follow.
                                                            Convert_Replace_Value_Email = (short)SystemType.Int_Financial_Default_Hr_SLNT_Int;
                                                            GARRERIAMain.ExceptionManager.LogError(ex.Message);
                                                        }
                                                    }
                                                    #endregion Sent by email
                                                    // str_mobile comes from the row column named by
                                                    // HiddenText.FIELD_NAME_MP. str_PopUp comes from the
                                                    // rule column named by EmployeeVar.ACCOUNT_NO_BANK,
                                                    // so it is the same recipient for every employee of
                                                    // the rule.
                                                    string str_mobile = row[HiddenText.FIELD_NAME_MP].ToString().Trim();
                                                    string str_PopUp = ruleRow[EmployeeVar.ACCOUNT_NO_BANK].ToString();
                                                    #region Sent by SMS
                                                    if (Convert.ToBoolean(ruleRow["Pop_Up"]))
                                                    {
                                                        // The condition groups as
                                                        // (Official_Cadastral_Email_Organization and a
                                                        // mobile number) or a non-empty str_PopUp, so a
                                                        // rule-level recipient alone is enough to send.
                                                        if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]) && str_mobile.Length > (int)SystemType.Global_Const_Zero || str_PopUp.Length > (int)SystemType.Global_Const_Zero)
                                                        {
                                                            string textContent = string.Empty;
                                                            // SMS text comes only from File_Dept, so a rule that
                                                            // has only a file or only a template sends no SMS.
                                                            if (filepath.Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                textContent = filepath;
                                                            }

                                                            if (textContent.Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                // The placeholders are filled the same way as in the
                                                                // email body, with the same start and end markers
                                                                // and the same format per column type.
                                                                while (textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    string namefield = textContent.Substring(textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) + (int)SystemType.Int_Financial_Default_Day_StartDate,
                                                                        textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) - textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) - (int)SystemType.Int_Financial_Default_Day_StartDate);
                                                                    if (namefield.Length > (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        if (employeeTable.Columns.Contains(namefield))
                                                                        {
                                                                            if (row[namefield] != null)
                                                                            {
                                                                                if (row[namefield] != DBNull.Value)
                                                                                {
                                                                                    // Here an empty value also counts as missing and
                                                                                    // leaves the bare column name. The email fill above
                                                                                    // writes empty values as empty instead.
                                                                                    if (row[namefield].ToString().Length > (int)SystemType.Global_Const_Zero)
                                                                                    {
                                                                                        string contentValue = string.Empty;
                                                                                        if (employeeTable.Columns[namefield].DataType == typeof(DateTime))
                                                                                        {
                                                                                            date_value = Convert.ToDateTime(row[namefield]);
                                                                                            contentValue = date_value.ToString(EmailSend.GARRERIA_DateTime_Format);
                                                                                        }
                                                                                        else if (employeeTable.Columns[namefield].DataType == typeof(decimal))
                                                                                        {
                                                                                            decimal number_add_money = Convert.ToDecimal(row[namefield]);
                                                                                            contentValue = number_add_money.ToString(EmailSend.GARRERIA_Float_Format);
                                                                                        }
                                                                                        else if (employeeTable.Columns[namefield].DataType == typeof(int))
                                                                                        {
                                                                                            int do_something_int = Convert.ToInt32(row[namefield]);
                                                                                            contentValue = do_something_int.ToString(EmailSend.GARRERIA_Int_Format);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            contentValue = row[namefield].ToString();
                                                                                        }
                                                                                        textContent = textContent.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, contentValue);
                                                                                        continue;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    textContent = textContent.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, namefield);
                                                                }
                                                            }
                                                            if (textContent.Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                // Both the rule recipient and the employee's mobile
                                                                // may receive the message. When both calls run,
                                                                // sms_result keeps the second call's result.
                                                                if (str_PopUp.Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    sms_result = notications_Config.SendSMS(sms_url, sms_token, sms_id, sms_from, sms_to, str_PopUp, textContent, "");
                                                                }
                                                                if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]))
                                                                {
                                                                    if (str_mobile.Length > (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        sms_result = notications_Config.SendSMS(sms_url, sms_token, sms_id, sms_from, sms_to, str_mobile, textContent, "");
                                                                    }
                                                                }
                                                                // If neither call ran or both returned empty text,
                                                                // sms_result is set to EmailSend.SMS_Defined.
                                                                if (sms_result.Equals(string.Empty))
                                                                {
                                                                    sms_result = EmailSend.SMS_Defined;
                                                                    Convert_Replace_Value_SMS = (short)SystemType.Int_Financial_Default_Day_StartDate;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    #endregion Sent by SMS
                                                    // The third channel exists only in this pass. It
                                                    // uses the same recipient condition as SMS and needs
                                                    // zalo_oa to have been constructed.
                                                    if (Convert.ToBoolean(ruleRow["Für Unternehmen/Organisation"]))
                                                    {
                                                        if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]) && str_mobile.Length > (int)SystemType.Global_Const_Zero || str_PopUp.Length > (int)SystemType.Global_Const_Zero)
                                                        {
                                                            if (zalo_oa != null)
                                                            {
                                                                string zalo_file_content = string.Empty;
                                                                zala_access_token = string.Empty;
                                                                // With a file, the file content comes from
                                                                // GetContent_Zalo, built from the warning text and
                                                                // the collected entries minus their last characters.
                                                                // Without a file, the rule's Zalo_Content is used,
                                                                // and it may be empty.
                                                                if (!string.IsNullOrEmpty(fullfilename))
                                                                {
                                                                    zalo_file_content = GetContent_Zalo(ruleRow["Notifications_type"].ToString(), fullfilename, Constants.Message_Warning_Text + check_employee_status_rela.Remove(check_employee_status_rela.Length - (int)SystemType.Int_Financial_Default_Day_StartDate) + Constants.Str_Space);
                                                                }
                                                                else
                                                                {
                                                                    zalo_file_content = regularEx;
                                                                }
                                                                string zalo_content = string.Empty;
                                                                // The message text again comes only from File_Dept
                                                                // and is filled like the SMS text, with empty values
                                                                // keeping the bare column name.
                                                                if (filepath.Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    zalo_content = filepath;
                                                                }
                                                                if (zalo_content.Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    while (zalo_content.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) >= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        string namefield = zalo_content.Substring(zalo_content.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) + (int)SystemType.Int_Financial_Default_Day_StartDate,
                                                                            zalo_content.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) - zalo_content.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) - (int)SystemType.Int_Financial_Default_Day_StartDate);
                                                                        if (namefield.Length > (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            if (employeeTable.Columns.Contains(namefield))
                                                                            {
                                                                                if (row[namefield] != null)
                                                                                {
                                                                                    if (row[namefield] != DBNull.Value)
                                                                                    {
                                                                                        if (row[namefield].ToString().Length > (int)SystemType.Global_Const_Zero)
                                                                                        {
                                                                                            string contentValue = string.Empty;
                                                                                            if (employeeTable.Columns[namefield].DataType == typeof(DateTime))
                                                                                            {
                                                                                                date_value = Convert.ToDateTime(row[namefield]);
                                                                                                contentValue = date_value.ToString(EmailSend.GARRERIA_DateTime_Format);
                                                                                            }
                                                                                            else if (employeeTable.Columns[namefield].DataType == typeof(decimal))
                                                                                            {
                                                                                                decimal number_add_money = Convert.ToDecimal(row[namefield]);
                                                                                                contentValue = number_add_money.ToString(EmailSend.GARRERIA_Float_Format);
                                                                                            }
                                                                                            else if (employeeTable.Columns[namefield].DataType == typeof(int))
                                                                                            {
                                                                                                int do_something_int = Convert.ToInt32(row[namefield]);
                                                                                                contentValue = do_something_int.ToString(EmailSend.GARRERIA_Int_Format);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                contentValue = row[namefield].ToString();
                                                                                            }
                                                                                            zalo_content = zalo_content.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, contentValue);
                                                                                            continue;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        zalo_content = zalo_content.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, namefield);
                                                                    }
                                                                }
                                                                // WriteLog traces this channel with the minute
                                                                // timestamp, the mobile number, the message text and
                                                                // the File_Dept text. The " Zalo_Mobile", "
                                                                // Zalo_End" and " End" suffixes below mark the later
                                                                // steps.
                                                                GARRERIAMain.WriteLog(dateTimeServer.ToString() + str_mobile + zalo_content + filepath);
                                                                if (zalo_content.Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    bool zalo_sent = (bool)SystemType.Boolean_False;
                                                                    if (str_PopUp.Length > (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        // Before the call, a token is fetched through
                                                                        // GetAccessToken_Zalo with str_PopUp. The out
                                                                        // message becomes zalo_result.
                                                                        zala_access_token = GetAccessToken_Zalo(str_PopUp);
                                                                        zalo_sent = zalo_oa.SendMsgZaloBoolean(zala_access_token, str_PopUp, zalo_content, zalo_file_content, out zalo_message);
                                                                        zalo_result = zalo_message;
                                                                    }
                                                                    if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]))
                                                                    {
                                                                        if (str_mobile.Length > (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            GARRERIAMain.WriteLog(dateTimeServer.ToString() + str_mobile + zalo_content + filepath + " Zalo_Mobile");
                                                                            zala_access_token = GetAccessToken_Zalo(str_PopUp);
                                                                            zalo_sent = zalo_oa.SendMsgZaloBoolean(zala_access_token, str_mobile, zalo_content, zalo_file_content, out zalo_message);
                                                                            zalo_result = zalo_message;
                                                                        }
                                                                    }
                                                                    GARRERIAMain.WriteLog(dateTimeServer.ToString() + str_mobile + zalo_content + filepath + " Zalo_End");
                                                                    // zalo_sent holds only the result of the last call
                                                                    // made, so a failed first call followed by a
                                                                    // successful second one still marks the channel as
                                                                    // sent.
                                                                    if (zalo_sent)
                                                                    {
                                                                        Convert_Replace_Value = (short)SystemType.Int_Financial_Default_Hr_SLNT_Int;
                                                                    }
                                                                    else
                                                                    {
                                                                        // On failure the text is prefixed with "Zalo: " so
                                                                        // the log shows which channel produced it.
                                                                        zalo_result = "Zalo: " + zalo_result;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // This trace is written for every send of this pass,
                                                    // whichever channels ran.
                                                    GARRERIAMain.WriteLog(dateTimeServer.ToString() + str_mobile + filepath + " End");
                                                    //ghi log theo từng nhân viên
                                                    check_employee_status_rela = string.Empty;

                                                    // Each send writes one log row for the employee that
                                                    // triggered it. The text joins return_mail,
                                                    // zalo_result and the subject with newlines, the Cc
                                                    // and Bcc lists are the rule's, and three status
                                                    // codes follow. The SMS result is not part of this
                                                    // text.
                                                    hr_Notifications_Log.Logging(dateTimeServer,
                                                        GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP,
                                                        row["Hr_Employee_ID"].ToString(),
                                                        row["Hr_Dept_ID_Root"].ToString(),
                                                        ruleRow["Notifications_type"].ToString(),
                                                        return_mail + Environment.NewLine + zalo_result + Environment.NewLine + email_Subject,
                                                        To_Email, Cc, Bcc,
                                                        Convert_Replace_Value_Email, Convert_Replace_Value_SMS, Convert_Replace_Value, new Guid());
                                                }
                                            }
                                        }
                                    }
                                    catch (GARRERIAException ex)
                                    {
                                        // Only GARRERIAException is caught per rule, and it is
                                        // added to the returned text. Other exceptions escape the
                                        // rule, pass through finally and reach neither catch, so
                                        // they abort the whole method.
                                        message = message + Environment.NewLine + ex.ToString();
                                    }
                                    // This is reached after the employee loop or after a caught
                                    // GARRERIAException. It skips the second block, which could
                                    // not apply because Activation is false, and leaves through
                                    // the finally block.
                                    continue;
                                }
                                finally
                                {
                                    // UpdateData is called once per rule, whether the rule
                                    // finished, was filtered out by type, or failed.
                                    if (hr_Notifications_Log != null)
                                    {
                                        if (hr_Notifications_Log.DataTable.Rows.Count > (int)SystemType.Global_Const_Zero)
                                        {
                                            hr_Notifications_Log.UpdateData();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The second pass handles the rule when Activation is true and Email or Pop_Up
                    // is set. The third channel is not used in this pass.
                    if (ruleRow.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToBoolean(ruleRow["Email"]) || Convert.ToBoolean(ruleRow["Pop_Up"]))
                        {
                            if (Convert.ToBoolean(ruleRow["Activation"]))
                            {
                                try
                                {
                                    try
                                    {
                                        // The type filter works as in the first pass, with the
                                        // same rule that the argument must not be null.
                                        if (Notications_Type_List.Trim().Length > (int)SystemType.Global_Const_Zero)
                                        {
                                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(ruleRow["Notifications_type"].ToString().Trim(), Notications_Type_List))
                                            {
                                                continue;
                                            }
                                        }
                                        int nums_date_before_exec = Convert.ToInt32(ruleRow["nums_date_before_exec"]);
                                        int nums_day_before_look = Convert.ToInt32(ruleRow["nums_day_before_look"]);
                                        // The window from Start_day to newdate and the LoadData
                                        // call are set up exactly as in the first pass.
                                        DateTime newdate = today.AddDays(nums_date_before_exec);
                                        hr_Notifications_Log.Start_day = today.AddDays(-nums_day_before_look);
                                        hr_Notifications_Log.End_day = newdate;
                                        hr_Notifications_Log.Notifications_type = ruleRow["Notifications_type"].ToString();
                                        hr_Notifications_Log.LoadData();

                                        fileid = 0;
                                        string fullfilename = string.Empty;
                                        string email_Subject = ruleRow["Email_subject"].ToString();
                                        string filepath = ruleRow["File_Dept"].ToString();
                                        string htmlTempate = ruleRow["Template_Logs"].ToString();
                                        // Unlike the first pass, Zalo_Content is not read. A
                                        // failing FileId lookup still leaves fullfilename empty
                                        // and the rule goes on without a file.
                                        try
                                        {
                                            if (ruleRow["FileId"].ToString().Length > (int)SystemType.Global_Const_Zero)
                                            {
                                                fileid = Convert.ToDecimal(ruleRow["FileId"]);
                                                fullfilename = notications_Config.GetFile(fileid);
                                            }
                                        }
                                        catch { }

                                        if (fullfilename.Equals(string.Empty))
                                        {
                                            if (htmlTempate.Length < (int)SystemType.Global_Const_Zero)
                                            {
                                                if (filepath.Length < (int)SystemType.Global_Const_Zero)
                                                {
                                                    continue;
                                                }
                                            }
                                        }
                                        // The unit list is loaded once per rule. Each unit row
                                        // supplies Hr_Dept_ID for matching employees and a
                                        // supervision range field that adds mail recipients.
                                        Dm_Send_Notification_Auto send_Notification_Auto = new Dm_Send_Notification_Auto(GARRERIAMain, (bool)SystemType.Boolean_True);
                                        DataTable Dept_Root_Ids = send_Notification_Auto.GetListPrOrgSendNotice();
                                        // The server time is taken per rule and cut to the minute,
                                        // as in the first pass, and is shared by every unit of the
                                        // rule.
                                        dateTimeServer = Functions.GetDateTimeServer(GARRERIAMain);
                                        dateTimeServer = new DateTime(dateTimeServer.Year, dateTimeServer.Month, dateTimeServer.Day, dateTimeServer.Hour, dateTimeServer.Minute, (int)SystemType.Global_Const_Zero);
                                        // These three values last across all units of the rule.
                                        // CHECK_SERVICE_STATUS sets its label only once per rule
                                        // here, and text that was not sent at the end of one unit
                                        // carries over into the next.
                                        bool Use_Type_SrviceAction = (bool)SystemType.Boolean_False;
                                        string check_employee_status_rela = string.Empty;
                                        bool editlog = (bool)SystemType.Boolean_False;
                                        // Every employee row is visited once per unit, so the
                                        // counter reaches units × employees. An employee listed in
                                        // several units can be notified once per unit, subject to
                                        // check_had_log.
                                        foreach (DataRow dept_Root in Dept_Root_Ids.Rows)
                                        {
                                            foreach (DataRow row in employeeTable.Rows)
                                            {
                                                // The counter keeps rising across units. It equals
                                                // employeeTable.Rows.Count only within the first unit,
                                                // and equals units × employees at the very last row.
                                                do_something_data_col = do_something_data_col + (int)SystemType.Int_Financial_Default_Hr_SLNT_Int;
                                                if (row.RowState != DataRowState.Deleted)
                                                {
                                                    DateTime date_value;
                                                    employee_ID = row["Hr_Employee_ID"].ToString();
                                                    // An employee with an empty Pr_Organization_IDs is
                                                    // never matched to a unit, but its row still
                                                    // advances the counter and reaches the send test
                                                    // below.
                                                    if (row["Pr_Organization_IDs"].ToString().Length > (int)SystemType.Global_Const_Zero)
                                                    {
                                                        // The list loses its last
                                                        // Int_Financial_Default_Day_StartDate characters
                                                        // before the split. If that count is one, the text
                                                        // "12;15;" becomes "12;15" and splits into "12" and
                                                        // "15".
                                                        string organization_ids = row["Pr_Organization_IDs"].ToString().Remove(row["Pr_Organization_IDs"].ToString().Length - (int)SystemType.Int_Financial_Default_Day_StartDate);
                                                        char[] splitter_org = { Convert.ToChar(SystemType.Char_SemiColon) };
                                                        // The unit's Hr_Dept_ID must equal one of the pieces
                                                        // exactly, character for character, for the employee
                                                        // to be tested against this unit.
                                                        if (organization_ids.Split(splitter_org).ToList().FindIndex(x => x.Equals(dept_Root[EmployeeVar.Hr_Dept_ID].ToString())) > -1)
                                                        {
                                                            // The already-logged test works as in the first
                                                            // pass, but the last row is judged against one
                                                            // unit's row count. For File_Auto rules the last row
                                                            // of every unit is kept, as the first File_Auto test
                                                            // below sends the batch at the end of each unit.
                                                            if (notications_Config.check_had_log(hr_Notifications_Log.DataTable, ruleRow["Notifications_type"].ToString(), row["Hr_Employee_ID"].ToString(), dateTimeServer))
                                                            {
                                                                // With 2 units of 4 employees and a counter step of
                                                                // one, a logged employee at counter 4 or 8 is kept
                                                                // for a File_Auto rule, since both leave no
                                                                // remainder. For any other rule only counter 4 is
                                                                // kept, because it equals the row count.
                                                                if (do_something_data_col != employeeTable.Rows.Count && !(Convert.ToBoolean(ruleRow["File_Auto"]) && do_something_data_col % employeeTable.Rows.Count == (int)SystemType.Global_Const_Zero))
                                                                {
                                                                    continue;
                                                                }
                                                                // editlog is set for this row only; it is cleared
                                                                // again after the stripping below.
                                                                editlog = (bool)SystemType.Boolean_True;
                                                            }
                                                            if (row[EmployeeVar.Hr_Employee_Status_ID].ToString().Equals(Employee_Status_Default))
                                                            {
                                                                // The label is set only once per rule in this pass.
                                                                // Use_Type_SrviceAction is never cleared inside the
                                                                // unit loop, and there is no supervision override
                                                                // here.
                                                                if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CHECK_SERVICE_STATUS) && !Use_Type_SrviceAction)
                                                                {
                                                                    Use_Type_SrviceAction = (bool)SystemType.Boolean_True;
                                                                    check_employee_status_rela = Hr_Notifications_Const_Label.EMPLOYEE_NAME_INSERT;
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CONTRACT_EXP) && !row["Contract_Type_ID"].ToString().Equals(name_CopyTo) && row["IDENTITY_DATE"] != null && row["IDENTITY_DATE"] != DBNull.Value && Convert.ToDateTime(row["IDENTITY_DATE"]).CompareTo(today.AddDays(Convert.ToInt16(row["LAST_DAY_LABORER"]))) <= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    // This uses the same date test as the first pass,
                                                                    // IDENTITY_DATE at most LAST_DAY_LABORER days from
                                                                    // today, but there is no supervision override.
                                                                    check_employee_status_rela += "  " + row["Employee_Name_Complete"].ToString() + Constants.Str_Space;
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.WORK_OFF))
                                                                {
                                                                    if (Hr_Employee_Status.IS_Employee_Status_WorkOff(GARRERIAMain, employee_ID, newdate, name_From))
                                                                    {
                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Employee_Name_Complete"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.BIRTHDAY))
                                                                {
                                                                    if (row["DATE_OF_BIRTH"] != null)
                                                                    {
                                                                        if (row["DATE_OF_BIRTH"] != DBNull.Value)
                                                                        {
                                                                            date_value = Convert.ToDateTime(row["DATE_OF_BIRTH"]);
                                                                            if (date_value.CompareTo(today) == (int)SystemType.Global_Const_Zero)
                                                                            {
                                                                                check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_8_3))
                                                                {
                                                                    if (today.Day == (int)SystemType.Global_Const_Eight)
                                                                    {
                                                                        if (today.Month == (int)SystemType.Global_Const_Three)
                                                                        {
                                                                            if (row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_Name))
                                                                            {
                                                                                check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_30_4))
                                                                {
                                                                    // Unlike the first pass, CM_30_4 has no supervision
                                                                    // override here and always needs today's day and
                                                                    // month to match.
                                                                    if (today.Day == (int)SystemType.Global_Const_30)
                                                                    {
                                                                        if (today.Month == (int)SystemType.Global_Const_Four)
                                                                        {
                                                                            check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.CM_20_10))
                                                                {
                                                                    if (today.Day == (int)SystemType.Global_Const_20)
                                                                    {
                                                                        if (today.Month == (int)SystemType.Global_Const_10)
                                                                        {
                                                                            if (row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_Name))
                                                                            {
                                                                                if (row["SON_DAU"].ToString().Equals(Constants.Global_Const_String_1.ToString()) || row["SON_DAU"].ToString().Equals(""))
                                                                                {
                                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.RETIREMENT_AGE))
                                                                {
                                                                    if (row["YEAR_RETIRED"] != null)
                                                                    {
                                                                        if (row["YEAR_RETIRED"] != DBNull.Value)
                                                                        {
                                                                            if (row["SEX"] != null)
                                                                            {
                                                                                if (row["SEX"] != DBNull.Value)
                                                                                {
                                                                                    if (Convert.ToInt32(row["YEAR_RETIRED"]) >= UserGroup_ID_HRM_Manager_Dept && row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_Name) || Convert.ToInt32(row["YEAR_RETIRED"]) >= UserGroup_ID_HRM_Administrator && row["SEX"].ToString().Equals(GARRERIA_ActionServiceUser_ID))
                                                                                    {
                                                                                        check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.POSITION_EXP))
                                                                {
                                                                    // Expiry types use the same inclusive window from
                                                                    // today to newdate as in the first pass, appending
                                                                    // Position_Name or the employee ID.
                                                                    if (row["POSITION_END_DATE"] != null)
                                                                    {
                                                                        if (row["POSITION_END_DATE"] != DBNull.Value)
                                                                        {
                                                                            date_value = Convert.ToDateTime(row["POSITION_END_DATE"]);
                                                                            if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                            {
                                                                                date_value = Convert.ToDateTime(row["POSITION_END_DATE"]);
                                                                                if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                                {
                                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Position_Name"].ToString() + Constants.Str_Space;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.MATERNITY_LEAVE))
                                                                {
                                                                    if (row["EN_MATER_PATER_END_DATE"] != null)
                                                                    {
                                                                        if (row["EN_MATER_PATER_END_DATE"] != DBNull.Value)
                                                                        {
                                                                            date_value = Convert.ToDateTime(row["EN_MATER_PATER_DATE"]);
                                                                            if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                            {
                                                                                date_value = Convert.ToDateTime(row["EN_MATER_PATER_DATE"]);
                                                                                if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                                {
                                                                                    check_employee_status_rela = check_employee_status_rela + " , số: " + row["REMARK"].ToString() + Constants.Str_Space;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_IDENTITY))
                                                                {
                                                                    if (row["EXP_IDENTITY"] != null)
                                                                    {
                                                                        if (row["EXP_IDENTITY"] != DBNull.Value)
                                                                        {
                                                                            date_value = Convert.ToDateTime(row["EXP_IDENTITY"]);
                                                                            if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                            {
                                                                                date_value = Convert.ToDateTime(row["EXP_IDENTITY"]);
                                                                                if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                                {
                                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_PASSPORT))
                                                                {
                                                                    if (row["EXP_PASSPORT"] != null)
                                                                    {
                                                                        if (row["EXP_PASSPORT"] != DBNull.Value)
                                                                        {
                                                                            date_value = Convert.ToDateTime(row["EXP_PASSPORT"]);
                                                                            if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                            {
                                                                                date_value = Convert.ToDateTime(row["EXP_PASSPORT"]);
                                                                                if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                                {
                                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_WORK_PERMIT))
                                                                {
                                                                    if (row["EXP_WORK_PERMIT"] != null)
                                                                    {
                                                                        if (row["EXP_WORK_PERMIT"] != DBNull.Value)
                                                                        {
                                                                            date_value = Convert.ToDateTime(row["EXP_WORK_PERMIT"]);
                                                                            if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                            {
                                                                                date_value = Convert.ToDateTime(row["EXP_WORK_PERMIT"]);
                                                                                if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                                {
                                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EXP_VISA))
                                                                {
                                                                    if (row["EXP_VISA"] != null)
                                                                    {
                                                                        if (row["EXP_VISA"] != DBNull.Value)
                                                                        {
                                                                            date_value = Convert.ToDateTime(row["EXP_VISA"]);
                                                                            if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                            {
                                                                                date_value = Convert.ToDateTime(row["EXP_VISA"]);
                                                                                if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                                {
                                                                                    check_employee_status_rela = check_employee_status_rela + "  " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.NEW_EMPLOYEE))
                                                                {
                                                                    // ORDERING here and DATE_ASSIGNMENTS below are
                                                                    // converted without DBNull tests, as in the first
                                                                    // pass. NEW_EMPLOYEE replaces the collected text
                                                                    // with the latest match.
                                                                    date_value = Convert.ToDateTime(row["ORDERING"]);
                                                                    if (date_value.CompareTo(today) >= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        date_value = Convert.ToDateTime(row["ORDERING"]);
                                                                        if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            check_employee_status_rela = " , số: " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EDIT_POSITION))
                                                                {
                                                                    // EDIT_POSITION replaces the text in this pass
                                                                    // instead of appending as the first pass does, so
                                                                    // only the latest match in a unit is kept until it
                                                                    // is sent.
                                                                    date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                                    if (date_value.CompareTo(hr_Notifications_Log.Start_day) >= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                                        if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            if (!row["D_ASSIGNMENTS_ID"].ToString().Equals(row["D_ASSIGNMENTS_DEPT"].ToString()))
                                                                            {
                                                                                check_employee_status_rela = " , số: " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.EDIT_PR_ORGANIZATION))
                                                                {
                                                                    date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                                    if (date_value.CompareTo(hr_Notifications_Log.Start_day) >= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        date_value = Convert.ToDateTime(row["DATE_ASSIGNMENTS"]);
                                                                        if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            if (!row["S_ASSIGNMENTS_ID"].ToString().Equals(row["S_ASSIGNMENTS_DEPT"].ToString()))
                                                                            {
                                                                                check_employee_status_rela = " , số: " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.WORK_OFF))
                                                            {
                                                                // As in the first pass, rows with a non-default
                                                                // status reach only this WORK_OFF fallback, which
                                                                // uses the Start_day to newdate window.
                                                                date_value = Convert.ToDateTime(row["ORDERING"]);
                                                                if (date_value.CompareTo(hr_Notifications_Log.Start_day) >= (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    date_value = Convert.ToDateTime(row["ORDERING"]);
                                                                    if (date_value.CompareTo(newdate) <= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        check_employee_status_rela = " , số: " + row["Hr_Employee_ID"].ToString() + Constants.Str_Space;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (editlog)
                                                    {
                                                        // The stripping works as in the first pass: the last
                                                        // space-separated token is removed wherever it
                                                        // appears, then the WORK_OFF label is swapped.
                                                        if (check_employee_status_rela.Length > (int)SystemType.Global_Const_Zero)
                                                        {
                                                            string space_emp = check_employee_status_rela;
                                                            string space_emp_temp = check_employee_status_rela;
                                                            char[] splitter_emp = { Convert.ToChar(SystemType.Char_Space) };
                                                            string[] status_emp_db = space_emp_temp.Split(splitter_emp);
                                                            char[] splitter_emp_temp = { Convert.ToChar(SystemType.Char_Space) };
                                                            check_employee_status_rela = space_emp.Replace(status_emp_db[check_employee_status_rela.TrimEnd(splitter_emp_temp).Split(splitter_emp_temp).Count() - (int)SystemType.Global_Const_Status_One], "")
                                                                .Replace(Hr_Notifications_Const_Label.EMPLOYEE_NAME_WORKOFF_INSERT + Constants.Str_Comma, Hr_Notifications_Const_Label.SUPERVISION_RANGE_NAME_WORKOFF_INSERT);
                                                        }
                                                        // Clearing editlog confines it to one triggering
                                                        // row. This pass can reach a kept last row at the
                                                        // end of every unit.
                                                        editlog = (bool)SystemType.Boolean_False;
                                                    }
                                                    // The first File_Auto condition sends the batch at
                                                    // the end of each unit, and the second covers the
                                                    // very last row. The third condition sends each
                                                    // matching row at once for non-File_Auto rules.
                                                    if ((Convert.ToBoolean(ruleRow["File_Auto"]) && !fullfilename.Equals(string.Empty) && do_something_data_col % employeeTable.Rows.Count == (int)SystemType.Global_Const_Zero && check_employee_status_rela.Length > (int)SystemType.Global_Const_Zero)
                                                        || (Convert.ToBoolean(ruleRow["File_Auto"]) && !fullfilename.Equals(string.Empty) && do_something_data_col == employeeTable.Rows.Count * Dept_Root_Ids.Rows.Count && check_employee_status_rela.Length > (int)SystemType.Global_Const_Zero)
                                                        || (!Convert.ToBoolean(ruleRow["File_Auto"]) && check_employee_status_rela.Length > (int)SystemType.Global_Const_Zero))
                                                    {
                                                        string return_mail = string.Empty;
                                                        string sms_result = string.Empty;
                                                        // Only the email and SMS status codes exist in this
                                                        // pass, so the log call below receives two codes.
                                                        short Convert_Replace_Value_Email = (short)SystemType.Int_Financial_Default_Day_StartDate;
                                                        short Convert_Replace_Value_SMS = (short)SystemType.Int_Financial_Default_Day_StartDate;
                                                        // To_address combines the row's department and other
                                                        // addresses with the unit's supervision range. The
                                                        // rule's Email_to, Email_cc and Email_bcc texts are
                                                        // not read in this pass.
                                                        List<MailAddress> To_address = new List<MailAddress>();
                                                        string str_mobile;
                                                        string str_PopUp;
                                                        if (Convert.ToBoolean(ruleRow["Email"]))
                                                        {
                                                            if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]))
                                                            {
                                                                if (row["Hr_Dept_Root_Email"].ToString().Trim().Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    if (row["Hr_Dept_Root_Email"].ToString().Contains(Constants.Str_Mail_Address))
                                                                    {
                                                                        if (!row["Hr_Dept_Root_Email"].ToString().Trim().Contains(Constants.Str_Underscore))
                                                                        {
                                                                            To_address.Add(new MailAddress(row["Hr_Dept_Root_Email"].ToString().Trim(), row["Employee_Name"].ToString()));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            if (Convert.ToBoolean(ruleRow["Email_Others"]))
                                                            {
                                                                if (row["Email_Others"] != null)
                                                                {
                                                                    if (row["Email_Others"] != DBNull.Value)
                                                                    {
                                                                        if (row["Email_Others"].ToString().Trim().Length > (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            if (row["Email_Others"].ToString().Contains(Constants.Str_Mail_Address))
                                                                            {
                                                                                if (!row["Email_Others"].ToString().Trim().Contains(Constants.Str_Underscore))
                                                                                {
                                                                                    To_address.Add(new MailAddress(row["Email_Others"].ToString().Trim(), row["Email_Others_Name"].ToString().Trim()));
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // The unit's range text is split on Char_Space
                                                            // rather than on semicolons. Each piece then goes
                                                            // through the same filters as the other addresses.
                                                            string space_emails = dept_Root[HiddenText.FIELD_NAME_SUPERVISION_RANGE].ToString();
                                                            char[] splitter_emails = { Convert.ToChar(SystemType.Char_Space) };
                                                            string[] arrsms = space_emails.Split(splitter_emails);
                                                            for (int i = (int)SystemType.Int_Financial_Default_Date_Start; i < arrsms.Count(); i = i + (int)SystemType.Int_Financial_Default_Day_StartDate)
                                                            {
                                                                string emailsplit = arrsms[i];
                                                                if (emailsplit.Trim().Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    if (emailsplit.Contains(Constants.Str_Mail_Address))
                                                                    {
                                                                        if (!emailsplit.Trim().Contains(Constants.Str_Underscore))
                                                                        {
                                                                            To_address.Add(new MailAddress(emailsplit.Trim(), emailsplit));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // With no recipient and SMS off, the collected text
                                                            // for this row is dropped, and the loop moves on to
                                                            // the next employee of the same unit.
                                                            if (To_address.Count == (int)SystemType.Global_Const_Zero && !Convert.ToBoolean(ruleRow["Pop_Up"]))
                                                            {
                                                                check_employee_status_rela = string.Empty;
                                                                continue;
                                                            }
                                                            byte[] bytes_content = null;
                                                            string result_msg = string.Empty;
                                                            // The body source and the placeholder filling follow
                                                            // the first pass: the file through Add_SignPdf, else
                                                            // Template_Logs, else File_Dept.
                                                            if (!fullfilename.Equals(string.Empty))
                                                            {
                                                                result_msg = Add_SignPdf(ruleRow["Notifications_type"].ToString(), fullfilename, (int)SystemType.Global_Const_Zero, Constants.Message_Warning_Text + check_employee_status_rela.Remove(check_employee_status_rela.Length - (int)SystemType.Int_Financial_Default_Day_StartDate) + Constants.Str_Space, ref bytes_content);
                                                            }
                                                            else if (htmlTempate.Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                result_msg = htmlTempate;
                                                            }
                                                            else if (filepath.Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                result_msg = filepath;
                                                            }
                                                            if (result_msg.Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                if (fullfilename.Equals(string.Empty))
                                                                {
                                                                    while (result_msg.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) >= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        string namefield = result_msg.Substring(result_msg.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) + (int)SystemType.Int_Financial_Default_Day_StartDate,
                                                                            result_msg.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) - result_msg.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) - (int)SystemType.Int_Financial_Default_Day_StartDate);
                                                                        if (namefield.Length > (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            if (employeeTable.Columns.Contains(namefield))
                                                                            {
                                                                                if (row[namefield] != null)
                                                                                {
                                                                                    if (row[namefield] != DBNull.Value)
                                                                                    {
                                                                                        string contentValue = string.Empty;
                                                                                        if (employeeTable.Columns[namefield].DataType == typeof(DateTime))
                                                                                        {
                                                                                            date_value = Convert.ToDateTime(row[namefield]);
                                                                                            contentValue = date_value.ToString(EmailSend.GARRERIA_DateTime_Format);
                                                                                        }
                                                                                        else if (employeeTable.Columns[namefield].DataType == typeof(decimal))
                                                                                        {
                                                                                            decimal number_add_money = Convert.ToDecimal(row[namefield]);
                                                                                            contentValue = number_add_money.ToString(EmailSend.GARRERIA_Float_Format);
                                                                                        }
                                                                                        else if (employeeTable.Columns[namefield].DataType == typeof(int))
                                                                                        {
                                                                                            int do_something_int = Convert.ToInt32(row[namefield]);
                                                                                            contentValue = do_something_int.ToString(EmailSend.GARRERIA_Int_Format);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            contentValue = row[namefield].ToString();
                                                                                        }
                                                                                        result_msg = result_msg.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, contentValue);
                                                                                        continue;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        result_msg = result_msg.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, namefield);
                                                                    }
                                                                }
                                                            }
                                                            // As in the first pass, the if covers the whole
                                                            // try/catch. Mail in this pass always goes out with
                                                            // empty Cc and Bcc lists.
                                                            if (To_address.Count > (int)SystemType.Global_Const_Zero)
                                                            try
                                                            {
                                                                if (!fullfilename.Equals(string.Empty) && !ruleRow["Notifications_type"].ToString().Equals(Hr_Notifications_Type.BIRTHDAY))
                                                                {
                                                                    return_mail = notications_Config.SendEmail(To_address, new List<MailAddress>(), new List<MailAddress>(),
                                                                        email_Subject, result_msg, (bool)SystemType.Boolean_True,
                                                                        textLog_Into_MoneyFile, textLog_Into_File,
                                                                        pass_temp, GARRERIA_MailPort, GARRERIA_MailTimeout, GARRERIA_MailSsl,
                                                                        account_CopyTo);
                                                                }
                                                                else
                                                                {
                                                                    // The HTML route works as in the first pass: the
                                                                    // greeting prefix and decoded body, an optional
                                                                    // inline image under a fresh or debug id, then the
                                                                    // footer.
                                                                    LinkedResource avHtml = null;
                                                                    result_msg = Functions.Msg_Format_Dear_BCC_SYBEVO + WebUtility.HtmlDecode(result_msg);

                                                                    if (bytes_content != null)
                                                                    {
                                                                        Guid Np_Field_Constid = Guid.NewGuid();
                                                                        string mediaId = Np_Field_Constid.ToString();
                                                                        if (GARRERIA_Debug)
                                                                        {
                                                                            mediaId = HiddenText.CSS_LOGO_HTML;
                                                                            notications_Config.bytesImg = bytes_content;
                                                                        }
                                                                        else
                                                                        {
                                                                            avHtml = new LinkedResource(new System.IO.MemoryStream(bytes_content), FileType.Image2_PNG);
                                                                            avHtml.ContentId = mediaId;
                                                                        }

                                                                        result_msg = result_msg + Constants.garreria_fetlogo + mediaId + Constants.str_Img_End;
                                                                    }

                                                                    result_msg = result_msg + Constants.Str_Message_Sent_Email_Hr_System;
                                                                    AlternateView alternateViewHtml = System.Net.Mail.AlternateView.CreateAlternateViewFromString(result_msg, null, Constants.Const_Content_Um_ThreeSeventThree);
                                                                    if (avHtml != null)
                                                                        alternateViewHtml.LinkedResources.Add(avHtml);
                                                                    return_mail = notications_Config.SendEmail(To_address, new List<MailAddress>(), new List<MailAddress>(),
                                                                        email_Subject, alternateViewHtml, (bool)SystemType.Boolean_True,
                                                                        textLog_Into_MoneyFile, textLog_Into_File,
                                                                        pass_temp, GARRERIA_MailPort, GARRERIA_MailTimeout, GARRERIA_MailSsl,
                                                                        account_CopyTo,
                                                                        result_msg);
                                                                }
                                                                // The email status changes on the same return value
                                                                // as in the first pass. The catch below logs the
                                                                // error and sets the same code.
                                                                if (return_mail.Equals(LawImplementLabelName.Label_Tolower))
                                                                {
                                                                    Convert_Replace_Value_Email = (short)SystemType.Int_Financial_Default_Hr_SLNT_Int;
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Convert_Replace_Value_Email = (short)SystemType.Int_Financial_Default_Hr_SLNT_Int;
                                                                GARRERIAMain.ExceptionManager.LogError(ex.Message);
                                                            }
                                                        }
                                                        // Recipient values are read after the email step in
                                                        // this pass. str_PopUp again comes from the rule, so
                                                        // it is the same for every employee.
                                                        str_mobile = row[HiddenText.FIELD_NAME_MP].ToString().Trim();
                                                        str_PopUp = ruleRow[EmployeeVar.ACCOUNT_NO_BANK].ToString();
                                                        if (Convert.ToBoolean(ruleRow["Pop_Up"]))
                                                        {
                                                            // SMS sending matches the first pass. The text comes
                                                            // from File_Dept only, and a placeholder whose value
                                                            // is empty keeps the bare column name.
                                                            if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]) && str_mobile.Length > (int)SystemType.Global_Const_Zero || str_PopUp.Length > (int)SystemType.Global_Const_Zero)
                                                            {
                                                                string textContent = string.Empty;
                                                                if (filepath.Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    textContent = filepath;
                                                                }

                                                                if (textContent.Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    while (textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) >= (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        string namefield = textContent.Substring(textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) + (int)SystemType.Int_Financial_Default_Day_StartDate,
                                                                            textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_End)) - textContent.IndexOf(Convert.ToChar(SystemType.Char_Space_Start)) - (int)SystemType.Int_Financial_Default_Day_StartDate);
                                                                        if (namefield.Length > (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            if (employeeTable.Columns.Contains(namefield))
                                                                            {
                                                                                if (row[namefield] != null)
                                                                                {
                                                                                    if (row[namefield] != DBNull.Value)
                                                                                    {
                                                                                        if (row[namefield].ToString().Length > (int)SystemType.Global_Const_Zero)
                                                                                        {
                                                                                            string contentValue = string.Empty;
                                                                                            if (employeeTable.Columns[namefield].DataType == typeof(DateTime))
                                                                                            {
                                                                                                date_value = Convert.ToDateTime(row[namefield]);
                                                                                                contentValue = date_value.ToString(EmailSend.GARRERIA_DateTime_Format);
                                                                                            }
                                                                                            else if (employeeTable.Columns[namefield].DataType == typeof(decimal))
                                                                                            {
                                                                                                decimal number_add_money = Convert.ToDecimal(row[namefield]);
                                                                                                contentValue = number_add_money.ToString(EmailSend.GARRERIA_Float_Format);
                                                                                            }
                                                                                            else if (employeeTable.Columns[namefield].DataType == typeof(int))
                                                                                            {
                                                                                                int do_something_int = Convert.ToInt32(row[namefield]);
                                                                                                contentValue = do_something_int.ToString(EmailSend.GARRERIA_Int_Format);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                contentValue = row[namefield].ToString();
                                                                                            }
                                                                                            textContent = textContent.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, contentValue);
                                                                                            continue;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        textContent = textContent.Replace(Constants.Str_SpaceCharLeft + namefield + Constants.Global_Const_StriLeftWithRight, namefield);
                                                                    }
                                                                }

                                                                if (textContent.Length > (int)SystemType.Global_Const_Zero)
                                                                {
                                                                    if (str_PopUp.Length > (int)SystemType.Global_Const_Zero)
                                                                    {
                                                                        // The rule recipient is sent first and the
                                                                        // employee's mobile second; sms_result keeps the
                                                                        // later result.
                                                                        sms_result = notications_Config.SendSMS(sms_url, sms_token, sms_id, sms_from, sms_to, str_PopUp, textContent, "");
                                                                    }
                                                                    if (Convert.ToBoolean(ruleRow["Official_Cadastral_Email_Organization"]))
                                                                    {
                                                                        if (str_mobile.Length > (int)SystemType.Global_Const_Zero)
                                                                        {
                                                                            sms_result = notications_Config.SendSMS(sms_url, sms_token, sms_id, sms_from, sms_to, str_mobile, textContent, "");
                                                                        }
                                                                    }
                                                                    // If neither call ran or both returned empty text,
                                                                    // EmailSend.SMS_Defined is recorded.
                                                                    if (sms_result.Equals(string.Empty))
                                                                    {
                                                                        sms_result = EmailSend.SMS_Defined;
                                                                        Convert_Replace_Value_SMS = (short)SystemType.Int_Financial_Default_Day_StartDate;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The collected text is cleared before logging, so
                                                        // the next employee or unit starts from an empty
                                                        // text.
                                                        check_employee_status_rela = string.Empty;
                                                        // The log text here joins return_mail, sms_result
                                                        // and the subject. The Cc and Bcc lists are empty
                                                        // and only two status codes are passed.
                                                        hr_Notifications_Log.Logging(dateTimeServer,
                                                            GARRERIAMain.UserInfo.ClientMachineName, GARRERIAMain.UserInfo.ClientIP,
                                                            row["Hr_Employee_ID"].ToString(),
                                                            row["Hr_Dept_ID_Root"].ToString(),
                                                            ruleRow["Notifications_type"].ToString(),
                                                            return_mail + Environment.NewLine + sms_result + Environment.NewLine + email_Subject,
                                                            To_address, new List<MailAddress>(), new List<MailAddress>(),
                                                            Convert_Replace_Value_Email, Convert_Replace_Value_SMS, new Guid());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (GARRERIAException ex)
                                    {
                                        // As in the first pass, only GARRERIAException is collected
                                        // for this rule, and the finally block still saves its log
                                        // rows.
                                        message = message + Environment.NewLine + ex.ToString();
                                    }
                                }
                                finally
                                {
                                    if (hr_Notifications_Log != null)
                                    {
                                        // The rule's log rows are saved as in the first pass, on
                                        // every exit from the rule's try.
                                        if (hr_Notifications_Log.DataTable.Rows.Count > (int)SystemType.Global_Const_Zero)
                                        {
                                            hr_Notifications_Log.UpdateData();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException raised outside the per-rule handlers, during setup or from
                // UpdateData in a finally block, replaces all collected text with its own.
                message = ex.ToString();
            }

            // The returned text holds the collected errors. Other exception types are caught only
            // around SendEmail, so any other failure reaches the caller instead of this return.
            return message;
        }
    }
}
