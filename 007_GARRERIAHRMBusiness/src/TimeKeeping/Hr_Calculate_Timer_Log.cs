/*
 * Reads and writes rows of a timekeeping-calculation run log, each row holding start and
 * completion times, a machine name and IP, and four status texts. LoadData selects rows for the
 * Start_day to End_day window, filtered by service_type, and LoadDataByID loads one row and turns
 * newlines into <br> for display. The two Logging overloads apply the same length limits and spill
 * overflow from the email status into the other status columns. The instance overload only adds a
 * row to the in-memory table for a later UpdateData, while the static one inserts straight into
 * the database. Sent_Email_Notice_Service builds an HTML notice from system mail settings and
 * sends it through a separate mail helper or SmtpClient.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Security;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Net.Mail;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Calculate_Timer_Log : ObjectBase
    {
        /// <summary>
        /// Start and end of the LoadData date window; both default to today's date when the object
        /// is created, so set them before calling LoadData.
        /// </summary>
        private DateTime m_Start_day = DateTime.Today;
        private DateTime m_End_day = DateTime.Today;

        /// <summary>
        /// Queries at once with the default window (today to today) and an empty service_type, so
        /// it returns today's rows of every service type.
        /// </summary>
        public Hr_Calculate_Timer_Log(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Calculate_Timer_Log")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the query and sets up only the field list, so a caller can set
        /// Start_day, End_day and service_type first and then call LoadData itself.
        /// </summary>
        public Hr_Calculate_Timer_Log(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Calculate_Timer_Log")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds; no query is run.
        /// </summary>
        public Hr_Calculate_Timer_Log(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Calculate_Timer_Log")
        {
            LoadFields();
        }

        public Hr_Calculate_Timer_Log(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Calculate_Timer_Log")
        {
            LoadFields();
        }
        /// <summary>
        /// Chooses the LoadData filter: empty means no service filter, a value equal to
        /// Service_Type.Get_Data_Log keeps only those rows, and any other value keeps the rows
        /// whose service_type differs from Get_Data_Log.
        /// </summary>
        public String service_type = String.Empty;

        public DateTime Start_day
        {
            get { return m_Start_day; }
            set { m_Start_day = value; }
        }

        public DateTime End_day
        {
            get { return m_End_day; }
            set { m_End_day = value; }
        }

        /// <summary>
        /// Declares the eight columns this object maps; the two times are registered as DbType.Date
        /// here, while the static Logging insert binds them as DbType.DateTime.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_on", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_completion", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "computer", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "computer_ip", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_getLog", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_Timekeeping", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_sent_email", DbType.String));
        }

        /// <summary>
        /// Picks the permission code according to which security scheme GARRERIAMain reports as
        /// active.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CALCULATE_TIMER_LOG;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_CALCULATE_TIMER_LOG;
            }
        }

        public override void LoadData()
        {
            DateTime sday = this.Start_day;
            DateTime eday = this.End_day;

            // Clears rows already held so a reload replaces the table's contents instead of adding
            // to them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            string strSql = string.Empty;
            DbCommand dbCommand;
            if (service_type == String.Empty)
            {
                // Style 112 turns both sides into yyyymmdd strings, so the comparison ignores time
                // of day, and string order matches date order.
                string[] cols = new string[] {"Select * From ", this.TableName, " WHERE convert(varchar(10),time_on,112) >= convert(varchar(10),", this.GARRERIAMain.BuildParameterName("@PStart"), ",112) "
                    ," And convert(varchar(10),time_completion,112) <= convert(varchar(10),", this.GARRERIAMain.BuildParameterName("@PEnd"), ",112) order by time_on desc,time_completion desc" };
                strSql = String.Concat(cols);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PStart", DbType.Date, this.Start_day);
                // The upper bound is End_day plus one day, and the test is <=. With Start_day and
                // End_day both set to day D, the query matches runs that start on or after D and
                // complete by D+1, so a run that crosses midnight is still listed. Results come
                // back newest first.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PEnd", DbType.Date, this.End_day.AddDays(1));
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
                this.DataTable = DataSet.Tables[this.TableName];
            }
            else
            if (service_type ==Service_Type.Get_Data_Log)
            {
                // The parameter is named status_sent_email, but it is compared with the
                // service_type column and is bound to the service_type field below.
                string[] cols = new string[] {"Select * From ", this.TableName, " WHERE  (service_type = ",
                    this.GARRERIAMain.BuildParameterName("status_sent_email"), ") And convert(varchar(10),time_on,112) >= convert(varchar(10),", this.GARRERIAMain.BuildParameterName("@PStart"), ",112) "
                    ," And convert(varchar(10),time_completion,112) <= convert(varchar(10),", this.GARRERIAMain.BuildParameterName("@PEnd"), ",112) order by time_on desc,time_completion desc" };
                strSql = String.Concat(cols);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "status_sent_email", DbType.String, service_type);

                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PStart", DbType.Date, this.Start_day);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PEnd", DbType.Date, this.End_day.AddDays(1));
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
                this.DataTable = DataSet.Tables[this.TableName];
            }
            else
            {
                // Uses <> and binds the Get_Data_Log constant instead of the field, so every
                // non-empty service_type other than Get_Data_Log gives the same result set.
                string[] cols = new string[] {"Select * From ", this.TableName, " WHERE  (service_type <> ",
                    this.GARRERIAMain.BuildParameterName("status_sent_email"), ") And convert(varchar(10),time_on,112) >= convert(varchar(10),", this.GARRERIAMain.BuildParameterName("@PStart"), ",112) "
                    ," And convert(varchar(10),time_completion,112) <= convert(varchar(10),", this.GARRERIAMain.BuildParameterName("@PEnd"), ",112) order by time_on desc,time_completion desc" };
                strSql = String.Concat(cols);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "status_sent_email", DbType.String, Service_Type.Get_Data_Log);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PStart", DbType.Date, this.Start_day);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PEnd", DbType.Date, this.End_day.AddDays(1));
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
                this.DataTable = DataSet.Tables[this.TableName];
            }
        }

        /// <summary>
        /// The query reads from TableNameOrig, but the result is stored in the DataSet under
        /// TableName, and DataTable then points to that table.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] cols = new string[] {"Select * from ", this.TableNameOrig, " where ", this.IdField, " = "+GARRERIAMain.BuildParameterName(this.IdField)};
            string strSql = string.Concat(cols);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            // Turns newlines in each status into <br> so multi-line text shows as line breaks in
            // HTML. The rows keep the converted text, so anything written back from them carries
            // <br> in place of newlines.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                dr["status"] = dr["status"].ToString().Replace(Environment.NewLine, "<br>");
                dr["status_getLog"] = dr["status_getLog"].ToString().Replace(Environment.NewLine, "<br>");
                dr["status_Timekeeping"] = dr["status_Timekeeping"].ToString().Replace(Environment.NewLine, "<br>");
                dr["status_sent_email"] = dr["status_sent_email"].ToString().Replace(Environment.NewLine, "<br>");
                dr.EndEdit();
            }

            this.LoadOtherDm();
        }

        /// <summary>
        /// A failed save is logged with a fixed prefix and the exception message and is not
        /// rethrown, so callers get no sign of the failure.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                base.UpdateData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.LogError("Lỗi Logging cập nhật Bảng Chấm Công!" + ex.Message);
            }
        }

        /// <summary>
        /// Adds one log row to the in-memory table and stores nothing in the database. The row is
        /// persisted only when UpdateData runs later. Every exception, including a null argument
        /// reaching a .Length check, is logged and swallowed.
        /// </summary>
        public void Logging(DateTime time_on, DateTime time_completion, string computer, string computer_ip, string status, string status_getLog, string status_Timekeeping, string status_sent_email)
        {
            try
            {
                DataRow dr = this.AddNew();

                #region show string min-max
                // Each status text is limited to 3000 characters and computer and computer_ip to
                // 1000. Characters beyond these limits are dropped, except for status_sent_email,
                // whose overflow is handled below.
                if (status.Length > 3000)
                {
                    status = status.Substring(0, 3000);
                }
                if (status_getLog.Length > 3000)
                {
                    status_getLog = status_getLog.Substring(0, 3000);
                }
                if (status_Timekeeping.Length > 3000)
                {
                    status_Timekeeping = status_Timekeeping.Substring(0, 3000);
                }
                // Characters of status_sent_email beyond 3000 are moved into status_Timekeeping
                // first, then into status_getLog, with a dashed separator line before each
                // appended block.
                if (status_sent_email.Length > 3000)
                {
                    // fullData holds everything from index 3000 to the end. For example, a
                    // 4000-character email status leaves 1000 characters here.
                    string fullData = status_sent_email.Substring(3000, status_sent_email.Length - 3000);
                    status_sent_email = status_sent_email.Substring(0, 3000);
                    try
                    {
                        status_sent_email = status_sent_email.Substring(0, 3000);
                        // Free room in status_Timekeeping, with 50 characters held back for the
                        // separator and newlines. If status_Timekeeping is 2500 characters,
                        // remainStorage is 450. When it is 50 or less, nothing is moved and the
                        // overflow is lost.
                        int remainStorage = 3000 - status_Timekeeping.Length - 50;
                        if (remainStorage > 50)
                        {
                            // If the overflow fills the free room, only the first remainStorage
                            // characters go into status_Timekeeping and the rest moves on to
                            // status_getLog. Otherwise all of it fits in status_Timekeeping and
                            // status_getLog is left alone.
                            if (fullData.Length >= remainStorage)
                            {
                                status_Timekeeping = status_Timekeeping + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData.Substring(0, remainStorage);
                                // Same room calculation for status_getLog. Continuing the example,
                                // with a 1000-character status_getLog this gives 1950, so the
                                // remaining 550 characters are appended in full by the else
                                // branch. Anything that still does not fit is dropped.
                                int remainLogStorage = 3000 - status_getLog.Length - 50;
                                if (remainLogStorage > 50)
                                {
                                    if (fullData.Length - remainStorage >= remainLogStorage)
                                    {
                                        status_getLog = status_getLog + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData.Substring(remainStorage, remainLogStorage);
                                    }
                                    else
                                    {
                                        status_getLog = status_getLog + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData.Substring(remainStorage);
                                    }
                                }
                            }
                            else
                            {
                                status_Timekeeping = status_Timekeeping + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData;

                            }

                        }
                    }
                    catch (Exception exx)
                    {
                        if (exx.Message.Length > 3000)
                        {
                            status_Timekeeping = ("Lỗi substring:" + exx.Message.Substring(0, 3000));
                        }
                        else
                        {
                            status_Timekeeping = ("Lỗi substring:" + exx.Message);
                        }
                    }
                }
                if (computer.Length > 1000)
                {
                    computer = computer.Substring(0, 1000);
                }
                if (computer_ip.Length > 1000)
                {
                    computer_ip = computer_ip.Substring(0, 1000);
                }
                #endregion

                // Values go into the row after the limits are applied, and EndEdit commits the
                // edit on the row.
                dr["time_on"] = time_on;
                dr["time_completion"] = time_completion;
                dr["computer"] = computer;
                dr["computer_ip"] = computer_ip;
                dr["status"] = status;
                dr["status_getLog"] = status_getLog;
                dr["status_Timekeeping"] = status_Timekeeping;
                dr["status_sent_email"] = status_sent_email;
                dr.EndEdit();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.LogError("Lỗi Logging bổ sung Bảng Chấm Công!" + ex.Message);
            }
        }

        /// <summary>
        /// Applies the same limits and spill rules as the instance overload, then inserts one row
        /// directly with a parameterized INSERT. The target is the fixed table name, not TableName.
        /// The times are bound as DateTime, so time of day is kept. The method returns true whether
        /// or not the insert succeeds, so failures show up only in the error log.
        /// </summary>
        public static bool Logging(GARRERIAMain garreriaMain, DateTime time_on, DateTime time_completion, string computer, string computer_ip, string status, string status_getLog, string status_Timekeeping, string status_sent_email)
        {
            try
            {
                #region show string min-max
                if (status.Length > 3000)
                {
                    status = status.Substring(0, 3000);
                }
                if (status_getLog.Length > 3000)
                {
                    status_getLog = status_getLog.Substring(0, 3000);
                }
                if (status_Timekeeping.Length > 3000)
                {
                    status_Timekeeping = status_Timekeeping.Substring(0, 3000);
                }
                if (status_sent_email.Length > 3000)
                {
                    string fullData = status_sent_email.Substring(3000, status_sent_email.Length - 3000);
                    status_sent_email = status_sent_email.Substring(0, 3000);
                    try
                    {
                        status_sent_email = status_sent_email.Substring(0, 3000);
                        int remainStorage = 3000 - status_Timekeeping.Length - 50;
                        if (remainStorage > 50)
                        {
                            if (fullData.Length >= remainStorage)
                            {
                                status_Timekeeping = status_Timekeeping + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData.Substring(0, remainStorage);
                                int remainLogStorage = 3000 - status_getLog.Length - 50;
                                if (remainLogStorage > 50)
                                {
                                    if (fullData.Length - remainStorage >= remainLogStorage)
                                    {
                                        status_getLog = status_getLog + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData.Substring(remainStorage, remainLogStorage);
                                    }
                                    else
                                    {
                                        status_getLog = status_getLog + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData.Substring(remainStorage);
                                    }
                                }
                            }
                            else
                            {
                                status_Timekeeping = status_Timekeeping + Environment.NewLine + "---------------------------------" + Environment.NewLine + fullData;

                            }

                        }
                    }
                    catch (Exception exx)
                    {
                        if (exx.Message.Length > 3000)
                        {
                            status_Timekeeping = ("Lỗi substring:" + exx.Message.Substring(0, 3000));
                        }
                        else
                        {
                            status_Timekeeping = ("Lỗi substring:" + exx.Message);
                        }
                    }
                }
                if (computer.Length > 1000)
                {
                    computer = computer.Substring(0, 1000);
                }
                if (computer_ip.Length > 1000)
                {
                    computer_ip = computer_ip.Substring(0, 1000);
                }
                #endregion
                // All eight columns are bound as parameters, so the status texts are never spliced
                // into the SQL.
                string strSql = "insert into Hr_Calculate_Timer_Log(time_on,time_completion,computer,computer_ip,status,status_getLog,status_Timekeeping,status_sent_email)" +
                                "values(@time_on,@time_completion,@computer,@computer_ip,@status,@status_getLog,@status_Timekeeping,@status_sent_email)";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(strSql);
                garreriaMain.DbMain.AddInParameter(dbCommand, "time_on", DbType.DateTime, time_on);
                garreriaMain.DbMain.AddInParameter(dbCommand, "time_completion", DbType.DateTime, time_completion);
                garreriaMain.DbMain.AddInParameter(dbCommand, "computer", DbType.String, computer);
                garreriaMain.DbMain.AddInParameter(dbCommand, "computer_ip", DbType.String, computer_ip);
                garreriaMain.DbMain.AddInParameter(dbCommand, "status", DbType.String, status);
                garreriaMain.DbMain.AddInParameter(dbCommand, "status_getLog", DbType.String, status_getLog);
                garreriaMain.DbMain.AddInParameter(dbCommand, "status_Timekeeping", DbType.String, status_Timekeeping);
                garreriaMain.DbMain.AddInParameter(dbCommand, "status_sent_email", DbType.String, status_sent_email);
                garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
                return true;
            }
            catch (Exception ex)
            {
                // The error entry records every input value followed by the exception message, so
                // the failed log entry can be rebuilt from the error log.
                string msg = time_on.ToString() + " - " + time_completion.ToString() + Environment.NewLine;
                msg = msg + computer.ToString() + Environment.NewLine;
                msg = msg + computer_ip.ToString() + Environment.NewLine;
                msg = msg + status.ToString() + Environment.NewLine;
                msg = msg + status_getLog.ToString() + Environment.NewLine;
                msg = msg + status_Timekeeping.ToString() + Environment.NewLine;
                msg = msg + status_sent_email.ToString() + Environment.NewLine;
                msg = msg + ex.Message;
                garreriaMain.ExceptionManager.LogError("Lỗi Logging bổ sung Bảng Chấm Công!" + msg);
            }
            return true;
        }

        /// <summary>
        /// Returns a text result instead of a status flag. The result is a fixed success message, a
        /// fixed message when no usable recipient setting exists, or the text of a non-SMTP
        /// exception. SMTP failures are thrown as ApplicationException instead.
        /// </summary>
        public String Sent_Email_Notice_Service(String status_service, string computer, string computer_ip, DateTime Time_Calc)
        {
            bool IsUsingMailKit = false;
            // The MailKit flag falls back to false if the setting is missing or cannot be parsed.
            // The settings read after this are not guarded, so a bad value throws to the caller.
            try
            {
                IsUsingMailKit = Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIAVar.Mail_Using_Mailkit].ToString());
            }
            catch
            {
            }
            String SMTPServer = GARRERIAMain.SystemVars[GARRERIAVar.Mail_SMTPHost].ToString();
            String FromAddress = GARRERIAMain.SystemVars[GARRERIAVar.Mail_From].ToString();
            // The stored mail password is passed through Functions.Decrypt before use as the SMTP
            // credential.
            String Password = Functions.Decrypt(GARRERIAMain.SystemVars[GARRERIAVar.Mail_Password].ToString());

            int Port = Convert.ToInt16(GARRERIAMain.SystemVars[GARRERIAVar.Mail_Port].ToString());
            int TimeOut = Convert.ToInt32(GARRERIAMain.SystemVars[GARRERIAVar.Mail_TimeOut].ToString());

            bool EnableSSL = Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIAVar.Mail_SSLEnable]);
            String DisplayName = GARRERIAMain.SystemVars[GARRERIAVar.Mail_FromDisplayName].ToString();
            String mail_to = GARRERIAMain.SystemVars[GARRERIAVar.Mail_Notice_Service_to].ToString();
            
            // Mail is built only when the recipient setting is non-blank and contains '@';
            // otherwise the method falls through to the final return.
            if (mail_to.Trim().Length > 0)
            {
                if (mail_to.Contains("@"))
                {
                    string mail_tos = mail_to;
                    // Recipients are separated by ';'. The first entry becomes To, and later
                    // entries become CC unless they are blank, lack '@', or belong to the one
                    // domain excluded below. For example, "a@x; ;b@y" gives To a@x and CC b@y.
                    string[] sTos = mail_tos.Split(new char[] { ';' });
                  
                    System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
                    mailMessage.From = new MailAddress(FromAddress, DisplayName);
                    if (sTos.Length > 1)
                    {
                        mailMessage.To.Add(new MailAddress(sTos[0].Trim(), sTos[0].Trim()));
                        for (int i = 1; i < sTos.Length; i++)
                        {
                            if (sTos[i].Trim().Length > 0)
                            {
                                if (sTos[i].Contains("@"))
                                {
                                    if (!sTos[i].Trim().Contains("@dorlavo.vn"))
                                    {
                                        mailMessage.CC.Add(new MailAddress(sTos[i].Trim(), sTos[i].Trim()));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a single entry, the whole trimmed setting is used as both the
                        // address and its display name.
                        mailMessage.To.Add(new MailAddress(mail_to.Trim(), mail_to.Trim()));
                    }
                    // The subject is a resource string followed by the sender display name. The
                    // body is HTML paragraphs naming the service, the machine and IP, and the
                    // failure time.
                    mailMessage.Subject = ((GARRERIA.Base.Systems.GARRERIAMain)GARRERIAMain).ResourceManager.GetString("Hr_Calculate_Timer_Log.SendEmail.Subject") + DisplayName;
                    //Message
                    var BodyEmail = DisplayName + " Xin chào,";
                    BodyEmail = BodyEmail + "<p>Thông tin Service được cấu hình ở phần mềm chấm công của công ty Hải Phương đã bị stop, Bạn vui lòng restart lại service sau : </p>";
                    BodyEmail = BodyEmail + "<p> - Tên Service : " + status_service + " </p>";
                    BodyEmail = BodyEmail + "<p> - Tên máy cấu hình Service : " + computer + "/" + computer_ip + "</p>";
                    BodyEmail = BodyEmail + "<p> - Thời gian lỗi : " + Time_Calc.ToString("dd/MM/yyyy hh:mm:ss");
                   
                    mailMessage.Body = BodyEmail;

                    // On this path the To/CC list built above is not used: the raw recipient
                    // setting, subject and body go to Sys_SendMail. Its result is not checked, and
                    // the success message is returned either way.
                    if (IsUsingMailKit)
                    {
                        bool postOK = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain, mail_to, mailMessage.Subject,mailMessage.Body).Send_MailKit();
                    }
                    else
                    {
                        // The port is set only when it is positive; otherwise SmtpClient keeps its
                        // default. SmtpClient.Timeout is in milliseconds, so the TimeOut setting
                        // is read in those units. The sender address and decrypted password are
                        // supplied as explicit credentials.
                        SmtpClient smtpClient = new SmtpClient(SMTPServer);
                        smtpClient.UseDefaultCredentials = false;
                        if (Port > 0)
                        {
                            smtpClient.Port = Port;

                        }
                        smtpClient.EnableSsl = EnableSSL;
                        smtpClient.Timeout = TimeOut;
                        smtpClient.Credentials = new System.Net.NetworkCredential(FromAddress, Password);

                        try
                        {
                            smtpClient.Send(mailMessage);
                            mailMessage.Dispose();
                        }
                        catch (SmtpException ex)
                        {
                            throw new System.ApplicationException("SmtpException has occured: " + ex.Message);
                        }
                        catch (Exception ep)
                        {
                            mailMessage.Dispose();
                            return ep.ToString();
                        }
                      
                    }

                    return "Đã gửi thư cảnh báo thành công";
                }
            }
            return "Bạn chưa phù hợp để gửi thư cảnh báo !";
        }
       
    }
}
