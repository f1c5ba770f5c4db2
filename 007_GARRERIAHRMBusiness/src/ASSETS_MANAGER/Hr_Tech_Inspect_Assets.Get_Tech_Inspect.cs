/*
 * Builds month-grid data sets of asset inspections for the signed-in technician. Both public
 * builders take the employee code from SystemVars, load that technician's inspection records from
 * HR_TECH_INSPECT within the object's DayStart to DayEnd range, and load the asset list from
 * HR_ASSETS_TE_TECH_INSPECT, narrowed by whichever of ASSETS_NO, BLOCK_ID and ROOM_ID are
 * non-blank. Get_Tech_Inspect lays out one row per asset with a pair of columns per day, filled by
 * GetDataWeeklycheck, and adds two one-row summary tables. Get_Tech_Inspect_V2 keeps only records
 * for the current hour and passes shaping to ConvertDataTable. The filter properties must be set
 * before either builder is called.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo;
using GARRERIA.Base.Systems;
using System.Data.Sql;
using System.Web.Security;
using System.Security.Cryptography;
using HtmlAgilityPack;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        /// <summary>
        /// Returns three tables in this order: AssetsList (one row per asset), dtIsCheck
        /// (inspection time per day) and dtNotCheck (technician status per day). Code that reads
        /// the DataSet by index depends on this order.
        /// </summary>
        public DataSet Get_Tech_Inspect()
        {
            DataSet result = new DataSet();
            string sql = "";
            // Every record query is limited to the current employee code, so a technician only
            // sees their own inspections.
            string TECH_CODE = GARRERIAMain.SystemVars["@EMPCODE"].ToString();
            // "@ASSETS_NO IS NULL" lets a null asset number match every asset, so one statement
            // serves both the filtered and the unfiltered case.
            sql = @"SELECT * FROM HR_TECH_INSPECT WHERE(@ASSETS_NO IS NULL OR ASSETS_NO= @ASSETS_NO) AND (TECH_CODE = @TECH_CODE) AND INPUT_DATE BETWEEN @DayStart AND @DayEnd AND (@input_date IS NULL OR INPUT_DATE <=@input_date)  ";
            
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ASSETS_NO", DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd); 
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TECH_CODE", DbType.String, TECH_CODE);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@input_date", DbType.Int32, input_date);
            // dt holds the raw inspection records. Both the per-asset fill in GetDataWeeklycheck
            // and the summary loop below read from it.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);

            // Only assets with status '1' are listed. Each optional clause is appended only when
            // its value is non-blank, but all parameters are bound either way.
            string sql1 = $@"SELECT * FROM hr_ASSETS_TE_TECH_INSPECT WHERE status ='1'";
            if (!string.IsNullOrWhiteSpace(ASSETS_NO))
            {
                sql1 += " AND ASSETS_NO= @ASSETS_NO";
            }
            if (!string.IsNullOrWhiteSpace(BLOCK_ID))
            {
                sql1 += " AND BLOCK_ID=@BLOCK_ID";
            }
            if (!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                sql1 += " AND ROOM_ID=@ROOM_ID";
            }
            // The date range names @DayStart and @DayEnd, and this command binds both along with
            // @ASSETS_NO, @BLOCK_ID and @ROOM_ID.
            sql1 += " AND INSPECTION_DATE BETWEEN @DayStart AND @DayEnd";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ASSETS_NO", DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@BLOCK_ID", DbType.String, BLOCK_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ROOM_ID", DbType.String, ROOM_ID);
            DataTable dtEdit = GARRERIAMain.DbMain.LoadDataTable(cmd, "dtEdit");
            // Clone copies the schema without rows. The ROWID, ASSETS_LOCATION and CREATE_BY
            // columns assigned below must therefore already exist in the asset query's result.
            DataTable dtClone = dtEdit.Clone();
            dtClone.TableName = "AssetsList";
            // The column count follows the month of DayStart. A 30-day month adds columns "1" to
            // "30" and "1_time" to "30_time", 60 in all, plus ASSET_NAME.
            int day = DateTime.DaysInMonth(DayStart.Year, DayStart.Month);
            DataColumn dtAssetName = dtClone.Columns.Add("ASSET_NAME");
            for (int i = 1; i <= day; i += 1)
            {
                DataColumn colDay = dtClone.Columns.Add(i.ToString());
                DataColumn colDayTime = dtClone.Columns.Add(i.ToString() + "_time");

            }
            var rowInspect = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            int strt = 0;
            foreach (DataRow row in dtEdit.Rows)
            {
                DataRow newRow = dtClone.NewRow();
                // ROWID numbers the rows 1, 2, 3, … in the order the asset query returns them.
                strt += 1;
                newRow["ROWID"] = strt;
                newRow["ASSETS_NO"] = row["ASSETS_NO"];
                newRow["ASSETS_LOCATION"] = row["ASSETS_LOCATION"];
                newRow["INSPECTION_DATE"] = row["INSPECTION_DATE"];
                newRow["CREATE_BY"] = row["CREATE_BY"];
                newRow["ASSET_NAME"] = rowInspect != null ? rowInspect["TECH_STATUS"].ToString() : "" ;
                GetDataWeeklycheck(newRow, day, dt, DayStart, row["ASSETS_NO"].ToString());
                dtClone.Rows.Add(newRow);
            }
            result.Tables.Add(dtClone);
            // Both summary tables copy the AssetsList schema, day columns included, but each
            // receives a single row.
            DataTable dtIsChecktable = dtClone.Clone();
            dtIsChecktable.TableName = "dtIsCheck";
            DataTable dtNotCheck = dtClone.Clone();
            dtNotCheck.TableName = "dtNotCheck";
            DataRow newIsCheckRow = dtIsChecktable.NewRow();
            DataRow newNotCheckRow = dtNotCheck.NewRow();
            // WeeklyCheck
            for (int i = 1; i <= day; i++)
            {
                string j = i.ToString();

                // This filter matches on day of month alone, with no asset, month or year check.
                // The first record of any asset logged on day i fills column i.
                var filteredRow = dt.AsEnumerable()
                .Where(row =>
                {
                    bool isDayMatch = Convert.ToDateTime(row["INPUT_DATE"]).Day == i;
                    return isDayMatch;
                });


                // CopyToDataTable throws on an empty sequence, so an empty clone of dt stands in
                // when nothing matches.
                var filteredTable = filteredRow.Any() ? filteredRow.CopyToDataTable() : dt.Clone();
                if (filteredTable.Rows.Count > 0)
                {
                    var rowData = filteredTable.Rows[0];
                    // Results go in the column of the day they belong to.
                    var key = i;
                    var keyStr = key.ToString();
                    // The value is turned into a string and parsed back. Like the status, it comes
                    // from the first matching record in query order.
                    newIsCheckRow[keyStr] = Convert.ToDateTime(rowData["INPUT_DATE"].ToString()).ToString("dd-MM-yyyy HH:mm");
                    newNotCheckRow[keyStr] = rowData["TECH_STATUS"].ToString();
                }
                else
                {
                    var key = i;
                    var keyStr = key.ToString();
                    newIsCheckRow[keyStr] = string.Empty;
                    newNotCheckRow[keyStr] = string.Empty;
                }
            }
            // Each row is added only after every day column is set, so day columns left unset
            // would stay DBNull.
            dtIsChecktable.Rows.Add(newIsCheckRow);
            dtNotCheck.Rows.Add(newNotCheckRow);
            result.Tables.Add(dtIsChecktable);
            result.Tables.Add(dtNotCheck);
            return result;
        }
        /// <summary>
        /// Fills columns i and "i_time" of newRow for each day from 1 to day. It uses the first
        /// record in dt whose INPUT_DATE falls on that day in DayStart's year and month and whose
        /// asset matches. Days with no match get empty strings.
        /// </summary>
        private void GetDataWeeklycheck(DataRow newRow, int day, DataTable dt, DateTime DayStart, string ASSETS_NO)
        {
            for (int i = 1; i <= day; i++)
            {

                var filteredRow = dt.AsEnumerable()
                .Where(row =>
                {
                    bool isDayMatch = Convert.ToDateTime(row["INPUT_DATE"]).Day == i;
                    // Asset numbers are compared case-insensitively, so "a12" and "A12" count as
                    // the same asset.
                    bool isAssetSame = row["ASSETS_NO"].ToString().Equals(ASSETS_NO, StringComparison.OrdinalIgnoreCase);
                    bool isYearMatch = Convert.ToDateTime(row["INPUT_DATE"]).Year == DayStart.Year;
                    bool isMonthMatch = Convert.ToDateTime(row["INPUT_DATE"]).Month == DayStart.Month;
                    return isDayMatch && isAssetSame && isYearMatch && isMonthMatch;
                });


                var filteredTable = filteredRow.Any() ? filteredRow.CopyToDataTable() : dt.Clone();
                if (filteredTable.Rows.Count > 0)
                {
                    var rowData = filteredTable.Rows[0];
                    // As in the summary rows, the inspection from day i lands in column i and its
                    // detail in "i_time".
                    var key = i;
                    var keyStr = key.ToString();
                    newRow[keyStr] = rowData["INSPECT_RESULT"].ToString();
                    // The detail always has a Technician line and a Time line. Note and Action
                    // lines are added only when non-blank, and the Action line has no trailing
                    // newline.
                    string detail = "Technician: " + rowData["TECH_CODE"].ToString() + "\n";
                    detail = detail + "Time: " + Convert.ToDateTime(rowData["INPUT_DATE"]).ToString("dd-MM-yyyy HH:mm") + "\n";
                    if (!string.IsNullOrWhiteSpace(rowData["NOTE"].ToString()))
                    {
                        detail = detail + "Note: " + rowData["NOTE"].ToString() + "\n";
                    }
                    if (!string.IsNullOrWhiteSpace(rowData["ACTION_TAKEN"].ToString()))
                    {
                        detail = detail + "Action: " + rowData["ACTION_TAKEN"].ToString();
                    }
                    // The "_time" column receives the full multi-line detail, not only the time.
                    newRow[$"{keyStr}_time"] = detail;
                }
                else
                {
                    var key = i;
                    var keyStr = key.ToString();
                    newRow[keyStr] = string.Empty;
                    newRow[$"{keyStr}_time"] = string.Empty;
                }
            }
        }
        /// <summary>
        /// Joins ASSETS_NO with REPORT_DATE formatted as ddMMyyyy. For example, "A12" gives "A12"
        /// followed by eight digits. Two reports for one asset on the same day give the same key.
        /// </summary>
        public string GetPr_key(DataRow row)
        {
            string assetsNo = row["ASSETS_NO"].ToString();
            DateTime reportDate = Convert.ToDateTime(row["REPORT_DATE"].ToString());
            return assetsNo + reportDate.ToString("ddMMyyyy");
        }
        public DataSet Get_Tech_Inspect_V2()
        {
            DataSet result = new DataSet();

            string TECH_CODE = GARRERIAMain.SystemVars["@EMPCODE"].ToString();

            int hour;
            // The hour of the @DATETIME system variable picks which hourly inspection slot is
            // loaded. For example, a value at 14:05 selects HOUR_INSPECTION = 14.
            if (DateTime.TryParse(GARRERIAMain.SystemVars["@DATETIME"].ToString(), out DateTime timeAction))
            {
                hour = timeAction.Hour;
            }
            else
            {
                // If @DATETIME cannot be parsed, the method throws before any query runs.
                throw new FormatException("Can't parse time action ");
            }
            // Unlike Get_Tech_Inspect, records are limited to one hourly slot and there is no
            // input_date cutoff.
            string sql = @"
                        SELECT *
FROM HR_TECH_INSPECT
                        WHERE(@ASSETS_NO IS NULL OR ASSETS_NO = @ASSETS_NO) AND (TECH_CODE = @TECH_CODE) AND INPUT_DATE BETWEEN @DayStart AND @DayEnd AND HOUR_INSPECTION = @HOUR_INSPECTION
";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ASSETS_NO", DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TECH_CODE", DbType.String, TECH_CODE);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@HOUR_INSPECTION", DbType.Int32, hour);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);

            // With an asset number, the asset filter appears twice, once null-tolerant and once
            // appended. The date range also appears twice, with @DayStart and @DayEnd both bound.
            string sql1 = $@"SELECT * FROM HR_ASSETS_TE_TECH_INSPECT WHERE (@ASSETS_NO IS NULL OR ASSETS_NO= @ASSETS_NO) AND INSPECTION_DATE BETWEEN @DayStart AND @DayEnd";

            if (!string.IsNullOrWhiteSpace(ASSETS_NO))
            {
                sql1 += " AND ASSETS_NO= @ASSETS_NO";
            }
            if (!string.IsNullOrWhiteSpace(BLOCK_ID))
            {
                sql1 += " AND BLOCK_ID=@BLOCK_ID";
            }
            if (!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                sql1 += " AND ROOM_ID=@ROOM_ID";
            }
            sql1 += " AND INSPECTION_DATE BETWEEN @DayStart AND @DayEnd";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ASSETS_NO", DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@BLOCK_ID", DbType.String, BLOCK_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ROOM_ID", DbType.String, ROOM_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd);
            DataTable dtEdit = GARRERIAMain.DbMain.LoadDataTable(cmd, "dtEdit");

            // ConvertDataTable is called three times with the same asset and record tables, each
            // with a different key and heading. The resulting tables are added in the order FIRST,
            // FACT_ASSET, MEDIA.
            DataTable dtClone = ConvertDataTable(dtEdit, dt, "FIRST", "CÁC NỘI DUNG KIỂM TRA");
            result.Tables.Add(dtClone);
            DataTable dtFactClone = ConvertDataTable(dtEdit, dt, "FACT_ASSET", "BỘ PHẬN XỬ LÝ VÀ ĐÉCH NƯỚC");
            result.Tables.Add(dtFactClone);
            DataTable dtMediaClone = ConvertDataTable(dtEdit, dt, "MEDIA", "BỂ LỌC - BỂ CHỨA - MÁY BƠM");
            result.Tables.Add(dtMediaClone);

            // Unlike Get_Tech_Inspect, no dtIsCheck or dtNotCheck summary tables are added here.
            return result;
        }
    }
}
