/*
 * Builds three HR reporting indicator tables from stored-procedure results for a from/to date
 * range. Each method parses the date strings, pulls source rows from a procedure, loads the
 * current target table and PR_ORG, adds rows only for keys not yet present, and passes the whole
 * target table to a matching *_V2 procedure through ExecuteSql. Upd_Attendance fills
 * HR_BIINDICATOR_MONTHLY with an average-hours figure per org and month. Upd_Gap_turnover fills
 * HR_GAP_TURNOVER with onboarded, offboarded, available and turnover-rate rows.
 * Upd_Action_Employment seeds HR_ACTION_EMPLOYEE with placeholder rows. No method modifies an
 * existing row, and each reports its outcome only as a fixed message string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
        #region Tổng hợp dữ liệu
        /// <param name="p_dtbfrom">01/MM/yyyy</param>
        /// <param name="p_dtbto">dd/MM/yyyy</param>
        /// <param name="p_dtbCompare">dd/MM/yyyy</param>
        public static string Upd_Attendance(string table, string p_dtbfrom, string p_dtbto, string p_dtbCompare, string p_pr_orgid)
        {
            // Any exception from parsing, the queries or the save lands in the outer catch and
            // becomes the fixed error message, so callers never see exception detail.
            try
            {
                DateTime dtbfrom = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbfrom);
                DateTime dtbto = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbto);
                DateTime dtbCompare = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbCompare);
                HRMDataBase context = new HRMDataBase();
                var parameters = new SqlParameter[] {
                            new SqlParameter { ParameterName = "@p_dtbfrom", Value = dtbfrom},
                            new SqlParameter { ParameterName = "@p_dtbto", Value = dtbto},
                            };
                // Raw attendance rows for the range; later steps read PR_ORGID, ORGNAME,
                // MonthYear, Employee_Id, Date_Work and Total_Work_Hour from them.
                DataTable data = context.GetDataTable("HRM_BIINDICATOR_RUN_ATTENDANCE", parameters, System.Data.CommandType.StoredProcedure, null, true);

                // One group per org and MonthYear string; each group yields at most one
                // HR_BIINDICATOR_MONTHLY row.
                var data_group = from p in data.AsEnumerable()
                                 group p by new { PrOrgId = p["PR_ORGID"], MonthYear = p.Field<string>("MonthYear") };
                DataSet ds_Monthly = new DataSet();
                // The whole existing table is loaded so new rows can be appended and the combined
                // table sent back in one call.
                DataTable tbl_HR_Monthly = context.GetDataTable("Select * From HR_BIINDICATOR_MONTHLY");
                DataTable tbl_PR_ORG = context.GetDataTable("Select * From PR_ORG");
                var re = new DataColumn[1];
                re[0] = tbl_PR_ORG.Columns["PR_ORGID"];
                tbl_PR_ORG.PrimaryKey = re;
                var key = new DataColumn[2];
                key[0] = tbl_HR_Monthly.Columns["PR_ORGID"];
                key[1] = tbl_HR_Monthly.Columns["MonthYear"];
                // The composite key lets Rows.Find match a group on (PR_ORGID, MonthYear), so
                // months already stored are skipped rather than added twice.
                tbl_HR_Monthly.PrimaryKey = key;

                // Every group has at least one row, so this filter keeps all org/month groups.
                data_group.Where(
                    p => p.Count() > 0
                    ).ToList().ForEach(p =>
                    {
                        if (p.Count() > 0)
                        {
                            DataTable temp = p.CopyToDataTable();
                            //Tìm kiếm trong data HR_BIINDICATOR_MONTHLY
                            object[] keys = new object[2];
                            keys[0] = p.Key.PrOrgId;
                            keys[1] = p.Key.MonthYear;
                            // An existing row is left as it is; only missing org/month pairs are
                            // computed and added.
                            var row = tbl_HR_Monthly.Rows.Find(keys);
                            if (row == null)
                            {
                                DataRow drOrg = tbl_PR_ORG.Rows.Find(temp.Rows[0]["PR_ORGID"]);
                                row = tbl_HR_Monthly.NewRow();
                                row["PR_ORGID"] = temp.Rows[0]["PR_ORGID"];
                                row["ORGNAME"] = temp.Rows[0]["ORGNAME"];
                                row["MonthYear"] = p.Key.MonthYear;
                                // Distinct employees in the group. It is at least 1 because the
                                // group is non-empty, so the final division never has a zero
                                // divisor.
                                decimal emp_count = temp.AsEnumerable().GroupBy(k => k["Employee_Id"]).Where(k => k.Count() > 0).Count();
                                decimal emp_day_work_sum = 0;
                                decimal emp_day_work_count = 0;
                                decimal emp_num_total = 0;
                                // checkEmployee_id and the two day_work totals carry state across
                                // the per-day groups below. They reset whenever a group for a
                                // different employee starts, which gives true per-employee totals
                                // only if each employee's groups come one after another. GroupBy
                                // keeps first-appearance order, so this holds when temp lists each
                                // employee's rows together.
                                string checkEmployee_id = string.Empty;
                                decimal emp_counted = 0;
                                // One group per employee and working day.
                                temp.AsEnumerable().GroupBy(k => new { Employee_Id = k["Employee_Id"], Date_Work = k.Field<DateTime>("Date_Work") }).Where(k => k.Count() > 0).ToList().ForEach(p1 =>
                                {
                                    DataTable drDay = p1.CopyToDataTable();
                                    try
                                    {
                                        // The employee's latest Date_Work in this org and month.
                                        // The average is booked only when the loop reaches that
                                        // day, so each employee is counted once, and days that are
                                        // iterated after it are left out.
                                        var maxDateWork = Convert.ToDateTime(temp.AsEnumerable().Where(k => k["Employee_Id"].ToString() == p1.Key.Employee_Id.ToString()).Max(k => k.Field<DateTime>("Date_Work")));
                                        if (checkEmployee_id != p1.Key.Employee_Id.ToString())
                                        {
                                            checkEmployee_id = p1.Key.Employee_Id.ToString();
                                            emp_day_work_sum = 0;
                                            emp_day_work_count = 0;
                                        }
                                        // Only the first row of the day's group is read. Empty or
                                        // non-positive hours leave the day out of both the sum and
                                        // the count.
                                        if (!string.IsNullOrEmpty(drDay.Rows[0]["Total_Work_Hour"].ToString()))
                                        {
                                            if (Convert.ToDecimal(drDay.Rows[0]["Total_Work_Hour"]) > 0)
                                            {
                                                emp_day_work_sum += Convert.ToDecimal(drDay.Rows[0]["Total_Work_Hour"]);
                                                emp_day_work_count++;
                                            }
                                        }
                                        if (p1.Key.Date_Work == maxDateWork)
                                        {
                                            // Adds the employee's average positive hours per day
                                            // minus 8. For example, days of 9 and 10 hours give
                                            // (19 / 2) - 8 = 1.5. If no day had positive hours,
                                            // the count is zero and the division throws. The empty
                                            // catch swallows the exception, so that employee adds
                                            // nothing to emp_num_total or emp_counted.
                                            emp_num_total += ((emp_day_work_sum / emp_day_work_count) - new decimal(8));
                                            emp_counted++;
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                });
                                // Sums the excess over 8 hours and divides by the larger of
                                // distinct employees and averaged employees. For example,
                                // employees at 1.5 and -1 give 0.5 / 2 = 0.25. An employee with no
                                // positive hours still counts in the divisor through emp_count.
                                row["EMP_NUM"] = emp_num_total / (emp_count > emp_counted ? emp_count : emp_counted);
                                // drOrg was looked up in PR_ORG by the group's org id. If that org
                                // is absent, drOrg is null, this line throws, and the whole run
                                // ends in the outer catch.
                                row["EMP_ON_TIME"] = drOrg["PR_ORGID"];
                                tbl_HR_Monthly.Rows.Add(row);

                            }
                        }
                    });
                ds_Monthly.Tables.Add(tbl_HR_Monthly);
                // The full table, old rows included, goes to HR_BIINDICATOR_MONTHLY_V2 as
                // p_tmp_month_table. The success message is returned whatever result holds.
                string result = context.ExecuteSql("HR_BIINDICATOR_MONTHLY_V2", new SqlParameter { ParameterName = "p_tmp_month_table", Value = ds_Monthly.Tables[0] });
                return "Tính toán xong!";
            }
            catch (Exception ex)
            {
                // The exception is discarded and only this fixed string reaches the caller.
                // Nothing is saved when the failure comes before ExecuteSql.
                return "Lỗi hệ thống hoặc chương trình !";
            }

        }
        #endregion
        #region Gap_Turnover
        /// <summary>
        /// Computes onboarded and offboarded counts per org and month, then joiners minus leavers
        /// and a turnover rate. It adds the rows HR_GAP_TURNOVER lacks and saves the table through
        /// HR_GAP_TURNOVER_V2.
        /// </summary>
        public static string Upd_Gap_turnover(string table, string p_dtbfrom, string p_dtbto, string p_dtbCompare, string p_pr_orgid)
        {

            try
            {
                DateTime dtbfrom = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbfrom);
                DateTime dtbto = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbto);
                DateTime dtbCompare = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbCompare);
                HRMDataBase context = new HRMDataBase();
                var parameters = new SqlParameter[] {
                            new SqlParameter { ParameterName = "@p_dtbfrom", Value = dtbfrom},
                            new SqlParameter { ParameterName = "@p_dtbto", Value = dtbto},
                            };
                //Tính nghĩ việc, tuyển mới


                DataTable data_JoinOffWork = context.GetDataTable("HRM_BIINDICATOR_RUN_JOIN_OFF_WORK", parameters, System.Data.CommandType.StoredProcedure, null, true);
                // The join/leave rows get an ORGNAME column, filled from PR_ORG just below, so the
                // groupings can carry the org name.
                data_JoinOffWork.Columns.Add(new DataColumn("ORGNAME", typeof(string)));
                data_JoinOffWork.Columns["ORGNAME"].MaxLength = 1000;

                var checkPR_ORGID = context.GetDataTable("Select PR_ORGID, ORGNAME From PR_ORG");
                var t = new DataColumn[1];
                t[0] = checkPR_ORGID.Columns["PR_ORGID"];
                checkPR_ORGID.PrimaryKey = t;

                data_JoinOffWork.AsEnumerable().ToList().ForEach(p =>
                {
                    // When the org is not in PR_ORG, ORGNAME falls back to the PR_ORGID value
                    // itself.
                    p["ORGNAME"] = checkPR_ORGID.Rows.Find(p[SalaryEmployee.PR_ORGID]) != null ? checkPR_ORGID.Rows.Find(p[SalaryEmployee.PR_ORGID])["ORGNAME"].ToString() : p[SalaryEmployee.PR_ORGID];
                });
                //Người chịu trách nhiệm: PrORGID
                string responsiblePersonName = "";
                //Quy ước phòng ban thực sự và ko thực tế (ngoại lệ)
                if (!string.IsNullOrEmpty(data_JoinOffWork.Rows[0]["ORGNAME"].ToString()))
                {
                    // The responsible id is picked from the first row's ORGNAME alone, by a
                    // city-name substring. If no city matches, it keeps its initial value. With an
                    // empty result set, Rows[0] throws and the method returns the error message.
                    if (data_JoinOffWork.Rows[0]["ORGNAME"].ToString().Contains("Hà Nội"))
                    {
                        responsiblePersonName = "p20";
                    }
                    else if (data_JoinOffWork.Rows[0]["ORGNAME"].ToString().Contains("Đà Nẵng"))
                    {
                        responsiblePersonName = "p5";
                    }
                    else if (data_JoinOffWork.Rows[0]["ORGNAME"].ToString().Contains("Hồ Chí Minh"))
                    {
                        responsiblePersonName = "p2";
                    }
                }

                #region calcAvail
                //Tính availdate, phòng ban issue là thằng trong Where
                var availDate = from p in data_JoinOffWork.AsEnumerable()
                                where p.Field<string>("PR_ORGID").Contains(responsiblePersonName ?? "")
                                group p by new
                                {
                                    // Month and year are joined without zero padding, so March
                                    // gives "3/" followed by the year. The orderby then sorts
                                    // these keys as strings, so "10/..." comes before "2/...".
                                    Month_Year = p.Field<DateTime>("Join_Date").Month + "/" + p.Field<DateTime>("Join_Date").Year,
                                    PrOrgId = p.Field<string>("PR_Orgid"),
                                    OrgName = p.Field<string>("ORGNAME"),
                                }
                into temp
                                orderby temp.Key.Month_Year ascending
                                select temp;

                //Tính off date
                var offDate = from p in data_JoinOffWork.AsEnumerable()
                              where p.Field<string>("PR_ORGID").Contains(responsiblePersonName ?? "")
                              group p by new
                              {
                                  // Same grouping, but on Off_Date. A null Off_Date makes
                                  // Field<DateTime> throw when the query is enumerated, and that
                                  // exception reaches the outer catch.
                                  Month_Year = p.Field<DateTime>("Off_Date").Month + "/" + p.Field<DateTime>("Off_Date").Year,
                                  PrOrgId = p.Field<string>("PR_Orgid"),
                                  OrgName = p.Field<string>("ORGNAME"),
                              }
                into temp
                              orderby temp.Key.Month_Year ascending
                              select temp;
                DataSet ds_Monthly = new DataSet();
                //Lấy ra dữ liệu cũ trong data source
                DataTable tbl_HR_Gap_Turnover = context.GetDataTable("Select * From HR_GAP_TURNOVER");
                // Each onboarding group yields one num_EMP_Onboarded row whose NUM_VALUE is the
                // number of joiners for that org and month.
                var lstData_availDate = availDate.Where(p => p.Count() > 0).ToList();
                DataTable tbl_PR_ORG = context.GetDataTable("Select * From PR_ORG");
                var t1 = new DataColumn[1];
                t1[0] = tbl_PR_ORG.Columns["PR_ORGID"];
                tbl_PR_ORG.PrimaryKey = t1;
                lstData_availDate.ForEach(p => {
                    if (p.Count() > 0)
                    {
                        DataTable drEmployee = p.CopyToDataTable();
                        //Tìm kiếm trong data
                        object[] keys = new object[4];
                        // The lookup key is responsible id, org, month and key name. The same
                        // four-part shape is used for every HR_GAP_TURNOVER lookup in this method.
                        keys[0] = responsiblePersonName;
                        keys[1] = p.Key.PrOrgId;
                        keys[2] = p.Key.Month_Year;
                        keys[3] = "num_EMP_Onboarded";
                        //Nếu ko tồn tại thì add mới
                        var rows = tbl_HR_Gap_Turnover.Rows.Find(keys);
                        if (rows == null)
                        {
                            DataRow drOrg = tbl_PR_ORG.Rows.Find(drEmployee.Rows[0]["PR_ORGID"]);
                            rows = tbl_HR_Gap_Turnover.NewRow();
                            rows["PR_ORGID"] = drEmployee.Rows[0]["PR_ORGID"];
                            // drOrg is used without a null check, so an org missing from PR_ORG
                            // throws here and aborts the run.
                            rows["ORGNAME"] = drOrg["ORGNAME"];
                            rows["YEAR_MONTH"] = p.Key.Month_Year;
                            rows["KEY_NAME"] = "num_EMP_Onboarded";
                            rows["NUM_VALUE"] = drEmployee.AsEnumerable().Count();
                            // EXECUTE_DATE stores the compare date on every row this run adds.
                            rows["EXECUTE_DATE"] = dtbCompare;

                            //Update row source
                            tbl_HR_Gap_Turnover.Rows.Add(rows);
                        }
                    }
                });
                // Mirrors the onboarding pass with key num_Leaved_offboarded, counting leavers per
                // org and month. Both passes must finish before the available-staff pass, which
                // looks these rows up.
                var lstData_offDate = offDate.Where(p => p.Count() > 0).ToList();
                lstData_offDate.ForEach(p =>
                {
                    if (p.Count() > 0)
                    {
                        DataTable drEmployee = p.CopyToDataTable();
                        //Tìm kiếm trong data
                        object[] keys = new object[4];
                        keys[0] = responsiblePersonName;
                        keys[1] = p.Key.PrOrgId;
                        keys[2] = p.Key.Month_Year;
                        keys[3] = "num_Leaved_offboarded";
                        //Nếu ko tồn tại thì add mới
                        var rows = tbl_HR_Gap_Turnover.Rows.Find(keys);
                        if (rows == null)
                        {
                            DataRow drOrg = tbl_PR_ORG.Rows.Find(drEmployee.Rows[0]["PR_ORGID"]);
                            rows = tbl_HR_Gap_Turnover.NewRow();
                            rows["PR_ORGID"] = drEmployee.Rows[0]["PR_ORGID"];
                            rows["ORGNAME"] = drOrg["ORGNAME"];
                            rows["YEAR_MONTH"] = p.Key.Month_Year;
                            rows["KEY_NAME"] = "num_Leaved_offboarded";
                            rows["NUM_VALUE"] = drEmployee.AsEnumerable().Count();
                            rows["EXECUTE_DATE"] = dtbCompare;
                            //Update row source
                            tbl_HR_Gap_Turnover.Rows.Add(rows);
                        }
                    }
                });
                // find is PR_ORG's row for the responsible id, if one exists. Its PR_ORGID filters
                // the rows below; when there is no such row, the responsible id itself is used.
                DataRow find = tbl_PR_ORG.Rows.Find(responsiblePersonName);
                var num_emp = from p in tbl_HR_Gap_Turnover.AsEnumerable()
                              where p.Field<string>("PR_ORGID").Contains(find != null ? find["PR_ORGID"].ToString() : responsiblePersonName ?? "") //Lấy ra phòng ban @responsiblePersonName
                        && p.Field<string>("KEY_NAME").Contains("num_EMP_Onboarded")
                              orderby p.Field<DateTime>("EXECUTE_DATE") descending
                              select p;
                // Rows are processed newest EXECUTE_DATE first, so the first onboarding row seen
                // for an org and month sets num_Avail_EMP. Later rows for the same key find it
                // already present and are skipped.
                num_emp.ToList().ForEach(p =>
                {
                    try
                    {
                        //Tìm kiếm dữ liệu onBoard
                        decimal cal_availDate = 0;
                        // YEAR_MONTH is parsed and rebuilt in the same unpadded month/year form,
                        // so the lookup key matches the key of the offboarded row.
                        DateTime _month_year = Convert.ToDateTime(p.Field<string>("YEAR_MONTH").ToString().Replace('/', '-'));
                        string monthRun = _month_year.Month + "/" + _month_year.Year;
                        object[] keys = new object[4];
                        keys[0] = responsiblePersonName;
                        keys[1] = p.Field<string>("PR_ORGID");
                        keys[2] = monthRun;
                        keys[3] = "num_Leaved_offboarded";
                        var find_num_Leaved_offboarded = tbl_HR_Gap_Turnover.Rows.Find(keys);
                        //Tính toán
                        cal_availDate = (!string.IsNullOrEmpty(p["NUM_VALUE"].ToString()) ? Convert.ToDecimal(p.Field<string>("NUM_VALUE").ToString()) : 0) - (find_num_Leaved_offboarded != null ? Convert.ToDecimal(find_num_Leaved_offboarded["NUM_VALUE"].ToString()) : 0);
                        object[] keys1 = new object[4];
                        keys1[0] = responsiblePersonName;
                        keys1[1] = p.Field<string>("PR_ORGID");
                        keys1[2] = monthRun;
                        keys1[3] = "num_Avail_EMP";
                        //Nếu ko tồn tại thì add mới
                        var rows = tbl_HR_Gap_Turnover.Rows.Find(keys1);
                        if (rows == null)
                        {
                            rows = tbl_HR_Gap_Turnover.NewRow();
                            rows["PR_ORGID"] = p["PR_ORGID"];
                            rows["ORGNAME"] = p["ORGNAME"];
                            rows["YEAR_MONTH"] = monthRun;
                            rows["KEY_NAME"] = "num_Avail_EMP";
                            rows["NUM_VALUE"] = cal_availDate;
                            rows["EXECUTE_DATE"] = dtbCompare;
                            //Update row source
                            tbl_HR_Gap_Turnover.Rows.Add(rows);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                });
                //Tinh turnover cua nhan vien
                var tempData = tbl_HR_Gap_Turnover.AsEnumerable().Where(p => p.Field<string>("PR_ORGID").Contains((find != null ? find["PR_ORGID"].ToString() : responsiblePersonName) ?? "") //Lấy ra phòng ban @responsiblePersonName
                        && p.Field<string>("KEY_NAME").Contains("num_Leaved_offboarded")).OrderBy(p => p.Field<DateTime>("EXECUTE_DATE")).ToList();
                // Adds a Turnover_rate(%) row for each offboarded row of the selected org, without
                // checking for an existing one.
                tempData.ForEach(p =>
                {
                    try
                    {
                        var newRows = tbl_HR_Gap_Turnover.NewRow();
                        newRows["PR_ORGID"] = p["PR_ORGID"];
                        newRows["ORGNAME"] = p["ORGNAME"];
                        newRows["YEAR_MONTH"] = p["YEAR_MONTH"];
                        newRows["KEY_NAME"] = "Turnover_rate(%)";

                        // Divides the leaver count by the month number from the first segment of
                        // YEAR_MONTH and multiplies by 100. For example, 6 leavers in month 4 give
                        // 6 / 4 * 100 = 150.
                        decimal cal_turnover_num = ((!string.IsNullOrEmpty(p["NUM_VALUE"].ToString()) ? Convert.ToDecimal(p.Field<string>("NUM_VALUE").ToString()) : 0) / Convert.ToDecimal(p.Field<string>("YEAR_MONTH").ToString().Split('/')[0])) * 100;
                        // The rate is capped at 999.99. For example, 12 leavers in month 1 give
                        // 1200, which is stored as 999.99.
                        newRows["NUM_VALUE"] = cal_turnover_num > Convert.ToDecimal(999.99) ? Convert.ToDecimal(999.99) : cal_turnover_num;
                        newRows["EXECUTE_DATE"] = dtbCompare;
                        tbl_HR_Gap_Turnover.Rows.Add(newRows);
                    }
                    catch (Exception ex)
                    {

                    }
                });
                #endregion

                ds_Monthly.Tables.Add(tbl_HR_Gap_Turnover);
                // Saves the whole gap/turnover table, old and new rows, through HR_GAP_TURNOVER_V2
                // as p_tmp_gap_turnover.
                string result = context.ExecuteSql("HR_GAP_TURNOVER_V2", new SqlParameter { ParameterName = "p_tmp_gap_turnover", Value = ds_Monthly.Tables[0] });
                return "Tính toán xong!";
            }
            catch (Exception ex)
            {
                return "Lỗi hệ thống hoặc chương trình !";
            }

        }
        #endregion

        #region Action_Employment
        /// <summary>
        /// Seeds HR_ACTION_EMPLOYEE with one row per org, join month and key EMP01 to EMP60. Each
        /// row fills only org, org name, month, key name and EMP_ON_TIME, and the table is then
        /// saved through HR_ACTION_EMPLOYEE_V2.
        /// </summary>
        public static string Upd_Action_Employment(string table, string p_dtbfrom, string p_dtbto, string p_dtbCompare, string p_pr_orgid)
        {

            try
            {
                DateTime dtbfrom = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbfrom);
                DateTime dtbto = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbto);
                DateTime dtbCompare = GARRERIA.Base.Utils.DateTimeUtils.ToDateTime(p_dtbCompare);
                HRMDataBase context = new HRMDataBase();
                var parameters = new SqlParameter[] {
                            new SqlParameter { ParameterName = "@p_dtbfrom", Value = dtbfrom},
                            new SqlParameter { ParameterName = "@p_dtbto", Value = dtbto},
                            };
                DataTable data_JoinOffWork = context.GetDataTable("HRM_BIINDICATOR_RUN_JOIN_OFF_WORK", parameters, System.Data.CommandType.StoredProcedure, null, true);
                data_JoinOffWork.Columns.Add(new DataColumn("ORGNAME", typeof(string)));
                data_JoinOffWork.Columns["ORGNAME"].MaxLength = 1000;

                var checkPR_ORGID = context.GetDataTable("Select PR_ORGID, ORGNAME From PR_ORG");
                var t = new DataColumn[1];
                t[0] = checkPR_ORGID.Columns["PR_ORGID"];
                checkPR_ORGID.PrimaryKey = t;

                data_JoinOffWork.AsEnumerable().ToList().ForEach(p =>
                {
                    p["ORGNAME"] = checkPR_ORGID.Rows.Find(p[SalaryEmployee.PR_ORGID]) != null ? checkPR_ORGID.Rows.Find(p[SalaryEmployee.PR_ORGID])["ORGNAME"].ToString() : p[SalaryEmployee.PR_ORGID];
                });
                #region ProcessingTable
                // Groups joiners by org and unpadded join month/year. The groups only supply
                // org/month pairs; their rows are never read.
                var availDate = from p in data_JoinOffWork.AsEnumerable()
                                group p by new
                                {
                                    PrOrgId = p["PR_ORGID"],
                                    Month_Year = p.Field<DateTime>("Join_Date").Month + "/" + p.Field<DateTime>("Join_Date").Year,
                                }
                into temp
                                orderby temp.Key.Month_Year ascending
                                select temp;
                //Lấy ra dữ liệu cũ trong data source
                DataTable tbl_HR_Action_Employment = context.GetDataTable("Select * From HR_ACTION_EMPLOYEE");
                var key = new DataColumn[3];
                key[0] = tbl_HR_Action_Employment.Columns["PR_ORGID"];
                key[1] = tbl_HR_Action_Employment.Columns["MonthYear"];
                key[2] = tbl_HR_Action_Employment.Columns["KEY_NAME"];
                // The three-column key lets Rows.Find match on org, month and key name.
                tbl_HR_Action_Employment.PrimaryKey = key;
                DataSet ds_Monthly = new DataSet();
                DataTable tbl_PR_ORG = context.GetDataTable("Select * From PR_ORG");
                var t1 = new DataColumn[1];
                t1[0] = tbl_PR_ORG.Columns["PR_ORGID"];
                tbl_PR_ORG.PrimaryKey = t1;
                var lstData = availDate.Where(
                    p => p.Count() > 0
                    ).ToList();
                // Makes sixty passes over every group. i becomes a two-digit key name, so 7 gives
                // EMP07 and 12 gives EMP12, and up to 60 rows are added per org and month.
                for (int i = 1; i <= 60; i++)
                {
                    lstData.ForEach(p =>
                    {
                        if (p.Count() > 0)
                        {
                            // The action-employee table is checked for an existing entry with
                            // this org, key name and month.
                            if (tbl_HR_Action_Employment.Select(string.Format("PR_ORGID = '{2}' AND KEY_NAME = '{0}' AND MonthYear = '{1}'", i < 10 ? "EMP0" + i : "EMP" + i, p.Key.Month_Year, p.Key.PrOrgId)).Length == 0)
                            {
                                // drOrg is null when the org is missing from PR_ORG. The PR_ORGID
                                // assignment below then throws, and the run ends with the error
                                // message.
                                DataRow drOrg = tbl_PR_ORG.Rows.Find(p.Key.PrOrgId);
                                //Tìm kiếm trong data
                                object[] keys = new object[3];
                                keys[0] = p.Key.PrOrgId;
                                keys[1] = p.Key.Month_Year;
                                keys[2] = i < 10 ? "EMP0" + i : "EMP" + i;
                                //Nếu ko tồn tại thì add mới
                                var rows = tbl_HR_Action_Employment.Rows.Find(keys);
                                if (rows == null)
                                {
                                    rows = tbl_HR_Action_Employment.NewRow();
                                    rows["PR_ORGID"] = drOrg["PR_ORGID"];
                                    rows["ORGNAME"] = drOrg["ORGNAME"];
                                    rows["MonthYear"] = p.Key.Month_Year;
                                    rows["KEY_NAME"] = i < 10 ? "EMP0" + i : "EMP" + i;
                                    // EMP_ON_TIME receives the org id, as in Upd_Attendance.
                                    rows["EMP_ON_TIME"] = drOrg["PR_ORGID"];
                                    //Update row source
                                    tbl_HR_Action_Employment.Rows.Add(rows);
                                }
                            }
                        }
                    });
                }

                #endregion
                ds_Monthly.Tables.Add(tbl_HR_Action_Employment);
                // Saves through HR_ACTION_EMPLOYEE_V2 as p_tmp_action_table. Any earlier exception
                // skips this call and returns the error message instead.
                string result = context.ExecuteSql("HR_ACTION_EMPLOYEE_V2", new SqlParameter { ParameterName = "p_tmp_action_table", Value = ds_Monthly.Tables[0] });
                return "Tính toán xong!";
            }
            catch (Exception ex)
            {
                return "Lỗi hệ thống hoặc chương trình !";
            }
        }
        #endregion
    }
}
