/*
 * Runs two SQL queries for one employee over a date range and merges their outcome into a
 * caller-supplied DataSet. The first query fills a named table of that DataSet. Its rows flagged
 * true in a boolean column give a list of string values that feeds the second query, so the first
 * query must finish before the second is built. The second query's rows are then looked up one key
 * at a time, and a column on a filtered set of first-query rows is overwritten depending on
 * whether matches exist. The same DataSet instance is changed in place and returned.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using HtmlAgilityPack;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary: GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Day_Start and Day_End reach the SQL only through ParseDate, and EmployeeId is
        /// quote-escaped first. KPI_TUDONG is spliced in unchanged, so a caller must pass it as
        /// ready SQL text, as the default value does.
        /// </summary>
        public static DataSet GetEmployeeCross(GARRERIAMain GARRERIAMain, DataSet ds, string EmployeeId, DateTime Day_Start,DateTime Day_End,string KPI_TUDONG = "''")
        {
            string sql = string.Empty;
            string kpiList = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4823684);
            // Doubling each single quote keeps the id inside a quoted SQL literal: for example,
            // a1'b becomes a1''b. A null id stays null and is passed on as is.
            string employeeId = EmployeeId == null ? null : EmployeeId.Replace("'", "''");
            // The first query text is put together from fixed fragments and the parameters in this
            // order. Day_End appears six times and Day_Start twice, and the escaped id,
            // cc27ddc0eaf59ebb685ac2b206afc3413 and the status constant NVIEC are embedded as
            // well.
            sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[] {
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4841325),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4779422),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4843405),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4845775),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4845900),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4773731),
                                            employeeId,
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4846150),
                                            cc27ddc0eaf59ebb685ac2b206afc3413,
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4846702),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4846747),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4846824),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4846885),
                                            GARRERIA.HRMBusiness.HR.Dm_Employee_Status.NVIEC,
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4846940)});
            // LoadDataSet fills the table of ds named by the last argument. Later steps read this
            // table by the same name, so the name must stay the same in all three places.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069));
            string separator = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5024);
            // Only rows whose boolean column is true contribute, and their string column values
            // are joined with the separator. For example, three qualifying rows a, b and c give a,
            // b and c with the separator between each pair. Every row needs a non-null boolean,
            // since Field<bool> cannot hold DBNull.
            kpiList = string.Join(separator, ds.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069)].AsEnumerable()
                .Where(row => row.Field<bool>(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4859067)))
                .Select(row => row.Field<string>(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984))).ToArray());
            // The second query repeats the escaped id and both dates, and embeds kpiList twice
            // after PopulateString. It can only be built once the first query has filled the table
            // above.
            sql = A.c8ca0e9e7ddaee987de04b9305293229e.c324b81e19024e7536cd92dffc5038cd9(new string[] {
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4847011),
                                            employeeId,
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4847823),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4845775),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4848541),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4773731),
                                            employeeId,
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4848779),
                                            GARRERIA.Base.Utilities.Functions.PopulateString(kpiList),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4849329),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4849452),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4849571),
                                            KPI_TUDONG,
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4849719),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4827632),
                                            GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4851241),
                                            GARRERIA.Base.Utilities.Functions.PopulateString(kpiList),
                                            A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(300059)});
            // These results go to a standalone DataTable, not into ds, and are used only for the
            // per-row lookups below.
            DataTable results = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(776906));
            // Only rows of the first table that match this filter expression are revisited. All
            // other rows keep the values the first query gave them.
            DataRow[] rows = ds.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069)].Select(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4853003));
            // The start index and the step come from the same helper as the values written below.
            // The loop reads rows[x] only while x is below rows.Length.
            for (int x = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(405768); x < rows.Length; x += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(405780))
            {
                DataRow kpiRow = rows[x];
                string kpiId = A.cd791c9d695c50dab9f7b19c0763c29f1.c9f679e8d6a78fa74afe7d7099a6740a0(kpiRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)]);
                // The filter expression is built around kpiId. When the second query's results
                // hold no row matching it, the row's column receives the first value.
                if (results.Select(A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(181217), kpiId, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(18894))).Length == 0)
                {
                    kpiRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(188217)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(405772);
                }
                // This test runs after the one above, so when its filter finds a match, its value
                // overwrites whatever the earlier branch set for the same row.
                if (results.Select(A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(181217), kpiId, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4841264))).Length != 0)
                {
                    kpiRow[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(188217)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(405776);
                }
            }
            // The returned DataSet is the same instance the caller passed in, now holding the
            // first query's table with its adjusted column.
            return ds;
        }
        
    }
}
