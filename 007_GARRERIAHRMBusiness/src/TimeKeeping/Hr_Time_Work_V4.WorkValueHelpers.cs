#region using references
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
#endregion using references

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        private static void Insert_To_Datatable(DataTable dtbTemp, string employee_id, DateTime timeComing, DateTime timeLeave, DateTime timeOutgoing, DateTime timeReturnWork, bool _is_sunday)
        {
            // The table must already have all six columns named below, or the indexer throws.
            var row = dtbTemp.NewRow();

            row["employee_id"] = employee_id;
            row["time_coming"] = Convert.ToDateTime(timeComing);
            row["time_leave"] = Convert.ToDateTime(timeLeave);
            row["time_outgoing"] = Convert.ToDateTime(timeOutgoing);
            row["time_return_work"] = Convert.ToDateTime(timeReturnWork);
            row["is_sunday"] = _is_sunday;

            // Rows.Add enforces the table's constraints, so a duplicate key throws here.
            dtbTemp.Rows.Add(row);
        }

        private static int Work_Value(string temp)
        {
            // The match is exact and case-sensitive. Any symbol not listed, including null, maps
            // to 35.
            if (temp == "NC")
                return 39;
            else if (temp == "D/NC")
                return 39;
            else if (temp == "NC/D")
                return 39;
            else if (temp == "1/2 D")
                return 0;
            else if (temp == "D/KP")
                return 0;
            else if (temp == "KP/D")
                return 0;
            else
                return 35;
        }

        /// <param name="garreriaMain"></param>
        /// <param name="temp"></param>
        /// <param name="rowTimeCheckInOut"></param>
        /// <param name="rowShiftInfo"></param>
        public static void EditTime_Hip(
            GARRERIAMain garreriaMain,
            ref DateTime[] temp,
            DataRow[] rowTimeCheckInOut,
            DataRow rowShiftInfo)
        {

        }

        /// <summary>
        /// Check ngày nghỉ có hưởng lương hay không
        /// </summary>
        /// <param name="dataSet"></param>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public static bool CheckIsLeave(System.Data.DataSet dataSet, string leave_reason_id)
        {
            // Find needs a primary key on Hr_leave_reason. This method does not catch the
            // exception thrown without one.
            DataRow row = dataSet.Tables["Hr_leave_reason"].Rows.Find(leave_reason_id);
            if (row != null)//co ton tai ly do nghi phep
            {
                // Only a mark of exactly 1 counts as a paid leave. DBNull here makes Convert
                // throw.
                if (Convert.ToInt16(row["leave_mark_leave"]) == 1)
                {
                    //phép
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check ngày nghỉ có được hưởng ưu tiên về ngày nghỉ hay không.
        /// </summary>
        /// <param name="dataSet"></param>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public static bool CheckIsPriorityAndOvrride(System.Data.DataSet dataSet, string leave_reason_id)
        {
            // An empty id returns false without a lookup.
            if (leave_reason_id.Length > 0)
            {
                DataRow row = dataSet.Tables["Hr_leave_reason"].Rows.Find(leave_reason_id);
                if (row != null)//co ton tai ly do nghi phep
                {
                    // The reason must have priority and must not deduct missing hours. Either flag
                    // failing gives false.
                    if (Convert.ToInt16(row["get_priority"]) == 1)//Có ưu tiên hưởng lương nghỉ phép
                    {
                        if (Convert.ToInt16(row["minus_not_enough_hour"]) == 0)//Không trừ giờ thiếu
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #region [Get Information From Data Config Recent]

        /// <summary>
        /// Lấy số chữ số thập phân hiển thị Trong config table
        /// </summary>
        /// <param name="name_columns"></param>
        /// <param name="is_grid"></param>
        /// <param name="dataTableConfig"></param>
        /// <returns></returns>
        public static short GetDecimalPlaces(string name_columns, bool is_grid, DataTable dataTableConfig)
        {
            try
            {
                int get_value = Settings.RoundNumber;

                // The key is two values, the literal "id_program_dictionary" and the column name,
                // so the config table needs a two-column primary key in that order. If there is no
                // key, or a column is missing or holds DBNull, the catch returns
                // Settings.RoundNumber.
                var findRoot = dataTableConfig.Rows.Find(new object[] { "id_program_dictionary", name_columns });
                if (findRoot != null)
                {
                    if (is_grid)
                    {
                        // A negative grid setting falls back to the global default.
                        if (Convert.ToInt16(findRoot["round_number_view"]) > -1)
                        {
                            get_value = Convert.ToInt16(findRoot["round_number_view"]);
                            // Grid values of 6 or more are cut by 4, so a stored 7 shows 3 places
                            // on the grid.
                            if (Convert.ToInt16(findRoot["round_number_view"]) >= 6)
                            {
                                get_value = Convert.ToInt16(findRoot["round_number_view"]) - 4;
                            }
                        }
                        else
                        {
                            get_value = Settings.RoundNumber;
                        }
                    }
                    else
                    {
                        // Outside the grid the stored value is used as is, even a negative one,
                        // which MathRoundDecimal then handles.
                        get_value = Convert.ToInt16(findRoot["round_number_view"]);
                    }
                }

                return (short)get_value;
            }
            catch
            {
                return Settings.RoundNumber;
            }
        }

        /// <summary>
        /// Lấy thông tin lý do loại theo loại lý do
        /// </summary>
        /// <param name="hrReasonType"></param>
        /// <param name="tblReason"></param>
        /// <returns></returns>
        public static string GetHrReasonType(string hrReasonType, DataTable tblReason)
        {
            // Find with a single value needs a one-column primary key. With no key, or a composite
            // key, the name is empty instead of an exception.
            if (tblReason.PrimaryKey.Length == 1)
            {
                var r = tblReason.Rows.Find(hrReasonType);
                if (r != null)
                {
                    return r["name"].ToString();
                }
            }
            return string.Empty;
        }

        #endregion [Get Information From Data Config Recent]

        #region [Base Rounding]

        /// <summary>
        /// Chuẩn hóa con số thập phân hiển thị trên lưới #Decimal Places View for Standard
        /// </summary>
        /// <param name="valueNumber"></param>
        /// <param name="decimal_places"></param>
        /// <returns></returns>
        public static decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal result = new decimal();

            try
            {
                // For a negative count, power ends as 10 raised to the count's magnitude, e.g. -2 gives 100.
                // Then 1234.5 / 100 = 12.345, which rounds to 12 and gives 1200.
                if (decimal_places < 0)
                {
                    decimal power = Decimal.One;
                    for (int i = 0; i > decimal_places; i--)
                        power = power * 10;

                    // AwayFromZero makes a midpoint round outward, e.g. 2.5 becomes 3 and -2.5
                    // becomes -3.
                    result = Math.Round(valueNumber / power, 0, MidpointRounding.AwayFromZero) * power;
                }
                else
                {
                    // Math.Round accepts 0 to 28 places, so a larger count throws. The catch logs
                    // it and returns 0.
                    result = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
                }

                return result;
            }
            catch (Exception exc)
            {
                ExceptionManager.SaveLogError("Hr_Time_Work_V4 - MathRoundDecimal", exc);
                return decimal.Zero;
            }
        }

        #endregion [Base Rounding]
    }
}
