/*
 * Builds a twelve-month cross-tab from ELECTRIC_INDEX_VIEW with one row per PR_DETAIL_ID and
 * PR_DETAIL_NAME and three columns per month: AVERAGEn, the month name, and Revenuesn.
 * CalculateReport assembles one SQL string from three pivot queries over the same date range and
 * filter. Each of them fills one of the three column groups and writes zeros in the other two.
 * UNION ALL stacks their rows, and an outer SUM merges them per key. The date bounds come from
 * ReportPeriod as parameters, and the result is loaded into the DataSet table named by
 * Template_Table_Tmp.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public class Rpt_ElectricMeter_CrossTab : GARRERIAReport
    {
            public Rpt_ElectricMeter_CrossTab(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
            { }
        /// <summary>
        /// Builds the SQL text, binds both date parameters, loads the rows and then marks the
        /// loaded data as unchanged.
        /// </summary>
        public override void CalculateReport()
        {
                string sqlString = "";
                // Outer query: for each key, every column is summed over the branch rows. Only one
                // branch supplies a non-zero value for a given column, so the sum merges them.
                // Example: Jan=100 from the first branch, Revenues1=250000 from the second and
                // AVERAGE1=5 from the third give a single row holding 5, 100 and 250000.
                sqlString = " SELECT A.PR_DETAIL_ID,A.PR_DETAIL_NAME, ";
                sqlString += " SUM(A.AVERAGE1) AS AVERAGE1,SUM(A.Jan) AS Jan,SUM(A.Revenues1) AS Revenues1,";
                sqlString += " SUM(A.AVERAGE2) AS AVERAGE2,SUM(A.Feb) AS Feb,SUM(A.Revenues2) AS Revenues2,";
                sqlString += " SUM(A.AVERAGE3) AS AVERAGE3,SUM(A.Mar) AS Mar,SUM(A.Revenues3) AS Revenues3,";
                sqlString += " SUM(A.AVERAGE4) AS AVERAGE4,SUM(A.Apr) AS Apr,SUM(A.Revenues4) AS Revenues4,";
                sqlString += " SUM(A.AVERAGE5) AS AVERAGE5,SUM(A.May) AS May,SUM(A.Revenues5) AS Revenues5,";
                sqlString += " SUM(A.AVERAGE6) AS AVERAGE6,SUM(A.June) AS June,SUM(A.Revenues6) AS Revenues6,";
                sqlString += " SUM(A.AVERAGE7) AS AVERAGE7,SUM(A.July) AS July,SUM(A.Revenues7) AS Revenues7,";
                sqlString += " SUM(A.AVERAGE8) AS AVERAGE8,SUM(A.Aug) AS Aug,SUM(A.Revenues8) AS Revenues8,";
                sqlString += " SUM(A.AVERAGE9) AS AVERAGE9,SUM(A.Sep) AS Sep,SUM(A.Revenues9) AS Revenues9,";
                sqlString += " SUM(A.AVERAGE10) AS AVERAGE10,SUM(A.Oct) AS Oct,SUM(A.Revenues10) AS Revenues10,";
                sqlString += " SUM(A.AVERAGE11) AS AVERAGE11,SUM(A.Nov) AS Nov,SUM(A.Revenues11) AS Revenues11,";
                sqlString += " SUM(A.AVERAGE12) AS AVERAGE12,SUM(A.Dec) AS Dec,SUM(A.Revenues12) AS Revenues12";
                sqlString += " FROM (";

                // First branch: RESULT is pivoted by MONTH into columns [1] to [12], which are
                // renamed Jan to Dec. The AVERAGEn and Revenuesn slots stay 0.
                sqlString += " SELECT  PR_DETAIL_NAME ,PR_DETAIL_ID,";
                // The CASE turns a month that has no pivoted value (NULL) into 0. Without it, a
                // month with no rows for a key would sum to NULL instead of 0.
                sqlString += " 0 AS AVERAGE1, SUM(CASE WHEN TALBE.[1] IS NULL THEN 0 ELSE TALBE.[1] END ) AS N'Jan',0 AS Revenues1,";
                sqlString += " 0 AS AVERAGE2, SUM(CASE WHEN TALBE.[2] IS NULL THEN 0 ELSE TALBE.[2] END) AS N'Feb',0 AS Revenues2,";
                sqlString += " 0 AS AVERAGE3, SUM(CASE WHEN TALBE.[3] IS NULL THEN 0 ELSE TALBE.[3] END) AS N'Mar',0 AS Revenues3,";
                sqlString += " 0 AS AVERAGE4,  SUM(CASE WHEN TALBE.[4] IS NULL THEN 0 ELSE TALBE.[4] END) AS N'Apr',0 AS Revenues4,";
                sqlString += " 0 AS AVERAGE5,  SUM(CASE WHEN TALBE.[5] IS NULL THEN 0 ELSE TALBE.[5] END )AS N'May',0 AS Revenues5,";
                sqlString += " 0 AS AVERAGE6,  SUM(CASE WHEN TALBE.[6] IS NULL THEN 0 ELSE TALBE.[6] END) AS N'June',0 AS Revenues6,";
                sqlString += " 0 AS AVERAGE7,  SUM(CASE WHEN TALBE.[7] IS NULL THEN 0 ELSE TALBE.[7] END) AS N'July',0 AS Revenues7,";
                sqlString += " 0 AS AVERAGE8,   SUM(CASE WHEN TALBE.[8] IS NULL THEN 0 ELSE TALBE.[8] END) AS N'Aug',0 AS Revenues8,";
                sqlString += " 0 AS AVERAGE9,  SUM(CASE WHEN TALBE.[9] IS NULL THEN 0 ELSE TALBE.[9] END) AS N'Sep',0 AS Revenues9,";
                sqlString += " 0 AS AVERAGE10,   SUM(CASE WHEN TALBE.[10] IS NULL THEN 0 ELSE TALBE.[10] END) AS N'Oct',0 AS Revenues10,";
                sqlString += " 0 AS AVERAGE11,  SUM(CASE WHEN TALBE.[11] IS NULL THEN 0 ELSE TALBE.[11] END) AS N'Nov',0 AS Revenues11,";
                sqlString += " 0 AS AVERAGE12,   SUM( CASE WHEN TALBE.[12] IS NULL THEN 0 ELSE TALBE.[12] END) AS N'Dec',0 AS Revenues12";
                // PIVOT implicitly groups by every view column that is not RESULT or MONTH,
                // TRAN_DATE included. The WHERE can therefore filter the pivoted rows by date, and
                // the GROUP BY then collapses them per key. MONTH carries no year, so a range
                // spanning two years adds, for example, both Januaries into Jan.
                sqlString += " FROM ELECTRIC_INDEX_VIEW PIVOT ( SUM(RESULT) FOR MONTH IN ( [1], [2],";
                sqlString += " [3], [4], [5],[6], [7], [8],[9], [10], [11],[12] ) ) AS TALBE ";
                // Both bounds are inclusive. The placeholder names must match the names bound with
                // AddInParameter below. FilterString follows AND directly, so it has to hold a
                // complete condition.
                sqlString += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI")
                + " AND " + FilterString.Replace("PR_DETAIL_ID", "PR_DETAIL_ID");
                sqlString += " GROUP BY PR_DETAIL_NAME ,PR_DETAIL_ID";

                // UNION ALL matches columns by position, not by alias. Each branch must list its
                // columns in the same AVERAGEn, month, Revenuesn order as the first branch, whose
                // aliases name the result.
                sqlString += " UNION ALL";

                sqlString += " SELECT  PR_DETAIL_NAME ,PR_DETAIL_ID,";
                // Second branch: the same pivot over TOTAL_AMOUNT fills only Revenues1 to
                // Revenues12.
                sqlString += " 0 AS AVERAGE1,0 AS Jan, SUM(CASE WHEN TALBE.[1] IS NULL THEN 0 ELSE TALBE.[1] END ) AS N'Revenues1',";
                sqlString += " 0 AS AVERAGE2,0 AS Feb,SUM(CASE WHEN TALBE.[2] IS NULL THEN 0 ELSE TALBE.[2] END) AS N'Revenues2',";
                sqlString += " 0 AS AVERAGE3,  0 AS Mar, SUM(CASE WHEN TALBE.[3] IS NULL THEN 0 ELSE TALBE.[3] END) AS N'Revenues3',";
                sqlString += " 0 AS AVERAGE4,  0 AS Apr, SUM(CASE WHEN TALBE.[4] IS NULL THEN 0 ELSE TALBE.[4] END) AS N'Revenues4',";
                sqlString += " 0 AS AVERAGE5,  0 AS May, SUM(CASE WHEN TALBE.[5] IS NULL THEN 0 ELSE TALBE.[5] END )AS N'Revenues5',";
                sqlString += " 0 AS AVERAGE6,  0 AS June, SUM(CASE WHEN TALBE.[6] IS NULL THEN 0 ELSE TALBE.[6] END) AS N'Revenues6',";
                sqlString += " 0 AS AVERAGE7,  0 AS July,  SUM(CASE WHEN TALBE.[7] IS NULL THEN 0 ELSE TALBE.[7] END) AS N'Revenues7',";
                sqlString += " 0 AS AVERAGE8,  0 AS Aug,  SUM(CASE WHEN TALBE.[8] IS NULL THEN 0 ELSE TALBE.[8] END) AS N'Revenues8',";
                sqlString += " 0 AS AVERAGE9,  0 AS Sep,  SUM(CASE WHEN TALBE.[9] IS NULL THEN 0 ELSE TALBE.[9] END) AS N'Revenues9',";
                sqlString += " 0 AS AVERAGE10,  0 AS Oct,  SUM(CASE WHEN TALBE.[10] IS NULL THEN 0 ELSE TALBE.[10] END) AS N'Revenues10',";
                sqlString += " 0 AS AVERAGE11,   0 AS Nov,  SUM(CASE WHEN TALBE.[11] IS NULL THEN 0 ELSE TALBE.[11] END) AS N'Revenues11',";
                sqlString += " 0 AS AVERAGE12,  0 AS Dec, SUM( CASE WHEN TALBE.[12] IS NULL THEN 0 ELSE TALBE.[12] END) AS N'Revenues12'";
                // Pivots TOTAL_AMOUNT instead of RESULT; the MONTH list and the filter are
                // identical to the first branch.
                sqlString += " FROM ELECTRIC_INDEX_VIEW PIVOT ( SUM(TOTAL_AMOUNT) FOR MONTH IN ( [1], [2],";
                sqlString += " [3], [4], [5],[6], [7], [8],[9], [10], [11],[12] ) ) AS TALBE";
                sqlString += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI")
                + " AND " + FilterString.Replace("PR_DETAIL_ID", "PR_DETAIL_ID");
                sqlString += " GROUP BY PR_DETAIL_NAME ,PR_DETAIL_ID";

                sqlString += " UNION ALL";

                sqlString += " SELECT  PR_DETAIL_NAME ,PR_DETAIL_ID,";
                // Third branch: the pivot over EVERAGE fills only AVERAGE1 to AVERAGE12.
                sqlString += " SUM(CASE WHEN TALBE.[1] IS NULL THEN 0 ELSE TALBE.[1] END ) AS N'AVERAGE1',  0 AS Jan,0 AS Revenues1,";
                sqlString += " SUM(CASE WHEN TALBE.[2] IS NULL THEN 0 ELSE TALBE.[2] END) AS N'AVERAGE2', 0 AS Feb,0 AS Revenues2,";
                sqlString += " SUM(CASE WHEN TALBE.[3] IS NULL THEN 0 ELSE TALBE.[3] END) AS N'AVERAGE3',  0 AS Mar, 0 AS Revenues3,";
                sqlString += " SUM(CASE WHEN TALBE.[4] IS NULL THEN 0 ELSE TALBE.[4] END) AS N'AVERAGE4',  0 AS Apr,0 AS Revenues4,";
                sqlString += " SUM(CASE WHEN TALBE.[5] IS NULL THEN 0 ELSE TALBE.[5] END )AS N'AVERAGE5',  0 AS May,0 AS Revenues5,";
                sqlString += " SUM(CASE WHEN TALBE.[6] IS NULL THEN 0 ELSE TALBE.[6] END) AS N'AVERAGE6',   0 AS June, 0 AS Revenues6,";
                sqlString += " SUM(CASE WHEN TALBE.[7] IS NULL THEN 0 ELSE TALBE.[7] END) AS N'AVERAGE7',    0 AS July, 0 AS Revenues7,";
                sqlString += " SUM(CASE WHEN TALBE.[8] IS NULL THEN 0 ELSE TALBE.[8] END) AS N'AVERAGE8',  0 AS Aug,0 AS Revenues8,";
                sqlString += " SUM(CASE WHEN TALBE.[9] IS NULL THEN 0 ELSE TALBE.[9] END) AS N'AVERAGE9',   0 AS Sep, 0 AS Revenues9,";
                sqlString += " SUM(CASE WHEN TALBE.[10] IS NULL THEN 0 ELSE TALBE.[10] END) AS N'AVERAGE10',  0 AS Oct, 0 AS Revenues10,";
                sqlString += " SUM(CASE WHEN TALBE.[11] IS NULL THEN 0 ELSE TALBE.[11] END) AS N'AVERAGE11',   0 AS Nov,  0 AS Revenues11,";
                sqlString += " SUM( CASE WHEN TALBE.[12] IS NULL THEN 0 ELSE TALBE.[12] END) AS N'AVERAGE12' ,0 AS Dec,0 AS Revenues12";
                // Pivots EVERAGE. The same implicit grouping and date filter apply as in the other
                // two branches.
                sqlString += " FROM ELECTRIC_INDEX_VIEW PIVOT ( SUM(EVERAGE) FOR MONTH IN ( [1], [2],";
                sqlString += " [3], [4], [5],[6], [7], [8],[9], [10], [11],[12] ) ) AS TALBE";
                sqlString += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI")
                + " AND " + FilterString.Replace("PR_DETAIL_ID", "PR_DETAIL_ID");
               
                // Closes the derived table A, which holds up to three rows per key, one from each
                // branch.
                sqlString += " GROUP BY PR_DETAIL_NAME ,PR_DETAIL_ID ) AS A";
                // The final grouping uses both ID and name, so an ID that appears with two
                // different names produces two rows.
                sqlString += " GROUP BY A.PR_DETAIL_ID,A.PR_DETAIL_NAME";

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                // DayStart and DayEnd are bound as DbType.Date under the names embedded in the SQL
                // text, once each. All three branches reuse the same two parameters.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
                // The result rows go into the DataSet table whose name Template_Table_Tmp holds.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                // AcceptChanges sets every loaded row's state to Unchanged, so the rows are not
                // seen as pending inserts.
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();
                DataSet.AcceptChanges();
            }
    }
}
