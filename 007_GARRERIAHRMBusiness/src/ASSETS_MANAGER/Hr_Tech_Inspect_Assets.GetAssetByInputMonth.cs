/*
 * Builds asset inspection grids by loading daily item values and a filtered asset list from the
 * database and then merging the two. GetAssetByInputMonth gives one row per asset, with day
 * columns "1" to "31" filled by Add_Total_DayInMonth1 as comma-joined ITEM_Q, ITEM_B and ITEM_HA
 * values for each day of Start_Years' month. GetAssetByInputDate runs a day-range query and the
 * same asset query with an added working-status filter, then passes both tables to
 * AddColumn_CustomerChargeInYear and returns the result in a DataSet. Both methods read the
 * class's filter and date properties, so those must be set before either is called.
 */
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        /// <summary>
        /// Fills day columns "2" to end of tempRow, each from the first count row whose U_DATE
        /// matches date itself and whose ASSET_CODE matches the trimmed code. Because date is never
        /// shifted by i, every one of those columns gets the same text, and column "1" is left as
        /// it was. The value-joining rules are the same as in Add_Total_DayInMonth1.
        /// </summary>
        private void Add_Total_DayInMonth(DataRow tempRow, int end, DataTable dtData, DateTime date, string asset_code, int n)
        {
            for (int i = 1; i <= end - 1; i++)
            {
                string l = i.ToString();
                EnumerableRowCollection<DataRow> eDataRows = from dataRow in dtData.AsEnumerable()
                                                             where dataRow.Field<String>("U_DATE") == Std.ConvertToStringSystemDate(date.ToString()) && dataRow.Field<String>("ASSET_CODE") == asset_code.Trim()
                                                             select dataRow;
                DataTable x = eDataRows.Any() ? eDataRows.CopyToDataTable() : dtData.Clone();

                if (x.Rows.Count > 0)
                {
                    var drIndex = x.Rows[0];
                    var num = i + 1;
                    l = num.ToString();
                    if (Convert.ToInt16(drIndex["ITEM_Q"].ToString()) >= 0)
                        tempRow[l] = tempRow[l]?.ToString() + drIndex["ITEM_Q"].ToString() + ",";
                    if (Convert.ToInt16(drIndex["ITEM_B"].ToString()) >= 0)
                        tempRow[l] = tempRow[l]?.ToString() + drIndex["ITEM_B"].ToString() + ",";
                    if (Convert.ToInt16(drIndex["ITEM_HA"].ToString()) >= 0)
                        tempRow[l] = tempRow[l]?.ToString() + drIndex["ITEM_HA"].ToString();
                    else 
                        tempRow[l] = string.Empty;
                }
                else
                {
                    var num = i + 1;
                    l = num.ToString();                  
                    tempRow[l] = string.Empty ;
                }
            }
        }
        public DataTable GetAssetByInputMonth()
        {
            string tbCondition = GARRERIAMain.SystemVars[SystemVarGlobals.CodeTemplate].ToString();
            var dttffomr = new DataTable();

            // Start_Years and End_Years are bound as dates and Input_Day as an integer. Rows of
            // the result are later matched by their U_DATE string and ASSET_CODE.
            var commandString = SP.HRM_SP_001.SelectCount_INPUT_Week_Group;
            var dCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandString);

            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.CodeTemplate, DbType.Date, Start_Years);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.CodeTemplate3, DbType.Date, End_Years);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.CodeTemplate4, DbType.Int32, Input_Day);
            var dtData = GARRERIAMain.DbMain.LoadDataTable(dCommand, TableName);

            // lay danh sách tài sản
            commandString = SP.HRM_SP_001.Select;
            // Each filter clause is appended only when its property holds non-whitespace text. The
            // order-by clause is appended last, so it always ends the SQL.
            if (!string.IsNullOrWhiteSpace(GROUP_ID))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Group_ID;
            }
            if (!string.IsNullOrWhiteSpace(TYPE_ID))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Type_ID;
            }
            if (!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Room_ID;
            }
            if (!string.IsNullOrWhiteSpace(BLOCK_ID))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Block_ID;
            }
            commandString += SP.HRM_SP_001.SelectOrderBy; 

            dCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandString);
            // All four parameters are added whichever clauses were appended, so the command
            // carries parameters even for filters absent from the SQL text.
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterGroup, DbType.String, GROUP_ID);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterType, DbType.String, TYPE_ID);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterRoom, DbType.String, ROOM_ID);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterBlock, DbType.String, BLOCK_ID);
            var dtDataAsset = GARRERIAMain.DbMain.LoadDataTable(dCommand, SettingParameter.MainTableName);

            DataTable dtList;
            // Clone copies the asset table's columns but not its rows, and the day columns are
            // added after it. The asset query must therefore also return a "Row" column, or the
            // tempRow["Row"] assignment throws.
            dtList = dtDataAsset.Clone();
            dtList.TableName = "temp_tio";
            var end = 31;
            for (var i = 1; i <= end; i++)
            {
                var col = dtList.Columns.Add(i.ToString());
            }

            var n = 0;
            // Day columns are matched day by day from the first day of Start_Years' month.
            var dateTemp = new DateTime(Start_Years.Year, Start_Years.Month, 1);
            foreach (DataRow dr in dtDataAsset.Rows)
            {
                DataRow tempRow = dtList.NewRow();
                // n is a 1-based running number that follows the asset query's order.
                n = n + 1;
                tempRow["Row"] = n;
                tempRow["ASSET_CODE"] = dr["ASSET_CODE"];
                tempRow["ASSET_NAME"] = dr["ASSET_NAME"];
                // count
                Add_Total_DayInMonth1(tempRow, end, dtData, dateTemp, tempRow["ASSET_CODE"].ToString());
                dtList.Rows.Add(tempRow);
            }

            return dtList;
        }
        /// <summary>
        /// Fills the month grid's day columns "1" to end, one day of date's month per column, without
        /// the unused n argument.
        /// </summary>
        private void Add_Total_DayInMonth1(DataRow tempRow, int end, DataTable dtData, DateTime date, string asset_code)
        {
            // i runs from 0 to end-1, and day column "i+1" is filled from date.AddDays(i). In a
            // 28-day month, i = 28 to 30 land in the next month and fail the month test, so
            // columns "29" to "31" stay empty.
            for (int i = 0; i < end; i++)
            {
                string l = i.ToString();
                EnumerableRowCollection<DataRow> eDataRows = from dataRow in dtData.AsEnumerable()
                                                             where date.AddDays(i).Month == date.Month && dataRow.Field<String>("U_DATE") == Std.ConvertToStringSystemDate(date.AddDays(i).ToString()) && dataRow.Field<String>("ASSET_CODE") == asset_code.Trim()
                                                             select dataRow;
                // CopyToDataTable throws on an empty sequence, so an empty clone with dtData's
                // schema stands in when nothing matches.
                DataTable x = eDataRows.Any() ? eDataRows.CopyToDataTable() : dtData.Clone();

                if (x.Rows.Count > 0)
                {
                    // Only the first matching row is used; any later rows for the same day and
                    // asset are ignored.
                    var drIndex = x.Rows[0];
                    var num = i + 1;
                    l = num.ToString();
                    // Each value is parsed with Convert.ToInt16, which throws on non-numeric text
                    // or values outside -32768 to 32767. The cell of a fresh row holds DBNull,
                    // whose ToString is empty, so the text starts from "". A non-negative ITEM_Q
                    // or ITEM_B is appended with a trailing comma; a negative one is skipped.
                    if (Convert.ToInt16(drIndex["ITEM_Q"].ToString()) >= 0)
                        tempRow[l] = tempRow[l]?.ToString() + drIndex["ITEM_Q"].ToString() + ",";
                    if (Convert.ToInt16(drIndex["ITEM_B"].ToString()) >= 0)
                        tempRow[l] = tempRow[l]?.ToString() + drIndex["ITEM_B"].ToString() + ",";
                    // A negative ITEM_HA blanks the whole cell and discards the Q and B text
                    // already appended. For example, Q=2, B=0, HA=1 gives "2,0,1"; Q=-1, B=3, HA=1
                    // gives "3,1"; and any HA=-1 gives an empty cell.
                    if (Convert.ToInt16(drIndex["ITEM_HA"].ToString()) >= 0)
                        tempRow[l] = tempRow[l]?.ToString() + drIndex["ITEM_HA"].ToString();
                    else
                        tempRow[l] = string.Empty;
                }
                else
                {
                    var num = i + 1;
                    l = num.ToString();
                    tempRow[l] = string.Empty;
                }
            }
        }
        public DataSet GetAssetByInputDate()
        {
            DataSet ds = new DataSet();
            string tbCondition = GARRERIAMain.SystemVars[SystemVarGlobals.CodeTemplate].ToString();

            // The CurrentDate system variable must parse as a DateTime; otherwise a
            // FormatException ends the method before any query runs.
            if (DateTime.TryParse(GARRERIAMain.SystemVars[SystemVarGlobals.CurrentDate].ToString(), out DateTime value))
            {
                var currentHour = value.Hour;
            }
            else
            {
                throw new FormatException("Cannot parse date string to DateTime");
            }

            var commandString = SP.HRM_SP_001.SelectCount_INPUT_Week_Day ;
            var dCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandString);
            // DayStart and DayEnd, bound as DateTime values, set the range of the count query.
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.CodeTemplate1, DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.CodeTemplate2, DbType.DateTime, DayEnd);
            var dtData = GARRERIAMain.DbMain.LoadDataTable(dCommand, TableName);

            // lay danh sách tài sản
            commandString = SP.HRM_SP_001.Select;
            if (!string.IsNullOrWhiteSpace(GROUP_ID)) 
            {
                commandString += SP.HRM_SP_001.SelectFillter_Group_ID;
            }
            if (!string.IsNullOrWhiteSpace(TYPE_ID))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Type_ID;
            }
            if (!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Room_ID;
            }
            if (!string.IsNullOrWhiteSpace(BLOCK_ID))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Block_ID;
            }
            // Unlike the month grid, this query can also filter by Working_status, and its
            // parameter is likewise added whether or not the clause was appended.
            if (!string.IsNullOrWhiteSpace(Working_status))
            {
                commandString += SP.HRM_SP_001.SelectFillter_Status;
            }
            commandString += SP.HRM_SP_001.SelectOrderBy; 
            dCommand = GARRERIAMain.DbMain.GetSqlStringCommand(commandString);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterGroup, DbType.String, GROUP_ID);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterType, DbType.String, TYPE_ID);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterRoom, DbType.String, ROOM_ID);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterBlock, DbType.String, BLOCK_ID);
            GARRERIAMain.DbMain.AddInParameter(dCommand, SysEx.FilterStatus, DbType.String, Working_status);
            var dtDataAsset = GARRERIAMain.DbMain.LoadDataTable(dCommand, SettingParameter.MainTableName);

            // The asset table, the counts, the system date format converted by
            // Std.ConvertToStringSystemDate, and Std.CurrentDate are handed to
            // AddColumn_CustomerChargeInYear. The table it returns becomes the DataSet's only
            // table.
            DataTable temp = AddColumn_CustomerChargeInYear(dtDataAsset, dtData, Std.ConvertToStringSystemDate(SettingParameter.DateFormat), Std.CurrentDate);
            ds.Tables.Add(temp);

            return ds;
        }
    }
}
