using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// The rest of Functions: transaction numbers, mail, images, periods and table joins.
    /// </summary>
    public static partial class Functions
    {
        #region Transaction numbers

        /// <summary>
        /// The next number of a transaction type, counted per type, organization and year in
        /// SYS_KEY (key "TRAN_NO.type.organization.year"). With isupdate the counter moves on;
        /// otherwise the number is only shown. fixlength pads the number with zeros to length;
        /// bycode puts the type in front.
        /// </summary>
        public static string GetTranNo(string tranid, string organizationid, int year, GARRERIAMainBase ftsmain, DbTransaction tran,
            bool fixlength, int length, bool bycode, bool isupdate)
        {
            string key = "TRAN_NO." + tranid + "." + organizationid + "." + year.ToString(CultureInfo.InvariantCulture);
            decimal number;
            if (isupdate)
                number = GetPr_key(key, ftsmain, tran);
            else
            {
                Database db = ftsmain.DbMain;
                DbCommand cmd = db.GetSqlStringCommand("SELECT LAST_NUM FROM SYS_KEY WHERE TABLE_NAME = @TABLE_NAME");
                db.AddInParameter(cmd, "@TABLE_NAME", DbType.String, key);
                object lastNumber = ExecuteScalar(db, cmd, tran);
                number = lastNumber == null || lastNumber == DBNull.Value ? 1 : Convert.ToDecimal(lastNumber);
            }
            string formattedNumber = fixlength && length > 0 ? number.ToString(new string('0', length)) : number.ToString("0");
            return bycode ? tranid + formattedNumber : formattedNumber;
        }

        public static string GetTranNo(string tranid, string organizationid, int year, GARRERIAMainBase ftsmain, DbTransaction tran,
            bool fixlength, int length, bool bycode)
        {
            return GetTranNo(tranid, organizationid, year, ftsmain, tran, fixlength, length, bycode, true);
        }

        public static string GetTranNo(string tranid, string organizationid, DateTime date, GARRERIAMainBase ftsmain, DbTransaction tran, bool isupdate)
        {
            return GetTranNo(tranid, organizationid, date.Year, ftsmain, tran, false, 0, false, isupdate);
        }

        #endregion

        #region Mail

        private static SmtpClient CreateSmtpClient(GARRERIAMainBase ftsmain, out string from)
        {
            SystemVars vars = ftsmain.SystemVars;
            from = NVL(vars.GetSystemVar("_SMTP_FROM_ADDRESS"));
            SmtpClient client = new SmtpClient(NVL(vars.GetSystemVar("_SMTP_MAILSERVER")), ConvertToInt(vars.GetSystemVar("_SMTP_MAIL_SERVER_PORT")));
            client.EnableSsl = ConvertToBool(vars.GetSystemVar("_SMTP_SERVER_IS_SSL"));
            client.Credentials = new NetworkCredential(from, Decrypt(NVL(vars.GetSystemVar("_SMTP_FROM_PASSWORD"))));
            return client;
        }

        private static void AddAddresses(MailAddressCollection list, string addresses)
        {
            foreach (string a in (addresses ?? string.Empty).Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (a.Trim().Length > 0)
                    list.Add(a.Trim());
            }
        }

        /// <summary>
        /// Sends an HTML mail through the SMTP server of the system variables (_SMTP_MAILSERVER,
        /// _SMTP_MAIL_SERVER_PORT, _SMTP_FROM_ADDRESS, _SMTP_FROM_PASSWORD encrypted,
        /// _SMTP_SERVER_IS_SSL). msg gets the error text when it fails.
        /// </summary>
        public static bool SendMailByServer(GARRERIAMainBase ftsmain, string to, string password, string cc, byte[] attachment,
            string body, string attachmentname, string subject, ref string msg)
        {
            try
            {
                string from;
                using (SmtpClient client = CreateSmtpClient(ftsmain, out from))
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(from);
                    AddAddresses(mail.To, to);
                    AddAddresses(mail.CC, cc);
                    mail.Subject = subject;
                    mail.Body = body;
                    mail.IsBodyHtml = true;
                    if (attachment != null && attachment.Length > 0)
                        mail.Attachments.Add(new Attachment(new MemoryStream(attachment), attachmentname));
                    client.Send(mail);
                }
                msg = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                ExceptionManager.SaveLogError("Functions.SendMailByServer", ex);
                return false;
            }
        }

        public static bool SendMailByServer(GARRERIAMainBase ftsmain, string to, byte[] attachment, string body, string attachmentname, string subject)
        {
            string msg = string.Empty;
            return SendMailByServer(ftsmain, to, null, null, attachment, body, attachmentname, subject, ref msg);
        }

        public static bool SendEmail(GARRERIAMainBase ftsmain, string subject, string body, string to, string cc, bool unused)
        {
            string msg = string.Empty;
            return SendMailByServer(ftsmain, to, null, cc, null, body, null, subject, ref msg);
        }

        public static bool SendEmail(GARRERIAMainBase ftsmain, string subject, string body, string to)
        {
            return SendEmail(ftsmain, subject, body, to, null, false);
        }

        #endregion

        #region Images

        public static byte[] imageToByteArray(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>The QR code of a text, as a picture (QRCoder).</summary>
        public static Image QRCode(string text)
        {
            using (QRCoder.QRCodeGenerator generator = new QRCoder.QRCodeGenerator())
            using (QRCoder.QRCodeData data = generator.CreateQrCode(text, QRCoder.QRCodeGenerator.ECCLevel.Q))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
                return code.GetGraphic(20);
        }

        /// <summary>The image scaled to width x height.</summary>
        public static Image ResizeImage(int width, int height, Image image)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return bmp;
        }

        /// <summary>The part height x width of the image from (x, y).</summary>
        public static Image CropImage(Image image, int height, int width, int x, int y)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
                g.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            return bmp;
        }

        /// <summary>An image file of the program folder's Images folder (name with its extension); null when it is missing.</summary>
        public static Image LoadIconSign(GARRERIAMainBase ftsmain, string name)
        {
            string path = Path.Combine(Path.Combine(GetPathName(), "Images"), name);
            if (!File.Exists(path))
                return null;
            using (FileStream fs = File.OpenRead(path))
                return new Bitmap(Image.FromStream(fs));
        }

        /// <summary>The company logo: Images/Logo.png of the program folder; null when it is missing.</summary>
        public static Image LoadLogo(GARRERIAMainBase ftsmain)
        {
            return LoadIconSign(ftsmain, "Logo.png");
        }

        #endregion

        #region Periods and days

        /// <summary>The first day of the month of date.</summary>
        public static DateTime PeriodStart(GARRERIAMainBase ftsmain, DateTime date, object period)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>The last day of the month of date.</summary>
        public static DateTime PeriodEnd(GARRERIAMainBase ftsmain, DateTime date, object period)
        {
            return DayEndOfMonth(date.Month, date.Year);
        }

        /// <summary>The caption of a day column: the name of its weekday in the program's culture.</summary>
        public static string Get_Weed_Day(GARRERIAMainBase ftsmain, string name, DateTime date)
        {
            CultureInfo culture = ftsmain.GARRERIACultureInfo ?? CultureInfo.CurrentCulture;
            return culture.DateTimeFormat.GetAbbreviatedDayName(date.DayOfWeek);
        }

        #endregion

        #region Tables

        /// <summary>"sql INNER JOIN table alias ON condition".</summary>
        public static string InnerJoin(string sql, string table, string alias, string condition)
        {
            return sql + " INNER JOIN " + table + " " + alias + " ON " + condition;
        }

        /// <summary>"sql LEFT JOIN table alias ON condition".</summary>
        public static string LeftJoin(string sql, string table, string alias, string condition)
        {
            return sql + " LEFT JOIN " + table + " " + alias + " ON " + condition;
        }

        /// <summary>The values of a column of the table's rows as a comma list (each once).</summary>
        public static string MergeIdColumn(DataTable table, string column, params string[] unused)
        {
            List<string> ids = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                string id = NVL(row[column]).Trim();
                if (id.Length > 0 && !ids.Contains(id))
                    ids.Add(id);
            }
            return string.Join(",", ids.ToArray());
        }

        /// <summary>True when the value has a change that matters: a and b differ.</summary>
        public static bool HasChanges(decimal a, decimal b)
        {
            return a != b;
        }

        /// <summary>A Guid key as the number it holds (keys made by Int2Guid).</summary>
        public static decimal Guid2Int(Guid key)
        {
            return BitConverter.ToInt32(key.ToByteArray(), 0);
        }

        /// <summary>A number as a Guid key (its first four bytes).</summary>
        public static Guid Int2Guid(int value)
        {
            byte[] bytes = new byte[16];
            BitConverter.GetBytes(value).CopyTo(bytes, 0);
            return new Guid(bytes);
        }

        #endregion

        #region Calculation forms

        /// <summary>
        /// Runs the calculation form formName (the active rows of SYS_FORM_CALCULATION, in
        /// Index_Val order) on table: a Fix_Value that is a SELECT (with isRunSql) is run with the
        /// parameters para and its value put in Column_Name of every row; any other Fix_Value (with
        /// isRunExpression) is a DataColumn expression computed into Column_Name. False with msg set
        /// when a formula fails.
        /// </summary>
        public static bool CheckSysFormCalculation(GARRERIAMainBase ftsmain, string formName, System.Collections.Hashtable para, DataTable table,
            bool isRunSql, bool isRunExpression, ref string msg)
        {
            Database db = ftsmain.DbMain;
            DbCommand cmd = db.GetSqlStringCommand("SELECT * FROM SYS_FORM_CALCULATION WHERE Form_Name = @Form_Name AND Is_Active = 1 ORDER BY Index_Val");
            db.AddInParameter(cmd, "@Form_Name", DbType.String, formName);
            DataTable formulas = db.LoadDataTable(cmd, "SYS_FORM_CALCULATION");
            foreach (DataRow f in formulas.Rows)
            {
                string column = NVL(f["Column_Name"]).Trim();
                string formula = NVL(f["Fix_Value"]).Trim();
                if (column.Length == 0 || formula.Length == 0 || !table.Columns.Contains(column))
                    continue;
                try
                {
                    if (formula.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!isRunSql)
                            continue;
                        DbCommand sql = db.GetSqlStringCommand(formula);
                        if (para != null)
                        {
                            foreach (System.Collections.DictionaryEntry p in para)
                            {
                                string name = p.Key.ToString();
                                if (formula.IndexOf("@" + name.TrimStart('@'), StringComparison.OrdinalIgnoreCase) >= 0)
                                    db.AddInParameter(sql, "@" + name.TrimStart('@'), DbType.Object, p.Value ?? DBNull.Value);
                            }
                        }
                        object formulaResult = db.ExecuteScalar(sql);
                        foreach (DataRow row in table.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                                row[column] = formulaResult ?? DBNull.Value;
                        }
                    }
                    else if (isRunExpression)
                    {
                        DataColumn calc = new DataColumn("__calc_" + column, table.Columns[column].DataType, formula);
                        table.Columns.Add(calc);
                        try
                        {
                            foreach (DataRow row in table.Rows)
                            {
                                if (row.RowState != DataRowState.Deleted)
                                    row[column] = row[calc];
                            }
                        }
                        finally
                        {
                            table.Columns.Remove(calc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    msg = column + ": " + ex.Message;
                    return false;
                }
            }
            return true;
        }

        public static bool CheckSysFormCalculation(GARRERIAMainBase ftsmain, string formName, System.Collections.Hashtable para, DataTable table,
            bool isRunSql, bool isRunExpression, ref string msg, object columnPosType)
        {
            return CheckSysFormCalculation(ftsmain, formName, para, table, isRunSql, isRunExpression, ref msg);
        }

        #endregion

        /// <summary>The value of a report filter on a catalog as the filter uses it (unchanged).</summary>
        public static string ParseParentValue(GARRERIAMainBase ftsmain, string table, string value)
        {
            return value;
        }

        /// <summary>Reloads the cached system data (system variables) after the catalogs changed.</summary>
        public static void LoadAllDataToCacheVista(GARRERIAMainBase ftsmain, object languageList)
        {
            ftsmain.SystemVars.ReloadCache();
        }

        public static object GetSysVar(string sysvarid, GARRERIAMainBase ftsmain)
        {
            return ftsmain.SystemVars.GetSystemVar(sysvarid);
        }
    }
}
