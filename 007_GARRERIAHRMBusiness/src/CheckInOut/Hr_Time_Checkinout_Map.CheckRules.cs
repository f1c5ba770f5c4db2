/*
 * Validates every non-deleted row of the check-in/out mapping table and records per-column error
 * messages as JSON in the row's MAP_WEEKLY column. CheckRules first builds shared lookups once for
 * the whole table: duplicate and trial key sets, an absence threshold, system parameters and a
 * list of excluded codes. Each row then runs through the required-field, status and date checks.
 * New rows also get the duplicate, date-range and absence-limit checks. Messages accumulate in a
 * dictionary keyed by column name, which is serialized back into the row at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Web;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.CheckInOut;
using GARRERIA.HRMBusiness.HR;
using Newtonsoft.Json;
using GARRERIA.HRMBusiness.JobOfferManagement;
using DevExpress.Xpo.Metadata.Helpers;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        public override void CheckRules()
        {
            Guid holidayId;

            // Both key sets are computed once over the whole table before the loop, so every row's
            // duplicate checks look up the same snapshot rather than rescanning the table.
            HashSet<string> dupKeySet = FindDuplicateRows(DataTable);

            HashSet<string> trialKeySet = FindTrialCheckInOut(DataTable);

            // The threshold keeps this default whenever the system setting is missing or not
            // convertible to an integer, because the exception is swallowed.
            int maxDayAbsent = 5000000;
            try
            {
                maxDayAbsent = Convert.ToInt32(GARRERIAMain.SystemVars["muc_do_vi_pham__hr_time_checkinout_map__so_ngay_nghi_khong_phep_trong_thang_can_bao_dong_den"]);
            }
            catch (Exception ex)
            {

            }

            DataTable systemParamsTable = GetSystemParamsTable();


            string timeOutRangeText = string.Empty;
            try
            {
                timeOutRangeText = GARRERIAMain.SystemVars["muc_do_vi_pham__hr_time_checkinout_map__cac_ma_nv_khong_xet_thoi_gian_don"].ToString();
            }
            catch (Exception ex)
            {

            }
            // Only pipe-separated entries containing a hyphen are kept, trimmed and de-duplicated.
            // For example "A-1| b-2 |X" yields "A-1" and "b-2". They are not upper-cased here,
            // although the row value they are compared with later is.
            var timeOutRanges = timeOutRangeText.Split('|');
            var timeOutRangeObjs = timeOutRanges.Where(item => item.Contains("-")).Select(item => item.Trim()).Distinct().ToArray();

            string oldMapTableName = "MAP_WEEKLY";
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their fields throws.
                if (row.RowState == DataRowState.Deleted) continue;

                string jsonString = string.Empty;

                // Errors already stored in the row are loaded first, so new messages are appended
                // to earlier ones. An absent or empty column deserializes to null, which is
                // replaced by an empty dictionary.
                if (row.Table.Columns.Contains(oldMapTableName))
                {
                    if (row[oldMapTableName] != DBNull.Value)
                    {
                        jsonString = row[oldMapTableName].ToString();
                    }
                }
                Dictionary<string, List<string>> jsonObject = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(jsonString);

                if (jsonObject == null)
                {
                    jsonObject = new Dictionary<string, List<string>>();
                }

                if (row["employee_id"] == DBNull.Value || Convert.ToString(row["employee_id"]).Trim() == string.Empty)
                {
                    // Each required-field check follows the same pattern: a DBNull or blank value
                    // appends a message tag to the list held under that column's key.
                    jsonObject.TryAdd("employee_id", new List<string>()).Add(2151624.GetMessageTag());
                }

                if (row["check_in_r"] == DBNull.Value || Convert.ToString(row["check_in_r"]).Trim() == string.Empty)
                {
                    jsonObject.TryAdd("check_in_r", new List<string>()).Add(2151667.GetMessageTag());
                }

                if (row["check_time_i_r"] == DBNull.Value || Convert.ToString(row["check_time_i_r"]).Trim() == string.Empty)
                {
                    jsonObject.TryAdd("check_time_i_r", new List<string>()).Add(2151702.GetMessageTag());
                }

                if (row["check_time_o_r"] == DBNull.Value || Convert.ToString(row["check_time_o_r"]).Trim() == string.Empty)
                {
                    jsonObject.TryAdd("check_time_o_r", new List<string>()).Add(2151757.GetMessageTag());
                }

                if (row["day_r"] == DBNull.Value || Convert.ToString(row["day_r"]).Trim() == string.Empty)
                {
                    jsonObject.TryAdd("day_r", new List<string>()).Add(2151816.GetMessageTag());
                }

                if (row["week_r"] == DBNull.Value || Convert.ToString(row["week_r"]).Trim() == string.Empty)
                {
                    jsonObject.TryAdd("week_r", new List<string>()).Add(2151857.GetMessageTag());
                }

                if (row["month_r"] == DBNull.Value || Convert.ToString(row["month_r"]).Trim() == string.Empty)
                {
                    jsonObject.TryAdd("month_r", new List<string>()).Add(2151902.GetMessageTag());
                }

                if (row["year_r"] == DBNull.Value || Convert.ToString(row["year_r"]).Trim() == string.Empty)
                {
                    // A missing year is tolerated only for a newly added row whose Job_Status is
                    // WAIT_FOR_APPROVAL. Any other row with no year gets the error.
                    if (row.RowState != DataRowState.Added || Convert.ToString(row["Job_Status"]) != Job_Tran_Status.WAIT_FOR_APPROVAL)
                    {
                        jsonObject.TryAdd("year_r", new List<string>()).Add(7071591.GetMessageTag());
                    }
                }

                string employeeIdModify;
                bool hasEmployeeIdModify = false;
                // A modifying employee counts as present only when the trimmed value is non-blank
                // and differs from the text form of Guid.Empty.
                if (row["employee_id_modify"] != DBNull.Value)
                {
                    if (Convert.ToString(row["employee_id_modify"]).Trim() != string.Empty)
                    {
                        employeeIdModify = Convert.ToString(row["employee_id_modify"]).Trim();
                        holidayId = Guid.Empty;

                        hasEmployeeIdModify = !employeeIdModify.Equals(holidayId.ToString());
                    }
                }

                // The same exemption applies here: only new rows awaiting approval may lack a
                // modifying employee.
                if (!hasEmployeeIdModify && (row.RowState != DataRowState.Added || Convert.ToString(row["Job_Status"]) != Job_Tran_Status.WAIT_FOR_APPROVAL))
                {
                    jsonObject.TryAdd("employee_id_modify", new List<string>()).Add(7071652.GetMessageTag());
                }

                DateTime checkInR;
                bool validCheckIn = false;
                // The date counts as valid only when it is present and its date part is not
                // 1900-01-01, so a stored 1900-01-01 is treated like a missing value.
                if (row[1737670.GetMessageTag()] != DBNull.Value)
                {
                    if (Convert.ToString(row[1737670.GetMessageTag()]).Trim() != string.Empty)
                    {
                        checkInR = Convert.ToDateTime(row[1737670.GetMessageTag()]);
                        validCheckIn = !checkInR.ToString("yyyy-MM-dd").Equals("1900-01-01");
                    }
                }
                if (!validCheckIn)
                {
                    jsonObject.TryAdd(1737670.GetMessageTag(), new List<string>()).Add(7071695.GetMessageTag()); // Ngay cong ko hop le
                }

                // The check-in time column is validated the same way, with the 1900-01-01 date
                // also rejected.
                bool validCheckTime = false;
                if (row[1737649.GetMessageTag()] != DBNull.Value)
                {
                    if (Convert.ToString(row[1737649.GetMessageTag()]).Trim() != string.Empty)
                    {
                        checkInR = Convert.ToDateTime(row[1737649.GetMessageTag()]);
                        validCheckTime = !checkInR.ToString("yyyy-MM-dd").Equals("1900-01-01");
                    }
                }
                if (!validCheckTime)
                {
                    jsonObject.TryAdd(1737649.GetMessageTag(), new List<string>()).Add(7071379.GetMessageTag());
                }

                // A blank status is an error. A status of APPROVED, CANCEL, CHECK or CHECKED is
                // also rejected, with the status text passed into the message. Every other status
                // passes this check.
                if (row["Job_Status"] == DBNull.Value || Convert.ToString(row["Job_Status"]).Trim() == string.Empty)
                {
                    jsonObject.TryAdd("Job_Status", new List<string>()).Add(7071734.GetMessageTag());
                }
                else if (Convert.ToString(row["Job_Status"]) == Job_Tran_Status.APPROVED
                   || Convert.ToString(row["Job_Status"]) == Job_Tran_Status.CANCEL
                   || Convert.ToString(row["Job_Status"]) == Job_Tran_Status.CHECK
                   || Convert.ToString(row["Job_Status"]) == Job_Tran_Status.CHECKED)
                {
                    jsonObject.TryAdd("Job_Status", new List<string>()).Add(7071791.GetMessageTag(row["Job_Status"].ToString()));
                }


                // Co ban ghi khac bi trung khoa ngay cong + ma nhan vien + gio vao??
                string employeeId = Convert.ToString(row["employee_id"]);
                // Convert.ToString turns DBNull into an empty string, so a null time yields false
                // here and the DateTime.MinValue placeholder is never used in a key.
                bool hasCheckTimeI = Convert.ToString(row[1737649.GetMessageTag()]).Trim() != string.Empty;
                DateTime checkTimeI = hasCheckTimeI ? Convert.ToDateTime(row[1737649.GetMessageTag()]) : DateTime.MinValue;

                if (CheckDuplicateMode == 1 && hasCheckTimeI)
                {
                    // The key is the employee id, a separator tag and the check-in time formatted
                    // as yyyy-MM-dd HH:mm:ss. It must be built exactly as FindDuplicateRows builds
                    // its keys, or matches are missed.
                    if (dupKeySet.Contains($"{employeeId}{312623.GetMessageTag()}{checkTimeI.ToString("yyyy-MM-dd HH:mm:ss")}"))
                    {
                        jsonObject.TryAdd(1737649.GetMessageTag(), new List<string>()).Add(7071418.GetMessageTag());
                    }
                }

                // Ban ghi bi trung khoa ngay cong + ma nhan vien + gio vao?
                if (row.RowState == DataRowState.Added)
                {
                    if (CheckDuplicateMode == 1 && hasCheckTimeI)
                    {
                        // Here the same error is raised when the key is absent from the trial set,
                        // the reverse of the dupKeySet test above.
                        if (!trialKeySet.Contains($"{employeeId}{312623.GetMessageTag()}{checkTimeI.ToString("yyyy-MM-dd HH:mm:ss")}"))
                        {
                            jsonObject.TryAdd(1737649.GetMessageTag(), new List<string>()).Add(7071418.GetMessageTag());
                        }
                    }

                    DateTime invalidDate;
                    // IsValidCheckDate decides the date-range rule. Its out value is not used by
                    // this method.
                    if (!IsValidCheckDate(row, out invalidDate))
                    {
                        jsonObject.TryAdd(7012762.GetMessageTag(), new List<string>()).Add(7071485.GetMessageTag());
                    }

                    bool isExcludedEmployee = false;
                    // The row value is trimmed and upper-cased before lookup, so it matches only
                    // entries that were stored in upper case.
                    if (Array.IndexOf(timeOutRangeObjs, Convert.ToString(row[2177930.GetMessageTag()]).Trim().ToUpper()) != -1)
                    {
                        isExcludedEmployee = true;
                    }

                    bool isAbsencePermitted = false;
                    try
                    {
                        // A null or unconvertible value leaves the flag false, which means the
                        // absence limit is enforced.
                        isAbsencePermitted = Convert.ToBoolean(row[7012824.GetMessageTag()]);
                    }
                    catch (Exception ex)
                    {

                    }

                    // The absence count is computed only when absence is not permitted, the
                    // threshold is positive and the employee is not excluded. The row is flagged
                    // once the count reaches the threshold, so a count of 3 against a limit of 3
                    // fails.
                    if (!isAbsencePermitted && maxDayAbsent > 0 && !isExcludedEmployee)
                    {
                        if (CountAbsentDays(row, systemParamsTable) >= maxDayAbsent)
                        {
                            jsonObject.TryAdd(1737670.GetMessageTag(), new List<string>()).Add(7071528.GetMessageTag());
                        }
                    }
                }

                // Results are written back only when the column exists. Otherwise the collected
                // messages are discarded and the row is left unchanged.
                if (row.Table.Columns.Contains(oldMapTableName))
                {
                    row[oldMapTableName] = JsonConvert.SerializeObject(jsonObject);
                }
            }
        }
    }
}
