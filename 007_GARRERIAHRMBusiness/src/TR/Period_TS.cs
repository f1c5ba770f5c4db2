/*
 * Computes date ranges for time-sheet periods and weeks, and decides whether a period may still be
 * changed. The two period methods use the day of the selected date to choose a range that runs
 * from a start day in one month to an end day in the next. GetPeriodDateTS takes its days from the
 * static fields, and GetPeriodDateTSByMonth takes them from the DayInMonth and EndDayInMonth
 * system settings. GetDateInWeek widens a date to its Monday-to-Sunday week. CheckRules_Period
 * reads cutoff and lock days from garreriaMain.SystemVars and compares the month of toDate with
 * the current clock, keeping a default whenever reading or converting a setting throws.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TR
{
    public static class Period_TS
    {
        /// <summary>
        /// These fields are public and mutable, so any caller can change the ranges that
        /// GetPeriodDateTS uses; StartDay1 and EndDay1 give a period from the 26th of one month to
        /// the 25th of the next.
        /// </summary>
        public static int StartDay = 21, EndDay = 20, StartDay1 = 26, EndDay1 = 25;
        public static void GetPeriodDateTS(DateTime dateSelected, out DateTime StartDate, out DateTime EndDate)
        {
            // Out parameters must be assigned on every path, so both outputs stay at today when no
            // branch below matches.
            StartDate = DateTime.Today;
            EndDate = DateTime.Today;
            int day = dateSelected.Day;
            if (day >= StartDay && day <= EndDay)
            {
                StartDate = new DateTime(dateSelected.Year, dateSelected.Month, StartDay);
                EndDate = new DateTime(dateSelected.Year, dateSelected.Month, EndDay);
            }
            else if (day >= StartDay1 && day <= 31)
            {
                StartDate = new DateTime(dateSelected.Year, dateSelected.Month, StartDay1);
                // AddMonths(1) carries the year, so a selected day 28 in month 12 gives the 26th
                // of month 12 through the 25th of month 1 of the next year.
                EndDate = new DateTime(dateSelected.AddMonths(1).Year, dateSelected.AddMonths(1).Month, EndDay1);
            }
            else if (day >= 1 && day <= 15)
            {
                // Days 1 to 15 belong to the period that began on the 26th of the previous month.
                StartDate = new DateTime(dateSelected.AddMonths(-1).Year, dateSelected.AddMonths(-1).Month, StartDay1);
                EndDate = new DateTime(dateSelected.Year, dateSelected.Month, EndDay1);
            }
        }
        public static void GetPeriodDateTSByMonth(GARRERIAMain garreriaMain, DateTime dateSelected, out DateTime StartDate, out DateTime EndDate)
        {
            // Both settings must convert to short, and each must be a day that exists in the
            // months used below, or the DateTime constructor throws ArgumentOutOfRangeException.
            short startDay = Convert.ToInt16(garreriaMain.SystemVars["DayInMonth"]);
            short endDay = Convert.ToInt16(garreriaMain.SystemVars["EndDayInMonth"]);
            StartDate = DateTime.Today;
            EndDate = DateTime.Today;
            int day = dateSelected.Day;
            // For example, with startDay 21 and endDay 20, day 10 gives the 21st of last month
            // through the 20th of this month, and day 25 gives the 21st of this month through the
            // 20th of next month.
            if (day >= 1 && day <= endDay)
            {
                StartDate = new DateTime(dateSelected.AddMonths(-1).Year, dateSelected.AddMonths(-1).Month, startDay);
                EndDate = new DateTime(dateSelected.Year, dateSelected.Month, endDay);
            }
            else if (day >= startDay && day <= 31)
            {
                StartDate = new DateTime(dateSelected.Year, dateSelected.Month, startDay);
                EndDate = new DateTime(dateSelected.AddMonths(1).Year, dateSelected.AddMonths(1).Month, endDay);
            }
        }
        public static void GetDateInWeek(GARRERIAMain garreriaMain, DateTime dateSelected, out DateTime StartDate, out DateTime EndDate)
        {
            StartDate = dateSelected.Date;
            EndDate = DateTime.Today;
            DayOfWeek StartDayOfWeek = DayOfWeek.Monday;
            // Steps back at most six days, so a Wednesday yields the Monday two days earlier and a
            // Sunday end six days later.
            while (StartDate.DayOfWeek != StartDayOfWeek)
            {
                StartDate = StartDate.AddDays(-1);
            }
            EndDate = StartDate.AddDays(6);
        }
        public static bool CheckRules_Period(GARRERIAMain garreriaMain, bool isManager, DateTime fromDate, DateTime toDate)
        {
            int day = 20;
            bool result = false;
            bool isChangeDate = false;
            try
            {
                // A ClientDay of zero, a negative ClientDay or an unreadable ClientDay leaves
                // isChangeDate false, which skips every check and returns true.
                isChangeDate = Convert.ToInt32(garreriaMain.SystemVars["ClientDay"]) > 0;
            }
            catch { }
            if (isChangeDate)
            {
                try
                {
                    day = Convert.ToInt32(garreriaMain.SystemVars["ClientDay"]);
                }
                catch
                {
                    day = Convert.ToInt32(Functions.DayEndOfMonth(DateTime.Now.Month, DateTime.Now.Year).ToString("dd"));
                }
                try
                {
                    day = Convert.ToInt32(garreriaMain.SystemVars["ClientDay"]);
                }
                catch
                {
                    day = Convert.ToInt32(Functions.DayEndOfMonth(DateTime.Now.Month, DateTime.Now.Year).ToString("dd"));
                }
                int day_fuction = 2; // ngày thực hiện được với thời gian <= thời gian hiện tại
                // isManager picks the manager or the employee setting; if the read fails, the
                // default of 2 is kept.
                try
                {
                    if (isManager)
                        day_fuction = Convert.ToInt32(garreriaMain.SystemVars["DayManagerFunction"]);
                    else
                        day_fuction = Convert.ToInt32(garreriaMain.SystemVars["DayEmplFunction"]);
                }
                catch
                { }

                int day_locked = 2; // không thực hiện được với thời gian <= thời gian hiện tại
                try
                {
                    if (isManager)
                        day_locked = Convert.ToInt32(garreriaMain.SystemVars["DayManagerLocked"]);
                    else
                        day_locked = Convert.ToInt32(garreriaMain.SystemVars["DayEmplLocked"]);
                }
                catch
                { }

                int day_hand = 2;
                try
                {
                    day_hand = Convert.ToInt32(garreriaMain.SystemVars["DayHandProcessLocked"]);
                }
                catch
                { }

                // These lines sit outside any try, so a ClientDay missing from the month throws,
                // for example 31 in a 30-day month.
                DateTime _fromDate = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, day);
                DateTime _toDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, day);
                DateTime _toDate_function = _toDate.AddDays(day_hand);

                // The same two cutoffs are built again relative to the month of toDate instead of
                // the current month.
                DateTime _toDate_new = new DateTime(toDate.AddMonths(-1).Year, toDate.AddMonths(-1).Month, day);
                DateTime _fromDate_new = new DateTime(toDate.Year, toDate.Month, day);
                DateTime _toDate_function_new = _fromDate_new.AddDays(day_hand);

                if (day > 1)
                {
                    // Both sides fall on the same day number, so this holds when toDate's month is
                    // the current month or later.
                    if (_fromDate <= _toDate_new)
                    {
                        // nếu ngày thực hiện ko bị khóa
                        if (_toDate_function <= _fromDate_new)
                        {
                            // Integer division comes before the conversion to double, so 59 days
                            // counts as 1 and 29 days counts as 0.
                            double totalDay = (_fromDate_new - _fromDate).Days / 30;
                            double totalDay_1 = (toDate - _fromDate).Days / 30;
                            double totalDay_2 = (DateTime.Now - _fromDate).Days / 30;

                            int _Day = DateTime.Now.DayOfWeek == 0 ? (int)DayOfWeek.Sunday : (int)DateTime.Now.DayOfWeek;
                            // The last alternative grants the change when toDate lies in a later
                            // 30-day block after _fromDate than now does, e.g. toDate 65 days
                            // after (block 2) versus now 40 days after (block 1).
                            if ((totalDay_1 <= totalDay_2 && totalDay_1 >= totalDay && _Day <= day_fuction) // Ngày Hiện tại <= Ngày thực hiện trong tháng này
                                && DateTime.Now <= DateTime.Today
                                || totalDay_1 > totalDay_2)  // Ngày đến sau ngày hiện tại
                                result = true;
                        }
                    }
                    else // Đến ngày bị lock rồi mới được điều chỉnh
                    {
                        // This trims the time of day.
                        DateTime dayInc_function_lock = DateTime.Today;
                        // With ClientDay 20 and day_locked 2, the limit is the 22nd of the
                        // previous month, and the result is true only while today is not after
                        // that limit.
                        DateTime _toDate_locked = _fromDate.AddDays(day_locked);
                        if (dayInc_function_lock <= _toDate_locked.Date)
                        {
                            result = true;
                        }
                    }

                }
                else
                {
                    // A ClientDay of 1 bypasses every cutoff comparison.
                    result = true;
                }

            }
            else
                result = true;

            return result;
        }
    }
}
