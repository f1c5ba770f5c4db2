/*
 * Turns lines of text read from a time-keeping device into one summary message, records it as a
 * success entry in the timer log, and writes single detail rows into the database.
 * StartProcessGetData picks a fixed message fragment for each line from its third space-separated
 * token and appends the fourth token, passing log-time values through ConvertTime first. The
 * finished text goes to mHr_Calculate_Timer_Log.Logging and is then saved with UpdateData.
 * InsertDetail builds a parameterized insert from constant pieces and runs it on
 * GARRERIAMain.DbMain. Each method catches its own exceptions and reports them through
 * cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Strings = Microsoft.VisualBasic.Strings;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : ObjectBase
    {
        #region Private Funtion
        /// <summary>
        /// Thuc hien doc data tren device
        /// </summary>
        /// <param name="data">The data.</param>
        private void StartProcessGetData(string[] data)
        {
            // Any exception in the loop, such as a line with fewer than four space-separated
            // tokens or a non-numeric Clear value, jumps straight to the catch, so no log entry is
            // written for the whole batch.
            try
            {
                string strValue = "";
                for (int i = 0; i <= data.Length - 1; i++)
                {
                    // Empty lines are skipped; a null entry passes this test, fails at Split and
                    // ends in the catch.
                    if (data[i] != "")
                    {
                        // Splitting is on single spaces, so index 2 is the record type and index 3
                        // its value; repeated spaces produce empty tokens and shift these
                        // positions.
                        string[] strLine = data[i].Split(' ');
                        // The type is lowercased before it is compared with the Constants case
                        // labels.
                        string strType = strLine[2].ToLower();
                        switch (strType)
                        {
                            case Constants.AttendanceData:
                                strValue = string.Concat(Constants.AttendanceDataValue, strLine[3], Constants.EndLine);
                                break;
                            case Constants.NewUser:
                                strValue = string.Concat(strValue, Constants.NewUserValue, strLine[3], Constants.EndLine);
                                break;
                            case Constants.Clear:
                                // The value is parsed as a number: "5" selects ClearValue, while
                                // any other number, such as "3", selects ClearProperties.
                                if (Conversions.ToDouble(strLine[3]) == 5)
                                {
                                    strValue = string.Concat(strValue, Constants.ClearValue);
                                }
                                else
                                {
                                    strValue = string.Concat(strValue, Constants.ClearProperties);
                                }
                                break;
                            case Constants.Format:
                                strValue = string.Concat(strValue, Constants.FormatValue, strLine[3], Constants.EndLine);
                                break;
                            case Constants.TTLog:
                                // ConvertTime returns an empty string on failure, so a bad time
                                // adds only the TTLogValue fragment.
                                strValue = string.Concat(strValue, Constants.TTLogValue, ConvertTime(strLine[3]));
                                break;

                        }
                    }
                }

                // Server time, not the client clock, is used for both timestamps of the entry.
                DateTime dteCurrent = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(cf21f16a9cc598330f22e380fc8945cfd);
                mHr_Calculate_Timer_Log.Logging(dteCurrent, dteCurrent, cf21f16a9cc598330f22e380fc8945cfd.UserInfo.ClientMachineName,
                    cf21f16a9cc598330f22e380fc8945cfd.UserInfo.ClientIP, "IntellRemote",
                    string.Concat(Constants.Message, strValue.ToString()),
                    Constants.Status_Success, Service_Type.Get_Data_Log);
                // Called once per batch, after Logging has been given the entry.
                mHr_Calculate_Timer_Log.UpdateData();
            }
            catch (Exception exc)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(string.Concat(Constants.excnew, exc.ToString()));
            }
        }

        /// <summary>
        /// Phương thức chuyển kiểu logTime từ chuổi về số
        /// </summary>
        /// <param name="strLogTime">The string log time.</param>
        /// <returns></returns>
        private string ConvertTime(string strLogTime)
        {
            try
            {
                string strResult = string.Empty;
                // An empty string and the LogTimeEmpty constant both yield the LogTimeFormat text
                // itself, not a formatted number.
                if (strLogTime == "")
                {
                    strResult = Constants.LogTimeFormat;
                }
                else if (strLogTime == Constants.LogTimeEmpty)
                {
                    strResult = Constants.LogTimeFormat;
                }
                else if (strLogTime.Length >= 10)
                {
                    // Mid is 1-based, so this takes the text from the 12th character on; a
                    // 15-character input gives start 12 and length 4, the last four characters.
                    string reponseTime = Strings.UCase(Strings.Mid(strLogTime, 12, strLogTime.Length - 11));
                    string DayMonthYear = "";
                    // Characters are gathered from the end of the extracted text toward its start,
                    // using 1-based Mid positions.
                    for (int i = (reponseTime.Length - 1); i >= (0); i--)
                    {
                        string strLastchar = Strings.Mid(reponseTime, i, 1);
                        DayMonthYear = string.Concat(DayMonthYear, strLastchar);
                    }
                    // Prefixing "1" keeps leading zeros through the integer parse: "0930" alone
                    // would become 930, while "10930" keeps all digits before LogTimeFormat is
                    // applied.
                    int o = Conversions.ToInteger(string.Concat("1", DayMonthYear));
                    strResult = o.ToString(Constants.LogTimeFormat);
                }
                else
                {
                    // Inputs shorter than 10 characters return an empty string.
                    return string.Empty;
                }
                return strResult;
            }
            catch (Exception exc)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(string.Concat(Constants.Exc2, exc.ToString()));
                // Any parse or Mid failure is logged and returns an empty string, so callers get
                // no exception.
                return string.Empty;
            }
        }

        #region "Hàm thêm bảng chi tiết"
        /// <summary>
        /// Inserts one detail row per call, with a new Guid as its id plus the log id, device
        /// number, card id, work id, record time and error flag given.
        /// </summary>
        private void InsertDetail(Int16 pintLogID_Connect, Int32 pintDevice_Number, String pstrEmp_Card,
            Int32 pintWork_ID, DateTime pdteRecord_Time, bool PIsError)
        {
            try
            {
                String v_strSQL = Constants.SQLInsertDetailValue;
                // The 16 pieces are the statement head, the values opener, seven placeholders
                // separated by SplitStr, and the closing text; the placeholder order here is the
                // order the values appear in the statement.
                String[] strAR = new String[16];
                strAR[0] = v_strSQL;
                strAR[1] = Constants.SQLInsertValues;
                // BuildParameterName turns each field name into the placeholder used in the SQL
                // text, and AddInParameter below binds a value under that same field name.
                strAR[2] = GARRERIAMain.BuildParameterName(GARRERIAGeneral.GARRERIAId);
                strAR[3] = Constants.SplitStr;
                strAR[4] = GARRERIAMain.BuildParameterName(Hr_Timer_Device_Log_DETAIL.IvcToLogId);
                strAR[5] = Constants.SplitStr;
                strAR[6] = GARRERIAMain.BuildParameterName(Hr_Timer_Device_Log_DETAIL.IvcDeviceNumber);
                strAR[7] = Constants.SplitStr;
                strAR[8] = GARRERIAMain.BuildParameterName(Hr_Timer_Device_Log_DETAIL.IvcEmpCardId);
                strAR[9] = Constants.SplitStr;
                strAR[10] = GARRERIAMain.BuildParameterName(Hr_Timer_Device_Log_DETAIL.IvcWorkId);
                strAR[11] = Constants.SplitStr;
                strAR[12] = GARRERIAMain.BuildParameterName(Hr_Timer_Device_Log_DETAIL.IvcRecordTime);
                strAR[13] = Constants.SplitStr;
                strAR[14] = GARRERIAMain.BuildParameterName(Hr_Timer_Device_Log_DETAIL.IvcIsError);
                strAR[15] = Constants.EndSQLInsertValue;
                v_strSQL = string.Concat(strAR);
                System.Data.Common.DbCommand v_cmd = GARRERIAMain.DbMain.GetSqlStringCommand(v_strSQL);
                GARRERIAMain.DbMain.AddInParameter(v_cmd, GARRERIAGeneral.GARRERIAId, DbType.Guid, Guid.NewGuid());
                GARRERIAMain.DbMain.AddInParameter(v_cmd, Hr_Timer_Device_Log_DETAIL.IvcToLogId, DbType.Int16, pintLogID_Connect);
                GARRERIAMain.DbMain.AddInParameter(v_cmd, Hr_Timer_Device_Log_DETAIL.IvcDeviceNumber, DbType.Int32, pintDevice_Number);
                GARRERIAMain.DbMain.AddInParameter(v_cmd, Hr_Timer_Device_Log_DETAIL.IvcEmpCardId, DbType.String, pstrEmp_Card);
                GARRERIAMain.DbMain.AddInParameter(v_cmd, Hr_Timer_Device_Log_DETAIL.IvcWorkId, DbType.Int32, pintWork_ID);
                GARRERIAMain.DbMain.AddInParameter(v_cmd, Hr_Timer_Device_Log_DETAIL.IvcRecordTime, DbType.DateTime, pdteRecord_Time);
                GARRERIAMain.DbMain.AddInParameter(v_cmd, Hr_Timer_Device_Log_DETAIL.IvcIsError, DbType.Boolean, PIsError);
                int n = GARRERIAMain.DbMain.ExecuteNonQuery(v_cmd);
            }
            catch (Exception exc)
            {
                // Failures are logged and swallowed, so the caller cannot tell whether the row was
                // written.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(string.Concat(Constants.Exc3, exc.ToString()));
            }
        }
        #endregion


        #endregion
    }
}
