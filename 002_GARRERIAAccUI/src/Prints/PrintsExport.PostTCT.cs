/*
 * Builds invoice XML files, wraps a stored invoice in a TDiep message, sends it and records the
 * result in the PDF_FILE table. The two CreateXML overloads serialize an invoice object, add a
 * stylesheet instruction and namespace attributes, prune the elements IsEmpty selects and append
 * an empty DSCKS/NBan skeleton before saving. PostTCT and GetPostTCT share one path: ReadFileXml
 * writes a PDF_FILE row's stored bytes to a temp folder, that XML is loaded, a TTChung header is
 * built when GetMethodForm returns "CDDU", and the loaded document is imported under a new DLieu
 * element in the same file. PostTCT then posts the base64 text of that file and hands the returned
 * maGDich to UpdateHD. UpdateHD reads the response rows, writes status codes through
 * UpdateStatusHD and may post a reply through CreateTDPH or throw a GARRERIAException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness.Prints.HD;
using System.Xml.Serialization;
using GARRERIA.ShareBusiness.Prints.PXK;
using GARRERIA.ShareBusiness.Prints.TD;
using TTChung = GARRERIA.ShareBusiness.Prints.TD.TTChung;
using System.Xml;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using System.Xml.Linq;
using System.IO;
using System.Data.Common;
using GARRERIA.ShareUI;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;
using GARRERIA.ShareBusiness.POS.HD;

namespace GARRERIA.AccUI.Prints
{
    /// <summary>
    /// The class PrintsExport.
    /// </summary>
    public partial class PrintsExport
    {
        /// <summary>
        /// Creates the xml.
        /// </summary>
        /// <param name="invoiceobj">The invoiceobj.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="path">The path.</param>
        public static void CreateXML(GARRERIA.ShareBusiness.Prints.HD.HDon invoiceobj, string filename, string path, string id)
        {

            // The invoice is serialized into a MemoryStream and reloaded as an XmlDocument so that
            // DOM edits (processing instruction, attributes, extra nodes) can be made before the
            // file is written.
            XmlDocument doc = new XmlDocument();
            XmlSerializer xsSubmit = new XmlSerializer(invoiceobj.GetType());

            using (var sww = new MemoryStream())
            {

                // Passing a namespaces object makes the serializer declare only the prefixes given
                // here, so the root carries the "ds" declaration instead of the default xsi/xsd
                // ones.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

                ns.Add("ds",
                 "http://www.w3.org/2000/09/xmldsig#");

                xsSubmit.Serialize(sww, invoiceobj, ns);
                // The stream must be rewound after Serialize, otherwise Load starts reading at the
                // end and finds no root element.
                sww.Position = 0;
                doc.Load(sww);

                XmlProcessingInstruction pi = doc.CreateProcessingInstruction("xml-stylesheet",
                     "type='text/xsl' href='invoice.xsl'");

                // The stylesheet instruction has to come before the root element; a processing
                // instruction placed after it would not be applied by XSLT-aware viewers.
                doc.InsertBefore(pi, doc.DocumentElement);


                // SetAttribute("xmlns") only adds an attribute in the DOM and does not change
                // element namespaces here; it takes effect when the text is reparsed into o2,
                // putting every unprefixed element under that namespace.
                doc.DocumentElement.SetAttribute("xmlns", "http://einvoice.example/2018/invoicexml/v1");

                // The empty xmlns on DLHDon puts that element and its subtree back in no namespace
                // after the reparse; if the root has no child named DLHDon the indexer returns
                // null and this line throws.
                doc.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                // The caller's id is written as the Id attribute of DLHDon.
                doc.DocumentElement["DLHDon"].SetAttribute("Id", id);


                // The round trip through InnerXml turns the xmlns attributes into real namespaces
                // and gives a LINQ to XML tree for pruning.
                XDocument o2 = XDocument.Parse(doc.InnerXml);
                //Remove de thẻ rỗng và phần tử rỗng
                foreach (var e in o2.Descendants().Where(IsEmpty).ToArray())
                {
                    // ToArray takes a snapshot of the matches first, because removing elements
                    // while Descendants is still being enumerated would break the enumeration.
                    e.Remove();
                }

                // ToXmlDocument converts the pruned tree back to an XmlDocument, so the nodes
                // below are created in the new doc.
                doc = ToXmlDocument(o2);

              
                XmlNode newChild;
                // DSCKS is created with a null namespace URI and appended as the root's last child
                // after the pruning step, so IsEmpty never sees this empty placeholder.
                newChild = doc.CreateNode(XmlNodeType.Element, "DSCKS", null);
                doc.DocumentElement.AppendChild(newChild);

                newChild = doc.CreateNode(XmlNodeType.Element, "NBan", null);
                // The indexer finds the first child named DSCKS, which is the one just appended,
                // and NBan is nested inside it.
                doc.DocumentElement["DSCKS"].AppendChild(newChild);
                
                // With PreserveWhitespace set, Save writes the document without adding
                // indentation, so the file keeps the compact form produced above.
                doc.PreserveWhitespace = true;
                doc.Save(filename);
            };

        }


        /// <summary>
        /// Creates the xml.
        /// </summary>
        /// <param name="invoiceobj">The invoiceobj.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="path">The path.</param>
        public static void CreateXML(GARRERIA.ShareBusiness.Prints.PXK.HDon invoiceobj, string filename, string path, string id)
        {

            // Follows the same steps as the HD overload, in the same order; only the serialized
            // type differs, so a change to one overload usually needs the matching change here.
            XmlDocument doc = new XmlDocument();
            XmlSerializer xsSubmit = new XmlSerializer(invoiceobj.GetType());

            using (var sww = new MemoryStream())
            {

                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();

                ns.Add("ds",
                 "http://www.w3.org/2000/09/xmldsig#");

                xsSubmit.Serialize(sww, invoiceobj, ns);
                sww.Position = 0;
                doc.Load(sww);

                XmlProcessingInstruction pi = doc.CreateProcessingInstruction("xml-stylesheet",
                     "type='text/xsl' href='invoice.xsl'");

                doc.InsertBefore(pi, doc.DocumentElement);

                doc.DocumentElement.SetAttribute("xmlns", "http://einvoice.example/2018/invoicexml/v1");

                // As in the HD overload, a PXK HDon that serializes without a DLHDon child makes
                // this indexer return null.
                doc.DocumentElement["DLHDon"].SetAttribute("xmlns", "");
                doc.DocumentElement["DLHDon"].SetAttribute("Id", id);

                XDocument o2 = XDocument.Parse(doc.InnerXml);
                //Remove de thẻ rỗng và phần tử rỗng
                foreach (var e in o2.Descendants().Where(IsEmpty).ToArray())
                {
                    e.Remove();
                }

                doc = ToXmlDocument(o2);



                XmlNode newChild;
                // The placeholder is added after pruning, so IsEmpty does not remove it.
                newChild = doc.CreateNode(XmlNodeType.Element, "DSCKS", null);
                doc.DocumentElement.AppendChild(newChild);

                newChild = doc.CreateNode(XmlNodeType.Element, "NBan", null);
                doc.DocumentElement["DSCKS"].AppendChild(newChild);
                
                doc.PreserveWhitespace = true;
                doc.Save(filename);
            };
        }


        /// <summary>
        /// Sends one stored invoice XML when its print's method form is "CDDU"; for any other
        /// method form it only writes the stored file to the temp folder and returns. The row must
        /// supply PR_KEY, REPORT_NAME and PRINTS_ID.
        /// </summary>
        public static void PostTCT(GARRERIAMain GARRERIAMain, DataRow row)
        {
            // ReadFileXml writes the stored bytes to a new temp folder and returns that file path;
            // the same path is later overwritten with the wrapped message.
            string path = ReadFileXml(GARRERIAMain, row["PR_KEY"].ToString(), row["REPORT_NAME"].ToString());

            XmlDocument docDLeiu = new XmlDocument();
            // With XmlResolver null the loader resolves no external DTDs or entities, and
            // PreserveWhitespace keeps the stored content unchanged for the import below.
            docDLeiu.XmlResolver = null;
            docDLeiu.PreserveWhitespace = true;
            // The stored XML must be loaded here, before CreateXML overwrites the same file;
            // reversing the order would import the new header instead of the invoice.
            docDLeiu.Load(path);

            //Tạo thông tin gửi
            var rowData = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID,PRINTS_SERIE,TAX_FILE_NUMBER", "PRINTS_ID", row["PRINTS_ID"].ToString());
            // GetMethodForm returns an empty string when no detail row or a NULL is found, so such
            // prints skip the whole send.
            if (GetMethodForm(GARRERIAMain, row["PRINTS_ID"].ToString()) == "CDDU")
            {
                TTChung _TTChung = new TTChung();

                // GetPrintsType can be called up to three times with the same arguments to pick
                // PBan: MAU1, MAU2 and MAU6 read their own system variables, and any other
                // template gets "2.0.0".
                if (GetPrintsType(GARRERIAMain, rowData["PRINTS_ID"].ToString(),rowData["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU1)
                {
                    _TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDGTGT").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, rowData["PRINTS_ID"].ToString(),rowData["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU2)
                {
                    _TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDBH").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, rowData["PRINTS_ID"].ToString(),rowData["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                {
                    _TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_PXK").ToString();
                }
                else
                {
                    _TTChung.PBan = "2.0.0";
                }
                
                // MNGui is "K" plus the MNGUI system value trimmed at both ends with hyphens
                // removed, e.g. " 12-34 " becomes "K1234".
                _TTChung.MNGui = "K"+GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-","");
                _TTChung.MNNhan = "TCT";
                _TTChung.MLTDiep = "203";
                // MTDiep repeats the MNGui text and adds a new GUID in upper case without hyphens
                // (32 characters), e.g. "K1234" plus 32 characters gives 37, so each message gets
                // its own id.
                _TTChung.MTDiep = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-","");
                _TTChung.MTDTChieu = string.Empty;
                // MST comes from TAX_FILE_NUMBER of the DM_PRINTS row fetched for the same
                // PRINTS_ID.
                _TTChung.MST = rowData["TAX_FILE_NUMBER"].ToString().Trim();
                _TTChung.SLuong = 1;
                //Thông tin dữ liệu và DSCKS
                var _DLieu = new DLieu
                {
                    
                };

                TDiep iTDiep = new TDiep { TTChung = _TTChung, DLieu = _DLieu };

                // The three-argument CreateXML writes the TDiep header to path, replacing the
                // downloaded invoice file, with an empty id.
                CreateXML(iTDiep, path, String.Empty);

                XmlDocument docTDIEP = new XmlDocument();
                docTDIEP.Load(path);

                //thêm DLieu vào Tdiep
                XmlNode newChild;
                newChild = docTDIEP.CreateNode(XmlNodeType.Element, "DLieu", null);
                docTDIEP.DocumentElement.AppendChild(newChild);

                // ImportNode makes a deep copy owned by docTDIEP; a node from docDLeiu cannot be
                // appended to another document directly.
                XmlNode childDLieu = docTDIEP.ImportNode(docDLeiu.DocumentElement, true);
                // ChildNodes[1] selects the root's second child by position, not by name; docTDIEP
                // was loaded without PreserveWhitespace, so whitespace text nodes do not shift
                // this index.
                docTDIEP.DocumentElement.ChildNodes[1].AppendChild(childDLieu);

                docTDIEP.PreserveWhitespace = true;
                docTDIEP.Save(path);

                inputTCT input = new inputTCT();
                // The body sent is the whole saved file as base64, so the file on disk and the
                // posted content are identical.
                string base64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(path)).Replace("\r\n","\n");
                input.base64XML = base64;


                string s1 = JsonConvert.SerializeObject(input);
                // The replacements wrap nested object values in arrays, e.g. {"a":{"b":1},"c":2}
                // becomes {"a":[{"b":1}],"c":2}; the base64 alphabet has no ':' or '{', so the
                // payload text itself cannot be altered.
                s1 = s1.Replace(":{", ":[{").Replace("},", "}],");
                //call api
                string output = CallApiTCTPOST(GARRERIAMain, s1);

                // The maGDich returned is passed to UpdateHD with an empty mltdiep, which matches
                // none of its already-recorded codes, so every branch there is eligible.
                outputTCT _outputTCT = JsonConvert.DeserializeObject<outputTCT>(output);
                if (_outputTCT.maGDich != string.Empty)
                {
                    UpdateHD(GARRERIAMain, _outputTCT.maGDich, row["PR_KEY"].ToString(),String.Empty);
                }
                else
                {
                    outputErrTCT _outputErrTCT = JsonConvert.DeserializeObject<outputErrTCT>(output);
                }
            }
        }

        /// <summary>
        /// Builds the same wrapped TDiep file as PostTCT and returns its base64 text instead of
        /// posting it; for a method form other than "CDDU" it returns an empty string, although
        /// ReadFileXml has still written the stored file.
        /// </summary>
        public static string GetPostTCT(GARRERIAMain GARRERIAMain, DataRow row)
        {
            string path = ReadFileXml(GARRERIAMain, row["PR_KEY"].ToString(), row["REPORT_NAME"].ToString());

            XmlDocument docDLeiu = new XmlDocument();
            docDLeiu.XmlResolver = null;
            docDLeiu.PreserveWhitespace = true;
            docDLeiu.Load(path);

            //Tạo thông tin gửi
            var rowData = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID,PRINTS_SERIE,TAX_FILE_NUMBER", "PRINTS_ID", row["PRINTS_ID"].ToString());
            if (GetMethodForm(GARRERIAMain, row["PRINTS_ID"].ToString()) == "CDDU")
            {
                TTChung _TTChung = new TTChung();

                if (GetPrintsType(GARRERIAMain, rowData["PRINTS_ID"].ToString(), rowData["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU1)
                {
                    _TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDGTGT").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, rowData["PRINTS_ID"].ToString(), rowData["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU2)
                {
                    _TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDBH").ToString();
                }
                else if (GetPrintsType(GARRERIAMain, rowData["PRINTS_ID"].ToString(), rowData["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
                {
                    _TTChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_PXK").ToString();
                }
                else
                {
                    _TTChung.PBan = "2.0.0";
                }

                _TTChung.MNGui = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "");
                _TTChung.MNNhan = "TCT";
                _TTChung.MLTDiep = "203";
                _TTChung.MTDiep = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "");
                _TTChung.MTDTChieu = string.Empty;
                _TTChung.MST = rowData["TAX_FILE_NUMBER"].ToString().Trim();
                _TTChung.SLuong = 1;
                //Thông tin dữ liệu và DSCKS
                var _DLieu = new DLieu
                {
                   
                };

                TDiep iTDiep = new TDiep { TTChung = _TTChung, DLieu = _DLieu };

                CreateXML(iTDiep, path, String.Empty);

                XmlDocument docTDIEP = new XmlDocument();
                docTDIEP.Load(path);
                //thêm DLieu vào Tdiep
                XmlNode newChild;
                newChild = docTDIEP.CreateNode(XmlNodeType.Element, "DLieu", null);
                docTDIEP.DocumentElement.AppendChild(newChild);

                XmlNode childDLieu = docTDIEP.ImportNode(docDLeiu.DocumentElement, true);
                docTDIEP.DocumentElement.ChildNodes[1].AppendChild(childDLieu);

                docTDIEP.PreserveWhitespace = true;
                docTDIEP.Save(path);

                return Convert.ToBase64String(System.IO.File.ReadAllBytes(path)).Replace("\r\n", "\n"); 
            }

            return string.Empty;
        }

        /// <summary>
        /// Loads the PDF_FILE row for pr_key, writes its DATA bytes to a temp folder named from the
        /// invoice's template, serie, number and the current time, and returns folder\FILE_NAME.
        /// </summary>
        public static string ReadFileXml(GARRERIAMain GARRERIAMain, string pr_key, string report_name)
        {

            // The reader reads columns by index (0 is FILE_NAME, 2 is DATA), so this column order
            // must stay; the trailing * brings in TEMPLATE_PRINTS, VAT_TRAN_SERIE and VAT_TRAN_NO
            // for the folder name.
            string sqlCommand = "SELECT " +
                                "FILE_NAME, " +
                                "CONTENT_TYPE, " +
                                "DATA,* " +
                                "FROM PDF_FILE WHERE PR_KEY = @PR_KEY";
            DbCommand cmd = AddSqlParameter(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "@PR_KEY", pr_key);
            // The same query runs twice: once into dt for the naming columns and once as a reader
            // for the bytes.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(AddSqlParameter(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "@PR_KEY", pr_key), "PDF_FILE");
            IDataReader idr = GARRERIAMain.DbMain.ExecuteReader(cmd);
            string forder = string.Empty;
            string fileName = string.Empty;
            // When no row matches, the loop body never runs and the method returns just "\"
            // because folder and file name stay empty.
            if (dt != null)
            {
                while (idr.Read())
                {
                    // DATA is cast straight to byte[], so a NULL in that column raises an
                    // InvalidCastException.
                    byte[] data = (byte[])idr[2];
                    fileName = idr[0].ToString();
                    // Slashes are stripped so the values can't act as path separators, and the
                    // time parts are not zero-padded: TEMPLATE_PRINTS "A/1", serie "B/2", number
                    // "7" at 9:05 and 47 ms give "A1_B2_7_9547", the same suffix as 9:54 with 7
                    // ms.
                    forder = getForderTemp()
                        + dt.Rows[0]["TEMPLATE_PRINTS"].ToString().Replace("/", "")
                        + "_"
                        + dt.Rows[0]["VAT_TRAN_SERIE"].ToString().Replace("/", "")
                        + "_"
                        + dt.Rows[0]["VAT_TRAN_NO"].ToString().Replace("/", "")
                        + "_"
                        + DateTime.Now.Hour.ToString()
                        + DateTime.Now.Minute.ToString()
                        + DateTime.Now.Millisecond.ToString();

                    if (!System.IO.Directory.Exists(forder))
                    {
                        System.IO.Directory.CreateDirectory(forder);
                    }
                    else
                    {
                        // For an existing folder every file except the target is deleted unless
                        // FileLocked reports it, so a file that is still open does not stop the
                        // export.
                        string[] files = System.IO.Directory.GetFiles(forder);

                        foreach (string file in files)
                        {
                            if (file != forder + @"\" + fileName && !FileLocked(file))
                                System.IO.File.Delete(file);
                        }

                    }

                    // WriteAllBytes overwrites any file of the same name.
                    System.IO.File.WriteAllBytes(forder + @"\" + fileName, data);
                }
                idr.Close();
            }
            return forder + @"\" + fileName;
        }

        /// <summary>
        /// Returns METHOD_FORM of one detail row for the print; TOP 1 has no ORDER BY, so when
        /// several rows match, the database decides which one is read.
        /// </summary>
        public static string GetMethodForm(GARRERIAMain GARRERIAMain, string printsId)
        {
            string SQLQuery;

            //Chọn mẫu phát hành
            SQLQuery = " SELECT TOP 1 PRINTS_RECEIPT_DETAIL.METHOD_FORM FROM PRINTS_RECEIPT_DETAIL LEFT JOIN PRINTS_RECEIPT ON PRINTS_RECEIPT_DETAIL.FR_KEY = PRINTS_RECEIPT.PR_KEY "+
                " WHERE PRINTS_ID = @PRINTS_ID ";
            object methodForm = GARRERIAMain.DbMain.ExecuteScalar(AddSqlParameter(GARRERIAMain.DbMain.GetSqlStringCommand(SQLQuery), "@PRINTS_ID", printsId));
            if (methodForm != null && methodForm != DBNull.Value)
            {
                return methodForm.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the responses for maGDich through CheckResultTK and lets the newest "204" row, or
        /// failing that the newest "999" row, decide the status written to PDF_FILE. mltdiep is the
        /// code already recorded; a branch whose code equals it is skipped, so the same response is
        /// not acted on twice.
        /// </summary>
        public static void UpdateHD(GARRERIAMain GARRERIAMain, string maGDich, string pr_key, string mltdiep)
        {
            DataTable dt = CheckResultTK(GARRERIAMain, maGDich);

            // Sorting by MODIFIED_DATE descending makes dv[0] the latest response of that type.
            DataView dv = new DataView(dt, "MLTDIEP = '204'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
            // The staging folder and file name use new GUIDs plus today's date as yyyy-MM-dd, and
            // the folder is created even when no reply ends up being built.
            string stagedpath = getForderTemp() + Guid.NewGuid().ToString();
            string inputpath = stagedpath + @"\" + Guid.NewGuid().ToString()+ "_"+ System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            CreateDirectory(stagedpath);
            if (dv.Count > 0)
            {
               
                string data_out = dv[0]["DATA_OUT"].ToString();
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data_out);

                XmlNode node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LTBao");
                string paths = String.Empty;
                if (node != null)
                {
                    // LTBao "2" records status CQT with code 204_2 and posts a reply built by
                    // CreateTDPH with flag 0; no exception follows, so the caller carries on
                    // normally.
                    if (node.InnerText == "2"&&mltdiep!="204_2")
                    {
                       
                        node = doc.SelectSingleNode("/TDiep/DLieu");
                        UpdateStatusHD(GARRERIAMain, pr_key, maGDich, "CQT", "204_2");
                        // MNNhan and MTDiep are taken from the response header and handed to
                        // CreateTDPH; missing nodes leave them as empty strings.
                        node = doc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string MNNhan = String.Empty;
                        if (node != null)
                        {
                             MNNhan = node.InnerText;
                        }
                        node = doc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string MTDiep = String.Empty;
                        if (node != null)
                        {
                            MTDiep = node.InnerText;
                        }

                        string NTBao = String.Empty;
                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGGui");
                        if (node != null)
                        {
                            NTBao = node.InnerText;
                        }

                        // CreateTDPH returns the path of the file that is base64-encoded and
                        // posted next.
                        paths =CreateTDPH(GARRERIAMain,MNNhan,MTDiep, NTBao,0, inputpath);
                        
                        inputTCT input = new inputTCT();
                        string base64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(paths)).Replace("\r\n", "\n");
                        input.base64XML = base64;
                

                        string s1 = JsonConvert.SerializeObject(input);
                        s1 = s1.Replace(":{", ":[{").Replace("},", "}],");
                        //call api
                        string output = CallApiTCTPOST(GARRERIAMain, s1);
                
                    }
                    else if (node.InnerText == "4" && mltdiep != "204_4")
                    {
                        // LTBao "4" records KOHOPLE with code 204_4 and builds the message from
                        // the first LDTTChung: MLoi "E1" and MTLoi "X" give "E1-X", only MTLoi
                        // gives "-X", and neither gives the fixed fallback text.
                        UpdateStatusHD(GARRERIAMain, pr_key, maGDich, "KOHOPLE", "204_4");
                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung[1]/MLoi");
                        string MTa = String.Empty;
                        if (node != null)
                        {
                            MTa = node.InnerText;
                        }

                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung[1]/MTLoi");
                        if (node != null)
                        {
                            MTa = MTa + "-" + node.InnerText;
                        }

                        if (MTa == string.Empty)
                        {
                            MTa = "Có lỗi trong quá trình thực thi";
                        }

                        node = doc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string MNNhan = String.Empty;
                        if (node != null)
                        {
                            MNNhan = node.InnerText;
                        }
                        node = doc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string MTDiep = String.Empty;
                        if (node != null)
                        {
                            MTDiep = node.InnerText;
                        }

                        string NTBao = String.Empty;
                        // This branch takes NTBao from STBao/NTBao, whereas the "2" and "3"
                        // branches read DLTBao/TGGui.
                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (node != null)
                        {
                            NTBao = node.InnerText;
                        }

                        paths = CreateTDPH(GARRERIAMain, MNNhan, MTDiep, NTBao,1, inputpath);

                        inputTCT input = new inputTCT();
                        string base64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(paths)).Replace("\r\n", "\n");
                        input.base64XML = base64;


                        string s1 = JsonConvert.SerializeObject(input);
                        s1 = s1.Replace(":{", ":[{").Replace("},", "}],");
                        //call api
                        string output = CallApiTCTPOST(GARRERIAMain, s1);

                        // The exception is thrown only after the status is saved and the reply is
                        // posted; PostTCT does not catch it, so it reaches PostTCT's caller.
                        throw new GARRERIAException(MTa);
                    }
                    else if (node.InnerText == "3" && mltdiep != "204_3")
                    {
                        // LTBao "3" records KOHOPLE with code 204_3; SelectSingleNode returns the
                        // first match, so the message comes from the first LDo of the first HDon
                        // listed.
                        UpdateStatusHD(GARRERIAMain, pr_key, maGDich, "KOHOPLE", "204_3");
                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MLoi");
                        string MTa = String.Empty;
                        if (node != null)
                        {
                            MTa = node.InnerText;
                        }

                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MTLoi");
                        if (node != null)
                        {
                            MTa = MTa + "-" + node.InnerText;
                        }

                        if (MTa == string.Empty)
                        {
                            MTa = "Có lỗi trong quá trình thực thi";
                        }

                        node = doc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string MNNhan = String.Empty;
                        if (node != null)
                        {
                            MNNhan = node.InnerText;
                        }
                        node = doc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string MTDiep = String.Empty;
                        if (node != null)
                        {
                            MTDiep = node.InnerText;
                        }

                        string NTBao = String.Empty;
                        node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGGui");
                        if (node != null)
                        {
                            NTBao = node.InnerText;
                        }

                        paths = CreateTDPH(GARRERIAMain, MNNhan, MTDiep, NTBao, 1, inputpath);

                        inputTCT input = new inputTCT();
                        string base64 = Convert.ToBase64String(System.IO.File.ReadAllBytes(paths)).Replace("\r\n", "\n");
                        input.base64XML = base64;


                        string s1 = JsonConvert.SerializeObject(input);
                        s1 = s1.Replace(":{", ":[{").Replace("},", "}],");
                        //call api
                        string output = CallApiTCTPOST(GARRERIAMain, s1);

                        throw new GARRERIAException(MTa);
                    }
                }
            }
            else
            {
                // Without any "204" row, the newest "999" row is checked, and its TTTNhan value
                // picks the branch.
                dv = new DataView(dt, "MLTDIEP = '999'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    string data_out = dv[0]["DATA_OUT"].ToString();
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(data_out);
                    XmlNode node = doc.SelectSingleNode("/TDiep/DLieu/TBao/TTTNhan");
                    if (node != null)
                    {
                        if (node.InnerText == "0" && mltdiep != "999_0")
                        {
                            // TTTNhan "0" records KTRADL with code 999_0 and returns without an
                            // exception.
                            UpdateStatusHD(GARRERIAMain, pr_key, maGDich, "KTRADL", "999_0");
                        }
                        else if (node.InnerText == "1" && mltdiep != "999_1")
                        {
                            // TTTNhan "1" records KOHOPLE with code 999_1 and throws the joined
                            // MLoi and MTa text without posting a reply; any other value, or a
                            // missing node, leaves PDF_FILE unchanged.
                            UpdateStatusHD(GARRERIAMain, pr_key, maGDich, "KOHOPLE", "999_1");
                            node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MLoi");
                            string MLoi = string.Empty;
                            if (node != null)
                            {
                                MLoi = node.InnerText;
                            }

                            node = doc.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MTa");
                            if (node != null)
                            {
                                MLoi = MLoi + "-" + node.InnerText;
                            }

                            if (MLoi == string.Empty)
                            {
                                MLoi = "Có lỗi trong quá trình thực thi";
                            }

                            throw new GARRERIAException(MLoi);
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Returns the MA_GDICH that UpdateStatusHD stored for the row, or an empty string when the
        /// row is missing or the column is NULL.
        /// </summary>
        public static string GetMGDichHD(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string SQLQuery;

            SQLQuery = " SELECT MA_GDICH FROM PDF_FILE " +
                " WHERE pr_key = @PR_KEY";
            object maGDich = GARRERIAMain.DbMain.ExecuteScalar(AddSqlParameter(GARRERIAMain.DbMain.GetSqlStringCommand(SQLQuery), "@PR_KEY", pr_key));
            if (maGDich != null && maGDich != DBNull.Value)
            {
                return maGDich.ToString();
            }
            return string.Empty;
        }

       

     
        /// <summary>
        /// Writes status, maGDich and code onto one PDF_FILE row; when pr_key equals
        /// Guid.Empty.ToString() no update is run.
        /// </summary>
        public static void UpdateStatusHD(GARRERIAMain GARRERIAMain, string pr_key, string magdich,string status,string mltdiep)
        {
            if (pr_key != Guid.Empty.ToString())
            {
                string sqlCommand =
              " UPDATE PDF_FILE " +
               " SET STATUS = @STATUS, MA_GDICH = @MA_GDICH, MLTDIEP = @MLTDIEP" +
               " WHERE pr_key = @PR_KEY";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Each value goes through AddSqlParameter, so a null argument is stored as an
                // empty string, not as NULL.
                AddSqlParameter(cmd, "@STATUS", status);
                AddSqlParameter(cmd, "@MA_GDICH", magdich);
                AddSqlParameter(cmd, "@MLTDIEP", mltdiep);
                AddSqlParameter(cmd, "@PR_KEY", pr_key);
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Creates the parameter through the command's own CreateParameter, so it matches whatever
        /// provider DbMain uses; it returns the same command so calls can be nested, as in
        /// ReadFileXml.
        /// </summary>
        private static DbCommand AddSqlParameter(DbCommand cmd, string name, string value)
        {
            DbParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            // A null value becomes an empty string rather than DBNull, so a WHERE comparison on it
            // compares against '' and an UPDATE writes '' instead of NULL.
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
            return cmd;
        }
    }
}
