/*
 * Reads stored invoice files from the database by verification code or primary key and writes them
 * into folders under the temp root. One reader returns the file name, one converts the XML through
 * an XSL stylesheet to HTML and PDF and zips the folder, and one loads the XML into a DataSet.
 * Each reader runs two identical parameterized queries: the DataTable is used for the null check
 * and column values, and the data reader supplies the bytes. The file also generates random codes,
 * looks up verification codes, and sends templated mail or SMS for an invoice.
 */
#region "Using Directives Region"
using System;
using System.Data;
using System.Data.Common;
using System.IO;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Prints;
using System.Web.Services.Protocols;
using System.Net.Http.Headers;
using System.Net.Http;
using Newtonsoft.Json;
using System.Xml;
using System.IO.Compression;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
#endregion

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Writes every PDF_FILE row that matches the code into its own new folder and returns the
        /// file name of the last row read. It returns an empty string when no row matches or the
        /// table is null; the folder path is not returned.
        /// </summary>
        public static string ReadFileForWeb(GARRERIAMain GARRERIAMain, string verification_code)
        {
            // Columns are read by position below: index 0 is FILE_NAME and index 2 is DATA, cast
            // to byte[], so reordering this select list breaks those reads.
            string SQL_SELECT_FILE = "SELECT FILE_NAME, CONTENT_TYPE, DATA FROM PDF_FILE WHERE verification_code = @verification_code";

            DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "@verification_code", DbType.String, verification_code);
            // A second command with the same parameter is needed for LoadDataTable; here the table
            // is only checked for null, while the bytes come from the reader.
            DbCommand loadCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
            GARRERIAMain.DbMain.AddInParameter(loadCommand, "@verification_code", DbType.String, verification_code);
            DataTable PDF_FILE = GARRERIAMain.DbMain.LoadDataTable(loadCommand, "PDF_FILE");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(myCommand);

            string FORDER_TEMP = string.Empty;
            string File_Name = string.Empty;

            // When the table is null nothing is written and the empty File_Name is returned.
            if (PDF_FILE != null)
            {
                while (reader.Read())
                {
                    byte[] data = (byte[])reader[2];

                    File_Name = reader[0].ToString();

                    // A fresh GUID per row gives each row its own folder, so rows with the same
                    // FILE_NAME do not overwrite one another.
                    FORDER_TEMP = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();

                    if (!Directory.Exists(FORDER_TEMP))
                    {
                        Directory.CreateDirectory(FORDER_TEMP);
                    }
                    // Any file in the folder that FileLocked reports as free is deleted before the
                    // write.
                    string[] files = Directory.GetFiles(FORDER_TEMP);

                    foreach (string file in files)
                    {
                        if (file != files.ToString() + "\\" + File_Name && !PrintsExport.FileLocked(file))
                            File.Delete(file);
                    }
                    // The stored FILE_NAME is joined with a backslash as is; WriteAllBytes
                    // replaces any existing file of that name.
                    File.WriteAllBytes(FORDER_TEMP + "\\" + File_Name, data);
                }
                reader.Close();
            }

            return File_Name;
        }

        /// <summary>
        /// Writes the XML from PDF_FILE_CONVERT to a named folder and adds a stylesheet instruction
        /// for one XML type. It transforms the file to HTML and then PDF, overwrites the XML with
        /// the PDF_FILE bytes for the same code, and zips the folder. The result is the folder name
        /// relative to the temp root plus the PDF name, for example "T1_AB_123_14325\\inv.pdf".
        /// </summary>
        public static string ReadFileConvertForWeb(GARRERIAMain GARRERIAMain, string verification_code, string report_name)
        {
            string SQL_SELECT_FILE = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE_CONVERT WHERE verification_code = @verification_code";

            DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "@verification_code", DbType.String, verification_code);
            DbCommand loadCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
            GARRERIAMain.DbMain.AddInParameter(loadCommand, "@verification_code", DbType.String, verification_code);
            DataTable PDF_FILE = GARRERIAMain.DbMain.LoadDataTable(loadCommand, "PDF_FILE_CONVERT");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(myCommand);

            string FORDER_TEMP = string.Empty;
            string FORDER_TEMP1 = string.Empty;
            string File_Name = string.Empty;
            string File_xml = string.Empty;
            string File_html = string.Empty;
            string File_pdf = string.Empty;

            if (PDF_FILE != null)
            {
                while (reader.Read())
                {
                    byte[] data = (byte[])reader[2];

                    File_Name = reader[0].ToString();
                    // Every "xml" in the name is replaced, so "inv.xml" gives File_xml "inv.html",
                    // File_html "inv.zip" and File_pdf "inv.pdf". File_xml therefore holds the
                    // HTML name and File_html the zip name.
                    File_xml = reader[0].ToString().Replace("xml", "html");
                    File_html = reader[0].ToString().Replace("xml", "zip");
                    File_pdf = reader[0].ToString().Replace("xml", "pdf");

                    // The folder name comes from the DataTable's first row, not the current reader
                    // row. Slashes are stripped so no subfolders are created. The suffix joins
                    // hour, minute and millisecond without padding, so 14:03 with 25 ms gives
                    // "14325"; server time is fetched once for each part.
                    FORDER_TEMP = PrintsExport.getForderTemp() + PDF_FILE.Rows[0]["TEMPLATE_PRINTS"].ToString().Replace("/", "") + "_" +
                                                                 PDF_FILE.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "") + "_" +
                                                                 PDF_FILE.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "") + "_" +
                                                                 GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Hour.ToString() +
                                                                 GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Minute.ToString() +
                                                                 GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain).Millisecond.ToString();

                    // This is the folder name above without the temp root. The returned path
                    // uses this value.
                    FORDER_TEMP1 = FORDER_TEMP.Substring(PrintsExport.getForderTemp().Length);

                    // The dated name is usually new, so the folder is normally created here.
                    if (!Directory.Exists(FORDER_TEMP))
                    {
                        Directory.CreateDirectory(FORDER_TEMP);
                    }
                    // Any file in the folder that FileLocked reports as free is deleted before the
                    // XML is written.
                    string[] files = Directory.GetFiles(FORDER_TEMP);

                    foreach (string file in files)
                    {
                        if (file != files.ToString() + "\\" + File_Name && !PrintsExport.FileLocked(file))
                            File.Delete(file);
                    }
                    File.WriteAllBytes(FORDER_TEMP + "\\" + File_Name, data);
                    // Looks up XML_TYPE in DM_PRINTS by the row's PRINTS_ID; when no row is found
                    // XML_TYPE stays empty and the stylesheet step is skipped.
                    var row = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "XML_TYPE", "PRINTS_ID", PDF_FILE.Rows[0]["PRINTS_ID"].ToString());
                    string XML_TYPE = string.Empty;
                    if (row != null)
                    {
                        XML_TYPE = row["XML_TYPE"].ToString();
                    }

                    // For this type, a stylesheet instruction pointing at invoice.xsl is placed
                    // before the root. The root gets a default namespace and its DLHDon child an
                    // empty one, and the file is saved over itself. If the root has no DLHDon
                    // child, the indexer returns null and SetAttribute throws.
                    if (XML_TYPE == "XMLTT78")
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(FORDER_TEMP + "\\" + File_Name);
                        XmlProcessingInstruction newChild = doc.CreateProcessingInstruction("xml-stylesheet",
                                                            "type='text/xsl' href='invoice.xsl'");
                        doc.InsertBefore(newChild, doc.DocumentElement);
                        doc.DocumentElement.SetAttribute("xmlns", "http://einvoice.example/2018/invoicexml/v1");
                        doc.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                        doc.Save(FORDER_TEMP + "\\" + File_Name);
                    }

                    // The transform below reads invoice.xsl from FORDER_TEMP, so that file must be
                    // in the folder once this call returns.
                    PrintsExport.ReadFileXsl(GARRERIAMain, PDF_FILE.Rows[0]["REPORT_NAME"].ToString(), PDF_FILE.Rows[0]["PRINTS_ID"].ToString(),
                                             PDF_FILE.Rows[0]["VAT_TRAN_SERIE"].ToString(), FORDER_TEMP);

                    // The XML becomes HTML under the File_xml name, and the HTML becomes the PDF
                    // whose relative path is returned.
                    PrintsExport.TransformXMLToHTML(FORDER_TEMP + "\\" + File_Name, FORDER_TEMP + "\\invoice.xsl", FORDER_TEMP + "\\" + File_xml);
                    PrintsExport.TransformHTMLToPDF(FORDER_TEMP + "\\" + File_xml, FORDER_TEMP + "\\" + File_pdf);

                    // After conversion, the XML in the folder is overwritten with DATA from the
                    // PDF_FILE row that has the same code, under the same File_Name. The zip
                    // therefore carries that content rather than the converted source.
                    SQL_SELECT_FILE = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE verification_code = @verification_code";

                    myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, "@verification_code", DbType.String, verification_code);
                    DbCommand loadCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
                    GARRERIAMain.DbMain.AddInParameter(loadCommand1, "@verification_code", DbType.String, verification_code);
                    DataTable PDF_FILE1 = GARRERIAMain.DbMain.LoadDataTable(loadCommand1, "PDF_FILE");
                    IDataReader reader1 = GARRERIAMain.DbMain.ExecuteReader(myCommand);
                    if (PDF_FILE1 != null)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        while (reader1.Read())
                        {
                            data = (byte[])reader1[2];
                            File.WriteAllBytes(FORDER_TEMP + "\\" + File_Name, data);
                        }
                    }
                    reader1.Close();

                    // Zips the folder under the File_html name, which ends in ".zip".
                    CompressFile(FORDER_TEMP, File_html);
                }
                reader.Close();
            }
            // When no row is read, both parts are empty and the result is a lone backslash.
            return FORDER_TEMP1 + "\\" + File_pdf;
        }

        /// <summary>
        /// Writes the PDF_FILE bytes for PR_KEY into a new folder, parses the last written file as
        /// XML into a DataSet, and removes the folder. A null table gives an empty DataSet.
        /// </summary>
        public static DataSet GetDataTableFromFile(GARRERIAMain GARRERIAMain, string pr_key, string report_name)
        {
            string SQL_SELECT_FILE = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";

            DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "@PR_KEY", DbType.String, pr_key);
            DbCommand loadCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_SELECT_FILE);
            GARRERIAMain.DbMain.AddInParameter(loadCommand, "@PR_KEY", DbType.String, pr_key);
            DataTable PDF_FILE = GARRERIAMain.DbMain.LoadDataTable(loadCommand, "PDF_FILE");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(myCommand);

            string FORDER_TEMP = string.Empty;
            string File_Name = string.Empty;

            DataSet Data = new DataSet();
            if (PDF_FILE != null)
            {
                while (reader.Read())
                {
                    byte[] data = (byte[])reader[2];

                    File_Name = reader[0].ToString();

                    // Each row gets its own GUID folder, but only the last row's folder is read
                    // and deleted below.
                    FORDER_TEMP = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();


                    if (!Directory.Exists(FORDER_TEMP))
                    {
                        Directory.CreateDirectory(FORDER_TEMP);
                    }

                    File.WriteAllBytes(FORDER_TEMP + "\\" + File_Name, data);
                }

                /*
                 * Đọc file từ đường dẫn sang Datatable
                */

                Data.ReadXml(FORDER_TEMP + "\\" + File_Name);

                // The folder is deleted after ReadXml has loaded the data into memory, so the
                // returned DataSet does not depend on the file.
                PrintsExport.DeleteDirectories(FORDER_TEMP);
                reader.Close();
            }

            return Data;
        }


        /// <summary>
        /// Builds a code of codeCount characters from the 35 symbols listed (digits and lowercase
        /// letters without "o"), each picked by a cryptographic RNG, and returns it in upper case.
        /// If two neighbouring picks are equal, the whole code is regenerated. So "A7K2" can be
        /// returned but "A77K" cannot. A codeCount of zero or less gives "".
        /// </summary>
        public static string GeneratedCode(int codeCount)
        {
            string[] ArrayLetter = ("0,1,2,3,4,5,6,7,8,9,a,b,c,d,e,f,g,h,i,j,k,l,m,n,p,q,r,s,t,u,v,w,x,y,z").Split(',');
            string NewCode = "";
            int TempLetter = -1;
            using (RandomNumberGenerator rand = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < codeCount; i++)
                {
                    rand.GetBytes(buffer);
                    // Taking the 32-bit value modulo 35 keeps the index inside ArrayLetter, 0 to
                    // 34.
                    int s = (int)(BitConverter.ToUInt32(buffer, 0) % 35);
                    if (TempLetter != -1 && TempLetter == s)
                    {
                        // The retry starts over from scratch rather than repicking one character.
                        // A one-character code never retries, and each later pick has a one-in-35
                        // chance of forcing a restart.
                        return GeneratedCode(codeCount);
                    }
                    TempLetter = s;
                    NewCode += ArrayLetter[s];

                }
            }

            return NewCode.ToUpper();
        }

        /// <summary>
        /// Returns a non-empty VERIFICATION_CODE from PRINTS_VIEW for the print id, series and
        /// batch number; vat_tran_no is matched against BATCH_NO. Null arguments become empty
        /// strings. No row, or a NULL value, gives an empty string. With no ORDER BY, which
        /// matching row TOP 1 picks is not fixed.
        /// </summary>
        public static string GetverificationCode(GARRERIAMain GARRERIAMain, string Print_Id, string Prints_Serie, string vat_tran_no)
        {
            string SQL = "SELECT TOP 1 VERIFICATION_CODE FROM PRINTS_VIEW WHERE prints_id  = @prints_id AND prints_serie = @prints_serie AND BATCH_NO = @batch_no AND VERIFICATION_CODE <> ''";
            DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "@prints_id", DbType.String, Print_Id ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "@prints_serie", DbType.String, Prints_Serie ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(myCommand, "@batch_no", DbType.String, vat_tran_no ?? string.Empty);
            var vpHModel = GARRERIAMain.DbMain.ExecuteScalar(myCommand);

            if (vpHModel != null && vpHModel != DBNull.Value)
                return Convert.ToString(vpHModel);
            else
                return string.Empty;
        }

        /// <summary>
        /// Sends invoice mail either through the mail API or through the direct Email class, as
        /// chosen by EMAIL_BY_API. Recipients are filtered by CheckValidEmail, and if none pass,
        /// nothing is sent. get_from picks the template: 3 uses MAIL_XOA, 4 uses MAIL_DRAFT, and
        /// anything else uses MAIL_PH. Any exception shows an error box and is thrown on to the
        /// caller.
        /// </summary>
        public static void SendMailAPI(GARRERIAMain ftsmain, string filename, string _Email, int get_from, string fromTo, string partner_name, string partner_name_en, DateTime vat_tran_date, string vat_tran_no, string codeTemplate, string taxFileNumber, string verificationCode, string total_amount, string pr_detail_name2)
        {
            try
            {
                if ((bool)ftsmain.SystemVars.GetSystemVar("EMAIL_BY_API"))
                {
                    // The API path also copies each invoice field into its own property and
                    // uploads the attachment before sending.
                    GARRERIA.AccBusiness.Prints.EmailOLd myEmailAPI = new GARRERIA.AccBusiness.Prints.EmailOLd(ftsmain);
                    myEmailAPI.From = ftsmain.SystemVars.GetSystemVar("MAIL_ADDRESS").ToString();
                    myEmailAPI.Password = ftsmain.SystemVars.GetSystemVar("MAIL_PASSWORD").ToString();
                    myEmailAPI.DisplayName = "Hoá đơn điện tử VALDENOR";

                    string mailenabled = string.Empty;
                    string maildisabled = string.Empty;
                    // Addresses that pass are joined with "; ", and the rest go into maildisabled.
                    var lstemail = GetListEmail(_Email);
                    bool isvalidemail = false;
                    for (int i = 0; i < lstemail.Length; i++)
                    {
                        if (CheckValidEmail(lstemail[i]))
                        {
                            isvalidemail = true;
                            mailenabled = mailenabled + lstemail[i] + "; ";
                        }
                        else
                        {
                            maildisabled = maildisabled + lstemail[i] + "; ";
                        }
                    }

                    if (!isvalidemail)
                        return;

                    myEmailAPI.To = mailenabled.Substring(0, mailenabled.Trim().Length - 1).Replace(";", "/").Replace(",", "/").Replace(" ", "");

                    // Element 0 of the template is the subject and element 1 the body; a template
                    // subject replaces the default only when it is not empty.
                    var msg = GARRERIA.AccBusiness.Prints.MailTemplate.GetMailTemplate(ftsmain, "MAIL_PH");
                    string temp_subject = "Hóa đơn";
                    if (msg[0].ToString() != string.Empty && msg[0] != null)
                        temp_subject = msg[0].ToString();

                    // For 3 the fixed subject is kept unless MAIL_XOA has one. For 4 the MAIL_PH
                    // subject stays unless MAIL_DRAFT has one. In both cases the body comes from
                    // the later template.
                    if (get_from == 3)
                    {
                        temp_subject = "VV xóa bỏ hóa đơn";
                        msg = GARRERIA.AccBusiness.Prints.MailTemplate.GetMailTemplate(ftsmain, "MAIL_XOA");
                        if (msg[0].ToString() != string.Empty && msg[0] != null)
                            temp_subject = msg[0].ToString();
                    }
                    else
                       if (get_from == 4)
                    {
                        msg = GARRERIA.AccBusiness.Prints.MailTemplate.GetMailTemplate(ftsmain, "MAIL_DRAFT");
                        if (msg[0].ToString() != string.Empty && msg[0] != null)
                            temp_subject = msg[0].ToString();
                    }
                    myEmailAPI.Subject = temp_subject;

                    string temp_content = string.Empty;
                    if (msg[1] != null)
                    {
                        // Replace is case-sensitive, and this path looks for "[Pr_Detail_Name]"
                        // and "[Pr_Detail_id]" while the direct path uses lower case, so a
                        // template must match the path that sends it. Placeholders not listed stay
                        // in the text.
                        temp_content = msg[1].ToString()
                                              .Replace("[Pr_Detail_Name]", partner_name)
                                              .Replace("[Pr_Detail_id]", fromTo)
                                              .Replace("[tax_file_number]", taxFileNumber)
                                              .Replace("[vat_tran_date]", vat_tran_date.ToString("dd-MM-yyyy"))
                                              .Replace("[template_print]", codeTemplate)
                                              .Replace("[vat_tran_no]", vat_tran_no)
                                              .Replace("[verification_code]", verificationCode)
                                              .Replace("[pr_detail_name_eng]", partner_name_en)
                                              .Replace("[support_phone_number]", ftsmain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString())
                                              .Replace("[support_email]", ftsmain.SystemVars.GetSystemVar("EMAIL").ToString())
                                              .Replace("[total_amount]", total_amount)
                           .Replace("[prints_pr_detail]", pr_detail_name2);
                    }
                    myEmailAPI.Body = temp_content;
                    // Besides the filled body, the API receives each raw value so it can use them
                    // on its own.
                    myEmailAPI.get_from = get_from;
                    myEmailAPI.pr_detail = partner_name;
                    myEmailAPI.taxfilenumber = taxFileNumber;
                    myEmailAPI.vat_tran_date = vat_tran_date.ToString("dd-MM-yyyy");
                    myEmailAPI.printsid = codeTemplate;
                    myEmailAPI.vat_tran_no = vat_tran_no;
                    myEmailAPI.verification_code = verificationCode;
                    myEmailAPI.pr_detail_eng = partner_name_en;
                    myEmailAPI.support_phone_number = ftsmain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString();
                    myEmailAPI.support_email = ftsmain.SystemVars.GetSystemVar("EMAIL").ToString();
                    myEmailAPI.total_amount = total_amount;
                    myEmailAPI.prints_pr_detail = pr_detail_name2;

                    // The file is uploaded to the API's UrlApi, and the value returned, not the
                    // local path, becomes the attachment.
                    myEmailAPI.PathAttachment = GARRERIA.AccBusiness.Prints.GARRERIASendEmail.uploadFile(myEmailAPI.UrlApi, filename);

                    myEmailAPI.SendByAPI();
                }
                else
                {
                    ShareUI.Common.Email.Email email = new ShareUI.Common.Email.Email(ftsmain);
                    // A separate sender account is used only when the flag is set and the
                    // organization id starts with "8"; the length check keeps Substring from
                    // throwing on an empty id.
                    if ((bool)ftsmain.SystemVars.GetSystemVar("USE_SEPERATE_EMAIL_FOR_SG") && ftsmain.UserInfo.OrganizationID.Length >= 1 && ftsmain.UserInfo.OrganizationID.Substring(0, 1) == "8")
                    {
                        email.From = "invoice.south@mail.example";
                        email.Password = "<SEPARATE_MAIL_PASSWORD>";
                    }
                    else
                    {
                        email.From = ftsmain.SystemVars.GetSystemVar("MAIL_ADDRESS").ToString();
                        email.Password = ftsmain.SystemVars.GetSystemVar("MAIL_PASSWORD").ToString();
                    }
                    email.DisplayName = "Hoá đơn điện tử VALDENOR";

                    string mailenabled = string.Empty;
                    string maildisabled = string.Empty;
                    var lstemail = GetListEmail(_Email);
                    bool isvalidemail = false;
                    for (int i = 0; i < lstemail.Length; i++)
                    {
                        if (CheckValidEmail(lstemail[i]))
                        {
                            isvalidemail = true;
                            mailenabled = mailenabled + lstemail[i] + "; ";
                        }
                        else
                        {
                            maildisabled = maildisabled + lstemail[i] + "; ";
                        }
                    }

                    if (!isvalidemail)
                        return;

                    email.To = mailenabled.Substring(0, mailenabled.Trim().Length - 1).Replace(";", "/").Replace(",", "/").Replace(" ", "");

                    var msg = GARRERIA.AccBusiness.Prints.MailTemplate.GetMailTemplate(ftsmain, "MAIL_PH");
                    string temp_subject = "Hóa đơn";
                    if (msg[0].ToString() != string.Empty && msg[0] != null)
                        temp_subject = msg[0].ToString();

                    // Subject and body are chosen by get_from exactly as in the API path.
                    if (get_from == 3)
                    {
                        temp_subject = "VV xóa bỏ hóa đơn";
                        msg = GARRERIA.AccBusiness.Prints.MailTemplate.GetMailTemplate(ftsmain, "MAIL_XOA");
                        if (msg[0].ToString() != string.Empty && msg[0] != null)
                            temp_subject = msg[0].ToString();
                    }
                    else
                       if (get_from == 4)
                    {
                        msg = GARRERIA.AccBusiness.Prints.MailTemplate.GetMailTemplate(ftsmain, "MAIL_DRAFT");
                        if (msg[0].ToString() != string.Empty && msg[0] != null)
                            temp_subject = msg[0].ToString();
                    }
                    email.Subject = temp_subject;

                    string temp_content = string.Empty;
                    if (msg[1] != null)
                    {
                        // This path expects lower-case "[pr_detail_name]" and "[pr_detail_id]"
                        // placeholders.
                        temp_content = msg[1].ToString()
                                              .Replace("[pr_detail_name]", partner_name)
                                              .Replace("[pr_detail_id]", fromTo)
                                              .Replace("[tax_file_number]", taxFileNumber)
                                              .Replace("[vat_tran_date]", vat_tran_date.ToString("dd-MM-yyyy"))
                                              .Replace("[template_print]", codeTemplate)
                                              .Replace("[vat_tran_no]", vat_tran_no)
                                              .Replace("[verification_code]", verificationCode)
                                              .Replace("[pr_detail_name_eng]", partner_name_en)
                                              .Replace("[support_phone_number]", ftsmain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString())
                                              .Replace("[support_email]", ftsmain.SystemVars.GetSystemVar("EMAIL").ToString())
                                              .Replace("[total_amount]", total_amount)
                           .Replace("[prints_pr_detail]", pr_detail_name2);
                    }
                    email.Body = temp_content;

                    // The direct path attaches the local file path itself, with no upload.
                    email.PathAttachment = filename;

                    email.Send();
                }
            }
            catch (Exception ex)
            {
                // The box is shown first, then the exception is thrown again, so the caller still
                // has to handle it.
                GARRERIAMessageBox.ShowErrorMessage("Lỗi server gửi email");
                throw ex;
            }
        }
        /// <summary>
        /// Fills the SMS text from element 1 of the MAIL_PH SMS template and sends it with a GET
        /// request. It returns the JSON boolean the endpoint replies with. err receives "True" or
        /// "False", or the exception message when anything fails, in which case the result is
        /// false.
        /// </summary>
        public static bool SentSMS(GARRERIAMain garreriaMain, string prdetailid, string prdetailname, string taxfilenumber, string prdetailphone, string printsid, string vat_tran_no, DateTime vat_tran_date, string verification_code, ref string err)
        {
            try
            {
                // Endpoint, user and password come from system variables; the path below is
                // appended directly, so URL_API must end with a slash.
                string URL_API = garreriaMain.SystemVars.GetSystemVar("SEND_SMS_LINK_API").ToString();
                string User_Id = garreriaMain.SystemVars.GetSystemVar("SEND_SMS_USER_ID").ToString();
                string Pass = garreriaMain.SystemVars.GetSystemVar("SEND_SMS_PASS").ToString();
                // Passed to the endpoint as is.
                string notificationid = "999";

                string comments = GARRERIA.AccBusiness.Prints.MailTemplate.GetSMSTemplate(garreriaMain, "MAIL_PH")[1].ToString();
                // This template supports fewer placeholders than the mail bodies; there is no
                // English name or total amount.
                comments = comments.Replace("[pr_detail_name]", prdetailname)
                              .Replace("[pr_detail_id]", prdetailid)
                              .Replace("[tax_file_number]", taxfilenumber)
                              .Replace("[vat_tran_date]", vat_tran_date.ToString("dd-MM-yyyy"))
                              .Replace("[prints_id]", printsid)
                              .Replace("[vat_tran_no]", vat_tran_no)
                              .Replace("[verification_code]", verification_code)
                              .Replace("[support_phone_number]", garreriaMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString())
                              .Replace("[support_email]", garreriaMain.SystemVars.GetSystemVar("EMAIL").ToString());

                // Free-text values are URL encoded before they are placed into the query string.
                string requestUri = URL_API + "api/SendSMS/Send_Sms_Print/?phone=" + Uri.EscapeDataString(prdetailphone ?? string.Empty) + "&comments=" + Uri.EscapeDataString(comments) + "&is_tv=0&user_sms=" +
                    Uri.EscapeDataString(User_Id) + "&pass_sms=" + Uri.EscapeDataString(Pass) + "&clientMachineName=" + garreriaMain.UserInfo.ClientMachineName + "&clientIP=" + garreriaMain.UserInfo.ClientIP + "&organizationid=" + garreriaMain.UserInfo.OrganizationID + "&user_id=" + garreriaMain.UserInfo.UserID + "&notificationid=" + notificationid + "&verification_code=" + verification_code;
                // Both .Result calls block until the reply arrives. A reply that is not a JSON
                // boolean makes DeserializeObject throw, which is caught below and returns false.
                HttpClient myClient = new HttpClient();
                string responseAsJson = myClient.GetAsync(requestUri).Result.Content.ReadAsStringAsync().Result;
                var Result = JsonConvert.DeserializeObject<bool>(responseAsJson);
                err = Result.ToString();
                return Result;
            }
            catch (Exception ex)
            {
                // The same message text as the mail failure is shown, and the exception message
                // goes back through err instead of being thrown.
                GARRERIAMessageBox.ShowErrorMessage("Lỗi server gửi email");
                err = ex.Message;
                return false;
            }
        }
    }
}
