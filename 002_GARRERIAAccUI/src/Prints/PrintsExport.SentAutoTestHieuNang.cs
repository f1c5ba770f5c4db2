/*
 * Builds and posts automatic reply messages for rows of outgoing message data.
 * SentAutoTestHieuNang reads the row's MLTDIEP code and parses its DATA_OUT XML. From that XML it
 * picks one status node and the sender, message and time fields. It passes these to CreateTDPH,
 * which fills TDiep/TTChung/TBao objects and turns them into XML through CreateXML. The resulting
 * XML is base64-encoded, wrapped in JSON and sent with CallApiTCTPOST, and then the row is flagged
 * IS_POSTED = 1 in EINVOICE_TRACKING_OUT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.POS.HD;
using Newtonsoft.Json;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using GARRERIA.ShareBusiness.POS.TDPH;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Gửi tự động phản hồi hiệu năng cho TCT
        /// </summary>
        public static void SentAutoTestHieuNang(GARRERIAMain GARRERIAMain, DataRow row)
        {
            // Three independent checks on the MLTDIEP code ("102", "103" and "204"). The values
            // are distinct, so at most one block runs per row. A DBNull code becomes "" through
            // ToString, and that row, like any other code, is left untouched.
            if (row["MLTDIEP"].ToString() == "102")
            {
                var strxml = row["DATA_OUT"].ToString();
                var xmlDoc = new XmlDocument();
                // LoadXml throws on malformed or empty DATA_OUT. The exception leaves the method
                // before anything is posted or flagged.
                xmlDoc.LoadXml(strxml);
                var nodeTHOP = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/THop");
                // When the THop node is absent, nothing is sent and the row is not flagged, so its
                // IS_POSTED value is left as it was.
                if (nodeTHOP != null)
                {
                    // Picks the status passed to CreateTDPH. THop "1" or "3" gives 0, and any
                    // other text gives 1, including "2" or an empty element.
                    if (nodeTHOP.InnerText == "1" || nodeTHOP.InnerText == "3")
                    {
                        // MNNhan of the incoming message becomes the sender (MNGui) of the reply.
                        // If it is missing, mst stays empty, and the reply's MTDiep is then only
                        // the 32 GUID characters.
                        var nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        var mst = string.Empty;
                        if (nodeMLTDiep != null)
                        {
                            mst = nodeMLTDiep.InnerText;
                        }
                        // The incoming MTDiep is echoed back as both TTChung.MTDTChieu and
                        // TBao.MTDiep, so the reply points at the message it answers.
                        var nodeMTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        var matdtchieu = string.Empty;
                        if (nodeMTDiep != null)
                        {
                            matdtchieu = nodeMTDiep.InnerText;
                        }
                        var gioxml = string.Empty;
                        // For code 102 the time put into the reply's NNhan comes from
                        // DLTBao/TGNhan in both branches. If the node is missing, an empty string
                        // is used.
                        nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGNhan");
                        if (nodeMLTDiep != null)
                        {
                            gioxml = nodeMLTDiep.InnerText;
                        }
                        var xmlDocument = CreateTDPH(GARRERIAMain, mst, matdtchieu, gioxml, 0);
                        // The document is written to a string. CreateXML drops the declaration
                        // XmlSerializer emits, so the text carries no utf-16 encoding label from
                        // the StringWriter before it is re-encoded as UTF-8 bytes.
                        System.IO.StringWriter str = new StringWriter();
                        XmlTextWriter writer = new XmlTextWriter(str);
                        xmlDocument.WriteTo(writer);
                        string strxml1 = str.ToString();
                        var invoiceobj = new inputTCT();
                        // The XML string is UTF-8 encoded and then base64 encoded into the
                        // base64XML property.
                        var strencode = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strxml1)).Replace("\r\n", "\n");
                        invoiceobj.base64XML = strencode;
                        var jsonStr = JsonConvert.SerializeObject(invoiceobj);
                        // Rewrites ":{" to ":[{" and "}," to "}],", turning object values into
                        // one-element arrays in the JSON text. Base64 output contains no braces or
                        // colons, so the encoded payload itself is never altered.
                        jsonStr = jsonStr.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, jsonStr);                        
                    }
                    else
                    {
                        var nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        var mst = string.Empty;
                        if (nodeMLTDiep != null)
                        {
                            mst = nodeMLTDiep.InnerText;
                        }
                        var nodeMTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        var matdtchieu = string.Empty;
                        if (nodeMTDiep != null)
                        {
                            matdtchieu = nodeMTDiep.InnerText;
                        }
                        var gioxml = string.Empty;
                        nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGNhan");
                        if (nodeMLTDiep != null)
                        {
                            gioxml = nodeMLTDiep.InnerText;
                        }
                        // Same steps as the branch above, but with status 1.
                        var xmlDocument = CreateTDPH(GARRERIAMain, mst, matdtchieu, gioxml, 1);
                        System.IO.StringWriter str = new StringWriter();
                        XmlTextWriter writer = new XmlTextWriter(str);
                        xmlDocument.WriteTo(writer);
                        string strxml1 = str.ToString();
                        var invoiceobj = new inputTCT();
                        var strencode = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strxml1)).Replace("\r\n", "\n");
                        invoiceobj.base64XML = strencode;
                        var jsonStr = JsonConvert.SerializeObject(invoiceobj);
                        jsonStr = jsonStr.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, jsonStr);
                    }
                    
                    // Flags this row as posted once CallApiTCTPOST has returned. There is no
                    // try/catch here, so if the post throws, this update is skipped and the row
                    // keeps its earlier IS_POSTED value.
                    var strQr2 = "UPDATE EINVOICE_TRACKING_OUT SET IS_POSTED = 1 WHERE pr_key = @PR_KEY";
                    var cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(strQr2);
                    // PR_KEY is bound as a string parameter rather than concatenated into the SQL
                    // text.
                    GARRERIAMain.DbMain.AddInParameter(cmd2, "@PR_KEY", DbType.String, row["PR_KEY"].ToString());
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd2);
                }
                
            }

            // Code 103 follows the 102 flow, but it gates on TTXNCQT and reads the reply time from
            // a different node.
            if (row["MLTDIEP"].ToString() == "103")
            {
                var strxml = row["DATA_OUT"].ToString();
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strxml);
                var nodeTTXNCQT = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TTXNCQT");
                if (nodeTTXNCQT != null)
                {
                    // TTXNCQT "1" gives status 0, and any other value gives status 1.
                    if (nodeTTXNCQT.InnerText == "1")
                    {
                        nodeTTXNCQT = xmlDoc.SelectSingleNode("/TDiep/DLieu");
                        var strencodeDLieu = System.Text.Encoding.UTF8.GetBytes(nodeTTXNCQT.InnerXml);

                        var nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        var mst = string.Empty;
                        if (nodeMLTDiep != null)
                        {
                            mst = nodeMLTDiep.InnerText;
                        }
                        var nodeMTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        var matdtchieu = string.Empty;
                        if (nodeMTDiep != null)
                        {
                            matdtchieu = nodeMTDiep.InnerText;
                        }
                        var gioxml = string.Empty;
                        // For code 103 the reply time comes from STBao/NTBao rather than
                        // DLTBao/TGNhan.
                        nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (nodeMLTDiep != null)
                        {
                            gioxml = nodeMLTDiep.InnerText;
                        }
                        var xmlDocument = CreateTDPH(GARRERIAMain, mst, matdtchieu, gioxml, 0);
                        System.IO.StringWriter str = new StringWriter();
                        XmlTextWriter writer = new XmlTextWriter(str);
                        xmlDocument.WriteTo(writer);
                        string strxml1 = str.ToString();
                        var invoiceobj = new inputTCT();
                        var strencode = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strxml1)).Replace("\r\n", "\n");
                        invoiceobj.base64XML = strencode;
                        var jsonStr = JsonConvert.SerializeObject(invoiceobj);
                        jsonStr = jsonStr.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, jsonStr);
                    }
                    else
                    {
                        var nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        var mst = string.Empty;
                        if (nodeMLTDiep != null)
                        {
                            mst = nodeMLTDiep.InnerText;
                        }
                        var nodeMTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        var matdtchieu = string.Empty;
                        if (nodeMTDiep != null)
                        {
                            matdtchieu = nodeMTDiep.InnerText;
                        }
                        var gioxml = string.Empty;
                        nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (nodeMLTDiep != null)
                        {
                            gioxml = nodeMLTDiep.InnerText;
                        }
                        var xmlDocument = CreateTDPH(GARRERIAMain, mst, matdtchieu, gioxml, 1);
                        System.IO.StringWriter str = new StringWriter();
                        XmlTextWriter writer = new XmlTextWriter(str);
                        xmlDocument.WriteTo(writer);
                        string strxml1 = str.ToString();
                        var invoiceobj = new inputTCT();
                        var strencode = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strxml1)).Replace("\r\n", "\n");
                        invoiceobj.base64XML = strencode;
                        var jsonStr = JsonConvert.SerializeObject(invoiceobj);
                        jsonStr = jsonStr.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, jsonStr);
                    }
                    
                    // Same posted flag as for code 102, and it is reached only when TTXNCQT
                    // exists.
                    var strQr2 = "UPDATE EINVOICE_TRACKING_OUT SET IS_POSTED = 1 WHERE pr_key = @PR_KEY";
                    var cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(strQr2);
                    GARRERIAMain.DbMain.AddInParameter(cmd2, "@PR_KEY", DbType.String, row["PR_KEY"].ToString());
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd2);
                }
                
            }

            // Code 204 gates on the LTBao node. Here, unlike the other codes, the time source
            // depends on the branch taken.
            if (row["MLTDIEP"].ToString() == "204")
            {
                var strxml = row["DATA_OUT"].ToString();
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strxml);
                var nodeLTBao = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LTBao");
                if (nodeLTBao != null)
                {
                    // LTBao "2" gives status 0, and any other value gives status 1.
                    if (nodeLTBao.InnerText == "2")
                    {
                        var nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        var mst = string.Empty;
                        if (nodeMLTDiep != null)
                        {
                            mst = nodeMLTDiep.InnerText;
                        }
                        var nodeMTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        var matdtchieu = string.Empty;
                        if (nodeMTDiep != null)
                        {
                            matdtchieu = nodeMTDiep.InnerText;
                        }
                        var nodeTGGui = string.Empty;
                        // In the LTBao "2" branch the reply time is taken from DLTBao/TGGui.
                        nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGGui");
                        if (nodeMLTDiep != null)
                        {
                            nodeTGGui = nodeMLTDiep.InnerText;
                        }
                        var xmlDocument = CreateTDPH(GARRERIAMain, mst, matdtchieu, nodeTGGui, 0);
                        System.IO.StringWriter str = new StringWriter();
                        XmlTextWriter writer = new XmlTextWriter(str);
                        xmlDocument.WriteTo(writer);
                        string strxml1 = str.ToString();
                        var invoiceobj = new inputTCT();
                        var strencode = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strxml1)).Replace("\r\n", "\n");
                        invoiceobj.base64XML = strencode;
                        var jsonStr = JsonConvert.SerializeObject(invoiceobj);
                        jsonStr = jsonStr.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, jsonStr);
                    }
                    else
                    {
                        var nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        var mst = string.Empty;
                        if (nodeMLTDiep != null)
                        {
                            mst = nodeMLTDiep.InnerText;
                        }
                        var nodeMTDiep = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        var matdtchieu = string.Empty;
                        if (nodeMTDiep != null)
                        {
                            matdtchieu = nodeMTDiep.InnerText;
                        }
                        var nodeTGGui = string.Empty;
                        // In this branch the reply time is taken from STBao/NTBao, as for code
                        // 103.
                        nodeMLTDiep = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (nodeMLTDiep != null)
                        {
                            nodeTGGui = nodeMLTDiep.InnerText;
                        }
                        var xmlDocument = CreateTDPH(GARRERIAMain, mst, matdtchieu, nodeTGGui, 1);
                        System.IO.StringWriter str = new StringWriter();
                        XmlTextWriter writer = new XmlTextWriter(str);
                        xmlDocument.WriteTo(writer);
                        string strxml1 = str.ToString();
                        var invoiceobj = new inputTCT();
                        var strencode = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strxml1)).Replace("\r\n", "\n");
                        invoiceobj.base64XML = strencode;
                        var jsonStr = JsonConvert.SerializeObject(invoiceobj);
                        jsonStr = jsonStr.Replace(":{", ":[{").Replace("},", "}],");
                        CallApiTCTPOST(GARRERIAMain, jsonStr);
                    }
                    
                    // Marks the 204 row posted, again only after a successful return from
                    // CallApiTCTPOST.
                    var strQr2 = "UPDATE EINVOICE_TRACKING_OUT SET IS_POSTED = 1 WHERE pr_key = @PR_KEY";
                    var cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(strQr2);
                    GARRERIAMain.DbMain.AddInParameter(cmd2, "@PR_KEY", DbType.String, row["PR_KEY"].ToString());
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd2);
                }
                
            }
        }
        /// <summary>
        /// Tạo text xml
        /// </summary>
        public static XmlDocument CreateXML(TDiep invoiceobj)
        {
            // Serializes the object with XmlSerializer into a memory stream and reloads it as an
            // XmlDocument, so it can be cleaned up before it is returned.
            XmlDocument xmlDoc = new XmlDocument();
            var serializer = new XmlSerializer(invoiceobj.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, invoiceobj);
                // The stream must be rewound after Serialize, otherwise Load would start reading
                // at the end and find no content.
                stream.Position = 0;
                xmlDoc.Load(stream);

                // The first child of XmlSerializer output is the XML declaration. Removing it
                // makes the document begin directly with the root element.
                xmlDoc.RemoveChild(xmlDoc.FirstChild);

                XmlElement root = xmlDoc.DocumentElement;
                // XmlSerializer adds xmlns:xsi and xmlns:xsd to the root by default. These lines
                // strip them, so the root keeps only the attributes coming from the object.
                root.Attributes.Remove(root.Attributes["xmlns:xsi"]);
                root.Attributes.Remove(root.Attributes["xmlns:xsd"]);
                var text1 = xmlDoc.InnerXml;
                var doc = System.Xml.Linq.XDocument.Parse(text1);
                // Removes every element for which IsEmpty returns true. ToArray takes a snapshot
                // first, because removing nodes while iterating the live Descendants sequence
                // would disturb that enumeration.
                foreach (var emptyElement in doc.Descendants().Where(IsEmpty).ToArray())
                    emptyElement.Remove();
                // The cleaned XDocument is converted back with ToXmlDocument, and that result
                // replaces the document loaded from the stream.
                xmlDoc = ToXmlDocument(doc);
                xmlDoc.PreserveWhitespace = true;
            }
            return xmlDoc;
        }

        /// <summary>
        /// Tạo tin nhắn phản hồi hiệu năng
        /// </summary>
        public static XmlDocument CreateTDPH(GARRERIAMain GARRERIAMain, string mst, string matdtchieu, string nntd, int status)
        {
            // Builds the reply envelope with MLTDiep fixed to "999" and receiver "TCT". PBan is
            // read from the PBAN_XML_PHTD system variable.
            var ttchung = new TTChung();
            ttchung.PBan = (GARRERIAMain.SystemVars.GetSystemVar(@"PBAN_XML_PHTD")).ToString();
            // Dashes are removed from mst. For example, "0101234567-001" becomes "0101234567001".
            ttchung.MNGui = mst.Replace("-", "");
            ttchung.MNNhan = "TCT";
            ttchung.MLTDiep = "999";
            // Message ID is the dash-free mst followed by an uppercase GUID with its 4 dashes
            // removed (32 hex characters). With the mst above, that gives 13 + 32 = 45 characters,
            // and the ID is new on every call.
            ttchung.MTDiep = mst.Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "");
            ttchung.MTDTChieu = matdtchieu;
            var tbao = new TBao();
            // TBao repeats the incoming message ID and names "TCT" as its sender.
            tbao.MTDiep = matdtchieu;
            tbao.MNGui = "TCT";
            // nntd is the time string that the caller took from the incoming XML. TTTNhan carries
            // the caller's status, which is 0 or 1.
            tbao.NNhan = nntd;
            tbao.TTTNhan = status;
            
            var dLieu = new DLieu();
            dLieu.TBao = tbao;
            var tdiep = new TDiep() { TTChung = ttchung, DLieu = dLieu };
            // The TDiep holds TTChung and a DLieu wrapping the TBao, and it is serialized through
            // CreateXML, so empty elements are dropped from the result.
            return CreateXML(tdiep);
        }
    }
}
