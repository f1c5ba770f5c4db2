/*
 * Rewrites saved e-invoice XML files to flag them as deleted or cancelled, builds invoice XML from
 * serializable objects, and turns that XML into HTML, PDF and zip attachments for mailing.
 * ExportXmlDelete and its siblings load an existing file, edit values at fixed child positions or
 * append TTin entries, and save the result to a separate output path. SentMailDraft drives the
 * mailing path: it makes a GUID folder under getForderTemp, writes the XML, pulls the stylesheet
 * and image blobs through ReadFileXsl, renders HTML with TransformXMLToHTML, then either zips the
 * folder with CompressFile or hands both file paths to SendMailAPI. DeleteDirectories and
 * DeleteFile clear that temp area. The remaining helpers sum DataTable columns, group digits with
 * configurable separators, and query print status.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using ICSharpCode.SharpZipLib.Zip;
using NReco.PdfGenerator;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Marks an invoice XML as deleted (tran_type equal to PrintsDeleteType.DELETE) or as
        /// cancelled (any other value in the positional branches) and saves the result to
        /// OutputFile. Three layouts are recognised: a DLHDon block, an InvoiceData block, and an
        /// inv:invoiceData block. The first two are edited by fixed child index, so the input must
        /// follow the exact element order those indexes assume. vat_tran_no, prints_id and
        /// vat_tran_serie take no part in the edit.
        /// </summary>
        public static void ExportXmlDelete(GARRERIAMain GARRERIAMain, string vat_tran_no, string prints_id, string vat_tran_serie, string InputFile, string OutputFile, string tran_type, string xmltype)
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the input are not fetched
            // while loading.
            xmldoc.XmlResolver = null;
            xmldoc.Load(InputFile);
            if (xmltype == "XMLTT78")
            {
                // The string indexer returns the first child element with this qualified name, or
                // null, which is what drives the fallback chain below.
                XmlNode node = xmldoc.DocumentElement["DLHDon"];

                if (node == null)
                {
                    node = xmldoc.DocumentElement["InvoiceData"];
                    if (node == null)
                    {
                        // Reached only when neither DLHDon nor InvoiceData exists; if
                        // inv:invoiceData is also missing, node stays null and the ChildNodes
                        // access below throws.
                        node = xmldoc.DocumentElement["inv:invoiceData"];
                        if (tran_type == PrintsDeleteType.DELETE)
                        {
                            // Positions count every loaded child node, so a comment or a reordered
                            // element shifts which field index 13 hits.
                            node.ChildNodes[13].InnerText = "1";
                        }
                        else
                        {
                            node.ChildNodes[13].InnerText = "4";
                        }
                    }
                    else
                    {
                        if (tran_type == PrintsDeleteType.DELETE)
                        {
                            node.ChildNodes[26].InnerText = "true";
                        }
                        else
                        {
                            // For cancellation the flag sits one position after the delete flag,
                            // and child 12 of child 14 receives the current user's name.
                            node.ChildNodes[27].InnerText = "true";
                            node.ChildNodes[14].ChildNodes[12].InnerText = GARRERIAMain.UserInfo.UserName;
                        }
                    }
                }
                else
                {
                    // The version text is read from the first grandchild of DLHDon before any
                    // check, so a DLHDon without nested children throws here.
                    String tdiep_dulieu = node.ChildNodes[0].ChildNodes[0].InnerText;

                    // Only versions "2.0.0" or those matching one of three system variables get a
                    // TTin entry appended; any other version leaves the document unchanged and it
                    // is saved as loaded.
                    if (node != null && (tdiep_dulieu == "2.0.0" || tdiep_dulieu == (GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT")).ToString().Trim()
                        || tdiep_dulieu == (GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDBH")).ToString().Trim() || tdiep_dulieu == (GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_PXK")).ToString().Trim()))
                    {
                        // TTKhac is taken as DLHDon's third child by position, not by name.
                        XmlNode TTKhac = xmldoc.DocumentElement["DLHDon"].ChildNodes[2];
                        // This absolute path requires the root to be HDon. The count is used as
                        // the index of the TTin about to be appended, so it assumes TTKhac holds
                        // only TTin children: with two existing entries, the new TTin lands at
                        // index 2.
                        var ttinCount = xmldoc.SelectNodes("/HDon/DLHDon/TTKhac/TTin").Count;

                        // Unlike the count above, this scan covers every TTin in the whole
                        // document, not just those under TTKhac.
                        XmlNodeList NodeTTin = xmldoc.GetElementsByTagName("TTin");

                        string TTin1 = string.Empty;
                        foreach (XmlNode ttinNode in NodeTTin)
                        {
                            // A TTin with no TTruong child makes this indexer return null and
                            // throws.
                            if (ttinNode["TTruong"].InnerText == "HDXoa")
                            {
                                TTin1 = ttinNode["TTruong"].InnerText;
                            }
                        }

                        // Skipping when an HDXoa entry already exists means a second delete run on
                        // the same file adds no duplicate entry.
                        if (tran_type == PrintsDeleteType.DELETE && TTin1 != "HDXoa")
                        {
                            XmlNode newNode = xmldoc.CreateNode(XmlNodeType.Element, "TTin", null);
                            // The empty TTin is attached first, then filled through its index in
                            // TTKhac.ChildNodes.
                            TTKhac.AppendChild(newNode);

                            newNode = xmldoc.CreateNode(XmlNodeType.Element, "TTruong", null);
                            newNode.InnerText = "HDXoa";
                            // The new TTin carries TTruong, KDLieu and DLieu children in that
                            // order, holding the field name, the literal type "string" and the
                            // literal value "true".
                            TTKhac.ChildNodes[ttinCount].AppendChild(newNode);

                            newNode = xmldoc.CreateNode(XmlNodeType.Element, "KDLieu", null);
                            newNode.InnerText = "string";
                            TTKhac.ChildNodes[ttinCount].AppendChild(newNode);

                            newNode = xmldoc.CreateNode(XmlNodeType.Element, "DLieu", null);
                            newNode.InnerText = "true";
                            TTKhac.ChildNodes[ttinCount].AppendChild(newNode);
                        }
                        else if (tran_type == PrintsDeleteType.CANCEL && TTin1 != "HDHuy")
                        {
                            XmlNode newNode = xmldoc.CreateNode(XmlNodeType.Element, "TTin", null);
                            TTKhac.AppendChild(newNode);

                            newNode = xmldoc.CreateNode(XmlNodeType.Element, "TTruong", null);
                            newNode.InnerText = "HDHuy";
                            TTKhac.ChildNodes[ttinCount].AppendChild(newNode);

                            newNode = xmldoc.CreateNode(XmlNodeType.Element, "KDLieu", null);
                            newNode.InnerText = "string";
                            TTKhac.ChildNodes[ttinCount].AppendChild(newNode);

                            newNode = xmldoc.CreateNode(XmlNodeType.Element, "DLieu", null);
                            newNode.InnerText = "true";
                            TTKhac.ChildNodes[ttinCount].AppendChild(newNode);
                        }
                    }
                }
            }
            else
            {
                // The direct cast requires the IS_NEW_XML system variable to hold a boxed bool;
                // any other type throws.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML"))
                {
                    XmlNode node = xmldoc.DocumentElement["InvoiceData"];
                    if (tran_type == PrintsDeleteType.DELETE)
                    {
                        node.ChildNodes[26].InnerText = "true";
                    }
                    else
                    {
                        node.ChildNodes[27].InnerText = "true";
                        node.ChildNodes[14].ChildNodes[12].InnerText = GARRERIAMain.UserInfo.UserName;
                    }
                }
                else
                {
                    // With IS_NEW_XML on, the prefixed layout is preferred and InvoiceData is the
                    // fallback, which is the reverse of the search order in the XMLTT78 branch.
                    XmlNode node = xmldoc.DocumentElement["inv:invoiceData"];
                    if (node == null)
                    {
                        node = xmldoc.DocumentElement["InvoiceData"];
                        if (tran_type == PrintsDeleteType.DELETE)
                        {
                            node.ChildNodes[26].InnerText = "true";
                        }
                        else
                        {
                            node.ChildNodes[27].InnerText = "true";
                            node.ChildNodes[14].ChildNodes[12].InnerText = GARRERIAMain.UserInfo.UserName;
                        }
                    }
                    else
                    {
                        if (tran_type == PrintsDeleteType.DELETE)
                        {
                            node.ChildNodes[13].InnerText = "1";
                        }
                        else
                        {
                            node.ChildNodes[13].InnerText = "4";
                        }
                    }


                }
            }

            // Load has already closed InputFile, so OutputFile may name the same file and
            // overwrite it.
            xmldoc.Save(OutputFile);
        }

        /// <summary>
        /// Sets the delete flag at InvoiceData child 26 and writes vat_tran_no into child 4, using
        /// the same positional layout as ExportXmlDelete; prints_id and vat_tran_serie play no
        /// part.
        /// </summary>
        public static void ExportXmlDeleteConvert(GARRERIAMain GARRERIAMain, string vat_tran_no, string prints_id, string vat_tran_serie, string InputFile, string OutputFile)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(InputFile);

            XmlElement node = xmldoc.DocumentElement["InvoiceData"];

            node.ChildNodes[26].InnerText = "true";

            node.ChildNodes[4].InnerText = vat_tran_no;

            xmldoc.Save(OutputFile);
        }

        /// <summary>
        /// The result ends in a backslash, so callers append a folder or file name directly, as
        /// SentMailDraft does with a GUID.
        /// </summary>
        public static string getForderTemp()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "GARRERIAFile\\";
        }

        /// <summary>
        /// Treats a file as locked when it cannot be opened for exclusive read-write.
        /// FileNotFoundException derives from IOException, so a missing file also reports true.
        /// Other exceptions, such as an access denial, are not caught and propagate.
        /// </summary>
        public static bool FileLocked(string FileName)
        {
            bool result = false;
            try
            {
                FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                fs.Close();
            }
            catch (IOException ex)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Removes every subfolder of the temp folder except the one equal to path, deleting
        /// contents recursively. The comparison is exact, so path must be spelled as
        /// getForderTemp() plus the folder name for it to be kept. Failures on any folder are
        /// swallowed and the loop moves on.
        /// </summary>
        public static void DeleteDirectories(string path)
        {
            foreach (string directory in Directory.GetDirectories(getForderTemp()))
            {
                if (directory != path)
                {
                    try
                    {
                        Directory.Delete(directory, true);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only files directly inside path, not in subfolders. Files reported locked are
        /// left in place, and a failed delete on an unlocked file is ignored.
        /// </summary>
        public static void DeleteFile(string path)
        {
            foreach (string file in Directory.GetFiles(path))
            {
                if (!FileLocked(file))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Serializes the invoice to memory, reloads it as a DOM, and puts an xml-stylesheet
        /// processing instruction before the root so a viewer applies invoice.xsl, the file name
        /// ReadFileXsl writes beside the XML.
        /// </summary>
        public static void CreateXML(invoice invoiceobj, string filename, string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlSerializer serializer = new XmlSerializer(invoiceobj.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, invoiceobj);
                stream.Position = 0;
                doc.Load(stream);

                XmlProcessingInstruction xmlproc = doc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                doc.InsertBefore(xmlproc, doc.DocumentElement);

                // AddAttribute sets the namespace on the root and recurses with an empty value, so
                // every descendant element also gets its own xmlns attribute, set to empty.
                AddAttribute(doc.DocumentElement, "xmlns", "http://einvoice.example/2018/invoicexml/v1");

                doc.Save(filename);
            }
        }
        /// <summary>
        /// The POS variant declares ds and inv prefixes through XmlSerializerNamespaces instead of
        /// using AddAttribute; the inv prefix is the same one ExportXmlDelete looks up as
        /// inv:invoiceData.
        /// </summary>
        public static void CreateXML(ShareBusiness.POS.invoice invoiceobj, string filename, string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlSerializer serializer = new XmlSerializer(invoiceobj.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                var ns = new XmlSerializerNamespaces();
                ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
                ns.Add("inv", "http://einvoice.example/2018/invoicexml/v1");
                serializer.Serialize(stream, invoiceobj, ns);
                stream.Position = 0;
                doc.Load(stream);

                XmlProcessingInstruction xmlproc = doc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='invoice.xsl'");
                doc.InsertBefore(xmlproc, doc.DocumentElement);

                doc.Save(filename);
            }
        }

        /// <summary>
        /// Sums a column across all rows, skipping DBNull values. A column that is absent gives 0,
        /// as does an empty table. The unboxing cast requires the column to hold decimal values;
        /// any other numeric type throws.
        /// </summary>
        public static decimal SumColumn(DataTable dt, string fieldname)
        {
            decimal total = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (row.Table.Columns.IndexOf(fieldname) >= 0 && row[fieldname] != DBNull.Value)
                {
                    total += (decimal)row[fieldname];
                }
            }
            return total;
        }
        /// <summary>
        /// Sums rows whose ITEM_CLASS_ID text differs from the VB_ITEM_CLASS system variable.
        /// SumShell takes the complementary rows, so together they cover every non-null value. A
        /// DBNull class id becomes an empty string and so lands here unless the variable itself is
        /// empty.
        /// </summary>
        public static decimal SumGas(DataTable dt, string fieldname, ManagerBase saleManager, GARRERIAMain garreriaMain)
        {
            decimal total = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (row["ITEM_CLASS_ID"].ToString() !=  ((garreriaMain.SystemVars.GetSystemVar("VB_ITEM_CLASS"))).ToString() && row[fieldname] != DBNull.Value)
                {
                    total += (decimal)row[fieldname];
                }
            }
            return total;
        }
        public static decimal SumShell(DataTable dt, string fieldname, ManagerBase saleManager, GARRERIAMain garreriaMain)
        {
            decimal total = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (row["ITEM_CLASS_ID"].ToString() == ((garreriaMain.SystemVars.GetSystemVar("VB_ITEM_CLASS"))).ToString() && row[fieldname] != DBNull.Value)
                {
                    total += (decimal)row[fieldname];
                }
            }
            return total;
        }

        /// <summary>
        /// Only element nodes get the attribute, so the recursion stops at text and other node
        /// types. Children receive an empty value, leaving the requested value on the starting node
        /// alone.
        /// </summary>
        public static void AddAttribute(XmlNode node, string attribute, string value)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                node.Attributes.Append(node.OwnerDocument.CreateAttribute(attribute));
                node.Attributes[attribute].Value = value;
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    AddAttribute(childNode, attribute, "");
                }
            }
        }

        /// <summary>
        /// Copies fileName from base_path to path under the same name, overwriting any existing
        /// file there.
        /// </summary>
        public static void CopyFile(string fileName, string base_path, string path)
        {
            string sourcePath = Path.Combine(base_path, fileName);
            string destinationPath = Path.Combine(path, fileName);
            File.Copy(sourcePath, destinationPath, true);
        }

        /// <summary>
        /// Compiles the stylesheet, applies it to the XML with no parameters, and writes the output
        /// text to path. Both files are read through XmlReader with default settings. Output is
        /// buffered in memory before it is written.
        /// </summary>
        public static void TransformXMLToHTML(string xmlFile, string xsltFile, string path)
        {
            var xslt = new XslCompiledTransform();
            using (FileStream fs = File.OpenRead(xsltFile))
            using (XmlReader reader = XmlReader.Create(fs))
            {
                xslt.Load(reader);
            }
            var xslTran = new StringWriter();
            using (FileStream fs2 = File.OpenRead(xmlFile))
            using (XmlReader reader2 = XmlReader.Create(fs2))
            {
                xslt.Transform(reader2, null, xslTran);
            }
            File.WriteAllText(path, xslTran.ToString());
        }

        /// <summary>
        /// Renders the HTML text to PDF in portrait orientation at the default page size, with a
        /// top margin of 15, and writes the bytes to path. Because only the markup string is
        /// passed, relative links in it are not tied to the HTML file's folder.
        /// </summary>
        public static void TransformHTMLToPDF(string htmlFile, string path)
        {
            string str = File.ReadAllText(htmlFile);
            var htmlToPdf = new HtmlToPdfConverter();
            htmlToPdf.Orientation = PageOrientation.Portrait;
            htmlToPdf.Size = PageSize.Default;
            htmlToPdf.Margins.Top = 15;
            var pdfBytes = htmlToPdf.GeneratePdf(str);
            File.WriteAllBytes(path, pdfBytes);
        }

        /// <summary>
        /// Identical to TransformHTMLToPDF except for landscape orientation.
        /// </summary>
        public static void TransformHTMLToPDFLanscape(string htmlFile, string path)
        {
            string str = File.ReadAllText(htmlFile);
            var htmlToPdf = new HtmlToPdfConverter();
            htmlToPdf.Orientation = PageOrientation.Landscape;
            htmlToPdf.Size = PageSize.Default;
            htmlToPdf.Margins.Top = 15;
            var pdfBytes = htmlToPdf.GeneratePdf(str);
            File.WriteAllBytes(path, pdfBytes);
        }

        public static void ReadFileXsl(GARRERIAMain GARRERIAMain, string report_Name, string printsid, string printsserie, string path)
        {
            // The same query is run twice. The DataTable copy is used only to test which blob
            // columns are non-null, while the reader supplies the bytes by ordinal. This relies on
            // the table's column order placing the XSL, logo and background blobs at positions 1,
            // 2 and 3.
            string strSql = "SELECT * FROM DM_INVOICE_FILE WHERE REPORT_NAME = @REPORT_NAME AND PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            AddSqlParameter(cmd, "@REPORT_NAME", report_Name);
            AddSqlParameter(cmd, "@PRINTS_ID", printsid);
            AddSqlParameter(cmd, "@PRINTS_SERIE", printsserie);
            DbCommand loadCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            AddSqlParameter(loadCmd, "@REPORT_NAME", report_Name);
            AddSqlParameter(loadCmd, "@PRINTS_ID", printsid);
            AddSqlParameter(loadCmd, "@PRINTS_SERIE", printsserie);
            DataTable _DM_INVOICE_FILE;
            _DM_INVOICE_FILE = GARRERIAMain.DbMain.LoadDataTable(loadCmd, "DM_INVOICE_FILE");
            IDataReader dr;
            // When the query matches no rows, the table exists but the reader loop never runs, so
            // Rows[0] is touched only when at least one row exists.
            if (_DM_INVOICE_FILE != null)
            {
                dr = GARRERIAMain.DbMain.ExecuteReader(cmd);
                string filename = string.Empty;
                while (dr.Read())
                {
                    // The null checks always look at the first row of the table, whatever row the
                    // reader is on. Every row rewrites the same three file names, so the last row
                    // read wins.
                    if (_DM_INVOICE_FILE.Rows[0]["XSL_DATA"] != DBNull.Value)
                    {
                        Byte[] rowid = (Byte[])dr[1];
                        filename = "invoice.xsl";
                        File.WriteAllBytes(path + "\\" + filename, rowid);
                    }
                    if (_DM_INVOICE_FILE.Rows[0]["LOGO_DATA"] != DBNull.Value)
                    {
                        Byte[] rowlogo = (Byte[])dr[2];
                        filename = "logo.png";
                        File.WriteAllBytes(path + "\\" + filename, rowlogo);
                    }
                    if (_DM_INVOICE_FILE.Rows[0]["BGR_DATA"] != DBNull.Value)
                    {
                        Byte[] rowbgr = (Byte[])dr[3];
                        filename = "background.png";
                        File.WriteAllBytes(path + "\\" + filename, rowbgr);
                    }
                }
                dr.Close();
            }
        }

        /// <summary>
        /// Zips the files directly inside path into a file named filename in that same folder, with
        /// flat entry names. The file list is taken before the zip is created, so the archive does
        /// not include itself. Each file is read whole into memory, so size is limited to what fits
        /// in an Int32-length array.
        /// </summary>
        public static string CompressFile(string path, string filename)
        {
            string[] filenames = Directory.GetFiles(path);

            string zip = path + "\\" + filename;

            ZipOutputStream oZip = new ZipOutputStream(File.Create(zip));

            foreach (string file in filenames)
            {
                FileInfo fi = new FileInfo(file);
                ZipEntry oZipEntry = new ZipEntry(fi.Name);

                FileStream oFileStream = File.OpenRead(file);
                byte[] contents = new byte[Convert.ToInt32(oFileStream.Length)];
                oFileStream.Read(contents, 0, (int)oFileStream.Length);

                // The entry keeps the source file's last-write time and its exact length.
                oZipEntry.DateTime = fi.LastWriteTime;
                oZipEntry.Size = oFileStream.Length;
                oFileStream.Close();

                oZip.PutNextEntry(oZipEntry);
                oZip.Write(contents, 0, contents.Length);
            }
            oZip.Finish();
            oZip.Close();
            return zip;
        }

        /// <summary>
        /// Returns the status, converter name and convert date from the first matching converted
        /// row. When nothing matches, all three array slots stay null, so callers must check for
        /// null rather than for a shorter array.
        /// </summary>
        public static object[] GetStatusPrintsConvert(GARRERIAMain GARRERIAMain, string Vat_tran_no, string prints_id, string vat_tran_serie)
        {
            DataSet objectDataSet = new DataSet();
            object[] result = new object[3];
            // The status filter is built from the PrintConvertStatus.CONVERT value, while the
            // batch, print id and serie are passed as parameters.
            string sqlCommannd = "SELECT TOP 1 STATUS_CONVERT, CONVERTER_NAME, CONVERT_DATE FROM PRINTS_VIEW WHERE BATCH_NO = @BATCH_NO AND PRINTS_ID = @PRINTS_ID  AND PRINTS_SERIE = @PRINTS_SERIE AND STATUS_CONVERT = '" + PrintConvertStatus.CONVERT + "' ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommannd);
            AddSqlParameter(dbCommand, "@BATCH_NO", Vat_tran_no);
            AddSqlParameter(dbCommand, "@PRINTS_ID", prints_id);
            AddSqlParameter(dbCommand, "@PRINTS_SERIE", vat_tran_serie);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, objectDataSet, "PRINTSCONVERT");
            if (objectDataSet.Tables["PRINTSCONVERT"].Rows.Count > 0)
            {
                result[0] = objectDataSet.Tables["PRINTSCONVERT"].Rows[0]["STATUS_CONVERT"];
                result[1] = objectDataSet.Tables["PRINTSCONVERT"].Rows[0]["CONVERTER_NAME"];
                result[2] = objectDataSet.Tables["PRINTSCONVERT"].Rows[0]["CONVERT_DATE"];
            }
            return result;
        }

        /// <summary>
        /// True when any PRINTS_VIEW row carries the verification code. ExecuteScalar yields null
        /// for no rows and DBNull for a null column, and both count as not found.
        /// </summary>
        public static bool CheckExitsCode(GARRERIAMain GARRERIAMain, string code)
        {
            string sqlCommand = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE VERIFICATION_CODE  = @VERIFICATION_CODE ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            AddSqlParameter(dbCommand, "@VERIFICATION_CODE", code);
            object k = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (k != null && k != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Overwrites InvoiceData children 2 and 19 with fixed literal text, one a short date and
        /// the other the same date spelled out in words, then saves to OutputFile.
        /// </summary>
        public static void ExportXmlVatTranDateErr(GARRERIAMain GARRERIAMain, string InputFile, string OutputFile)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(InputFile);
            XmlElement node = xmldoc.DocumentElement["InvoiceData"];
            node.ChildNodes[2].InnerText = "05/02/2020";
            node.ChildNodes[19].InnerText = "Ngày 05 Tháng 02 Năm 2020";
            xmldoc.Save(OutputFile);
        }
        /// <summary>
        /// Writes a fixed literal amount into a field three levels below InvoiceData child 18, by
        /// position only.
        /// </summary>
        public static void ExportXmlFixErr(GARRERIAMain GARRERIAMain, string InputFile, string OutputFile)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(InputFile);
            XmlElement node = xmldoc.DocumentElement["InvoiceData"];
            node.ChildNodes[18].ChildNodes[0].ChildNodes[2].InnerText = "7.432.792";
            xmldoc.Save(OutputFile);
        }

        /// <summary>
        /// Builds the invoice XML and its rendered HTML in a fresh GUID folder and sends them to
        /// the row's EMAIL address through SendMailAPI. The GUID keeps concurrent sends apart, and
        /// DeleteDirectories can spare this folder because its path has the same form that folder
        /// listing returns.
        /// </summary>
        public static void SentMailDraft(GARRERIAMain GARRERIAMain, ManagerBase voucherManaer, DataRow row)
        {
            string strPath = getForderTemp() + Guid.NewGuid().ToString();
            //path chua file
            CreateDirectory(strPath);
            // create xml and xsl
            string email_to = row["EMAIL"].ToString().Trim();

            string localPathXml = string.Empty;
            string PR_DETAIL_ID = row["PR_DETAIL_ID"].ToString();
            string PR_DETAIL_NAME = string.Empty;
            string PR_DETAIL_NAME_EN = string.Empty;
            // The server date here is only an initial value; it is replaced by the row's
            // VAT_TRAN_DATE, whose cast throws if that column is DBNull.
            DateTime VAT_TRAN_DATE = Functions.GetDateTimeServer(GARRERIAMain).Date;
            string VAT_TRAN_NO = string.Empty;
            string PRINTS_ID = string.Empty;
            string TAX_FILE_NUMBER = string.Empty;
            string PRINTS_PR_DETAIL_NAME = string.Empty;
            string XSL_FILE_NAME = string.Empty;

            VAT_TRAN_DATE = (DateTime)row["VAT_TRAN_DATE"];
            VAT_TRAN_NO = row["VAT_TRAN_NO"].ToString();
            PRINTS_ID = row["PRINTS_ID"].ToString();

            DataRow row_PR_DETAIL = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_NAME,PR_DETAIL_NAME_EN,TAX_FILE_NUMBER", "PR_DETAIL_ID", PR_DETAIL_ID);
            // A missing customer record leaves the name, English name and tax number empty rather
            // than stopping the mail.
            if (row_PR_DETAIL != null)
            {
                PR_DETAIL_NAME = row_PR_DETAIL["PR_DETAIL_NAME"].ToString();
                PR_DETAIL_NAME_EN = row_PR_DETAIL["PR_DETAIL_NAME_EN"].ToString();
                TAX_FILE_NUMBER = row_PR_DETAIL["TAX_FILE_NUMBER"].ToString();
            }

            // Unlike the customer lookup, rowprints is used below without a null check, so an
            // unknown PRINTS_ID throws.
            DataRow rowprints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,XML_TYPE,USER_SIGN,PR_DETAIL_NAME_EN,PRINTS_SERIE,REPORT_NAME,TEMPLATE_PRINTS", "PRINTS_ID", PRINTS_ID);
            // When IS_NEW_XML is on, the default template registered in DM_INVOICE_FILE for this
            // print id and serie takes priority; DM_PRINTS.REPORT_NAME is the fallback in both
            // modes.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IS_NEW_XML")))
            {
                var stsQuery = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TOP 1 REPORT_NAME FROM DM_INVOICE_FILE WHERE PRINTS_ID = @PRINTS_ID AND PRINTS_SERIE = @PRINTS_SERIE AND IS_DEFAULT = 1");
                AddSqlParameter(stsQuery, "@PRINTS_ID", PRINTS_ID);
                AddSqlParameter(stsQuery, "@PRINTS_SERIE", row["PRINTS_SERIE"].ToString());
                var report_name_s = GARRERIAMain.DbMain.ExecuteScalar(stsQuery);
                if (report_name_s != null && report_name_s != DBNull.Value)
                {
                    XSL_FILE_NAME = report_name_s.ToString();
                }
                else
                {
                    XSL_FILE_NAME = rowprints["REPORT_NAME"].ToString();
                }
            }
            else
            {
                XSL_FILE_NAME = rowprints["REPORT_NAME"].ToString();
            }
            
            PRINTS_PR_DETAIL_NAME = rowprints["PR_DETAIL_NAME"].ToString();

            // Slashes become underscores so the values cannot split the path; for example, number
            // "12", print id "P/1" and serie "S/2" give "12_P_1_S_2_" followed by the server date
            // as yyyy-MM-dd and ".xml".
            localPathXml = strPath + "\\" + VAT_TRAN_NO.Replace("/", "_") + "_" + PRINTS_ID.Replace("/", "_") + "_" + rowprints["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".xml";

            CreateXml(GARRERIAMain, voucherManaer, localPathXml, strPath, ((voucherManaer.ObjectList[0].GetValue("PR_KEY")).ToString()), VAT_TRAN_NO, VAT_TRAN_DATE, XSL_FILE_NAME, rowprints, false);

            // Template files are written after the XML, using the same XSL_FILE_NAME as the XML.
            ReadFileXsl(GARRERIAMain, XSL_FILE_NAME, PRINTS_ID, rowprints["PRINTS_SERIE"].ToString(), strPath);

            string localPath = string.Empty;
            localPath = strPath + "\\" + VAT_TRAN_NO.Replace("/", "_") + "_" + PRINTS_ID.Replace("/", "_") + "_" + rowprints["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".html";

            // HTML is produced only when ReadFileXsl actually wrote a stylesheet; otherwise no
            // HTML file is created at localPath.
            if (File.Exists(strPath + "\\invoice.xsl"))
            {
                TransformXMLToHTML(localPathXml, strPath + "\\invoice.xsl", localPath);
            }

            string rar_name = string.Empty;
            rar_name = VAT_TRAN_NO.Replace("/", "_") + "_" + PRINTS_ID.Replace("/", "_") + "_" + rowprints["PRINTS_SERIE"].ToString().Replace("/", "_") + "_" + Functions.GetDateTimeServer(GARRERIAMain).Date.ToString("yyyy-MM-dd") + ".zip";
            string rarName = string.Empty;
            // With EMAIL_BY_API, everything in the folder (XML, stylesheet, images and HTML) is
            // zipped into one archive. Otherwise the XML and HTML paths are joined with a
            // semicolon into a single string.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("EMAIL_BY_API"))
            {
                //rar
                rarName = CompressFile(strPath, rar_name);
            }
            else
            {
                rarName = localPathXml + ";" + localPath;
            }

            string ThousandSymbol = string.Empty;
            ThousandSymbol = (GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL")).ToString().Trim();
            // Blank separator settings fall back to a space for thousands and a comma for
            // decimals.
            if (ThousandSymbol == "") ThousandSymbol = " ";

            string DecimalSymbol = string.Empty;
            DecimalSymbol = (GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL")).ToString().Trim();
            if (DecimalSymbol == "") DecimalSymbol = ",";

            // The mailed total sums TOTAL_AMOUNT over the second object list's table, formatted
            // with the chosen separators.
            string TotalAmount = Functions.ConvertToString(SumColumn(voucherManaer.ObjectList[1].DataTable, "TOTAL_AMOUNT"), DecimalSymbol, ThousandSymbol);

            SendMailAPI(GARRERIAMain, rarName, email_to, 4, PR_DETAIL_ID, PR_DETAIL_NAME, PR_DETAIL_NAME_EN, VAT_TRAN_DATE, VAT_TRAN_NO, rowprints["TEMPLATE_PRINTS"].ToString(), TAX_FILE_NUMBER, string.Empty, TotalAmount, PRINTS_PR_DETAIL_NAME);
        }

        /// <summary>
        /// Formats a number with a custom decimal symbol and thousands separator. For example,
        /// 1234.5 with "," and "." becomes "1234,5" first, then the integer part is grouped to
        /// "1.234" and the result is "1.234,5". A null input returns an empty string.
        /// </summary>
        public static string ConvertToString(object number, string decimalsymbol, string thousandsymbol)
        {
            if (number == null)
            {
                return "";
            }
            string result = "";
            CultureInfo cul = new CultureInfo("en-US");
            // Forcing a comma as the decimal separator gives a fixed character to split on,
            // whatever the machine culture; decimal's default ToString adds no group separators
            // that could be confused with it.
            cul.NumberFormat.NumberDecimalSeparator = ",";
            string numberText = Convert.ToString(number, cul);
            // The search skips the last character, and only a position above zero counts, so a
            // leading comma is not treated as a split.
            int pos_comma = numberText.IndexOf(",", 0, numberText.Length - 1);
            string value_int = "";
            string value_dec = "";

            if (pos_comma > 0)
            {
                value_int = numberText.Substring(0, pos_comma);
                value_dec = numberText.Substring(pos_comma + 1).Replace(' ', '0');
            }
            else
            {
                value_int = numberText;
            }

            result = ProcessConvertToString(value_int, thousandsymbol);

            if (value_dec != string.Empty)
            {
                // The fractional digits are appended as they are, without grouping.
                result = result + decimalsymbol + value_dec;
            }

            return result;
        }

        /// <summary>
        /// Inserts thousandsymbol every three digits from the right. A trailing separator is
        /// appended first as an anchor. Each pass finds the leftmost separator and inserts a new
        /// one three characters before it, and the anchor is stripped at the end. For "1234567" the
        /// count is round(7/3) = 2: "1234567." becomes "1234.567.", then "1.234.567.", returning
        /// "1.234.567". For "12345678" the count is 3 and the third pass finds position -1 and does
        /// nothing.
        /// </summary>
        public static string ProcessConvertToString(string values, string thousandsymbol)
        {
            string result = values;
            decimal count = (decimal)result.Length / 3;
            count = Math.Round(count);
            result = result + thousandsymbol;
            int i = 3;
            for (int k = 0; k < count; k++)
            {
                int pos_comma = result.IndexOf(thousandsymbol, 0, result.Length) - i;
                // A position of zero or less, or one right after a leading minus sign, means no
                // digits remain in front of the group, so no leading separator is inserted.
                if (pos_comma > 0 && !(pos_comma == 1 && result[0] == '-'))
                {
                    result = result.Insert(pos_comma, thousandsymbol);
                }
            }
            // Removing one character assumes a single-character separator, since only the anchor
            // added above is dropped.
            return (result.Substring(0, result.Length - 1));
        }
    }
}
