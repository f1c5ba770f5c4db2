/*
 * Decides whether another check-in/out row competes with a current row in the same period, and
 * stretches matching travel records to cover a check time. The two period checks differ only in
 * how the other row's period is found: one reads its stored Period text, the other works it out
 * from its Date_Register and also skips listed IDs. ExtendTravelEndDate loads travel detail rows,
 * edits the ones that match in memory and saves them only if at least one changed.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        /// <summary>
        /// True only for a different row with the same Inout_Type whose stored Period text equals
        /// the current row's period end as "MM/yyyy", and whose Status is neither CANCEL nor
        /// WITHDRAW.
        /// </summary>
        private bool IsActiveInSamePeriod(DataRow row, DataRow current)
        {
            if (row.Field<Guid>("ID").ToString() != current["ID"].ToString())
            {
                if (row.Field<string>("Inout_Type") == current["Inout_Type"].ToString())
                {
                    string period = row.Field<string>("Period");
                    // The current row's period is worked out from its registration date through
                    // PeriodEnd with EmploymentMonth, then compared as "MM/yyyy" text, so the two
                    // sides must use the same format.
                    DateTime periodEnd = GARRERIA.Base.Utilities.Functions.PeriodEnd(GARRERIAMain, Convert.ToDateTime(current["Date_Register"]), EmploymentMonth);
                    if (period == periodEnd.ToString("MM/yyyy"))
                    {
                        if (row.Field<string>("Status") != Job_Tran_Status.CANCEL)
                        {
                            return row.Field<string>("Status") != Job_Tran_Status.WITHDRAW;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as IsActiveInSamePeriod, but it also rejects IDs in excludedIds and ignores
        /// the stored Period column.
        /// </summary>
        private bool IsActiveInSamePeriodExcept(DataRow row, DataRow current, string[] excludedIds)
        {
            if (row.Field<Guid>("ID").ToString() != current["ID"].ToString())
            {
                if (Array.IndexOf<string>(excludedIds, row.Field<Guid>("ID").ToString()) == -1)
                {
                    if (row.Field<string>("Inout_Type") == current["Inout_Type"].ToString())
                    {
                        // Both sides go through PeriodEnd, so rows registered on different days of
                        // one period still match.
                        DateTime periodEnd = GARRERIA.Base.Utilities.Functions.PeriodEnd(GARRERIAMain, row.Field<DateTime>("Date_Register"), EmploymentMonth);
                        string rowPeriod = periodEnd.ToString("MM/yyyy");
                        periodEnd = GARRERIA.Base.Utilities.Functions.PeriodEnd(GARRERIAMain, Convert.ToDateTime(current["Date_Register"]), EmploymentMonth);
                        if (rowPeriod == periodEnd.ToString("MM/yyyy"))
                        {
                            if (row.Field<string>("Status") != Job_Tran_Status.CANCEL)
                            {
                                return row.Field<string>("Status") != Job_Tran_Status.WITHDRAW;
                            }
                        }
                    }
                }
            }
            return false;
        }

        private void ExtendTravelEndDate(string frKey, string Inout_Type, DateTime Time)
        {
            HRMBusiness.HR.Hr_Employee_Travel_Bussiness_Detail dt = new HRMBusiness.HR.Hr_Employee_Travel_Bussiness_Detail(GARRERIAMain, true, false);
            dt.fr_key = frKey;
            dt.LoadData();
            int t = 0;
            foreach (DataRow r in dt.DataTable.Rows)
            {
                // Ext2 is matched to frKey without regard to case, on top of the fr_key filter
                // used for loading.
                string _em_time = r["Ext2"].ToString().ToLower();
                if (_em_time == frKey.ToLower())
                {
                    if (r["Inout_Type"].ToString() == Inout_Type)
                    {
                        // These defaults stay in place when a date fails to convert, and the year
                        // checks below then skip that row.
                        DateTime Start_Date_travel = new DateTime(1753, 1, 1);
                        DateTime End_Date_travel = new DateTime(9999, 12, 31);
                        try
                        {
                            Start_Date_travel = Convert.ToDateTime(r["Start_Date"]);
                        }
                        catch (Exception) { }
                        try
                        {
                            End_Date_travel = Convert.ToDateTime(r["End_Date"]);
                        }
                        catch (Exception) { }
                        if (Start_Date_travel.Year != 1753)
                        {
                            if (End_Date_travel.Year != 9999)
                            {
                                if (Time >= Start_Date_travel)
                                {
                                    if (Time <= End_Date_travel)
                                    {
                                        // Only spans covering more than one calendar day are
                                        // changed. Example: start 01/03 08:00, end 05/03 17:00,
                                        // Time 04/03 09:00 gives End_Date 05/03 09:00.
                                        if (Start_Date_travel.Year != End_Date_travel.Year || Start_Date_travel.Month != End_Date_travel.Month || Start_Date_travel.Day != End_Date_travel.Day)
                                        {
                                            r["End_Date"] = Time.AddDays(1);
                                            t = t + 2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // t is above zero only when some row changed, so nothing is saved when no row matched.
            if (t > 0)
            {
                dt.UpdateData();
            }
        }
    }
}
