/*
 * Builds the data behind two BI views. Each step looks up SQL text by key through AppData.GetText,
 * runs it on the main database and stores the result as a named table in the shared DataSet.
 * LoadDataAssetsMaintence loads the period's rows into TABLE2, then uses one year-wide query to
 * build a twelve-month summary in TBL_THANG and per-employee counts in TABLE3. It also loads a
 * debt settlement table. LoadDataKv3 loads sections into TABLE and period data into TABLE2 and
 * TABLE3, then runs one more query for each TABLE3 row and writes that query's row count and a
 * percentage back into the row. Both methods write DataSet tables named TABLE2 and TABLE3.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : ObjectBase
    {
        /// <summary>
        /// Each step takes its period from day_start and day_end, except the chart query, which
        /// spans the whole calendar year of day_start.
        /// </summary>
        public void LoadDataAssetsMaintence(DateTime day_start, DateTime day_end)
        {

            #region 1. Lay ra danh sach nhân viên nghỉ việc

            // This result is kept in a local table, not in the DataSet, and only its first row is
            // read below.
            String cmd_text = AppData.GetText("hrm_bi_listtnv_nghiviec");

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);

            DataTable tbl_nv_nghiviec = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TABLE");

            // The SQL text is a format template: {0} receives the approved status value and {1}
            // the string TABLE, and from_date and to_date are then bound as parameters.
            cmd_text = String.Format(AppData.GetText("hrm_bi_listtnv_nghiviec_2"), Job_Tran_Status.APPROVED, "TABLE");

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "from_date", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "to_date", DbType.DateTime, day_end);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TABLE2");

            //gán danh sách nhan viien nghỉ vào tbl
            DataTable tbl = this.DataSet.Tables["TABLE2"];
            // Columns.Add throws DuplicateNameException if TABLE2 already has a status column.
            DataColumn dxyz = tbl.Columns.Add("status");
            // The status is set only when both tables have rows, and then only on the first TABLE2
            // row from the first tinh_trang value; every other row keeps a DBNull status.
            if (tbl_nv_nghiviec.Rows.Count > 0 && tbl.Rows.Count > 0)
            {
                tbl.Rows[0]["status"] = Convert.ToInt32(tbl_nv_nghiviec.Rows[0]["tinh_trang"]);
            }
            // AcceptChanges makes the status edit part of the row's original values, so change
            // tracking on TABLE2 no longer reports it as pending.
            tbl.AcceptChanges();


            #endregion

            #region 2. Lấy dữ liệu hiện trạng của năm và tháng chung thành ngay
            // The range runs from the first to the last day of day_start's year, whatever months
            // the requested period covers.
            DateTime d_day_start = new DateTime(day_start.Year, 1, 1);
            DateTime d_day_end = new DateTime(day_start.Year, 12, 31);

            cmd_text = AppData.GetText("hrm_bi_danhgiatheonamtieuchi");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_from_date", DbType.DateTime, d_day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_to_date", DbType.DateTime, d_day_end);
            // Rows of tbl_chart are counted by date text for each month below and by employee_code
            // for each employee in the later section.
            DataTable tbl_chart = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TABLE_CHART");

            //load tbl_thang
            cmd_text = AppData.GetText("hrm_getlist_month");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TBL_THANG");

            // TBL_THANG must already have date, month, assest_count_0 and assest_count_1 columns,
            // because the loop writes them by name and an unknown column name throws.
            DataTable tbl_thang_ = this.DataSet.Tables["TBL_THANG"];
            int assest_id_total = 0;
            int assest_id_an_toan = 0;

            String day_y = String.Empty;

            // In the custom format, / is a literal and 0 stands for the digits, so the year
            // becomes a slash followed by its number; month 3 then gives a day_y of 3/ followed by
            // the year, with no leading zero on the month.
            String year = day_start.Year.ToString("/0");

            for (int i = 1; i <= 12; i++)
            {
                // The counts are reset for every month, so a month without matching rows records 0
                // rather than the previous month's count.
                assest_id_total = 0;
                assest_id_an_toan = 0;

                day_y = i.ToString() + year;

                // The filter compares the date column with day_y as a quoted literal, and the
                // number of matching rows becomes the month's total.
                DataRow[] dr_row = tbl_chart.Select(String.Format("date= '{0}'", day_y, "TABLE"));
                DataRow[] dr_row2 = tbl_chart.Select(String.Format("date= '{0}'", day_y, "assest_id_1"));

                if (dr_row.Length != 0)
                {
                    assest_id_total = dr_row.Length;
                }
                if (dr_row2.Length != 0)
                {
                    assest_id_an_toan = dr_row2.Length;
                }
                DataRow dr = tbl_thang_.NewRow();
                dr["date"] = day_y;
                // The d2 format pads the month to two digits, so 3 is stored as 03, while date
                // keeps the unpadded 3.
                dr["month"] = i.ToString("d2");
                dr["assest_count_0"] = assest_id_total;
                dr["assest_count_1"] = assest_id_an_toan;

                // The twelve new rows are appended after whatever rows the month query returned.
                tbl_thang_.Rows.Add(dr);
            }
            #endregion

            #region

            // tbl_sotieuchi supplies the employees to report on, and one TABLE3 row is appended
            // for each of them.
            cmd_text = AppData.GetText("hrm_bi_sotieuchi");

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);

            DataTable tbl_sotieuchi = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TABLE");

            cmd_text = AppData.GetText("hrm_bi_listnhanvien");

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TABLE3");

            DataTable tbl3 = this.DataSet.Tables["TABLE3"];

            int nv_da_danh_gia_datduoc20tieuchi = 0;

            foreach (DataRow dr in tbl_sotieuchi.Rows)
            {
                nv_da_danh_gia_datduoc20tieuchi = 0;

                // The number of tbl_chart rows carrying the employee's code becomes that
                // employee's count; an employee with no rows gets 0.
                DataRow[] ir = tbl_chart.Select(String.Format("employee_code='{0}'", dr["employee_code"].ToString(), "TABLE"));

                if (ir.Length != 0)
                {
                    nv_da_danh_gia_datduoc20tieuchi = ir.Length;
                }

                DataRow drx = tbl3.NewRow();
                // TABLE3 stores the employee code in its section_code column.
                drx["section_code"] = dr["employee_code"].ToString();
                drx["employee_name"] = dr["employee_name"].ToString();
                drx["count"] = nv_da_danh_gia_datduoc20tieuchi;

                tbl3.Rows.Add(drx);
            }

            #endregion


            #region tình hình quyết toán công nợ nhân viên

            // Unlike the chart query, the debt settlement query uses the requested period rather
            // than the calendar year.
            cmd_text = AppData.GetText("hrm_bi_tinh_hinh_qt_cong_no_nv");
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_from_date", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_to_date", DbType.DateTime, day_end);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TABLE_TINHHINH_QT_CONGNO_NV");

            #endregion
        }

        /// <summary>
        /// Kv3
        /// </summary>
        public void LoadDataKv3(DateTime day_start, DateTime day_end)
        {
            #region 1. Lay ra danh sach nhân viên


            // TABLE holds the sections; the company branch below reads its company_code and
            // section_code columns.
            String cmd_text = AppData.GetText("hrm_load_section");

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TABLE");

            #endregion

            #region 2.attendence_lost: Số lần chấm vân tay thiếu
            cmd_text = AppData.GetText("hrm_attendence_lost_timekeeping_kv3");

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_from_date", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_to_date", DbType.DateTime, day_end);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TABLE2");

            #endregion

            #region 3.Lỗi khatn
            cmd_text = AppData.GetText("hrm_bi_loi_khan");

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_from_date", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p_to_date", DbType.DateTime, day_end);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "TABLE3");
            // Rows of TABLE3 are updated in place below, so TABLE3 needs attendence_lost,
            // khand_period and khan_duration columns.
            DataTable tbl_loi_khan = this.DataSet.Tables["TABLE3"];

            #endregion

            #region 4.Tinh khand time
            string section_name = string.Empty;


            foreach (DataRow item in tbl_loi_khan.Rows)
            {
                // The template is fetched again on every row because cmd_text is overwritten with
                // the filled text, which has no placeholders left for the next row.
                cmd_text = AppData.GetText("hrm_bi_3_khandung_time_kv3");

                // The first non-empty code decides the branch, in the order section_code, then
                // employee_code, then company_code; in each branch {0} takes a prefix, {1} a comma
                // list and {2} an empty quoted literal.
                if (item["section_code"].ToString() != string.Empty && item["section_code"].ToString() != null && item["section_code"].ToString() != "")
                {
                    section_name = item["section_code"].ToString();

                    string xu_ly_mang_ok = section_name;

                    char[] seperators = new[] { ',' };

                    // Duplicates and empty entries are dropped from the list: A,B,A,,C splits into
                    // A, B, A, empty and C, and joins back as A,B,C.
                    section_name = String.Join(",", xu_ly_mang_ok.Split(seperators).Distinct().Where(m => !String.IsNullOrEmpty(m)));

                    cmd_text = String.Format(cmd_text, "$$", section_name, "''");
                }
                else if (item["employee_code"].ToString() != string.Empty && item["employee_code"].ToString() != null && item["employee_code"].ToString() != "")
                {
                    section_name = item["employee_code"].ToString();

                    string xu_ly_mang_ok = section_name;

                    char[] seperators = new[] { ',' };

                    section_name = String.Join(",", xu_ly_mang_ok.Split(seperators).Distinct().Where(m => !String.IsNullOrEmpty(m)));

                    cmd_text = String.Format(cmd_text, "employee_code::", section_name, "''");
                }
                else if (item["company_code"].ToString() != string.Empty && item["company_code"].ToString() != null && item["company_code"].ToString() != "")
                {
                    // CopyToDataTable throws InvalidOperationException when no TABLE row has the
                    // item's company_code.
                    DataTable tbl_temp = this.DataSet.Tables["TABLE"].AsEnumerable()
                        .Where(n => n["company_code"].ToString() == item["company_code"].ToString())
                        .CopyToDataTable();

                    section_name = string.Empty;

                    foreach (DataRow item2 in tbl_temp.Rows)
                    {
                        string dbl_temp = item2["section_code"].ToString();


                        section_name = section_name + dbl_temp;

                        // A comma follows every section except the last, found by row reference,
                        // so sections S1 and S2 give S1,S2.
                        if (item2 != tbl_temp.Rows[tbl_temp.Rows.Count - 1])
                        {
                            section_name = section_name + ",";
                        }

                    }

                    cmd_text = String.Format(cmd_text, "section_code::", section_name, "''");
                }


                // If none of the three codes is set, the template runs as fetched, without
                // formatting.
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd_text);


                DataTable temp = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TABLE_TEMP");

                // The number of rows returned for this item is written over its attendence_lost
                // value.
                item["attendence_lost"] = temp.Rows.Count;


                // khand_period is khan_duration divided by the returned row count, as a
                // percentage: 3 over 12 rows gives 25. With no rows it is 0, so the division never
                // runs with a zero divisor.
                double kdt_period = temp.Rows.Count > 0 ? Convert.ToDouble(item["khan_duration"]) / temp.Rows.Count * 100 : 0;

                item["khand_period"] = Math.Round(kdt_period, 2);
            }




            #endregion


        }
    }
}
