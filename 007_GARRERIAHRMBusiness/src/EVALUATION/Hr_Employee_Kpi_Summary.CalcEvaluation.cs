/*
 * Builds a KPI evaluation result table for an employee over a date range. It loads daily and
 * monthly KPI results into one DataSet, then uses the organisations with a monthly score to filter
 * the position and cross-position data that two helper methods add. From that data it appends a
 * row holding the registered-staff count and ID list. It then looks up evaluation data for the
 * collected organisations and appends a second row with a day offset and, where that offset is
 * above -31, a formatted HTML notice. The returned table is DAY_RESULTS with these two rows
 * appended.
 */
namespace GARRERIA.HRMBusiness.EVALUATION
{
	using System;
	using System.Linq;
	using System.Data;
	using System.Data.SqlClient;
	using GARRERIA.Base.Utilities;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Global;
	using System.Net.Http;

    /// <summary>
    /// class Hr_Employee_Kpi_Summary
    /// </summary>
    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        /// <summary>
        /// Returns the DAY_RESULTS table, not the whole DataSet. Callers receive the loaded daily
        /// rows plus the two rows this method appends.
        /// </summary>
        public static DataTable CalcEvaluation(GARRERIAMain GarreriaMain,string PrOrgId,string PositionId,string EmployeeId,DateTime Day_Start,DateTime Day_End)
        {
            // Stays 0 when the evaluation query returns no rows. It is then written out unchanged
            // in the final row.
            int lateSoon = 0;
            string sSQL = string.Empty;

            DataSet DsData = new DataSet();
            // Default organisation filter. It is used when MONTH_RESULTS comes back with no rows.
            string grp = "4";
            string GroupOrgIdList = "4";
            //get kpi day ? phňng nhân s?
            sSQL = SQLHr.sp_Hr_EmployeeKpi_Calc_Results("DAY_RESULTS");
            // The table names given here are how later steps find these tables by name.
            _ = GarreriaMain.DbMain.LoadDataSet(GarreriaMain.DbMain.GetSqlStringCommand(sSQL), DsData, "DAY_RESULTS");
            //get kpi month ? phňng nhân s?
            sSQL = SQLHr.sp_Hr_EmployeeKpi_Calc_Results("MONTH_RESULTS");
            _ = GarreriaMain.DbMain.LoadDataSet(GarreriaMain.DbMain.GetSqlStringCommand(sSQL), DsData, "MONTH_RESULTS");
            if (DsData.Tables["MONTH_RESULTS"].Rows.Count > 0)
            {
                // Keeps only organisations whose SCORE is not null. If rows exist but none has a
                // score, grp becomes an empty string rather than the default.
                grp = string.Join(",", DsData.Tables["MONTH_RESULTS"].AsEnumerable().Where(kpi => kpi.Field<decimal?>("SCORE").HasValue).Select(kpi => kpi.Field<string>("ORG_ID")).ToArray());
            }
            // Both helpers return the DataSet that later steps read. Their results must be
            // reassigned before Tables[1] is read.
            DsData = GetEmployeePosition(GarreriaMain, DsData, PrOrgId, PositionId, EmployeeId, Day_Start, Day_End,grp);
            DsData = GetEmployeeCross(GarreriaMain, DsData, EmployeeId, Day_Start, Day_End, grp);
            //l?p ds nhân s? đăng kí
            int count = DsData.Tables[1].AsEnumerable().Count(attendstatus => attendstatus.Field<decimal>("ATTENDSTATUS") == 1);
            // Tables[1] is taken by position, so it depends on the order tables were added. The
            // count counts only status 1, while this list takes every status of 1 or more.
            string emplist = string.Join(",", DsData.Tables[1].AsEnumerable().Where(attendstatus => attendstatus.Field<decimal>("ATTENDSTATUS") >= 1).Select(attendstatus => attendstatus.Field<string>("EMPLOYEE_ID")).ToArray());
            // The values go in column order. The staff variable fills the first column, and count
            // and emplist fill the last two.
            _ = DsData.Tables["DAY_RESULTS"].Rows.Add(new object[] {
                GarreriaMain.SystemVars.GetSystemVar("TVAN_STAFF_ID"),
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                count,
                emplist
            });
            string Honour_Contents = string.Empty;
            // Rows with a null or empty ORG_ID are skipped. This keeps blank entries out of the
            // comma-joined list.
            GroupOrgIdList = string.Join(",", DsData.Tables[1].AsEnumerable().Where(groups => !string.IsNullOrEmpty(groups.Field<string>("ORG_ID"))).Select(groups => groups.Field<string>("ORG_ID")).ToArray());
            sSQL = string.Concat(new string[] { "EVALUATION",
                GARRERIA.Base.Utilities.Functions.PopulateString(GroupOrgIdList), "4", EmployeeId == null ? null : EmployeeId.Replace("'", "''"), "4",
                GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start), "true", GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),"FUNCTION_ID" });
            DataTable dt = GarreriaMain.DbMain.LoadDataTable(GarreriaMain.DbMain.GetSqlStringCommand(sSQL), "EVALUATION");
            if (dt.Rows.Count > 0)
            {
                //Ngay start kpi

                DateTime Start = Hr_Setup_Expire_Kpi.Get_Expire(GarreriaMain, Day_Start);
                // Whole days from the expiry start date to the first row's END_DATE. For example,
                // an END_DATE 10 days after Start gives 10.
                lateSoon = (Convert.ToDateTime(dt.Rows[0]["END_DATE"]) - Start).Days;
                // Clamps the value at -31. An offset of -45 becomes -31, so the notice below is
                // skipped.
                lateSoon = lateSoon <= -31 ? -31 : lateSoon;
                if (lateSoon > -31)
                {
                    // The format arguments are {0} = lateSoon and {1} = END_DATE formatted as
                    // dd/MM/yyyy.
                    Honour_Contents = string.Format(@"<p class=""MsoNormal"" align=""center"" style=""text-align:center"" font-family:TimesNewRoman;mso-bidi-font-family:&#39;Times New Roman&#39;;>Qua kếm b?u hi?n &lt;{0}&gt;, Anh/ch?:<o:p></o:p>
                                <p class=""MsoNormal"" align=""center"" style=""text-align: center;"">Anh/Ch<span style=""font-family: &quot;Times New Roman&quot;, serif; mso-ascii-font-family: Calibri; mso-ascii-theme-font: minor-latin; mso-hansi-font-family: Calibri; mso-hansi-theme-font: minor-latin;""><em>&nbsp;</em><u>{1}</u></span></p> ch? ki?t yếu c?a Di?u 3: S?A Ch?A T?N TH?T M?Y MÓC THI?T B?: Sau 6 tháng ch? đ? KPI đat m?t giá tr? d??ng t?, Vi?c Linh ki?n b? s? c? do hang h? l?i khi ki?m tra t?i nh? máy, Ch? Cam k?t khi Giao hŕng trong đi?u ki?n khi giao ch?a đ?m b?o các yêu c?u v? k? thu?t s? ch?u tr?ch nhi?m v? ph? ph?. Quá trěnh kinh doanh, ch? s? ph?i mang máy m?c thi?t b? v? Cty hi?u Chăm sóc theo yęu c?u c?a ph?ng kỉ thu?t {0} đ? lăm vi?c Nhân viên đại di?n bán hŕng.</p>
                                <p class=""MsoNormal"" align=""center"" style=""text-align: center;"">Vě v?y, vi?c Anh/Ch? r?i kh?i Vi?n thông Contoso s? không ?nh h??ng đ?n kỉ lu?t sa th?i cam k?t.</p>", lateSoon, Convert.ToDateTime(dt.Rows[0]["END_DATE"]).ToString("dd/MM/yyyy"), dt.Rows[0]["EMPLOYEE_NAME"], dt.Rows[0]["ORG_NAME"]);
                }
            }
            object[] values = new object[] {
                GarreriaMain.SystemVars.GetSystemVar("SD_STAFF_ID"),
                lateSoon,
                Honour_Contents
            };
            // Only three values are given. Any columns after the third are left at their defaults.
            _ = DsData.Tables["DAY_RESULTS"].Rows.Add(values);
            return DsData.Tables["DAY_RESULTS"];
        }
    }
}
