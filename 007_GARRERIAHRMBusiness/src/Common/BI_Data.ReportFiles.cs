/*
 * Moves report-template and chart binaries between the R_FILE column of two tables and local files
 * or streams. SYS_REPORT_CONFIG templates are read by PR_KEY into a temp .repx file or by TRANID
 * into an in-memory stream. A file on disk can also be written back into a template row. Chart
 * bytes are stored in HRMR90, inserting a new row when the key is zero and otherwise overwriting
 * R_FILE. Every query is parameterized through the GARRERIAMain database wrapper, except that the
 * stream reader uses the wrapper passed to it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Global.Utilities;
using System.Data.SqlClient;
using System.IO;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns the path of a newly written temp file holding the stored template bytes, or
        /// String.Empty when nothing is stored, so callers must check for empty before opening the
        /// path.
        /// </summary>
        public string GetFileNameTemplateConfig(decimal pr_key)
        {
            string sql = String.Concat("SELECT R_FILE FROM SYS_REPORT_CONFIG WHERE PR_KEY=", GARRERIAMain.BuildParameterName("PR_KEY"));
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "PR_KEY", DbType.Decimal, pr_key);
            object result = GARRERIAMain.DbMain.ExecuteScalar(sqlCommand);

            // ExecuteScalar yields null when no row has this PR_KEY and DBNull.Value when the row
            // exists but R_FILE is NULL; both cases fall through to the empty-string result.
            if (result != null)
            {
                if (result != DBNull.Value)
                {
                    byte[] byteArray = GARRERIA.Base.Classes.Converter.ObjectToByteArray(result);
                    string tempFilePath = GARRERIA.Base.Utilities.Functions.GetTempFilePathWithExtension(".repx");

                    // FileMode.Create truncates the file if it already exists, so the file holds
                    // exactly the bytes of this template.
                    FileStream stream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write);
                    stream.Write(byteArray, 0, byteArray.Length);
                    stream.Close();

                    return tempFilePath;
                }
            }

            return String.Empty;
        }
        /// <summary>
        /// Does the same lookup by TRANID, but returns the bytes as a MemoryStream instead of a
        /// file, or null when no row matches or R_FILE is NULL; the caller owns and should dispose
        /// the returned stream.
        /// </summary>
        public Stream GetFileNameTemplateConfigStream(GARRERIAMain ftsmain, string tranid)
        {
            string sql = String.Concat("SELECT R_FILE FROM SYS_REPORT_CONFIG WHERE TRANID=", ftsmain.BuildParameterName("TRANID"));
            DbCommand sqlCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(sqlCommand, "TRANID", DbType.String, tranid);
            object result = ftsmain.DbMain.ExecuteScalar(sqlCommand);
            if (result != null)
            {
                if (result != DBNull.Value)
                {
                    byte[] byteArray = GARRERIA.Base.Classes.Converter.ObjectToByteArray(result);

                    MemoryStream ms = new MemoryStream(byteArray);
                    // Puts the position at the first byte, so a reader consuming the stream starts
                    // from the beginning of the template.
                    long seek = ms.Seek(0, SeekOrigin.Begin);
                    return ms;
                }
            }
            return null;
        }
        /// <summary>
        /// Loads the whole file and writes it into R_FILE of the SYS_REPORT_CONFIG row with this
        /// PR_KEY. A missing file does nothing, and if no row has the key the UPDATE affects zero
        /// rows without inserting one.
        /// </summary>
        public void StoreReportFile(decimal pr_key, string filename)
        {
            if (GARRERIA.Base.Utilities.Functions.FileExists(filename))
            {
                var fs = System.IO.File.OpenRead(filename);
                try
                {
                    // The buffer is sized to the file length cast to int, so the file must fit
                    // within Int32 length.
                    byte[] b = new byte[(int)(fs.Length)];
                    int offset = fs.Read(b, 0, Convert.ToInt32(fs.Length));
                    // Closing here releases the file before the database call; the second Close in
                    // finally is harmless on an already closed FileStream.
                    fs.Close();

                    string sql = String.Empty;
                    sql = String.Concat("UPDATE SYS_REPORT_CONFIG SET R_FILE=", GARRERIAMain.BuildParameterName("R_FILE"), " WHERE PR_KEY=", GARRERIAMain.BuildParameterName("PR_KEY"));
                    DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "R_FILE", DbType.Binary, b);

                    GARRERIAMain.DbMain.AddInParameter(sqlCommand, "PR_KEY", DbType.Decimal, pr_key);
                    int intReturn = GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Saves chart bytes into HRMR90. An empty array does nothing, and a null array throws
        /// before the try block is entered.
        /// </summary>
        public void StoreChartSteam(decimal pr_key, byte[] chartbyte, string tran_id, string chartTitle)
        {
            if (chartbyte.Length!=0)
            {
                try
                {
                    string sql = string.Empty;
                    // A zero key means a new row. A key is taken from GetPr_key, and the row is
                    // inserted with R_FILE_METHOD 1 and ACTIVE 1. The new key lives only in the
                    // local parameter and is not returned to the caller.
                    if (pr_key == 0)
                    {
                        pr_key = GARRERIA.Base.Utilities.Functions.GetPr_key("PR_KEY", (GARRERIAMainBase)GARRERIAMain);

                        // Nineteen pieces make up the statement: the INSERT head, nine parameter
                        // names separated by eight commas, and the closing parenthesis.
                        string[] arr = new string[19];
                        arr[0] = "INSERT INTO HRMR90 (PR_KEY, TRANID, CHART_TITLE, R_FILE, R_FILE_METHOD, ACTIVE, MEMO, ENTEREDBY, ENTEREDDATE) VALUES (";
                        arr[1] = GARRERIAMain.BuildParameterName("PR_KEY");
                        arr[2] = ",";
                        arr[3] = GARRERIAMain.BuildParameterName("TRANID");
                        arr[4] = ",";
                        arr[5] = GARRERIAMain.BuildParameterName("CHART_TITLE");
                        arr[6] = ",";
                        arr[7] = GARRERIAMain.BuildParameterName("R_FILE");
                        arr[8] = ",";
                        arr[9] = GARRERIAMain.BuildParameterName("R_FILE_METHOD");
                        arr[10] = ",";
                        arr[11] = GARRERIAMain.BuildParameterName("ACTIVE");
                        arr[12] = ",";
                        arr[13] = GARRERIAMain.BuildParameterName("MEMO");
                        arr[14] = ",";
                        arr[15] = GARRERIAMain.BuildParameterName("ENTEREDBY");
                        arr[16] = ",";
                        arr[17] = GARRERIAMain.BuildParameterName("ENTEREDDATE");
                        arr[18] = ")";

                        sql = String.Concat(arr);

                        DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "PR_KEY", DbType.Decimal, pr_key);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "TRANID", DbType.String, tran_id);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "CHART_TITLE", DbType.String, chartTitle);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "R_FILE", DbType.Binary, chartbyte);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "R_FILE_METHOD", DbType.Int32, 1);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "ACTIVE", DbType.Int32, 1);
                        // MEMO is the fixed prefix followed by tran_id and the key as an integer;
                        // for tran_id "X" and key 15 it ends in "X15".
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "MEMO", DbType.String, String.Concat("Biểu đồ", tran_id, Convert.ToInt64(pr_key).ToString()));

                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "ENTEREDBY", DbType.String, GARRERIAMain.UserInfo.UserID);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "ENTEREDDATE", DbType.DateTime, DateTime.Now);

                        int intReturn = GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                    }
                    else
                    {
                        // A non-zero key overwrites only R_FILE. Title and TRANID stay as stored,
                        // and an unknown key updates zero rows.
                        sql = String.Concat("UPDATE HRMR90 SET R_FILE=", GARRERIAMain.BuildParameterName("R_FILE"), " WHERE PR_KEY=", GARRERIAMain.BuildParameterName("PR_KEY"));
                        DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "R_FILE", DbType.Binary, chartbyte);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "PR_KEY", DbType.Decimal, pr_key);
                        int intReturn = GARRERIAMain.DbMain.ExecuteNonQuery(sqlCommand);
                    }
                }
                catch (Exception ex)
                {
                    // Errors from either branch are handed to the background exception handler and
                    // not rethrown, so the caller gets no failure signal.
                    GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
            }
        }
    }
}
