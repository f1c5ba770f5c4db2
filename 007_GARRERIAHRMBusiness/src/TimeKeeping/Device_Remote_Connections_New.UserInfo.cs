/*
 * Parses text rows read from a time-keeping device into employee finger records, and reads or
 * updates the HR_EMPLOYEE_FINGER table by HR_CODE. Process_SSR_GetUserTmp splits a payload into
 * lines and hands each line's pieces to GetUserInfo, which collects tagged fields and then updates
 * or inserts one record. GetTableTempInfo does the same for a single tab-separated template row.
 * Every method uses the GARRERIAMain instance for database access and error logging. All of them
 * except UpdateHrCodeWhenReadLog log failures and swallow them, so callers get no signal.
 */
using System;
using System.Linq;
using System.Web;
using GARRERIA.Global;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.Sql;
using System.Data.Common;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections_New
    {
        /// <summary>
        /// Expects a tab-separated row whose fields 1 to 4 are key=value pairs: enrollment number,
        /// a second enrollment number, finger index and template text. Field 0 is not read. A
        /// missing field, a missing '=' or a non-numeric value throws and is only logged.
        /// </summary>
        private static void GetTableTempInfo(GARRERIAMain _GARRERIAMain, string data, int macc_no, string dataRowsData)
        {
            try
            {
                string[] arrayData = Strings.Split(dataRowsData, "\t", -1, CompareMethod.Binary);
                string sDwEnrollNumber = arrayData[1];
                // Takes the text after the first '=', e.g. "PIN=15" gives 15.
                int DwEnrollNumber = Convert.ToInt32(sDwEnrollNumber.Split('=')[1]);
                string sEnrollNumber = arrayData[2];
                int EnrollNumber = Convert.ToInt32(sEnrollNumber.Split('=')[1]);
                string sFingerIndex = arrayData[3];
                int FingerIndex = Convert.ToInt32(sFingerIndex.Split('=')[1]);
                string sTmpData = Strings.Split(arrayData[4], "=", -1, CompareMethod.Binary)[1].Trim();
                // Templates shorter than 10 characters, including empty values, are skipped
                // without touching the database.
                if (sTmpData.Length < 10) return;
                DateTime serverDate = Functions.GetDateTimeServer(_GARRERIAMain);
                // The enrollment number and finger index together decide whether an existing
                // template row is updated or a new one inserted. Both paths receive the same
                // arguments.
                if (HasTempData(_GARRERIAMain, DwEnrollNumber, FingerIndex) == true)
                {
                    UpdateHrEmployeeFingerTemp(_GARRERIAMain, macc_no, DwEnrollNumber, sTmpData, FingerIndex, serverDate, true);
                }
                else
                {
                    InsertHrEmployeeFingerTemp(_GARRERIAMain, macc_no, DwEnrollNumber, sTmpData, FingerIndex, serverDate, true);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the method name prefixed directly to the message and is
                // not rethrown, so the caller continues without knowing the row was dropped.
                _GARRERIAMain.ExceptionManager.LogError("GetTableTempInfo" + ex.Message);
            }
        }
        /// <summary>
        /// Each non-empty line separated by '\n' is split on '\r', and the pieces go to GetUserInfo
        /// as one group. A line ending in "\r\n" gives the line text plus an empty piece, which
        /// GetUserInfo ignores.
        /// </summary>
        private static void Process_SSR_GetUserTmp(GARRERIAMain _GARRERIAMain, string data, int macc_no, string dataRows)
        {
            try
            {
                string[] arrayData = dataRows.Split('\n');
                int i = 0;
                while (i < arrayData.Length)
                {
                    if (arrayData[i] != string.Empty)
                    {
                        string[] arrayRows = arrayData[i].Split(new char[] { '\r' });
                        GetUserInfo(_GARRERIAMain, data, macc_no, arrayRows);
                    }
                    i += 1;
                }
            }
            catch (Exception ex)
            {
                _GARRERIAMain.ExceptionManager.LogError("GetTableTempInfo" + ex.ToString());
            }
        }
        /// <summary>
        /// Scans every piece and keeps only those that split into exactly 15 '|' fields. It reads
        /// one column, chosen by the tag in field 0. A later piece with the same tag overwrites the
        /// earlier value, and tags never seen keep their defaults of 0 or empty string.
        /// </summary>
        private static void GetUserInfo(GARRERIAMain _GARRERIAMain, string data, int macc_no, string[] dataRowsData)
        {
            try
            {
                int iPrivilege = 0;
                int iVerification = 0;
                int iGroup = 0;
                string sStaffId = string.Empty;
                string sName = string.Empty;
                string sPassword = string.Empty;
                string sCardNumber = string.Empty;
                string sCard = string.Empty;
                string sCardHex = string.Empty;
                int iCardStatus = 0;
                string sHrCode = string.Empty;
                // One timestamp is taken before parsing and stored with the record.
                DateTime dtNow = Functions.GetDateTimeServer(_GARRERIAMain);
                int i = 0;
                while (i < dataRowsData.Length)
                {
                    if (dataRowsData[i] != string.Empty)
                    {
                        string[] arrayData = dataRowsData[i].Split("|".ToCharArray());
                        // Pieces with any other field count are ignored silently, as are pieces
                        // with empty or unknown tags.
                        if (arrayData.Length == 15)
                        {
                            if (arrayData[0] != string.Empty)
                            {

                                // Tags are compared lower-cased and trimmed, so "U " and "u" match
                                // alike. Each tag reads a different column, e.g. a "u" row reads
                                // its integer from field 10 and a "c" row reads its text from
                                // field 13.
                                if (arrayData[0].ToLower().Trim() == "u")
                                {
                                    iPrivilege = Convert.ToInt32(arrayData[10]);
                                }
                                else if (arrayData[0].ToLower().Trim() == "n")
                                {
                                    sName = arrayData[11].ToString();
                                }
                                else if (arrayData[0].ToLower().Trim() == "p")
                                {
                                    iVerification = Conversions.ToInteger(arrayData[12]);
                                }
                                else if (arrayData[0].ToLower().Trim() == "c")
                                {
                                    sPassword = arrayData[13].ToString();
                                }
                                else if (arrayData[0].ToLower().Trim() == "i")
                                {
                                    // Field 3 is passed through ConvertCardNumberHexToInt, and
                                    // only the converted value is passed on to the writers. sCard
                                    // itself is never saved.
                                    sCard = arrayData[3];
                                    sCardNumber = ConvertCardNumberHexToInt(_GARRERIAMain, sCard);
                                }
                                else if (arrayData[0].ToLower().Trim() == "s")
                                {
                                    iCardStatus = Conversions.ToInteger(arrayData[1]);
                                }
                                else if (arrayData[0].ToLower().Trim() == "w")
                                {
                                    // Reads the same column 13 as the "c" tag, but from a "w" row.
                                    sHrCode = arrayData[13];
                                }
                            }
                        }
                    }
                    i += 1;
                }
                // Identification is always passed as false from this path.
                bool bIdentify = false;
                // The value read from the "u" row decides between update and insert and is also
                // passed as the third argument to both writers. If no "u" row arrived, it stays 0.
                if (HasUserInfo(_GARRERIAMain, iPrivilege))
                {
                    UpdateHrEmployeeFingerInfo(_GARRERIAMain, macc_no, iPrivilege, sName, sCardNumber, sHrCode, iVerification, sPassword, iCardStatus, dtNow, bIdentify);
                }
                else
                {
                    InsertHrEmployeeFingerInfo(_GARRERIAMain, macc_no, iPrivilege, sName, sCardNumber, sHrCode, iVerification, sPassword, iCardStatus, dtNow, bIdentify);
                }
            }
            catch (Exception ex)
            {
                _GARRERIAMain.ExceptionManager.LogError("GetUserInfo" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns every finger row for an employee as one string and fills allCodeEnrollForJson
        /// with a comma list of the matched codes. The ref value is cleared first, so a failure
        /// leaves it empty or partly filled.
        /// </summary>
        private static string GetHrEmployeeCodeFingerMaccNo(GARRERIAMain _GARRERIAMain, string hr_code, ref string allCodeEnrollForJson)
        {
            string strSql = string.Empty;
            string sMaccNo = string.Empty;
            allCodeEnrollForJson = string.Empty;
            try
            {
                strSql = "select * FROM HR_EMPLOYEE_FINGER WHERE HR_CODE = @HR_CODE ORDER BY MACC_NO";
                DbCommand cmd = _GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                _GARRERIAMain.DbMain.AddInParameter(cmd, "@HR_CODE", DbType.String, hr_code);
                DataTable dt = _GARRERIAMain.DbMain.LoadDataTable(cmd, "Get_AllList");

                // When the exact code has no rows, a second lookup uses the code with leading
                // zeros removed, e.g. "000123" becomes "123". If that also finds nothing, the
                // result is empty and the ref value stays empty.
                if (dt.Rows.Count < 1)
                {
                    hr_code = hr_code.TrimStart('0');
                    cmd = _GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    _GARRERIAMain.DbMain.AddInParameter(cmd, "@HR_CODE", DbType.String, hr_code);
                    dt = _GARRERIAMain.DbMain.LoadDataTable(cmd, "Get_AllList");

                    if (dt.Rows.Count < 1)
                        return string.Empty;
                }
                // Rows arrive ordered by MACC_NO, and each appends "|;|CODE(MACC)". Rows (123,1)
                // and (123,5) give "|;|123(1)|;|123(5)", with a leading separator, and the JSON
                // list becomes "123,123".
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    string[] arr = new string[6];
                    arr[0] = sMaccNo;
                    arr[1] = "|;|";
                    arr[2] = dr["HR_CODE"].ToString();
                    arr[3] = "(";
                    arr[4] = dr["MACC_NO"].ToString();
                    arr[5] = ")";
                    sMaccNo = string.Concat(arr);

                    allCodeEnrollForJson = allCodeEnrollForJson + (allCodeEnrollForJson == string.Empty ? dr["HR_CODE"].ToString() : "," + dr["HR_CODE"].ToString());
                }
            }
            catch (Exception ex)
            {
                // After logging, the partly built string is still returned.
                _GARRERIAMain.ExceptionManager.LogError("GetHrEmployeeCodeFingerMaccNo" + ex.ToString());
            }
            return sMaccNo;

        }
        /// <summary>
        /// Stamps LAST_UPDATE_DATE with the database server's GETDATE() on every row for the code,
        /// not on just one device's row.
        /// </summary>
        private static void UpdateHrCodeWhenReadLog(GARRERIAMain _GARRERIAMain, string shr_code)
        {
            try
            {
                string strSql = "update HR_EMPLOYEE_FINGER set LAST_UPDATE_DATE = GETDATE() where HR_CODE = @HR_CODE";
                DbCommand cmd = _GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                _GARRERIAMain.DbMain.AddInParameter(cmd, "@HR_CODE", DbType.String, shr_code);
                // The affected-row count is not checked, so an unknown code updates nothing and
                // raises no error.
                int result = _GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            }
            catch (Exception ex)
            {
                _GARRERIAMain.ExceptionManager.LogError("UpdateHrCodeWhenReadLog" + ex.ToString());
                // Unlike the other methods here, this one rethrows the error after logging, so the
                // caller must handle it.
                throw ex;
            }
        }
        /// <summary>
        /// Moves every row with this code to the given device number. When a code has several rows,
        /// they all end up with the same MACC_NO.
        /// </summary>
        private static void UpdateHrCodeFingerMaccNoWhenReadLog(GARRERIAMain _GARRERIAMain, string shr_code, int imacc_no)
        {
            try
            {
                string strSql = "update HR_EMPLOYEE_FINGER set MACC_NO = @MACC_NO where HR_CODE = @HR_CODE";
                DbCommand cmd = _GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                _GARRERIAMain.DbMain.AddInParameter(cmd, "@MACC_NO", DbType.Int32, imacc_no);
                _GARRERIAMain.DbMain.AddInParameter(cmd, "@HR_CODE", DbType.String, shr_code);
                int result = _GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller cannot see that the move
                // failed.
                _GARRERIAMain.ExceptionManager.LogError("UpdateHrCodeFingerMaccNoWhenReadLog" + ex.ToString());
            }
        }
    }
}
