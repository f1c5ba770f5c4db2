using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Class: Hr_Time_Work_V3
    /// - Employee Time and Work 
    /// </summary>
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        #region RANDOM TIME
        //Class function to process Random read time personel
        //This fuction need Fields

        public override void DeleteAll()
        {
            // The base clear and the business-rule check run before the loop, so any row the base
            // call marks deleted is still collected below and sent in the same statement.
            base.DeleteAll();
            EndEdit();
            CheckBusinessRules();
            try
            {
                string id_List = string.Empty;
                List<string> id_Values = new List<string>();
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Once a row is deleted its Current version can no longer be read, so the
                        // ID is always taken from the Original version, here and in the branch
                        // below.
                        row.Delete();
                        // Placeholder names are numbered by list position before the add, so @ID0
                        // matches id_Values[0], @ID1 matches id_Values[1], and so on.
                        id_List = string.Concat(id_List, "@ID", id_Values.Count.ToString(), ",");
                        id_Values.Add(row["ID", DataRowVersion.Original].ToString());
                    }
                    else
                    {
                        id_List = string.Concat(id_List, "@ID", id_Values.Count.ToString(), ",");
                        id_Values.Add(row["ID", DataRowVersion.Original].ToString());
                    }
                }

                // With no rows there is no ID list, so no statement is sent; the table is still
                // cleared by the accept below.
                if (id_List != String.Empty)
                {
                    string[] sParams = new string[5];
                    sParams[0] = "Delete from ";
                    sParams[1] = this.TableName;
                    sParams[2] = " where ID in (";
                    // Drops the trailing comma, so "@ID0,@ID1," becomes "@ID0,@ID1".
                    sParams[3] = id_List.Substring(0, (id_List.Length - 1));
                    sParams[4] = ")";
                    string sql = string.Concat(sParams);

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    for (int i = 0; i < id_Values.Count; i++)
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@ID" + i.ToString(), DbType.String, id_Values[i]);
                    int rowAffect = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                // This runs only after the database delete succeeds, so it removes the deleted
                // rows from the in-memory table. If the statement throws, the rows stay marked
                // deleted.
                this.DataSet.Tables[this.TableName].AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hàm ramdom giờ vào v2
        /// </summary>
        /// <param name="time_lot">Giờ công ty</param>
        /// <param name="readtime">Giờ quẹt</param>
        /// <returns>Giờ vào mới</returns>
        public DateTime GetRamdomTimeIn(DateTime time_lot, DateTime readtime)
        {
            try
            {
                #region 0.Exception - Trường hợp giờ đến chỉnh rung là 0

                // The read time is returned unchanged only when both offsets are zero; if only one
                // is zero, a random time is still produced.
                if (c1fa2b1b0a63b761e711434632f4db15a == 0)
                {
                    if (cb29f698e839ee6eadd0af3b54e3c344a == 0)
                        return readtime;
                }

                #endregion

                #region 1.Khai báo biến

                DateTime time_return = DateTime.Now;

                #endregion

                #region 2. Chỉnh ngẫu nhiên

                // The window length is the sum of both offsets in minutes. For example, offsets 5
                // and 10 give 15. If that sum is negative, Next throws.
                TimeSpan newTimeSpan = time_lot.AddMinutes(this.c1fa2b1b0a63b761e711434632f4db15a) - time_lot.AddMinutes(-this.cb29f698e839ee6eadd0af3b54e3c344a);
                // Next(0, n) returns 0 to n-1, so with offsets 5 and 10 the result lies from
                // time_lot-10 up to time_lot+4. It never reaches the upper offset. A window of 0
                // always gives 0.
                int _random_minute = this.c01cb268b257707491084ce98aa3fde72.Next(0, (int)newTimeSpan.TotalMinutes);
                time_return = time_lot.AddMinutes(-this.cb29f698e839ee6eadd0af3b54e3c344a).AddMinutes(_random_minute);

                #endregion

                return time_return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hàm ramdom giờ ra v2
        /// </summary>
        /// <param name="time_lot">Giờ công ty</param>
        /// <param name="readtime">Giờ quẹt</param>
        /// <returns>Giờ ra mới</returns>
        public DateTime GetRamdomTimeOut(DateTime time_lot, DateTime readtime)
        {
            try
            {
                #region 0. Exception - Trường hợp giờ chỉnh rung bằng 0

                // This is the same rule as for clock-in: read time is returned only when both
                // offsets are zero.
                if (cbca36a972aa9e1845ceb06b0a1f6eca6 == 0)
                {
                    if (cd0959e506159b079dc3c29f2a8002a7b == 0)
                        return readtime;
                }

                #endregion

                #region 1. Khai báo biến

                DateTime time_return = DateTime.Now;

                #endregion

                #region 2. Chỉnh ngẫu nhiên

                TimeSpan newTimeSpan = time_lot.AddMinutes(this.cbca36a972aa9e1845ceb06b0a1f6eca6) - time_lot.AddMinutes(-this.cd0959e506159b079dc3c29f2a8002a7b);
                // The upper bound is exclusive here too, so the result runs from time_lot minus
                // the second offset up to one minute short of time_lot plus the first.
                int _random_minute = this.c01cb268b257707491084ce98aa3fde72.Next(0, (int)newTimeSpan.TotalMinutes);
                time_return = time_lot.AddMinutes(-this.cd0959e506159b079dc3c29f2a8002a7b).AddMinutes(_random_minute);

                #endregion

                return time_return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region CALCULATE DATETIME
        /// <summary>
        /// Hoán vị: Đổi chổ dữ liệu thuộc kiểu datetime
        /// </summary>
        /// <param name="a">Giá trị cần đổi</param>
        /// <param name="b">Giá trị cần đổi</param>
        private void SwapDateTime(ref DateTime a, ref DateTime b)
        {
            DateTime temp = new DateTime();
            temp = a;
            a = b;
            b = temp;
        }

        /// <summary>
        /// Sắp Xếp tăng dần hoặc giảm dần mảng datetime
        /// </summary>
        /// <param name="a">Danh sách datetime</param>
        /// <param name="asc">true: tăng dần, false: giảm dần</param>
        private void SelectionSortDateTime(ref DateTime[] a, bool asc)
        {
            if (asc)
            {
                for (int i = 0; i < a.Length - 1; i++)
                {
                    for (int j = i + 1; j < a.Length; j++)
                    {
                        // Equal values are swapped as well, so the sort is not stable. That does
                        // not matter for plain DateTime values.
                        if (a[j].CompareTo(a[i]) <= 0)
                            SwapDateTime(ref a[j], ref a[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < a.Length - 1; i++)
                {
                    for (int j = i + 1; j < a.Length; j++)
                    {
                        if (a[j].CompareTo(a[i]) >= 0)
                            SwapDateTime(ref a[j], ref a[i]);
                    }
                }
            }
        }
        #endregion

        #region CALCULATE SUMTIME
        /// <summary>
        /// Tính tính thời gian từ dạng TimeSpan giata quả bằng thời gian
        /// Vd : Tính tổng giờ giữa 23:45 và 16:25 thì ra 7h40p
        /// </summary>
        /// <param name="datespan">17h50p theo Timespan</param>
        /// <param name="round_number">Làm tròn giữa và số lẻ hệ thống</param>
        /// <returns>Giá trị dưới dạng thời gian</returns>
        private decimal ConvertTimeSpanToTime(TimeSpan datespan, int round_number)
        {
            // Only the Hours and Minutes components are used. Days and seconds are dropped, so 1
            // day 2:30 counts as 2.5 hours. 7:40 gives 460/60, about 7.67, before rounding.
            int hour = datespan.Hours;
            int minute = datespan.Minutes;
            return Functions.Round(Convert.ToDecimal(hour * 60 + minute) / 60, round_number); ;
        }

        /// <summary>
        /// Chuyển TimeSpan thành số phút
        /// </summary>
        /// <param name="datespan">DateTimeSpan</param>
        /// <returns>Số phút</returns>
        private int ConvertTimeSpanToMinute(TimeSpan datespan)
        {
            // Days and seconds are dropped here as well, so 25 hours yields 60 minutes. Negative
            // spans give negative components.
            int hour = datespan.Hours;
            int minute = datespan.Minutes;
            return hour * 60 + minute;
        }

        /// <summary>
        /// Tính tính thời gian từ dạng TimeSpan ra giá trị số decimal)
        /// Vd : Tính tổng giờ giữa 23:45 và 16:25 thì ra 7.9
        /// </summary>
        /// <param name="datespan">17h50p theo 17.5</param>
        /// <param name="round_number">Làm tròn giữa và số lẻ hệ thống</param>
        /// <returns>Giá trị dạng double</returns>
        private double ConvertTimeSpanToDouble(TimeSpan datespan, int round_number)
        {
            // This is the double form of the same conversion: 7:50 gives 470/60, about 7.83,
            // before rounding.
            int hour = datespan.Hours;
            int minute = datespan.Minutes;

            return Math.Round(Convert.ToDouble(hour * 60 + minute) / 60, round_number);
        }

        #endregion

        #region CALCULATE TIME
        /// <summary>
        /// Tính giờ mỗi người trả về dạng chuổi(Category có TL thì bằng chuổi thời gian kíu _NAME(Alphanumeric))
        /// </summary>
        /// <param name="datetimes">Danh Sách giờ đến và giờ đi của 1 người</param>
        /// <param name="late">Tình trạng đi trễ về sớm trước đó</param>
        /// <param name="time_out">Về Cuối cùng</param>
        /// <returns>Thời gian làm việc của 1 gay thời gian trả về là chuỗi để thể sửa đổi thời gian</returns>
        private DateTime[] CalculateTimeWork(DateTime[] datetimes, int MinimumMinute, bool late, DateTime time_out)
        {
            DateTime[] result_datetime;

            DateTime[] take_datetime = new DateTime[datetimes.Length];
            TimeSpan minimumTimeSpan = new TimeSpan(0, MinimumMinute, 0);
            int i_dateTime_1 = 0;
            bool take_out = true;

            // Punches are taken as (in, out) pairs from the end backward: (n-2, n-1), (n-4, n-3),
            // and so on. With an odd count, index 0 is left out of any pair.
            for (int i = datetimes.Length - 1; i >= 1; i -= 2)
            {
                // A pair counts only when its span is at least MinimumMinute. Only the end of the
                // pair is kept.
                if ((datetimes[i] - datetimes[i - 1]) >= minimumTimeSpan)
                {
                    if (late || take_out)
                    {
                        if (late && take_out)
                        {
                            if (datetimes[i].CompareTo(time_out) <= 0)
                            {
                                take_out = false;
                                continue;
                            }
                        }
                        take_datetime[i_dateTime_1] = datetimes[i];
                        i_dateTime_1++;
                    }
                }
            }
            // The first punch is always kept, so the result has at least one element. The array
            // must be non-empty, or this index fails.
            take_datetime[i_dateTime_1] = datetimes[0];
            //Gán lặp nghịch đảo bởi vì 1,2,3 = 3,2,1
            int i_swap = i_dateTime_1;
            result_datetime = new DateTime[i_dateTime_1 + 1];
            // Ends were gathered latest-first, so copying in reverse yields ascending order. For
            // example, punches 8:00, 8:02, 8:05, 17:00 with a 5-minute minimum give [8:00, 17:00].
            for (int i = 0; i <= i_swap; i++)
            {
                result_datetime[i] = take_datetime[i_dateTime_1];
                i_dateTime_1--;
            }
            return result_datetime;
        }

        private decimal RoundTimeOnDecimal(DateTime value, DateTime time_in_change, DateTime time_out_change, DateTime time_min_allow)
        {
            decimal amount = 0;
            // This branch applies when the changed in-time is after the changed out-time but not
            // after the allowed limit. The amount is measured back from time_in_change to value,
            // or to time_out_change if value is earlier.
            if (time_in_change.CompareTo(time_out_change) > 0 && time_in_change.CompareTo(time_min_allow) <= 0)
            {
                if (value.CompareTo(time_out_change) >= 0)
                {
                    amount = ConvertTimeSpanToTime(time_in_change - value, cf8704336d15a45f7de7a603718d2001b);
                }
                else
                {
                    amount = ConvertTimeSpanToTime(time_in_change - time_out_change, cf8704336d15a45f7de7a603718d2001b);
                }
            }
            else if (time_in_change.CompareTo(time_min_allow) > 0)
            {
                if (value.CompareTo(time_out_change) <= 0)
                {
                    amount = ConvertTimeSpanToTime(time_min_allow - time_out_change, cf8704336d15a45f7de7a603718d2001b);
                }
                else if (value.CompareTo(time_min_allow) < 0)
                {
                    amount = ConvertTimeSpanToTime(time_min_allow - value, cf8704336d15a45f7de7a603718d2001b);
                }
                else
                {
                    amount = 0;
                }
            }
            else
                amount = 0;
            return amount;
        }
        #endregion
    }
}
