/*
 * Works out an employee's shown work in/out times and worked time for one day from up to four
 * stamps on the row: door open, canteen in, canteen out and door close. A stamp equal to
 * GARRERIAMain.DATETIME_MIN counts as absent, and nothing is computed unless at least two stamps
 * are present. The shift row's flags choose between two paths. The loose path reads the shown
 * times straight from the entries returned by SetupTimeInOut. The lot-splitting path first buckets
 * those entries against time_Of_Lot[0] and time_Of_Lot[1], then fills the slots of
 * time_Show_Inout. Both paths then sum WorkTime_Amount or Cal_WT_In_Lot over pairs of entries, and
 * any exception is added to msg and logged instead of being rethrown.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;
using System.Security.Policy;
using System.Collections;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        #region
        /// <summary>
        /// time_Of_Lot is read at indexes 0 to 3, so it needs at least four elements.
        /// time_Show_Inout is read and written at indexes 2 to 5, so it needs at least six. leave1
        /// and leave2 are only compared with string.Empty, so a null leave counts as present. msg
        /// is appended to, never cleared.
        /// </summary>
        public static void CalculateTimeLogEmployee(GARRERIAMain garreriaMain, DataRow rowUpdate, DataRow rowShiftInfo, DateTime[] time_Of_Lot, 
            string leave1, string leave2, out DateTime[] allTimeCheck, 
            ref DateTime[] time_Show_Inout, ref decimal work_time, int sothapphanWT, ref int count_time_check, 
            ref int count_check_manual, ref string msg)
        {
            // Parsing "0" sets work_time to zero, and the counters are reset too. An early return
            // with fewer than two stamps therefore reports zero work.
            decimal.TryParse("0", out work_time);
            count_time_check = 0;
            count_check_manual = 0;
            allTimeCheck = null;
            try
            {
                // Present stamps are kept in a fixed order here: open, canteen in, canteen out,
                // close. That order is the input order handed to SetupTimeInOut.
                ArrayList allTime_Event_Log_Recieving_Array = new ArrayList();

                // A DBNull or unconvertible value makes Convert.ToDateTime throw, and the catch at
                // the end then reports it through msg.
                var timeOpen = Convert.ToDateTime(rowUpdate[Hr_Time_Work_V4.Key_Time_Door_Open]);
                // DATETIME_MIN is the marker for an absent stamp. Only stamps that differ from it
                // are collected.
                if (timeOpen.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                {
                    var _ = allTime_Event_Log_Recieving_Array.Add(timeOpen);
                }
                timeOpen = Convert.ToDateTime(rowUpdate[Hr_Time_Work_V4.Key_Update_Log_BC_In_Canteen]);
                if (timeOpen.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                {
                    var _ = allTime_Event_Log_Recieving_Array.Add(timeOpen);
                }
                timeOpen = Convert.ToDateTime(rowUpdate[Hr_Time_Work_V4.Key_Update_Log_BC_Out_Canteen]);
                if (timeOpen.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                {
                    var _ = allTime_Event_Log_Recieving_Array.Add(timeOpen);
                }
                timeOpen = Convert.ToDateTime(rowUpdate[Hr_Time_Work_V4.Key_Time_Door_Close]);
                if (timeOpen.CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                {
                    var _ = allTime_Event_Log_Recieving_Array.Add(timeOpen);
                }

                // With zero or one stamp there is nothing to pair, so every output keeps the value
                // it was reset to above.
                if (allTime_Event_Log_Recieving_Array.Count > 1)
                {
                    // This copies the ArrayList into a typed DateTime array, which is the form
                    // SetupTimeInOut takes.
                    DateTime[] allTime_Event_Log_Recieving_DateTime = new DateTime[allTime_Event_Log_Recieving_Array.Count];
                    for (int i = 0; i < allTime_Event_Log_Recieving_Array.Count; i++)
                    {
                        allTime_Event_Log_Recieving_DateTime[i] = Convert.ToDateTime(allTime_Event_Log_Recieving_Array[i]);
                    }

                    // Thời gian cố định trong ca
                    bool isOnly_Shift = Convert.ToBoolean(rowShiftInfo[Hr_Shift.Field_IsFixed_Transition_Time]);
                    // Cho phép xử lý thời gian trong ca
                    bool isUse_Shift = Convert.ToBoolean(rowShiftInfo[Hr_Shift.Field_IsAccept_Work_Time_In_Shift]);

                    // Loose mode is used when the shift has no fixed transition time and either
                    // in-shift processing is off or the customer is NORRONIA. For NORRONIA this path
                    // is taken even when in-shift processing is enabled. Everything else goes to
                    // the lot-splitting path below.
                    if (!isOnly_Shift && (!isUse_Shift || (garreriaMain.Customer == EnumCustomer.NORRONIA)))
                    {
                        // isCalPerLot, TimeInOutOption and time_Of_Lot[2] are passed straight to
                        // SetupTimeInOut. count_time_check reports how many entries it returned.
                        bool isCalPerLot = Convert.ToBoolean(rowShiftInfo[Hr_Shift.Field_IsCalPerLot]);
                        DateTime[] allLogInOut = SetupTimeInOut(allTime_Event_Log_Recieving_DateTime, TimeInOutOption, isCalPerLot, time_Of_Lot[2]);
                        count_time_check = allLogInOut.Length;

                        // With only leave2 present and at least five entries, the shown in is the
                        // second entry and the shown out is the second-to-last. For example, six
                        // entries give indexes 1 and 4.
                        if ((leave1 == string.Empty) && (leave2 != string.Empty) && (allLogInOut.Length >= 5))
                        {
                            time_Show_Inout[2] = allLogInOut[1];
                            time_Show_Inout[3] = allLogInOut[allLogInOut.Length - 2];
                        }
                        else
                        {
                            // With only leave1 present, three entries are enough to fill both
                            // slots. Three entries give in = index 1 and out = index 1.
                            if ((leave1 != string.Empty) && (leave2 == string.Empty) && (allLogInOut.Length >= 3))
                            {
                                time_Show_Inout[2] = allLogInOut[1];
                                time_Show_Inout[3] = allLogInOut[allLogInOut.Length - 2];
                            }
                            else
                            {
                                // This reads index 1 without a length check, so fewer than two
                                // entries from SetupTimeInOut throw into the catch. With two or
                                // three entries only the shown in is set.
                                time_Show_Inout[2] = allLogInOut[1];
                                if (allLogInOut.Length > 3)
                                {
                                    time_Show_Inout[3] = allLogInOut[allLogInOut.Length - 2];
                                }
                            }
                        }

                        // Work time is summed only when there are at least four entries, the count
                        // is even and at least one leave is non-empty. Every other case leaves
                        // work_time at zero.
                        if (allLogInOut.Length >= 4)
                        {
                            if ((leave1 != string.Empty) && (leave2 != string.Empty) && ((allLogInOut.Length % 2) == 0))
                            {
                                // Pairs start at index 2 and stop before the last three entries.
                                // Length 8 adds [2..3] and [4..5]. Length 6 adds only [2..3].
                                // Length 4 adds nothing.
                                for (int i = 2; i < (allLogInOut.Length - 3); i += 2)
                                {
                                    if (i % 2 == 0)
                                    {
                                        // With both leaves present, each pair goes to
                                        // WorkTime_Amount with all four lot values. The
                                        // single-leave branches below pass only time_Of_Lot[0] and
                                        // [1] to Cal_WT_In_Lot.
                                        work_time += WorkTime_Amount(allLogInOut[i], allLogInOut[i + 1], time_Of_Lot[0],
                                            time_Of_Lot[1], time_Of_Lot[2], time_Of_Lot[3],
                                            sothapphanWT);
                                    }
                                }
                            }
                            else
                            {
                                if ((leave1 != string.Empty) && ((allLogInOut.Length % 2) == 0))
                                {
                                    for (int i = 2; i < (allLogInOut.Length - 3); i += 2)
                                    {
                                        if (i % 2 == 0)
                                        {
                                            work_time += Cal_WT_In_Lot(allLogInOut[i], allLogInOut[i + 1], time_Of_Lot[0],
                                                time_Of_Lot[1], sothapphanWT);
                                        }
                                    }
                                }
                                else
                                {
                                    if ((leave2 != string.Empty) && ((allLogInOut.Length % 2) == 0))
                                    {
                                        for (int i = 2; i < (allLogInOut.Length - 3); i += 2)
                                        {
                                            if (i % 2 == 0)
                                            {
                                                work_time += Cal_WT_In_Lot(allLogInOut[i], allLogInOut[i + 1], time_Of_Lot[0],
                                                    time_Of_Lot[1], sothapphanWT);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An odd entry count, or no leave at all, gives zero work
                                        // time.
                                        decimal.TryParse("0", out work_time);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Fewer than four entries cannot form a pair inside the trimmed range,
                            // so work time is zero.
                            decimal.TryParse("0", out work_time);
                        }
                    }
                    else
                    {
                        // Lot-splitting path, taken when the shift has fixed transition times, or
                        // in-shift processing is on for a customer other than NORRONIA.
                        bool isCalPerLot = Convert.ToBoolean(rowShiftInfo[Hr_Shift.Field_IsCalPerLot]);
                        // The setup is the same as on the loose path. count_time_check again
                        // reports the number of entries.
                        DateTime[] allLogInOut = SetupTimeInOut(allTime_Event_Log_Recieving_DateTime, TimeInOutOption, isCalPerLot, time_Of_Lot[2]);
                        count_time_check = allLogInOut.Length;
                        // Each entry is counted into exactly one bucket, so the three counters
                        // always add up to the entry count. flag_Leave1 is the number of entries
                        // before the window, and the code uses it as the index of the first entry
                        // inside the window.
                        int flag_Leave1 = 0;
                        int flag_Leave2 = 0;
                        int flag_WorkTime = 0;
                        // The incoming shown in is kept here so the final check can compare the
                        // new slots against it.
                        DateTime time_Show_Inout_Check = time_Show_Inout[2];

                        #region Xử lý cắt lô thời gian và cột giờ ra vào làm việc
                        for (int i = 0; i < allLogInOut.Length; i++)
                        {
                            // An entry exactly at time_Of_Lot[0] counts as before the window, and
                            // one exactly at time_Of_Lot[1] counts as after it. With a window of
                            // 08:00–17:00 and entries 07:50, 07:55, 08:05, 12:00, 13:00 and 17:05,
                            // the buckets are Leave1=2, Work=3 and Leave2=1.
                            if (allLogInOut[i].CompareTo(time_Of_Lot[0]) <= 0)
                            {
                                flag_Leave1++;
                            }
                            else
                            {
                                if (allLogInOut[i].CompareTo(time_Of_Lot[1]) < 0)
                                {
                                    flag_WorkTime++;
                                }
                                else
                                {
                                    flag_Leave2++;
                                }
                            }
                        }

                        // With four or more entries inside the window, in is the first entry
                        // inside and out is the last. For example, Leave1=1 and Work=4 give
                        // indexes 1 and 4.
                        if (flag_WorkTime >= 4)
                        {
                            time_Show_Inout[2] = allLogInOut[flag_Leave1]; // Thời gian vào làm việc: dùng để tính thời gian nghỉ, nếu không nghỉ thì mặc định ko chấm làm việc
                            time_Show_Inout[3] = allLogInOut[flag_Leave1 + flag_WorkTime - 1]; // Thời gian ra làm việc sau khi làm

                            // Two or more entries before the window move the shown in to index 2.
                            // Two or more after the window move the shown out to the
                            // third-from-last entry.
                            if (flag_Leave1 > 1)
                            {
                                time_Show_Inout[2] = allLogInOut[2];
                            }

                            if (flag_Leave2 > 1)
                            {
                                time_Show_Inout[3] = allLogInOut[allLogInOut.Length - 3];
                            }
                        }
                        else
                        {
                            // With exactly three entries inside the window, one of them has no
                            // partner. Which slots get filled then depends on how many entries
                            // fall on each side of the window.
                            if (flag_WorkTime == 3)
                            {
                                if (flag_Leave1 >= 2)
                                {
                                    // An odd count before the window puts in at index 2 and out at
                                    // the last entry inside the window. With Leave1=3 and Work=3,
                                    // out is index 5.
                                    if ((flag_Leave1 % 2) == 1)
                                    {
                                        time_Show_Inout[2] = allLogInOut[2];
                                        time_Show_Inout[3] = allLogInOut[flag_Leave1 + flag_WorkTime - 1];

                                        if (flag_Leave2 > 1)
                                        {
                                            time_Show_Inout[3] = allLogInOut[allLogInOut.Length - 2];
                                            if (flag_Leave2 > 2)
                                            {
                                                // A third entry after the window makes the first
                                                // entry after the window the second in, stored in
                                                // slot 4.
                                                time_Show_Inout[4] = allLogInOut[flag_Leave1 + flag_WorkTime];
                                            }
                                        }

                                    }

                                    else
                                    {
                                        // An even count before the window takes out from the last
                                        // entry before the window. Slot 4 then gets the last entry
                                        // inside the window, or the second-to-last entry overall
                                        // when at least two fall after it.
                                        time_Show_Inout[2] = allLogInOut[2];
                                        time_Show_Inout[3] = allLogInOut[flag_Leave1 - 1];
                                        time_Show_Inout[4] = allLogInOut[flag_Leave1 + flag_WorkTime - 1];

                                        if (flag_Leave2 > 1)
                                        {
                                            time_Show_Inout[4] = allLogInOut[allLogInOut.Length - 2];
                                        }
                                    }
                                }
                                else
                                {
                                    if (flag_Leave1 == 1)
                                    {
                                        // With one entry before the window, out is the entry at
                                        // index 3, which is the last one inside the window.
                                        time_Show_Inout[2] = allLogInOut[2];
                                        time_Show_Inout[3] = allLogInOut[flag_WorkTime];

                                        if (flag_Leave2 > 1)
                                        {
                                            time_Show_Inout[3] = allLogInOut[flag_Leave1 + flag_WorkTime];
                                            time_Show_Inout[4] = allLogInOut[allLogInOut.Length - 1];
                                        }
                                        else
                                        {
                                            if (flag_Leave2 == 1)
                                            {
                                                // The difference (entry − lot[2]) ≥ (lot[2] − entry)
                                                // holds exactly when the entry is at or after
                                                // time_Of_Lot[2]. It then becomes out (slot 3);
                                                // otherwise it becomes the second in (slot 4).
                                                if ((allLogInOut[flag_Leave1 + flag_WorkTime] - time_Of_Lot[2])
                                                    >= (time_Of_Lot[2] - allLogInOut[flag_Leave1 + flag_WorkTime]))
                                                {
                                                    time_Show_Inout[3] = allLogInOut[flag_Leave1 + flag_WorkTime];
                                                }
                                                else
                                                {
                                                    time_Show_Inout[4] = allLogInOut[flag_Leave1 + flag_WorkTime];
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No entry falls before the window here, so flag_Leave1 is
                                        // 0 and the buckets after the window decide slots 3 and 4.
                                        if (flag_Leave2 >= 2)
                                        {
                                            time_Show_Inout[2] = allLogInOut[2];
                                            time_Show_Inout[3] = allLogInOut[flag_WorkTime];
                                            time_Show_Inout[4] = allLogInOut[allLogInOut.Length - 1];
                                        }
                                        else
                                        {
                                            if (flag_Leave2 == 1)
                                            {
                                                time_Show_Inout[2] = allLogInOut[2];
                                                time_Show_Inout[3] = allLogInOut[allLogInOut.Length - 1];
                                            }
                                            else
                                            {
                                                time_Show_Inout[2] = allLogInOut[2];
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This branch handles fewer than three entries inside the window.
                                // The shown in is still taken from index 2 whenever at least one
                                // entry is before the window.
                                if (flag_Leave1 >= 2)
                                {
                                    time_Show_Inout[2] = allLogInOut[2];

                                    // An even count before the window takes out from index
                                    // flag_Leave1 − 2. An odd count with nothing after the window
                                    // takes the last entry before it.
                                    if ((flag_Leave1 % 2) == 0)
                                    {
                                        time_Show_Inout[3] = allLogInOut[flag_Leave1 - 2];
                                    }
                                    else
                                    {
                                        if (flag_Leave2 == 0)
                                        {
                                            time_Show_Inout[3] = allLogInOut[flag_Leave1 - 1];
                                        }
                                    }
                                }
                                else
                                {
                                    if (flag_Leave1 == 1)
                                    {
                                        if ((leave1 == string.Empty) && (flag_Leave2 >= 1))
                                        {
                                            time_Show_Inout[2] = allLogInOut[2];
                                        }
                                        else
                                        {
                                            time_Show_Inout[2] = allLogInOut[2];
                                        }
                                    }
                                }

                                // Two or more entries after the window put out at the first of
                                // them and slot 4 at the very last entry. Six entries with
                                // Leave2=2 use indexes 4 and 5.
                                if (flag_Leave2 >= 2)
                                {
                                    time_Show_Inout[3] = allLogInOut[allLogInOut.Length - flag_Leave2];
                                    time_Show_Inout[4] = allLogInOut[allLogInOut.Length - 1];
                                }
                                else
                                {
                                    if (flag_Leave2 == 1)
                                    {
                                        // With one entry after the window, no leave2 and two or
                                        // more before, out is the first entry past the
                                        // before-window group.
                                        if ((leave2 == string.Empty) && (flag_Leave1 >= 2))
                                        {
                                            time_Show_Inout[3] = allLogInOut[flag_Leave1];
                                        }
                                        else
                                        {
                                            if (!isUse_Shift)
                                            {
                                                if ((allLogInOut[flag_Leave1] - time_Of_Lot[2])
                                                >= (time_Of_Lot[2] - allLogInOut[flag_Leave1]))
                                                {
                                                    time_Show_Inout[3] = allLogInOut[flag_Leave1];
                                                }
                                            }

                                            time_Show_Inout[3] = allLogInOut[flag_Leave1];
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                        #region Xử lý tính thời gian làm việc
                        // The work-time calculation needs at least four entries. Below that,
                        // work_time stays at the zero set at the start.
                        if (allLogInOut.Length >= 4)
                        {
                            if ((leave1 != string.Empty) && (leave2 != string.Empty))
                            {
                                if (isUse_Shift)
                                {
                                    if (!isOnly_Shift)
                                    {
                                        // On the loose in-shift case, one span runs from the
                                        // second entry to the second-to-last and is measured with
                                        // all four lot values.
                                        work_time = WorkTime_Amount(allLogInOut[1], allLogInOut[allLogInOut.Length - 2], time_Of_Lot[0],
                                                                                           time_Of_Lot[1], time_Of_Lot[2], time_Of_Lot[3], sothapphanWT);
                                    }
                                    else
                                    {
                                        // With fixed transition times, two shown windows are
                                        // summed: slots 2–3 and slots 4–5. Each is counted only if
                                        // both ends are set, and the first assigns while the
                                        // second adds.
                                        if (
                                            (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                            && (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                            )                                // Nếu có dữ liệu vào và ra làm việc thì cho tính
                                        {
                                            work_time = WorkTime_Amount(time_Show_Inout[2], time_Show_Inout[3], time_Of_Lot[0],
                                                                                               time_Of_Lot[1], time_Of_Lot[2], time_Of_Lot[3], sothapphanWT);
                                        }

                                        if (
                                            (time_Show_Inout[4].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                            && (time_Show_Inout[5].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                            )
                                        {
                                            work_time += WorkTime_Amount(time_Show_Inout[4], time_Show_Inout[5], time_Of_Lot[0],
                                                                                               time_Of_Lot[1], time_Of_Lot[2], time_Of_Lot[3], sothapphanWT);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without in-shift processing, the pairing is the same as on
                                    // the loose path: an even count, starting at index 2 and
                                    // skipping the last three entries.
                                    if ((allLogInOut.Length % 2) == 0)
                                    {
                                        for (int i = 2; i < (allLogInOut.Length - 3); i += 2)
                                        {
                                            if (i % 2 == 0)
                                            {
                                                work_time += WorkTime_Amount(allLogInOut[i], allLogInOut[i + 1], time_Of_Lot[0],
                                                                                                   time_Of_Lot[1], time_Of_Lot[2], time_Of_Lot[3], sothapphanWT);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (leave1 != string.Empty)
                                {
                                    if (isUse_Shift)
                                    {
                                        if (
                                            (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                            && (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                            )                                // Nếu có dữ liệu vào và ra làm việc thì cho tính
                                        {
                                            // Only the shown in/out pair is measured here, using
                                            // the single-lot calculation bounded by time_Of_Lot[0]
                                            // and [1].
                                            work_time = Cal_WT_In_Lot(time_Show_Inout[2], time_Show_Inout[3], time_Of_Lot[0],
                                                                                               time_Of_Lot[1]
                                                                                               , sothapphanWT);
                                        }
                                    }
                                    else
                                    {
                                        // Counts entries from index 2 up to and including the
                                        // shown "out". Only an even count of at least 2 is summed,
                                        // so flag_Before = 2 adds [2..3] and flag_Before = 4 adds
                                        // [2..3] and [4..5].
                                        int flag_Before = 0;
                                        for (int i = 2; i < allLogInOut.Length; i++)
                                        {
                                            if (allLogInOut[i].CompareTo(time_Show_Inout[3]) <= 0)
                                            {
                                                flag_Before++;
                                            }
                                        }

                                        if (
                                            (flag_Before >= 2)
                                            && ((flag_Before % 2) == 0)
                                           )
                                        {
                                            // flag_Before is even and at most Length − 2, so i
                                            // reaches at most flag_Before and i + 1 stays at or
                                            // below Length − 1.
                                            for (int i = 2; i < flag_Before + 2; i += 2)
                                            {
                                                if (i % 2 == 0)
                                                {
                                                    work_time += Cal_WT_In_Lot(allLogInOut[i], allLogInOut[i + 1], time_Of_Lot[0],
                                                                                                       time_Of_Lot[1]
                                                                                                       , sothapphanWT);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (leave2 != string.Empty)
                                    {
                                        if (isUse_Shift)
                                        {
                                            if (
                                                (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                && (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                )                                // Nếu có dữ liệu vào và ra làm việc thì cho tính
                                            {
                                                work_time = Cal_WT_In_Lot(time_Show_Inout[2], time_Show_Inout[3], time_Of_Lot[0],
                                                                                                   time_Of_Lot[1]
                                                                                                   , sothapphanWT);
                                            }
                                        }
                                        else
                                        {
                                            // Entries from index 2 onward are split into those
                                            // before the shown out (flag_Even) and those at or
                                            // after it (flag_Odd). Pairs are then read offset by
                                            // flag_Even.
                                            int flag_Even = 0;
                                            int flag_Odd = 0;
                                            for (int i = 2; i < allLogInOut.Length; i++)
                                            {
                                                if (allLogInOut[i].CompareTo(time_Show_Inout[3]) >= 0)
                                                {
                                                    flag_Odd++;
                                                }
                                                else
                                                {
                                                    flag_Even++;
                                                }
                                            }

                                            if (
                                                (flag_Odd >= 2)
                                                && ((flag_Odd % 2) == 0)
                                               )
                                            {
                                                // With flag_Odd = 6 and flag_Even = 1, only i = 2
                                                // runs, adding the pair at indexes 3 and 4. With
                                                // flag_Odd = 4 no pair is added.
                                                for (int i = 2; i < (flag_Odd - 2); i += 2)
                                                {
                                                    if (i % 2 == 0)
                                                    {
                                                        work_time += Cal_WT_In_Lot(allLogInOut[i + flag_Even], allLogInOut[i + 1 + flag_Even], time_Of_Lot[0],
                                                                                                                time_Of_Lot[1], sothapphanWT);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With neither leave present on this path, work time is
                                        // zero.
                                        work_time = 0;
                                    }
                                }
                            }
                        }
                        #endregion

                        if (
                           !isOnly_Shift
                           && isUse_Shift
                           && (time_Show_Inout[2].CompareTo(time_Show_Inout_Check) > 0)
                           && (time_Show_Inout[3].CompareTo(time_Show_Inout_Check) > 0)
                           && (
                               (time_Show_Inout[2].CompareTo(time_Show_Inout_Check) == 0)
                                || (time_Show_Inout[3].CompareTo(time_Show_Inout_Check) == 0)
                              )
                          )
                        {
                            time_Show_Inout[2] = time_Show_Inout_Check;
                            time_Show_Inout[3] = time_Show_Inout_Check;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message goes onto a new line of msg and is saved through
                // ExceptionManager. Outputs keep whatever values they held when the throw
                // happened.
                msg = msg + Environment.NewLine + "Lỗi: " + ex.Message;
                ExceptionManager.SaveLogError("GARRERIAService.WorkTime_CalForm_V3.CalculateTimeLogEmployee. CHECKED.", ex);
            }
        }
        #endregion
    }
}
