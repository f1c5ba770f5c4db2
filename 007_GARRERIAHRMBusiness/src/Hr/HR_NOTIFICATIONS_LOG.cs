/*
 * Keeps a log table of HR notifications and sends a plain-text service-status email. LoadData
 * fills the table with rows whose send time falls in a day range, optionally filtered by
 * notification type. The two Logging overloads turn one notification into a new row, flattening
 * the mail recipient lists into strings and trimming long values. Sent_Email_Notice_Service builds
 * a status message from system variables and sends it through MailKit or SmtpClient, returning a
 * status string. Set Start_day, End_day and Notifications_type before calling LoadData, because
 * the query reads them when it runs.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness.HR;
using System.Collections.Generic;
using System.Net.Mail;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Notifications_Log : ObjectBase
    {
        /// <summary>
        /// Optional type filter for LoadData: an empty string adds no type condition, any other
        /// value keeps only rows of exactly that type.
        /// </summary>
        public string Notifications_type = string.Empty;
        /// <summary>
        /// Field initializers run before this body, so this LoadData call sees Start_day and
        /// End_day as today and an empty type, and loads all of today's rows.
        /// </summary>
        public Hr_Notifications_Log(GARRERIAMain ftsmain) : base(ftsmain, HR_NOTIFICATIONS_LOG.dbpr_HR_NOTIFICATIONS_LOG)
        {

            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true skips the query and leaves only the field list, for a caller that will add
        /// rows or load data itself.
        /// </summary>
        public Hr_Notifications_Log(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, HR_NOTIFICATIONS_LOG.dbpr_HR_NOTIFICATIONS_LOG)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller already has and only builds the field list; no query is run.
        /// </summary>
        public Hr_Notifications_Log(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, HR_NOTIFICATIONS_LOG.dbpr_HR_NOTIFICATIONS_LOG)
        {
            LoadFields();
        }

        public Hr_Notifications_Log(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, HR_NOTIFICATIONS_LOG.dbpr_HR_NOTIFICATIONS_LOG)
        {
            LoadFields();
        }
        DateTime start_day = DateTime.Today;
        public System.DateTime Start_day
        {
            get { return start_day; }
            set { start_day = value; }
        }
        DateTime end_day = DateTime.Today;
        public System.DateTime End_day
        {
            get { return end_day; }
            set { end_day = value; }
        }
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Describes each column's name and DbType for the base class; send time is DateTime2
            // and the three channel flags are Int16.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._sent_aw, DbType.DateTime2, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._fr_key, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._computer, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._computer_ip, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._content, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._email_to_add, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._email_cc_add, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._email_bcc_add, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._employee_id, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._notifications_type, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._organization_id, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._is_send_email, DbType.Int16, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._is_send_sms, DbType.Int16, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_NOTIFICATIONS_LOG._is_send_zalo, DbType.Int16, true));
            // ExcludedFieldList is given the single fr_key column name here, not a list.
            ExcludedFieldList = HR_NOTIFICATIONS_LOG._fr_key;
        }
        public override void SetRole()
        {
            // Links this log to the CRUD_HR_NOTIFICATIONS_LOG function entry.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_NOTIFICATIONS_LOG;
        }

        public override void LoadData()
        {
            // These locals copy the properties, but the parameters below read Start_day and
            // End_day directly.
            DateTime start_day = this.Start_day;
            DateTime end_day = this.End_day;
            // Clears earlier rows so a reload replaces the range instead of adding to it.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The range is half-open, at or after @start_day and before @end_day, so the end date
            // counts as a whole day.
            string sqlCommand = string.Format(@"select * from " + TableName + " where " + HR_NOTIFICATIONS_LOG._sent_aw + ">=@start_day and " + HR_NOTIFICATIONS_LOG._sent_aw + "<@end_day");
            if (!Notifications_type.Equals(string.Empty))
            {
                // The type condition uses the lowercased column name for both the column and the
                // parameter placeholder.
                sqlCommand = string.Format(@"{0} and (" + HR_NOTIFICATIONS_LOG._notifications_type.ToLowerInvariant() + @" = @" + HR_NOTIFICATIONS_LOG._notifications_type.ToLowerInvariant() + @")", sqlCommand);
            }
            // Newest entries come first.
            sqlCommand = string.Format(@"{0} order by " + HR_NOTIFICATIONS_LOG._sent_aw + " desc ", sqlCommand);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "start_day", DbType.DateTime, Start_day);
            // Adds one day so the whole last day is included: Start_day and End_day both equal to
            // one date give a range from that date's midnight up to, but not including, the next
            // midnight.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "end_day", DbType.DateTime, End_day.AddDays(1));
            if (!Notifications_type.Equals(string.Empty))
            {
                // This parameter is added only in the same case that put its placeholder into the
                // SQL, so the command and its parameters stay in step.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, HR_NOTIFICATIONS_LOG._notifications_type, DbType.String, Notifications_type);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The key is send time, type and employee; since Logging rounds send time to the
            // minute, two entries for one employee and type in the same minute share a key value.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[HR_NOTIFICATIONS_LOG._sent_aw],
                                                           this.DataTable.Columns[HR_NOTIFICATIONS_LOG._notifications_type],
                                                           this.DataTable.Columns[HR_NOTIFICATIONS_LOG._employee_id] };
        }
        /// <summary>
        /// Loads the row or rows matching one id value, with no date or type filter, and sets no
        /// primary key, unlike LoadData.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
           
            // IdField is written into the query twice, as the column name and as the parameter
            // name, e.g. "where x=@x".
            string sqlCommand = string.Format(@"select * from " + TableName + " where {0}=@{0}", IdField);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Runs after the table is replaced, so related data is loaded against the new rows.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Adds one log row with the Zalo flag fixed at 0; any exception, such as a null list or
        /// string, is passed to the background exception handler and no row is added.
        /// </summary>
        public void Logging(
            System.DateTime time_sent
            , string computer
            , string computer_ip
            , string EMPLOYEE_ID
            , string ORGANIZATION_ID
            , string NOTIFICATIONS_TYPE
            , string CONTENT
            , List<MailAddress> LIST_SEND_TO
            , List<MailAddress> LIST_SEND_CC
            , List<MailAddress> LIST_SEND_BCC
            , Int16 IS_SEND_EMAIL
            , Int16 IS_SEND_SMS
            , Guid Fr_key= new Guid())
        {
            try
            {
                string email_to_add = string.Empty;
                string email_cc_add = string.Empty;
                string email_bcc_add = string.Empty;

                foreach (MailAddress item_to in LIST_SEND_TO)
                {
                    email_to_add = string.Format("{0};address:{1};applicationprefix:mailto;displayname:{2};", email_to_add, item_to.Address, item_to.DisplayName);
                }
                foreach (MailAddress item_cc in LIST_SEND_CC)
                {
                    email_cc_add = string.Format("{0};address:{1};applicationprefix:mailto;displayname:{2};", email_cc_add, item_cc.Address, item_cc.DisplayName);
                }
                foreach (MailAddress item_bcc in LIST_SEND_BCC)
                {
                    email_bcc_add = string.Format("{0};address:{1};applicationprefix:mailto;displayname:{2};", email_bcc_add, item_bcc.Address, item_bcc.DisplayName);
                }
                // Content over 10000 characters is cut to its first 9999; content of exactly 10000
                // is kept whole.
                if (CONTENT.Length > 10000)
                {
                    CONTENT = CONTENT.Substring(0, 9999);
                }
                // Each recipient string over 4000 characters is cut to 3999, which can end partway
                // through an entry.
                if (email_to_add.Length > 4000)
                {
                    email_to_add = email_to_add.Substring(0, 3999);
                }
                if (email_cc_add.Length > 4000)
                {
                    email_cc_add = email_cc_add.Substring(0, 3999);
                }
                if (email_bcc_add.Length > 4000)
                {
                    email_bcc_add = email_bcc_add.Substring(0, 3999);
                }
                // Computer name and IP over 256 characters are cut to their first 255.
                if (computer.Length > 256)
                {
                    computer = computer.Substring(0, 255);
                }
                if (computer_ip.Length > 256)
                {
                    computer_ip = computer_ip.Substring(0, 255);
                }

                DataRow nRow = this.DataTable.NewRow();
                // Seconds and smaller parts are dropped, so a send at 14:37:52 is stored as
                // 14:37:00.
                nRow[HR_NOTIFICATIONS_LOG._sent_aw] = new DateTime(time_sent.Year, time_sent.Month, time_sent.Day, time_sent.Hour, time_sent.Minute, 0);
                // The updated date is the send date at midnight, taken from time_sent rather than
                // from the clock.
                DateTime d_now = new System.DateTime(time_sent.Year, time_sent.Month, time_sent.Day, 0, 0, 0);
                nRow["_updated_date"] = d_now;
                nRow[HR_NOTIFICATIONS_LOG._computer] = computer;
                nRow[HR_NOTIFICATIONS_LOG._computer_ip] = computer_ip;

                nRow[HR_NOTIFICATIONS_LOG._content] = CONTENT;
                nRow[HR_NOTIFICATIONS_LOG._email_to_add] = email_to_add;
                nRow[HR_NOTIFICATIONS_LOG._email_cc_add] = email_cc_add;
                nRow[HR_NOTIFICATIONS_LOG._email_bcc_add] = email_bcc_add;
                nRow[HR_NOTIFICATIONS_LOG._employee_id] = EMPLOYEE_ID;
                nRow[HR_NOTIFICATIONS_LOG._notifications_type] = NOTIFICATIONS_TYPE;
                nRow[HR_NOTIFICATIONS_LOG._organization_id] = ORGANIZATION_ID;
                nRow[HR_NOTIFICATIONS_LOG._is_send_email] = IS_SEND_EMAIL;
                nRow[HR_NOTIFICATIONS_LOG._is_send_sms] = IS_SEND_SMS;
                // This overload has no Zalo argument, so the flag is always stored as 0.
                nRow[HR_NOTIFICATIONS_LOG._is_send_zalo] = 0;
                nRow[HR_NOTIFICATIONS_LOG._fr_key] = Fr_key;
                // Ends any edit on the new row before it is handed to AddNew, which adds it
                // through the base class.
                nRow.EndEdit();
                DataRow d = this.AddNew(nRow);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }


        }
        /// <summary>
        /// Same steps as the overload above, except the Zalo flag comes from IS_SEND_ZALO instead
        /// of being fixed at 0.
        /// </summary>
        public void Logging(
            System.DateTime time_sent
            , string computer
            , string computer_ip
            , string EMPLOYEE_ID
            , string ORGANIZATION_ID
            , string NOTIFICATIONS_TYPE
            , string CONTENT
            , List<MailAddress> LIST_SEND_TO
            , List<MailAddress> LIST_SEND_CC
            , List<MailAddress> LIST_SEND_BCC
            , Int16 IS_SEND_EMAIL
            , Int16 IS_SEND_SMS
            ,Int16 IS_SEND_ZALO
            , Guid Fr_key= new Guid())
        {
            try
            {
                string email_to_add = string.Empty;
                string email_cc_add = string.Empty;
                string email_bcc_add = string.Empty;

                // Same recipient format as above: each entry is
                // ";address:...;applicationprefix:mailto;displayname:...;", and an empty list
                // gives an empty string.
                foreach (MailAddress item_to in LIST_SEND_TO)
                {
                    email_to_add = string.Format("{0};address:{1};applicationprefix:mailto;displayname:{2};", email_to_add, item_to.Address, item_to.DisplayName);
                }
                foreach (MailAddress item_cc in LIST_SEND_CC)
                {
                    email_cc_add = string.Format("{0};address:{1};applicationprefix:mailto;displayname:{2};", email_cc_add, item_cc.Address, item_cc.DisplayName);
                }
                foreach (MailAddress item_bcc in LIST_SEND_BCC)
                {
                    email_bcc_add = string.Format("{0};address:{1};applicationprefix:mailto;displayname:{2};", email_bcc_add, item_bcc.Address, item_bcc.DisplayName);
                }
                // Same limits as the first overload: content is cut to 9999 characters, each
                // recipient string to 3999, and computer fields to 255.
                if (CONTENT.Length > 10000)
                {
                    CONTENT = CONTENT.Substring(0, 9999);
                }
                if (email_to_add.Length > 4000)
                {
                    email_to_add = email_to_add.Substring(0, 3999);
                }
                if (email_cc_add.Length > 4000)
                {
                    email_cc_add = email_cc_add.Substring(0, 3999);
                }
                if (email_bcc_add.Length > 4000)
                {
                    email_bcc_add = email_bcc_add.Substring(0, 3999);
                }
                if (computer.Length > 256)
                {
                    computer = computer.Substring(0, 255);
                }
                if (computer_ip.Length > 256)
                {
                    computer_ip = computer_ip.Substring(0, 255);
                }

                DataRow nRow = this.DataTable.NewRow();
                // Send time is stored to the minute, and the updated date is that day at midnight.
                nRow[HR_NOTIFICATIONS_LOG._sent_aw] = new DateTime(time_sent.Year, time_sent.Month, time_sent.Day, time_sent.Hour, time_sent.Minute, 0);
                DateTime d_now = new System.DateTime(time_sent.Year, time_sent.Month, time_sent.Day,0,0,0);
                nRow["_updated_date"] = d_now;
                nRow[HR_NOTIFICATIONS_LOG._computer] = computer;
                nRow[HR_NOTIFICATIONS_LOG._computer_ip] = computer_ip;

                nRow[HR_NOTIFICATIONS_LOG._content] = CONTENT;
                nRow[HR_NOTIFICATIONS_LOG._email_to_add] = email_to_add;
                nRow[HR_NOTIFICATIONS_LOG._email_cc_add] = email_cc_add;
                nRow[HR_NOTIFICATIONS_LOG._email_bcc_add] = email_bcc_add;
                nRow[HR_NOTIFICATIONS_LOG._employee_id] = EMPLOYEE_ID;
                nRow[HR_NOTIFICATIONS_LOG._notifications_type] = NOTIFICATIONS_TYPE;
                nRow[HR_NOTIFICATIONS_LOG._organization_id] = ORGANIZATION_ID;
                nRow[HR_NOTIFICATIONS_LOG._is_send_email] = IS_SEND_EMAIL;
                nRow[HR_NOTIFICATIONS_LOG._is_send_sms] = IS_SEND_SMS;
                nRow[HR_NOTIFICATIONS_LOG._is_send_zalo] = IS_SEND_ZALO;
                nRow[HR_NOTIFICATIONS_LOG._fr_key] = Fr_key;
                
                nRow.EndEdit();
                DataRow d = this.AddNew(nRow);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }


        }
        /// <summary>
        /// Returns "Sent" after a send attempt, the exception text for a non-SMTP failure, or
        /// "Notokensendemail" when the recipient setting fails the checks below; an SmtpException
        /// is rethrown as ApplicationException.
        /// </summary>
        public string Sent_Email_Notice_Service(string status_service, string computer, String computer_ip, DateTime Time_Calc)
        {
            bool IsSendEmail_MailKit = false;
            try
            {
                // A missing or unparseable MailKit flag is swallowed and leaves it false, which
                // selects SmtpClient; the other settings below are read without a catch, so their
                // failures reach the caller.
                IsSendEmail_MailKit = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("_Is_SendEmail_MailKit").ToString());
            }
            catch { }

            string SMTPHost = GARRERIAMain.SystemVars.GetSystemVar("_SMTP_MAILSERVER").ToString();
            string EmailFrom = GARRERIAMain.SystemVars.GetSystemVar("_SMTP_FROM_ADDRESS").ToString();
            string Pass = Functions.Decrypt(GARRERIAMain.SystemVars.GetSystemVar("_SMTP_FROM_PASSWORD").ToString());
            // The port is parsed as Int16, so a value above 32767 throws OverflowException before
            // any mail is built.
            int SMTPPort = System.Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("_SMTP_MAIL_SERVER_PORT").ToString());
            int Timeout = System.Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("_SMTP_MAILSERVER_TIMEOUT").ToString());
            bool EnableSSL = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("_SMTP_SERVER_IS_SSL"));
            string EmailFromName = this.GARRERIAMain.SystemVars.GetSystemVar("_EMAIL_ADDRESS").ToString();
            string EmailTo = this.GARRERIAMain.SystemVars.GetSystemVar("_NOTICE_SERVICE_MAIL").ToString();
            // Mail is built only when the setting is longer than 5 characters, contains the _comma
            // separator and has no _semi_colon; any other value falls through to
            // "Notokensendemail".
            if (EmailTo.Trim().Length > 5)
            {
                if (EmailTo.Contains(Global.GARRERIAMailUtilsMain._comma))
                {
                    if (!EmailTo.Trim().Contains(Global.GARRERIAMailUtilsMain._semi_colon))
                    {
                        // The first address goes to To and each later one to CC; every recipient
                        // gets EmailFromName as its display name.
                        string[] Array_To = EmailTo.Split(','); ;
                        System.Net.Mail.MailMessage DataMail = new System.Net.Mail.MailMessage();
                        DataMail.From = new System.Net.Mail.MailAddress(EmailFrom, EmailFromName);
                        if (Array_To.Length > 1)
                        {
                            DataMail.To.Add(new System.Net.Mail.MailAddress(Array_To[0].Trim(), EmailFromName));
                            for (int i = 1; i < Array_To.Length; i++)
                            {
                                // Later parts of 5 characters or fewer after trimming, such as
                                // empty parts from a trailing comma, are skipped.
                                if (Array_To[i].Trim().Length > 5)
                                {
                                    if (!Array_To[i].Contains(Global.GARRERIAMailUtilsMain._comma))
                                    {
                                        if (!Array_To[i].Trim().Contains(Global.GARRERIAMailUtilsMain._semi_colon))
                                        {
                                            DataMail.CC.Add(new System.Net.Mail.MailAddress(Array_To[i].Trim(), EmailFromName));
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            DataMail.To.Add(new System.Net.Mail.MailAddress(EmailTo.Trim(), EmailFromName));
                        }
                        // Subject is the localized resource text followed directly by the sender
                        // name.
                        DataMail.Subject = string.Concat(this.GARRERIAMain.ResourceManager.GetString("hrm_Announce_hrm.hrm_Announce_hrm.nhactuoi_service"), EmailFromName);

                        List<string> cont = new List<string>();
                        cont.Add(EmailFromName);
                        cont.Add("Sample Company");
                        cont.Add(status_service);
                        cont.Add("computer:");
                        cont.Add(computer);
                        cont.Add("computer_ip:");
                        cont.Add(computer_ip);
                        cont.Add("time:");
                        cont.Add(Time_Calc.ToString("dd/MM/yyyy HH:mm"));
                        // Parts are joined with no separator, so labels run straight into their
                        // values, e.g. "computer:" followed by the name with no space, and the
                        // time is written as dd/MM/yyyy HH:mm.
                        string Content = string.Concat(cont);

                        DataMail.Body = Content;

                        if (IsSendEmail_MailKit)
                        {
                            // The MailKit path gets the raw recipient string, not the To and CC
                            // lists built above; its bool result is kept only in a local, and the
                            // method goes on to return "Sent".
                            bool IsSend_ = new Sys_SendMail(this.GARRERIAMain, EmailTo, DataMail.Subject, Content).Send_MailKit();
                        }
                        else
                        {

                            SmtpClient MailClient = new SmtpClient(SMTPHost);
                            MailClient.UseDefaultCredentials = false;
                            // A port of 0 or less leaves SmtpClient's default port in place.
                            if (SMTPPort > 0)
                            {
                                MailClient.Port = SMTPPort;
                            }
                            MailClient.EnableSsl = EnableSSL;
                            // SmtpClient.Timeout is in milliseconds, so the setting is read as
                            // milliseconds.
                            MailClient.Timeout = Timeout;
                            // Logs in with the sender address and the decrypted password, since
                            // default credentials are turned off above.
                            MailClient.Credentials = new System.Net.NetworkCredential(EmailFrom, Pass);

                            try
                            {                           
                                MailClient.Send(DataMail);
                                DataMail.Dispose();
                            }
                            catch (SmtpException ex)
                            {
                                // SMTP failures are rethrown with the server message, so the
                                // caller gets an exception instead of a status string.
                                throw new ApplicationException(
                                    string.Concat("Error sending email to Customer: ",
                                        ex.Message));
                            }
                            catch (Exception ex)
                            {
                                DataMail.Dispose();
                                // Other failures are returned as text instead of thrown, so
                                // callers must compare the result with "Sent".
                                return ex.ToString();
                            }
                        }

                        return "Sent";
                    }
                }
            }
            return "Notokensendemail";
        }
    }
}
