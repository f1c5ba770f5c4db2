using System;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Đăng ký ca làm việc
    /// </summary>
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        /// <summary>
        /// Trả về loại lý do chấm công là đi làm
        /// </summary>
        /// <returns></returns>
        public string GETID_ISWORKING()
        {
            // Deleted rows are skipped because reading a field of a deleted DataRow throws
            // DeletedRowInaccessibleException.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_Work == row["Reason_Type_ID"].ToString())
                    {
                        // The returned value always equals Hr_Reason_Type.Is_Work, so this only
                        // reports whether that type is present among live rows.
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            // Empty string means the work type is missing or deleted; callers must treat it as
            // "not configured".
            return string.Empty;
        }
        /// <summary>
        /// Trả về loại lý do chấm công là đi làm bù cho ngày nghỉ
        /// </summary>
        /// <returns></returns>
        public string GETID_ISWORKING_OFF()
        {
            // Same scan as for the work type; the first live row with the weekend ID wins, and
            // duplicates change nothing.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_Weekend == row["Reason_Type_ID"].ToString())
                    {
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            // Empty when no live weekend-work type row exists.
            return string.Empty;
        }
        
        /// <summary>
        /// Trả về loại lý do chấm công là đi làm ngày lễ
        /// </summary>
        /// <returns></returns>
        public string GETID_ISWORKING_HOLIDAY()
        {
            // Same scan, keyed on the holiday-work type ID.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_Holiday == row["Reason_Type_ID"].ToString())
                    {
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Trả về loại lý do chấm công là vắng mặt
        /// </summary>
        /// <returns></returns>
        public string GETID_ISUNKNOW()
        {
            // Same scan, keyed on the absence type ID.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_Unknow == row["Reason_Type_ID"].ToString())
                    {
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// Trả về loại lý do chấm công là đi trễ
        /// </summary>
        /// <returns></returns>
        public string GetID_IS_BEFORE()
        {
            // Same scan, keyed on Hr_Reason_Type.Is_Before.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_Before == row["Reason_Type_ID"].ToString())
                    {
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// Trả về loại lý do chấm công là về sớm
        /// </summary>
        /// <returns></returns>
        public string GetID_Is_Come()
        {
            // Same scan, keyed on Hr_Reason_Type.Is_Come.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_Come == row["Reason_Type_ID"].ToString())
                    {
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// Trả về loại lý do chấm công là đi làm làm thêm giờ
        /// </summary>
        /// <returns></returns>
        public string GetID_IS_AFTER_HOURS()
        {
            // Same scan, keyed on the overtime type ID.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_After_Hours == row["Reason_Type_ID"].ToString())
                    {
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// Trả về loại lý do chấm công là quên thẻ
        /// </summary>
        /// <returns></returns>
        public string GetID_IS_FORGET()
        {
            // Same scan, keyed on the forgotten-card type ID.
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Hr_Reason_Type.Is_Forget == row["Reason_Type_ID"].ToString())
                    {
                        return row["Reason_Type_ID"].ToString();
                    }
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// Lý do vắng mặt có được tính là vắng mặt hay không
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool LEAVE_IS_LEAVE(string leave_reason_id)
        {
            // Rows.Find needs a primary key on the reason type table and returns null when the ID
            // is not found.
            DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
            if (row != null)
            {
                // A DBNull flag makes Convert.ToInt16 throw InvalidCastException, so the column
                // must always hold a value.
                if (Convert.ToInt16(row["Is_Leave_Do_Not_Working"]) == enumYesNo.Yes)
                {
                    return true;
                }
            }
            // An unknown ID counts as "not a leave".
            return false;
        }

        /// <summary>
        /// Lý do nghỉ được ưu tiên và nó ghi đè lên ca làm việc thực tế của CBCNV 
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(string leave_reason_id)
        {
            // An empty ID returns false without a lookup; a null ID throws here instead.
            if (leave_reason_id.Length > 0)
            {
                DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
                if (row != null)
                {
                    // Both Is_Priority and Is_Override_Shift must be Yes; either one alone is not
                    // enough.
                    if (Convert.ToInt16(row["Is_Priority"]) == enumYesNo.Yes)
                    {
                        if (Convert.ToInt16(row["Is_Override_Shift"]) == enumYesNo.Yes)
                        {
                            return true;
                        }
                    }
                }
            }
            // Unknown, empty or non-priority reasons keep the employee's actual shift.
            return false;//mặc định k ghi đè ca làm việc thực tế của CBCNV
        }

        /// <summary>
        /// Lý do nghỉ có được ưu tiên hay không
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool LEAVE_IS_PRIORITY(string leave_reason_id)
        {
            // Same empty-ID guard as the override check above.
            if (leave_reason_id.Length > 0)
            {
                DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
                if (row != null)
                {
                    if (Convert.ToInt16(row["Is_Priority"]) == enumYesNo.Yes)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Lý do nghỉ được ưu tiên và ngày không thuộc các ngày làm việc của lý do
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool LEAVE_IS_PRIORITY_AND_NOT_IN_WORK_DAY_TMP(string leave_reason_id)
        {
            // Same empty-ID guard as the override check above.
            if (leave_reason_id.Length > 0)
            {
                DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
                if (row != null)
                {
                    if (Convert.ToInt16(row["Is_Priority"]) == enumYesNo.Yes)
                    {
                        // DayOfWeek.ToString gives English day names, so Working_Date_Line must
                        // list days in that form for a match. Returns true only when today's name
                        // is absent from the list.
                        if (!GARRERIA.Base.Utilities.Functions.InList(ce5dc7a1573e964f931561d3f0c4ad16a.DayOfWeek.ToString().Trim(), row["Working_Date_Line"].ToString()))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Lý do vắng mặt có được thông báo hay không
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool LEAVE_IS_NOTICE(string leave_reason_id)
        {
            // No empty-ID guard here, so the key is passed straight to Find.
            DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
            if (row != null)
            {
                if (Convert.ToInt16(row["Is_Notice"]) == enumYesNo.Yes)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lý do có phải đi làm hay không
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool LEAVE_IS_WORK_DAY(string leave_reason_id)
        {
            DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
            if (row != null)
            {
                // Compares the row's own type ID, so this is true only when leave_reason_id is the
                // work type itself.
                if (Hr_Reason_Type.Is_Work == row["Reason_Type_ID"].ToString())
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Lý do vắng mặt
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool LEAVE_IS_UNKNOW(string leave_reason_id)
        {
            DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
            if (row != null)
            {
                // True only when leave_reason_id is the absence type itself.
                if (Hr_Reason_Type.Is_Unknow == row["Reason_Type_ID"].ToString())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Lý do vắng mặt không lam việc ngày Thứ 7 Chủ Nhật - tính thưởng bũ
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public bool Leave_Is_Not_Overtime(string leave_reason_id)
        {
            DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
            if (row != null)
            {
                // Reads the Is_Not_Overtime flag; a DBNull value throws as with the other flags.
                if (Convert.ToInt16(row["Is_Not_Overtime"]) == enumYesNo.Yes)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Thời gian ăn nghiêm của lý do nghỉ cad
        /// </summary>
        /// <param name="leave_reason_id"></param>
        /// <returns></returns>
        public decimal Reason_Is_BreakTime(string leave_reason_id)
        {
            // An ID that is not found gives 0 break time rather than an error.
            DataRow row = DataSet.Tables[enumHRM_Tables.Name.Hr_Reason_Type].Rows.Find(leave_reason_id);
            if (row != null)
            {
                // A DBNull Breaktime throws InvalidCastException; the value is returned unrounded.
                return Convert.ToDecimal(row["Breaktime"]);
            }
            return 0;
        }
        

        /// <summary>
        /// Check ngay nghi le
        /// </summary>
        /// <param name="date_holiday"></param>
        /// <returns></returns>
        public bool IsHoliday( DateTime date_holiday)
        {
            foreach (DataRow row in DataSet.Tables[enumHRM_Tables.Name.Hr_Time_Holiday_Factor].Rows)
            {
                // Both bounds are inclusive. Only the checked date loses its time part, so a
                // From_Date of midnight matches any hour of that day.
                if( date_holiday.Date.CompareTo(Convert.ToDateTime( row["From_Date"] )) >= 0)
                {
                    // The first range that covers the date returns true, so overlapping holiday
                    // rows are harmless.
                    if (date_holiday.Date.CompareTo(Convert.ToDateTime(row["To_Date"])) <= 0 )
                    {
                        return true;
                    }
                }
            }
            // An empty holiday table means no day is a holiday.
            return false;
        }

        /// <summary>
        /// Ghi lai dong du lieu
        /// </summary>
        /// <param name="row_old"></param>
        /// <param name="row"></param>
        void FN_SAVE(DataRow row_old, DataRow row)
        {
            //CA LAM VIEC
            row_old["Work_Shift_ID"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Work_Shift_ID];
            // The source is read by ordinal from the enumHRM_Tables.Hr_Time_Work_Tmp enum, while
            // the target is written by name, so the enum order must match the source table's
            // column order.
            row_old["Work_Start"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Work_Start];
            // Start, end and break columns are copied together so the target row never mixes times
            // from two shifts.
            row_old["Work_End"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Work_End];
            row_old["Begin_Break_Time"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Begin_Break_Time];
            row_old["End_Break_Time"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.End_Break_Time];
            // Work_Time and Work_Time_Rule travel with the shift so the totals match the copied
            // start and end times.
            row_old["Work_Time"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Work_Time];
            row_old["Work_Time_Rule"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Work_Time_Rule];
            //ca làm việc tiếp theo
            row_old["Next_Shift_ID"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Next_Shift_ID];
            // Next_Start is copied with Next_Shift_ID so the next-shift pair stays consistent.
            row_old["Next_Start"] = row[enumHRM_Tables.Hr_Time_Work_Tmp.Next_Start];
            //tạm thời để ngày đó có ca làm việc và nghỉ tao xử lý lại ca làm việc
            row_old["Shift_Group_ID"] = row_old[enumHRM_Tables.Hr_Time_Work_Tmp.Shift_Group_ID];
        }
    }
}
