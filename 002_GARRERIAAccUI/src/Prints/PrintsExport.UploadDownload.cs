/*
 * Moves invoice files between local disk and the database, keyed by a transaction key. The two
 * upload methods read a local file and keep it only if its extension, after any .zip is stripped,
 * is a listed document or image type. They then pull summary fields for the key from
 * SALE_ALL_DRAFT_VIEW and replace the key's row in PDF_FILE_CONVERT or PDF_FILE_VALID with the
 * file bytes plus those fields. The download and read methods go the other way: they load the
 * stored row for a key from PDF_FILE or PDF_FILE_CONVERT and write its bytes into a new GUID-named
 * folder. When the SIGNATURE_BY system variable is XML, they also produce HTML and PDF copies
 * through invoice.xsl before handing the folder to DeleteDirectories. GetDirectory supplies the
 * folder prefix that the upload methods strip from the file path to get the stored name.
 */
#region

using log4net;
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using GARRERIA.Base.Systems;
using Newtonsoft.Json;

#endregion

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Stores the file at path in PDF_FILE_CONVERT for pr_key, together with code, report_name,
        /// template_prints and the caller's print id and VAT values. Transaction, partner, amount,
        /// comment and email fields come from a summary query on the sales view. It returns without
        /// writing when path equals the running executable's path, when the extension is not
        /// listed, or when the query finds no row for pr_key. Errors from the file, query or insert
        /// reach the caller unchanged.
        /// </summary>
        public static void UploadConvert(GARRERIAMain GARRERIAMain, String path, String pr_key, String code, string report_name, string vat_tran_no, string vat_tran_seri, string prints_id, DateTime vat_tran_date,string template_prints)
        {
            // A path equal to the application's own executable is treated as no file: the method
            // ends without reading or writing anything.
            if (path != Application.ExecutablePath)
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is read into one buffer sized from the stream length; this
                    // buffer is what goes into the DATA column.
                    byte[] bd = new byte[fs.Length];
                    fs.Read(bd, 0, bd.Length);
                    // Strips the containing folder and every .zip from the full name to get the
                    // stored file name. Example: C:\Temp\INV001.xml.zip gives the GetDirectory
                    // result C:\Temp\, then INV001.xml.zip, then INV001.xml. The .zip removal is
                    // case-sensitive, so a name ending in .ZIP keeps that suffix and is later
                    // skipped as an unlisted extension.
                    String so_ct = fs.Name.Replace(GetDirectory(fs.Name, ""), "").Replace(".zip", "");

                    // Upper-casing lets the switch match .xml, .Xml and .XML alike; for INV001.xml
                    // this gives .XML.
                    String extension = Path.GetExtension(so_ct).ToUpper();
                    String content_type = string.Empty;

                    //Set the contenttype based on File Extension
                    switch (extension)
                    {
                        // Only these nine extensions set content_type; any other extension leaves
                        // it empty, which the check below uses to skip the file.
                        case ".DOC":
                            {
                                content_type = "application/vnd.ms-word";
                                break;
                            }
                        case ".DOCX":
                            {
                                content_type = "application/vnd.ms-word";
                                break;
                            }
                        case ".XLS":
                            {
                                content_type = "application/vnd.ms-excel";
                                break;
                            }
                        case ".XLSX":
                            {
                                content_type = "application/vnd.ms-excel";
                                break;
                            }
                        case ".JPG":
                            {
                                content_type = "image/jpg";
                                break;
                            }
                        case ".PNG":
                            {
                                content_type = "image/png";
                                break;
                            }
                        case ".GIF":
                            {
                                content_type = "image/gif";
                                break;
                            }
                        case ".PDF":
                            {
                                content_type = "application/pdf";
                                break;
                            }
                        case ".XML":
                            {
                                content_type = "application/xml";
                                break;
                            }
                    }

                    // content_type acts here as the filter: an unlisted extension ends the method
                    // with nothing stored.
                    if (content_type != String.Empty)
                    {
                        // Aggregates every view row with this pr_key into one row. Filtering on
                        // the key and grouping by it leaves at most one group, and MAX/SUM
                        // collapse the detail lines, so AMOUNT is the total over all of them while
                        // text fields take their largest value. The LEFT JOINs keep rows whose
                        // transaction type or partner is missing from SYS_TRAN or DM_PR_DETAIL,
                        // which yields NULL names or email.
                        string sql_stasus = "select PR_KEY_CTU,MAX(A.TRAN_ID) AS TRAN_ID,MAX(B.TRAN_NAME) AS TRAN_NAME, MAX(TRAN_NO) AS TRAN_NO, MAX(TRAN_DATE) AS TRAN_DATE," +
                                          "  MAX(A.PR_DETAIL_ID) AS PR_DETAIL_ID, MAX(A.PR_DETAIL_NAME) AS PR_DETAIL_NAME, MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER, MAX(A.CONTACT_PERSON) AS CONTACT_PERSON, MAX(TEMPLATE_SERIE) AS PRINTS_ID," +
                                          " MAX(VAT_TRAN_SERIE) AS VAT_TRAN_SERIE, MAX(VAT_TRAN_NO) AS VAT_TRAN_NO, MAX(VAT_TRAN_DATE) AS VAT_TRAN_DATE, SUM(AMOUNT) AS AMOUNT, MAX(A.COMMENTS) AS COMMENTS, MAX(C.EMAIL) AS EMAIL " +
                                          " FROM SALE_ALL_DRAFT_VIEW A LEFT JOIN SYS_TRAN B ON A.TRAN_ID = B.TRAN_ID LEFT JOIN DM_PR_DETAIL C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID " +
                                          " WHERE pr_key_ctu = @PR_KEY GROUP BY PR_KEY_CTU ";
                        DbCommand statusCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_stasus);
                        GARRERIAMain.DbMain.AddInParameter(statusCommand, "@PR_KEY", DbType.String, pr_key);
                        DataTable dt_trans_status = GARRERIAMain.DbMain.LoadDataTable(statusCommand, "SALE"); 
                        // No row means the key is not in the view; this method then returns
                        // silently, whereas UploadValid throws in the same case.
                        if (dt_trans_status.Rows.Count > 0)
                        {
                            // The DELETE and INSERT run in one command text, so uploading again
                            // for the same key replaces the earlier row instead of adding a second
                            // one.
                            string sql = "DELETE FROM PDF_FILE_CONVERT WHERE PR_KEY = @PR_KEY;" +
                                         " INSERT INTO PDF_FILE_CONVERT(PR_KEY, VERIFICATION_CODE, FILE_NAME, CONTENT_TYPE, DATA,TRAN_ID,TRAN_NAME,TRAN_NO,TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,CONTACT_PERSON,PRINTS_ID,VAT_TRAN_SERIE,VAT_TRAN_NO,VAT_TRAN_DATE,AMOUNT,COMMENTS,EMAIL,REPORT_NAME, TEMPLATE_PRINTS) " +
                                         " VALUES(@PR_KEY, @VERIFICATION_CODE, @FILE_NAME, @CONTENT_TYPE, CONVERT(VARBINARY(MAX),@DATA),@TRAN_ID,@TRAN_NAME,@TRAN_NO,@TRAN_DATE,@PR_DETAIL_ID,@PR_DETAIL_NAME,@TAX_FILE_NUMBER,@CONTACT_PERSON,@PRINTS_ID,@VAT_TRAN_SERIE,@VAT_TRAN_NO,@VAT_TRAN_DATE,@AMOUNT,@COMMENTS,@EMAIL,@REPORT_NAME,@TEMPLATE_PRINTS)";

                            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.String, pr_key);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VERIFICATION_CODE", DbType.String, code);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FILE_NAME", DbType.String, so_ct);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CONTENT_TYPE", DbType.String, "");
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATA", DbType.Binary, bd);

                            // ToString on a NULL field gives an empty string, so missing names,
                            // email or comments are stored as empty text.
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_ID", DbType.String, dt_trans_status.Rows[0]["TRAN_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_NAME", DbType.String, dt_trans_status.Rows[0]["TRAN_NAME"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_NO", DbType.String, dt_trans_status.Rows[0]["TRAN_NO"].ToString());
                            // Convert.ToDateTime here, and Convert.ToDecimal for AMOUNT below,
                            // throw on a NULL value. A NULL TRAN_DATE or AMOUNT therefore aborts
                            // the upload before the delete-and-insert command runs.
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_DATE", DbType.DateTime, Convert.ToDateTime(dt_trans_status.Rows[0]["TRAN_DATE"]));
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_DETAIL_ID", DbType.String, dt_trans_status.Rows[0]["PR_DETAIL_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_DETAIL_NAME", DbType.String, dt_trans_status.Rows[0]["PR_DETAIL_NAME"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TAX_FILE_NUMBER", DbType.String, dt_trans_status.Rows[0]["TAX_FILE_NUMBER"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CONTACT_PERSON", DbType.String, dt_trans_status.Rows[0]["CONTACT_PERSON"].ToString());
                            // Print id and the three VAT values come from the caller here, not
                            // from the query, even though the query also returns PRINTS_ID and VAT
                            // columns; UploadValid takes them from the query instead.
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PRINTS_ID", DbType.String, prints_id);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VAT_TRAN_SERIE", DbType.String, vat_tran_seri);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VAT_TRAN_NO", DbType.String, vat_tran_no);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VAT_TRAN_DATE", DbType.DateTime, vat_tran_date);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT", DbType.Currency, Convert.ToDecimal(dt_trans_status.Rows[0]["AMOUNT"]));
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@COMMENTS", DbType.String, dt_trans_status.Rows[0]["COMMENTS"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EMAIL", DbType.String, dt_trans_status.Rows[0]["EMAIL"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@REPORT_NAME", DbType.String, report_name);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TEMPLATE_PRINTS", DbType.String, template_prints);
                            GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the file at path in PDF_FILE_VALID for pr_key, following the same steps as
        /// UploadConvert but taking print id and VAT serie, number and date from the sales view
        /// rather than from parameters. Failure handling differs too: an executable path or a key
        /// with no view row raises an exception, while an unlisted extension still returns without
        /// storing anything.
        /// </summary>
        public static void UploadValid(GARRERIAMain GARRERIAMain, String path, String pr_key, String code, string report_name,string template_prints)
        {
            try
            {
                if (path != Application.ExecutablePath)
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        byte[] bd = new byte[fs.Length];
                        fs.Read(bd, 0, bd.Length);
                        String so_ct = fs.Name.Replace(GetDirectory(fs.Name, ""), "").Replace(".zip", "");

                        String extension = Path.GetExtension(so_ct).ToUpper();
                        String content_type = string.Empty;

                        //Set the contenttype based on File Extension
                        switch (extension)
                        {
                            case ".DOC":
                                {
                                    content_type = "application/vnd.ms-word";
                                    break;
                                }
                            case ".DOCX":
                                {
                                    content_type = "application/vnd.ms-word";
                                    break;
                                }
                            case ".XLS":
                                {
                                    content_type = "application/vnd.ms-excel";
                                    break;
                                }
                            case ".XLSX":
                                {
                                    content_type = "application/vnd.ms-excel";
                                    break;
                                }
                            case ".JPG":
                                {
                                    content_type = "image/jpg";
                                    break;
                                }
                            case ".PNG":
                                {
                                    content_type = "image/png";
                                    break;
                                }
                            case ".GIF":
                                {
                                    content_type = "image/gif";
                                    break;
                                }
                            case ".PDF":
                                {
                                    content_type = "application/pdf";
                                    break;
                                }
                            case ".XML":
                                {
                                    content_type = "application/xml";
                                    break;
                                }
                        }

                        if (content_type != String.Empty)
                        {
                            // Same one-row summary as in UploadConvert, except that PRINTS_ID here
                            // is MAX(PRINTS_ID) rather than MAX(TEMPLATE_SERIE).
                            string sql_stasus = "select PR_KEY_CTU,MAX(A.TRAN_ID) AS TRAN_ID,MAX(B.TRAN_NAME) AS TRAN_NAME, MAX(TRAN_NO) AS TRAN_NO, MAX(TRAN_DATE) AS TRAN_DATE," +
                                              "  MAX(A.PR_DETAIL_ID) AS PR_DETAIL_ID, MAX(A.PR_DETAIL_NAME) AS PR_DETAIL_NAME, MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER, MAX(A.CONTACT_PERSON) AS CONTACT_PERSON, MAX(PRINTS_ID) AS PRINTS_ID," +
                                              " MAX(VAT_TRAN_SERIE) AS VAT_TRAN_SERIE, MAX(VAT_TRAN_NO) AS VAT_TRAN_NO, MAX(VAT_TRAN_DATE) AS VAT_TRAN_DATE, SUM(AMOUNT) AS AMOUNT, MAX(A.COMMENTS) AS COMMENTS, MAX(C.EMAIL) AS EMAIL " +
                                              " FROM SALE_ALL_DRAFT_VIEW A LEFT JOIN SYS_TRAN B ON A.TRAN_ID = B.TRAN_ID LEFT JOIN DM_PR_DETAIL C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID " +
                                              " WHERE pr_key_ctu = @PR_KEY GROUP BY PR_KEY_CTU ";
                            DbCommand statusCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql_stasus);
                            GARRERIAMain.DbMain.AddInParameter(statusCommand, "@PR_KEY", DbType.String, pr_key);
                            DataTable dt_trans_status = GARRERIAMain.DbMain.LoadDataTable(statusCommand, "SALE");
                            if (dt_trans_status.Rows.Count > 0)
                            {
                                string sql = "DELETE FROM PDF_FILE_VALID WHERE PR_KEY = @PR_KEY;" +
                                             " INSERT INTO PDF_FILE_VALID(PR_KEY, VERIFICATION_CODE, FILE_NAME, CONTENT_TYPE, DATA,TRAN_ID,TRAN_NAME,TRAN_NO,TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,CONTACT_PERSON,PRINTS_ID,VAT_TRAN_SERIE,VAT_TRAN_NO,VAT_TRAN_DATE,AMOUNT,COMMENTS,EMAIL,REPORT_NAME,TEMPLATE_PRINTS) " +
                                             " VALUES(@PR_KEY, @VERIFICATION_CODE, @FILE_NAME, @CONTENT_TYPE, CONVERT(VARBINARY(MAX),@DATA),@TRAN_ID,@TRAN_NAME,@TRAN_NO,@TRAN_DATE,@PR_DETAIL_ID,@PR_DETAIL_NAME,@TAX_FILE_NUMBER,@CONTACT_PERSON,@PRINTS_ID,@VAT_TRAN_SERIE,@VAT_TRAN_NO,@VAT_TRAN_DATE,@AMOUNT,@COMMENTS,@EMAIL,@REPORT_NAME,@TEMPLATE_PRINTS)";

                                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.String, pr_key);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VERIFICATION_CODE", DbType.String, code);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@FILE_NAME", DbType.String, so_ct);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CONTENT_TYPE", DbType.String, "");
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATA", DbType.Binary, bd);

                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_ID", DbType.String, dt_trans_status.Rows[0]["TRAN_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_NAME", DbType.String, dt_trans_status.Rows[0]["TRAN_NAME"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_NO", DbType.String, dt_trans_status.Rows[0]["TRAN_NO"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_DATE", DbType.DateTime, Convert.ToDateTime(dt_trans_status.Rows[0]["TRAN_DATE"]));
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_DETAIL_ID", DbType.String, dt_trans_status.Rows[0]["PR_DETAIL_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_DETAIL_NAME", DbType.String, dt_trans_status.Rows[0]["PR_DETAIL_NAME"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TAX_FILE_NUMBER", DbType.String, dt_trans_status.Rows[0]["TAX_FILE_NUMBER"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CONTACT_PERSON", DbType.String, dt_trans_status.Rows[0]["CONTACT_PERSON"].ToString());
                                // Print id, VAT serie and VAT number come from the summary row;
                                // ToString turns NULL into empty text.
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PRINTS_ID", DbType.String, dt_trans_status.Rows[0]["PRINTS_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VAT_TRAN_SERIE", DbType.String, dt_trans_status.Rows[0]["VAT_TRAN_SERIE"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VAT_TRAN_NO", DbType.String, dt_trans_status.Rows[0]["VAT_TRAN_NO"].ToString());
                                // VAT_TRAN_DATE from the view must be non-NULL, or
                                // Convert.ToDateTime throws and nothing is stored.
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@VAT_TRAN_DATE", DbType.DateTime, Convert.ToDateTime(dt_trans_status.Rows[0]["VAT_TRAN_DATE"]));
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT", DbType.Currency, Convert.ToDecimal(dt_trans_status.Rows[0]["AMOUNT"]));
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@COMMENTS", DbType.String, dt_trans_status.Rows[0]["COMMENTS"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EMAIL", DbType.String, dt_trans_status.Rows[0]["EMAIL"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@REPORT_NAME", DbType.String, report_name);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TEMPLATE_PRINTS", DbType.String, template_prints);
                                GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                            }
                            else
                            {
                                // Reached when the view has no row for pr_key. The message matches
                                // the one for the executable-path case, so callers can't tell the
                                // two apart by text.
                                throw new Exception("Lỗi khi lưu xml!!");
                            }
                        }
                    }
                }
                else
                {
                    // Raised when path is the application's own executable.
                    throw new Exception("Lỗi khi lưu xml!!");
                }
            }
            catch (Exception ex)
            {
                // Every exception from the block, including the two raised above, is rethrown as a
                // plain Exception carrying only the message. Callers therefore see neither the
                // original exception type nor its stack trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the folder that contains CurDirectory, with a backslash and DesDirectory
        /// appended, if that combined path exists; otherwise it returns an empty string. The upload
        /// methods pass a file path and an empty DesDirectory, so they get the file's folder plus a
        /// trailing backslash. Example: C:\Temp\INV001.xml.zip gives C:\Temp\.
        /// </summary>
        public static string GetDirectory(string CurDirectory, string DesDirectory)
        {
            // Parent is worked out from the path text, so a file path works here as well as a
            // folder path. For a root path Parent is null, and the FullName access below would
            // then throw.
            DirectoryInfo fi = new DirectoryInfo(CurDirectory).Parent;
            if (Directory.Exists(fi.FullName + "\\" + DesDirectory) == true)
            {
                return (fi.FullName + "\\" + DesDirectory);
            }

            // An empty result would make the callers' Replace call throw ArgumentException, since
            // String.Replace rejects an empty search string.
            return (string.Empty);
        }

        /// <summary>
        /// Shows the stored file for pr_key from PDF_FILE. It writes the stored bytes into a new
        /// folder and, for the XMLTT78 type, rewrites the XML first. Depending on SIGNATURE_BY, it
        /// then renders HTML and PDF through invoice.xsl and opens FrmPrintPrints on them, or
        /// starts the PDF file through the shell. The folder is passed to DeleteDirectories
        /// afterwards.
        /// </summary>
        public static void Download(GARRERIAMain GARRERIAMain, string pr_key, string xmltype)
        {
            // FILE_NAME, CONTENT_TYPE and DATA come first so the reader can use ordinal positions
            // 0 and 2. The trailing * adds every column, which gives the data table REPORT_NAME,
            // PRINTS_ID and VAT_TRAN_SERIE.
            string sql = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.String, pr_key);

            // A second command with the same SQL and the same pr_key fills a DataTable for the
            // metadata that ReadFileXsl needs; the first command is used only for the reader
            // below.
            DbCommand loadCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(loadCommand, "@PR_KEY", DbType.String, pr_key);
            DataTable dt_report = GARRERIAMain.DbMain.LoadDataTable(loadCommand, "PDF_FILE");

            if (dt_report != null)
            {
                // The reader runs the query again for the same key; its rows, not the data table,
                // supply the bytes and file name.
                IDataReader dataReader = GARRERIAMain.DbMain.ExecuteReader(dbCommand);

                string tempPath = string.Empty;
                string file_name = string.Empty;
                string file_name_html = string.Empty;
                string file_name_pdf = string.Empty;

                // Each row gets its own GUID-named folder, but the variables are overwritten on
                // every pass. Everything after the loop therefore works on the last row's folder
                // and file name.
                while (dataReader.Read())
                {
                    // DATA is cast directly to byte[], so a NULL DATA column makes the cast throw
                    // before anything is written.
                    byte[] bytes = (byte[])dataReader[2];
                    file_name = dataReader[0].ToString();
                    // The rendered names swap the text xml for html and pdf: INV001.xml gives
                    // INV001.html and INV001.pdf. The swap is case-sensitive and replaces every
                    // occurrence, so INV001.XML is left unchanged.
                    file_name_html = dataReader[0].ToString().Replace("xml", "html");
                    file_name_pdf = dataReader[0].ToString().Replace("xml", "pdf");
                    // getForderTemp's result is joined to the GUID without a separator, so that
                    // value has to end in a path separator for the new folder to sit inside it.
                    tempPath = getForderTemp() + Guid.NewGuid();
                    
                    if (!Directory.Exists(tempPath))
                    {
                        Directory.CreateDirectory(tempPath);
                    }

                    // Writes the stored bytes under their stored name; an existing file with that
                    // name in the folder is overwritten.
                    File.WriteAllBytes(tempPath + "\\" + file_name, bytes);
                }

                // Only the XMLTT78 type has its saved XML edited in place before rendering; any
                // other type value leaves the file exactly as stored.
                if (xmltype == "XMLTT78")
                {
                    XmlDocument xml_document = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities that the
                    // file references.
                    xml_document.XmlResolver = null;
                    xml_document.Load(tempPath + "\\" + file_name);
                    // A processing instruction placed before the root points viewers at
                    // invoice.xsl by relative path, so the stylesheet is looked up beside the XML
                    // in the same folder.
                    XmlProcessingInstruction xmlStyle = xml_document.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                    xml_document.InsertBefore(xmlStyle, xml_document.DocumentElement);

                    // The root gets a default-namespace attribute before the document is saved
                    // back over the same file.
                    xml_document.DocumentElement.SetAttribute("xmlns", "http://einvoice.example/2018/invoicexml/v1");
                    // DLHDon gets an empty xmlns so it is written outside the root's default
                    // namespace. If the root has no DLHDon child, the indexer returns null and
                    // this call throws; that happens outside the try block, so the exception
                    // reaches the caller.
                    xml_document.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                    xml_document.Save(tempPath + "\\" + file_name);
                }


                // Any exception in this block is caught and ignored. Rendering or viewer errors
                // never reach the caller, and control continues to the cleanup below.
                try {
                    // SIGNATURE_BY selects the output: XML renders the stored XML, PDF opens the
                    // stored file, and any other value shows nothing.
                    if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                    {

                        // Metadata comes from the data table's first row, and tempPath is passed
                        // along; the next call reads invoice.xsl from that same folder.
                        ReadFileXsl(GARRERIAMain, dt_report.Rows[0]["REPORT_NAME"].ToString(), dt_report.Rows[0]["PRINTS_ID"].ToString(), dt_report.Rows[0]["VAT_TRAN_SERIE"].ToString(),tempPath);

                        // The HTML is produced first because the PDF step takes that HTML file as
                        // its input; both outputs land next to the source file.
                        TransformXMLToHTML(tempPath + "\\" + file_name, tempPath + "\\" + "invoice.xsl", tempPath + "\\" + file_name_html);
                        TransformHTMLToPDF(tempPath + "\\" + file_name_html, tempPath + "\\" + file_name_pdf);

                        // ShowDialog blocks until the form closes, so the generated HTML and PDF
                        // stay in place while the user views them.
                        new FrmPrintPrints(GARRERIAMain, tempPath + "\\" + file_name_html, tempPath + "\\" + file_name_pdf,pr_key).ShowDialog();
                    }
                    else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                    {
                        // No conversion runs in PDF mode, and file_name_pdf is used as is. For a
                        // stored name such as INV001.pdf, which contains no xml text, it equals
                        // the file just written.
                        System.Diagnostics.Process.Start(tempPath + "\\" + file_name_pdf);

                    }
                }
                catch(Exception) { 
                }

                
                // The folder is handed to DeleteDirectories whether or not the display step
                // succeeded, because the catch above keeps control here.
                DeleteDirectories(tempPath);

                dataReader.Close();
            }
        }

        /// <summary>
        /// Same flow as Download, but reading from PDF_FILE_CONVERT, the table UploadConvert fills,
        /// so a file uploaded there can be shown here.
        /// </summary>
        public static void DownloadConvert(GARRERIAMain GARRERIAMain, string pr_key, string xmltype)
        {
            string sql = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE_CONVERT WHERE PR_KEY = @PR_KEY";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.String, pr_key);

            DbCommand loadCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(loadCommand, "@PR_KEY", DbType.String, pr_key);
            // This table supplies REPORT_NAME, PRINTS_ID and VAT_TRAN_SERIE; UploadConvert fills
            // those columns from the caller's report name, print id and VAT serie.
            DataTable dt_report = GARRERIAMain.DbMain.LoadDataTable(loadCommand, "PDF_FILE_CONVERT");

            if (dt_report != null)
            {
                IDataReader dataReader = GARRERIAMain.DbMain.ExecuteReader(dbCommand);

                string tempPath = string.Empty;
                string file_name = string.Empty;
                string file_name_html = string.Empty;
                string file_name_pdf = string.Empty;

                while (dataReader.Read())
                {
                    byte[] bytes = (byte[])dataReader[2];
                    file_name = dataReader[0].ToString();
                    file_name_html = dataReader[0].ToString().Replace("xml", "html");
                    file_name_pdf = dataReader[0].ToString().Replace("xml", "pdf");
                    tempPath = getForderTemp() + Guid.NewGuid();
                    
                    if (!Directory.Exists(tempPath))
                    {
                        Directory.CreateDirectory(tempPath);
                    }

                    File.WriteAllBytes(tempPath + "\\" + file_name, bytes);
                }

                // The XMLTT78 rewrite is the same as in Download: it adds the stylesheet
                // instruction, sets the root's default namespace and resets DLHDon.
                if (xmltype == "XMLTT78")
                {
                    XmlDocument xml_document = new XmlDocument();
                    xml_document.XmlResolver = null;
                    xml_document.Load(tempPath + "\\" + file_name);
                    XmlProcessingInstruction xmlStyle = xml_document.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                    xml_document.InsertBefore(xmlStyle, xml_document.DocumentElement);

                    xml_document.DocumentElement.SetAttribute("xmlns", "http://einvoice.example/2018/invoicexml/v1");
                    xml_document.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                    xml_document.Save(tempPath + "\\" + file_name);
                }


                try
                {
                    if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                    {

                        ReadFileXsl(GARRERIAMain, dt_report.Rows[0]["REPORT_NAME"].ToString(), dt_report.Rows[0]["PRINTS_ID"].ToString(), dt_report.Rows[0]["VAT_TRAN_SERIE"].ToString(), tempPath);

                        TransformXMLToHTML(tempPath + "\\" + file_name, tempPath + "\\" + "invoice.xsl", tempPath + "\\" + file_name_html);
                        TransformHTMLToPDF(tempPath + "\\" + file_name_html, tempPath + "\\" + file_name_pdf);

                        new FrmPrintPrints(GARRERIAMain, tempPath + "\\" + file_name_html, tempPath + "\\" + file_name_pdf, pr_key).ShowDialog();
                    }
                    else if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "PDF")
                    {
                        System.Diagnostics.Process.Start(tempPath + "\\" + file_name_pdf);

                    }
                }
                catch (Exception)
                {
                }

                DeleteDirectories(tempPath);

                dataReader.Close();
            }
        }



        /// <summary>
        /// Writes the stored PDF_FILE bytes for pr_key to a new folder. When SIGNATURE_BY is XML,
        /// it also renders HTML and PDF beside them through invoice.xsl, without the XMLTT78
        /// rewrite and without showing anything. Nothing here is wrapped in a try, so errors from
        /// rendering or the system-variable lookup reach the caller. Returns the folder joined with
        /// the stored file name.
        /// </summary>
        public static string ReadFile(GARRERIAMain GARRERIAMain, String pr_key,string report_name)
        {
            string sql = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.String, pr_key);

            DbCommand loadCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(loadCommand, "@PR_KEY", DbType.String, pr_key);
            DataTable dt_report = GARRERIAMain.DbMain.LoadDataTable(loadCommand, "PDF_FILE"); 

            IDataReader dataReader = GARRERIAMain.DbMain.ExecuteReader(dbCommand);

            string tempPath = string.Empty;
            string file_name = string.Empty;
            string file_name_html = string.Empty;
            string file_name_pdf = string.Empty;

            if (dt_report != null)
            {

                while (dataReader.Read())
                {
                    byte[] bytes = (byte[])dataReader[2];
                    file_name = dataReader[0].ToString();
                    file_name_html = dataReader[0].ToString().Replace("xml", "html");
                    file_name_pdf = dataReader[0].ToString().Replace("xml", "pdf");
                    tempPath = getForderTemp() + Guid.NewGuid();
                   
                    if (!Directory.Exists(tempPath))
                    {
                        Directory.CreateDirectory(tempPath);
                    }

                    File.WriteAllBytes(tempPath + "\\" + file_name, bytes);
                }

                // Only XML mode does extra work here; PDF or any other value leaves just the
                // written file.
                if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                {
                    ReadFileXsl(GARRERIAMain, dt_report.Rows[0]["REPORT_NAME"].ToString(), dt_report.Rows[0]["PRINTS_ID"].ToString(), dt_report.Rows[0]["VAT_TRAN_SERIE"].ToString(),tempPath);

                    TransformXMLToHTML(tempPath + "\\" + file_name, tempPath + "\\" + "invoice.xsl", tempPath + "\\" + file_name_html);
                    TransformHTMLToPDF(tempPath + "\\" + file_name_html, tempPath + "\\" + file_name_pdf);
                }

                DeleteDirectories(tempPath);

                dataReader.Close();
            }

            // Built from the last row read. With no rows both parts are empty, and the result is a
            // single backslash.
            return tempPath + "\\" + file_name;
        }

        /// <summary>
        /// PDF_FILE_CONVERT counterpart of ReadFile, with the same steps and return value; it reads
        /// the table that UploadConvert writes.
        /// </summary>
        public static string ReadFileConvert(GARRERIAMain GARRERIAMain, String pr_key,string report_name)
        {
            string sql = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE_CONVERT WHERE PR_KEY = @PR_KEY";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.String, pr_key);

            DbCommand loadCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(loadCommand, "@PR_KEY", DbType.String, pr_key);
            DataTable dt_report = GARRERIAMain.DbMain.LoadDataTable(loadCommand, "PDF_FILE_CONVERT"); 

            IDataReader dataReader = GARRERIAMain.DbMain.ExecuteReader(dbCommand);

            string tempPath = string.Empty;
            string file_name = string.Empty;
            string file_name_html = string.Empty;
            string file_name_pdf = string.Empty;

            if (dt_report != null)
            {

                while (dataReader.Read())
                {
                    byte[] bytes = (byte[])dataReader[2];
                    file_name = dataReader[0].ToString();
                    file_name_html = dataReader[0].ToString().Replace("xml", "html");
                    file_name_pdf = dataReader[0].ToString().Replace("xml", "pdf");
                    tempPath = getForderTemp() + Guid.NewGuid();
                    
                    if (!Directory.Exists(tempPath))
                    {
                        Directory.CreateDirectory(tempPath);
                    }

                    File.WriteAllBytes(tempPath + "\\" + file_name, bytes);
                }

                if (GARRERIAMain.SystemVars.GetSystemVar("SIGNATURE_BY").ToString() == "XML")
                {
                    ReadFileXsl(GARRERIAMain, dt_report.Rows[0]["REPORT_NAME"].ToString(), dt_report.Rows[0]["PRINTS_ID"].ToString(), dt_report.Rows[0]["VAT_TRAN_SERIE"].ToString(), tempPath);

                    TransformXMLToHTML(tempPath + "\\" + file_name, tempPath + "\\" + "invoice.xsl", tempPath + "\\" + file_name_html);
                    TransformHTMLToPDF(tempPath + "\\" + file_name_html, tempPath + "\\" + file_name_pdf);
                }

                DeleteDirectories(tempPath);

                dataReader.Close();
            }

            return tempPath + "\\" + file_name;
        }
    }
}
