/*
 * Refreshes the object's DataTable for the From_Date to To_Date period from a database query, then
 * recomputes two per-row day counters. A parameterized query, narrowed by the organization filter
 * and Condittion, is loaded into a "Pr_Employee_Salary_Eva" table in DataSet, keyed by HR_Macv.
 * Each loaded row either updates the matching DataTable row or is added through AddNew. DataTable
 * rows whose HR_Macv is not in the result are deleted. The remaining rows get
 * Sa_Nghi_Viec_Chinh_Thuc and Sa_Nghi_Viec set from counts of non-Sunday days taken from their
 * Toden and Tungay dates. The method reads and writes shared object state: Is_lock, Is_Running,
 * From_Date, To_Date, DataTable, DataSet and GARRERIAMain.
 */
using System;
using System.Linq;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {
        /// <summary>
        /// The method does nothing when Is_lock or Is_Running is set, when From_Date is later than
        /// To_Date, or when DataTable is null. list_em_error is set to an empty string on entry.
        /// Any exception raised inside the try block, including the per-row wrapper thrown below,
        /// is passed to ExceptionManager.ProcessException.
        /// </summary>
        public void CreateTimeSheet_TP(out string list_em_error)
        {
            list_em_error = string.Empty;
            try
            {
                // This check runs before any query is built, so a locked object keeps its current
                // rows and counters unchanged.
                if (Is_lock)
                {
                    return;
                }
                DbCommand com;
                // CompareTo compares full DateTime values, including the time of day. A From_Date
                // on the same day as To_Date but with a later time also skips the refresh.
                if (!Is_Running && From_Date.CompareTo(To_Date) <= 0 && this.DataTable != null)
                {
                    string strQuery = string.Empty;

                    // The same named parameters appear more than once: To_Date seven times,
                    // Status_Default four times and From_Date once. Each name is added only once,
                    // through AddInParameter below.
                    strQuery = string.Concat(new string[] {
                        "",
                        this.GARRERIAMain.BuildParameterName("To_Date"),
                        "",
                        this.GARRERIAMain.BuildParameterName("To_Date"),
                        "",
                        this.GARRERIAMain.BuildParameterName("To_Date"),
                        "",
                        this.GARRERIAMain.BuildParameterName("Status_Default"),
                        "",
                        this.GARRERIAMain.BuildParameterName("To_Date"),
                        "",
                        this.GARRERIAMain.BuildParameterName("To_Date"),
                        "",
                        this.GARRERIAMain.BuildParameterName("To_Date"),
                        "",
                        this.GARRERIAMain.BuildParameterName("To_Date"),
                        "",
                        this.GARRERIAMain.BuildParameterName("Status_Default"),
                        "",
                        this.GARRERIAMain.BuildParameterName("Status_Default"),
                        "",
                        this.GARRERIAMain.BuildParameterName("Status_Default"),
                        "",
                        this.GARRERIAMain.BuildParameterName("From_Date"),
                        ""
                    });
                    // The "Tt.Macv" placeholder in the query is replaced by the organization
                    // filter, joined with Condittion when one is set. The filter's "data" alias
                    // is renamed to HR_Macv so that it matches the employee column of the query.
                    string strFilter = this.GetOrganizationFilter().Replace("data", "HR_Macv");
                    // With a filter F and a condition C the result is "(F) AND (C)", and with an
                    // empty filter it is C alone. Trim only decides whether each part is empty.
                    // The untrimmed filter text is what gets wrapped in parentheses.
                    if (this.Condittion.Trim().Length > 0)
                    {
                        string strCondition = this.Condittion.Replace("Mv.Macv", "HR_Macv").Replace("M.Macv", "HR_Macv");
                        strFilter = strFilter.Trim().Length > 0 ? "(" + strFilter + ") AND (" + strCondition + ")" : strCondition;
                    }
                    strQuery = strQuery.Replace("Tt.Macv", strFilter);
                    strQuery = strQuery + "";
                    com = this.GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
                    this.GARRERIAMain.DbMain.AddInParameter(com, "From_Date", DbType.DateTime, this.From_Date);
                    this.GARRERIAMain.DbMain.AddInParameter(com, "To_Date", DbType.DateTime, this.To_Date);
                    // This is the same default status value that the counter loop later compares,
                    // as a string, against each row's Status.
                    this.GARRERIAMain.DbMain.AddInParameter(com, "Status_Default", DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));
                    // The table is cleared before LoadDataSet fills it again, so rows from an
                    // earlier call do not remain. If they remained, those employees would survive
                    // the deletion pass.
                    if (this.DataSet.Tables.IndexOf("Pr_Employee_Salary_Eva") > -1)
                    {
                        this.DataSet.Tables["Pr_Employee_Salary_Eva"].Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(com, this.DataSet, "Pr_Employee_Salary_Eva");
                    // HR_Macv becomes the only key so that the single-value Find in the deletion
                    // pass works. If the query returns the same HR_Macv twice, setting the key
                    // throws, and the outer catch handles it.
                    this.DataSet.Tables["Pr_Employee_Salary_Eva"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["Pr_Employee_Salary_Eva"].Columns["HR_Macv"] };
                    DataRow ResultRow = null;
                    foreach (DataRow dr in this.DataSet.Tables["Pr_Employee_Salary_Eva"].Rows)
                    {
                        // Find with three values works only if DataTable's PrimaryKey is exactly
                        // these three columns, in this order. Only a row for this employee and
                        // this exact period matches.
                        ResultRow = this.DataTable.Rows.Find(new object[] { dr["HR_Macv"], this.From_Date, this.To_Date });
                        if (ResultRow != null)
                        {
                            ResultRow["So_the_cham_cong"] = dr["So_the_cham_cong"];
                            ResultRow["Hoten"] = dr["Hoten"];
                            ResultRow["Ngay_vao_lam_viec_dau_renbevan"] = dr["Ngay_vao_lam_viec_dau_renbevan"];
                            ResultRow["Ngay_Nghi_Viec"] = dr["Ngay_Nghi_Viec"];
                            ResultRow["Status"] = dr["Status"];
                            ResultRow["Sogiolamviec"] = dr["Sogiolamviec"];
                            ResultRow["So_phut_di_tre"] = dr["So_phut_di_tre"];
                            ResultRow["Toden"] = dr["Toden"];
                            ResultRow["Tungay"] = dr["Tungay"];
                            ResultRow["TH_MATH_MAC"] = dr["TH_MATH_MAC"];
                            string machamcong = dr["TH_MATH_MAC"].ToString();
                            // Only the text after the last carriage return is kept as Machamcong.
                            // "A\rB" gives "B", text with no carriage return is kept whole, and a
                            // DBNull value gives an empty string.
                            string[] split_machamcong = machamcong.Split((char)13);
                            if (split_machamcong.Length > 0)
                            {
                                string cham_cong = split_machamcong[split_machamcong.Length - 1];
                                ResultRow["Machamcong"] = cham_cong;
                            }
                            else
                            {
                                ResultRow["Machamcong"] = dr["So_the_cham_cong"];
                            }
                            ResultRow["Mact"] = dr["Mact"];
                            ResultRow["Macv"] = dr["Macv"];
                            ResultRow["Token_Index"] = dr["Token_Index"];
                            ResultRow["SA_BOPHAN_CU"] = dr["SA_BOPHAN_CU"];
                            ResultRow["SA_LT_NN_DP_MACV"] = dr["SA_LT_NN_DP_MACV"];
                            ResultRow["SA_TOKEN_SHOW_TIMESHEET"] = dr["SA_TOKEN_SHOW_TIMESHEET"];
                            ResultRow["SA_TOKEN_CONFIRM_TIMESHIFT"] = dr["SA_TOKEN_CONFIRM_TIMESHIFT"];
                            ResultRow["SA_BOPHANMACV_KT"] = dr["SA_BOPHANMACV_KT"];
                            ResultRow[""] = dr[""];
                            ResultRow[""] = dr[""];
                            ResultRow.EndEdit();
                        }
                        else
                        {
                            // New rows take HR_Macv and the listed columns from the query row.
                            // Every other column keeps whatever value AddNew gave it.
                            DataRow drNew = this.AddNew();
                            object HR_Macv_Id = dr["HR_Macv"];
                            drNew["HR_Macv"] = HR_Macv_Id;
                            drNew["So_the_cham_cong"] = dr["So_the_cham_cong"];
                            drNew["Hoten"] = dr["Hoten"];
                            drNew["Ngay_vao_lam_viec_dau_renbevan"] = dr["Ngay_vao_lam_viec_dau_renbevan"];
                            drNew["Ngay_Nghi_Viec"] = dr["Ngay_Nghi_Viec"];
                            drNew["Status"] = dr["Status"];
                            drNew["Sogiolamviec"] = dr["Sogiolamviec"];
                            drNew["So_phut_di_tre"] = dr["So_phut_di_tre"];
                            drNew["Toden"] = dr["Toden"];
                            drNew["Tungay"] = dr["Tungay"];
                            drNew["TH_MATH_MAC"] = dr["TH_MATH_MAC"];
                            string machamcong = dr["TH_MATH_MAC"].ToString();
                            string[] split_machamcong = machamcong.Split((char)13);
                            if (split_machamcong.Length > 0)
                            {
                                string cham_cong = split_machamcong[split_machamcong.Length - 1];
                                drNew["Machamcong"] = cham_cong;
                            }
                            else
                            {
                                drNew["Machamcong"] = dr["So_the_cham_cong"];
                            }
                            drNew["Mact"] = dr["Mact"];
                            drNew["Macv"] = dr["Macv"];
                            drNew["Token_Index"] = dr["Token_Index"];
                            drNew["SA_BOPHAN_CU"] = dr["SA_BOPHAN_CU"];
                            drNew["SA_LT_NN_DP_MACV"] = dr["SA_LT_NN_DP_MACV"];
                            drNew["SA_TOKEN_SHOW_TIMESHEET"] = dr["SA_TOKEN_SHOW_TIMESHEET"];
                            drNew["SA_TOKEN_CONFIRM_TIMESHIFT"] = dr["SA_TOKEN_CONFIRM_TIMESHIFT"];
                            drNew["SA_BOPHANMACV_KT"] = dr["SA_BOPHANMACV_KT"];
                            drNew[""] = dr[""];
                            drNew[""] = dr[""];
                            drNew.EndEdit();
                        }
                    }

                    // Select() returns an array snapshot, so calling Delete inside this loop does
                    // not change the collection being enumerated.
                    foreach (DataRow dr in this.DataTable.Select())
                    {
                        ResultRow = this.DataSet.Tables["Pr_Employee_Salary_Eva"].Rows.Find(new object[] { dr["HR_Macv"] });
                        if (ResultRow == null)
                        {
                            // Delete removes a row that was only added and never accepted. Any
                            // other row is kept in Rows and marked Deleted.
                            dr.Delete();
                        }
                    }

                    string sta_default = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
                    // Rows still holds rows marked Deleted, and reading their values throws. That
                    // is why the RowState check below comes before any field access.
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        try
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                // A DBNull in Tungay or Toden makes Convert.ToDateTime throw. That
                                // exception is wrapped below with the employee's HR_Macv.
                                DateTime From_date = Convert.ToDateTime(dr["Tungay"]);
                                DateTime To_date = Convert.ToDateTime(dr["Toden"]);
                                string sta_rd = dr["Status"].ToString();
                                // Both counters are reset to zero first. A row that meets neither
                                // date condition below therefore ends with zero.
                                if (Convert.ToInt32(dr["Sa_Nghi_Viec_Chinh_Thuc"]) != 0)
                                {
                                    dr["Sa_Nghi_Viec_Chinh_Thuc"] = 0;
                                }
                                if (Convert.ToInt32(dr["Sa_Nghi_Viec"]) != 0)
                                {
                                    dr["Sa_Nghi_Viec"] = 0;
                                }
                                // Toden must be later than the period start and no later than the
                                // period end. Example: with a period of day 1 to day 30, a Toden
                                // of day 1 fails the strict test, so the counter stays 0.
                                if (To_date.CompareTo(From_Date) > 0)
                                {
                                    if (To_date.CompareTo(To_Date) <= 0)
                                    {
                                        decimal ngay_ccu = 0;
                                        // The loop counts non-Sunday days from the period start
                                        // up to the day before To_date. Example:
                                        // if Toden is day 10 of the month, nine days are checked
                                        // from From_Date, and Sundays are skipped.
                                        for (int i = 0; i < (To_date.Date - From_Date.Date).Days; i++)
                                        {
                                            if (From_Date.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                            {
                                                ngay_ccu += 1;
                                            }
                                        }
                                        // Because the counter was just reset, any non-zero count
                                        // is written here, and EndEdit then ends the row's edit.
                                        if (Convert.ToInt32(dr["Sa_Nghi_Viec_Chinh_Thuc"]) != ngay_ccu)
                                        {
                                            dr["Sa_Nghi_Viec_Chinh_Thuc"] = ngay_ccu;
                                            dr.EndEdit();
                                        }
                                    }
                                }
                                // Sa_Nghi_Viec is computed only for rows whose Status differs from
                                // the default status. Rows with the default status keep the zero
                                // set above.
                                if (sta_rd != sta_default)
                                {
                                    // The test on Tungay is strict. A Tungay equal to From_Date,
                                    // including its time, is not counted, so the counter stays 0.
                                    if (From_date.CompareTo(From_Date) > 0)
                                    {
                                        if (From_date.CompareTo(To_Date) <= 0)
                                        {
                                            decimal ngay_ccu = 0;
                                            // The loop checks the days from Tungay to the
                                            // day-of-month of To_Date, inclusive, and skips
                                            // Sundays. Example: Tungay on day 25 and To_Date on
                                            // day 30 gives six days checked, with any Sunday
                                            // excluded.
                                            for (int i = 0; i <= (To_Date.Date - From_date.Date).Days; i++)
                                            {
                                                if (From_date.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                                {
                                                    ngay_ccu += 1;
                                                }
                                            }
                                            // The count is stored only when it differs from the
                                            // value in the row, which is zero after the reset.
                                            if (Convert.ToInt32(dr["Sa_Nghi_Viec"]) != ngay_ccu)
                                            {
                                                dr["Sa_Nghi_Viec"] = ngay_ccu;
                                                dr.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exx)
                        {
                            // The exception for the first failing row ends the loop, so later rows
                            // keep the counter values they already had. The new message includes
                            // the row's HR_Macv and the text of the original exception.
                            throw new Exception("Dữ liệu liên quan đến quá trình tính chi tiết mã nhân viên:[" + dr["HR_Macv"].ToString() + ":]>[" + exx.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is handed to the application's exception manager instead of being
                // rethrown from this catch. DataTable keeps whatever changes were made before the
                // failure.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
    }
}
