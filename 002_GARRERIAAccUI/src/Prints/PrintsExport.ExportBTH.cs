/*
 * Builds a summary document from sales rows, signs it, wraps it in an envelope, posts it, and
 * records the reply. ExportBTH turns each row of a sales table into a DLieu entry and looks up
 * related adjusted or replaced sales. It serialises the result through CreateXML, passes the file
 * to the signing call, nests the signed summary in a TDiep envelope and posts the base64 file with
 * CallApiTCTPOST. When the post returns a transaction code, UpdateBTH reads the stored results for
 * it, writes status and payload to PDF_FILE_TH through UpdateStatusBTH, and for some outcomes
 * posts a reply or throws GARRERIAException. The other methods are single-query helpers over
 * DM_PRINTS, SALE, PDF_FILE and PDF_FILE_TH, plus UpdatePrints, which saves a summary's detail
 * rows before inserting its header.
 */
using GARRERIA.Base.Systems;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GARRERIA.Base.Security;
using System.Data;
using System.Xml.Linq;
using System.Data.Common;
using System.Net.Http;
using GARRERIA.ShareBusiness.POS.HD;
using GARRERIA.ShareBusiness.Prints.TD;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.POS.BTH;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using GARRERIA.AccBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Serialises invoiceobj to filename in the shape the signing step reads. The serializer's
        /// XML declaration is dropped and an Id attribute holding id is put on the root's first
        /// child. The xsi and xsd namespace declarations are removed from the root, and descendants
        /// for which IsEmpty holds are pruned. The empty DSCKS, NNT and CCKSKhac elements are
        /// appended only after pruning, so they survive into the saved file.
        /// </summary>
        public static void CreateXML(GARRERIA.ShareBusiness.POS.BTH.BTHDLieu invoiceobj, string filename, string path, string id)
        {
            var xmlDocument = new XmlDocument();
            XmlSerializer xmlSerializer = new XmlSerializer(invoiceobj.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, invoiceobj);
                // Position is reset to 0 after writing; otherwise Load would start at the end of
                // the stream and find no content.
                xmlStream.Position = 0;
                xmlDocument.Load(xmlStream);
                // XmlSerializer writes an XML declaration before the root, so FirstChild is that
                // declaration; removing it leaves the root element as ChildNodes[0].
                xmlDocument.RemoveChild(xmlDocument.FirstChild);

                XmlNode nodelist;
                XmlNode child;

                // With the declaration gone, ChildNodes[0] is the root and its ChildNodes[0] is
                // the first serialised member, which is the node that receives the Id attribute.
                XmlNode node = xmlDocument.ChildNodes[0].ChildNodes[0];
                // create an attribute
                XmlAttribute attrib = xmlDocument.CreateAttribute("Id");
                attrib.Value = id;

                // don't forget to add it to the node
                node.Attributes.Append(attrib);

                XmlElement xel = xmlDocument.DocumentElement;
                // The serializer adds xmlns:xsi and xmlns:xsd to the root; removing them keeps
                // both declarations out of the saved file.
                xel.Attributes.Remove(xel.Attributes["xmlns:xsi"]);
                xel.Attributes.Remove(xel.Attributes["xmlns:xsd"]);
                // The round trip through XDocument lets the empty descendants be found with one
                // LINQ query; ToXmlDocument converts the result back for the DOM edits that
                // follow.
                XDocument xDocumentTemp = XDocument.Parse(xmlDocument.InnerXml);
                // ToArray copies the matches first, so removing nodes inside the loop does not
                // change the sequence being enumerated.
                var nodesToDelete = xDocumentTemp.Descendants().Where(IsEmpty).ToArray();
                foreach (var node3 in nodesToDelete)
                {
                    node3.Remove();
                }
                xmlDocument = ToXmlDocument(xDocumentTemp);

                // DSCKS goes last under the root, and NNT then CCKSKhac go inside it as its two
                // children, in that order.
                nodelist = xmlDocument.CreateNode(XmlNodeType.Element, "DSCKS", null);
                xmlDocument.DocumentElement.AppendChild(nodelist);
                nodelist = xmlDocument.CreateNode(XmlNodeType.Element, "NNT", null);
                XmlNode dsck = xmlDocument.DocumentElement["DSCKS"];
                dsck.AppendChild(nodelist);
                child = xmlDocument.CreateNode(XmlNodeType.Element, "CCKSKhac", null);
                dsck.AppendChild(child);

                // Whitespace preservation is turned on before Save, so the document is written as
                // it stands, without added indentation.
                xmlDocument.PreserveWhitespace = true;
                xmlDocument.Save(filename);
            }
        }

        /// <summary>
        /// Builds the summary from dt, writes and signs it, wraps it in a type-400 envelope and
        /// posts it. It returns false when signing fails or the authority returns an error reply,
        /// and true on every other path that does not throw, including when printrow is null.
        /// </summary>
        public static bool ExportBTH(GARRERIAMain GARRERIAMain, DataTable dt, string filename, string filename2, string path, string name, int tranno, DateTime trandate,
                                          string lky, string ky, short ldau, short slan, DataRow printrow, Guid prKey)
        {
            string mThousandSymbol = string.Empty;
            // THOUSAND_SYMBOL and DECIMAL_SYMBOL fall back to a space and a comma when blank. They
            // are used only when a tax rate is formatted in the last TSuat branch below.
            mThousandSymbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (mThousandSymbol == "")
            {
                mThousandSymbol = " ";
            }
            string mDecimalSymbol = string.Empty;
            mDecimalSymbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (mDecimalSymbol == "")
            {
                mDecimalSymbol = ",";
            }
            DataSet dsCustomerInfo = new DataSet();
            string query = string.Empty;

            // In the summary header, PBan and MSo are fixed, name and the numbering and period
            // fields come straight from the arguments, and NLap is trandate written as yyyy-MM-dd.
            GARRERIA.ShareBusiness.POS.BTH.TTChung ttchung = new GARRERIA.ShareBusiness.POS.BTH.TTChung();
            ttchung.PBan = "2.0.0";
            ttchung.MSo = "01/TH-HĐĐT";
            ttchung.Ten = name;
            ttchung.SBTHDLieu = tranno;
            ttchung.LKDLieu = lky;
            ttchung.KDLieu = ky;
            ttchung.LDau = ldau;
            ttchung.BSLThu = slan;
            ttchung.NLap = trandate.ToString("yyyy-MM-dd");

            // Reads the seller name and tax number from the organisation's XMLTT78 print row that
            // matches printrow's PRINTS_ID. TOP 1 keeps at most one row.
            query = @"SELECT TOP 1 PR_DETAIL_NAME, TAX_FILE_NUMBER FROM DM_PRINTS WHERE ORGANIZATION_ID = @ORGANIZATION_ID
                                         AND PRINTS_ID = @PRINTS_ID AND XML_TYPE = 'XMLTT78' ";
            DbCommand cmdPrints = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmdPrints, "@ORGANIZATION_ID", DbType.String, Convert.ToString(GARRERIAMain.UserInfo.OrganizationID));
            GARRERIAMain.DbMain.AddInParameter(cmdPrints, "@PRINTS_ID", DbType.String, printrow["PRINTS_ID"].ToString());
            DataTable dt11 = GARRERIAMain.DbMain.LoadDataTable(cmdPrints, "DM_PRINTS");
            string Dndson = string.Empty;
            // When no XMLTT78 print row exists for the organization, TNNT and MST stay unset, and
            // the envelope further down gets an empty MST too.
            if (dt11.Rows.Count > 0)
            {
                ttchung.TNNT = dt11.Rows[0]["PR_DETAIL_NAME"].ToString();
                ttchung.MST = dt11.Rows[0]["TAX_FILE_NUMBER"].ToString();
                Dndson = dt11.Rows[0]["TAX_FILE_NUMBER"].ToString();
            }
            // HDDIn and LHHoa get the same fixed values, 0 and 9, on every summary.
            ttchung.HDDIn = 0;
            ttchung.LHHoa = 9;
            List<GARRERIA.ShareBusiness.POS.BTH.DLieu> listdata = new List<GARRERIA.ShareBusiness.POS.BTH.DLieu>();
            GARRERIA.ShareBusiness.POS.BTH.DLieu dlieudata = null;
            // number gives each entry its STT, counting from 1 in the order of dt's rows, so a
            // three-row table yields STT 1, 2 and 3.
            int number = 0;
            foreach (DataRow row in dt.Rows)
            {
                number++;
                dlieudata = new GARRERIA.ShareBusiness.POS.BTH.DLieu();
                dlieudata.STT = number;
                dlieudata.KHMSHDon = row["TEMPLATE_PRINTS"].ToString();
                dlieudata.KHHDon = row["PRINTS_SERIE"].ToString();
                dlieudata.SHDon = row["VAT_TRAN_NO"].ToString();
                // The (DateTime) and (decimal) unboxing casts need non-null values of exactly
                // those types; DBNull.Value throws InvalidCastException.
                dlieudata.NLap = ((DateTime)row["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                dlieudata.TNMua = row["PR_DETAIL_NAME"].ToString();
                dlieudata.MSTNMua = row["TAX_FILE_NUMBER"].ToString();
                dlieudata.MKHang = row["PR_DETAIL_ID"].ToString();
                // Item code, name and unit are left empty on every entry, so each entry carries
                // only invoice-level totals.
                dlieudata.MHHDVu = string.Empty;
                dlieudata.THHDVu = string.Empty;
                dlieudata.DVTinh = string.Empty;
                // Math.Round without a mode rounds halves to even: a quantity of 2.5 becomes 2 and
                // 3.5 becomes 4. The amounts at this step and below round the same way.
                dlieudata.SLuong = Math.Round((decimal)row["QUANTITY"], 0);
                dlieudata.TTCThue = Math.Round((decimal)row["AMOUNT"], 0);

                // VAT_TAX_ID is trimmed before each comparison and mapped to a fixed TSuat text; a
                // blank id counts like "00" and gives "0%". Any other id falls through to
                // VAT_TAX_RATE, formatted with the system separators and TPSTVND and followed by
                // "%". That makes the rate column the only one read solely in that last branch.
                if (row["VAT_TAX_ID"].ToString().Trim() == "99")
                {
                    dlieudata.TSuat = "KCT";
                }
                else if (row["VAT_TAX_ID"].ToString().Trim() == "YY")
                {
                    dlieudata.TSuat = "KKKNT";
                }
                else if (row["VAT_TAX_ID"].ToString().Trim() == "05A")
                {
                    dlieudata.TSuat = "KHAC:0.5%";
                }
                else if (row["VAT_TAX_ID"].ToString().Trim() == "07")
                {
                    dlieudata.TSuat = "KHAC:7%";
                }
                else if (row["VAT_TAX_ID"].ToString().Trim() == "00" || row["VAT_TAX_ID"].ToString().Trim() == string.Empty)
                {
                    dlieudata.TSuat = "0%";
                }
                else
                {
                    dlieudata.TSuat = GARRERIA.Base.Utilities.Functions.ConvertToString((decimal)row["VAT_TAX_RATE"], mDecimalSymbol, mThousandSymbol, GARRERIAMain.TPSTVND) + "%";
                }
                dlieudata.TgTThue = Math.Round((decimal)row["VAT_TAX_AMOUNT"], 0);
                dlieudata.TgTTToan = Math.Round((decimal)row["TOTAL_AMOUNT"], 0);

                // Two lookups per row find the sales named by ADJUST_PR_KEY and REPLACE_PR_KEY; an
                // empty table means no related sale of that kind. Each row of dt costs two extra
                // database round trips.
                query = @"SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE, PRINTS_ID 
                                        FROM SALE WHERE PR_KEY = @PR_KEY ";
                DbCommand cmdAdjust = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(cmdAdjust, "@PR_KEY", DbType.String, row["ADJUST_PR_KEY"].ToString());
                DataTable dt13 = GARRERIAMain.DbMain.LoadDataTable(cmdAdjust, "TMP_ADJUST_VAT");
                query = @"SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE, PRINTS_ID 
                                        FROM SALE WHERE PR_KEY = @PR_KEY ";
                DbCommand cmdReplace = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(cmdReplace, "@PR_KEY", DbType.String, row["REPLACE_PR_KEY"].ToString());
                DataTable dt12 = GARRERIAMain.DbMain.LoadDataTable(cmdReplace, "TMP_REPLACE_VAT");
                // TThai is chosen by priority. A cancelled or deleted status gives 1 even when
                // related sales exist; otherwise a sale found through ADJUST_PR_KEY gives 2, one
                // found through REPLACE_PR_KEY gives 3, and only an issued status with neither
                // gives 0. A row matching none of these gets no TThai assignment here.
                if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD || row["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                {
                    dlieudata.TThai = 1;
                }
                else if (dt13.Rows.Count > 0)
                {
                    dlieudata.TThai = 2;
                }
                else if (dt12.Rows.Count > 0)
                {
                    dlieudata.TThai = 3;
                }
                else if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH)
                {
                    dlieudata.TThai = 0;
                }
                string LHDTT = string.Empty;
                // The related-invoice fields are filled first from the replaced sale and then from
                // the adjusted sale. When both exist the second block overwrites the first, so the
                // adjusted sale's values win. LHDCLQuan is "3" when CheckLHDTT32 accepts that
                // sale's PRINTS_ID and "1" otherwise.
                if (dt12.Rows.Count > 0)
                {
                    if (CheckLHDTT32(GARRERIAMain, dt12.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        LHDTT = "3";
                    }
                    else
                    {
                        LHDTT = "1";
                    }
                    dlieudata.LHDCLQuan = LHDTT;
                    dlieudata.KHMSHDCLQuan = dt12.Rows[0]["TEMPLATE_SERIE"].ToString();
                    dlieudata.KHHDCLQuan = dt12.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    dlieudata.SHDCLQuan = dt12.Rows[0]["VAT_TRAN_NO"].ToString();
                }
                if (dt13.Rows.Count > 0)
                {
                    if (CheckLHDTT32(GARRERIAMain, dt13.Rows[0]["PRINTS_ID"].ToString()))
                    {
                        LHDTT = "3";
                    }
                    else
                    {
                        LHDTT = "1";
                    }
                    dlieudata.LHDCLQuan = LHDTT;
                    dlieudata.KHMSHDCLQuan = dt13.Rows[0]["TEMPLATE_SERIE"].ToString();
                    dlieudata.KHHDCLQuan = dt13.Rows[0]["VAT_TRAN_SERIE"].ToString();
                    dlieudata.SHDCLQuan = dt13.Rows[0]["VAT_TRAN_NO"].ToString();
                }
                dlieudata.GChu = string.Empty;
                listdata.Add(dlieudata);
            }


            // The serializer walks this graph: BTHDLieu holds DLBTHop, which holds the TTChung
            // header and NDBTHDLieu with the entry list.
            NDBTHDLieu ndbthDLieu = new NDBTHDLieu();

            DLBTHop dlieuTH = new DLBTHop();

            GARRERIA.ShareBusiness.POS.BTH.BTHDLieu invoiceObj = new GARRERIA.ShareBusiness.POS.BTH.BTHDLieu();

            ndbthDLieu.DSDLieu = listdata;


            dlieuTH.TTChung = ttchung;
            dlieuTH.NDBTHDLieu = ndbthDLieu;

            invoiceObj.DLBTHop = dlieuTH;

            // The summary is written to filename with prKey as its Id, and that file is what the
            // signing call below receives.
            CreateXML(invoiceObj, filename, path, prKey.ToString());
            string type = string.Empty;
            if (printrow != null)
            {
                // type is "2" for an XMLTT78 print row and "1" for any other XML_TYPE. It is
                // passed to the signing call along with the fixed "TBSS" argument and the URL read
                // from SIGN_URL.
                if (printrow["XML_TYPE"].ToString() == "XMLTT78")
                {
                    type = "2";
                }
                else
                {
                    type = "1";
                }
                string url_token = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
                string url_sign = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
                //ky ban dau
                if (GARRERIACertificate.SignSavisTT78(GARRERIAMain, printrow["USER_SIGN"].ToString(), url_sign,
                                        prKey.ToString(), filename, filename2, printrow["PR_DETAIL_NAME_EN"].ToString(), printrow["XML_TYPE"].ToString(), "TBSS", type))
                {
                    // The file is loaded into memory here, with whitespace kept, because filename
                    // is overwritten by the envelope a few lines later. If these steps swapped
                    // places, the envelope rather than the summary would be imported below.
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.PreserveWhitespace = true;
                    xmlDoc.Load(filename);

                    //Begin: TT78 nê tao thông điệp mới KTQL.
                    GARRERIA.ShareBusiness.Prints.TD.TTChung ttchungTD = new GARRERIA.ShareBusiness.Prints.TD.TTChung();
                    ttchungTD.PBan = "2.0.0";
                    // MNGui is "K" plus the trimmed MNGUI setting with hyphens removed, and MTDiep
                    // appends 32 upper-case hex digits from a new GUID. A setting of "AB-12" gives
                    // MNGui "KAB12" and an MTDiep of "KAB12" followed by those 32 digits, new on
                    // every send.
                    ttchungTD.MNGui = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "");
                    ttchungTD.MNNhan = "TCT";
                    ttchungTD.MLTDiep = "400";
                    ttchungTD.MTDiep = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "");
                    ttchungTD.MTDTChieu = string.Empty;
                    ttchungTD.MST = Dndson.Trim();
                    // SLuong is 1 because exactly one summary is nested in the envelope.
                    ttchungTD.SLuong = 1;

                    GARRERIA.ShareBusiness.Prints.TD.TDiep tDiep = new GARRERIA.ShareBusiness.Prints.TD.TDiep();
                    GARRERIA.ShareBusiness.Prints.TD.DLieu dLieuTD = new GARRERIA.ShareBusiness.Prints.TD.DLieu();

                    tDiep.TTChung = ttchungTD;
                    tDiep.DLieu = dLieuTD;

                    // The three-argument CreateXML writes the envelope over filename; the summary
                    // survives only in xmlDoc from this point on.
                    CreateXML(tDiep, filename, path);
                    //End: TT78 nê tao thông điệp mới KTQL.

                    //Đính kèm file
                    XmlDocument xmlDocLS = new XmlDocument();
                    xmlDocLS.Load(filename);
                    // A new DLieu element is appended to the envelope root, and the summary is
                    // imported under ChildNodes[1]. ImportNode is needed because the summary
                    // belongs to another XmlDocument. The target is picked by position, so the
                    // intended container must be the root's second child at this point.
                    XmlNode dlieu = xmlDocLS.CreateNode(XmlNodeType.Element, "DLieu", null);
                    xmlDocLS.DocumentElement.AppendChild(dlieu);
                    XmlNode nodeBTH = xmlDocLS.ImportNode(xmlDoc.DocumentElement, true);
                    xmlDocLS.DocumentElement.ChildNodes[1].AppendChild(nodeBTH);

                    xmlDocLS.PreserveWhitespace = true;
                    xmlDocLS.Save(filename);

                    GARRERIA.ShareBusiness.POS.HD.inputTCT body = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                    // The whole envelope file, with the nested summary, is base64-encoded as the
                    // post body's base64XML.
                    string encodedString = Convert.ToBase64String(File.ReadAllBytes(filename)).Replace("\r\n", "\n");
                    body.base64XML = encodedString;

                    string json = JsonConvert.SerializeObject(body);
                    // Every ":{" becomes ":[{" and every "}," becomes "}],", turning object values
                    // followed by another property into one-element arrays: {"a":{"b":1},"c":2}
                    // becomes {"a":[{"b":1}],"c":2}. Base64 text has no braces or colons, so the
                    // encoded file is unaffected.
                    json = json.Replace(":{", ":[{").Replace("},", "}],");
                    string s = CallApiTCTPOST(GARRERIAMain, json);

                    GARRERIA.ShareBusiness.POS.HD.outputTCT output = JsonConvert.DeserializeObject<GARRERIA.ShareBusiness.POS.HD.outputTCT>(s);
                    // A non-empty maGDich counts as acceptance. UpdateBTH is then called with an
                    // empty status, so none of its already-handled guards block it. A
                    // GARRERIAException from UpdateBTH propagates out of ExportBTH instead of
                    // returning a value.
                    if (output.maGDich != string.Empty)
                    {
                        UpdateBTH(GARRERIAMain, output.maGDich, prKey.ToString(), "");
                    }
                    else
                    {
                        // The error response is parsed, and the rejected send is reported as
                        // false.
                        JsonConvert.DeserializeObject<GARRERIA.ShareBusiness.POS.HD.outputErrTCT>(s);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Acts on the results stored for transaction maGDich, read through CheckResultTK. The
        /// newest row with MLTDIEP 204 is handled first, and the newest 999 row is examined only
        /// when no 204 row exists. status is the code last recorded for the summary; each branch
        /// runs only when its own code differs, so a result already handled is not written or
        /// answered again.
        /// </summary>
        public static void UpdateBTH(GARRERIAMain GARRERIAMain, string maGDich, string pr_key, string status)
        {
            DataTable dt = CheckResultTK(GARRERIAMain, maGDich);
            DataView dv = new DataView(dt, "MLTDIEP = '204'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
            // A fresh GUID-named temp folder is created on every call, even when no branch uses
            // it; filename2 inside it is where CreateTDPH is asked to build the reply.
            string path = getForderTemp() + Guid.NewGuid().ToString();
            string filename2 = path + "\\" + Guid.NewGuid().ToString() + "_" + System.DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            CreateDirectory(path);
            if (dv.Count > 0)
            {
                string result = dv[0]["DATA_OUT"].ToString();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result);
                // LTBao picks the branch. Only "2", "4" and "9" are handled, and any other value
                // or a missing LTBao node leaves the record unchanged.
                XmlNode Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LTBao");
                string bsd = string.Empty;
                if (Name != null)
                {
                    if (Name.InnerText == "2" && status != "204_2")
                    {
                        // The inner XML of DLieu, not the element itself, is base64-encoded from
                        // its UTF-8 bytes. UpdateStatusBTH decodes it again before writing DATA.
                        Name = xmlDoc.SelectSingleNode("/TDiep/DLieu");
                        bsd = Convert.ToBase64String(Encoding.UTF8.GetBytes(Name.InnerXml));
                        UpdateStatusBTH(GARRERIAMain, bsd, pr_key, maGDich, "CQT", "204_2");
                        // MNNhan, MTDiep and TGGui default to empty when absent. They go to
                        // CreateTDPH with flag 0 in this branch, while the "4" and "9" branches
                        // pass 1.
                        Name = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string mnnhan = string.Empty;
                        if (Name != null)
                        {
                            mnnhan = Name.InnerText;
                        }
                        Name = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string mtdiep = string.Empty;
                        if (Name != null)
                        {
                            mtdiep = Name.InnerText;
                        }
                        string gGui = string.Empty;
                        Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGGui");
                        if (Name != null)
                        {
                            gGui = Name.InnerText;
                        }
                        string returnPathPH = CreateTDPH(GARRERIAMain, mnnhan, mtdiep, gGui, 0, filename2);

                        GARRERIA.ShareBusiness.POS.HD.inputTCT body = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                        Encoding encoding = Encoding.UTF8;
                        // The reply file from CreateTDPH is base64-encoded and posted in the same
                        // body shape as the original send; the response string is not examined.
                        string encodedString = Convert.ToBase64String(File.ReadAllBytes(returnPathPH));
                        var newString = encodedString.Replace("\r\n", "\n");
                        body.base64XML = encodedString;


                        string json = JsonConvert.SerializeObject(body);
                        json = json.Replace(":{", ":[{").Replace("},", "}],");
                        string s = CallApiTCTPOST(GARRERIAMain, json);
                    }
                    else if (Name.InnerText == "4" && status != "204_4")
                    {
                        // This outcome stores no payload, so DATA is written from a null byte
                        // array.
                        UpdateStatusBTH(GARRERIAMain, string.Empty, pr_key, maGDich, "KOHOPLE", "204_4");
                        // The error text joins MLoi and MTLoi with a hyphen. MLoi "A" and MTLoi
                        // "B" give "A-B", MTLoi alone gives "-B", and when both are missing the
                        // fixed message below is used.
                        Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung/MLoi");
                        string mLoi = string.Empty;
                        if (Name != null)
                        {
                            mLoi = Name.InnerText;
                        }
                        Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LBTHKXDau/DSBTHop/BTHop/DSLDTTChung/LDTTChung/MTLoi");
                        if (Name != null)
                        {
                            mLoi = mLoi + "-" + Name.InnerText;
                        }
                        if (mLoi == string.Empty)
                        {
                            mLoi = "Có lỗi trong quá trình thực thi";
                        }
                        Name = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string mnnhan = string.Empty;
                        if (Name != null)
                        {
                            mnnhan = Name.InnerText;
                        }
                        Name = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string mtdiep = string.Empty;
                        if (Name != null)
                        {
                            mtdiep = Name.InnerText;
                        }
                        string gGui = string.Empty;
                        Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGGui");
                        if (Name != null)
                        {
                            gGui = Name.InnerText;
                        }
                        string returnPathPH = CreateTDPH(GARRERIAMain, mnnhan, mtdiep, gGui, 1, filename2);

                        GARRERIA.ShareBusiness.POS.HD.inputTCT body = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                        Encoding encoding = Encoding.UTF8;
                        string encodedString = Convert.ToBase64String(File.ReadAllBytes(returnPathPH));
                        var newString = encodedString.Replace("\r\n", "\n");
                        body.base64XML = encodedString;


                        string json = JsonConvert.SerializeObject(body);
                        json = json.Replace(":{", ":[{").Replace("},", "}],");
                        // The status write and the reply both happen before the exception is
                        // thrown, so they persist even though the caller sees a failure.
                        string s = CallApiTCTPOST(GARRERIAMain, json);

                        //Phat sinh lỗi
                        throw new GARRERIAException(mLoi);
                    }
                    else if (Name.InnerText == "9" && status != "204_9")
                    {
                        // This branch works like the "2" branch, but records status KTRADL with
                        // code 204_9 and passes reply flag 1.
                        Name = xmlDoc.SelectSingleNode("/TDiep/DLieu");
                        bsd = Convert.ToBase64String(Encoding.UTF8.GetBytes(Name.InnerXml));
                        UpdateStatusBTH(GARRERIAMain, bsd, pr_key, maGDich, "KTRADL", "204_9");
                        Name = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string mnnhan = string.Empty;
                        if (Name != null)
                        {
                            mnnhan = Name.InnerText;
                        }
                        Name = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string mtdiep = string.Empty;
                        if (Name != null)
                        {
                            mtdiep = Name.InnerText;
                        }
                        string gGui = string.Empty;
                        Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGGui");
                        if (Name != null)
                        {
                            gGui = Name.InnerText;
                        }
                        string returnPathPH = CreateTDPH(GARRERIAMain, mnnhan, mtdiep, gGui, 1, filename2);

                        GARRERIA.ShareBusiness.POS.HD.inputTCT body = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                        Encoding encoding = Encoding.UTF8;
                        string encodedString = Convert.ToBase64String(File.ReadAllBytes(returnPathPH));
                        var newString = encodedString.Replace("\r\n", "\n");
                        body.base64XML = encodedString;


                        string json = JsonConvert.SerializeObject(body);
                        json = json.Replace(":{", ":[{").Replace("},", "}],");
                        string s = CallApiTCTPOST(GARRERIAMain, json);
                    }
                }
            }
            //lấy thông báo để update
            else
            {
                // Without a 204 row, the newest 999 row decides. TTTNhan "0" records KTRADL under
                // 999_0, while "1" records KOHOPLE under 999_1 and throws. No reply is posted for
                // a 999 result, and any other value changes nothing.
                dv = new DataView(dt, "MLTDIEP = '999'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    string result = dv[0]["DATA_OUT"].ToString();
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(result);
                    XmlNode Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/TTTNhan");
                    if (Name != null)
                    {
                        if (Name.InnerText == "0" && status != "999_0")
                        {
                            UpdateStatusBTH(GARRERIAMain, string.Empty, pr_key, maGDich, "KTRADL", "999_0");
                            return;
                        }
                        else if (Name.InnerText == "1" && status != "999_1")
                        {
                            UpdateStatusBTH(GARRERIAMain, string.Empty, pr_key, maGDich, "KOHOPLE", "999_1");
                            // The message is assembled as in the 204 rejection, here from MLoi and
                            // MTa under DSLDo/LDo.
                            Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MLoi");
                            string mLoi = string.Empty;
                            if (Name != null)
                            {
                                mLoi = Name.InnerText;
                            }
                            Name = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MTa");
                            if (Name != null)
                            {
                                mLoi = mLoi + "-" + Name.InnerText;
                            }
                            if (mLoi == string.Empty)
                            {
                                mLoi = "Có lỗi trong quá trình thực thi";
                            }
                            throw new GARRERIAException(mLoi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the outcome to the PDF_FILE_TH row for pr_key. base64 is decoded into DATA, or
        /// DATA gets null when base64 is empty. STATUS, MA_GDICH and MLTDIEP are overwritten
        /// together, and malformed base64 makes Convert.FromBase64String throw FormatException
        /// before any write.
        /// </summary>
        public static void UpdateStatusBTH(GARRERIAMain GARRERIAMain, string base64, string pr_key, string magdich, string status, string mltdiep)
        {
            byte[] byteArray = null;
            if (base64 != string.Empty)
            {
                byteArray = Convert.FromBase64String(base64);
            }

            if (pr_key != System.Guid.Empty.ToString())
            {
                string query = @"UPDATE PDF_FILE_TH SET DATA = @DATA, STATUS = @STATUS, MA_GDICH = @MA_GDICH, MLTDIEP = @MLTDIEP
                   WHERE pr_key = @PR_KEY";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.Binary, byteArray);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, status);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, magdich);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, mltdiep);
                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Returns true only when printsId exists in DM_PRINTS and starts with GTKT or XKNB.
        /// ExecuteScalar yields null when no row matches, which gives false; ExportBTH turns true
        /// into LHDCLQuan "3" and false into "1".
        /// </summary>
        public static bool CheckLHDTT32(GARRERIAMain GARRERIAMain, string printsId)
        {
            string query = @"SELECT 'TRUE' FROM DM_PRINTS 
                                            WHERE (PRINTS_ID like 'GTKT%' OR PRINTS_ID LIKE 'XKNB%') AND PRINTS_ID = @PRINTS_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_ID", DbType.String, printsId);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != System.DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the MLTDIEP code UpdateStatusBTH stores, such as "204_2" or "999_1", or an empty
        /// string when the row is missing or the column is null. That is the form of code UpdateBTH
        /// compares against its status argument.
        /// </summary>
        public static string GetStatusBTH(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string query = @"SELECT MLTDIEP FROM PDF_FILE_TH 
                                            WHERE pr_key = @PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != System.DBNull.Value)
            {
                return result.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Performs the same lookup as GetStatusBTH, but against PDF_FILE instead of PDF_FILE_TH.
        /// </summary>
        public static string GetStatusHD(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string query = @"SELECT MLTDIEP FROM PDF_FILE 
                                            WHERE pr_key = @PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != System.DBNull.Value)
            {
                return result.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// True when a PDF_FILE_TH row already exists with these LKDLIEU, KDLIEU, ORGANIZATION_ID
        /// and SBTHDLIEU values, meaning that summary number is in use.
        /// </summary>
        public static bool CheckSummaryNumber(GARRERIAMain GARRERIAMain, string loaiky, string kydlieu, string organizationId, int number)
        {
            string query = @"SELECT 'TRUE' FROM PDF_FILE_TH 
                                            WHERE LKDLIEU = @LKDLIEU AND KDLIEU = @KDLIEU AND ORGANIZATION_ID = @ORGANIZATION_ID and SBTHDLIEU = @SBTHDLIEU";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@LKDLIEU", DbType.String, loaiky);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@KDLIEU", DbType.String, kydlieu);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, organizationId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@SBTHDLIEU", DbType.Int32, number);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != System.DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns at most one DM_PRINTS row for the organisation, in a table named TMP_PRINTS that
        /// is empty when there is none.
        /// </summary>
        public static DataTable GetPrintsByOrg(GARRERIAMain GARRERIAMain, string mOrganizationId)
        {
            string query = string.Empty;
            query = @"SELECT TOP 1 * FROM DM_PRINTS 
                                            WHERE ORGANIZATION_ID = @ORGANIZATION_ID ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, mOrganizationId);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "TMP_PRINTS");
        }

        /// <summary>
        /// Counts distinct summary numbers, not rows. The inner query groups by SBTHDLIEU within
        /// the filter, so rows numbered 1, 1 and 2 count as 2.
        /// </summary>
        public static int CoutPdfSummary(GARRERIAMain GARRERIAMain, string loaiky, string kydlieu, string organizationId)
        {
            string query = @"SELECT COUNT(*)
                                                    FROM(SELECT SBTHDLIEU 
                                                    FROM PDF_FILE_TH 
                                                    WHERE LKDLIEU = @LKDLIEU AND KDLIEU = @KDLIEU AND ORGANIZATION_ID = @ORGANIZATION_ID 
                                                    GROUP BY LKDLIEU,KDLIEU,ORGANIZATION_ID,SBTHDLIEU) A";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@LKDLIEU", DbType.String, loaiky);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@KDLIEU", DbType.String, kydlieu);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, organizationId);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != System.DBNull.Value)
            {
                return Convert.ToInt16(result);
            }
            return 0;
        }

        /// <summary>
        /// Counts rows, not distinct numbers, limited to LDAU = 0 and one SBTHDLIEU; two such rows
        /// for number 3 give 2.
        /// </summary>
        public static int CoutPdfSummaryBS(GARRERIAMain GARRERIAMain, string loaiky, string kydlieu, string organizationId, int number)
        {
            string query = @"SELECT COUNT(*) 
                                            FROM PDF_FILE_TH 
                                            WHERE LKDLIEU = @LKDLIEU AND KDLIEU = @KDLIEU AND ORGANIZATION_ID = @ORGANIZATION_ID and LDAU = 0 AND SBTHDLIEU = @SBTHDLIEU";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@LKDLIEU", DbType.String, loaiky);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@KDLIEU", DbType.String, kydlieu);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, organizationId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@SBTHDLIEU", DbType.Int32, number);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != System.DBNull.Value)
            {
                return Convert.ToInt16(result);
            }
            return 0;
        }

        /// <summary>
        /// Saves one PrintsSummaryObject per row of dt through PrintsSummaryManager, then inserts
        /// the summary header with InsertPDFSummary. Each object gets a new Pr_Key and links to its
        /// sale through Pr_Key_sale and to the summary through prkeySummary. Update runs first, so
        /// a failure there stops before the header is inserted.
        /// </summary>
        public static void UpdatePrints(GARRERIAMain ftsmain, string mMode, Guid prkeySummary, DataTable dt, DateTime trandate, int tranno, string name, string lky, string ky, int ldau, int bsung, int slan, string tky, DateTime daystart, DateTime dayend)
        {
            PrintsSummaryManager mMainData = null;
            mMainData = new PrintsSummaryManager(ftsmain);
            // The list is cleared so that Update sends only the rows built in this call.
            mMainData.PrintsObjectList.Clear();
            PrintsSummaryObject newRow = null;
            foreach (DataRow row in dt.Rows)
            {
                newRow = new PrintsSummaryObject();

                newRow.Pr_Key = Guid.NewGuid();
                // The Guid, string and DateTime? casts unbox directly, so these columns must be
                // non-null. DBNull.Value throws InvalidCastException, Vat_Tran_Date included.
                newRow.Pr_Key_sale = (Guid)row["PR_KEY"];
                newRow.Pr_Key_Summary = prkeySummary;
                newRow.ADJUST_PR_KEY = (Guid)row["Adjust_Pr_Key"];
                newRow.REPLACE_PR_KEY = (Guid)row["Replace_Pr_Key"];
                newRow.Tran_Id = (string)row["TRAN_ID"];
                newRow.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                newRow.Tran_No = (string)row["TRAN_NO"];
                newRow.Vat_Tran_No = (string)row["Vat_Tran_No"];
                newRow.Vat_Tran_Date = (DateTime?)row["Vat_Tran_Date"];
                newRow.Prints_Id = (string)row["Prints_Id"];
                newRow.Prints_Serie = (string)row["Prints_Serie"];
                newRow.Template_Prints = (string)row["Template_Prints"];
                newRow.Pr_Detail_Id = (string)row["Pr_Detail_Id"];
                newRow.Pr_Detail_Name = (string)row["Pr_Detail_Name"];
                newRow.Tax_File_Number = (string)row["Tax_File_Number"];
                // Item id, name and unit are blank, matching the totals-only entries ExportBTH
                // writes.
                newRow.Item_Id = string.Empty;
                newRow.Item_Name = string.Empty;
                newRow.Unit_Id = string.Empty;
                // Numeric columns go through Convert.ToDecimal, which accepts any boxed numeric
                // type rather than only decimal.
                newRow.Quantity = Convert.ToDecimal(row["QUANTITY"]);
                newRow.Unit_Price = Convert.ToDecimal(row["Unit_Price"]);
                newRow.Amount = Convert.ToDecimal(row["Amount"]);
                newRow.Vat_Tax_rate = Convert.ToDecimal(row["Vat_Tax_rate"]);
                newRow.Vat_Tax_Amount = Convert.ToDecimal(row["Vat_Tax_Amount"]);
                newRow.Organization_Id = row["ORGANIZATION_ID"].ToString();
                newRow.Status_Prints = row["STATUS_PRINTS"].ToString();
                newRow.DELETE_PR_KEY = (Guid)row["DELETE_PR_KEY"];
                mMainData.Add(newRow.Copy());
            }
            mMainData.Update();
            //update pdf
            InsertPDFSummary(ftsmain, prkeySummary, name, trandate, tranno, lky, ky, ldau, slan, tky, daystart, dayend);
        }
    }
}
