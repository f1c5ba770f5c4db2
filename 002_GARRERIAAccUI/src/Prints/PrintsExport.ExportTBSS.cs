/*
 * Builds, signs and sends a notice that lists invoice errors, then handles the replies to it and
 * records each outcome in TBSS_FILE. ExportTBSS turns the notification manager's header row and
 * detail rows into a TBao object and serializes it with CreateXML. It has the XML signed, wraps
 * the signed XML in a TDiep envelope and posts it as JSON through CallApiTCTPOST. UpdateTBSS later
 * reads the reply messages for a transaction code and takes the newest one for each MLTDIEP. It
 * then sets the notification status, stores the outcome through UploadTBSS and, for some codes,
 * posts a reply message back. GetMGDichTBSS and GetPrKeyTBSS look up a transaction code from a
 * notification key and a key from a code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using System.IO;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.AccReport.Prints;
using System.Xml.Serialization;
using System.Xml.Linq;
using GARRERIA.Tools;
using System.Data.Common;
using log4net;
using System.Security.Claims;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Printing;
namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        #region TB SHDon so/sai
        /// <summary>
        /// Reads the header from ObjectList[0] row 0 and the listed invoices from ObjectList[1], so
        /// both tables must be loaded and the header must have at least one row. The unsigned
        /// notice is written to filename, and the signing step is given filename2. When signing
        /// succeeds, filename2 ends up holding the signed notice inside its envelope, and that file
        /// is what gets posted. Nothing past signing runs when the signing row is missing or
        /// signing returns false, and no error is raised in either case.
        /// </summary>
        public static void ExportTBSS(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, GARRERIA.AccBusiness.Prints.Prints_NotificationManager voucherManaer, string filename, string filename2, string path, string pr_key, string taxfilenumber)
        {
            string comma = string.Empty;
            // A blank THOUSAND_SYMBOL falls back to "." and a blank DECIMAL_SYMBOL falls back to
            // ",". A non-blank value is used trimmed.
            string nComma = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim() == "" ? "." : GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();

            string point = string.Empty;
            string nPoint = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim() == "" ? "," : GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            
            DataSet ds = new DataSet();

            string b64XML = string.Empty;
            GARRERIA.ShareBusiness.Prints.TBSS.DLTBao dlTBao = new GARRERIA.ShareBusiness.Prints.TBSS.DLTBao();
            // The PBan value for the notice body comes from a system variable. The envelope's PBan
            // is read from a separate variable further down.
            dlTBao.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TBSS").ToString();

            ///Thông tin chung
            dlTBao.MSo = voucherManaer.ObjectList[0].DataTable.Rows[0]["TK_CODE"].ToString();
            // Fixed title text written into every notice.
            dlTBao.Ten = "Thông báo hóa đơn điện tử có sai sót";
            // Only the TK_TYPE values "1" and "2" are copied. Any other value, such as "3" or a
            // null, leaves Loai empty.
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TK_TYPE"].ToString() == "1")
            {
                dlTBao.Loai = "1";
            }
            else if (voucherManaer.ObjectList[0].DataTable.Rows[0]["TK_TYPE"].ToString() == "2")
            {
                dlTBao.Loai = "2";
            }
            else
            {
                dlTBao.Loai = string.Empty;
            }
            // This date is optional: a DBNull leaves NTBCCQT unset. TRAN_DATE and each
            // VAT_TRAN_DATE below are cast without such a check, so a null there throws
            // InvalidCastException.
            if (voucherManaer.ObjectList[0].DataTable.Rows[0]["MCQT_TRAN_DATE"] != DBNull.Value)
            {
                dlTBao.NTBCCQT = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["MCQT_TRAN_DATE"]).ToString("yyyy-MM-dd");
            }
           
            dlTBao.So = voucherManaer.ObjectList[0].DataTable.Rows[0]["MCQT_TRAN_NO"].ToString();
            // MCQT takes VAT_PR_DETAIL_ID, which is the same key used just below to look up the
            // tax office name in DM_VAT_COMPANY.
            dlTBao.MCQT = voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString();
            // Each lookup returns a row or null. A null leaves the matching name field empty
            // rather than failing.
            DataRow prdetailRow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            DataRow vatcompanyRow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_VAT_COMPANY", "VAT_COMPANY_NAME", "VAT_COMPANY_ID", voucherManaer.ObjectList[0].DataTable.Rows[0]["VAT_PR_DETAIL_ID"].ToString());
            if (prdetailRow != null)
            {
                dlTBao.TNNT = prdetailRow["PR_DETAIL_NAME"].ToString();
            }
            else
            {
                dlTBao.TNNT = string.Empty;
            };
            dlTBao.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString();
            if (vatcompanyRow != null)
            {
               dlTBao.TCQT = vatcompanyRow["VAT_COMPANY_NAME"].ToString();
            }
            else
            {
               dlTBao.TCQT = string.Empty;
            }
            dlTBao.MDVQHNSach = voucherManaer.ObjectList[0].DataTable.Rows[0]["MDVQHNSach"].ToString();
            dlTBao.DDanh = voucherManaer.ObjectList[0].DataTable.Rows[0]["PLACES"].ToString();
            // Dates are written in the yyyy-MM-dd format. For example, the 5th of March becomes
            // "...-03-05" with the year first.
            dlTBao.NTBao = ((DateTime)voucherManaer.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]).ToString("yyyy-MM-dd");
            List<GARRERIA.ShareBusiness.Prints.TBSS.HDon> lstHDon = new List<GARRERIA.ShareBusiness.Prints.TBSS.HDon>();
            // A DataTable can belong to only one DataSet, so the copy can be added here even if
            // the manager's table already sits in one. Renaming the copy to TBL_DETAIL also leaves
            // the original untouched.
            DataTable dtKhaiThue = voucherManaer.ObjectList[1].DataTable.Copy();
            dtKhaiThue.TableName = "TBL_DETAIL";
            ds.Tables.Add(dtKhaiThue);
            // Running row counter for STT. It goes up for every row that has an invoice number or
            // a PRINTS_ID, and does not go up for a row that has neither.
            short cnt = 0;
            string prints_id = string.Empty;
            GARRERIA.ShareBusiness.Prints.TBSS.HDon hDon = null;
            foreach (DataRow row in ds.Tables["TBL_DETAIL"].Rows)
            {
                hDon = new GARRERIA.ShareBusiness.Prints.TBSS.HDon();
                // Trace for three rows (VAT_TRAN_NO, PRINTS_ID): ("1","P") gives cnt 1 and STT 1,
                // ("2","") gives cnt 2 and STT 0, and ("3","P") gives cnt 3 and STT 3. A row with
                // both values empty keeps the current cnt as its STT.
                if (row["VAT_TRAN_NO"].ToString() != string.Empty || row["PRINTS_ID"].ToString() != string.Empty)
                {
                    cnt++;
                }

                // A row with an invoice number but no PRINTS_ID gets STT 0 instead of its running
                // position. Its position is still counted, so the next numbered row skips a
                // number.
                if (row["VAT_TRAN_NO"].ToString() != string.Empty && row["PRINTS_ID"].ToString() == string.Empty)
                {
                    hDon.STT = 0;
                }
                else
                {
                    hDon.STT = cnt;
                }

                hDon.MCQTCap = row["VAT_CODE"].ToString();
                hDon.KHMSHDon = row["TEMPLATE_PRINTS"].ToString();
                hDon.KHHDon = row["VAT_TRAN_SERIE"].ToString();
                hDon.SHDon = row["VAT_TRAN_NO"].ToString();
                // Every detail row needs a non-null VAT_TRAN_DATE, because the direct cast throws
                // on DBNull.
                hDon.Ngay = ((DateTime)row["VAT_TRAN_DATE"]).ToString("yyyy-MM-dd");
                hDon.LADHDDT = row["PRINTS_TYPE_ID"].ToString();
                hDon.TCTBao = row["NOTIFICATION_TYPE"].ToString();
                hDon.LDo = row["DESCRIPTION"].ToString();
                lstHDon.Add(hDon);
                // Only the last non-empty PRINTS_ID survives the loop. It selects the signing template
                // in DM_PRINTS, so all rows are expected to share one template. Rows with an empty
                // PRINTS_ID do not replace it.
                if (row["PRINTS_ID"].ToString() != string.Empty)
                {
                    prints_id = row["PRINTS_ID"].ToString();
                }
            }
            // List order follows the detail table's row order, and that order is also the STT
            // order.
            dlTBao.DSHDon = lstHDon;
            // Writes the unsigned notice to filename. The Id attribute on the first element inside
            // the root is set to pr_key.
            CreateXML(new GARRERIA.ShareBusiness.Prints.TBSS.TBao() { DLTBao = dlTBao }, filename, path, pr_key);
            string tokenurl = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            string signurl = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
            // Defaults to "1". It becomes "2" only when the DM_PRINTS row's XML_TYPE is exactly
            // "XMLTT78".
            string xmltype = "1";
            // Reads the signer, name and XML type from DM_PRINTS using the PRINTS_ID kept from the
            // detail loop.
            DataRow drow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID,USER_SIGN,PR_DETAIL_NAME_EN,XML_TYPE", "PRINTS_ID", prints_id);
            if (drow != null)
            {
                if (drow["XML_TYPE"].ToString() == "XMLTT78")
                {
                    xmltype = "2";
                }
                else
                {
                    xmltype = "1";
                }
                // The signing call gets both file names, the signer, the signing URL, the key and
                // the XML type. Its bool result decides whether the envelope is built and sent.
                if (GARRERIA.Base.Security.GARRERIACertificate.SignSavisTT78(GARRERIAMain, drow["USER_SIGN"].ToString(), signurl, pr_key, filename, filename2, drow["PR_DETAIL_NAME_EN"].ToString(), drow["XML_TYPE"].ToString(), "TBSS", xmltype))
                {


                    XmlDocument xml = new XmlDocument();
                    // Whitespace in the signed file has to be kept as it is when the file is
                    // loaded. Changing it would alter the signed content before it is imported
                    // into the envelope.
                    xml.PreserveWhitespace = true;
                    xml.Load(filename2);

                    ///TT
                    GARRERIA.ShareBusiness.Prints.TD.TTChung ttChung = new GARRERIA.ShareBusiness.Prints.TD.TTChung();
                    // Envelope header. MNNhan, MLTDiep and SLuong are fixed values, and MTDTChieu
                    // is left empty.
                    ttChung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_TBSS").ToString();
                    ttChung.MNGui = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "");
                    ttChung.MNNhan = "TCT";
                    ttChung.MLTDiep = "300";
                    // Builds a unique message ID: "K" plus MNGUI with its hyphens removed, plus an
                    // upper-case GUID with its hyphens removed. For example, MNGUI "AB-12" gives
                    // "KAB12" followed by 32 hex digits.
                    ttChung.MTDiep = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "");
                    ttChung.MTDTChieu = string.Empty;
                    ttChung.MST = voucherManaer.ObjectList[0].DataTable.Rows[0]["TAX_FILE_NUMBER"].ToString().Trim();
                    ttChung.SLuong = 1;
                    GARRERIA.ShareBusiness.Prints.TD.DLieu dlieu = new GARRERIA.ShareBusiness.Prints.TD.DLieu();
                    // This overload takes no ID. It overwrites filename, which held the unsigned
                    // notice, with the envelope header.
                    CreateXML(new GARRERIA.ShareBusiness.Prints.TD.TDiep() { TTChung = ttChung, DLieu = dlieu }, filename, path);
                    XmlDocument xml2 = new XmlDocument();
                    // Loads the envelope again so that the signed notice can be grafted into it as
                    // a DOM node.
                    xml2.Load(filename);
                    //Add a new node.
                    XmlNode newNode = xml2.CreateNode(XmlNodeType.Element, "DLieu", null);
                    //Add the node to the document.
                    xml2.DocumentElement.AppendChild(newNode);
                    // ImportNode with deep=true copies the whole signed tree into xml2's document.
                    // A node from another document cannot be appended until it has been imported.
                    XmlNode xmlnode = xml2.ImportNode(xml.DocumentElement, true);
                    // Takes the root's second child as the DLieu element just appended. That only
                    // holds when the saved envelope root had exactly one child element before the
                    // append.
                    xml2.DocumentElement.ChildNodes[1].AppendChild(xmlnode);
                    // With PreserveWhitespace true, Save writes no added indentation, so the
                    // imported signed content keeps its exact text.
                    xml2.PreserveWhitespace = true;
                    xml2.Save(filename2);


                    GARRERIA.ShareBusiness.POS.HD.inputTCT input = new GARRERIA.ShareBusiness.POS.HD.inputTCT();


                    System.Text.Encoding UTF8 = System.Text.Encoding.UTF8;
                    // Sends the whole signed envelope as one Base64 string of the file's bytes.
                    string json_base64XML = Convert.ToBase64String(File.ReadAllBytes(filename2)).Replace("\r\n", "\n");
                    input.base64XML = json_base64XML;
                    input.prKey = pr_key;
                    string user = JsonConvert.SerializeObject(input);
                    // Turns every object-valued JSON property into a one-element array. For
                    // example, {"a":{"b":1},"c":2} becomes {"a":[{"b":1}],"c":2}. A Base64 value
                    // never contains braces, so the payload text is not changed by this.
                    user = user.Replace(":{", ":[{").Replace("},", "}],");

                    var response = JsonConvert.DeserializeObject<GARRERIA.ShareBusiness.POS.HD.outputTCT>(CallApiTCTPOST(GARRERIAMain, user));


                }
            }



        }


        /// <summary>
        /// Serializes the object, then removes the XML declaration and the root's xsi and xsd
        /// namespace attributes that XmlSerializer adds. It stamps id on the first element inside
        /// the root, drops empty elements, and appends an empty DSCKS element with NNT, CQT and
        /// CCKSKhac children before saving. The path parameter is not read.
        /// </summary>
        public static void CreateXML(GARRERIA.ShareBusiness.Prints.TBSS.TBao invoiceobj, string filename,string path,string id)
        {
            //Build XML invoice file  
            XmlDocument xdoc = new XmlDocument();
            //Create an XML serializer
            XmlSerializer xmlSer = new XmlSerializer(invoiceobj.GetType());
            //Serialize the object and store it into the xml document.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                xmlSer.Serialize(memoryStream, invoiceobj);
                memoryStream.Position = 0;
                xdoc.Load(memoryStream);
                // XmlSerializer writes an XML declaration first when it serializes to a stream.
                // Removing FirstChild drops it, so ChildNodes[0] below is the root element.
                xdoc.RemoveChild(xdoc.FirstChild);
                //Get Element List
                XmlNode rootNode = xdoc.ChildNodes[0].ChildNodes[0]; //ds-information.


                XmlAttribute newAtt = xdoc.CreateAttribute("Id");
                newAtt.Value = id;
                // For a TBao, this gives a structure like <TBao><DLTBao
                // Id="pr_key">...</DLTBao></TBao>.
                rootNode.Attributes.Append(newAtt);


                //Get Element
                XmlElement xRoot = xdoc.DocumentElement;
                xRoot.Attributes.Remove(xRoot.Attributes["xmlns:xsi"]);
                xRoot.Attributes.Remove(xRoot.Attributes["xmlns:xsd"]);
                // Switches to LINQ to XML only so that empty elements can be filtered with a
                // predicate, then converts back to XmlDocument.
                XDocument test = XDocument.Parse(xdoc.InnerXml);

                // ToArray fixes the set of elements before anything is removed, so the removals
                // cannot disturb the enumeration. A parent that becomes empty only after its
                // children go is judged by its state before any removal.
                var emptyNodes = test.Descendants().Where(IsEmpty).ToArray();
                foreach (XElement el in emptyNodes)
                    el.Remove();
                xdoc = ToXmlDocument(test);
      
                //Add a new node.
                XmlNode newNode = xdoc.CreateNode(XmlNodeType.Element, "DSCKS", null);
                //Add the node to the document.
                xdoc.DocumentElement.AppendChild(newNode);
                newNode = xdoc.CreateNode(XmlNodeType.Element, "NNT", null);
                // DocumentElement["DSCKS"] returns the first DSCKS child, which is the one just
                // appended. The three placeholders are added under it in the order NNT, CQT,
                // CCKSKhac.
                XmlNode nntNode = xdoc.DocumentElement["DSCKS"];
                nntNode.AppendChild(newNode);
                newNode = xdoc.CreateNode(XmlNodeType.Element, "CQT", null);
                nntNode.AppendChild(newNode);
                newNode = xdoc.CreateNode(XmlNodeType.Element, "CCKSKhac", null);
                nntNode.AppendChild(newNode);
                
                xdoc.PreserveWhitespace = true;
                // Saving with PreserveWhitespace true writes the document without added
                // indentation.
                xdoc.Save(filename);
            }
        }
        #endregion

        #region TBSS có thông báo từ CQT
        /// <summary>
        /// Checks the reply types in a fixed order: 301, then 204, then -1, then 999. The -1 and
        /// 999 types are read only when no 204 reply exists. Each branch runs only when status
        /// differs from the code that branch records, so a call that passes the already recorded
        /// code skips that branch. A 204 reply whose LTBao is not "2", "3" or "9", or whose branch
        /// is skipped, ends the method without looking at 999.
        /// </summary>
        public static void UpdateTBSS(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, String maGDich, GARRERIA.AccBusiness.Prints.Prints_NotificationManager voucherManaer, string pr_key,string status)

        {
            //'Gọi message truy vấn
            DataTable dt = CheckResultTK(GARRERIAMain, maGDich);
            // Sorting by MODIFIED_DATE DESC makes dv[0] the newest reply of each type.
            DataView dv = new DataView(dt, "MLTDIEP = '301'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
            // Each call works in a fresh GUID-named temp folder. The reply file is named
            // <guid>_yyyy-MM-dd.xml, using today's date, inside that folder.
            String tempfile = getForderTemp() + System.Guid.NewGuid().ToString();
            String tempfile2 = tempfile + @"\" + System.Guid.NewGuid().ToString() + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";

            //'Tạo thư mục nếu chưa có
            CreateDirectory(tempfile);
            ///Nếu là tra cứu danh sách thông báo
            if (dv.Count > 0 && status != "301")
            {
                // Only the inner XML of /TDiep/DLieu is stored: it is UTF-8 encoded and Base64
                // wrapped, so that UploadTBSS can decode it back to bytes.
                String data301 = dv[0]["DATA_OUT"].ToString();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(data301);
                string base64 = string.Empty;
                XmlNode node = xmlDoc.SelectSingleNode("/TDiep/DLieu");
                base64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(node.InnerXml));
                UploadTBSS(GARRERIAMain, base64, pr_key, maGDich, "301");
                // The status change is saved before the reply message is posted, so a failure
                // while posting still leaves POSTED in place.
                voucherManaer.mPrints_Notification.SetValue("STATUS",GARRERIA.ShareBusiness.Prints.PrintsNotification.POSTED);
                voucherManaer.UpdateData();
                /////Call to TCT gửi ngược trả lời - PH
                //'Xử lý đẩy tin ngược: Tạo tin và gửi tin PH (203 đã thông báo kết quả tra cứu; 3 - Không chấp nhận thông báo sai sót; 99 - Đã tiếp nhận, chờ cấp số)
                node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                string MNNhan_PH = string.Empty;
                if (node != null)
                {
                    MNNhan_PH = node.InnerText;
                }
                node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                string MTDiep_PH = string.Empty;
                if (node != null)
                {
                    MTDiep_PH = node.InnerText;
                }
                string TGNhan_PH = string.Empty;
                node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGNhan");
                if (node != null)
                {
                    TGNhan_PH = node.InnerText;
                }
                // The reply is built from the incoming message's MNNhan, its MTDiep and its TGNhan
                // time. Any element that is missing becomes an empty string. The flag is 0 here
                // and 1 in the "3" and "9" branches.
                string filePH = CreateTDPH(GARRERIAMain, MNNhan_PH, MTDiep_PH, TGNhan_PH, 0, tempfile2);
                GARRERIA.ShareBusiness.POS.HD.inputTCT input = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                input.base64XML = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(filePH), Base64FormattingOptions.None);
                string user = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                user = user.Replace(":{", ":[{").Replace("},", "}],");

                var response = CallApiTCTPOST(GARRERIAMain, user);
                // Returns right away, so a newer 204 or 999 reply is not looked at in the same
                // call.
                return;
            }
            ///Nếu là kết quả xử lý
            dv = new DataView(dt, "MLTDIEP = '204'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            { 
                String data204 = dv[0]["DATA_OUT"].ToString();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(data204);
                ////Lấy ra KQ xử lý: 1 - chấp nhận; 2 - Không chấp nhận
                XmlNode node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LTBao");
                string base64 = string.Empty;
                if (node != null)
                {
                    // LTBao "2" stores the payload, sets RECEIVED, posts a reply whose time comes
                    // from TGGui, and returns.
                    if (node.InnerText == "2" && status != "204_2") ////Trường hợp chấp nhận
                    {
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu");
                        base64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(node.InnerXml));
                        UploadTBSS(GARRERIAMain, base64, pr_key, maGDich, "204_2");
                        voucherManaer.mPrints_Notification.SetValue("STATUS", GARRERIA.ShareBusiness.Prints.PrintsNotification.RECEIVED);
                        voucherManaer.UpdateData();
                        //Call TCT gửi ngược trả lời - PH
                        //Xử lý đẩy tin ngược: Tạo tin và gửi tin PH (203 đã thông báo kết quả tra cứu; 3 - Không chấp nhận thông báo sai sót; 99 - Đã tiếp nhận, chờ cấp số)
                        node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string MNNhan_PH = string.Empty;
                        if (node != null)
                        {
                            MNNhan_PH = node.InnerText;
                        }
                        node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string MTDiep_PH = string.Empty;
                        if (node != null)
                        {
                            MTDiep_PH = node.InnerText;
                        }
                        string TGNhan_PH = string.Empty;
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/TGGui");
                        if (node != null)
                        {
                            TGNhan_PH = node.InnerText;
                        }
                        string filePH = CreateTDPH(GARRERIAMain, MNNhan_PH, MTDiep_PH, TGNhan_PH, 0, tempfile2);
                        GARRERIA.ShareBusiness.POS.HD.inputTCT input = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                        input.base64XML = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(filePH), Base64FormattingOptions.None);
                        string user = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                        user = user.Replace(":{", ":[{").Replace("},", "}],");

                        var response = CallApiTCTPOST(GARRERIAMain, user);
                        return;
                    } else if (node.InnerText == "3" && status != "204_3") ////Trường hợp không chấp nhận
                    {
                       
                        UploadTBSS(GARRERIAMain, string.Empty, pr_key, maGDich, "204_3");
                        voucherManaer.mPrints_Notification.SetValue("STATUS", GARRERIA.ShareBusiness.Prints.PrintsNotification.NOTPOSTED);
                        voucherManaer.UpdateData();
                        //Lấy thông tin lỗi
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MLoi");
                        string loi = string.Empty;
                        if (node != null)
                        {
                            loi = node.InnerText;
                        }
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/LHDKMa/DSHDon/HDon/DSLDo/LDo/MTLoi");
                        if (node != null)
                        {
                            loi = loi + "-" + node.InnerText;
                        }
                        if (loi == string.Empty)
                        {
                            loi = "Có lỗi trong quá trình thực thi";
                        }
                        //Call TCT gửi ngược trả lời - PH
                        //Xử lý đẩy tin ngược: Tạo tin và gửi tin PH (203 đã thông báo kết quả tra cứu; 3 - Không chấp nhận thông báo sai sót; 99 - Đã tiếp nhận, chờ cấp số)
                        node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string MNNhan_PH = string.Empty;
                        if (node != null)
                        {
                            MNNhan_PH = node.InnerText;
                        }
                        node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string MTDiep_PH = string.Empty;
                        if (node != null)
                        {
                            MTDiep_PH = node.InnerText;
                        }
                        string TGNhan_PH = string.Empty;
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (node != null)
                        {
                            TGNhan_PH = node.InnerText;
                        }
                        string filePH = CreateTDPH(GARRERIAMain, MNNhan_PH, MTDiep_PH, TGNhan_PH, 1, tempfile2);
                        GARRERIA.ShareBusiness.POS.HD.inputTCT input = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                        input.base64XML = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(filePH), Base64FormattingOptions.None);
                        string user = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                        user = user.Replace(":{", ":[{").Replace("},", "}],");

                        var response = CallApiTCTPOST(GARRERIAMain, user);
                        throw new GARRERIA.Base.Systems.GARRERIAException(loi);
                    }
                    else if (node.InnerText == "9" && status != "204_9") ////CQT Không tiếp nhận TBSS khác
                    {
                     

                        UploadTBSS(GARRERIAMain, string.Empty, pr_key, maGDich, "204_9");
                        voucherManaer.mPrints_Notification.SetValue("STATUS", GARRERIA.ShareBusiness.Prints.PrintsNotification.NOTPOSTED);
                        voucherManaer.UpdateData();
                        //Lấy thông tin lỗi
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/KHLKhac/DSLDo/LDo/MLoi");
                        string loi = string.Empty;
                        if (node != null)
                        {
                            loi = node.InnerText;
                        }
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DLTBao/KHLKhac/DSLDo/LDo/MTLoi");
                        if (node != null)
                        {
                            loi = loi + "-" + node.InnerText;
                        }
                        if (loi == string.Empty)
                        {
                            loi = "Có lỗi trong quá trình thực thi";
                        }
                        //Call TCT gửi ngược trả lời - PH
                        //Xử lý đẩy tin ngược: Tạo tin và gửi tin PH (203 đã thông báo kết quả tra cứu; 3 - Không chấp nhận thông báo sai sót; 99 - Đã tiếp nhận, chờ cấp số)
                        node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MNNhan");
                        string MNNhan_PH = string.Empty;
                        if (node != null)
                        {
                            MNNhan_PH = node.InnerText;
                        }
                        node = xmlDoc.SelectSingleNode("/TDiep/TTChung/MTDiep");
                        string MTDiep_PH = string.Empty;
                        if (node != null)
                        {
                            MTDiep_PH = node.InnerText;
                        }
                        string TGNhan_PH = string.Empty;
                        node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/STBao/NTBao");
                        if (node != null)
                        {
                            TGNhan_PH = node.InnerText;
                        }
                        string filePH = CreateTDPH(GARRERIAMain, MNNhan_PH, MTDiep_PH, TGNhan_PH, 1, tempfile2);
                        GARRERIA.ShareBusiness.POS.HD.inputTCT input = new GARRERIA.ShareBusiness.POS.HD.inputTCT();
                        input.base64XML = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(filePH), Base64FormattingOptions.None);
                        string user = Newtonsoft.Json.JsonConvert.SerializeObject(input);
                        user = user.Replace(":{", ":[{").Replace("},", "}],");

                        var response = CallApiTCTPOST(GARRERIAMain, user);
                        throw new GARRERIA.Base.Systems.GARRERIAException(loi);
                    }
                }
            }
            else
            {
                // A -1 reply clears the stored payload and records an empty status, but it leaves
                // the notification status as it was before throwing.
                dv = new DataView(dt, "MLTDIEP = '-1'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    UploadTBSS(GARRERIAMain, string.Empty, pr_key, maGDich, string.Empty);
                    throw new GARRERIA.Base.Systems.GARRERIAException("Lỗi định dạng thông điệp XML");
                }
                dv = new DataView(dt, "MLTDIEP = '999'", "MODIFIED_DATE DESC", DataViewRowState.CurrentRows);
                ///Nếu là kết quả xử lý Message 999
                if (dv.Count > 0)
                {
                    String data999 = dv[0]["DATA_OUT"].ToString();
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(data999);
                    ////Lấy ra KQ xử lý 999: 1 - chấp nhận; 0 - Không chấp nhận
                    XmlNode node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/TTTNhan");
                    if (node != null)
                    {
                        // For TTTNhan "0", the status is set to WAIT and saved first, and only
                        // then is the "999_0" outcome stored. Nothing is thrown.
                        if (node.InnerText == "0" && status != "999_0") 
                        {
                            voucherManaer.mPrints_Notification.SetValue("STATUS",GARRERIA.ShareBusiness.Prints.PrintsNotification.WAIT);
                            voucherManaer.UpdateData();
                            UploadTBSS(GARRERIAMain, string.Empty, pr_key, maGDich, "999_0");
                        }
                        else if (node.InnerText == "1" && status != "999_1") ////Trường hợp không chấp nhận do xác thực chữ ký số không thành công
                        {
                           
                            // For TTTNhan "1", the outcome is stored, the status is set back to
                            // DRAFT, and an error built from MLoi and MTa is thrown. It uses the
                            // same joining rule as the 204 errors.
                            UploadTBSS(GARRERIAMain, string.Empty, pr_key, maGDich, "999_1");
                            voucherManaer.mPrints_Notification.SetValue("STATUS", GARRERIA.ShareBusiness.Prints.PrintsNotification.DRAFT);
                            voucherManaer.UpdateData();
                            string loi = string.Empty;
                            node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MLoi");
                            if (node != null)
                            {
                                loi = node.InnerText;
                            }
                            node = xmlDoc.SelectSingleNode("/TDiep/DLieu/TBao/DSLDo/LDo/MTa");
                            if (node != null)
                            {
                                loi = loi + "-" + node.InnerText;
                            }
                            if (loi == string.Empty)
                            {
                                loi = "Có lỗi trong quá trình thực thi";
                            }
                            throw new GARRERIA.Base.Systems.GARRERIAException(loi);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Replaces the TBSS_FILE row for pr_key with a new row. That row holds the decoded
        /// payload, a copy of the notification's header fields, the transaction code and status.
        /// Nothing is written when PRINTS_NOTIFICATION has no row for pr_key.
        /// </summary>
        public static void UploadTBSS(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, String base64, string pr_key, string ma_gdich, string status)

        {
            byte[] data = null;
            // An empty base64 string leaves data null, which is how the callers record an outcome
            // with no payload. A string that is not valid Base64 throws FormatException before any
            // database work.
            if (base64 != string.Empty)
            {
                data = Convert.FromBase64String(base64);
            }
            // GROUP BY PR_KEY with MAX collapses the joins into a single row per key. The LEFT
            // JOINs keep the row even when no matching transaction or customer exists, leaving
            // those names null.
            string sql = "select PR_KEY,MAX(A.TRAN_ID) AS TRAN_ID,MAX(B.TRAN_NAME) AS TRAN_NAME, MAX(TRAN_NO) AS TRAN_NO, MAX(TRAN_DATE) AS TRAN_DATE,"+
              "MAX(A.PR_DETAIL_ID) AS PR_DETAIL_ID, MAX(C.PR_DETAIL_NAME) AS PR_DETAIL_NAME, MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER, MAX(A.CONTACT_PERSON) AS CONTACT_PERSON, "+
              "MAX(A.COMMENTS) AS COMMENTS "+
              "FROM PRINTS_NOTIFICATION A LEFT JOIN SYS_TRAN B ON A.TRAN_ID = B.TRAN_ID "+
              "LEFT JOIN DM_PR_DETAIL C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID "+
              " WHERE pr_key = @PR_KEY GROUP BY PR_KEY ";
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(selectCommand, "@PR_KEY", DbType.String, pr_key);
            DataTable table = GARRERIAMain.DbMain.LoadDataTable(selectCommand, "PRINTS_RECEIPT");
            if (table.Rows.Count > 0)
            {
                // Deleting and then inserting in one command keeps at most one TBSS_FILE row per
                // PR_KEY when it is written only through this method. Each new outcome overwrites
                // the previous one.
                string updateSql = "DELETE FROM TBSS_FILE WHERE PR_KEY = @PR_KEY;"+
                " INSERT INTO TBSS_FILE(PR_KEY, FILE_NAME, CONTENT_TYPE, DATA,TRAN_ID,TRAN_NAME,TRAN_NO,TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,CONTACT_PERSON,COMMENTS,MA_GDICH, STATUS) "+
                " VALUES(@PR_KEY, @FILE_NAME, @CONTENT_TYPE, CONVERT(VARBINARY(MAX),@DATA),@TRAN_ID,@TRAN_NAME,@TRAN_NO,@TRAN_DATE,@PR_DETAIL_ID,@PR_DETAIL_NAME,@TAX_FILE_NUMBER,@CONTACT_PERSON,@COMMENTS,@MA_GDICH,@STATUS);";
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(updateSql);
                GARRERIAMain.DbMain.AddInParameter(command, "@PR_KEY", DbType.String, pr_key);
                GARRERIAMain.DbMain.AddInParameter(command, "@FILE_NAME", DbType.String, "");
                GARRERIAMain.DbMain.AddInParameter(command, "@CONTENT_TYPE", DbType.String, "");
                GARRERIAMain.DbMain.AddInParameter(command, "@DATA", DbType.Binary, data);
                GARRERIAMain.DbMain.AddInParameter(command, "@TRAN_ID", DbType.String, table.Rows[0]["TRAN_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "@TRAN_NAME", DbType.String, table.Rows[0]["TRAN_NAME"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "@TRAN_NO", DbType.String, table.Rows[0]["TRAN_NO"].ToString());
                // TRAN_DATE is cast directly, so a notification without a TRAN_DATE throws here.
                GARRERIAMain.DbMain.AddInParameter(command, "@TRAN_DATE", DbType.DateTime, (DateTime)table.Rows[0]["TRAN_DATE"]);
                GARRERIAMain.DbMain.AddInParameter(command, "@PR_DETAIL_ID", DbType.String, table.Rows[0]["PR_DETAIL_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "@PR_DETAIL_NAME", DbType.String, table.Rows[0]["PR_DETAIL_NAME"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "@TAX_FILE_NUMBER", DbType.String, table.Rows[0]["TAX_FILE_NUMBER"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "@CONTACT_PERSON", DbType.String, table.Rows[0]["CONTACT_PERSON"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "@COMMENTS", DbType.String, table.Rows[0]["COMMENTS"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "@MA_GDICH", DbType.String, ma_gdich);
                GARRERIAMain.DbMain.AddInParameter(command, "@STATUS", DbType.String, status);

                GARRERIAMain.DbMain.ExecuteNonQuery(command);
            }

        }
        /// <summary>
        /// ExecuteScalar returns the first column of the first row. An empty string is returned
        /// both when there is no row and when MA_GDICH is null.
        /// </summary>
        public static string GetMGDichTBSS(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, String pr_key)
        {
            string sql = "SELECT MA_GDICH FROM TBSS_FILE  WHERE pr_key = @PR_KEY";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "@PR_KEY", DbType.String, pr_key);
            object maGdich = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (maGdich != null && maGdich != DBNull.Value)
            {
                return maGdich.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Looks the notification key up by the transaction code stored on PRINTS_NOTIFICATION
        /// itself, not in TBSS_FILE. If several rows share the code, the first row the database
        /// returns wins. No match or a null key gives an empty string.
        /// </summary>
        public static string GetPrKeyTBSS(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, String mtdiep)
        {
            string sql = "SELECT PR_KEY FROM PRINTS_NOTIFICATION  WHERE MA_GDICH = @MA_GDICH";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "@MA_GDICH", DbType.String, mtdiep);
            object notificationPrKey = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (notificationPrKey != null && notificationPrKey != DBNull.Value)
            {
                return notificationPrKey.ToString();
            }
            return string.Empty;
        }
        #endregion
    }
}
