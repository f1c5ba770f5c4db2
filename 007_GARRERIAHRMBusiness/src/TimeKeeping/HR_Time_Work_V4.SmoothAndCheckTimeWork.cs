/*
 * Checks whether the server clock falls inside overtime windows read from configuration, and also
 * holds helpers that turn a time span into minutes and thin out a list of punch times.
 * SmoothHalfTimeWork works on its input array alone and touches no shared state.
 * CheckTimeCalcuTimeWork reads the database once and reports through its return value and the msg
 * reference.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// Adds only the Hours and Minutes parts, so days and seconds are dropped: 1:30:45 gives
        /// 90, and one day plus 2:00 gives 120.
        /// </summary>
        private static int GetOTHours(TimeSpan timespan)
        {
            int h = timespan.Hours;
            int m = timespan.Minutes;
            return (h * 60 + m);
        }
        /// <summary>
        /// Returns the kept punches in input order; arrInOut must hold at least one element because
        /// index 0 is read without a check.
        /// </summary>
        private static DateTime[] SmoothHalfTimeWork(DateTime[] arrInOut, int timeSpan, bool isTimeIO, DateTime deTimeA)
        {
            DateTime[] arrNewInOut = new DateTime[arrInOut.Length];

            TimeSpan ts = new TimeSpan(0, timeSpan, 0);

            int p = 0;
            bool bo = false;
            // The loop walks from the newest punch down to index 1 and compares each punch with
            // the one before it; index 0 is handled after the loop.
            for (int i = arrInOut.Length - 1; i > 0; i += -1)
            {
                // A punch is copied only when it falls at least timeSpan minutes after the punch
                // before it. With timeSpan 5, 08:10 after 08:00 is copied, but 08:03 is not.
                if (Convert.ToDateTime(arrInOut[i]).Subtract(Convert.ToDateTime(arrInOut[i - 1])).CompareTo(ts) >= 0)
                {
                    // With isTimeIO set, the first qualifying punch at or before deTimeA sets bo
                    // and is skipped, and no later-visited punch is copied. For example, 07:00,
                    // 11:00, 13:00 with deTimeA 12:00 keeps 13:00, drops 11:00 and returns 07:00,
                    // 13:00.
                    if (isTimeIO == false || bo == false)
                    {
                        // Nếu là ngày làm việc
                        if (isTimeIO == true)
                        {
                            if (arrInOut[i].CompareTo(deTimeA) <= 0)
                            {
                                bo = true;
                                continue;
                            }
                        }

                        arrNewInOut[p] = arrInOut[i];
                        p += 1;
                    }
                }
            }
            // The first punch is kept whatever its gap, so the result always has at least one
            // element.
            var first = arrInOut[0];
            arrNewInOut[p] = first;

            int maxP = p;
            // arrNewInOut was filled newest first, so reading it backward restores the input
            // order: 08:00, 08:03, 12:00 with timeSpan 5 fills 12:00, 08:00 and returns 08:00,
            // 12:00.
            DateTime[] result = new DateTime[p + 1];
            for (int i = 0; i <= maxP; i++)
            {
                result[i] = arrNewInOut[p];
                p -= 1;
            }

            return result;
        }

        /// <summary>
        /// Returns true with the localized overtime message when the server time is inside a
        /// window, and also returns true when the setting is empty or no window matches; it returns
        /// false only when an exception is caught.
        /// </summary>
        public static bool CheckTimeCalcuTimeWork(GARRERIAMain garreriaMain, ref string msg)
        {
            try
            {
                DbCommand cmdHrCalc = garreriaMain.DbMain.GetSqlStringCommand("SELECT TOP 1 HourSalaryOT FROM Hr_Config");
                object objHourSalaryOT = garreriaMain.DbMain.ExecuteScalar(cmdHrCalc);

                if (objHourSalaryOT != null && objHourSalaryOT != DBNull.Value && !objHourSalaryOT.ToString().Equals(string.Empty))
                {
                    string[] arrHourSalaryOT = objHourSalaryOT.ToString().Split(';');
                    if (arrHourSalaryOT.Length > 0)
                    {
                        try
                        {
                            // Each window is built on the server's date, so a window such as
                            // 22:00-02:00 ends before it starts and never matches.
                            DateTime today = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(garreriaMain);
                            DateTime todayTimeA = today.Date;
                            DateTime todayTimeB = today.Date;

                            for (int i = 0; i < arrHourSalaryOT.Length; i++)
                            {
                                if (!arrHourSalaryOT[i].Equals(string.Empty))
                                {
                                    string[] arrTime = arrHourSalaryOT[i].Split('-');
                                    try
                                    {
                                        string[] timeA = arrTime[0].Split(':');
                                        // A segment without '-' or ':', or with a non-numeric hour
                                        // or minute, throws here and ends the whole check.
                                        todayTimeA = today.Date.AddHours(Convert.ToInt32(timeA[0].Trim()));
                                        todayTimeA = todayTimeA.AddMinutes(Convert.ToInt32(timeA[1].Trim()));

                                        string[] timeB = arrTime[1].Split(':');
                                        todayTimeB = today.Date.AddHours(Convert.ToInt32(timeB[0].Trim()));
                                        todayTimeB = todayTimeB.AddMinutes(Convert.ToInt32(timeB[1].Trim()));

                                        if (today.CompareTo(todayTimeA) >= 0 && today.CompareTo(todayTimeB) <= 0)
                                        {
                                            msg = garreriaMain.ResourceManager.GetLocalizedText("HRM_Message_OTSalary", SystemLanguage.CurrentLanguage);
                                            return true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // msg is filled only when it arrives as an empty string,
                                        // so a message already set by the caller or an inner catch
                                        // is kept.
                                        if (msg == string.Empty)
                                            msg = "Error CheckTime:(" + objHourSalaryOT.ToString() + "). divided by ';' Time : 6:30-8:30. Details: " + ex.Message;
                                        throw ex;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (msg == string.Empty)
                                msg = "Error CheckTime:(" + objHourSalaryOT.ToString() + "). divided by ';' Time : 6:30-8:30. Details: " + ex.Message;
                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A null msg is left null here, because it does not equal string.Empty.
                if (msg == string.Empty)
                    msg = ex.Message;

                return false;
            }

            return true;
        }
    }  
}
