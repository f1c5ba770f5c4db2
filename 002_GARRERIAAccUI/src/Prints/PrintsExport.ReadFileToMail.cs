/*
 * Pulls an invoice XML file stored in the database, renders it to HTML and then to PDF in a
 * per-invoice temporary folder, and returns the file paths a mail or web step attaches. The five
 * methods share one sequence. They load the rows twice, once as a DataTable whose first row
 * supplies the folder-naming and template columns and once as a reader whose rows are iterated.
 * For each row they write the DATA bytes to disk, optionally inject an xml-stylesheet instruction,
 * and call ReadFileXsl, TransformXMLToHTML and TransformHTMLToPDF in that order. They then re-read
 * the stored bytes over the XML file and either zip the folder or join paths with ";". The
 * variants differ in source table, lookup key, the XMLTT78 rule and the return shape.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Returns the zip path from CompressFile when the EMAIL_BY_API system variable is true,
        /// otherwise "folder\file.xml;folder\file.pdf". Rows are looked up in PDF_FILE by PR_KEY.
        /// The XMLTT78 stylesheet step runs only when the DM_PRINTS row for the invoice's PRINTS_ID
        /// says so. The report_name argument is not read here.
        /// </summary>
        public static string ReadFileToMail(GARRERIAMain GARRERIAMain, string pr_key, string report_name)
        {
            object[] _value = new object[2];
            string strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";
            DbCommand InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
            DbCommand LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

            // The DataTable is only used for named columns of Rows[0], such as TAX_FILE_NUMBER and
            // PRINTS_ID, while the reader drives the loop; both come from the same query and
            // parameter.
            DataTable _dataTable = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);

            string _FileNameUrl = string.Empty;
            string _PdfFileName = string.Empty;
            string _HtmlFileName = string.Empty;
            string _ZipFileName = string.Empty;
            string _PdfFileName1 = string.Empty;
            string _FileNameUrl1 = string.Empty;
            // With no rows the loop body never runs and the method returns the empty string it
            // started with.
            if (_dataTable != null)
            {
                while (reader.Read())
                {
                    // Column 2 is DATA in the SELECT list; a NULL value arrives as DBNull and this
                    // cast then throws InvalidCastException.
                    byte[] _data = (byte[])reader[2];
                    _PdfFileName = reader[0].ToString();
                    // Replace swaps every case-sensitive "xml" in the stored FILE_NAME, so
                    // "inv_001.xml" yields "inv_001.html", "inv_001.zip" and "inv_001.pdf"; the
                    // XML itself keeps the original name in _PdfFileName.
                    _HtmlFileName = reader[0].ToString().Replace("xml", "html");
                    _ZipFileName = reader[0].ToString().Replace("xml", "zip");
                    _PdfFileName1 = reader[0].ToString().Replace("xml", "pdf");
                    // Builds the folder from the temp root plus tax number (without "/" and "*"),
                    // series and number (without "/"), and an unpadded hour, minute and
                    // millisecond taken from three separate server-time calls. For example,
                    // TAX_FILE_NUMBER "0101/23*", series "AA/22E", number "0000123" at 9:05 and 42
                    // ms give "010123_AA22E_0000123_9542".
                    _FileNameUrl = getForderTemp() + _dataTable.Rows[0]["TAX_FILE_NUMBER"].ToString().Replace("/", "").Replace("*", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Hour.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Minute.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Millisecond.ToString();
                    if (!Directory.Exists(_FileNameUrl))
                    {
                        Directory.CreateDirectory(_FileNameUrl);
                    }
                    // Files already present in the folder are deleted unless FileLocked reports
                    // them in use; locked ones stay and may sit beside the new output.
                    string[] files = System.IO.Directory.GetFiles(_FileNameUrl);
                    foreach (string file in files)
                    {
                        if (file != files + "\\" + _PdfFileName)
                        {
                            if (!FileLocked(file))
                                File.Delete(file);
                        }
                    }
                    // Writes the raw stored XML first, because the stylesheet edit, the XSL step
                    // and the transform all read it from this path.
                    File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                    // A missing DM_PRINTS row leaves _xmltype1 empty, which skips the stylesheet
                    // step rather than failing.
                    DataRow _xmltype = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "XML_TYPE", "PRINTS_ID", _dataTable.Rows[0]["PRINTS_ID"].ToString());
                    string _xmltype1 = string.Empty;
                    if (_xmltype != null)
                    {
                        _xmltype1 = _xmltype["XML_TYPE"].ToString();
                    }
                    if (_xmltype1 == "XMLTT78")
                    {
                        // Reloads the written file so the xml-stylesheet instruction can be placed
                        // before the root element and the file saved over itself with the same
                        // name.
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.Load(_FileNameUrl + "\\" + _PdfFileName);
                        XmlProcessingInstruction piDeclaration = xmlDocument.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                        xmlDocument.InsertBefore(piDeclaration, xmlDocument.DocumentElement);
                        // Writes a default xmlns on the root and an empty xmlns on its first
                        // DLHDon child. DocumentElement["DLHDon"] returns null when the root has
                        // no such child, so the SetAttribute call then throws
                        // NullReferenceException.
                        xmlDocument.DocumentElement.SetAttribute("xmlns", "http://invoice.example/2018/invoicexml/v1");
                        xmlDocument.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                        xmlDocument.Save(_FileNameUrl + "\\" + _PdfFileName);
                    }
                    // ReadFileXsl receives the folder and must run before the transform, which
                    // reads the stylesheet from folder\invoice.xsl.
                    ReadFileXsl(GARRERIAMain, _dataTable.Rows[0]["REPORT_NAME"].ToString(), _dataTable.Rows[0]["PRINTS_ID"].ToString(), _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), _FileNameUrl);
                    // The HTML output is the input of the PDF step, so these two calls keep this
                    // order; both outputs land in the same folder as the XML.
                    TransformXMLToHTML(_FileNameUrl + "\\" + _PdfFileName, _FileNameUrl + "\\invoice.xsl", _FileNameUrl + "\\" + _HtmlFileName);
                    TransformHTMLToPDF(_FileNameUrl + "\\" + _HtmlFileName, _FileNameUrl + "\\" + _PdfFileName1);
                    strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";
                    InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
                    LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

                    // Runs the same PR_KEY query again; the bytes read below replace the XML file,
                    // so any stylesheet edit made above is not kept in the returned XML.
                    DataTable _dataTable1 = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
                    reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);
                    if (_dataTable1 != null)
                    {
                        // Forcing a collection and waiting for finalizers lets objects that still
                        // hold the XML file open release it before the delete.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        // The file is deleted and then written back for each reader row with the
                        // same name, so the last row's DATA is what remains.
                        File.Delete(_FileNameUrl + "\\" + _PdfFileName);
                        while (reader.Read())
                        {
                            _data = (byte[])reader[2];
                            File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                        }
                    }
                    // The cast throws if the system variable is not a bool. When true,
                    // CompressFile is given the folder and the zip name derived from FILE_NAME;
                    // when false, the XML and PDF paths are joined with ";".
                    if (((bool)GARRERIAMain.SystemVars.GetSystemVar("EMAIL_BY_API")) == true)
                        _FileNameUrl1 = CompressFile(_FileNameUrl, _ZipFileName);
                    else
                        _FileNameUrl1 = _FileNameUrl + "\\" + _PdfFileName + ";" + _FileNameUrl + "\\" + _PdfFileName1;
                }
                reader.Close();
            }
            // With several reader rows only the last row's result is returned.
            return _FileNameUrl1;
        }

        /// <summary>
        /// Same flow as ReadFileToMail, except that the stylesheet instruction and namespace
        /// attributes are always applied and DM_PRINTS is never consulted. The XML must therefore
        /// have a DLHDon child under its root.
        /// </summary>
        public static string ReadFileToMailTT78(GARRERIAMain GARRERIAMain, string pr_key, string report_name)
        {
            object[] _value = new object[2];
            string strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";
            DbCommand InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
            DbCommand LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

            DataTable _dataTable = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);

            string _FileNameUrl = string.Empty;
            string _PdfFileName = string.Empty;
            string _HtmlFileName = string.Empty;
            string _ZipFileName = string.Empty;
            string _PdfFileName1 = string.Empty;
            string _FileNameUrl1 = string.Empty;
            if (_dataTable != null)
            {
                while (reader.Read())
                {
                    // A NULL DATA column throws here as in the other variants.
                    byte[] _data = (byte[])reader[2];
                    _PdfFileName = reader[0].ToString();
                    _HtmlFileName = reader[0].ToString().Replace("xml", "html");
                    _ZipFileName = reader[0].ToString().Replace("xml", "zip");
                    _PdfFileName1 = reader[0].ToString().Replace("xml", "pdf");
                    // Same folder naming as ReadFileToMail: tax number, series and number with "/"
                    // removed, plus the unpadded time digits.
                    _FileNameUrl = getForderTemp() + _dataTable.Rows[0]["TAX_FILE_NUMBER"].ToString().Replace("/", "").Replace("*", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Hour.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Minute.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Millisecond.ToString();
                    if (!Directory.Exists(_FileNameUrl))
                    {
                        Directory.CreateDirectory(_FileNameUrl);
                    }
                    // Unlocked files in the folder are removed before the new XML is written.
                    string[] files = System.IO.Directory.GetFiles(_FileNameUrl);
                    foreach (string file in files)
                    {
                        if (file != files + "\\" + _PdfFileName)
                        {
                            if (!FileLocked(file))
                                File.Delete(file);
                        }
                    }
                    File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                    // No XML_TYPE check here; every row gets the xml-stylesheet instruction before
                    // its root.
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(_FileNameUrl + "\\" + _PdfFileName);
                    XmlProcessingInstruction piDeclaration = xmlDocument.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                    xmlDocument.InsertBefore(piDeclaration, xmlDocument.DocumentElement);
                    xmlDocument.DocumentElement.SetAttribute("xmlns", "http://invoice.example/2018/invoicexml/v1");
                    xmlDocument.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                    xmlDocument.Save(_FileNameUrl + "\\" + _PdfFileName);
                    // invoice.xsl must exist in the folder before TransformXMLToHTML reads it.
                    ReadFileXsl(GARRERIAMain, _dataTable.Rows[0]["REPORT_NAME"].ToString(), _dataTable.Rows[0]["PRINTS_ID"].ToString(), _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), _FileNameUrl);
                    TransformXMLToHTML(_FileNameUrl + "\\" + _PdfFileName, _FileNameUrl + "\\invoice.xsl", _FileNameUrl + "\\" + _HtmlFileName);
                    TransformHTMLToPDF(_FileNameUrl + "\\" + _HtmlFileName, _FileNameUrl + "\\" + _PdfFileName1);
                    strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";
                    InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
                    LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

                    // The second read uses PDF_FILE with the same PR_KEY, so the file is restored
                    // to the stored bytes.
                    DataTable _dataTable1 = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
                    reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);
                    if (_dataTable1 != null)
                    {
                        // Releases any lingering handles on the XML so the following delete can
                        // succeed.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        File.Delete(_FileNameUrl + "\\" + _PdfFileName);
                        while (reader.Read())
                        {
                            _data = (byte[])reader[2];
                            File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                        }
                    }
                    // Returns either the zip path or the ";"-joined XML and PDF paths for the last
                    // row processed.
                    if (((bool)GARRERIAMain.SystemVars.GetSystemVar("EMAIL_BY_API")) == true)
                        _FileNameUrl1 = CompressFile(_FileNameUrl, _ZipFileName);
                    else
                        _FileNameUrl1 = _FileNameUrl + "\\" + _PdfFileName + ";" + _FileNameUrl + "\\" + _PdfFileName1;
                }
                reader.Close();
            }
            return _FileNameUrl1;
        }

        /// <summary>
        /// First reads from PDF_FILE_CONVERT, and the caller's xmltype chooses the stylesheet step
        /// instead of a DM_PRINTS lookup. The second read, however, comes from PDF_FILE with the
        /// same PR_KEY, so the XML left in the folder holds PDF_FILE bytes whenever such rows
        /// exist.
        /// </summary>
        public static string ReadFileConvertToMail(GARRERIAMain GARRERIAMain, string pr_key, string report_name, string xmltype)
        {
            object[] _value = new object[2];
            string strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE_CONVERT WHERE PR_KEY = @PR_KEY";
            DbCommand InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
            DbCommand LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

            // The table name passed here only labels the DataTable; the columns used from Rows[0]
            // must exist in PDF_FILE_CONVERT.
            DataTable _dataTable = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE_CONVERT");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);

            string _FileNameUrl = string.Empty;
            string _PdfFileName = string.Empty;
            string _HtmlFileName = string.Empty;
            string _ZipFileName = string.Empty;
            string _PdfFileName1 = string.Empty;
            string _FileNameUrl1 = string.Empty;
            if (_dataTable != null)
            {
                while (reader.Read())
                {
                    byte[] _data = (byte[])reader[2];
                    _PdfFileName = reader[0].ToString();
                    _HtmlFileName = reader[0].ToString().Replace("xml", "html");
                    _ZipFileName = reader[0].ToString().Replace("xml", "zip");
                    _PdfFileName1 = reader[0].ToString().Replace("xml", "pdf");
                    // Folder naming matches ReadFileToMail, so a PR_KEY present in both tables
                    // maps to equally shaped folder names.
                    _FileNameUrl = getForderTemp() + _dataTable.Rows[0]["TAX_FILE_NUMBER"].ToString().Replace("/", "").Replace("*", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Hour.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Minute.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Millisecond.ToString();
                    if (!Directory.Exists(_FileNameUrl))
                    {
                        Directory.CreateDirectory(_FileNameUrl);
                    }
                    string[] files = System.IO.Directory.GetFiles(_FileNameUrl);
                    foreach (string file in files)
                    {
                        if (file != files + "\\" + _PdfFileName)
                        {
                            if (!FileLocked(file))
                                File.Delete(file);
                        }
                    }
                    File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                    // Compared by exact, case-sensitive match; any other value, including null,
                    // skips the stylesheet edit.
                    if (xmltype == "XMLTT78")
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.Load(_FileNameUrl + "\\" + _PdfFileName);
                        XmlProcessingInstruction piDeclaration = xmlDocument.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                        xmlDocument.InsertBefore(piDeclaration, xmlDocument.DocumentElement);
                        xmlDocument.DocumentElement.SetAttribute("xmlns", "http://invoice.example/2018/invoicexml/v1");
                        xmlDocument.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                        xmlDocument.Save(_FileNameUrl + "\\" + _PdfFileName);
                    }
                    // The stylesheet is fetched into the folder before the transform that reads
                    // invoice.xsl.
                    ReadFileXsl(GARRERIAMain, _dataTable.Rows[0]["REPORT_NAME"].ToString(), _dataTable.Rows[0]["PRINTS_ID"].ToString(), _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), _FileNameUrl);
                    TransformXMLToHTML(_FileNameUrl + "\\" + _PdfFileName, _FileNameUrl + "\\invoice.xsl", _FileNameUrl + "\\" + _HtmlFileName);
                    TransformHTMLToPDF(_FileNameUrl + "\\" + _HtmlFileName, _FileNameUrl + "\\" + _PdfFileName1);
                    // The query text is reassigned to PDF_FILE here, unlike the opening
                    // PDF_FILE_CONVERT query.
                    strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";
                    InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
                    LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

                    DataTable _dataTable1 = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
                    reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);
                    // There is no File.Delete in this variant; WriteAllBytes overwrites the
                    // existing XML, and if PDF_FILE has no row for the key, the converted XML
                    // stays in place.
                    if (_dataTable1 != null)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        while (reader.Read())
                        {
                            _data = (byte[])reader[2];
                            File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                        }
                    }
                    // Same return choice as the other mail variants, driven by EMAIL_BY_API.
                    if (((bool)GARRERIAMain.SystemVars.GetSystemVar("EMAIL_BY_API")) == true)
                        _FileNameUrl1 = CompressFile(_FileNameUrl, _ZipFileName);
                    else
                        _FileNameUrl1 = _FileNameUrl + "\\" + _PdfFileName + ";" + _FileNameUrl + "\\" + _PdfFileName1;
                }
                reader.Close();
            }
            return _FileNameUrl1;
        }
        /// <summary>
        /// Renders from PDF_FILE without any stylesheet edit, then overwrites the XML with the DATA
        /// found in PDF_FILE_VALID for the same PR_KEY. The returned XML is therefore the validated
        /// copy when one exists, otherwise the PDF_FILE bytes.
        /// </summary>
        public static string ReadFileValidToMail(GARRERIAMain GARRERIAMain, string pr_key, string report_name)
        {
            object[] _value = new object[2];
            string strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";
            DbCommand InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
            DbCommand LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

            // Rows[0] of this PDF_FILE table supplies the folder, template and series values even
            // though the final bytes come from PDF_FILE_VALID.
            DataTable _dataTable = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);

            string _FileNameUrl = string.Empty;
            string _PdfFileName = string.Empty;
            string _HtmlFileName = string.Empty;
            string _ZipFileName = string.Empty;
            string _PdfFileName1 = string.Empty;
            string _FileNameUrl1 = string.Empty;
            if (_dataTable != null)
            {
                while (reader.Read())
                {
                    byte[] _data = (byte[])reader[2];
                    _PdfFileName = reader[0].ToString();
                    _HtmlFileName = reader[0].ToString().Replace("xml", "html");
                    _ZipFileName = reader[0].ToString().Replace("xml", "zip");
                    _PdfFileName1 = reader[0].ToString().Replace("xml", "pdf");
                    // Same folder naming rule as the other PR_KEY variants.
                    _FileNameUrl = getForderTemp() + _dataTable.Rows[0]["TAX_FILE_NUMBER"].ToString().Replace("/", "").Replace("*", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Hour.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Minute.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Millisecond.ToString();
                    if (!Directory.Exists(_FileNameUrl))
                    {
                        Directory.CreateDirectory(_FileNameUrl);
                    }
                    string[] files = System.IO.Directory.GetFiles(_FileNameUrl);
                    foreach (string file in files)
                    {
                        if (file != files + "\\" + _PdfFileName)
                        {
                            if (!FileLocked(file))
                                File.Delete(file);
                        }
                    }
                    // No XMLTT78 handling in this variant; the stored XML is transformed exactly
                    // as read.
                    File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                    ReadFileXsl(GARRERIAMain, _dataTable.Rows[0]["REPORT_NAME"].ToString(), _dataTable.Rows[0]["PRINTS_ID"].ToString(), _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), _FileNameUrl);
                    TransformXMLToHTML(_FileNameUrl + "\\" + _PdfFileName, _FileNameUrl + "\\invoice.xsl", _FileNameUrl + "\\" + _HtmlFileName);
                    TransformHTMLToPDF(_FileNameUrl + "\\" + _HtmlFileName, _FileNameUrl + "\\" + _PdfFileName1);
                    // Switches the follow-up query to PDF_FILE_VALID.
                    strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE_VALID WHERE PR_KEY = @PR_KEY";
                    InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@PR_KEY", DbType.String, pr_key);
                    LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@PR_KEY", DbType.String, pr_key);

                    DataTable _dataTable1 = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE_VALID");
                    reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);
                    // Each PDF_FILE_VALID row overwrites the XML in turn, so the last one wins;
                    // with no rows the PDF_FILE bytes remain.
                    if (_dataTable1 != null)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        while (reader.Read())
                        {
                            _data = (byte[])reader[2];
                            File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                        }
                    }
                    // Returns the zip path or the ";"-joined XML and PDF paths.
                    if (((bool)GARRERIAMain.SystemVars.GetSystemVar("EMAIL_BY_API")) == true)
                        _FileNameUrl1 = CompressFile(_FileNameUrl, _ZipFileName);
                    else
                        _FileNameUrl1 = _FileNameUrl + "\\" + _PdfFileName + ";" + _FileNameUrl + "\\" + _PdfFileName1;
                }
                reader.Close();
            }
            return _FileNameUrl1;
        }
        /// <summary>
        /// Looks the invoice up in PDF_FILE by verification_code instead of PR_KEY. It always zips
        /// the folder and returns a path relative to the temp root rather than an absolute path.
        /// With no matching rows it returns just "\", since both name parts stay empty.
        /// </summary>
        public static string ReadFileForWeb(GARRERIAMain GARRERIAMain, string verification_code, string report_name)
        {                       
            string strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE verification_code = @verification_code";
            DbCommand InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@verification_code", DbType.String, verification_code);
            DbCommand LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
            GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@verification_code", DbType.String, verification_code);
            // Both the DataTable and the reader use the verification_code parameter; Rows[0]
            // supplies TEMPLATE_PRINTS, series, number, PRINTS_ID and REPORT_NAME.
            DataTable _dataTable = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
            IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);

            string _FileNameUrl = string.Empty;
            string _FileNameUrl1 = string.Empty;
            string _PdfFileName = string.Empty;
            string _HtmlFileName = string.Empty;
            string _ZipFileName = string.Empty;
            string _PdfFileName1 = string.Empty;
            if (_dataTable != null)
            {
                while (reader.Read())
                {
                    byte[] _data = (byte[])reader[2];                    
                    _PdfFileName = reader[0].ToString();
                    _HtmlFileName = reader[0].ToString().Replace("xml", "html");
                    _ZipFileName = reader[0].ToString().Replace("xml", "zip");
                    _PdfFileName1 = reader[0].ToString().Replace("xml", "pdf");
                    // The folder is named from TEMPLATE_PRINTS instead of the tax number, and only
                    // "/" is stripped, not "*".
                    // This is the name without the temp-folder prefix, for the caller to
                    // resolve. The folder path below is built from it, so both names match.
                    _FileNameUrl1 = _dataTable.Rows[0]["TEMPLATE_PRINTS"].ToString().Replace("/", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "") + "_" + _dataTable.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Hour.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Minute.ToString() + Functions.GetDateTimeServer(GARRERIAMain).Millisecond.ToString();
                    // The full folder path is the temp root plus the relative name kept in
                    // _FileNameUrl1, so the value returned at the end can be resolved against the
                    // same root.
                    _FileNameUrl = getForderTemp() + _FileNameUrl1;
                    if (!Directory.Exists(_FileNameUrl))
                    {
                        Directory.CreateDirectory(_FileNameUrl);
                    }
                    // Unlocked files already in the folder are deleted before writing.
                    string[] files = System.IO.Directory.GetFiles(_FileNameUrl);
                    foreach (string file in files)
                    {
                        if (file != files + "\\" + _PdfFileName)
                        {
                            if (!FileLocked(file))
                                File.Delete(file);
                        }
                    }
                    File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                    // Applies the same XML_TYPE rule as ReadFileToMail; a missing DM_PRINTS row
                    // skips the stylesheet step.
                    DataRow _xmltype = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "XML_TYPE", "PRINTS_ID", _dataTable.Rows[0]["PRINTS_ID"].ToString());
                    string _xmltype1 = string.Empty;
                    if (_xmltype != null)
                    {
                        _xmltype1 = _xmltype["XML_TYPE"].ToString();
                    }
                    if (_xmltype1 == "XMLTT78")
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.Load(_FileNameUrl + "\\" + _PdfFileName);
                        XmlProcessingInstruction piDeclaration = xmlDocument.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                        xmlDocument.InsertBefore(piDeclaration, xmlDocument.DocumentElement);
                        xmlDocument.DocumentElement.SetAttribute("xmlns", "http://invoice.example/2018/invoicexml/v1");
                        xmlDocument.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                        xmlDocument.Save(_FileNameUrl + "\\" + _PdfFileName);
                    }
                    // ReadFileXsl prepares the stylesheet for the folder before the XML to HTML to
                    // PDF chain runs.
                    ReadFileXsl(GARRERIAMain, _dataTable.Rows[0]["REPORT_NAME"].ToString(), _dataTable.Rows[0]["PRINTS_ID"].ToString(), _dataTable.Rows[0]["VAT_TRAN_SERIE"].ToString(), _FileNameUrl);
                    TransformXMLToHTML(_FileNameUrl + "\\" + _PdfFileName, _FileNameUrl + "\\invoice.xsl", _FileNameUrl + "\\" + _HtmlFileName);
                    TransformHTMLToPDF(_FileNameUrl + "\\" + _HtmlFileName, _FileNameUrl + "\\" + _PdfFileName1);
                    strPDFCommand = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE verification_code = @verification_code";
                    InsPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(InsPDFCommand, "@verification_code", DbType.String, verification_code);
                    LoadPDFCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strPDFCommand);
                    GARRERIAMain.DbMain.AddInParameter(LoadPDFCommand, "@verification_code", DbType.String, verification_code);

                    // Re-reads by verification_code and overwrites the XML with the stored bytes,
                    // without deleting it first.
                    DataTable _dataTable1 = GARRERIAMain.DbMain.LoadDataTable(LoadPDFCommand, "PDF_FILE");
                    reader = GARRERIAMain.DbMain.ExecuteReader(InsPDFCommand);
                    if (_dataTable1 != null)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        while (reader.Read())
                        {
                            _data = (byte[])reader[2];
                            File.WriteAllBytes(_FileNameUrl + "\\" + _PdfFileName, _data);
                        }
                    }
                    // The zip is always created, but its returned path is discarded; callers get
                    // the PDF path below.
                    CompressFile(_FileNameUrl, _ZipFileName);
                }
                reader.Close();
            }
            // For example, "T01_AA22E_0000123_9542" with FILE_NAME "inv_001.xml" returns
            // "T01_AA22E_0000123_9542\inv_001.pdf", taken from the last row read.
            return _FileNameUrl1 + "\\" + _PdfFileName1;
        }
    }
}
