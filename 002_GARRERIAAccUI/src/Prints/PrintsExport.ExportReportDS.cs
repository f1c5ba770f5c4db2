/*
 * Builds a daily count-and-mismatch report from the EINVOICE_TRACKING_IN and EINVOICE_TRACKING_OUT
 * tables, writes it as XML, and posts it base64-encoded through CallApiTCTPOST; it also renders a
 * stored notice as a PDF. ExportReportDS counts today's incoming messages per MLTDIEP type and
 * pairs each type with counts of the reply types found in the outgoing table. When the two counts
 * differ, it lists the request ids that have no reply, and it adds detail counts taken from tags
 * in DATA_OUT. It then passes the assembled TDiep to CreateXML, which must finish saving before
 * ExportReportDS reads the same file back for the request body. DownloadTBSS pulls one stored
 * DATA_IN, adds a stylesheet instruction to it in a temporary folder, and transforms it to HTML
 * and then PDF.
 */
namespace GARRERIA.AccUI.Prints
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Data;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraBars;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Systems;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System.IO;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraEditors.Controls;
    using GARRERIA.Base.Utilities;
    using GARRERIA.AccBusiness;
    using GARRERIA.ShareUI;
    using GARRERIA.AccReport;
    using System.Xml.Linq;
    using DevExpress.Utils;
    using Newtonsoft.Json;
    using GARRERIA.ShareBusiness.POS.HD;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Xml;
    using GARRERIA.ShareBusiness.Prints.BCDS;
    using DevExpress.Data.Filtering;
    using System.Diagnostics;

    public partial class PrintsExport
    {
        /// <summary>
        /// Returns false when the API reply's maGDich is an empty string and true otherwise.
        /// filename is both the path CreateXML saves to and the path read back for the payload.
        /// Exceptions from the database, file or JSON calls are not caught here and reach the
        /// caller. The counting queries share one window, from CREATED_DATE at midnight today up to
        /// midnight tomorrow. Most of them skip rows whose MST equals the MST_TEST system variable.
        /// </summary>
        public static bool ExportReportDS(GARRERIAMain GARRERIAMain, string filename, string filename2, string path)
        {
            string catalogWhere = string.Empty;
            // A value that is blank after trimming becomes "", and any other value is kept
            // untrimmed. For example, " " gives "" and "," stays ",". The decimal symbol on the
            // next line follows the same rule.
            string ommited = ((GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL")).ToString().Trim() == "" == true) ? "" : (GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL")).ToString();
            string decimalSeparator = ((GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL")).ToString().Trim() == "" == true) ? "" : (GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL")).ToString();
            DataSet _DataSetExport = new DataSet();
            string sql = string.Empty;
            // Single quotes are doubled because this value is pasted inside quoted SQL literals in
            // every query below; for example, A'B becomes A''B.
            string exportMst = (GARRERIAMain.SystemVars.GetSystemVar("MST_TEST")).ToString().Replace("'", "''");


            #region "xuat toan bo"
            //Generate XML
            TTChung _TTChung = new TTChung
            {
                PBan = (GARRERIAMain.SystemVars.GetSystemVar("PBAN_XML_BCDS")).ToString(),
                MNGui = "K" + (GARRERIAMain.SystemVars.GetSystemVar("MNGUI")).ToString().Trim().Replace("-", ""),
                MNNhan = "TCT",   
                MLTDiep = "901",
                MTDiep = "K" + (GARRERIAMain.SystemVars.GetSystemVar("MNGUI")).ToString().Trim().Replace("-", "") + Guid.NewGuid().ToString().ToUpper().Trim().Replace("-", "")
            };

            // The header built just above gets MNGui from "K" plus MNGUI with its hyphens removed,
            // so a value such as "AB-12" becomes "KAB12". MTDiep appends an upper-case GUID
            // without hyphens (32 hex characters), giving each run a new message id.
            DLieu _DLieu = new DLieu();
            SLDSoat _SLDSoat;
            // Each list below is reset at the start of the loop that fills it, so no nested list
            // is shared between two parent entries.
            List<SLDSoat> _DSSLDSoat = new List<SLDSoat>();
            DSPHoi _DSPHoi;
            List<DSPHoi> _DSDSPHoi = new List<DSPHoi>();
            DSTDLech _DSTDLech;
            List<DSTDLech> _DSDSTDLech = new List<DSTDLech>();
            SLNCTiet _SLNCTiet;
            List<SLNCTiet> _SLNCTiets = new List<SLNCTiet>();
            // Captured once so that the day window in the queries below is built from the same
            // midnight; a run at 15:30 covers midnight to midnight of the next day.
            DateTime _today = DateTime.Now.Date;
            // Produces one row per incoming MLTDIEP type, with SLGUI as its count. Type 999 is
            // excluded here, so among the reply branches below the 999/-1 case can only be reached
            // by type "-1".
            sql = "select MLTDIEP, COUNT(MTDIEP) AS SLGUI from EINVOICE_TRACKING_IN where MLTDIEP <> '999' AND MST <> '" + exportMst + "' " +
                                "AND CREATED_DATE >= " + Functions.ParseDate(_today) +
                                " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                " GROUP BY MLTDIEP";
            DataTable _dt1 = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "TBLIN");
            // Declared once and reassigned on every pass of the loops below.
            SLDSoat ct = null;
            DSPHoi th = null;
            DSTDLech td = null;
            SLNCTiet nct = null;
            // Each incoming type becomes one SLDSoat entry, holding the list of reply types
            // compared against it.
            foreach (DataRow dr in _dt1.Rows)
            {
                // A new list per request type, so the list assigned to ct.DSPHLech at the end of
                // this pass is not refilled by the next type.
                _DSDSPHoi = new List<DSPHoi>();
                // SLDGui is the sent count rounded to zero decimals; Ngay is today's date
                // formatted as yyyy-MM-dd.
                ct = new SLDSoat
                {
                    MLTDiep = dr["MLTDIEP"].ToString(),
                    Ngay = DateTime.Now.Date.ToString("yyyy-MM-dd"),
                    SLDGui = Functions.Round(Convert.ToDecimal(dr["SLGUI"]), 0)
                };
                //Tra loi
                sql = string.Empty;
                // The reply-count query is chosen by request type: 100 counts 102 and 103, 203
                // counts 204, 300 counts 204 and 301, 400 counts 204, and -1 counts 999 and -1
                // together. Any other type leaves sql empty. The EXISTS clause only counts a reply
                // whose MTDTCHIEU equals the MTDIEP of a request of that type received today.
                if (dr["MLTDIEP"].ToString() == "100")
                {
                    sql = "select MLTDIEP, COUNT(MTDIEP) AS SLNHAN from EINVOICE_TRACKING_OUT where " +
                                               "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                               " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                               " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE MST <> '" + exportMst + "' " +
                                                                                                    "AND CREATED_DATE >= " + Functions.ParseDate(DateTime.Now.Date) +
                                                                                                    " AND CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                    " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('100'))" +
                                               " AND MLTDIEP IN ('102', '103') " +
                                               " GROUP BY MLTDIEP";
                }
                else if (dr["MLTDIEP"].ToString() == "203")
                {
                    sql = "select MLTDIEP, COUNT(MTDIEP) AS SLNHAN from EINVOICE_TRACKING_OUT where " +
                                               "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                               " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                               " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE MST <> '" + exportMst + "' " +
                                                                                                    "AND CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                    " AND CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                    " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('203'))" +
                                               " AND MLTDIEP IN ('204') " +
                                               " GROUP BY MLTDIEP";
                }
                else if (dr["MLTDIEP"].ToString() == "300")
                {
                    sql = "select MLTDIEP, COUNT(MTDIEP) AS SLNHAN from EINVOICE_TRACKING_OUT where " +
                                               "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                               " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                               " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE MST <> '" + exportMst + "' " +
                                                                                                    "AND CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                    " AND CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                    " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300'))" +
                                               " AND MLTDIEP IN ('204', '301') " +
                                               " GROUP BY MLTDIEP";
                }
                else if (dr["MLTDIEP"].ToString() == "400")
                {
                    sql = "select MLTDIEP, COUNT(MTDIEP) AS SLNHAN from EINVOICE_TRACKING_OUT where " +
                                               "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                               " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                               " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE MST <> '" + exportMst + "' " +
                                                                                                    "AND CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                    " AND CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                    " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('400'))" +
                                               " AND MLTDIEP IN ('204') " +
                                               " GROUP BY MLTDIEP";
                }
                else if (dr["MLTDIEP"].ToString() == "999" || dr["MLTDIEP"].ToString() == "-1")
                {
                    // There is no GROUP BY, so this aggregate returns exactly one row, even with a
                    // count of 0. It carries the fixed label '999;-1', which the mismatch branch
                    // below matches as text.
                    sql = "select '999;-1' AS MLTDIEP, COUNT(MTDIEP) AS SLNHAN from EINVOICE_TRACKING_OUT where " +
                         "CREATED_DATE >= " + Functions.ParseDate(_today) +
                         " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                         " AND MST <> '" + exportMst + "' AND MLTDIEP IN ('999','-1')";
                }
                
                // With no query chosen, an empty table skips the reply loop. The request type is
                // still added below, with an empty reply list.
                DataTable _dttraloi = sql == string.Empty ? new DataTable() : GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "TBLOUT");
                // One DSPHoi per reply type returned. For request type 100 there can be two, 102
                // and 103, and each is compared against the same SLGUI total.
                foreach (DataRow dr1 in _dttraloi.Rows)
                {
                    // Fresh lists per reply type, so the lists attached to th are not shared with
                    // the next reply type.
                    _DSDSTDLech = new List<DSTDLech>();
                    _SLNCTiets = new List<SLNCTiet>();
                    // SLGLech is sent minus received; for example, 10 requests and 7 replies give
                    // 3. The value is not rounded and is negative when replies outnumber requests.
                    th = new DSPHoi
                    {
                        MLPHoi = dr1["MLTDIEP"].ToString(),
                        SLGNhan = Functions.Round(Convert.ToDecimal(dr1["SLNHAN"]), 0),
                        SLGLech = Convert.ToDecimal(dr["SLGUI"]) - Convert.ToDecimal(dr1["SLNHAN"])
                    };
                    //Get xml chi tiết các thông điệp
                    if ((Convert.ToDecimal(dr["SLGUI"]) - Convert.ToDecimal(dr1["SLNHAN"])) != 0)
                    {
                        // Only reached when the counts differ. Each branch selects today's request
                        // ids of the matching type for which no reply of this reply type, and no
                        // '-1' reply, exists today. For example, a 102 mismatch lists 100-type
                        // requests that have no 102 or -1 answer.
                        if (dr1["MLTDIEP"].ToString() == "102")
                        {
                            sql = "SELECT MTDIEP AS MTDLECH " +
                                    " FROM EINVOICE_TRACKING_IN " +
                                    "WHERE MLTDIEP = '100' " +
                                    " AND MST <> '" + exportMst + "' and CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                    " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                                                                                                 "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                 " and CONVERT(DATE, CREATED_DATE) < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                 " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('102','-1'))";
                        }
                        else if (dr1["MLTDIEP"].ToString() == "103")
                        {
                            // Same as the 102 case, but a 103 reply counts as an answer.
                            sql = "SELECT MTDIEP AS MTDLECH " +
                                    " FROM EINVOICE_TRACKING_IN " +
                                    "WHERE MLTDIEP = '100' " +
                                    " AND MST <> '" + exportMst + "' and CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                    " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                                                                                                 "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                 " and CONVERT(DATE, CREATED_DATE) < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                 " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('103','-1'))";
                        }
                        else if (dr1["MLTDIEP"].ToString() == "204")
                        {
                            // A 204 reply can answer 203, 300 or 400 requests, so each of those
                            // request types has a branch, and only the branch for the current
                            // request type returns rows. UNION ALL cannot
                            // double-count, because each branch reads a different MLTDIEP.
                            sql = "SELECT MTDIEP AS MTDLECH " +
                                    " FROM EINVOICE_TRACKING_IN " +
                                    "WHERE MLTDIEP = '203' AND " + (dr["MLTDIEP"].ToString() == "203" ? "1 = 1" : "1 = 0") + " " +
                                    " AND MST <> '" + exportMst + "' and CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                    " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                                                                                                 "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                 " and CONVERT(DATE, CREATED_DATE) < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                 " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('204','-1'))" 
                                    +" UNION ALL "+
                                    "SELECT MTDIEP AS MTDLECH " +
                                    " FROM EINVOICE_TRACKING_IN " +
                                    "WHERE MLTDIEP = '300' AND " + (dr["MLTDIEP"].ToString() == "300" ? "1 = 1" : "1 = 0") + " " +
                                    " AND MST <> '" + exportMst + "' and CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                    " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                                                                                                 "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                 " and CONVERT(DATE, CREATED_DATE) < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                 " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('204','-1'))"
                                    + " UNION ALL " +
                                    "SELECT MTDIEP AS MTDLECH " +
                                    " FROM EINVOICE_TRACKING_IN " +
                                    "WHERE MLTDIEP = '400' AND " + (dr["MLTDIEP"].ToString() == "400" ? "1 = 1" : "1 = 0") + " " +
                                    " AND MST <> '" + exportMst + "' and CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                    " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                                                                                                 "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                 " and CONVERT(DATE, CREATED_DATE) < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                 " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('204','-1'))";
                        }
                        else if (dr1["MLTDIEP"].ToString() == "301")
                        {
                            // Lists 300-type requests that have no 301 or -1 reply today.
                            sql = "SELECT MTDIEP AS MTDLECH " +
                                    " FROM EINVOICE_TRACKING_IN " +
                                    "WHERE MLTDIEP = '300' " +
                                    " AND MST <> '" + exportMst + "' and CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                    " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                                                                                                 "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                 " and CONVERT(DATE, CREATED_DATE) < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                 " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('301','-1'))";
                        }
                        else if (dr1["MLTDIEP"].ToString() == "999;-1")
                        {
                            // Covers requests of any type except 999, not only type -1, that lack
                            // a 999 or -1 reply today.
                            sql = "SELECT MTDIEP AS MTDLECH " +
                                    " FROM EINVOICE_TRACKING_IN " +
                                    " WHERE CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                                    " AND MST <> '" + exportMst + "' " +
                                    " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                                                                                                 "CREATED_DATE >= " + Functions.ParseDate(_today) +
                                                                                                 " and CONVERT(DATE, CREATED_DATE) < " + Functions.ParseDate(_today.AddDays(1)) +
                                                                                                 " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('999','-1'))" +
                                   "AND MLTDIEP <> '999' ";
                        }
                        // Each returned MTDLECH becomes one DSTDLech entry.
                        DataTable _dtlech = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "TBLOUTDIFF");
                        foreach (DataRow dr2 in _dtlech.Rows)
                        {
                            td = new DSTDLech
                            {
                                MTDiep = dr2["MTDLECH"].ToString()
                            };
                            _DSDSTDLech.Add(td);
                        }
                        // Set only in the mismatch case; when the counts match, th.DSTDLech stays
                        // at whatever the DSPHoi constructor leaves it.
                        th.DSTDLech = _DSDSTDLech;
                    }
                    //Loai ngoai le
                    object val;
                    // Reset for each reply type; every count query below also overwrites it, with
                    // 0 for a null or DBNull result.
                    decimal SoLuongNgoaiLe = 0;

                    // Detail counts exist only for reply types 102 and 204. Each query counts
                    // today's outgoing rows of that type whose DATA_OUT text contains a given tag
                    // value, and adds an SLNCTiet only when the count is non-zero. None of these
                    // counts is tied to the current request type. As a result, the 204 figures
                    // repeat under each of the 203, 300 and 400 entries that have a 204 reply.
                    if (dr1["MLTDIEP"].ToString() == "102")
                    {
                        // A new SLNCTiet is created before each query, because the one already
                        // added to the list must not be overwritten by the next block.
                        nct = new SLNCTiet();
                        // LIKE matches the literal text <THop>2</THop>, so a tag written with
                        // spaces or attributes is not counted. A match is reported as TTPHoi "2".
                        sql = "SELECT COUNT(MLTDIEP) AS SOLUONG " +
                           " FROM EINVOICE_TRACKING_OUT " +
                             "WHERE CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                             " AND MST <> '" + exportMst + "' AND MLTDIEP IN('102') AND DATA_OUT LIKE '%<THop>2</THop>%' ";
                        // ExecuteScalar returns the single COUNT value, which is converted to
                        // decimal.
                        val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                        if (val != null && val != DBNull.Value)
                            SoLuongNgoaiLe = Convert.ToDecimal(val);
                        else
                            SoLuongNgoaiLe = 0;
                        if (SoLuongNgoaiLe != 0)
                        {
                            nct.TTPHoi = "2";
                            nct.SLuong = SoLuongNgoaiLe;
                            _SLNCTiets.Add(nct);
                        }

                        //That
                        nct = new SLNCTiet();
                        // Same pattern for <THop>1</THop>, which is reported as TTPHoi "3".
                        sql = "SELECT COUNT(MLTDIEP) AS SOLUONG " +
                           " FROM EINVOICE_TRACKING_OUT " +
                             "WHERE CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                             " AND MST <> '" + exportMst + "' AND MLTDIEP IN('102') AND DATA_OUT LIKE '%<THop>1</THop>%' ";
                        val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                        if (val != null && val != DBNull.Value)
                            SoLuongNgoaiLe = Convert.ToDecimal(val);
                        else
                            SoLuongNgoaiLe = 0;
                        if (SoLuongNgoaiLe != 0)
                        {
                            nct.TTPHoi = "3";
                            nct.SLuong = SoLuongNgoaiLe;
                            _SLNCTiets.Add(nct);
                        }
                    }    
                    else if (dr1["MLTDIEP"].ToString() == "204")
                    {
                        //loi ban
                        nct = new SLNCTiet();
                        // Counts 204 replies with <LTBao>2</LTBao> whose referenced message is not
                        // a 300 request, and reports them as TTPHoi "0". The NOT EXISTS subquery
                        // has no date bound, so the request may come from any day.
                        sql = "SELECT COUNT(MLTDIEP) AS SOLUONG " +
                           " FROM EINVOICE_TRACKING_OUT " +
                             "WHERE CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                              " AND MLTDIEP IN('204') AND DATA_OUT LIKE '%<LTBao>2</LTBao>%' " +
                              " AND MST <> '" + exportMst + "' AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP = '300')";
                        val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                        if (val != null && val != DBNull.Value)
                            SoLuongNgoaiLe = Convert.ToDecimal(val);
                        else
                            SoLuongNgoaiLe = 0;
                        if (SoLuongNgoaiLe != 0)
                        {
                            nct.TTPHoi = "0";
                            nct.SLuong = SoLuongNgoaiLe;
                            _SLNCTiets.Add(nct);
                        }

                        //Chung tu khong hop le
                        nct = new SLNCTiet();
                        // Counts 204 replies with <LTBao>3</LTBao> regardless of what they answer,
                        // and reports them as TTPHoi "1".
                        sql = "SELECT COUNT(MLTDIEP) AS SOLUONG " +
                           " FROM EINVOICE_TRACKING_OUT " +
                             "WHERE CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                             " AND MST <> '" + exportMst + "' AND MLTDIEP IN('204') AND DATA_OUT LIKE '%<LTBao>3</LTBao>%' ";
                        val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                        if (val != null && val != DBNull.Value)
                            SoLuongNgoaiLe = Convert.ToDecimal(val);
                        else
                            SoLuongNgoaiLe = 0;
                        if (SoLuongNgoaiLe != 0)
                        {
                            nct.TTPHoi = "1";
                            nct.SLuong = SoLuongNgoaiLe;
                            _SLNCTiets.Add(nct);
                        }

                        //khac
                        nct = new SLNCTiet();
                        // This is the complement of the query at 302, for LTBao 2 replies that do
                        // reference a 300 request. Together they count each LTBao 2 row once, as
                        // TTPHoi "0" or "3".
                        sql = "SELECT COUNT(MLTDIEP) AS SOLUONG " +
                           " FROM EINVOICE_TRACKING_OUT " +
                             "WHERE CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                              " AND MLTDIEP IN('204') AND DATA_OUT LIKE '%<LTBao>2</LTBao>%' " +
                              " AND MST <> '" + exportMst + "' AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP = '300')";
                        val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                        if (val != null && val != DBNull.Value)
                            SoLuongNgoaiLe = Convert.ToDecimal(val);
                        else
                            SoLuongNgoaiLe = 0;
                        if (SoLuongNgoaiLe != 0)
                        {
                            nct.TTPHoi = "3";
                            nct.SLuong = SoLuongNgoaiLe;
                            _SLNCTiets.Add(nct);
                        }

                        nct = new SLNCTiet();
                        // Counts 204 replies with <LTBao>9</LTBao> that reference a 300 request,
                        // and reports them as TTPHoi "2".
                        sql = "SELECT COUNT(MLTDIEP) AS SOLUONG " +
                           " FROM EINVOICE_TRACKING_OUT " +
                             "WHERE CREATED_DATE >= " + Functions.ParseDate(_today) +
                                    " and CREATED_DATE < " + Functions.ParseDate(_today.AddDays(1)) +
                             " AND MLTDIEP IN('204') AND DATA_OUT LIKE '%<LTBao>9</LTBao>%' " +
                              " AND MST <> '" + exportMst + "' AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP = '300')";
                        val = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
                        if (val != null && val != DBNull.Value)
                            SoLuongNgoaiLe = Convert.ToDecimal(val);
                        else
                            SoLuongNgoaiLe = 0;
                        if (SoLuongNgoaiLe != 0)
                        {
                            nct.TTPHoi = "2";
                            nct.SLuong = SoLuongNgoaiLe;
                            _SLNCTiets.Add(nct);
                        }
                    }

                    // Assigned even when empty, so every DSPHoi carries a list.
                    th.DSSLNCTiet = _SLNCTiets;

                    _DSDSPHoi.Add(th);
                }

                // This is the per-request-type reply list built in the loop above; it is empty
                // when no reply query ran or it returned no rows.
                ct.DSPHLech = _DSDSPHoi;
                _DSSLDSoat.Add(ct);
            }

            // Holds one SLDSoat per incoming type; it is empty if no messages arrived today.
            _DLieu.DSSLDSoat = _DSSLDSoat;

            // The root message combines the header and data; CreateXML serializes this object.
            TDiep tiepnhanTvan = new TDiep
            {
                TTChung = _TTChung,
                DLieu = _DLieu,
            };

            // create XML
            Guid newUId = Guid.NewGuid();

            // The same GUID becomes the Id attribute in the XML and the prKey of the request body,
            // which ties the two together. The file must be saved here before it is read back
            // below.
            CreateXML(tiepnhanTvan, filename, path, newUId.ToString());

            #endregion
            #region send API
            inputTCT inputData = new inputTCT();
            Encoding encodeSystem = Encoding.UTF8;
            // Reads back the exact bytes CreateXML saved, so the base64 text matches the file on
            // disk.
            string b65XML = Convert.ToBase64String(File.ReadAllBytes(filename));
            inputData.base64XML = b65XML.Replace("\r\n", "\n");
            inputData.prKey = newUId.ToString();

            string newValue = JsonConvert.SerializeObject(inputData);
            // Plain text replacement turns every nested object that is followed by a comma into a
            // one-element array. For example, {"a":{"x":1},"b":2} becomes {"a":[{"x":1}],"b":2}.
            // Base64 text contains no braces or colons, so the replacement cannot change the
            // encoded XML.
            newValue = newValue.Replace(":{", ":[{").Replace("},", "}],");

            // The reply is parsed as outputTCT; an empty maGDich selects the failure path.
            string result = CallApiTCTPOST(GARRERIAMain, newValue);
            var outTCT = JsonConvert.DeserializeObject<ShareBusiness.POS.HD.outputTCT>(result);
            if (outTCT.maGDich == string.Empty)
            {
                var outTCTError = JsonConvert.DeserializeObject<ShareBusiness.POS.HD.outputErrTCT>(result);
                return false;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Serializes the object with XmlSerializer into memory and reloads it as an XmlDocument.
        /// It then removes the first node, adds an Id attribute and drops the xsi and xsd namespace
        /// attributes. Finally it reparses the result as an XDocument to delete empty elements and
        /// saves the document to filename.
        /// </summary>
        public static void CreateXML(TDiep invoiceobj,string filename,  string path, string id)
        {
            XmlDocument xmlDoc = new XmlDocument();
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(invoiceobj.GetType());
            using (MemoryStream xmlStream = new MemoryStream())
            {
                xmlSerializer.Serialize(xmlStream, invoiceobj);
                // The stream must be rewound after writing, or Load would start at the end and
                // find no content.
                xmlStream.Position = 0;
                xmlDoc.Load(xmlStream);

                // The serializer writes an XML declaration first, so removing the first child
                // leaves the root element as ChildNodes[0].
                xmlDoc.RemoveChild(xmlDoc.FirstChild);

                // Load without PreserveWhitespace keeps no whitespace nodes, so this is the first
                // element inside the root: the first member the serializer wrote.
                XmlNode SupplierInvoiceNumberNode = xmlDoc.ChildNodes[0].ChildNodes[0];


                XmlAttribute attCode = xmlDoc.CreateAttribute("Id");
                attCode.Value = id;
                SupplierInvoiceNumberNode.Attributes.Append(attCode);

                //Remove namespace
                var root = xmlDoc.DocumentElement;
                // These are the two namespace declarations XmlSerializer adds to the root by
                // default.
                root.Attributes.Remove(root.Attributes["xmlns:xsi"]);
                root.Attributes.Remove(root.Attributes["xmlns:xsd"]);

                var doc = XDocument.Parse(xmlDoc.InnerXml);
                // ToArray takes a snapshot first, so removing elements does not change the
                // sequence while it is being enumerated. Which elements count as empty is decided
                // by IsEmpty.
                foreach (var el in doc.Descendants().Where(IsEmpty).ToArray())
                    el.Remove();

                xmlDoc = ToXmlDocument(doc);
                // With PreserveWhitespace true, Save writes the nodes as they stand instead of
                // indenting them.
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.Save(filename);
            }
        }

        /// <summary>
        /// Finds the 300-type EINVOICE_TRACKING_IN row whose pr_key_reference matches pr_key and
        /// takes DATA_IN from its first row. When no row matches, nothing is written or opened. The
        /// DLieu content is saved under filename in a new temporary folder, turned into HTML and
        /// PDF using tbss.xsl, and the PDF is opened.
        /// </summary>
        public static void DownloadTBSS(GARRERIAMain GARRERIAMain, Guid pr_key, string filename)
        {
            string sql = "SELECT DATA_IN FROM EINVOICE_TRACKING_IN WHERE pr_key_reference = '" + pr_key.ToString() + "' AND MLTDIEP = '300'";
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, pr_key);
            DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "TBSS_FILE");
            string PathTemp = string.Empty;
            // A null or empty result ends the method with no output.
            if (dt2 != null && dt2.Rows.Count > 0)
            {
                string xmlTempFile = string.Empty;
                string htmlTempFile = string.Empty;
                string pdfTempFile = string.Empty;
                string xmlTocket = string.Empty;

                XmlDocument xDocTocket = new XmlDocument();
                // DATA_IN must parse as XML and contain /TDiep/DLieu; otherwise SelectSingleNode
                // returns null and reading InnerXml throws. This happens outside the try block, so
                // the exception reaches the caller.
                xDocTocket.LoadXml(dt2.Rows[0]["Data_in"].ToString());
                xmlTocket = xDocTocket.SelectSingleNode("/TDiep/DLieu").InnerXml;
                xmlTempFile = filename;
                    // Replace changes every "xml" in the name, not only the extension; for
                    // example, "a_xml.xml" becomes "a_html.html" here and "a_pdf.pdf" on the next
                    // line.
                    htmlTempFile = filename.Replace("xml", "html");
                    pdfTempFile = filename.Replace("xml", "pdf");
                    // A new GUID per call gives each download its own folder, so concurrent
                    // downloads do not overwrite each other's files.
                    PathTemp = getForderTemp() + Guid.NewGuid().ToString();
                if (!Directory.Exists(PathTemp))
                {
                    Directory.CreateDirectory(PathTemp);
                }
                // The DLieu fragment is written and then loaded back, so it must have a single
                // root element or doc.Load throws.
                File.WriteAllText(PathTemp + "\\" + xmlTempFile, xmlTocket);

                XmlDocument doc = new XmlDocument();
                doc.Load(PathTemp + "\\" + xmlTempFile);
                XmlProcessingInstruction PI;
                // The relative href resolves against the XML's own folder, which is why tbss.xsl
                // is copied into PathTemp below.
                PI = doc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='tbss.xsl'");
                doc.InsertBefore(PI, doc.DocumentElement);
                // The root gets a default-namespace attribute. DLTBao is given an empty one so
                // that it is written outside that namespace. DLTBao must exist as a direct child
                // of the root, or the indexer returns null and this line throws.
                doc.DocumentElement.SetAttribute("xmlns", "http://invoice.example/2018/invoicexml/v1");
                doc.DocumentElement["DLTBao"].SetAttribute("xmlns", "");
                doc.Save(PathTemp + "\\" + xmlTempFile);

                try
                {
                    // A leftover copy is deleted before the fresh copy is made from REPORTS under
                    // the application path. If that source does not exist, no stylesheet is
                    // copied.
                    string xslFile = PathTemp + "\\tbss.XSL";
                    if (GARRERIA.Base.Utilities.Functions.FileExists(xslFile))
                    {
                        GARRERIA.Base.Utilities.Functions.FileDelete(xslFile);
                    }
                    if (GARRERIA.Base.Utilities.Functions.FileExists(GARRERIA.Base.Utilities.Functions.GetPathName() + "REPORTS\\tbss.xsl"))
                    {
                        GARRERIA.Base.Utilities.Functions.FileCopy(GARRERIA.Base.Utilities.Functions.GetPathName() + "REPORTS\\tbss.xsl", xslFile);
                    }
                    // HTML is produced first because the PDF step reads the HTML file.
                    // Process.Start then opens the PDF with the program associated with that
                    // extension.
                    TransformXMLToHTML(PathTemp + "\\" + xmlTempFile, PathTemp + "\\tbss.xsl", PathTemp + "\\" + htmlTempFile);
                    TransformHTMLToPDFLanscape(PathTemp + "\\" + htmlTempFile, PathTemp + "\\" + pdfTempFile);
                    System.Diagnostics.Process.Start(PathTemp + "\\" + pdfTempFile);
                }
                catch (Exception _exception)
                { }
                    // The temporary folder is removed whether or not the transform block
                    // completed.
                    DeleteDirectories(PathTemp);
            }
        }
    }
}
