/*
 * Helpers for the Hr_Time_Work_Tmp timekeeping object: a bulk delete of the loaded rows by
 * PersonnelID, clock-in and clock-out times picked at random inside a window around a scheduled
 * time, swap-based ordering of punch arrays, conversion of a TimeSpan to minutes or hours, removal
 * of punches that fall too close together, and reading four punch columns from a row. The time
 * helpers share the class fields max_time, which marks an empty punch slot, and random, plus the
 * window widths time_averagin, time_lot_earling, add_time_work_out and add_time_percent_work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// Marks every loaded row deleted and removes the matching records in a single DELETE whose
        /// IN list holds one parameter per row, then accepts the changes so the rows leave the
        /// table.
        /// </summary>
        public override void DeleteAll()
        {
            base.DeleteAll();
            EndEdit();
            CheckBusinessRules();

            try
            {
                string keys = string.Empty;
                List<string> keyValues = new List<string>();
                // Rows already deleted are still collected, so their records are removed from the
                // database as well.
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        dr.Delete();
                        // After Delete only the Original version of a row can be read, which is
                        // why the key is read with DataRowVersion.Original.
                        keyValues.Add(dr["PersonnelID", DataRowVersion.Original].ToString());
                        // Builds names such as "@PersonnelID0,@PersonnelID1,", where each index
                        // matches the value's position in keyValues.
                        keys = keys + "@PersonnelID" + (keyValues.Count - 1).ToString() + ",";
                    }
                    else
                    {
                        keyValues.Add(dr["PersonnelID", DataRowVersion.Original].ToString());
                        keys = keys + "@PersonnelID" + (keyValues.Count - 1).ToString() + ",";
                    }
                }
                if (keys != string.Empty)
                {
                    string[] fields = new string[6];
                    fields[0] = "DELETE FROM ";
                    fields[1] = TableName;
                    fields[2] = " WHERE PersonnelID IN (";
                    // Drops the trailing comma; the unset fields[5] is null and string.Concat
                    // treats it as empty.
                    fields[3] = keys.Substring(0, keys.Length - 1);
                    fields[4] = ")";
                    string sqlString = string.Concat(fields);

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    for (int k = 0; k < keyValues.Count; k++)
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@PersonnelID" + k.ToString(), DbType.String, keyValues[k]);
                    }
                    int ret = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }

                // Runs after the DELETE, so deleted rows are dropped from the table only once the
                // command has returned without throwing.
                DataSet.Tables[TableName].AcceptChanges();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Tính giờ vào ngẫu nhiên
        /// </summary>
        /// <param name="time_lot">Giờ làm việc</param>
        /// <returns>Giờ vào ngẫu nhiên</returns>
        public DateTime GetRamdomTimeIn(DateTime time_lot, DateTime time_last)
        {
            try
            {
                // The window runs from time_averagin minutes before time_lot to time_lot_earling
                // minutes after it; an existing punch inside it is kept unchanged.
                if (time_last.CompareTo(time_lot.AddMinutes(-time_averagin)) >= 0 && time_last.CompareTo(time_lot.AddMinutes(time_lot_earling)) <= 0) return time_last;

                DateTime running_time = DateTime.Now;
                var randominterval = time_lot.AddMinutes(time_lot_earling) - time_lot.AddMinutes(-time_averagin);

                // TimeSpan.TotalMinutes covers the whole span, so a span of 1 h 10 min yields
                // 70.
                int randomminute = random.Next(1, (int)randominterval.TotalMinutes);
                // Random.Next excludes its upper bound, so with windows of 15 and 5 minutes (span
                // 20) the result falls between 14 minutes before and 4 minutes after time_lot. A
                // span under one minute makes Next throw.
                return time_lot.AddMinutes(-time_averagin).AddMinutes(randomminute);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Tính giờ ra ngẫu nhiên
        /// </summary>
        /// <param name="time_lot">Giờ làm việc</param>
        /// <returns>Giờ ra ngẫu nhiên</returns>
        public DateTime GetRamdomTimeOut(DateTime time_lot, DateTime time_last)
        {
            try
            {
                // Same pattern as the clock-in case, with a window from add_time_work_out minutes
                // before time_lot to add_time_percent_work minutes after it.
                if (time_last.CompareTo(time_lot.AddMinutes(-add_time_work_out)) >= 0 && time_last.CompareTo(time_lot.AddMinutes(add_time_percent_work)) <= 0) return time_last;

                DateTime running_time = DateTime.Now;
                var randominterval = time_lot.AddMinutes(add_time_percent_work) - time_lot.AddMinutes(-add_time_work_out);

                // Same rule as the clock-in case: the total minutes of the span are used.
                int randomminute = random.Next(1, (int)randominterval.TotalMinutes);
                return time_lot.AddMinutes(-add_time_work_out).AddMinutes(randomminute);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Swap two DateTime values
        /// </summary>
        /// <param name="X1"></param>
        /// <param name="X2"></param>
        private void SwapPersonnelID(ref DateTime X1, ref DateTime X2)
        {
            DateTime temp; temp = X1;
            X1 = X2; X2 = temp;
        }

        /// <summary>
        /// In ascending mode each even index is compared with the odd indexes after it and keeps
        /// the smaller value; in descending mode each odd index is compared with the later even
        /// indexes and keeps the larger. Ascending [8:00, 7:00, 9:00, 6:00] becomes [7,8,9,6], then
        /// [6,8,9,7], then [6,8,7,9]. A null array is left as it is.
        /// </summary>
        private void SortData(ref DateTime[] listDatetime, bool increase)
        {
            #region Sắp xếp dữ liệu nhận

            if (listDatetime != null)
            {
                if (increase == true)
                {
                    for (int i = 0; i < listDatetime.Length - 1; i = i + 2)
                    {
                        for (int j = i + 1; j < listDatetime.Length; j = j + 2)
                        {
                            if (listDatetime[j].CompareTo(listDatetime[i]) < 0)
                                SwapPersonnelID(ref listDatetime[j], ref listDatetime[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i < listDatetime.Length - 1; i = i + 2)
                    {
                        for (int j = i + 1; j < listDatetime.Length; j = j + 2)
                        {
                            if (listDatetime[j].CompareTo(listDatetime[i]) > 0)
                                SwapPersonnelID(ref listDatetime[j], ref listDatetime[i]);
                        }
                    }
                }
            }

            #endregion
        }
        /// <summary>
        /// Tính số giờ công theo phút và giờ lẻ
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        private decimal CalculatorHourFloatByMinute(TimeSpan ts, int RoundTime)
        {
            // Only the Hours and Minutes parts are read, so days and seconds are dropped: 1 day 2
            // h 30 min gives 150 minutes, which is 2.5 hours before rounding to RoundTime places
            // with Functions.Round.
            int vHour = ts.Hours;
            int vMinute = ts.Minutes;
            decimal Time_Work = Functions.Round(Convert.ToDecimal((vHour * 60 + vMinute) / 60.0m), RoundTime);
            return Time_Work;
        }
        /// <summary>
        /// Tính số giờ theo phút
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        private int CalculatorHourByMinute(TimeSpan ts)
        {
            // Returns the minutes of the hour-and-minute part only; 8 h 45 min gives 525, and any
            // day part is ignored.
            int vHour = ts.Hours;
            int vMinute = ts.Minutes;
            int Time_Work = vHour * 60 + vMinute;
            return Time_Work;
        }
        /// <summary>
        /// Tính số giờ theo phút và giờ lẻ
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        private double CalculatorHourFloatOnMinute(TimeSpan ts, int RoundTime)
        {
            // Same calculation as the decimal version, returned as a double.
            int vHour = ts.Hours;
            int vMinute = ts.Minutes;
            double Time_Work = Functions.Round(Convert.ToDouble((vHour * 60 + vMinute) / 60.0), RoundTime);
            return Time_Work;
        }
        /// <summary>
        /// Khử trùng lắp các giá trị thời gian
        /// </summary>
        /// <param name="input">Datetime array for input</param>
        /// <param name="timeSecond">Minimum gap in minutes; closer times are removed</param>
        /// <returns>Datetime array for output</returns>
       
        private DateTime[] RemovingDuplicateTime(DateTime[] input, int timeSecond)
        {
            // Needs a non-empty array, because input[0] is read unconditionally.
            try
            {
                DateTime[] tempArray = new DateTime[input.Length];
                DateTime[] output;
                // The gap is built as minutes, whatever the parameter name suggests.
                TimeSpan remove = new TimeSpan(0, timeSecond, 0);
                int iCount = 0;
                // Walks from the end, keeping each non-placeholder time whose gap to its immediate
                // predecessor in input (not the last kept value) is strictly larger than the
                // limit. With [7:00, 7:02, 7:30] and 5 minutes, 7:30 is kept (28 min), 7:02 is
                // dropped (2 min) and 7:00 is added below, giving [7:00, 7:30].
                for (int i = input.Length - 1; i > 0; i--)
                {
                    if (input[i].CompareTo(max_time) != 0)
                    {
                        TimeSpan t = input[i].Subtract(input[i - 1]);
                        if (t > remove)
                        {
                            tempArray[iCount] = input[i];
                            iCount = iCount + 1;
                        }
                    }
                }

                int lastPos;
                // The first time has no predecessor, so it is kept whenever it is not the max_time
                // placeholder. If it is the placeholder and nothing else was kept, lastPos is -1
                // and an empty array is returned.
                if (input[0].CompareTo(max_time) != 0)
                {
                    tempArray[iCount] = input[0];
                    lastPos = iCount;
                    output = new DateTime[iCount + 1];
                }
                else
                {
                    lastPos = iCount - 1;
                    output = new DateTime[iCount];
                }

                iCount = lastPos;
                // tempArray was filled from the back of input, so copying it in reverse restores
                // ascending input order.
                for (int i = 0; i <= lastPos; i++)
                {
                    output[i] = tempArray[iCount];
                    iCount = iCount - 1;
                }
                return output;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns how many of the four punches are real rather than max_time. If the table is
        /// empty, or no row matches, it returns 0 and Datetime_Times stays null.
        /// </summary>
        private int GetDataFromTimeTemp(string columnID, ref DataRow rSelect, out DateTime[] Datetime_Times)
        {
            int result_checkout = 0;
            Datetime_Times = null;
            if (DataSet.Tables["Hr_Time_Work_Tmp"].Rows.Count > 0)
            {
                // Rows.Find looks up by the table's primary key and throws if none is defined.
                rSelect = DataSet.Tables["Hr_Time_Work_Tmp"].Rows.Find(columnID);
                if (rSelect != null)
                {
                    Datetime_Times = new DateTime[4];
                    // Only every third column, TimeWork01, 04, 07 and 10, is read, in that order.
                    Datetime_Times[0] = Convert.ToDateTime(rSelect["TimeWork01"]);
                    Datetime_Times[1] = Convert.ToDateTime(rSelect["TimeWork04"]);
                    Datetime_Times[2] = Convert.ToDateTime(rSelect["TimeWork07"]);
                    Datetime_Times[3] = Convert.ToDateTime(rSelect["TimeWork10"]);
                    // get_Time refers to the same array as Datetime_Times, not a copy.
                    DateTime[] get_Time = Datetime_Times;
                    for (int j = 0; j < get_Time.Length; j++)
                    {
                        DateTime get_Time_Add = get_Time[j];
                        if (get_Time_Add.CompareTo(max_time) != 0) result_checkout = result_checkout + 1;
                    }
                }
            }
            return result_checkout;
        }
    }
}
