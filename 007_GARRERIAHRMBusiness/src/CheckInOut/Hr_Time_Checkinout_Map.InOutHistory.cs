/*
 * Fetches one day's time-clock detail records from a remote report service and turns them into a
 * DataTable, and converts Unix millisecond timestamps to local time. Also sends a task-service
 * email and reports any failure as a message string. The remaining helpers classify a row by its
 * DataRowState and CalcMonthShift, and format a row's salary-period end date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Runtime.CompilerServices;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using GARRERIA.Global.Business;
using GARRERIA.HRMBusiness.CheckInOut;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        #region Properties

        #endregion
        #region Get lich su cham cong
        /// <summary>
        /// Fetches one day's time-clock detail rows; on any failure the exception is passed on to
        /// the caller, so an error is not mistaken for a day with no records.
        /// </summary>
        public static DataTable GetDatatableInOutPriroNorDN(GARRERIAMain garreRiaMain, HttpClient client, DateTime date, string page = "1")
        {
            DataTable result = new DataTable();
            try
            {
                // start_date uses eight zero-padded digits, year then month then day; page
                // defaults to "1" unless the caller passes another value.
                KeyValuePair<string, string>[] dic = new KeyValuePair<string, string>[5];
                dic[0] = new KeyValuePair<string, string>("records_on_page", "0");
                dic[1] = new KeyValuePair<string, string>("start_date", date.ToString("yyyyMMdd"));
                dic[2] = new KeyValuePair<string, string>("dept", "00");
                dic[3] = new KeyValuePair<string, string>("client_id", "");
                dic[4] = new KeyValuePair<string, string>("page", page);
                FormUrlEncodedContent content = new FormUrlEncodedContent(dic);
                var response = client.PostAsync("https://timeclock.example/iclock/report/icsum_detail/", content);
                // Blocking on Result keeps the method synchronous, and a failed request surfaces
                // as an exception that the catch rethrows.
                var responseString = response.Result.Content.ReadAsStringAsync().Result;
                JObject jsonObj = JObject.Parse(responseString);
                // If the response has no data_prironor key this is null and the next line throws,
                // which the catch passes on to the caller.
                var dataPrironor = jsonObj["data_prironor"];

                // The JSON text of the data_prironor token goes to StaticMain.ConvertDataTable,
                // and its result is cast to DataTable.
                return (DataTable)StaticMain.ConvertDataTable(dataPrironor.ToString());
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        private static DateTime ConvertUnixMillisecondsToLocalTime(long unixMilliseconds)
        {
            DateTimeOffset offset = DateTimeOffset.FromUnixTimeMilliseconds(unixMilliseconds);
            // FindSystemTimeZoneById throws if the id is not registered on the machine, so this
            // conversion fails rather than falling back to UTC.
            TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById("TIME_ZONE_ID");
            return TimeZoneInfo.ConvertTimeFromUtc(offset.UtcDateTime, timeZone);
        }

        #endregion
        public string SendTaskService()
        {
            Exception err = null;
            try
            {
                Job_Tran_Config.SendEmail_TaskService(GARRERIAMain, TableName);
            }
            catch (GARRERIAException ex)
            {
                err = ex;
            }
            catch (Exception ex)
            {
                err = ex;
            }

            // Success returns an empty string, so callers must test for empty rather than null;
            // both catch branches keep only the exception message.
            return err == null ? string.Empty : err.Message;
        }

        #region Other Functions
        bool IsAddMonth(DataRow cCurrentRow)
        {
            // Only newly added rows whose CalcMonthShift is exactly 1 qualify; every other row
            // state gives false.
            if (cCurrentRow.RowState == DataRowState.Added)
                return CalcMonthShift(cCurrentRow) == 1;
            return false;
        }
        bool IsUpdateMonth(DataRow cCurrentRow)
        {
            // Only modified rows whose shift exceeds 1 qualify.
            if (cCurrentRow.RowState == DataRowState.Modified)
                return CalcMonthShift(cCurrentRow) > 1;
            return false;
        }
        string GetSalaryMonth(DataRow cCurrentRow)
        {
            // Field<DateTime> throws on a DBNull work_date, so the row must have one.
            DateTime date = Functions.PeriodEnd(GARRERIAMain, cCurrentRow.Field<DateTime>("work_date"), this.c8cce30fa8f7d27e3d0a64e3fb20a2e95);
            return date.ToString("dd/MM/yyyy");
        }
        #endregion
    }
}
