using System;
using System.Data;
using System.Linq;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Ledger
{
    // Được dẫn xuất từ lớp GARRERIAReport
    public partial class Rpt_FinancialReport : GARRERIAReport
    {
        /// <summary>
        /// Builds the query for one statement line from the SQL template passed in sqlCommand,
        /// keyed by the source-data code nguon_slieu. It works by plain text substitution. Each
        /// case splices a debit/credit side, FilterString and a date range in right after the word
        /// "where". When grouping applies, it puts the grouping columns in front of the select list
        /// and appends a group by. All codes under one set of case labels build exactly the same
        /// clauses, so anything that tells them apart has to come from the template text itself.
        /// ctrow must carry an APPLY_ALL_ROWS column. FilterString and grouplist are read from the
        /// instance as they stand at call time.
        /// </summary>
        protected virtual string ParseString(DataRow ctrow, string nguon_slieu, string sqlCommand)
        {
            // C# matches string cases ordinally and case-sensitively, so "kt0001" reaches the
            // default branch and throws. A null code also lands in default, since no case label is
            // null.
            switch (nguon_slieu)
            {
                // Lấy mã phiếu hạch toán từ bảng VST_xxxTRAN
                case "000000":
                    {
                        // string.Replace changes every occurrence and is case-sensitive. The
                        // template must therefore write "where" in lower case and hold it exactly
                        // once: a second "where", as in a subquery, gets the same conditions, and
                        // "WHERE" gets none. This case adds neither a date range nor a
                        // debit/credit side, only FilterString.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString);
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // The grouping columns go in front of the existing select list,
                            // followed by a comma. The template's select list must therefore not
                            // be empty, and "select" must also appear in lower case exactly once.
                            // grouplist must be non-null here, since a null passes the != "" test
                            // and then fails on Replace. The (Int16) unboxing needs APPLY_ALL_ROWS
                            // to be a smallint with a value; DBNull or another integer type throws
                            // InvalidCastException. Thanks to the && the cast is reached only when
                            // grouplist is not empty. Example: grouplist "ACCOUNT_ID,MONTH_ID"
                            // turns "select sum(AMOUNT) ..." into "select
                            // ACCOUNT_ID,MONTH(TRAN_DATE) as MONTH_ID,sum(AMOUNT) ...".
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            // SQL Server does not accept a select-list alias in group by, so the
                            // month is grouped by the expression MONTH(TRAN_DATE) rather than by
                            // the alias MONTH_ID. The group by is appended at the very end, so the
                            // template must end with its where conditions and carry no group by or
                            // order by of its own. For "ACCOUNT_ID,MONTH_ID" this appends " group
                            // by ACCOUNT_ID,MONTH(TRAN_DATE)". MONTH returns only 1 to 12, so rows
                            // from the same month of different years fall into one group when a
                            // range spans more than one year.
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Dư Nợ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Dư Nợ Đầu Năm) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0001":
                case "SL0001":
                    {
                        // The side is fixed to Debit_Credit='DEB' and placed before FilterString.
                        // The inserted text ends in " and ", so the template's own first condition
                        // after "where" completes it; a template with nothing after "where" would
                        // end in a dangling "and". Functions.ParseDate's result is put in with no
                        // quotes added here, so it has to be a complete SQL date literal.
                        // TRAN_DATE is compared for equality with the first day of the current
                        // year, so only rows dated exactly on that day count.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Dư Nợ Đầu Năm) của bảng Số Dư Đầu Năm Deb (det_account_beginyear_deb)
                // hoặc Ghi Nợ (Dư Nợ Đầu Năm) của bảng Số Dư Đầu Năm Deb (det_account_beginyear_deb) (SL5000)
                case "KT2001":
                case "SL2001":
                    {
                        // Same equality match as the KT0001 case, one year earlier. A year start
                        // of 1 January selects only rows dated 1 January of the previous year.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Dư Có Đầu Năm) của bảng Số Dư Đầu Năm Crd (det_account_beginyear_crd)
                // hoặc Ghi Có (Dư Có Đầu Năm) của bảng Số Dư Đầu Năm Deb (det_account_beginyear_crd) (SL5000)
                case "KT0002":
                case "SL0002":
                    {
                        // Credit side. TRAN_DATE is compared for equality with the current year's
                        // first day, as in the KT0001 case.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Dư Có Đầu Năm) của bảng Số Dư Đầu Năm Crd (det_account_beginyear_crd)
                // hoặc Ghi Có (Dư Có Đầu Năm) của bảng Số Dư Đầu Năm Crd (det_account_beginyear_crd) (SL5000)
                case "KT2002":
                case "SL2002":
                    {
                        // Credit side, same equality match as the KT2001 case, one year earlier.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số phát sinh Nợ Lũy Kế Từ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Nợ (Số phát sinh Nợ Lũy Kế Từ Đầu Năm)của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0301":
                case "SL0301":
                    {
                        // Half-open range from DayStartOfFirstYear up to, but not including,
                        // DayStartOfCurrentYear. Rows dated on the current year's first day fall
                        // outside it and are left to the current-year cases. If the two bounds are
                        // equal, the range is empty.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear)
                                                               + " and TRAN_DATE <" + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số phát sinh Có Lũy Kế Từ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Có (Số phát sinh Có Lũy Kế Từ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                case "KT0302":
                case "SL0302":
                    {
                        // Credit side, with the same half-open range as the KT0301 case.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear)
                                                               + " and TRAN_DATE < " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục.
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số phát sinh Nợ Lũy Kế Từ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Nợ (Số phát sinh Nợ Lũy Kế Từ Đầu Năm) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0003":
                case "SL0003":
                    {
                        // Year to date before the report period: year start included, DayStart
                        // excluded. For a period of 1 to 31 March this covers 1 January to the
                        // last day of February. Together with the KT0101 range (1 to 31 March) it
                        // gives exactly the KT0005 range (1 January to 31 March), with no day
                        // counted twice. When the period starts on the year's first day, the range
                        // is empty and nothing is selected.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE < "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số phát sinh Có Lũy Kế Từ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Có (Số phát sinh Có Lũy Kế Từ Đầu Năm) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0004":
                case "SL0004":
                    {
                        // Credit side, with the same half-open range as the KT0003 case.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE < "
                                                              + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE >= "
                                                              + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Nợ) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Nợ) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0005":
                case "SL0005":
                    {
                        // Closed range from the year start to DayEnd, both days included. It
                        // equals the KT0003 range plus the KT0101 range.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Ngày Có) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Ngày Có) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0006":
                case "SL0006":
                    {
                        // Credit side of the KT0005 range.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Cuối Năm Nợ) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Cuối Năm Nợ) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0007":
                case "SL0007":
                    {
                        // The whole current year, DayStartOfCurrentYear to DayEndOfCurrentYear
                        // inclusive, whatever the report period is.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndOfCurrentYear) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số phát sinh Nợ Năm Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Nợ (Số phát sinh Nợ Năm Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT2003":
                case "SL2003":
                    {
                        // The whole previous year; both year bounds are moved back with
                        // AddYears(-1).
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndOfCurrentYear.AddYears(-1)) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số phát sinh Có Năm Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Có (Số phát sinh Có Năm Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT2004":
                case "SL2004":
                    {
                        // Credit side of the KT2003 range.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndOfCurrentYear.AddYears(-1)) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Nợ Cùng Kỳ Năm Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Nợ Cùng Kỳ Năm Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT2005":
                case "SL2005":
                    {
                        // Same period one year earlier; both bounds are shifted by AddYears(-1).
                        // DateTime.AddYears maps 29 February to 28 February, so a period ending on
                        // a leap day compares against 28 February of the year before.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Ngày Có Cùng Kỳ Năm Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Ngày Có Cùng Kỳ Năm Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT2006":
                case "SL2006":
                    {
                        // Credit side of the KT2005 range; the same leap-day rule applies.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Cuối Năm Nợ Cùng Kỳ Năm Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) 
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Cuối Năm Nợ Cùng Kỳ Năm Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT2007":
                case "SL2007":
                    {
                        // Previous year from its first day to the day matching DayEnd. A period
                        // ending 31 March gives 1 January to 31 March one year earlier.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Cuối Năm Có Cùng Kỳ Năm Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Cuối Năm Có Cùng Kỳ Năm Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT2008":
                case "SL2008":
                    {
                        // Credit side of the KT2007 range.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Cuối Năm Có) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Cuối Năm Có) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0008":
                case "SL0008":
                    {
                        // Credit side of the KT0007 range, the whole current year.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndOfCurrentYear) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 1) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 1) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0009":
                case "SL0009":
                    {
                        // The fixed first quarter, DayStart1Quarter to DayEnd1Quarter inclusive,
                        // independent of the report period.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd1Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart1Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ Quý 1) của bảng Dữ Liệu Vector
                case "VT1201":
                case "VT2201":
                    {
                        // Unlike the KT/SL quarter cases, no Debit_Credit condition is added; only
                        // FilterString and the first-quarter range restrict the rows. Both codes
                        // build the same text.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd1Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart1Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 1) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 1) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0010":
                case "SL0010":
                    {
                        // Credit side, first quarter.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd1Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart1Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 2) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 2) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0011":
                case "SL0011":
                    {
                        // Debit side, the fixed second quarter, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd2Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart2Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 2) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 2) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0012":
                case "SL0012":
                    {
                        // Credit side, second quarter.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd2Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart2Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ Quý 2) của bảng Dữ Liệu Vector
                case "VT1202":
                case "VT2202":
                    {
                        // Same as the VT1201 case for the second quarter, again with no side
                        // condition.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd2Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart2Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 3) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 3) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0013":
                case "SL0013":
                    {
                        // Debit side, the fixed third quarter, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd3Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart3Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 3) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 3) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0014":
                case "SL0014":
                    {
                        // Credit side, third quarter.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd3Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart3Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ Quý 3) của bảng Dữ Liệu Vector
                case "VT1203":
                case "VT2203":
                    {
                        // Same as the VT1201 case for the third quarter, with no side condition.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd3Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart3Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 4) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Cộng Lũy Kế Đến Ngày Quý Nợ 4) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0015":
                case "SL0015":
                    {
                        // Debit side, the fixed fourth quarter, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd4Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart4Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 4) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Cộng Lũy Kế Đến Ngày Quý Có 4) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0016":
                case "SL0016":
                    {
                        // Credit side, fourth quarter.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd4Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart4Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ Quý 4) của bảng Dữ Liệu Vector
                case "VT1204":
                case "VT2204":
                    {
                        // Same as the VT1201 case for the fourth quarter, with no side condition.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd4Quarter) + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart4Quarter) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Phát Sinh Nợ) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0101":
                case "SL0101":
                    {
                        // The report period itself, DayStart to DayEnd, both included.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and TRAN_DATE >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Phát Sinh Có) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Phát Sinh Có) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0102":
                case "SL0102":
                    {
                        // Credit side of the report period.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and TRAN_DATE >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ Kỳ Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Phát Sinh Nợ Kỳ Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0103":
                case "SL0103":
                    {
                        // Previous period, from DayStartLastPeriod included up to DayStart
                        // excluded, so the first day of the current period is never counted here.
                        // DayStartLastPeriod 1 February with DayStart 1 March gives 1 February to
                        // the last day of February.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE < "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartLastPeriod) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Phát Sinh Có Kỳ Trước) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Phát Sinh Có Kỳ Trước) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0104":
                case "SL0104":
                    {
                        // Credit side, with the same half-open previous-period range as the KT0103
                        // case.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE < "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartLastPeriod) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ Lũy Kế Từ Đầu Quý) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Phát Sinh Nợ Lũy Kế Từ Đầu Quý) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0109":
                case "SL0109":
                    {
                        // Quarter to date, DayStartOfQuarter to DayEnd inclusive. For a period
                        // ending 15 May in a quarter starting 1 April, this covers 1 April to 15
                        // May.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfQuarter) + " and TRAN_DATE <="
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Phát Sinh Có Lũy Kế Từ Đầu Quý) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Phát Sinh Có Lũy Kế Từ Đầu Quý) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0110":
                case "SL0110":
                    {
                        // Credit side, quarter to date.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfQuarter) + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh Nợ Lũy Kế Từ Đầu Tháng) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Nợ (Số Phát Sinh Nợ Lũy Kế Từ Đầu Tháng) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0111":
                case "SL0111":
                    {
                        // Month to date, DayStartOfMonth to DayEnd inclusive; a period ending 15
                        // May gives 1 to 15 May.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='DEB' and " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfMonth) + " and TRAN_DATE <="
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Phát Sinh Có Lũy Kế Từ Đầu Tháng) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                // hoặc Ghi Có (Số Phát Sinh Có Lũy Kế Từ Đầu Tháng) của bảng Dữ Liệu Tổng Hợp Hạch Toán (Account)
                case "KT0112":
                case "SL0112":
                    {
                        // Credit side, month to date.
                        sqlCommand = sqlCommand.Replace("where", "where Debit_Credit='CRD' and " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfMonth) + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần ghi Nợ (Giá Trị Mua Tăng Trong Kỳ) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Tài Sản Cố Định (Total_Asset_Fluctuation)
                // hoặc phần ghi Nợ (Giá Trị Mua Tăng Trong Kỳ) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Công Cụ Dụng Cụ (Total_Tool_Fluctuation)
                case "KT3000":
                case "KT3100":
                    {
                        // Rows are matched on DAY_START alone, by equality with the period's first
                        // day. No TRAN_DATE range and no side condition are added.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_START =" + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần ghi Có (Giá Trị Giảm Trong Kỳ) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Tài Sản Cố Định (Total_Asset_Fluctuation)
                // hoặc phần ghi Có (Giá Trị Giảm Trong Kỳ) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Công Cụ Dụng Cụ (Total_Tool_Fluctuation)
                case "KT3009":
                case "KT3109":
                    {
                        // Matches rows whose DAY_START is the day after the period ends. A period
                        // ending 31 March selects DAY_START 1 April. A period ending 31 December
                        // selects 1 January of the next year, because AddDays crosses month and
                        // year boundaries.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_START ="
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd.AddDays(1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần ghi Nợ (Giá Trị Mua Tăng Lũy Kế) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Tài Sản Cố Định (Total_Asset_Fluctuation)
                // hoặc phần ghi Nợ (Giá Trị Mua Tăng Lũy Kế) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Công Cụ Dụng Cụ (Total_Tool_Fluctuation)
                case "KT3001":
                case "KT3101":
                    {
                        // Takes stored spans that start on or after the year start and whose
                        // DAY_END is before DayStart, that is, spans finished before the period
                        // opens. A span running across DayStart is left out.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_START >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and DAY_END <"
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần ghi Có (Giá Trị Giảm Lũy Kế) ) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Tài Sản Cố Định (Total_Asset_Fluctuation)
                // hoặc phần ghi Có (Giá Trị Giảm Lũy Kế) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Công Cụ Dụng Cụ (Total_Tool_Fluctuation)
                case "KT3002":
                case "KT3102":
                    {
                        // Takes only spans lying wholly inside the report period: DAY_START on or
                        // after DayStart and DAY_END on or before DayEnd.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_START >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and DAY_END <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần ghi Nợ (Giá Trị Mua Tăng Kỳ Trước) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Tài Sản Cố Định (Total_Asset_Fluctuation)
                // hoặc phần ghi Nợ (Giá Trị Mua Tăng Kỳ Trước) của bảng Dữ Liệu Số Tổng Hợp Tình Hình Biến Động Công Cụ Dụng Cụ (Total_Tool_Fluctuation)
                case "KT3003":
                case "KT3103":
                    {
                        // Spans lying wholly inside the previous period, DayStartLastPeriod to
                        // DayEndLastPeriod, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_START >="
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartLastPeriod) + " and DAY_END <="
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndLastPeriod) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                case "CPHT01":
                case "CPHT11":
                    {
                        // The report period on TRAN_DATE, both ends included, with no side
                        // condition.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and TRAN_DATE >="
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "'' as MONTH_ID") + ",");
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            if (grouplist.Split(',').Any(s => s.Trim() != "MONTH_ID"))
                                sqlCommand = sqlCommand + " group by " + string.Join(",", grouplist.Split(',').Where(s => s.Trim() != "MONTH_ID"));
                        }
                        // Lấy thêm điều kiện lọc ORGANIZATION_ID nếu multi Org
                        if (GARRERIAMain.IsMultiOrganization)
                        {
                            // This runs only when the program works with several organizations. It
                            // must run after the first Replace: it replaces the "where" that the
                            // first Replace left at the head of the clause. The final text then
                            // reads "where ORGANIZATION_ID='...' AND <FilterString> and TRAN_DATE
                            // ...". In this group of cases the month column is selected as an
                            // empty string and removed from the group by, so rows are not split by
                            // month.
                            string organization_id = GetSelectedValue("ORGANIZATION_ID");
                            // A selected value goes into the literal with each single quote
                            // doubled, so a'b becomes 'a''b'. A null value is not equal to
                            // string.Empty, so it takes this branch and becomes
                            // ORGANIZATION_ID=''. Only an empty selection falls back to
                            // GARRERIAMain.UserInfo.OrganizationID.
                            if (organization_id != string.Empty)
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + (organization_id ?? string.Empty).Replace("'", "''") + "' AND ");
                            else
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' AND ");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Dư Nợ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) (CPHT11)
                case "CPHT02":
                case "CPHT12":
                    {
                        // Year start up to the day before DayStart, both ends included, so
                        // DayStart 1 April gives 1 January to 31 March. When DayStart is the
                        // year's first day, the upper bound falls before the lower one and nothing
                        // is selected.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart.AddDays(-1)) + " and TRAN_DATE >="
                                                                + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "'' as MONTH_ID") + ",");
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            if (grouplist.Split(',').Any(s => s.Trim() != "MONTH_ID"))
                                sqlCommand = sqlCommand + " group by " + string.Join(",", grouplist.Split(',').Where(s => s.Trim() != "MONTH_ID"));
                        }
                        // Lấy thêm điều kiện lọc ORGANIZATION_ID nếu multi Org
                        if (GARRERIAMain.IsMultiOrganization)
                        {
                            // The same organization rule as in the CPHT01 case: quotes doubled,
                            // and an empty selection falls back to the user's organization.
                            string organization_id = GetSelectedValue("ORGANIZATION_ID");
                            if (organization_id != string.Empty)
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + (organization_id ?? string.Empty).Replace("'", "''") + "' AND ");
                            else
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' AND ");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Phát Sinh) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account) (CPHT12)
                case "CPHT03":
                case "CPHT13":
                    {
                        // Year start to DayEnd on TRAN_DATE, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and TRAN_DATE >= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "'' as MONTH_ID") + ",");
                            // If grouplist is exactly "MONTH_ID", removing it leaves nothing to
                            // group by. In that case no group by is appended, and the empty month
                            // column is only selected. Any other grouplist still gets its group by
                            // with MONTH_ID taken out.
                            if (grouplist.Split(',').Any(s => s.Trim() != "MONTH_ID"))
                                sqlCommand = sqlCommand + " group by " + string.Join(",", grouplist.Split(',').Where(s => s.Trim() != "MONTH_ID"));
                        }
                        // Lấy thêm điều kiện lọc ORGANIZATION_ID nếu multi Org
                        if (GARRERIAMain.IsMultiOrganization)
                        {
                            // The same organization rule as in the CPHT01 case.
                            string organization_id = GetSelectedValue("ORGANIZATION_ID");
                            if (organization_id != string.Empty)
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + (organization_id ?? string.Empty).Replace("'", "''") + "' AND ");
                            else
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' AND ");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Số Phát Sinh) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                case "KH1001":
                case "KH0001":
                    {
                        // DAY_START and DAY_END are matched by equality, not by range. Only a
                        // stored row whose bounds are exactly the report period is read. If no row
                        // was stored for that exact period, nothing is selected.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_END = "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and DAY_START ="
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "'' as MONTH_ID") + ",");
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            if (grouplist.Split(',').Any(s => s.Trim() != "MONTH_ID"))
                                sqlCommand = sqlCommand + " group by " + string.Join(",", grouplist.Split(',').Where(s => s.Trim() != "MONTH_ID"));
                        }
                        // Lấy thêm điều kiện lọc ORGANIZATION_ID nếu multi Org
                        if (GARRERIAMain.IsMultiOrganization)
                        {
                            // The same organization rule as in the CPHT01 case.
                            string organization_id = GetSelectedValue("ORGANIZATION_ID");
                            if (organization_id != string.Empty)
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + (organization_id ?? string.Empty).Replace("'", "''") + "' AND ");
                            else
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' AND ");
                        }
                        break;
                    }
                // Lấy phần Ghi Nợ (Dư Nợ Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                case "KH1002":
                case "KH0002":
                    {
                        // Exact match on the span from the year start to the day before DayStart.
                        // DayStart 1 April needs a stored row from 1 January to 31 March.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_END = "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart.AddDays(-1)) + " and DAY_START ="
                                                                + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "'' as MONTH_ID") + ",");
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            if (grouplist.Split(',').Any(s => s.Trim() != "MONTH_ID"))
                                sqlCommand = sqlCommand + " group by " + string.Join(",", grouplist.Split(',').Where(s => s.Trim() != "MONTH_ID"));
                        }
                        // Lấy thêm điều kiện lọc ORGANIZATION_ID nếu multi Org
                        if (GARRERIAMain.IsMultiOrganization)
                        {
                            // The same organization rule as in the CPHT01 case.
                            string organization_id = GetSelectedValue("ORGANIZATION_ID");
                            if (organization_id != string.Empty)
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + (organization_id ?? string.Empty).Replace("'", "''") + "' AND ");
                            else
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' AND ");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Số Phát Sinh) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                case "KH1003":
                case "KH0003":
                    {
                        // Exact match on the span from the year start to DayEnd.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_END = "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and DAY_START = "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "'' as MONTH_ID") + ",");
                            // Same guard as in the CPHT03 case: a grouplist of just "MONTH_ID"
                            // gets no group by at all.
                            if (grouplist.Split(',').Any(s => s.Trim() != "MONTH_ID"))
                                // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                                // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                                sqlCommand = sqlCommand + " group by " + string.Join(",", grouplist.Split(',').Where(s => s.Trim() != "MONTH_ID"));
                        }
                        // Lấy thêm điều kiện lọc ORGANIZATION_ID nếu multi Org
                        if (GARRERIAMain.IsMultiOrganization)
                        {
                            // The same organization rule as in the CPHT01 case.
                            string organization_id = GetSelectedValue("ORGANIZATION_ID");
                            if (organization_id != string.Empty)
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + (organization_id ?? string.Empty).Replace("'", "''") + "' AND ");
                            else
                                sqlCommand = sqlCommand.Replace("where", "where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' AND ");
                        }
                        break;
                    }
                // Lấy phần Ghi Có (Dư Có Đầu Năm) của bảng Dữ Liệu Chi Tiết Hạch Toán (Account)
                case "KH1004":
                case "KH0004":
                    {
                        // Exact match on the whole current year span. No ORGANIZATION_ID condition
                        // is added in this case.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_END = "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEndOfCurrentYear) + " and DAY_START = "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                            // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "'' as MONTH_ID") + ",");
                            // Same guard as in the CPHT03 case.
                            if (grouplist.Split(',').Any(s => s.Trim() != "MONTH_ID"))
                                // Do query đã được sửa thành: Select distinct ORGANIZATION_ID, MONTH_ID, ACCOUNT_ID, ACCOUNT_GROUP_ID, ACCOUNT_TYPE_ID, CURRENCY_ID... from Det_Account 
                                // nên chức năng này hoạt động không đúng, trường này (tháng) ở đây không cần thiết 
                                sqlCommand = sqlCommand + " group by " + string.Join(",", grouplist.Split(',').Where(s => s.Trim() != "MONTH_ID"));
                        }
                        break;
                    }
                case "VAT001":
                case "VAT003":
                    {
                        // TRAN_ID is fixed to TranIDType.Vat_Purchase, written inside quotes. The
                        // range runs on TRAN_DATE_ORIG from DayStart to DayEnd inclusive, and no
                        // side condition is added.
                        sqlCommand = sqlCommand.Replace("where", "where TRAN_ID='" + TranIDType.Vat_Purchase + "' and " + FilterString + " and TRAN_DATE_ORIG >= " + Functions.ParseDate(this.ReportPeriod.DayStart) 
                                                        + " and TRAN_DATE_ORIG <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VAT002":
                case "VAT004":
                    {
                        // As the VAT001 case, with TRAN_ID fixed to TranIDType.Vat_Sale.
                        sqlCommand = sqlCommand.Replace("where", "where TRAN_ID='" + TranIDType.Vat_Sale + "' and " + FilterString + " and TRAN_DATE_ORIG >= " + Functions.ParseDate(this.ReportPeriod.DayStart) 
                                                       + " and TRAN_DATE_ORIG <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VAT005":
                case "VAT006":
                    {
                        // As the VAT001 case, with TRAN_ID fixed to TranIDType.Vat_AdjUp.
                        sqlCommand = sqlCommand.Replace("where", "where TRAN_ID='" + TranIDType.Vat_AdjUp + "' and " + FilterString + " and TRAN_DATE_ORIG >= " + Functions.ParseDate(this.ReportPeriod.DayStart) 
                                                        + " and TRAN_DATE_ORIG <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VAT007":
                case "VAT008":
                    {
                        // As the VAT001 case, with TRAN_ID fixed to TranIDType.Vat_AdjDn.
                        sqlCommand = sqlCommand.Replace("where", "where TRAN_ID='" + TranIDType.Vat_AdjDn + "' and " + FilterString + " and TRAN_DATE_ORIG >= " + Functions.ParseDate(this.ReportPeriod.DayStart) 
                                                      + " and TRAN_DATE_ORIG <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }

                case "VT1000":
                case "VT1010":
                case "VT1005":
                case "VT1015":
                case "VT1025":
                case "VT1035":
                case "VT2000":
                case "VT2010":
                case "VT2005":
                case "VT2015":
                case "VT2025":
                case "VT2035":
                    {
                        // Twelve codes share this text: the report period on TRAN_DATE, both ends
                        // included, with no side condition. Whatever separates these codes has to
                        // be in each template.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VT1100":
                case "VT1110":
                case "VT1105":
                case "VT1115":
                case "VT1125":
                case "VT1135":
                case "VT2100":
                case "VT2110":
                case "VT2105":
                case "VT2115":
                case "VT2125":
                case "VT2135":
                    {
                        // The report period one year earlier, both ends included; 29 February maps
                        // to 28 February.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VT1001":
                case "VT1011":
                case "VT1006":
                case "VT1016":
                case "VT1026":
                case "VT1036":
                case "VT2001":
                case "VT2011":
                case "VT2006":
                case "VT2016":
                case "VT2026":
                case "VT2036":
                    {
                        // Year to date before the period: year start included, DayStart excluded.
                        // It is empty when the period opens the year.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and TRAN_DATE < "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VT1101":
                case "VT1111":
                case "VT1106":
                case "VT1116":
                case "VT1126":
                case "VT1136":
                case "VT2101":
                case "VT2111":
                case "VT2106":
                case "VT2116":
                case "VT2126":
                case "VT2136":
                    {
                        // The VT1001 range moved back one year, still excluding the day matching
                        // DayStart.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and TRAN_DATE < "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VT1002":
                case "VT1012":
                case "VT1007":
                case "VT1017":
                case "VT1027":
                case "VT1037":
                case "VT2002":
                case "VT2012":
                case "VT2007":
                case "VT2017":
                case "VT2027":
                case "VT2037":
                    {
                        // Year start to DayEnd, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VT1102":
                case "VT1112":
                case "VT1107":
                case "VT1117":
                case "VT1127":
                case "VT1137":
                case "VT2102":
                case "VT2112":
                case "VT2107":
                case "VT2117":
                case "VT2127":
                case "VT2137":
                    {
                        // The VT1002 range moved back one year.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VT1003":
                case "VT1013":
                case "VT1008":
                case "VT1018":
                case "VT1028":
                case "VT1038":
                case "VT2003":
                case "VT2013":
                case "VT2008":
                case "VT2018":
                case "VT2028":
                case "VT2038":
                    {
                        // Previous period, DayStartLastPeriod to DayEndLastPeriod, both ends
                        // included.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStartLastPeriod) + " and TRAN_DATE <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEndLastPeriod) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "VT1103":
                case "VT1113":
                case "VT1108":
                case "VT1118":
                case "VT1128":
                case "VT1138":
                case "VT2103":
                case "VT2113":
                case "VT2108":
                case "VT2118":
                case "VT2128":
                case "VT2138":
                    {
                        // The VT1003 range moved back one year.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartLastPeriod.AddYears(-1)) + " and TRAN_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndLastPeriod.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "P00000":
                    {
                        // The test here runs the other way from the range cases. A row qualifies
                        // when its own span covers the whole report period: DAY_START on or before
                        // DayStart and DAY_END on or after DayEnd. For a period of 1 to 31 March,
                        // a row from 1 January to 31 December qualifies; one from 15 March to 15
                        // April does not.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DAY_START <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart) + " and DAY_END >= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // The month comes from TRAN_DATE, so the template's table must have
                            // that column even though the filter here is on DAY_START and DAY_END.
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                case "TP1000":
                    {
                        // These codes filter on DEPART_DATE instead of TRAN_DATE. The report
                        // period is used with both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart) + " and DEPART_DATE <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // The month is taken from DEPART_DATE so that grouping follows the
                            // same column the dates are filtered on. It is grouped by the
                            // expression, for the same reason as with TRAN_DATE.
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TP1100":
                    {
                        // The report period one year earlier on DEPART_DATE; the leap-day rule of
                        // AddYears applies.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) + " and DEPART_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TP1001":
                    {
                        // Year to date before the period on DEPART_DATE, with DayStart excluded.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and DEPART_DATE < "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TP1101":
                    {
                        // The TP1001 range moved back one year.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and DEPART_DATE < "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStart.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TP1002":
                    {
                        // Year start to DayEnd on DEPART_DATE, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and DEPART_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TP1102":
                    {
                        // The TP1002 range moved back one year.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear.AddYears(-1)) + " and DEPART_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEnd.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TP1003":
                    {
                        // Previous period on DEPART_DATE, both ends included.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartLastPeriod) + " and DEPART_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndLastPeriod) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TP1103":
                    {
                        // The TP1003 range moved back one year.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and DEPART_DATE >= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayStartLastPeriod.AddYears(-1)) + " and DEPART_DATE <= "
                                                               + Functions.ParseDate(this.ReportPeriod.DayEndLastPeriod.AddYears(-1)) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DEPART_DATE)");
                        }
                        break;
                    }
                case "TL0001":
                    {
                        // No date range at all: only FilterString limits the rows, so the chosen
                        // report period has no effect on this code.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and ");
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            // The month is taken from DAY_START and grouped by the expression, not
                            // by the alias.
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(DAY_START) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(DAY_START)");
                        }
                        break;
                    }
                case "SLPB01":
                    {
                        // The report period on TRAN_DATE, both ends included, with no side
                        // condition.
                        sqlCommand = sqlCommand.Replace("where", "where " + FilterString + " and TRAN_DATE >= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayStart) + " and TRAN_DATE <= "
                                                                + Functions.ParseDate(this.ReportPeriod.DayEnd) + " and ");
                        // Trường tổng hợp của Tab Những điều kiện báo cáo bỏ qua khi chọn Tất cả khoản mục
                        // Lấy thêm Tháng
                        if (grouplist != "" && (Int16)ctrow["APPLY_ALL_ROWS"] == 0)
                        {
                            sqlCommand = sqlCommand.Replace("select", "select " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE) as MONTH_ID") + ",");
                            sqlCommand = sqlCommand + " group by " + grouplist.Replace("MONTH_ID", "MONTH(TRAN_DATE)");
                        }
                        break;
                    }
                default:
                    {
                        // Any code without a case ends here, and building the line's query fails
                        // with this exception. A new source-data code needs its own case. Since
                        // the method is virtual, a subclass can handle extra codes itself and pass
                        // the rest on to this one.
                        throw new GARRERIAException("MSG_INVALID_NGSOLIEU");
                    }
            }
            // Every branch either breaks to here with the finished text or has thrown.
            return sqlCommand;
        }
    }
}
