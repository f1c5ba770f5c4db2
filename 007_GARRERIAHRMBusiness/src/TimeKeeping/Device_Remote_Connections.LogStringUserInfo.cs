/*
 * Handles data uploaded by time-attendance devices and writes it to the database. LogString reads
 * tab-separated "USER PIN=" lines from the InputStream of a field and stores each PIN's name
 * through the Timekeeping_Device_UpdNameRemote command. LogFingerTemp takes one space-separated
 * fingerprint line from MainStream and updates or inserts that PIN/FID template. UserInfoProcess
 * splits MainStream into records and hands each record's tab fields to Insert_Log_UserInfo.
 * GetMonth maps English three-letter month names to two-digit numbers. Every method logs
 * exceptions through ExceptionManager and does not rethrow them.
 */
using System;
using System.Data;
using System.Web;
using System.Linq;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : ObjectBase
    {
        #region Methods 
        /// <summary>
        /// lấy dữ liệu phần cứng chấm công
        /// </summary>
        private void LogString()
        {
            try
            {
                Int32 hr_Employee_ID = 0;

                // The reader is disposed at the end of the block, and the stream is read line by
                // line until ReadLine returns null.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(this.c366777e4e17fd383ea6fcb167ea54b34.InputStream))
                {
                    //process...
                    string line = reader.ReadLine();
                    while (line != null)
                    {
                        line = line.Trim();
                        // The match ignores case after trimming, so "user pin=6" is handled the
                        // same way as "USER PIN=6".
                        if (line.ToUpper().StartsWith("USER PIN="))
                        {
                            //sample : USER PIN=6	Name=	
                            //         Pri=0	 Passwd=        
                            //         Card=2902727215 Grp=1    TZ=0000000000000000      TZ=0100000100000000
                            string[] arry = line.Split("\t".ToCharArray()[0]);
                            // Lines without exactly seven tab fields are skipped without any
                            // message, e.g. a PIN line whose fields are split by spaces.
                            if (arry.Length == 7) // only get line (PIN,Name,Pri,Passwd,Card,Grp,TZ)
                            {
                                //parse data...
                                string _arry0 = arry[0];
                                // The value between the first and second '=' is used, so "USER
                                // PIN=6" gives 6. A non-numeric PIN throws here, outside the inner
                                // try, so the outer catch ends processing of all remaining lines.
                                hr_Employee_ID = Convert.ToInt32(_arry0.Split("=".ToCharArray()[0])[1]);
                                string _arry1 = arry[1];
                                string strName = _arry1.Split("=".ToCharArray()[0])[1];
                                // The name is stored with "=" appended, so "Name=An" is written as
                                // "An=" and an empty name as "=".
                                strName = strName + "=";

                                // Only database failures are caught per line, so one failed update
                                // is logged and the loop moves on to the next line.
                                try
                                {
                                    string sSQLCommand = "Timekeeping_Device_UpdNameRemote";
                                    System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQLCommand);
                                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "@hr_Employee_ID", DbType.Int32, hr_Employee_ID);
                                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "@strName", DbType.String, strName);

                                    int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                                }
                                catch (Exception ex)
                                {
                                    cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("LogString UpdateName: " + ex.ToString());
                                }
                            }
                        }
                        line = reader.ReadLine();
                    }//end loop
                }//end using

            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("LogString: " + ex.ToString());
            }
        }

        private string GetMonth(string pos, string partten)
        {
            try
            {
                string monthNumber;

                // Matching is case-sensitive, so "jan" or "JAN" falls through to the default.
                switch (pos)
                {
                    case "Jan":

                        monthNumber = "01";

                        break;
                    case "Feb":

                        monthNumber = "02";

                        break;
                    case "Mar":

                        monthNumber = "03";

                        break;
                    case "Apr":

                        monthNumber = "04";

                        break;
                    case "May":

                        monthNumber = "05";

                        break;
                    case "Jun":

                        monthNumber = "06";

                        break;
                    case "Jul":

                        monthNumber = "07";

                        break;
                    case "Aug":

                        monthNumber = "08";

                        break;
                    case "Sep":

                        monthNumber = "09";

                        break;
                    case "Oct":

                        monthNumber = "10";

                        break;
                    case "Nov":

                        monthNumber = "11";

                        break;
                    case "Dec":

                        monthNumber = "12";

                        break;
                    default:

                        // Unknown input returns the caller's fallback unchanged, e.g.
                        // GetMonth("Xyz", "00") returns "00".
                        monthNumber = partten;
                        break;
                }

                return monthNumber;
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("GetMonth: " + ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// các dữ liệu từ thiết bị chấm công lên ngắn hơn tập lệnh tại https://www.zkteco.com/pdf/upload/ZK_SDK%20Developer%20Guide_V2.pdf
        /// với  
        /// USER PIN=12 FID=12 Size=1820 TMP=Skggmhjgt876GFGtr78R8989...<///>: đây là dữ liệu về vân tay
        /// USER PIN=12 FID=1 CARD=3387796=1    : đây là 1 thẻ chấm công mới
        /// USER PIN=54 CardNo=0117302307  Pin2=54  Password=0       Group=1  StartTime=0 EndTime=0    Name=          
        /// </summary>
        private void LogFingerTemp()
        {

            try
            {
                // Fields are taken by position after splitting on single spaces. "USER PIN=12
                // FID=12 Size=1820 TMP=abc" gives PIN 12, FID 12, Size 1820 and TMP "abc".
                // Consecutive spaces produce empty fields and shift these positions.
                string sLine = MainStream;
                string[] arr_Pin = Microsoft.VisualBasic.Strings.Split(sLine, " ", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                string Pin2 = arr_Pin[1];
                char[] splitter = "=".ToCharArray();
                Int32 PIN = Convert.ToInt32(Pin2.Split(splitter)[1]);
                string Fif = arr_Pin[2];
                Int32 FID = Convert.ToInt32(Fif.Split(splitter)[1]);
                string size = arr_Pin[3];
                Int32 Size = Convert.ToInt32(size.Split(splitter)[1]);
                string TMPString = arr_Pin[4];
                // Only the text between the first and second '=' of the TMP field is kept.
                string TMP = TMPString.Split(splitter)[1];
                TMP = TMP.Trim();
                System.DateTime time = Base.Utilities.Functions.GetDateTimeServer(this.cf21f16a9cc598330f22e380fc8945cfd);

                // A template that already exists for this PIN/FID pair is updated. Otherwise a new
                // one is inserted, and both paths use the same timestamp.
                if (Check_Hr_Employee_Finger_Temp(PIN, FID))
                {
                    UpdateHr_Employee_Finger_Temp(this.c88d4d9aa8cb98fa5b7606cf3be54daaf, PIN, TMP, FID, time, true);

                }
                else
                {
                    Insert_Hr_Employee_Finger_Temp(this.c88d4d9aa8cb98fa5b7606cf3be54daaf, PIN, TMP, FID, time, true);
                }
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("LogFingerTemp: " + ex.Message);
            }
        }

        public void UserInfoProcess()
        {
            try
            {

                // The separator is the two characters backslash and n, not a newline character.
                string[] arry = Microsoft.VisualBasic.Strings.Split(this.MainStream, "\\n", -1, Microsoft.VisualBasic.CompareMethod.Binary);

                // The loop starts at index 1, so the first segment is never processed. For
                // "HDR\nA\tB\n" only "A\tB" is passed on, and the trailing empty segment is
                // skipped.
                int iStartIndex = 1;
                int iEndIndex = Convert.ToInt32(arry.Count() - 1);
                for (int i = iStartIndex; i <= iEndIndex; i++)
                {
                    if (arry[i] != "")
                    {
                        string[] arry1 = Microsoft.VisualBasic.Strings.Split(arry[i], "\t", -1, Microsoft.VisualBasic.CompareMethod.Binary);
                        Insert_Log_UserInfo(arry1);
                    }
                }
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("UserInfoProcess: " + ex.ToString());
            }

        }

        #endregion
    }
}
