/*
 * Builds e-invoice XML messages, signs them and sends them to a receiver coded "TCT", along two
 * separate paths. GenBTHAuto expands one invoice row into a 1000-entry summary, writes it to a
 * temporary XML file with CreateXML, signs it with GARRERIACertificate.SignSavisTT78, and returns
 * the signed document wrapped in a message envelope. InsertTESTBK5/10/15/20 store such strings in
 * per-size tables, GetBTHTDiepAuto reads back the rows not marked SENT, and PostBTHHieuNang posts
 * each one as Base64 inside JSON. PostTCTTest reserves the next number from
 * DM_PRINTS.TOTAL_CHARACTER, has GenSignatureTestAuto write and sign a single zero-value invoice,
 * and then has GenAutoTDiep wrap that file in an envelope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Data.Common;
using System.IO;
using GARRERIA.ShareBusiness;
using System.Xml;
using log4net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Runtime.InteropServices;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Dynamic;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareBusiness.Prints.HD;
using System.Resources;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.POS.BTH;
using GARRERIA.ShareBusiness.POS.HD;
using GARRERIA.ShareBusiness.Prints.TD;
using GARRERIA.ShareUI.Prints;

namespace GARRERIA.AccUI.Prints

{
    public partial class PrintsExport
    {
        #region Bảng tổng hợp dữ liệu hóa đơn
        /// <summary>
        /// The caller's name, tranno, lky, ky, ldau, slan and trandate fill the summary header, and
        /// vattranno is the base for every invoice number. The result is the envelope XML as text,
        /// or an empty string when the DM_PRINTS row is missing or signing returns false, because
        /// stringWriter is written only inside those branches.
        /// </summary>
        public static string GenBTHAuto(GARRERIAMain GARRERIAMain, DataRow row, string name, int tranno, int vattranno, DateTime trandate, string lky, string ky, Int16 ldau, Int16 slan)


        {
            #region Khai báo biến
            string clientPathTBaoMST = string.Empty;
            string clientPathReturnTBao = string.Empty;
            // Each call gets its own GUID-named subfolder under the temp root, so files from
            // separate calls cannot overwrite each other; both XML paths below live in it.
            string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
            PrintsExport.CreateDirectory(forderPath);
            // The unsigned summary goes to this path, and the same path is loaded again after a
            // successful signing call.
            clientPathTBaoMST = forderPath + "\\" + Guid.NewGuid().ToString() + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            // This second path is handed to the signer as its other file argument and is not read
            // again in this method.
            clientPathReturnTBao = forderPath + "\\" + Guid.NewGuid().ToString() + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            StringWriter stringWriter = new StringWriter();
            string thousandSymbol = string.Empty;
            thousandSymbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim();
            if (thousandSymbol == "")
            {
                thousandSymbol = " ";
            }
            string decimalSymbol = string.Empty;
            decimalSymbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim();
            if (decimalSymbol == "")
            {
                decimalSymbol = ",";
            }
            DataSet ds = new DataSet();
            string sSqlCommand = string.Empty;
            #endregion



            #region Lấy danh sách hóa đơn

                // These values come from the single input row and are read once, before the loop.
                // The (DateTime) cast throws if VAT_TRAN_DATE is DBNull.
                var PRINTS_ID = row["PRINTS_ID"].ToString();
                var PRINTS_SERIE = row["PRINTS_SERIE"].ToString();
                var TEMPLATE_PRINTS = row["TEMPLATE_PRINTS"].ToString();
                var VAT_TRAN_DATE = (DateTime)row["VAT_TRAN_DATE"];

                var PR_DETAIL_NAME = row["PR_DETAIL_NAME"].ToString();
                var TAX_FILE_NUMBER = row["TAX_FILE_NUMBER"].ToString();

                var PR_DETAIL_ID = row["PR_DETAIL_ID"].ToString();

                List<ShareBusiness.POS.BTH.DLieu> bthhd = new List<ShareBusiness.POS.BTH.DLieu>();
                ShareBusiness.POS.BTH.DLieu hhd = null;
                var i = 0;
                // All 1000 entries repeat the same row; only STT and SHDon change from one entry
                // to the next. Each pass runs two SALE lookups, so one call makes 2000 queries.
                for (int k = 1; k <= 1000; k++)
                {
                    i++;
                    hhd = new ShareBusiness.POS.BTH.DLieu();
                    hhd.STT = k;
                    hhd.KHMSHDon = TEMPLATE_PRINTS;
                    hhd.KHHDon = PRINTS_SERIE;
                    // Invoice numbers continue from vattranno: with vattranno 500 and k running
                    // from 1 to 1000, SHDon goes from "501" to "1500".
                    hhd.SHDon = (vattranno + k).ToString();
                hhd.NLap =  VAT_TRAN_DATE.ToString("yyyy-MM-dd");
                hhd.TNMua = PR_DETAIL_NAME;
                    hhd.MSTNMua = TAX_FILE_NUMBER;
                    hhd.MKHang = PR_DETAIL_ID;
                    hhd.MHHDVu = string.Empty;
                    hhd.THHDVu = string.Empty;
                    hhd.DVTinh = string.Empty;
                    // Math.Round with 0 digits uses the default to-even rounding, so 2.5 becomes 2
                    // and 3.5 becomes 4. The casts throw on DBNull.
                    hhd.SLuong = Math.Round((decimal)row["QUANTITY"], 0);
                    hhd.TTCThue = Math.Round((decimal)row["AMOUNT"], 0);
                    // VAT_TAX_ID is trimmed and compared in order, and the first match wins. Four
                    // codes map to fixed strings, "00" or a blank ID maps to "0%", and any other
                    // ID falls through to the formatted rate.
                    if (row["VAT_TAX_ID"].ToString().Trim() == "99")
                    {
                        hhd.TSuat = "KCT";

                    }
                    else if (row["VAT_TAX_ID"].ToString().Trim() == "YY")
                    {
                        hhd.TSuat = "KKKNT";

                    }
                    else if (row["VAT_TAX_ID"].ToString().Trim() == "05A")
                    {
                        hhd.TSuat = "KHAC:0.5%";

                    }
                    else if (row["VAT_TAX_ID"].ToString().Trim() == "07")
                    {
                        hhd.TSuat = "KHAC:7%";
                    }
                    else if (row["VAT_TAX_ID"].ToString().Trim() == "00" || row["VAT_TAX_ID"].ToString().Trim() == String.Empty)
                    {
                        hhd.TSuat = "0%";
                    }
                    else
                    {
                        // This branch runs for any ID not listed above. VAT_TAX_RATE is turned
                        // into text with the configured separators and the TPSTVND setting, and
                        // "%" is appended.
                        hhd.TSuat = Functions.ConvertToString((decimal)row["VAT_TAX_RATE"], decimalSymbol, thousandSymbol, GARRERIAMain.TPSTVND) + "%";

                    }
                    hhd.TgTThue = Math.Round((decimal)row["VAT_TAX_AMOUNT"], 0);
                    hhd.TgTTToan = Math.Round((decimal)row["TOTAL_AMOUNT"], 0);
                    // The row counts of this lookup (ADJUST_PR_KEY) and the next one
                    // (REPLACE_PR_KEY) choose TThai and the related-invoice fields below. The SQL
                    // text is the same for both; only the key column differs.
                    sSqlCommand = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE, PRINTS_ID " +
                           " FROM SALE " +
                           " WHERE PR_KEY = @PR_KEY";
                    DbCommand adjustCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(adjustCommand, "@PR_KEY", DbType.String, row["ADJUST_PR_KEY"].ToString());
                    DataTable tmpadjustvat = GARRERIAMain.DbMain.LoadDataTable(adjustCommand, "TMP_ADJUST_VAT");

                    sSqlCommand = "SELECT TOP 1 VAT_TRAN_NO, TEMPLATE_SERIE, VAT_TRAN_SERIE, VAT_TRAN_DATE, PRINTS_ID " +
                         " FROM SALE " +
                         " WHERE PR_KEY = @PR_KEY";
                    DbCommand replaceCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(replaceCommand, "@PR_KEY", DbType.String, row["REPLACE_PR_KEY"].ToString());
                    DataTable tmpreplacevat = GARRERIAMain.DbMain.LoadDataTable(replaceCommand, "TMP_REPLACE_VAT");



                    // The status checks run in this order: cancelled or deleted first, then
                    // adjusted, then replaced, then issued. If none of them match, TThai is not
                    // assigned here.
                    if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.HUY_HD || row["STATUS_PRINTS"].ToString() == SalePrintStatus.XOA_HD)
                    {
                        //Hóa đơn bị hủy
                        hhd.TThai = 1;

                    }
                    else if (tmpadjustvat.Rows.Count > 0)
                    {
                        //Hóa đơn bị điều chỉnh
                        hhd.TThai = 2;
                    }
                    else if (tmpreplacevat.Rows.Count > 0)
                    {
                        //Hóa đơn bị thay thế
                        hhd.TThai = 3;

                    }
                    else if (row["STATUS_PRINTS"].ToString() == SalePrintStatus.DA_PH)
                    {
                        //Hóa đơn mới phát hành
                        hhd.TThai = 0;
                    }

                    //Hóa đơn thay thế hay điệu chỉnh

                    String lydopc = string.Empty;

                    // lydopc is "3" when CheckLHDTT32 accepts the related invoice's PRINTS_ID and
                    // "1" otherwise. The template, serie and number of the SALE row are copied
                    // into the related-invoice fields.
                    if (tmpreplacevat.Rows.Count > 0)
                    {
                        if (CheckLHDTT32(GARRERIAMain, tmpreplacevat.Rows[0]["PRINTS_ID"].ToString()))
                            lydopc = "3";
                        else
                            lydopc = "1";
                        hhd.LHDCLQuan = lydopc;
                        hhd.KHMSHDCLQuan = tmpreplacevat.Rows[0]["TEMPLATE_SERIE"].ToString();
                        hhd.KHHDCLQuan = tmpreplacevat.Rows[0]["VAT_TRAN_SERIE"].ToString();
                        hhd.SHDCLQuan = tmpreplacevat.Rows[0]["VAT_TRAN_NO"].ToString();

                    }
                    // This block runs after the replacement block. When both lookups return rows,
                    // the adjusted invoice's values overwrite the replaced invoice's values.
                    if (tmpadjustvat.Rows.Count > 0)
                    {
                        if (CheckLHDTT32(GARRERIAMain, tmpadjustvat.Rows[0]["PRINTS_ID"].ToString()))
                            lydopc = "3";
                        else
                            lydopc = "1";
                        hhd.LHDCLQuan = lydopc;
                        hhd.KHMSHDCLQuan = tmpadjustvat.Rows[0]["TEMPLATE_SERIE"].ToString();
                        hhd.KHHDCLQuan = tmpadjustvat.Rows[0]["VAT_TRAN_SERIE"].ToString();
                        hhd.SHDCLQuan = tmpadjustvat.Rows[0]["VAT_TRAN_NO"].ToString();

                    }

                    hhd.GChu = string.Empty;
                    bthhd.Add(hhd);
                }

                //Thực hiện tạo xml
                DataRow printrow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PR_DETAIL_NAME,TAX_FILE_NUMBER,XML_TYPE,USER_SIGN,PR_DETAIL_NAME_EN", "PRINTS_ID", PRINTS_ID);
                ShareBusiness.POS.BTH.TTChung nd = new ShareBusiness.POS.BTH.TTChung();
                // The header literals below are fixed. Only the name, the numbers, the period
                // fields and the date come from the caller.
                nd.PBan = "2.0.0";
                nd.MSo = "01/TH-HĐĐT";
                nd.Ten = name;
                nd.SBTHDLieu = tranno;
                nd.LKDLieu = lky;
                nd.KDLieu = ky;
                nd.LDau = ldau;
                nd.BSLThu = slan;
                nd.NLap = trandate.ToString("yyyy-MM-dd");
                if (printrow != null)
                {
                    nd.TNNT = printrow["PR_DETAIL_NAME"].ToString();
                    nd.MST = printrow["TAX_FILE_NUMBER"].ToString();
                }
                nd.HDDIn = 0;
                nd.LHHoa = 9;

            // The object graph is nested as BTHDLieu, then DLBTHop, then TTChung and NDBTHDLieu
            // with DSDLieu holding the 1000 entries. CreateXML then serialises it from the root
            // inv.
            ShareBusiness.POS.BTH.NDBTHDLieu ndBTHDLieu = new ShareBusiness.POS.BTH.NDBTHDLieu();
            ShareBusiness.POS.BTH.DLBTHop dLBTHop = new ShareBusiness.POS.BTH.DLBTHop();

            BTHDLieu inv = new BTHDLieu();

            ndBTHDLieu.DSDLieu = bthhd;
            dLBTHop.TTChung = nd;
            dLBTHop.NDBTHDLieu=ndBTHDLieu;
            inv.DLBTHop = dLBTHop;
           
            Guid uuid = Guid.NewGuid();
            CreateXML(inv, clientPathTBaoMST, forderPath, uuid.ToString());
            #endregion
            if (printrow != null)
            {
                    // type_sign is "2" when XML_TYPE is "XMLTT78" and "1" otherwise; it is passed
                    // as the signer's last argument.
                    string type_sign = "1";
                    if (printrow["XML_TYPE"].ToString() == "XMLTT78")
                    {
                        type_sign = "2";
                    }
                    else
                    {
                        type_sign = "1";
                    }

                    string tokenurl = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
                    string signurl = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();

                    //Ký số file xml
                    Boolean signres = GARRERIACertificate.SignSavisTT78(GARRERIAMain, printrow["USER_SIGN"].ToString(), signurl, Guid.NewGuid().ToString(), clientPathTBaoMST, clientPathReturnTBao, printrow["PR_DETAIL_NAME_EN"].ToString(), printrow["XML_TYPE"].ToString(), "BTH", type_sign);
                    if (signres)
                    {
                        //Tạo thông điệp gửi TCT
                        XmlDocument document = new XmlDocument();

                        // PreserveWhitespace is set before Load so the whitespace inside the
                        // signed file survives the import into the envelope. A signature over the
                        // content can depend on that exact text.
                        document.PreserveWhitespace = true;
                        document.Load(clientPathTBaoMST);

                        GARRERIA.ShareBusiness.Prints.TD.TTChung infodetail = new GARRERIA.ShareBusiness.Prints.TD.TTChung();
                        infodetail.PBan = "2.0.0";
                        // The sender code is "K" followed by the MNGUI setting with dashes
                        // removed, so "AB-12" becomes "KAB12".
                        infodetail.MNGui = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "");
                        infodetail.MNNhan = "TCT";
                        infodetail.MLTDiep = "400";
                        // The message ID is the sender code followed by an upper-case GUID with
                        // its dashes removed, which is 32 hexadecimal characters, so each call
                        // produces a different ID.
                        infodetail.MTDiep = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "");
                        infodetail.MTDTChieu = string.Empty;
                        infodetail.MST = printrow["TAX_FILE_NUMBER"].ToString().Trim();
                        infodetail.SLuong = 1;

                        GARRERIA.ShareBusiness.Prints.TD.DLieu data = new GARRERIA.ShareBusiness.Prints.TD.DLieu();

                        GARRERIA.ShareBusiness.Prints.TD.TDiep content = new GARRERIA.ShareBusiness.Prints.TD.TDiep();
                        content.TTChung = infodetail;
                        content.DLieu = data;
                        XmlDocument XmlDocAutoGen = new XmlDocument();
                        // CreateXMLAutoGen turns the header into the envelope document that the
                        // signed summary is inserted into.
                        XmlDocAutoGen = PrintsExport.CreateXMLAutoGen(content, clientPathTBaoMST);

                        // A new DLieu element is appended to the envelope root, and the signed
                        // root is imported and appended to ChildNodes[1]. This relies on the
                        // root's second child being that DLieu element, so the order of the
                        // children CreateXMLAutoGen produces matters.
                        XmlNode xmlnode = XmlDocAutoGen.CreateNode(XmlNodeType.Element, "DLieu", null);
                        XmlDocAutoGen.DocumentElement.AppendChild(xmlnode);

                        XmlNode xmlnode2 = XmlDocAutoGen.ImportNode(document.DocumentElement, true);
                        XmlDocAutoGen.DocumentElement.ChildNodes[1].AppendChild(xmlnode2);
                        XmlDocAutoGen.PreserveWhitespace = true;

                        // The envelope is written into stringWriter, which was created at the top
                        // of the method and is read at the return.
                        XmlTextWriter xw = new XmlTextWriter(stringWriter);
                        XmlDocAutoGen.WriteTo(xw);
                    }
            }

            return stringWriter.ToString();
        }

        //Luu data vao bang testbk
        public static void InsertTESTBK5(GARRERIAMain GARRERIAMain, string data)
        {
            // All four Insert methods are the same except for the target table. Each inserts a new
            // GUID key and the given text, with STATUS set to an empty string rather than NULL.
            // GetBTHTDiepAuto filters on STATUS <> 'SENT', and a NULL STATUS would fail that
            // comparison, so the row would never be selected.
            string sSqlCommand = "INSERT INTO TESTBK5" +
                                  "(PR_KEY, DATA, STATUS)  " +
                                  "VALUES(@PR_KEY,@DATA,@STATUS)";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);

        }

        //Luu data vao bang testbk
        public static void InsertTESTBK10(GARRERIAMain GARRERIAMain, string data)
        {
            // Writes to TESTBK10; otherwise the same as InsertTESTBK5.
            string sSqlCommand = "INSERT INTO TESTBK10" +
                                  "(PR_KEY, DATA, STATUS)  " +
                                  "VALUES(@PR_KEY,@DATA,@STATUS)";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);

        }

        //Luu data vao bang testbk
        public static void InsertTESTBK15(GARRERIAMain GARRERIAMain, string data)
        {
            // Writes to TESTBK15; otherwise the same as InsertTESTBK5.
            string sSqlCommand = "INSERT INTO TESTBK15" +
                                  "(PR_KEY, DATA, STATUS)  " +
                                  "VALUES(@PR_KEY,@DATA,@STATUS)";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
        }

        //Luu data vao bang testbk
        public static void InsertTESTBK20(GARRERIAMain GARRERIAMain, string data)
        {
            // Writes to TESTBK20; otherwise the same as InsertTESTBK5.
            string sSqlCommand = "INSERT INTO TESTBK20" +
                                  "(PR_KEY, DATA, STATUS)  " +
                                  "VALUES(@PR_KEY,@DATA,@STATUS)";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);

        }

        //Send lên tổng cục
        public static void PostBTHHieuNang(GARRERIAMain GARRERIAMain, DataTable dt)
        {

            // Rows are posted one at a time, in table order, with one CallApiTCTPOST call per row
            // and the row's DATA column as the payload.
            foreach (DataRow dr in dt.Rows)
            {

                inputTCT datain = new inputTCT();
                var encoder = System.Text.Encoding.UTF8;

                // The DATA text is encoded as UTF-8 bytes and then as Base64, so the JSON carries
                // the XML as a single string.
                string base64orc = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes((dr["DATA"].ToString()))).Replace("\r\n", "\n");

                datain.base64XML = base64orc;
                string jsonstringin1 = JsonConvert.SerializeObject(datain);
                // This text replace wraps object values in single-element arrays:
                // {"a":{"b":1},"c":2} becomes {"a":[{"b":1}],"c":2}. Base64 text never contains
                // braces or colons, so the encoded XML itself is left untouched.
                jsonstringin1 = jsonstringin1.Replace(":{", ":[{").Replace("},", "}],");
                CallApiTCTPOST(GARRERIAMain, jsonstringin1);
            }

        }

        //Lay data bthdulieu từ bảng testbk
        public static DataTable GetBTHTDiepAuto(GARRERIAMain GARRERIAMain, int recordnumber)
        {

            string sSqlCommand = string.Empty;
            // recordnumber must be 5, 10, 15 or 20 to pick the matching table; any other value
            // leaves sSqlCommand empty. Only PR_KEY and DATA are returned, in a table named
            // TBL_TEST.
            if (recordnumber == 5)
            {
                sSqlCommand = "SELECT PR_KEY,DATA FROM TESTBK5 WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 10)
            {
                sSqlCommand = "SELECT PR_KEY,DATA FROM TESTBK10 WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 15)
            {
                sSqlCommand = "SELECT PR_KEY,DATA FROM TESTBK15 WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 20)
            {
                sSqlCommand = "SELECT PR_KEY,DATA FROM TESTBK20 WHERE STATUS <> 'SENT'";
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlCommand);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TBL_TEST");

        }

        //Ghi thông điệp vào file kiểm thử
        public static void WriteFileTestHN(string tdiep, string filename,bool isend)
        {
            // The file has the extension ".text" and sits in the GARRERIATestThue folder under the
            // application base directory.
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\GARRERIATestThue\\" + filename + ".text";
            if (!File.Exists(path))
            {

               
                // Creates the file only when absent and disposes it at once so AppendText can open
                // it; the GARRERIATestThue folder must already exist.
                File.Create(path).Dispose();

            }

                using (StreamWriter sw = File.AppendText(path))
                {

                    // Each call appends one line. When isend is false, the line ends with the
                    // "##enter" marker; when it is true, the text is written as is.
                    if (isend)
                    {
                        sw.WriteLine(tdiep);
                    }
                    else
                    {
                        sw.WriteLine(tdiep + "##enter");
                    }
                }

        }


        /// <summary>
        /// Returns a two-element array: [0] is the envelope XML and [1] is the string form of
        /// Guid.Empty. Both stay null, and the temp folder is kept, when the DM_PRINTS row is not
        /// found.
        /// </summary>
        public static object[] PostTCTTest(GARRERIAMain GARRERIAMain, string printsId)
        {

            // gen file xml
            string vattranno = string.Empty;
            string path = string.Empty;
            string forderPath = PrintsExport.getForderTemp() + Guid.NewGuid().ToString();
            PrintsExport.CreateDirectory(forderPath);
            path = forderPath + "\\" + Guid.NewGuid().ToString() + "_" + DateTime.Today.ToString("yyyy-MM-dd") + ".xml";
            string serial = string.Empty;
            do
            {
                serial = PrintsExport.GeneratedCode(10);
            } while (PrintsExport.CheckExitsCode(GARRERIAMain, serial));

            // The next number is TOTAL_CHARACTER + 1, read and then written back as two separate
            // commands. If the scalar is null or DBNull, numbering restarts at "1". With a stored
            // 41, vattranno becomes "42" and 42 is saved.
            string sSql = "SELECT TOTAL_CHARACTER + 1 from DM_PRINTS WHERE PRINTS_ID = @PRINTS_ID";
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(selectCommand, "@PRINTS_ID", DbType.String, printsId);
            var lastserialvalue = GARRERIAMain.DbMain.ExecuteScalar(selectCommand);
            if (lastserialvalue != null && lastserialvalue != DBNull.Value)
            {
                vattranno = lastserialvalue.ToString();
            }
            else
            {
                vattranno = "1";
            }

            sSql = "UPDATE DM_PRINTS SET TOTAL_CHARACTER = @TOTAL_CHARACTER WHERE PRINTS_ID = @PRINTS_ID";
            DbCommand updateCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(updateCommand, "@TOTAL_CHARACTER", DbType.String, vattranno);
            GARRERIAMain.DbMain.AddInParameter(updateCommand, "@PRINTS_ID", DbType.String, printsId);
            GARRERIAMain.DbMain.ExecuteNonQuery(updateCommand);

            // The same prKey is used as the ID given to CreateXML and as the ID given to the
            // signer.
            string prKey = Guid.NewGuid().ToString();
            DataRow printrow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PR_DETAIL_NAME,TAX_FILE_NUMBER,XML_TYPE,USER_SIGN,PR_DETAIL_NAME_EN,PRINTS_SERIE", "PRINTS_ID", printsId);
            object[] result = new object[2];
            if (printrow != null)
            {

                // This call must come first, because GenAutoTDiep loads the signed invoice from
                // the same path. The folder is deleted only after the envelope has been built.
                GenSignatureTestAuto(GARRERIAMain, path, forderPath, prKey, vattranno, printrow);

                result[0] = GenAutoTDiep(GARRERIAMain, printsId, path);
                result[1] = Guid.Empty.ToString();
                DeleteDirectories(forderPath);

            }

            return result;

        }

        /// <summary>
        /// filename is the XML file path and path is its folder. The method builds a fixed invoice
        /// with one zero-amount line and a 0% rate summary. Only PBan, SHDon, KHHDon and the date
        /// vary between calls.
        /// </summary>
        public static void GenSignatureTestAuto(GARRERIAMain GARRERIAMain, string filename, string path, string prKey, string vattranno, DataRow printrow)
        {
            string tokenurl = string.Empty;
            DataSet ds = new DataSet();
            string thousandSymbol = string.Empty;
            if (GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim() == "") thousandSymbol = " ";
            string decimalSymbol = string.Empty;
            if (GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString().Trim() == "") decimalSymbol = ",";


            NBan ban = new NBan();


            ban.Ten = "Đơn vị mẫu - Kiểm thử HĐĐT không mã";
            ban.MST = "0100000001-998";
            ban.DChi = "Hà Nội";
            ban.SDThoai = string.Empty;
            ban.Fax = string.Empty;
            ban.Website = string.Empty;
            ban.TNHang = string.Empty;
            ban.STKNHang = string.Empty;

            NMua mua = new NMua();
            mua.MKHang = string.Empty;
            mua.Ten = "Test ứng dụng";
            mua.MST = string.Empty;
            mua.DChi = string.Empty;
            mua.SDThoai = string.Empty;
            mua.HVTNMHang = string.Empty;
            mua.STKNHang = string.Empty;
            mua.TNHang = string.Empty;

            List<HHDVu> hhdvu = new List<HHDVu>();
            HHDVu hhd = null;
            string tsuat = string.Empty;
            hhd = new HHDVu();
            hhd.TChat = 1;
            hhd.STT = 1;

                hhd.MHHDVu = "";
                
                hhd.THHDVu = "Test";

                hhd.DVTinh = "";
                hhd.DGia = 0;
                hhd.SLuong = 0;
                hhd.ThRenbevan = 0;
                hhd.STCKhau = 0;
                              
                    hhd.TSuat = "0%";
                

                hhd.TLCKhau = 0;
                hhdvu.Add(hhd);

            LTSuat ltsuat = new LTSuat();
            List<LTSuat> thTienlts = new List<LTSuat>();
            ltsuat.TSuat = "0%";
            
            ltsuat.TThue = 0;
            
            ltsuat.ThRenbevan = 0;

            thTienlts.Add(ltsuat);

            DLHDon dLHDon = new DLHDon();
            GARRERIA.ShareBusiness.Prints.HD.TTChung infodetail = new GARRERIA.ShareBusiness.Prints.HD.TTChung();
            NDHDon nDHDon = new NDHDon();
            // The invoice version comes from the PBAN_XML_HDGTGT setting instead of a literal.
            infodetail.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_HDGTGT").ToString();
            infodetail.THDon = "Hóa đơn điện tử giá trị gia tăng";
            infodetail.KHMSHDon = "1";
            infodetail.SHDon = vattranno;
            // The invoice date is today's date in yyyy-MM-dd form, so repeated runs on one day
            // share the same date.
            infodetail.NLap = DateTime.Now.Date.ToString("yyyy-MM-dd");
            infodetail.KHHDon = printrow["PRINTS_SERIE"].ToString();
            infodetail.HTTToan = string.Empty;
            infodetail.MSTTCGP = "0100000001";
            GARRERIA.ShareBusiness.Prints.HD.TTHDLQuan tthd = new TTHDLQuan();
            GARRERIA.ShareBusiness.Prints.HD.TToan ttoan = new GARRERIA.ShareBusiness.Prints.HD.TToan();
            ttoan.TgTTTBChu = "Không đồng.";
            infodetail.TGia = 1;
            infodetail.DVTTe = "VND";
            infodetail.TTHDLQuan = tthd;
            ttoan.TgTCThue = 0;
            ttoan.TgTTTBSo = 0;
            ttoan.TgTThue = 0;
            ttoan.TTCKTMai = 0;
            ttoan.TgTTTBChu = "Không đồng.";
            ttoan.THTTLTSuat = thTienlts;
            nDHDon.NBan = ban;
            nDHDon.NMua = mua;
            nDHDon.DSHHDVu = hhdvu;

            nDHDon.TToan = ttoan;
            dLHDon.TTChung = infodetail;
            dLHDon.NDHDon = nDHDon;

            HDon inv = new HDon();
            inv.DLHDon = dLHDon;
            // CreateXML writes the invoice to filename, and the signer is then given that same
            // file with kind "HDon", type "2" and an empty second path. Its boolean result is not
            // checked, so PostTCTTest continues to GenAutoTDiep whatever it returns.
            CreateXML(inv, filename, path, prKey);
            tokenurl = GARRERIAMain.SystemVars.GetSystemVar("TOKEN_URL").ToString();
            string signurl = GARRERIAMain.SystemVars.GetSystemVar("SIGN_URL").ToString();
                GARRERIACertificate.SignSavisTT78(GARRERIAMain, printrow["USER_SIGN"].ToString(), signurl, prKey, filename, string.Empty, printrow["PR_DETAIL_NAME_EN"].ToString(), printrow["XML_TYPE"].ToString(), "HDon", "2");

        }

        /// <summary>
        /// Wraps the XML file at filename in a message envelope and returns it as text. A missing
        /// DM_PRINTS row makes printrow null, and the first GetPrintsType call then throws.
        /// </summary>
        public static string GenAutoTDiep(GARRERIAMain GARRERIAMain, string printsId, string filename)
        {
            DataRow printrow = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID,PRINTS_SERIE", "PRINTS_ID", printsId);

            XmlDocument document = new XmlDocument();

            document.Load(filename);



            GARRERIA.ShareBusiness.Prints.TD.TTChung infodetail = new GARRERIA.ShareBusiness.Prints.TD.TTChung();
            // GetPrintsType runs again for each comparison, up to three times with the same
            // arguments. MAU1, MAU2 and MAU6 take the PBan from their own system settings; any
            // other type gets "2.0.0".
            if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU1)
            {
                infodetail.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDGTGT").ToString();
            }
            else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU2)
            {
                infodetail.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDBH").ToString();
            }
            else if (GetPrintsType(GARRERIAMain, printrow["PRINTS_ID"].ToString(), printrow["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
            {
                infodetail.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_PXK").ToString();
            }
            else
            {
                infodetail.PBan = "2.0.0";

            }

            infodetail.MNGui = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "");
            infodetail.MNNhan = "TCT";
            // This envelope uses message type "203", while GenBTHAuto uses "400".
            infodetail.MLTDiep = "203";
            infodetail.MTDiep = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "");
            infodetail.MTDTChieu = string.Empty;
            // The tax code is the same fixed literal used for the seller in GenSignatureTestAuto,
            // not the DM_PRINTS value.
            infodetail.MST = "0100000001-998";
            infodetail.SLuong = 1;

            GARRERIA.ShareBusiness.Prints.TD.DLieu data = new GARRERIA.ShareBusiness.Prints.TD.DLieu();

            GARRERIA.ShareBusiness.Prints.TD.TDiep content = new GARRERIA.ShareBusiness.Prints.TD.TDiep();
            content.TTChung = infodetail;
            content.DLieu = data;
            XmlDocument XmlDocAutoGen = new XmlDocument();
            XmlDocAutoGen = PrintsExport.CreateXMLAutoGen(content, filename);


            // This is the same insertion as in GenBTHAuto: a new DLieu element is appended to the
            // root, and the signed invoice root is placed in the root's second child.
            XmlNode xmlnode = XmlDocAutoGen.CreateNode(XmlNodeType.Element, "DLieu", null);
            XmlDocAutoGen.DocumentElement.AppendChild(xmlnode);

            XmlNode xmlnode2 = XmlDocAutoGen.ImportNode(document.DocumentElement, true);
            XmlDocAutoGen.DocumentElement.ChildNodes[1].AppendChild(xmlnode2);
            XmlDocAutoGen.PreserveWhitespace = true;
            var sw = new StringWriter();

            XmlTextWriter xw = new XmlTextWriter(sw);
            XmlDocAutoGen.WriteTo(xw);

            // The envelope text is returned to PostTCTTest, which stores it in result[0].
            return sw.ToString();
        }

        #endregion
    }
}
