/*
 * Turns a time span into an hours-and-minutes value, picks shift start times out of a punch list,
 * and sends an overtime table to the database. The two private helpers work only on their
 * arguments. The update method is the only code that touches shared state: it turns connection
 * encryption on for its call and off again afterwards.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Tools;
    using HtmlAgilityPack;
    using Newtonsoft.Json;
    using RestSharp;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Timers;
    using System.Web.UI.WebControls;
    using System.Windows.Forms;

    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        /// <summary>
        /// Only the Hours and Minutes components are read, so whole days are dropped; for 1 day
        /// 2:15 the result is 2 times the fixed factor plus 15.
        /// </summary>
        private static int CalculateTimeSave(TimeSpan span)
        {
            int hours = span.Hours;
            int minutes = span.Minutes;
            return ((hours * 0xbdbc) + minutes);
        }

        private static DateTime[] ComparisonDate(DateTime[] tempDates, int onDutyAfter, bool confirmPunch, DateTime onDutyTime)
        {
            DateTime[] timeArray = new DateTime[Convert.ToInt32(tempDates.Length)];
            // A gap longer than 12 hours plus onDutyAfter minutes marks a new shift; onDutyAfter
            // 30 gives 12:30.
            TimeSpan span = new TimeSpan(12, onDutyAfter, 0);
            int shiftIndex = 0;
            bool checkEarlierBreaks = true;
            // Steps back by two from the third-from-last punch, so only every other gap is tested;
            // with six punches it compares index 3 with 2, then 1 with 0.
            int punchIndex = (Convert.ToInt32(tempDates.Length) - 2) - 1;
            while (punchIndex > 0)
            {
                if ((tempDates[punchIndex].Subtract(Convert.ToDateTime(tempDates[punchIndex - 1])).CompareTo(span) > 0) && (!confirmPunch || checkEarlierBreaks))
                {
                    // With confirmPunch, the first break at or before onDutyTime clears checkEarlierBreaks.
                    // After that, the checkEarlierBreaks check above skips every earlier break.
                    if (confirmPunch && (tempDates[punchIndex].CompareTo(onDutyTime) <= 0))
                    {
                        checkEarlierBreaks = false;
                    }
                    else
                    {
                        timeArray[shiftIndex] = tempDates[punchIndex];
                        shiftIndex += 1;
                    }
                }
                punchIndex -= 2;
            }
            // The first punch opens the earliest shift; an empty tempDates throws here.
            timeArray[shiftIndex] = tempDates[0];
            int lastShiftIndex = shiftIndex;
            DateTime[] resultArray = new DateTime[shiftIndex + 1];
            // The loop filled timeArray newest first, so copying it in reverse gives oldest to
            // newest.
            for (int i = 0; i <= lastShiftIndex; i++)
            {
                resultArray[i] = timeArray[shiftIndex];
                shiftIndex--;
            }
            return resultArray;
        }

        public static bool UpdateUsp_UpdateOtOldOvertimeNewTmp(
            GARRERIAMain garreriaMain, 
            DataTable tblUpdate, 
            ref string msg)
        {
            try
            {
                // An empty table returns false without calling the procedure or setting msg.
                if (tblUpdate.Rows.Count > 0)
                {
                    try
                    {
                        garreriaMain.SetConnectionEncryption(true);
                        string uspName = "HRM_TimeWork.dbo.usp_ot_OldToNewOvertimeTmp";
                        System.Data.Common.DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(uspName);
                        dbCommand.CommandType = CommandType.StoredProcedure;

                        // The whole DataTable goes as one table-valued parameter, so its columns
                        // must match the procedure's table type.
                        dbCommand.Parameters.Add(new SqlParameter("@tblUpdate", tblUpdate) { SqlDbType = SqlDbType.Structured });
                        int affectedRows = garreriaMain.DbMain.ExecuteNonQuery(dbCommand);
              
                        return (true);

                    }
                    catch (Exception error)
                    {
                        ExceptionManager.SaveLogError("UpdateUsp_UpdateOtOldOvertimeNewTmp", error);
                        msg = error.Message;
                    }
                    finally
                    {
                        // Runs on success and on failure, switching encryption back off for
                        // whatever uses the connection next.
                        garreriaMain.SetConnectionEncryption(false);
                    }
                }
            }
            catch (Exception error)
            {
                ExceptionManager.SaveLogError("UpdateUsp_UpdateOtOldOvertimeNewTmp", error);
                msg = error.Message;
            }
            return (false);
        }
    }
}
