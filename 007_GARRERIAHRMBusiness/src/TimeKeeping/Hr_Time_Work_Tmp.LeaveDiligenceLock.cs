/*
 * Works out leave reason codes and whether a leave entry breaks diligence, using shift, leave and
 * leave-time rows held in the object's DataSet, and reads or sets the lock state of the time-work
 * data. Refresh_Leave clears and reloads the HR_EMPLOYEE_LEAVE and HR_EMPLOYEE_LEAVE_TIME tables,
 * and the leave lookups only scan those tables in memory, so it must run before them. A leave
 * row's ID holds a comma-separated list; the helpers split it and match each item against
 * leave-time rows whose ID is empty and whose TYPE equals the item. Check_LockData keeps the
 * answer from Pr_Sa_Lock in a field, and LockTimeWork writes ISLOCK and saves.
 */
using System;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Hr;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Tạm bảng công
    /// </summary>
    public partial class Hr_Time_Work_Tmp : ObjectBase
    {
        #region private

        /// <summary>
        /// Lấy type của ca theo ca chuẩn
        /// </summary>
        /// <param name="shift_id"></param>
        /// <returns></returns>
        public string Get_Workday_Type_Shift(string shift_id)
        {
            // Rows are compared as strings and the first row whose ID equals shift_id gives its
            // SHIFT_CODE.
            foreach (DataRow row in DataSet.Tables[Hr_Enums_Utils.HR_SHIFT_CODE].Rows)
            {
                if (row[GARRERIA.Tools.HR_Enums_Columns.ID].ToString() == shift_id) { return row["SHIFT_CODE"].ToString(); }
            }
            // An unknown or null shift_id ends here and gives an empty string instead of an
            // exception.
            return string.Empty;

        }

        /// <summary>
        /// Load lại danh sách nghỉ phép
        /// </summary>
        public void Refresh_Leave()
        {
            // Any failure is passed on to the caller, so a failed load is not taken as valid leave
            // data.
            try
            {
                string sql = string.Empty;
                DbCommand cmd;
                // The table may not exist before the first load, so it is cleared only when
                // present; clearing keeps rows from an earlier load out of the reloaded list.
                if (DataSet.Tables[HR_Enums_Utils.HR_EMPLOYEE_LEAVE] != null) { DataSet.Tables[HR_Enums_Utils.HR_EMPLOYEE_LEAVE].Clear(); }

                #region [Load nghỉ phép ngày hiện tại]
                // The current-day query text is fetched by key for the language in GARRERIAMain.SL
                // and bound to the field cb8d368a79b7aad7e47559a9683fcd4d0 under the
                // HR_Enums_Columns.EMPLOYEE_ID name.
                sql = GARRERIA.Global.I18N.getSql(ObjectBaseMeta.Tables["HR_EMPLOYEE_LEAVE"].Select, GARRERIAMain.SL, "SELECT_HR_EMPLOYEE_LEAVE_LIST_CUR_DAY");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, HR_Enums_Columns.EMPLOYEE_ID, DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, HR_Enums_Utils.HR_EMPLOYEE_LEAVE);
                #endregion

                if (DataSet.Tables[Hr_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME] != null) { DataSet.Tables[Hr_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME].Clear(); }
                #region [Load chi tiết nghỉ phép]
                // Only slots 2, 4, 6, 8 and 9 are filled and the rest stay null; getSql receives
                // the whole array.
                string[] t_parameters = new string[10];
                t_parameters[2] = HR_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME;
                t_parameters[4] = "EMPLOYEE_ID";
                t_parameters[6] = GARRERIAMain.SL;
                t_parameters[8] = "STATUS";
                t_parameters[9] = HR_Employee_Leave_Status.OK;
                sql = GARRERIA.Global.I18N.getSql(ObjectBaseMeta.Tables["HR_EMPLOYEE_LEAVE_TIME"].Select, t_parameters);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, HR_Enums_Columns.EMPLOYEE_ID, DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                // The OK status appears both in the array used to build the SQL text and here as
                // the bound STATUS value.
                GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, HR_Employee_Leave_Status.OK);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, HR_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME);
                #endregion

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// nếu tìm thấy thì trả về type còn không tìm thấy thì trả về empty
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string Get_Type_Leave_By_Code(string code)
        {
            // Deleted rows are skipped, and the first leave-time row whose ID equals code gives
            // its REASON_CODE; with no match the result is empty.
            foreach (DataRow row in DataSet.Tables[HR_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    if (row[HR_Enums_Columns.ID].ToString() == code) { return row["REASON_CODE"].ToString(); }
            }
            return string.Empty;
        }
        /// <summary>
        /// Lấy mã lý do nếu phát hiện thì trả về khóa chính không phát hiện thì trả về empty
        /// </summary>
        /// <param name="ano_type"></param>
        /// <returns></returns>
        private string Get_Reason_Code(string ano_type)
        {
            try
            {
                string code = string.Empty;
                // The first non-deleted leave row with this TYPE supplies its ID as the
                // comma-separated list of items to look up.
                foreach (DataRow row in DataSet.Tables[Hr_Enums_Utils.HR_EMPLOYEE_LEAVE].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                        if (ano_type == row["TYPE"].ToString())
                        {
                            code = row[HR_Enums_Columns.ID].ToString();
                            break;
                        }
                }
                // An ID of two characters or fewer, including the empty one left when no row
                // matched, gives an empty result.
                if (code.Length > 2)
                {
                    string values = code;
                    string[] list_values =
                            values.Split(new char[] { ',' });
                    // The item after the last comma is not visited: "P,R," splits into "P", "R"
                    // and "", and the loop checks "P" then "R"; "P,R" checks only "P".
                    for (int i = 0; i < list_values.Length - 1; i++)
                    {
                        foreach (DataRow row in DataSet.Tables[Hr_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                                if (row[HR_Enums_Columns.ID].ToString() == string.Empty)
                                    if (list_values[i] == row["TYPE"].ToString())
                                    {
                                        return row["REASON_CODE"].ToString();
                                    }


                        }
                    }
                    // Reached when no item finds a matching leave-time row.
                    return string.Empty;
                }
                else
                { return string.Empty; }

            }
            catch (Exception er)
            {
                throw er;
            }
        }

        /// <summary>
        /// Resets all three outputs to zero, then looks for the leave-time row with this ID and
        /// REASON_CODE equal to code_shift; it reports true when no such row exists or the row has
        /// zero EVEN and MORNING, and false when either count is nonzero.
        /// </summary>
        private bool Check_Diligence(string id, string code_shift, ref int even, ref int morning, ref decimal diligence)
        {
            even = 0;
            morning = 0;
            diligence = 0;
            foreach (DataRow row in DataSet.Tables[Hr_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME].Rows)
            {
                // The first row matching both ID and REASON_CODE decides the result; rows after it
                // are not looked at.
                if (id == row[HR_Enums_Columns.ID].ToString())
                {
                    if (code_shift == row["REASON_CODE"].ToString())
                    {
                        even = Convert.ToInt32(row["EVEN"]);
                        morning = Convert.ToInt32(row["MORNING"]);
                        // Decimal division: 1 + 0 gives 0.5 and 1 + 1 gives 1.
                        diligence = (even + morning) / 2m;
                        if (even == 0 && morning == 0)
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            // With no matching row the outputs stay zero and the answer is true, the same as a row
            // whose counts are both zero.
            return true;
        }
        /// <summary>
        /// kiểm tra thời gian nghỉ
        /// </summary>
        /// <returns></returns>
        private bool Check_Diligence(string ano_type, string work_day_type, DateTime date, ref int even, ref int morning)
        {
            try
            {
                // Both ano_type and work_day_type must be longer than two characters; otherwise
                // the result is false and the ref outputs are left untouched.
                if (ano_type.Length > 2)
                {
                    if (work_day_type.Length > 2)
                    {
                        #region [Kiểm tra loại reason]
                        string values = string.Empty;
                        // Takes the ID list from the first leave row whose TYPE equals ano_type.
                        foreach (DataRow row in DataSet.Tables[Hr_Enums_Utils.HR_EMPLOYEE_LEAVE].Rows)
                        {
                            if (ano_type == row["TYPE"].ToString())
                            {
                                values = row[HR_Enums_Columns.ID].ToString();
                                break;
                            }
                        }
                        if (values.Length > 2)
                        {
                            string[] list_values = values.Split(new char[] { ',' });
                            // As in Get_Reason_Code, the item after the last comma is not checked.
                            for (int j = 0; j < list_values.Length - 1; j++)
                            {
                                foreach (DataRow row in DataSet.Tables[Hr_Enums_Utils.HR_EMPLOYEE_LEAVE_TIME].Rows)
                                    if (row[HR_Enums_Columns.ID].ToString() == "")
                                        if (row["TYPE"].ToString() == list_values[j])
                                        {
                                            // Besides an empty ID and a TYPE equal to the item,
                                            // the row's REASON_CODE must equal work_day_type.
                                            if (work_day_type == row["REASON_CODE"].ToString())
                                            {
                                                even = Convert.ToInt32(row["EVEN"]);
                                                morning = Convert.ToInt32(row["MORNING"]);
                                                // even and morning are written only here, so when
                                                // nothing matches they keep the caller's values;
                                                // true means both counts are zero.
                                                if (even == 0 && morning == 0)
                                                {
                                                    return true;
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }

                                        }
                            }
                            // No leave-time row matched any checked item.
                            return false;
                        }
                        #endregion
                        // The ID list from the leave row was two characters or shorter, or no
                        // leave row had this TYPE.
                        return false;
                    }
                    else
                    { return false; }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception er)
            {
                throw er;
            }
        }
        #endregion
        /// <summary>
        /// Thực hiện xóa thông tin tạm nghỉ nếu tồn tại ngày, mã tạm nghỉ
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool Delete_Leave_Reason(string condition)
        {
            // Passes GARRERIAMain and the condition to Hr_Employee_Leave.Delete_Leave_Reason and
            // returns its answer unchanged.
            if (Hr_Employee_Leave.Delete_Leave_Reason(GARRERIAMain, condition))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Kiểm tra lock dữ liệu đã chấm hay chưa , nếu đã chấm kiểm tra ngày
        /// </summary>
        /// <param name="start_date"></param>
        /// <returns></returns>
        public bool Check_LockData(DateTime start_date)
        {
            // The answer is also kept in the field c7cce5f38e3c7a5dcedaf7de1c7c4083d; any
            // exception sets both the field and the result to false.
            try
            {
                c7cce5f38e3c7a5dcedaf7de1c7c4083d = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.HR_TIME_WORK_TMP);
                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch { c7cce5f38e3c7a5dcedaf7de1c7c4083d = false; return false; }
        }
        /// <summary>
        /// The flag is put on the current record with SetValue first, so the UpdateData call that
        /// follows saves the new ISLOCK value.
        /// </summary>
        public void LockTimeWork(int islock)
        {
            SetValue("ISLOCK", islock);
            UpdateData();
        }
    }
}
