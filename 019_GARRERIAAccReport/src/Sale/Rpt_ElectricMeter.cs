/*
 * Loads electric meter index readings for the report period, joined with DM_PR_DETAIL for the
 * PR_DETAIL_NAME. It then replaces the 0/1 flag columns with display text: a damage status, a
 * phase label and a multiplier. Date bounds are passed as command parameters, and the rest of the
 * filter comes from FilterString.
 */
using System;

using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.AccReport;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_ElectricMeter : GARRERIAReport
    {
        #region Constructor - Dispose
        public Rpt_ElectricMeter(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }
        #endregion Constructor - Dispose

        #region function
        public override void CalculateReport()
        {
            // DAMAGE, BAPHA and HESO1 are cast to char(10) text so the loop can overwrite them
            // with labels; BAPHA and HESO1 both come from IS_3PHA.
            string strSql = @" SELECT TRAN_NO,METER_NO,MONTH,N'Tháng sử dụng : ' + CAST(MONTH AS char(10)) AS MONTHS,CAST(IS_DAMAGE AS char(10)) AS DAMAGE,CAST(IS_3PHA AS char(10)) AS BAPHA,CAST(IS_3PHA AS char(10)) AS HESO1,TRAN_DATE,DM_PR_DETAIL.PR_DETAIL_NAME,USED_INDEX,INDEX_1,INDEX_2,INDEX_3,BEGIN_INDEX,END_INDEX,EVERAGE,HE_SO,RESULT FROM ELECTRIC_INDEX_VIEW ";
            strSql += " INNER JOIN";
            strSql += " DM_PR_DETAIL ON ELECTRIC_INDEX_VIEW.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID";
            // PR_DETAIL_ID in the filter is qualified with the view name because both joined
            // sources have that column, which would otherwise be ambiguous.
            strSql += " WHERE TRAN_DATE >= " + this.GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + this.GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + this.FilterString.Replace("PR_DETAIL_ID", "ELECTRIC_INDEX_VIEW.PR_DETAIL_ID");
            // Tao phat bieu truy van
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // These parameter names must match the ones built into the WHERE clause above.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_DAU", System.Data.DbType.Date, this.ReportPeriod.DayStart);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_CUOI", System.Data.DbType.Date, this.ReportPeriod.DayEnd);
            // Do du lieu vao DataSet
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, Template_Table_Tmp);

            foreach (DataRow row in this.DataSet.Tables["Rpt_Template1"].Rows)
            {
                // char(10) pads values with trailing spaces, so the switch compares the trimmed
                // text; any other value, such as an empty string from a null, is left unchanged.
                string st1 = row["DAMAGE"].ToString().Trim();
                switch (st1)
                {
                    case "1":
                        // Replace works on the untrimmed value, so the padding spaces stay after
                        // the label.
                        row["DAMAGE"] = row["DAMAGE"].ToString().Replace("1", "Hỏng");
                        break;
                    case "0":
                        row["DAMAGE"] = row["DAMAGE"].ToString().Replace("0", "Đang hoạt động");
                        break;
                }
                string st2 = row["HESO1"].ToString().Trim();
                switch (st2)
                {
                    case "1":
                        // The multiplier is 60 when IS_3PHA is 1 and 1 when it is 0.
                        row["HESO1"] = row["HESO1"].ToString().Replace("1", "60");
                        break;
                    case "0":
                        row["HESO1"] = row["HESO1"].ToString().Replace("0", "1");
                        break;
                }
                string st3 = row["BAPHA"].ToString().Trim();
                switch (st3)
                {
                    case "1":
                        // The same IS_3PHA flag becomes the 3-phase or 1-phase label.
                        row["BAPHA"] = row["BAPHA"].ToString().Replace("1", "Điện 3 pha");
                        break;
                    case "0":
                        row["BAPHA"] = row["BAPHA"].ToString().Replace("0", "Điện 1 pha");
                        break;
                }
            }
            // accept changes
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            // Marks the rows of every table in the DataSet as Unchanged, including the label
            // edits.
            this.DataSet.AcceptChanges();
        }
        #endregion function
    }
}
