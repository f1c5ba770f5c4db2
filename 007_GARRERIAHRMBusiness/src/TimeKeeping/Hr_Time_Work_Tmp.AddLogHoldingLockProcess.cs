/*
 * Maps an employee's changed attendance row onto four log slots (indices 0 to 3) in
 * LIST_EMPLOYEE_DATE_LOG, which the caller passes by reference. AddLogHoldingLockProcess first
 * builds a list of candidate times from either leave data (ProcessGetListDateLeave) or the row's
 * four daily-work columns. When that list has entries, it is passed through fixTimeBeginEnd.
 * getLogDateForInOut then sorts each time into the slots by comparing it with the boundaries in
 * LIST_EMPLOYEE_DATE. Slots that receive no time keep the value ce5dc7a1573e964f931561d3f0c4ad16a.
 */
#region USING

using GARRERIA.Base.Classes;
using System;
using System.Data;

#endregion USING

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        private void AddLogHoldingLockProcess(DataRow row, bool IS_DAILY_WORK, bool IS_LEAVE_DATE, DataRow rowProcessDay, DateTime[] LIST_EMPLOYEE_DATE, ref DateTime[] LIST_EMPLOYEE_DATE_LOG)
        {
            // Rows in the Unchanged state are skipped entirely, so the log array is left exactly
            // as the caller passed it.
            if (row.RowState != DataRowState.Unchanged)
            {
                string employeeId = row["EMPLOYEE_ID"].ToString();

                DataRow dr = null;

                try
                {
                    #region set default for date

                    // Every slot is reset before any lookup, so a slot that later receives no time
                    // reads as ce5dc7a1573e964f931561d3f0c4ad16a rather than a value from the
                    // previous row.
                    for (int index = 0; index < LIST_EMPLOYEE_DATE_LOG.Length; index += 1)
                        LIST_EMPLOYEE_DATE_LOG[index] = ce5dc7a1573e964f931561d3f0c4ad16a;

                    #endregion set default for date

                    // Get list date of employee

                    DateTime[] listDateImport = new DateTime[1];
                    // The value of result chooses the path at the end: 1 or more sends the list
                    // through fixTimeBeginEnd, 0 passes it on directly, and any other value writes
                    // nothing.
                    int result = 0;

                    if (IS_LEAVE_DATE)
                        result = ProcessGetListDateLeave(employeeId, ref dr, out listDateImport);
                    else if (IS_DAILY_WORK)
                    {
                        // In the daily-work path, result counts how many of the four columns hold
                        // a value other than ce5dc7a1573e964f931561d3f0c4ad16a. ConvertToLogDate
                        // runs only when at least two such values exist.
                        listDateImport = new DateTime[4];
                        listDateImport[0] = Convert.ToDateTime(row["DAILY_WORK_DATE"]);
                        listDateImport[1] = Convert.ToDateTime(row["BEGIN_DATE"]);
                        listDateImport[2] = Convert.ToDateTime(row["END_DATE"]);
                        listDateImport[3] = Convert.ToDateTime(row["DATE_COLUMN_4"]);

                        foreach (DateTime d in listDateImport)
                        {
                            if (d.CompareTo(ce5dc7a1573e964f931561d3f0c4ad16a) != 0)
                                // ignore date default
                                result++;
                        }

                        if (result > 1)
                            ConvertToLogDate(ref listDateImport, false);
                    }
                    else
                    {
                        result = ProcessGetListDateLeave(employeeId, ref dr, out listDateImport);

                        if (result >= 1 && !Convert.ToDecimal(dr["VALUE_REAL"]).Equals(decimal.Zero))
                        {
                            listDateImport =
                                GetListDateForAllDayLeave(row, dr, LIST_EMPLOYEE_DATE, listDateImport, rowProcessDay);
                        }
                        else if (c3ecf35e5968651e68a49fcd60fa03a64.Date.CompareTo(ce5dc7a1573e964f931561d3f0c4ad16a) != 0)
                        {
                            for (int index = 0; index < listDateImport.Length; index++)
                                listDateImport[index] = ce5dc7a1573e964f931561d3f0c4ad16a;
                        }
                    }

                    if (result >= 1)
                    {
                        DateTime[] listDateLog = null;
                        listDateLog = fixTimeBeginEnd(listDateImport, c34e108af1aede09d36a69f663cce251a);

                        // If fixTimeBeginEnd returns null, no slot is written, and the slots keep
                        // their reset values.
                        if (listDateLog != null)
                            getLogDateForInOut(rowProcessDay, listDateLog, LIST_EMPLOYEE_DATE, ref LIST_EMPLOYEE_DATE_LOG);
                    }
                    else if (result == 0)
                    {
                        getLogDateForInOut(rowProcessDay, listDateImport, LIST_EMPLOYEE_DATE, ref LIST_EMPLOYEE_DATE_LOG);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is recorded against the employee id and is not rethrown, so
                    // the caller continues with the next row.
                    this.error = string.Concat(c3d663499f49bbbccb838aa8ec79524f6, employeeId);
                    this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
            }
        }

        // Chuyển đổi Log date thành date của ngày nhân viên nghỉ
        private void getLogDateForInOut(DataRow rowProcessDay, DateTime[] listDateLog, DateTime[] LIST_EMPLOYEE_DATE, ref DateTime[] LIST_EMPLOYEE_DATE_LOG)
        {
            // The counts are also used as array offsets, which assumes listDateLog is in ascending
            // order so that all in-times come first, then middle times, then out-times.
            int numIn = 0, numOut = 0, result = 0;

            for (int j = 0; j < listDateLog.Length; j++)
            {
                // A time equal to LIST_EMPLOYEE_DATE[0] counts as an in-time, and a time equal to
                // LIST_EMPLOYEE_DATE[1] counts as an out-time.
                if (listDateLog[j].CompareTo(LIST_EMPLOYEE_DATE[0]) <= 0)
                    numIn++;
                else if (listDateLog[j].CompareTo(LIST_EMPLOYEE_DATE[1]) < 0)
                    result++;
                else
                    numOut++;
            }

            // Example with boundaries 08:00 and 17:00 and logs 07:50, 12:00, 13:00, 17:30:
            // numIn=1, result=2, numOut=1. That gives slot1=12:00, slot2=13:00, slot0=07:50 and
            // slot3=17:30.
            if (result >= 2)
            {
                LIST_EMPLOYEE_DATE_LOG[1] = listDateLog[numIn];
                LIST_EMPLOYEE_DATE_LOG[2] = listDateLog[numIn + result - 1];

                if (numIn > 0)
                    LIST_EMPLOYEE_DATE_LOG[0] = listDateLog[0];

                if (numOut > 0)
                    LIST_EMPLOYEE_DATE_LOG[3] = listDateLog[listDateLog.Length - 1];
            }
            else if (result == 1)
            {
                // With one middle time and several in-times, the last in-time goes to slot 1 and
                // the middle time goes to slot 2.
                if (numIn >= 2)
                {
                    LIST_EMPLOYEE_DATE_LOG[0] = listDateLog[0];
                    LIST_EMPLOYEE_DATE_LOG[1] = listDateLog[numIn - 1];
                    LIST_EMPLOYEE_DATE_LOG[2] = listDateLog[numIn + result - 1];

                    if (numOut > 0)
                        LIST_EMPLOYEE_DATE_LOG[3] = listDateLog[listDateLog.Length - 1];
                }
                else if (numIn == 1)
                {
                    LIST_EMPLOYEE_DATE_LOG[0] = listDateLog[0];
                    LIST_EMPLOYEE_DATE_LOG[1] = listDateLog[numIn + result - 1];

                    if (numOut > 1)
                    {
                        LIST_EMPLOYEE_DATE_LOG[2] = listDateLog[numIn + result];
                        LIST_EMPLOYEE_DATE_LOG[3] = listDateLog[listDateLog.Length - 1];
                        return;
                    }

                    if (numOut == 1)
                    {
                        // The single out-time goes to whichever slot its boundary is closer to.
                        // With LIST_EMPLOYEE_DATE[1]=17:00, LIST_EMPLOYEE_DATE[2]=22:00 and an
                        // out-time of 18:00, the gaps are 1h and 4h, so it goes to slot 2.
                        if (listDateLog[numIn + result] - LIST_EMPLOYEE_DATE[1] <
                            LIST_EMPLOYEE_DATE[2] - listDateLog[numIn + result])
                        {
                            LIST_EMPLOYEE_DATE_LOG[2] = listDateLog[numIn + result];
                            return;
                        }

                        LIST_EMPLOYEE_DATE_LOG[3] = listDateLog[numIn + result];
                    }
                }
                else
                {
                    // With no in-times, the middle time fills slot 1. When there are at least two
                    // out-times, listDateLog[result] (index 1) is the first out-time.
                    if (numOut >= 2)
                    {
                        LIST_EMPLOYEE_DATE_LOG[1] = listDateLog[0];
                        LIST_EMPLOYEE_DATE_LOG[2] = listDateLog[result];
                        LIST_EMPLOYEE_DATE_LOG[3] = listDateLog[listDateLog.Length - 1];
                        return;
                    }

                    if (numOut == 1)
                    {
                        LIST_EMPLOYEE_DATE_LOG[1] = listDateLog[0];
                        LIST_EMPLOYEE_DATE_LOG[3] = listDateLog[listDateLog.Length - 1];
                        return;
                    }

                    LIST_EMPLOYEE_DATE_LOG[1] = listDateLog[0];
                }
            }
            else
            {
                // With no middle times, the in-times fill slots 0 and 1, and the out-times fill
                // slots 2 and 3, starting at index numIn.
                if (numIn >= 2)
                {
                    LIST_EMPLOYEE_DATE_LOG[0] = listDateLog[0];
                    LIST_EMPLOYEE_DATE_LOG[1] = listDateLog[numIn - 1];
                }
                else if (numIn == 1)
                {
                    LIST_EMPLOYEE_DATE_LOG[0] = listDateLog[0];
                }

                if (numOut >= 2)
                {
                    LIST_EMPLOYEE_DATE_LOG[2] = listDateLog[numIn];
                    LIST_EMPLOYEE_DATE_LOG[3] = listDateLog[listDateLog.Length - 1];
                    return;
                }

                if (numOut == 1)
                    LIST_EMPLOYEE_DATE_LOG[2] = listDateLog[numIn];
            }
        }
    }
}
