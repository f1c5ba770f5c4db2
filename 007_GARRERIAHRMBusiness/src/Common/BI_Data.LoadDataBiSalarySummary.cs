/*
 * Builds the salary-summary BI data for a date range by filling four tables of the shared DataSet:
 * "Report" with raw rows from HRM_REPORT_BC2_NEW, "Tyle" with nine summary figures, "Report_CC"
 * with per-organisation gender counts, and "Month" with one row for each calendar month. Every
 * summary figure is summed from the "Report" table through SumColumnDecimal or SumColumn with a
 * DataTable filter expression, so that table has to be loaded before any of the totals are
 * computed. Each table is cleared before it is reloaded, so calling the method again replaces the
 * earlier results instead of adding to them.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using DevExpress.XtraCharts;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : ObjectBase
    {
        /// <summary>
        /// PrOrg narrows the totals to organisations only when FilterStr is non-empty. Apart from
        /// that check, FilterStr itself never becomes a filter: the empty branches pass it along,
        /// but it is always "" there.
        /// </summary>
        public void LoadDataBiSalarySummary(DateTime day_start, DateTime day_end, string PrOrg, string TimeKeepingType, string FilterStr)
        {
            // An empty TimeKeepingType falls back to the system variable. If reading that variable
            // throws for any reason, "BS" is used instead.
            if (TimeKeepingType.Length == 0)
            {
                try { TimeKeepingType = this.GARRERIAMain.SystemVars["TimeKeepingType"].ToString(); }
                catch { TimeKeepingType = "BS"; }
            }
            // The end date is first moved to day 1 of its month, so the period end is derived from
            // the month alone. For example, 17 March and 31 March both give the same day_end.
            day_end = Functions.PeriodEnd(this.GARRERIAMain, new DateTime(day_end.Year, day_end.Month, 1), 0);
            // Both dates are normalised before they go into the parameters below. The month loop
            // later takes its year from this adjusted day_end.
            day_start = Functions.PeriodStart(this.GARRERIAMain, day_start, 0);
            String sSQL = string.Empty;
            DbCommand dbCmd = null;
            #region Salary Total
            // Parameter placeholders come from BuildParameterName, so the SQL text stays the same
            // whatever the provider's prefix is. The values are bound by name just below.
            sSQL = String.Concat("EXEC HRM_REPORT_BC2_NEW ",
                                    "@HRM_NS_TYPE=", this.GARRERIAMain.BuildParameterName("HRM_NS_TYPE"), ",",
                                    "@FROM_DATE=", this.GARRERIAMain.BuildParameterName("FROM_DATE"), ",",
                                    "@TO_DATE=", this.GARRERIAMain.BuildParameterName("TO_DATE"));
            dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "HRM_NS_TYPE", DbType.String, TimeKeepingType);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "FROM_DATE", DbType.String, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "TO_DATE", DbType.String, day_end);
            // LoadDataSet fills into the existing table, so leftover rows from an earlier call
            // would otherwise be mixed into the new sums.
            if (DataSet.Tables["Report"] != null)
                DataSet.Tables["Report"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "Report");
            DataTable dt = DataSet.Tables["Report"];
            #endregion

            #region SUM SO NGUOI
            // All figures start at zero. If the divisor checks below fail, the averages and ratios
            // are stored as 0 instead of being left unset.
            decimal soNguoiQLSum = 0, soNguoiCNVSum = 0, soNguoiSum = 0, ngay_lv = 0, luongTBQL = 0, luongTBCNV = 0, luongTB = 0, tyleQL = 0, tyleCNV = 0, soNgayLVCNVSum = 0;
            // An empty FilterStr sums the whole "Report" table. Any other value sends the code
            // down the PrOrg-based paths.
            if (string.Equals(FilterStr, ""))
            {
                soNguoiQLSum = SumColumnDecimal(dt, "Col1", FilterStr);
                soNguoiCNVSum = SumColumnDecimal(dt, "Col2", FilterStr);
                soNgayLVCNVSum = SumColumnDecimal(dt, "Col18", FilterStr);
                // The total is the Col1 sum plus the Col18 sum; the Col2 sum is not part of it.
                // For example, Col1=10 and Col18=25 give soNguoiSum=35, whatever Col2 is.
                soNguoiSum = soNguoiQLSum + soNgayLVCNVSum;
                ngay_lv = Convert.ToDecimal(SumColumn(dt, "Col19", FilterStr));
            }
            else
            {
                if (!string.IsNullOrEmpty(PrOrg))
                {
                    if (!string.IsNullOrEmpty(PrOrg))
                    {
                        // A comma means PrOrg holds a list of IDs, which is placed as written
                        // inside an IN (...) filter. A value without a comma goes through
                        // Functions.PopulateString into a LIKE filter.
                        if (PrOrg.IndexOf(",") != -1)
                        {
                            soNguoiQLSum = SumColumnDecimal(dt, "Col1", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ")"));
                            soNguoiCNVSum = SumColumnDecimal(dt, "Col2", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ")"));
                            soNgayLVCNVSum = SumColumnDecimal(dt, "Col18", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ")"));
                            soNguoiSum = soNguoiQLSum + soNgayLVCNVSum;
                            ngay_lv = Convert.ToDecimal(SumColumn(dt, "Col19", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ")")));
                        }
                        else
                        {
                            soNguoiQLSum = SumColumnDecimal(dt, "Col1", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg)));
                            soNguoiCNVSum = SumColumnDecimal(dt, "Col2", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg)));
                            soNgayLVCNVSum = SumColumnDecimal(dt, "Col18", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg)));
                            soNguoiSum = soNguoiQLSum + soNgayLVCNVSum;
                            ngay_lv = Convert.ToDecimal(SumColumn(dt, "Col19", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg))));
                        }
                    }
                }
                else
                {
                    // A non-empty FilterStr with no PrOrg still sums every row, the same as the
                    // first branch.
                    soNguoiQLSum = SumColumnDecimal(dt, "Col1", String.Empty);
                    soNguoiCNVSum = SumColumnDecimal(dt, "Col2", String.Empty);
                    soNgayLVCNVSum = SumColumnDecimal(dt, "Col18", String.Empty);
                    soNguoiSum = soNguoiQLSum + soNgayLVCNVSum;
                    ngay_lv = Convert.ToDecimal(SumColumn(dt, "Col19", String.Empty));
                }
            }

            // Col19 is the divisor for all three averages, and a zero sum skips them. For example,
            // Col1=200 and Col19=8 give luongTBQL=25.0000, rounded to four decimals.
            if (ngay_lv != 0)
            {
                luongTBQL = Functions.Round(soNguoiQLSum / ngay_lv, 4);
                luongTBCNV = Functions.Round(soNguoiCNVSum / ngay_lv, 4);
                luongTB = Functions.Round(soNguoiSum / ngay_lv, 4);
                // The ratios divide by the combined total instead. The QL ratio uses the Col1 sum
                // and the CNV ratio uses the Col18 sum, so the two add up to about 1. For example,
                // 10 and 25 out of 35 give 0.2857 and 0.7143.
                if (soNguoiSum != 0)
                {
                    tyleQL = Functions.Round(soNguoiQLSum / soNguoiSum, 4);
                    tyleCNV = Functions.Round(soNgayLVCNVSum / soNguoiSum, 4);
                }
                else
                {
                    tyleQL = 0;
                    tyleCNV = 0;
                }
            }

            #endregion
            #region BAO CAO TI LE
            // The procedure supplies the "Tyle" table's structure. The nine rows added below are
            // appended after whatever rows it returns.
            sSQL = " EXEC HRM_REPORT_BC2_NEW_TYLE ";
            dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            if (DataSet.Tables["Tyle"] != null)
                DataSet.Tables["Tyle"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "Tyle");
            DataTable dt2 = DataSet.Tables["Tyle"];
            DataRow drTyle;
            drTyle = dt2.NewRow();
            // The rows go in a fixed order, each pairing a title property in STT with its value in
            // Col. Consumers reading by position depend on this order.
            drTyle["STT"] = TitleQL;
            drTyle["Col"] = soNguoiQLSum;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleCNV;
            drTyle["Col"] = soNguoiCNVSum;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleNgayLVCNV;
            drTyle["Col"] = soNgayLVCNVSum;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleTotal;
            drTyle["Col"] = soNguoiSum;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleLuongTBQL;
            drTyle["Col"] = luongTBQL;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleLuongTBCNV;
            drTyle["Col"] = luongTBCNV;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleLuongTB;
            drTyle["Col"] = luongTB;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleTyleQL;
            drTyle["Col"] = tyleQL;
            dt2.Rows.Add(drTyle);
            drTyle = dt2.NewRow();
            drTyle["STT"] = TitleTyleCNV;
            drTyle["Col"] = tyleCNV;
            dt2.Rows.Add(drTyle);
            #endregion

            #region Ty le nam nu
            // Employees who are active, not on probation, and have gender '1' or '2' are copied
            // into a temp table and counted per HOME_ORG_ID for each gender. The two LEFT JOINs
            // joined by UNION keep organisations that have only one gender, with 0 for the missing
            // count.
            sSQL = "SELECT HOME_ORG_ID, GENDER INTO #TREE "
                            + "FROM GV_HRM_EMPLOYEE WHERE PROBATION_YN = 'N' AND ACTIVE_YN = 'Y' AND PROBATION_YN = 'N' AND ACTIVE_YN = 'Y' AND GENDER in ('1', '2');"
                            + "WITH A2 AS (SELECT HOME_ORG_ID, COUNT(*) AS '1 nam' FROM #TREE WHERE GENDER = '1' GROUP BY HOME_ORG_ID), "
                            + "A3 AS (SELECT HOME_ORG_ID, COUNT(*) AS '1 nữ' FROM #TREE WHERE GENDER = '2' GROUP BY HOME_ORG_ID) "
                            + "SELECT A3.HOME_ORG_ID, ISNULL(A2.[1 nam], 0) AS '1 nam', ISNULL(A3.[1 nữ], 0) AS '1 nữ' FROM A3 LEFT JOIN A2 ON A3.HOME_ORG_ID = A2.HOME_ORG_ID	"
                            + "UNION SELECT A2.HOME_ORG_ID, ISNULL(A2.[1 nam], 0) AS '1 nam', ISNULL(A3.[1 nữ], 0) AS '1 nữ' FROM A2 LEFT JOIN A3 ON A2.HOME_ORG_ID = A3.HOME_ORG_ID	";
            // An organisation with both genders comes out identical from both halves of the UNION,
            // which collapses it to a single row. That is why HOME_ORG_ID can serve as the primary
            // key on the next lines.
            if (DataSet.Tables["Report_CC"] != null)
                DataSet.Tables["Report_CC"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), DataSet, "Report_CC");
            DataTable dtCC = DataSet.Tables["Report_CC"];
            // Adding the key allows lookups by organisation ID. Setting it throws if the loaded
            // table holds the same HOME_ORG_ID twice.
            dtCC.PrimaryKey = new DataColumn[] { dtCC.Columns["HOME_ORG_ID"] };
            #endregion

            #region Ty Le bang bao cao
            // Like "Tyle", this procedure provides the "Month" table. The twelve computed rows are
            // appended to it.
            sSQL = " EXEC HRM_REPORT_BC2_NEW_MONTH ";
            if (DataSet.Tables["Month"] != null)
                DataSet.Tables["Month"].Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), DataSet, "Month");
            DataTable dtMonth = DataSet.Tables["Month"];
            string sFilter = string.Empty;
            // The year is formatted with four digits and combined with the month number to match
            // the "Month" column of the report rows.
            int curr_year = day_end.Year;
            string sYear = curr_year.ToString("0000");
            decimal month_ql, month_cnv, month_tong, month_ngay_lv_cnv, so_nguoi_ttn, ngay_lv_thang;
            decimal tyle_ql, tyle_cnv, tyle_tong, tyle_ngay_lv_cnv, tyle_ttn, so_nguoi_cth, ttl_so_nguoi;
            DataRow drMonth;

            // Exactly twelve rows are added, January to December of day_end's year. All counters
            // are reset at the start of each pass, so a month with no rows records zeros instead
            // of the previous month's values.
            for (int i = 1; i <= 12; i++)
            {
                month_ql = 0;
                month_cnv = 0;
                month_tong = 0;
                month_ngay_lv_cnv = 0;
                so_nguoi_ttn = 0;
                ngay_lv_thang = 0;
                tyle_ql = 0;
                tyle_cnv = 0;
                tyle_tong = 0;
                tyle_ngay_lv_cnv = 0;
                tyle_ttn = 0;
                so_nguoi_cth = 0;
                ttl_so_nguoi = 0;

                // The month number is not padded. For example, March 2024 gives "32024" and
                // December gives "122024", and this string is compared by equality with the Month
                // column.
                sFilter = String.Concat(i.ToString(), sYear);
                // The month loop picks its branch with the same FilterStr and PrOrg tests as the
                // whole-period totals above. It adds Col12 and Col21, and every filter is tied to
                // this month.
                if (string.Equals(FilterStr, ""))
                {
                    month_ql = SumColumnDecimal(dt, "Col1", String.Concat("Month = '", sFilter, "'", FilterStr));
                    month_cnv = SumColumnDecimal(dt, "Col2", String.Concat("Month = '", sFilter, "'", FilterStr));
                    month_ngay_lv_cnv = SumColumnDecimal(dt, "Col18", String.Concat("Month = '", sFilter, "'", FilterStr));
                    so_nguoi_ttn = SumColumnDecimal(dt, "Col12", String.Concat("Month = '", sFilter, "'", FilterStr));
                    so_nguoi_cth = SumColumnDecimal(dt, "Col21", String.Concat("Month = '", sFilter, "'", FilterStr));
                    month_tong = month_ql + month_ngay_lv_cnv;
                    ngay_lv_thang = Convert.ToDecimal(SumColumn(dt, "Col19", String.Concat("Month = '", sFilter, "'", FilterStr)));
                }
                else
                {
                    // When PrOrg is set, the organisation condition is joined with AND to the
                    // month condition, so each sum covers one organisation set within one month.
                    if (!string.IsNullOrEmpty(PrOrg))
                    {
                        if (PrOrg.IndexOf(",") != -1)
                        {
                            month_ql = SumColumnDecimal(dt, "Col1", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ") AND Month = '", sFilter, "'"));
                            month_cnv = SumColumnDecimal(dt, "Col2", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ") AND Month = '", sFilter, "'"));
                            month_ngay_lv_cnv = SumColumnDecimal(dt, "Col18", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ") AND Month = '", sFilter, "'"));
                            so_nguoi_ttn = SumColumnDecimal(dt, "Col12", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ") AND Month = '", sFilter, "'"));
                            month_tong = month_ql + month_ngay_lv_cnv;
                            ngay_lv_thang = Convert.ToDecimal(SumColumn(dt, "Col19", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ") AND Month = '", sFilter, "'")));
                            so_nguoi_cth = SumColumnDecimal(dt, "Col21", String.Concat("Col1_PR_ORG_ID IN (", PrOrg, ") AND Month = '", sFilter, "'"));
                        }
                        else
                        {
                            month_ql = SumColumnDecimal(dt, "Col1", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg), "' AND Month = '", sFilter, "'"));
                            month_cnv = SumColumnDecimal(dt, "Col2", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg), "' AND Month = '", sFilter, "'"));
                            month_ngay_lv_cnv = SumColumnDecimal(dt, "Col18", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg), "' AND Month = '", sFilter, "'"));
                            so_nguoi_ttn = SumColumnDecimal(dt, "Col12", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg), "' AND Month = '", sFilter, "'"));
                            month_tong = month_ql + month_ngay_lv_cnv;
                            ngay_lv_thang = Convert.ToDecimal(SumColumn(dt, "Col19", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg), "' AND Month = '", sFilter, "'")));
                            so_nguoi_cth = SumColumnDecimal(dt, "Col21", String.Concat("Col1_PR_ORG_ID LIKE '", Functions.PopulateString(PrOrg), "' AND Month = '", sFilter, "'"));
                        }
                    }
                    else
                    {
                        month_ql = SumColumnDecimal(dt, "Col1", String.Concat("Month = '", sFilter, "'"));
                        month_cnv = SumColumnDecimal(dt, "Col2", String.Concat("Month = '", sFilter, "'"));
                        month_ngay_lv_cnv = SumColumnDecimal(dt, "Col18", String.Concat("Month = '", sFilter, "'"));
                        so_nguoi_ttn = SumColumnDecimal(dt, "Col12", String.Concat("Month = '", sFilter, "'"));
                        month_tong = month_ql + month_ngay_lv_cnv;
                        ngay_lv_thang = Convert.ToDecimal(SumColumn(dt, "Col19", String.Concat("Month = '", sFilter, "'")));
                        so_nguoi_cth = SumColumnDecimal(dt, "Col21", String.Concat("Month = '", sFilter, "'"));
                    }
                }

                // Each monthly ratio divides by that month's own Col19 sum. A month whose Col19
                // sums to zero keeps all six ratios at 0.
                if (ngay_lv_thang != 0)
                {
                    tyle_ql = Functions.Round(month_ql / ngay_lv_thang, 4);
                    tyle_cnv = Functions.Round(month_cnv / ngay_lv_thang, 4);
                    tyle_tong = Functions.Round(month_tong / ngay_lv_thang, 4);
                    tyle_ngay_lv_cnv = Functions.Round(month_ngay_lv_cnv / ngay_lv_thang, 4);
                    tyle_ttn = Functions.Round(so_nguoi_ttn / ngay_lv_thang, 4);
                    ttl_so_nguoi = Functions.Round(so_nguoi_cth / ngay_lv_thang, 4);
                }

                // The raw monthly sums and their ratios are stored side by side. ColTotal is Col1
                // plus Col18, matching the whole-period total.
                drMonth = dtMonth.NewRow();
                drMonth["Month"] = sFilter;
                // The display name is the month title plus a two-digit month. For example, i=3
                // gives TitleMonth followed by "/03".
                drMonth["MonthName"] = String.Concat(TitleMonth, "/", i.ToString("00"));
                drMonth["Col1"] = month_ql;
                drMonth["Col2"] = month_cnv;
                drMonth["ColTotal"] = month_tong;
                drMonth["Col18"] = month_ngay_lv_cnv;
                drMonth["Col12"] = so_nguoi_ttn;
                drMonth["Col21"] = so_nguoi_cth;
                drMonth["Col19"] = ngay_lv_thang;
                drMonth["Tyle1"] = tyle_ql;
                drMonth["Tyle2"] = tyle_cnv;
                drMonth["TyleTotal"] = tyle_tong;
                drMonth["Tyle18"] = tyle_ngay_lv_cnv;
                drMonth["Tyle12"] = tyle_ttn;
                drMonth["Tyle21"] = ttl_so_nguoi;
                // Every generated month row gets the same constant flags, 0 and 1.
                drMonth["Flag1"] = 0;
                drMonth["Flag2"] = 1;
                dtMonth.Rows.Add(drMonth);
            }
            #endregion
        }
    }
}
