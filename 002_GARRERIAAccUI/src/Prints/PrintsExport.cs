/*
 * Stores a generated document file for a sales voucher key in the database, together with header
 * data copied from the draft sales view. Each method reads the whole file at the given path and
 * builds a file name by removing the part GetDirectory returns and any ".zip". It goes on only
 * when the upper-cased extension is one of nine listed types. It then loads one aggregated row for
 * the key from SALE_ALL_DRAFT_VIEW and runs a delete-then-insert batch, so the key's old row is
 * replaced. The Upload overloads write PDF_FILE and first check EINVOICE_TRACKING_IN;
 * UploadConvert writes PDF_FILE_CONVERT without that check.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.AccUI.Prints
{
    public partial class PrintsExport
    {
        #region -------------- FUNCTIONS -----------------
        /// <summary>
        /// Saves the file at path as the PDF_FILE row for pr_key, taking voucher, partner, VAT and
        /// amount fields from the draft sales view; code, report_name and template_prints are
        /// stored as given. The executable path and a key with no sales row raise an exception,
        /// while an unlisted extension returns without writing anything.
        /// </summary>
        public static void Upload(GARRERIAMain GARRERIAMain, string path, string pr_key, string code, string report_name, string template_prints)
        {
            try
            {
                // The running program's own executable path is refused here; any other path is
                // opened, and a missing file makes the FileStream constructor throw, which the
                // catch below rewraps.
                if (path != Application.ExecutablePath)
                {
                    // Opened read-only; the using block closes the stream after the bytes and name
                    // are taken, including when a later step throws.
                    using (FileStream zipToOpen = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        // The file is not unzipped: its raw bytes, whatever the format, become the
                        // DATA value.
                        byte[] data = new byte[zipToOpen.Length];
                        zipToOpen.Read(data, 0, data.Length);
                        // FileStream.Name holds the path the stream was opened with; removing the
                        // GetDirectory result and every ".zip" leaves the stored file name, so a
                        // remaining "INV01.xml.zip" becomes "INV01.xml". The replace is
                        // case-sensitive, so ".ZIP" stays in the name.
                        string file_name = zipToOpen.Name.Replace(GetDirectory(zipToOpen.Name, ""), "").Replace(".zip", "");
                        // Only the last extension counts, upper-cased so any casing matches the
                        // cases below: "INV01.xml" gives ".XML", while "INV01.ZIP" gives ".ZIP",
                        // which no case lists.
                        string file_ext = Path.GetExtension(file_name).ToUpper();
                        // Stays empty when no case matches, which marks the extension as
                        // unsupported.
                        string content_type = string.Empty;
                        //BODY
                        switch (file_ext)
                        {
                            // Word and Excel each use one type for both their old and new
                            // extensions.
                            case ".DOC":
                                content_type = "application/vnd.ms-word";
                                break;
                            case ".DOCX":
                                content_type = "application/vnd.ms-word";
                                break;
                            case ".XLS":
                                content_type = "application/vnd.ms-excel";
                                break;
                            case ".XLSX":
                                content_type = "application/vnd.ms-excel";
                                break;
                            case ".JPG":
                                content_type = "image/jpg";
                                break;
                            case ".PNG":
                                content_type = "image/png";
                                break;
                            case ".GIF":
                                content_type = "image/gif";
                                break;
                            case ".PDF":
                                content_type = "application/pdf";
                                break;
                            case ".XML":
                                content_type = "application/xml";
                                break;
                        }

                        // content_type only decides whether the upload goes on: for any other
                        // extension the method returns without writing and without an exception.
                        // The insert below sets CONTENT_TYPE to an empty string rather than this
                        // value.
                        if (content_type != string.Empty)
                        {

                            // Collapses all view rows of the voucher into one row: MAX picks one
                            // value per text or date column and SUM adds the line amounts, so
                            // lines of 100 and 250 give AMOUNT 350. The LEFT JOINs add the
                            // transaction name and partner email, which come back NULL when no
                            // match exists; grouping by the filtered key yields at most one row.
                            string _sql_ = "select PR_KEY_CTU,MAX(A.ORGANIZATION_ID) AS ORGANIZATION_ID,MAX(A.TRAN_ID) AS TRAN_ID,MAX(B.TRAN_NAME) AS TRAN_NAME, MAX(TRAN_NO) AS TRAN_NO, MAX(TRAN_DATE) AS TRAN_DATE,   MAX(A.PR_DETAIL_ID) AS PR_DETAIL_ID, MAX(A.PR_DETAIL_NAME) AS PR_DETAIL_NAME, MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER, MAX(A.CONTACT_PERSON) AS CONTACT_PERSON, MAX(PRINTS_ID) AS PRINTS_ID,  MAX(VAT_TRAN_SERIE) AS VAT_TRAN_SERIE, MAX(VAT_TRAN_NO) AS VAT_TRAN_NO, MAX(VAT_TRAN_DATE) AS VAT_TRAN_DATE, SUM(AMOUNT) AS AMOUNT, MAX(A.COMMENTS) AS COMMENTS, MAX(C.EMAIL) AS EMAIL  FROM SALE_ALL_DRAFT_VIEW A LEFT JOIN SYS_TRAN B ON A.TRAN_ID = B.TRAN_ID LEFT JOIN DM_PR_DETAIL C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID  WHERE pr_key_ctu = @PR_KEY GROUP BY PR_KEY_CTU ";
                            DbCommand infoCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql_);
                            // A null pr_key is sent as an empty string, so the lookup then matches
                            // only rows whose key is empty.
                            GARRERIAMain.DbMain.AddInParameter(infoCmd, "@PR_KEY", DbType.String, pr_key ?? string.Empty);
                            // Only the first row of the loaded table is read below.
                            DataTable info = GARRERIAMain.DbMain.LoadDataTable(infoCmd, "SALE");

                            // No draft sales rows for the key means there is no header data to
                            // copy, so the upload is refused.
                            if (info.Rows.Count > 0)
                            {
                                // Returns 'TRUE' only when the key already has a PDF_FILE row and
                                // EINVOICE_TRACKING_IN holds a row for the same key with MLTDIEP
                                // '203'; otherwise the scalar is null.
                                var sql = "SELECT 'TRUE' FROM PDF_FILE WHERE PR_KEY = @PR_KEY AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE PR_KEY_REFERENCE = @PR_KEY AND MLTDIEP = '203')";
                                DbCommand checkCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(checkCmd, "@PR_KEY", DbType.String, pr_key ?? string.Empty);
                                var temp = GARRERIAMain.DbMain.ExecuteScalar(checkCmd);
                                // If either condition is missing, the upload goes on; if both
                                // hold, it stops here, before the delete below could remove the
                                // existing row.
                                if (temp != null && temp != DBNull.Value)
                                {
                                    throw new Exception("Đã tồn tại xml gửi thuế!!");
                                }
                                // The delete and insert run as one batch, so re-uploading a key
                                // replaces its row instead of adding another. VAT_CODE and MLTDIEP
                                // are written as empty literals, and CONVERT(VARBINARY(MAX), ...)
                                // stores the bytes as a binary value.
                                sql = @"DELETE FROM PDF_FILE WHERE PR_KEY = @PR_KEY;" +
                                    @"  INSERT INTO PDF_FILE(PR_KEY, VERIFICATION_CODE, FILE_NAME, CONTENT_TYPE, DATA,TRAN_ID,TRAN_NAME,TRAN_NO,TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,CONTACT_PERSON,PRINTS_ID,VAT_TRAN_SERIE,VAT_TRAN_NO,VAT_TRAN_DATE,AMOUNT,COMMENTS,EMAIL,REPORT_NAME,TEMPLATE_PRINTS, STATUS, ORGANIZATION_ID, VAT_CODE, MLTDIEP) " +
                                    @" VALUES(@PR_KEY, @VERIFICATION_CODE, @FILE_NAME, @CONTENT_TYPE, CONVERT(VARBINARY(MAX),@DATA),@TRAN_ID,@TRAN_NAME,@TRAN_NO,@TRAN_DATE,@PR_DETAIL_ID,@PR_DETAIL_NAME,@TAX_FILE_NUMBER,@CONTACT_PERSON,@PRINTS_ID,@VAT_TRAN_SERIE,@VAT_TRAN_NO,@VAT_TRAN_DATE,@AMOUNT,@COMMENTS,@EMAIL,@REPORT_NAME,@TEMPLATE_PRINTS,@STATUS,@ORGANIZATION_ID,'','')";
                                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VERIFICATION_CODE", DbType.String, code);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@FILE_NAME", DbType.String, file_name);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@CONTENT_TYPE", DbType.String, "");
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.Binary, data);

                                // ToString turns a NULL column value (DBNull) into an empty
                                // string, so missing text fields are stored as empty strings
                                // rather than NULL.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, info.Rows[0]["TRAN_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_NAME", DbType.String, info.Rows[0]["TRAN_NAME"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_NO", DbType.String, info.Rows[0]["TRAN_NO"].ToString());
                                // Unlike the text columns, the direct cast throws
                                // InvalidCastException when the aggregated TRAN_DATE is NULL, and
                                // the catch turns that into a plain Exception.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_DATE", DbType.DateTime, (DateTime)info.Rows[0]["TRAN_DATE"]);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_ID", DbType.String, info.Rows[0]["PR_DETAIL_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_NAME", DbType.String, info.Rows[0]["PR_DETAIL_NAME"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TAX_FILE_NUMBER", DbType.String, info.Rows[0]["TAX_FILE_NUMBER"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@CONTACT_PERSON", DbType.String, info.Rows[0]["CONTACT_PERSON"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_ID", DbType.String, info.Rows[0]["PRINTS_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_SERIE", DbType.String, info.Rows[0]["VAT_TRAN_SERIE"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_NO", DbType.String, info.Rows[0]["VAT_TRAN_NO"].ToString());
                                // In this overload VAT_TRAN_DATE is taken from the view, so a NULL
                                // value here also makes the cast throw.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_DATE", DbType.DateTime, (DateTime)info.Rows[0]["VAT_TRAN_DATE"]);
                                // Convert.ToDecimal throws on a NULL sum, which happens when every
                                // line's AMOUNT is NULL; the value is sent with the Currency type.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@AMOUNT", DbType.Currency, Convert.ToDecimal(info.Rows[0]["AMOUNT"]));

                                GARRERIAMain.DbMain.AddInParameter(cmd, "@COMMENTS", DbType.String, info.Rows[0]["COMMENTS"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@EMAIL", DbType.String, info.Rows[0]["EMAIL"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@REPORT_NAME", DbType.String, report_name);

                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TEMPLATE_PRINTS", DbType.String, template_prints);
                                // Every row written by this overload starts with status DRAFT.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "DRAFT");
                                // ORGANIZATION_ID is selected by this overload's query, so it can
                                // be copied here.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, info.Rows[0]["ORGANIZATION_ID"].ToString());

                                // Runs the delete and insert as one command; nothing is returned
                                // to the caller.
                                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                            }
                            else
                            {
                                // Reached when the view has no row for pr_key, including when a
                                // null key was turned into an empty string.
                                throw new Exception("Lỗi khi lưu xml!!");
                            }
                        }
                    }
                }
                else
                {
                    // Thrown directly, but it still passes through the catch below, which rewraps
                    // it with the same message.
                    throw new Exception("Lỗi khi lưu xml!!");
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the two thrown above, reaches the caller as a plain
                // Exception carrying only the message; the original exception type and stack trace
                // are not kept.
                throw new Exception(ex.Message);
            }


        }
        #endregion

        /// <summary>
        /// Follows the same flow as the overload above, but PRINTS_ID, VAT_TRAN_SERIE, VAT_TRAN_NO
        /// and VAT_TRAN_DATE come from the caller instead of the view. There is no try/catch, so
        /// errors keep their own type, and the executable path or a key with no sales row makes the
        /// method return without writing or throwing.
        /// </summary>
        public static void Upload(GARRERIAMain GARRERIAMain, string path, string pr_key, string code, string report_name, string vat_tran_no, string vat_tran_seri, string prints_id, DateTime vat_tran_date, string template_prints)
        {
            // Unlike the first overload, passing the executable path returns silently.
            if (path != Application.ExecutablePath)
            {
                using (FileStream zipToOpen = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    byte[] data = new byte[zipToOpen.Length];
                    zipToOpen.Read(data, 0, data.Length);
                    // The name rule is the same as above: for a remaining "REPORT.pdf.zip" the
                    // stored name is "REPORT.pdf" and the extension checked is ".PDF".
                    string file_name = zipToOpen.Name.Replace(GetDirectory(zipToOpen.Name, ""), "").Replace(".zip", "");
                    string file_ext = Path.GetExtension(file_name).ToUpper();
                    string content_type = string.Empty;
                    //BODY
                    switch (file_ext)
                    {
                        case ".DOC":
                            content_type = "application/vnd.ms-word";
                            break;
                        case ".DOCX":
                            content_type = "application/vnd.ms-word";
                            break;
                        case ".XLS":
                            content_type = "application/vnd.ms-excel";
                            break;
                        case ".XLSX":
                            content_type = "application/vnd.ms-excel";
                            break;
                        case ".JPG":
                            content_type = "image/jpg";
                            break;
                        case ".PNG":
                            content_type = "image/png";
                            break;
                        case ".GIF":
                            content_type = "image/gif";
                            break;
                        case ".PDF":
                            content_type = "application/pdf";
                            break;
                        case ".XML":
                            content_type = "application/xml";
                            break;
                    }

                    // An unsupported extension ends the method quietly here too.
                    if (content_type != string.Empty)
                    {

                        // Same aggregation as the first overload; its VAT and PRINTS_ID columns
                        // are selected but not read below, since the caller supplies those values.
                        string _sql_ = "select PR_KEY_CTU,MAX(A.ORGANIZATION_ID) AS ORGANIZATION_ID,MAX(A.TRAN_ID) AS TRAN_ID,MAX(B.TRAN_NAME) AS TRAN_NAME, MAX(TRAN_NO) AS TRAN_NO, MAX(TRAN_DATE) AS TRAN_DATE,   MAX(A.PR_DETAIL_ID) AS PR_DETAIL_ID, MAX(A.PR_DETAIL_NAME) AS PR_DETAIL_NAME, MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER, MAX(A.CONTACT_PERSON) AS CONTACT_PERSON, MAX(PRINTS_ID) AS PRINTS_ID,  MAX(VAT_TRAN_SERIE) AS VAT_TRAN_SERIE, MAX(VAT_TRAN_NO) AS VAT_TRAN_NO, MAX(VAT_TRAN_DATE) AS VAT_TRAN_DATE, SUM(AMOUNT) AS AMOUNT, MAX(A.COMMENTS) AS COMMENTS, MAX(C.EMAIL) AS EMAIL  FROM SALE_ALL_DRAFT_VIEW A LEFT JOIN SYS_TRAN B ON A.TRAN_ID = B.TRAN_ID LEFT JOIN DM_PR_DETAIL C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID  WHERE pr_key_ctu = @PR_KEY GROUP BY PR_KEY_CTU ";
                        DbCommand infoCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql_);
                        GARRERIAMain.DbMain.AddInParameter(infoCmd, "@PR_KEY", DbType.String, pr_key ?? string.Empty);
                        DataTable info = GARRERIAMain.DbMain.LoadDataTable(infoCmd, "SALE");

                        // With no matching sales row the method simply returns, because there is
                        // no else branch.
                        if (info.Rows.Count > 0)
                        {

                            var sql = string.Empty;
                            // Same guard against replacing a PDF_FILE row whose key has a '203'
                            // tracking entry; here its exception leaves the method unwrapped.
                            sql = "SELECT 'TRUE' FROM PDF_FILE WHERE PR_KEY = @PR_KEY AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE PR_KEY_REFERENCE = @PR_KEY AND MLTDIEP = '203')";
                            DbCommand checkCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(checkCmd, "@PR_KEY", DbType.String, pr_key ?? string.Empty);
                            var temp = GARRERIAMain.DbMain.ExecuteScalar(checkCmd);
                            if (temp != null && temp != DBNull.Value)
                            {
                                throw new Exception("Đã tồn tại xml gửi thuế!!");
                            }
                            // Same replace-by-key batch into PDF_FILE as in the first overload.
                            sql = @"DELETE FROM PDF_FILE WHERE PR_KEY = @PR_KEY;" +
                                @"  INSERT INTO PDF_FILE(PR_KEY, VERIFICATION_CODE, FILE_NAME, CONTENT_TYPE, DATA,TRAN_ID,TRAN_NAME,TRAN_NO,TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,CONTACT_PERSON,PRINTS_ID,VAT_TRAN_SERIE,VAT_TRAN_NO,VAT_TRAN_DATE,AMOUNT,COMMENTS,EMAIL,REPORT_NAME, TEMPLATE_PRINTS, STATUS, ORGANIZATION_ID, VAT_CODE,MLTDIEP) " +
                                @" VALUES(@PR_KEY, @VERIFICATION_CODE, @FILE_NAME, @CONTENT_TYPE, CONVERT(VARBINARY(MAX),@DATA),@TRAN_ID,@TRAN_NAME,@TRAN_NO,@TRAN_DATE,@PR_DETAIL_ID,@PR_DETAIL_NAME,@TAX_FILE_NUMBER,@CONTACT_PERSON,@PRINTS_ID,@VAT_TRAN_SERIE,@VAT_TRAN_NO,@VAT_TRAN_DATE,@AMOUNT,@COMMENTS,@EMAIL,@REPORT_NAME,@TEMPLATE_PRINTS,@STATUS,@ORGANIZATION_ID,'','')";
                            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@VERIFICATION_CODE", DbType.String, code);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@FILE_NAME", DbType.String, file_name);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@CONTENT_TYPE", DbType.String, "");
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.Binary, data);

                            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, info.Rows[0]["TRAN_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_NAME", DbType.String, info.Rows[0]["TRAN_NAME"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_NO", DbType.String, info.Rows[0]["TRAN_NO"].ToString());
                            // A NULL TRAN_DATE still makes this cast throw, and here the
                            // InvalidCastException reaches the caller unchanged.
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_DATE", DbType.DateTime, (DateTime)info.Rows[0]["TRAN_DATE"]);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_ID", DbType.String, info.Rows[0]["PR_DETAIL_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_NAME", DbType.String, info.Rows[0]["PR_DETAIL_NAME"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@TAX_FILE_NUMBER", DbType.String, info.Rows[0]["TAX_FILE_NUMBER"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@CONTACT_PERSON", DbType.String, info.Rows[0]["CONTACT_PERSON"].ToString());
                            // From here to VAT_TRAN_DATE the values come from the parameters
                            // rather than the view; vat_tran_date is a non-nullable DateTime, so
                            // this date cannot fail a cast the way the view's value can.
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_ID", DbType.String, prints_id);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_SERIE", DbType.String, vat_tran_seri);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_NO", DbType.String, vat_tran_no);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_DATE", DbType.DateTime, vat_tran_date);
                            // The amount is still the view's sum over the voucher's lines.
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@AMOUNT", DbType.Currency, Convert.ToDecimal(info.Rows[0]["AMOUNT"]));

                            GARRERIAMain.DbMain.AddInParameter(cmd, "@COMMENTS", DbType.String, info.Rows[0]["COMMENTS"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@EMAIL", DbType.String, info.Rows[0]["EMAIL"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@REPORT_NAME", DbType.String, report_name);

                            GARRERIAMain.DbMain.AddInParameter(cmd, "@TEMPLATE_PRINTS", DbType.String, template_prints);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@STATUS", DbType.String, "DRAFT");
                            GARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, info.Rows[0]["ORGANIZATION_ID"].ToString());

                            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the file for pr_key in PDF_FILE_CONVERT instead of PDF_FILE, with the same file
        /// handling, view lookup and error rewrapping as the first Upload overload. It skips the
        /// '203' tracking check and writes no STATUS, ORGANIZATION_ID, VAT_CODE or MLTDIEP columns.
        /// </summary>
        public static void UploadConvert(GARRERIAMain GARRERIAMain, string path, string pr_key, string code, string report_name, string template_prints)
        {
            try
            {
                // The executable path is refused with an exception, as in the first overload.
                if (path != Application.ExecutablePath)
                {
                    using (FileStream zipToOpen = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        byte[] data = new byte[zipToOpen.Length];
                        zipToOpen.Read(data, 0, data.Length);
                        // A name without ".zip", such as "INV01.xlsx", is kept whole and checked
                        // as ".XLSX".
                        string file_name = zipToOpen.Name.Replace(GetDirectory(zipToOpen.Name, ""), "").Replace(".zip", "");
                        string file_ext = Path.GetExtension(file_name).ToUpper();
                        string content_type = string.Empty;
                        //BODY
                        switch (file_ext)
                        {
                            case ".DOC":
                                content_type = "application/vnd.ms-word";
                                break;
                            case ".DOCX":
                                content_type = "application/vnd.ms-word";
                                break;
                            case ".XLS":
                                content_type = "application/vnd.ms-excel";
                                break;
                            case ".XLSX":
                                content_type = "application/vnd.ms-excel";
                                break;
                            case ".JPG":
                                content_type = "image/jpg";
                                break;
                            case ".PNG":
                                content_type = "image/png";
                                break;
                            case ".GIF":
                                content_type = "image/gif";
                                break;
                            case ".PDF":
                                content_type = "application/pdf";
                                break;
                            case ".XML":
                                content_type = "application/xml";
                                break;
                        }

                        // Other extensions end the method with no write and no exception.
                        if (content_type != string.Empty)
                        {

                            // This query leaves out ORGANIZATION_ID, and the insert below has no
                            // such column; otherwise it sums AMOUNT and takes MAX of each other
                            // field per voucher, as above.
                            string _sql_ = "select PR_KEY_CTU,MAX(A.TRAN_ID) AS TRAN_ID,MAX(B.TRAN_NAME) AS TRAN_NAME, MAX(TRAN_NO) AS TRAN_NO, MAX(TRAN_DATE) AS TRAN_DATE,   MAX(A.PR_DETAIL_ID) AS PR_DETAIL_ID, MAX(A.PR_DETAIL_NAME) AS PR_DETAIL_NAME, MAX(A.TAX_FILE_NUMBER) AS TAX_FILE_NUMBER, MAX(A.CONTACT_PERSON) AS CONTACT_PERSON, MAX(PRINTS_ID) AS PRINTS_ID,  MAX(VAT_TRAN_SERIE) AS VAT_TRAN_SERIE, MAX(VAT_TRAN_NO) AS VAT_TRAN_NO, MAX(VAT_TRAN_DATE) AS VAT_TRAN_DATE, SUM(AMOUNT) AS AMOUNT, MAX(A.COMMENTS) AS COMMENTS, MAX(C.EMAIL) AS EMAIL  FROM SALE_ALL_DRAFT_VIEW A LEFT JOIN SYS_TRAN B ON A.TRAN_ID = B.TRAN_ID LEFT JOIN DM_PR_DETAIL C ON A.PR_DETAIL_ID = C.PR_DETAIL_ID  WHERE pr_key_ctu = @PR_KEY GROUP BY PR_KEY_CTU ";
                            DbCommand infoCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql_);
                            GARRERIAMain.DbMain.AddInParameter(infoCmd, "@PR_KEY", DbType.String, pr_key ?? string.Empty);
                            DataTable info = GARRERIAMain.DbMain.LoadDataTable(infoCmd, "SALE");

                            // A key with no draft sales rows is refused by the else branch.
                            if (info.Rows.Count > 0)
                            {

                                // No existence check comes before this batch, so any
                                // PDF_FILE_CONVERT row for the key is replaced whenever this point
                                // is reached.
                                var sql = @"DELETE FROM PDF_FILE_CONVERT WHERE PR_KEY = @PR_KEY;" +
                                    @"  INSERT INTO PDF_FILE_CONVERT(PR_KEY, VERIFICATION_CODE, FILE_NAME, CONTENT_TYPE, DATA,TRAN_ID,TRAN_NAME,TRAN_NO,TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,TAX_FILE_NUMBER,CONTACT_PERSON,PRINTS_ID,VAT_TRAN_SERIE,VAT_TRAN_NO,VAT_TRAN_DATE,AMOUNT,COMMENTS,EMAIL,REPORT_NAME,TEMPLATE_PRINTS) " +
                                    @" VALUES(@PR_KEY, @VERIFICATION_CODE, @FILE_NAME, @CONTENT_TYPE, CONVERT(VARBINARY(MAX),@DATA),@TRAN_ID,@TRAN_NAME,@TRAN_NO,@TRAN_DATE,@PR_DETAIL_ID,@PR_DETAIL_NAME,@TAX_FILE_NUMBER,@CONTACT_PERSON,@PRINTS_ID,@VAT_TRAN_SERIE,@VAT_TRAN_NO,@VAT_TRAN_DATE,@AMOUNT,@COMMENTS,@EMAIL,@REPORT_NAME,@TEMPLATE_PRINTS)";
                                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VERIFICATION_CODE", DbType.String, code);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@FILE_NAME", DbType.String, file_name);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@CONTENT_TYPE", DbType.String, "");
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@DATA", DbType.Binary, data);

                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, info.Rows[0]["TRAN_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_NAME", DbType.String, info.Rows[0]["TRAN_NAME"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_NO", DbType.String, info.Rows[0]["TRAN_NO"].ToString());
                                // As in the first overload, a NULL TRAN_DATE here or VAT_TRAN_DATE
                                // below makes the cast throw, and the catch rewraps it.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_DATE", DbType.DateTime, (DateTime)info.Rows[0]["TRAN_DATE"]);
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_ID", DbType.String, info.Rows[0]["PR_DETAIL_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_DETAIL_NAME", DbType.String, info.Rows[0]["PR_DETAIL_NAME"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TAX_FILE_NUMBER", DbType.String, info.Rows[0]["TAX_FILE_NUMBER"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@CONTACT_PERSON", DbType.String, info.Rows[0]["CONTACT_PERSON"].ToString());
                                // PRINTS_ID and the VAT fields come from the view here, like the
                                // first overload, not from the caller.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_ID", DbType.String, info.Rows[0]["PRINTS_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_SERIE", DbType.String, info.Rows[0]["VAT_TRAN_SERIE"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_NO", DbType.String, info.Rows[0]["VAT_TRAN_NO"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@VAT_TRAN_DATE", DbType.DateTime, (DateTime)info.Rows[0]["VAT_TRAN_DATE"]);
                                // A NULL sum makes Convert.ToDecimal throw.
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@AMOUNT", DbType.Currency, Convert.ToDecimal(info.Rows[0]["AMOUNT"]));

                                GARRERIAMain.DbMain.AddInParameter(cmd, "@COMMENTS", DbType.String, info.Rows[0]["COMMENTS"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@EMAIL", DbType.String, info.Rows[0]["EMAIL"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(cmd, "@REPORT_NAME", DbType.String, report_name);

                                GARRERIAMain.DbMain.AddInParameter(cmd, "@TEMPLATE_PRINTS", DbType.String, template_prints);

                                // The insert fills only the listed columns, so any other column of
                                // PDF_FILE_CONVERT gets its table default.
                                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                            }
                            else
                            {
                                // This uses the same message as the executable-path case, so
                                // callers cannot tell the two failures apart by text alone.
                                throw new Exception("Lỗi khi lưu xml!!");
                            }
                        }
                    }
                }
                else
                {
                    throw new Exception("Lỗi khi lưu xml!!");
                }
            }
            catch (Exception ex)
            {
                // Errors from opening the file, the lookup or the insert all reach the caller in
                // this same plain, message-only form.
                throw new Exception(ex.Message);
            }
        }
    }
}
