/*
 * Provides static database and XML helpers for e-invoice message handling and for load testing.
 * Summary rows in PDF_FILE_TH are written by InsertPDFSummary, removed by DeleteSummary and read
 * by GetMGDichBTH. The lookups return one scalar each and turn a missing row or DBNull into an
 * empty string or false. GenAutoTDiep reads a stored invoice blob through ReadFileXmlToString and
 * builds a TDiep header with CreateXMLAutoGen, then nests the invoice under a new DLieu element.
 * The TESTHD* tables are filled by the Insert methods and read back by GetTableTDiepAuto, and
 * PostTestHieuNang Base64-encodes one payload into JSON for CallApiTCTPOST.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Xml;
using System.Net.Http.Headers;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccUI;
using GARRERIA.POSBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.ShareBusiness.Prints.TD;
using System.Net.Http;
using GARRERIA.ShareBusiness.POS.HD;
using System.Xml.Linq;
using Newtonsoft.Json;
using System.Linq;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        /// <summary>
        /// Deletes any row with the same key and then inserts, in one batch, so calling it twice
        /// with one pr_key replaces the summary instead of adding a second row. The new row always
        /// starts with STATUS "DRAFT", empty MA_GDICH and MLTDIEP, and fixed TRAN_ID and MSO
        /// values. ldau and slan are bound as Int16, so they must fit in -32768..32767.
        /// </summary>
        public static void InsertPDFSummary(GARRERIAMain GARRERIAMain, Guid pr_key, string name, DateTime trandate, int tranno, string lky, string ky, int ldau, int slan, string tky, DateTime daystart, DateTime dayend)
        {
            string query = "DELETE FROM PDF_FILE_TH WHERE PR_KEY = '" + pr_key.ToString() + "';  INSERT INTO PDF_FILE_TH(PR_KEY, ORGANIZATION_ID, TRAN_ID,MSO, TEN, SBTHDLIEU, LKDLIEU,TKDLIEU,KDLIEU,DAY_START, DAY_END,LDAU,BSLTHU,NLAP,STATUS,MA_GDICH, MLTDIEP)  VALUES(@PR_KEY,@ORGANIZATION_ID,@TRAN_ID,@MSO, @TEN, @SBTHDLIEU,@LKDLIEU,@TKDLIEU,@KDLIEU,@DAY_START,@DAY_END,@LDAU,@BSLTHU,@NLAP,@STATUS,@MA_GDICH,@MLTDIEP)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, "BTH");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MSO", DbType.String, "01/TH-HĐĐT");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TEN", DbType.String, name);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@SBTHDLIEU", DbType.String, tranno);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@LKDLIEU", DbType.String, lky);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@KDLIEU", DbType.String, ky);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TKDLIEU", DbType.String, tky);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DAY_START", DbType.DateTime, daystart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DAY_END", DbType.DateTime, dayend);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@LDAU", DbType.Int16, ldau);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@BSLTHU", DbType.Int16, slan);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@NLAP", DbType.DateTime, trandate);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "DRAFT");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, "");
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Returns MA_GDICH of one summary row, or an empty string when there is no row or the
        /// column is NULL. InsertPDFSummary stores "" here, so an empty result can also mean the
        /// summary exists but has no value yet.
        /// </summary>
        public static string GetMGDichBTH(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string query = "SELECT MA_GDICH FROM PDF_FILE_TH  WHERE pr_key = @PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return result.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        // Lấy trường mã số thuế trong Table DM_PRINTS
        public static string GetTaxFileNumber(GARRERIAMain GARRERIAMain)
        {
            // TOP 1 without ORDER BY takes a single row for the user's organization, and which one
            // the database picks is not fixed when several exist. The method returns an empty
            // string when none match.
            string query = "SELECT TOP 1 TAX_FILE_NUMBER FROM DM_PRINTS WHERE ORGANIZATION_ID = @ORGANIZATION_ID ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return result.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        // Hàm xoá dữ liệu bản tổng hợp đã lưu trước khi tổng hợp lại
        public static void DeleteSummary(GARRERIAMain ftsmain, string prkeySummary)
        {
            // Nothing runs when the key equals the empty-GUID text, which is also the value PRINTS
            // rows are reset to below.
            if (prkeySummary != Guid.Empty.ToString())
            {
                // The UPDATE runs before the DELETE in the same batch: PRINTS rows that point at
                // this summary are detached first and the summary row is removed after. This way
                // no PRINTS row keeps a reference to a deleted summary, and the invoices can be
                // summarized again.
                string sql = " UPDATE PRINTS SET PR_KEY_SUMMARY = '" + Guid.Empty.ToString() + "' WHERE PR_KEY_SUMMARY = @PR_KEY_SUMMARY;"
                            + "DELETE FROM PDF_FILE_TH WHERE PR_KEY = @PR_KEY_SUMMARY ";
                DbCommand cmdinsert = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmdinsert, "@PR_KEY_SUMMARY", DbType.String, prkeySummary);
                ftsmain.DbMain.ExecuteNonQuery(cmdinsert);
            }
        }

        /// <summary>
        /// Returns true when any row in the named table has ADJUST_PR_KEY equal to pr_key.
        /// ExecuteScalar returns the first column of the first row, so one match is enough.
        /// tablename goes straight into the SQL text and must name a table with that column.
        /// </summary>
        public static bool CheckExitsAdjust(GARRERIAMain GARRERIAMain, string pr_key, string tablename)
        {
            string query = "SELECT 'TRUE' FROM " + tablename + " WHERE ADJUST_PR_KEY = @PR_KEY ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same check as CheckExitsAdjust, but fixed to SALE and REPLACE_PR_KEY: it is true when
        /// some sale row names pr_key as the invoice it replaces.
        /// </summary>
        public static bool CheckExitsReplace(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string query = "SELECT 'TRUE' FROM SALE WHERE REPLACE_PR_KEY = @PR_KEY ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up the incoming tracking row by its own MTDIEP and skips rows whose MLTDIEP is
        /// '999'. If several rows remain, ExecuteScalar takes the first one returned. An empty
        /// string means no qualifying row.
        /// </summary>
        public static string GetMLTDiepIn(GARRERIAMain GARRERIAMain, string mtdiep)
        {
            string query = "SELECT MLTDIEP FROM EINVOICE_TRACKING_IN WHERE MTDIEP = @MTDIEP AND MLTDIEP <> '999'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MTDIEP", DbType.String, mtdiep);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return result.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike GetMLTDiepIn, the argument is matched against MTDTCHIEU, the referenced code, in
        /// the outgoing table. It therefore finds outgoing rows that refer to a given message,
        /// again ignoring rows where MLTDIEP is '999'.
        /// </summary>
        public static string GetMLTDiepOut(GARRERIAMain GARRERIAMain, string mtdiep)
        {
            string query = "SELECT MLTDIEP FROM EINVOICE_TRACKING_OUT WHERE MTDTCHIEU = @MTDTCHIEU AND MLTDIEP <> '999'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MTDTCHIEU", DbType.String, mtdiep);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return result.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same filter as GetMLTDiepIn but returns PR_KEY_REFERENCE. An empty string means
        /// no non-'999' row exists for that MTDIEP.
        /// </summary>
        public static string GetPrKeyReference_TDiepIn(GARRERIAMain GARRERIAMain, string mtdiep)
        {
            string query = "SELECT PR_KEY_REFERENCE FROM EINVOICE_TRACKING_IN WHERE MTDIEP = @MTDIEP AND MLTDIEP <> '999' ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MTDIEP", DbType.String, mtdiep);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return result.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True only when the PDF_FILE row for pr_key has STATUS exactly 'CQT'. Any other status,
        /// or no row at all, gives false.
        /// </summary>
        public static bool CheckEInvoicePostCQT(GARRERIAMain GARRERIAMain, string pr_key)
        {
            string query = "SELECT 'TRUE' FROM PDF_FILE WHERE PR_KEY = @PR_KEY AND STATUS = 'CQT'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        // Hàm Gen Auto TDiep
        public static string GenAutoTDiep(GARRERIAMain GARRERIAMain, DataRow row)
        {
            string filexml_content = ReadFileXmlToString(GARRERIAMain, row["PR_KEY"].ToString(), row["REPORT_NAME"].ToString());
            // Only this exact prefix, the BOM followed by this declaration, is stripped. Content
            // with a differently written declaration keeps it.
            filexml_content = filexml_content.Replace("\uFEFF<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");

            XmlDocument xmlhd = new XmlDocument();
            // Keeps the invoice's whitespace nodes so it is imported below with its layout
            // unchanged.
            xmlhd.PreserveWhitespace = true;
            xmlhd.LoadXml(filexml_content);

            // Loads the template row named by the invoice's PRINTS_ID. It supplies the template id
            // and serie used to choose the version and the tax number written into MST.
            DataRow rowPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID,PRINTS_SERIE,TAX_FILE_NUMBER", "PRINTS_ID", row["PRINTS_ID"].ToString());

            TTChung ttchung = new TTChung();

            // GetPrintsType is evaluated again in each branch with the same arguments. Templates
            // MAU1, MAU2 and MAU6 each read their own system variable for PBan, and any other
            // template falls back to "2.0.0".
            if (GetPrintsType(GARRERIAMain, rowPrints["PRINTS_ID"].ToString(), rowPrints["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU1)
            {
                ttchung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDGTGT").ToString();
            }
            else if (GetPrintsType(GARRERIAMain, rowPrints["PRINTS_ID"].ToString(), rowPrints["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU2)
            {
                ttchung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_HDBH").ToString();
            }
            else if (GetPrintsType(GARRERIAMain, rowPrints["PRINTS_ID"].ToString(), rowPrints["PRINTS_SERIE"].ToString()) == TemplatePrints.MAU6)
            {
                ttchung.PBan = GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_TDIEP_PXK").ToString();
            }
            else
            {
                ttchung.PBan = "2.0.0";
            }


            // The sender code is "K" plus the MNGUI system variable, trimmed and with hyphens
            // removed. For example, " 01-23 " becomes "K0123".
            ttchung.MNGui = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-","");
            ttchung.MNNhan = "TCT";
            ttchung.MLTDiep = "203";
            // The message code repeats the sender prefix and adds a new GUID in upper case without
            // hyphens, which is 32 hex characters. Each call therefore yields a different MTDiep;
            // with the prefix "K0123" it is 37 characters long.
            ttchung.MTDiep = "K" + GARRERIAMain.SystemVars.GetSystemVar("MNGUI").ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-","");

            // Only one invoice is wrapped, so SLuong is 1. DLieu starts empty because the invoice
            // content is appended as XML below rather than serialized.
            ttchung.MTDTChieu = string.Empty;
            ttchung.MST = rowPrints["TAX_FILE_NUMBER"].ToString().Trim();
            ttchung.SLuong = 1;

            DLieu dlieu = new DLieu();

            TDiep td = new TDiep
            {
                TTChung = ttchung,
                DLieu = dlieu,
            };

            XmlDocument rs = new XmlDocument();
            // Serializes the header object and gets back an XmlDocument whose root holds the
            // serialized header elements.
            rs = CreateXMLAutoGen(td, filexml_content);
            XmlNode HDon = rs.CreateNode(XmlNodeType.Element, "DLieu", null);
            // Appends a fresh DLieu element to the root to hold the invoice.
            rs.DocumentElement.AppendChild(HDon);

            // ImportNode with deep=true copies the whole invoice tree into rs, which AppendChild
            // requires because the node must belong to the same document. ChildNodes[1] is the
            // DLieu just appended only while TTChung is the root's single earlier child.
            XmlNode conNode = rs.ImportNode(xmlhd.DocumentElement, true);
            rs.DocumentElement.ChildNodes[1].AppendChild(conNode);
            rs.PreserveWhitespace = true;

            // The document is written into a StringWriter and the result is returned as a string.
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);
            rs.WriteTo(xmlWriter);

            return sw.ToString();
        }
        // HÀm Read File
        public static string ReadFileXmlToString(GARRERIAMain GARRERIAMain, string pr_key, string report_name)
        {
            // FILE_NAME, CONTENT_TYPE and DATA are listed first so that DATA sits at ordinal 2,
            // where the reader loop reads it.
            string query = "SELECT FILE_NAME, CONTENT_TYPE, DATA,* FROM PDF_FILE WHERE PR_KEY = @PR_KEY";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);

            DbCommand cmdTable = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmdTable, "@PR_KEY", DbType.String, pr_key);

            // The DataTable is only tested for null, and the reader below does the actual reading.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmdTable, "PDF_FILE");
            IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmd);

            string file_content = string.Empty;
            if (dt != null)
            {
                // When several rows match, the last row's content wins. With no rows the method
                // returns an empty string.
                while (dr.Read())
                {
                    // DATA must hold a byte array, because the cast fails on DBNull.
                    byte[] bytebuffer = (byte[])dr[2];
                    file_content = System.Text.Encoding.UTF8.GetString(bytebuffer, 0, bytebuffer.Length);
                }
                dr.Close();
            }
            return file_content;
        }
        // Hàm insert Dữ Liệu vào Bảng TESTHD1K
        public static void InsertTESTHD1K(GARRERIAMain GARRERIAMain, string data, int thread)
        {
            // Adds one test payload with a fresh GUID key and the thread number bound as Int16.
            // STATUS is left as "", which passes GetTableTDiepAuto's STATUS <> 'SENT' filter, so
            // new rows count as unsent.
            string query = "INSERT INTO TESTHD1K(PR_KEY, DATA, STATUS,MA_GDICH,MLTDIEP,THREAD) "
                            + " VALUES(@PR_KEY,@DATA,@STATUS,@MA_GDICH, @MLTDIEP,@THREAD)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@THREAD", DbType.Int16, thread);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        // Hàm insert Dữ Liệu vào Bảng TESTHD5
        public static void InsertTESTHD5(GARRERIAMain GARRERIAMain, string data, int thread)
        {
            // Same as InsertTESTHD1K but targets TESTHD5, the table GetTableTDiepAuto reads when
            // recordnumber is 5.
            string query = "INSERT INTO TESTHD5(PR_KEY, DATA, STATUS,MA_GDICH,MLTDIEP,THREAD) "
                            + " VALUES(@PR_KEY,@DATA,@STATUS,@MA_GDICH, @MLTDIEP,@THREAD)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@THREAD", DbType.Int16, thread);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        // Hàm insert Dữ Liệu vào Bảng TESTHD5K
        public static void InsertTESTHD5K(GARRERIAMain GARRERIAMain, string data, int thread)
        {
            // Same shape. This table is read when recordnumber is 5000.
            string query = "INSERT INTO TESTHD5K(PR_KEY, DATA, STATUS,MA_GDICH,MLTDIEP,THREAD) "
                            + " VALUES(@PR_KEY,@DATA,@STATUS,@MA_GDICH, @MLTDIEP,@THREAD)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@THREAD", DbType.Int16, thread);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        // Hàm insert Dữ Liệu vào Bảng TESTHD10K
        public static void InsertTESTHD10K(GARRERIAMain GARRERIAMain, string data, int thread)
        {
            // Same shape. This table is read when recordnumber is 10000.
            string query = "INSERT INTO TESTHD10K(PR_KEY, DATA, STATUS,MA_GDICH,MLTDIEP,THREAD) "
                            + " VALUES(@PR_KEY,@DATA,@STATUS,@MA_GDICH, @MLTDIEP,@THREAD)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@THREAD", DbType.Int16, thread);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        // Hàm insert Dữ Liệu vào Bảng TESTHD15K
        public static void InsertTESTHD15K(GARRERIAMain GARRERIAMain, string data, int thread)
        {
            // Same shape. This table is read when recordnumber is 15000.
            string query = "INSERT INTO TESTHD15K(PR_KEY, DATA, STATUS,MA_GDICH,MLTDIEP,THREAD) "
                            + " VALUES(@PR_KEY,@DATA,@STATUS,@MA_GDICH, @MLTDIEP,@THREAD)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@THREAD", DbType.Int16, thread);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        // Hàm insert Dữ Liệu vào Bảng TESTHD20K
        public static void InsertTESTHD20K(GARRERIAMain GARRERIAMain, string data, int thread)
        {
            // Same shape. This table is read when recordnumber is 20000.
            string query = "INSERT INTO TESTHD20K(PR_KEY, DATA, STATUS,MA_GDICH,MLTDIEP,THREAD) "
                            + " VALUES(@PR_KEY,@DATA,@STATUS,@MA_GDICH, @MLTDIEP,@THREAD)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, Guid.NewGuid());
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.String, data);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MA_GDICH", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@MLTDIEP", DbType.String, "");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@THREAD", DbType.Int16, thread);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Turns the TDiep object into an XmlDocument without the declaration or the namespace
        /// attributes the serializer adds. It then removes every element that IsEmpty accepts by
        /// passing through XDocument, and converts the result back to an XmlDocument.
        /// </summary>
        public static XmlDocument CreateXMLAutoGen(TDiep invoiceobj, string filename)
        {
            XmlDocument rs = new XmlDocument();
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(invoiceobj.GetType());

            using (var ms = new MemoryStream())
            {
                serializer.Serialize(ms, invoiceobj);
                // Rewinds the stream so Load reads from the start of the serialized XML rather
                // than from its end.
                ms.Position = 0;

                rs.Load(ms);
                // The first child here is the XML declaration written by the serializer.
                rs.RemoveChild(rs.FirstChild);

                XmlElement root = rs.DocumentElement;


                root.Attributes.Remove(root.Attributes["xmlns:xsi"]);
                root.Attributes.Remove(root.Attributes["xmlns:xsd"]);



                XDocument xDoc = XDocument.Parse(rs.InnerXml);
                // ToArray collects the matches before any removal, because removing nodes while
                // Descendants is still being enumerated would break that enumeration.
                var emptyNodes = xDoc.Descendants().Where(IsEmpty).ToArray();
                foreach (var emptyNode in emptyNodes)
                {
                    emptyNode.Remove();
                }

                rs = ToXmlDocument(xDoc);
                rs.PreserveWhitespace = true;
                return rs;
            }
        }

        // Hàm get dữ liệu từ table Test
        public static DataTable GetTableTDiepAuto(GARRERIAMain GARRERIAMain, int recordnumber, int threadnum)
        {
            string query = string.Empty;
            // Maps the exact record count to its test table: for example, 5000 selects TESTHD5K.
            // Any other value leaves query empty. Only rows whose STATUS is not 'SENT' come back,
            // and NULL STATUS rows are excluded by SQL comparison rules, while the inserts above
            // store "" instead.
            if (recordnumber == 5)
            {
                query = "SELECT PR_KEY,THREAD,DATA FROM TESTHD5 WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 1000)
            {
                query = "SELECT PR_KEY,THREAD,DATA FROM TESTHD1K WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 5000)
            {
                query = "SELECT PR_KEY,THREAD,DATA FROM TESTHD5K WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 10000)
            {
                query = "SELECT PR_KEY,THREAD,DATA FROM TESTHD10K WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 15000)
            {
                query = "SELECT PR_KEY,THREAD,DATA FROM TESTHD15K WHERE STATUS <> 'SENT'";
            }
            if (recordnumber == 20000)
            {
                query = "SELECT PR_KEY,THREAD,DATA FROM TESTHD20K WHERE STATUS <> 'SENT'";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "TBL_TEST");
        }

        public static void PostTestHieuNang(GARRERIAMain GARRERIAMain, string data)
        {
            inputTCT inputMessage = new inputTCT();

            var encoding = Encoding.UTF8;
            // Base64 of the UTF-8 bytes of the payload; for example "AB" gives bytes 41 42 and
            // then "QUI=".
            var raw = Convert.ToBase64String(encoding.GetBytes(data)).Replace("\r\n", "\n");

            inputMessage.base64XML = raw;

            var json = JsonConvert.SerializeObject(inputMessage);
            // The replacements act on the raw JSON text and turn a nested object value into a
            // one-element array. For example, {"a":{"b":1},"c":2} becomes {"a":[{"b":1}],"c":2}.
            json = json.Replace(":{", ":[{").Replace("},", "}],");
            CallApiTCTPOST(GARRERIAMain, json);

        }


    }
}
