/*
 * Builds a monthly maintenance grid for assets. GetAssetLine loads inspection records for the
 * DayStart to DayEnd range and one IO_PERIOD. It also loads the asset list with room, block and
 * display name, narrowed by room, block and working team when those are set. getData lays out one
 * row per asset, or three when sorting by SORT, with a column for each day of the month. makeRows
 * fills each row's day cells and note text from the inspection records, and the result is returned
 * as a DataSet holding a single table named maintenance.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        /// <summary>
        /// Fills the day cells of one grid row: for each day number it takes the inspection record
        /// for that day and writes a display value into column i+3 plus a note into the matching
        /// note column.
        /// </summary>
        private void makeRows(DataRow newRow ,int maxColumn, DataTable _bienban, DateTime sampleDate, string Working_ID)
        {
            // The loop runs i from 1 to maxColumn - 3, and day i lands in column i+3. With a
            // 31-day month that covers days 1 to 28, and day 1 fills column 4.
            for (int i = 1; i <= maxColumn - 3; i++)
            {
                var key = i.ToString();
                // Day is compared as a string with i, and this is the only filter, so the lookup
                // does not narrow records to the asset of the row being built.
                var rows = _bienban.AsEnumerable().Where(r => r.Field<string>("Day") == key);

                // CopyToDataTable throws on an empty sequence, so an empty Clone with the same
                // schema is used when no record matches the day.
                DataTable nextTable = rows.Any() ? rows.CopyToDataTable() : _bienban.Clone();
                /* 
                 * ===================================================================================
                 * TỒN TẠI
                 * LẤY DỮ LIÊU
                 * ===================================================================================
                 * 
                 */
                if (nextTable.Rows.Count > 0)
                {
                    // Only the first record for the day is shown; any further records for the same
                    // day are ignored.
                    var rw = nextTable.Rows[0];
                    key = (i + 3).ToString();
                    // Records whose Kind matches BẢO TRÌ and whose price is positive show a
                    // quantity with a rate suffix. All other records show their DataActivity text
                    // unchanged.
                    if (msg.LikeEx(rw["Kind"].ToString(), "BẢO TRÌ"))
                    {
                        if (Convert.ToDouble(rw["price"]) > 0)
                        {
                            string Mess = rw["DataActivity"].ToString();
                            double soLuong = Convert.ToDouble(rw["price"]);
                            // The "0#" format drops decimals and gives at least two digits, so a
                            // price of 5 becomes "05".
                            var a111 = soLuong.ToString("0#").Trim();
                            
                            // The three tiers are tested in order and the first match wins, so a
                            // text matching two tiers gets the lower suffix. For example, 5 with
                            // an urgent WO text gives "05*1.5".
                            if (msg.LikeEx(Mess, "%WO thường%") || msg.LikeEx(Mess, "%WO sửa chữa thường%") || msg.LikeEx(Mess, "%WO thay đèn  thường%"))
                            {
                                // SL*1.0: BT thường
                                // SỬA CHỮA thường
                                // THAY BÓNG ĐÈN thường
                                newRow[key] = a111.MergeEx("*1.0");
                                 
                            }
                            else if (msg.LikeEx(Mess, "%WO khẩn%") || msg.LikeEx(Mess, "%WO sửa chữa khẩn%") || msg.LikeEx(Mess, "%WO thay đèn  khẩn%"))
                            {
                                // SL*1.5: BT khẩn
                                // SỬA CHỮA khẩn
                                // THAY BÓNG ĐÈN khẩn
                                newRow[key] = a111.MergeEx("*1.5");
                            }
                            else if (msg.LikeEx(Mess, "%WO chủ nhật%") || msg.LikeEx(Mess, "%WO sửa chữa chủ nhật%") || msg.LikeEx(Mess, "%WO sửa chữa nước michirin%"))
                            {
                                // SL*2.0: BT CN
                                // SỬA CHỮA CN
                                // SỬA CHỮA nước Michirin: không điều kiện
                                newRow[key] = a111.MergeEx("*2.0");
                            }
                            else
                            {
                                // A positive price whose text matches no tier is shown as the bare
                                // two-digit quantity.
                                newRow[key] = a111;
                            }
                        }
                        else
                        {
                            newRow[key] = rw["DataActivity"].ToString();
                        }
                    }
                    else
                    {
                        newRow[key] = rw["DataActivity"].ToString();
                    }
                    // The note always carries the note text and the date formatted as dd/MM/yyyy.
                    // Staff and Result lines are added only when those fields are not blank.
                    string note = "Ghi chú: " + rw["note"].ToString() + "\n";
                    note = note + "Ngày: " + Convert.ToDateTime(rw["SampleDate"]).ToString("dd/MM/yyyy") + "\n";
                    if (!string.IsNullOrWhiteSpace(rw["Staff"].ToString()))
                    {
                        note = note + "Người thực hiện: " + rw["Staff"].ToString() + "\n";
                    }
                    if (!string.IsNullOrWhiteSpace(rw["Result"].ToString()))
                    {
                        note = note + "Kết quả: " + rw["Result"].ToString();
                    }
                    // The note goes under the day key followed by "note", for example "4note" for
                    // day 1.
                    newRow[key.MergeEx("note")] = note;
                }
                else
                {
                    // Days with no record get empty strings in both cells rather than being left
                    // unset.
                    key = (i + 3).ToString();
                    newRow[key] = string.Empty;
                    newRow[key.MergeEx("note")] = string.Empty;
                }
            }
        }

        /// <summary>
        /// Loads the inspection records and the asset list, then shapes them with getData into a
        /// table named maintenance sorted by SORT groups.
        /// </summary>
        public DataSet GetAssetLine()
        {
            DataSet myData = new DataSet();
            var date1 = GARRERIAMain.SystemVars["IO_PERIOD"].ToString();
            int logInterval;
            // Only the hour of SYS_ATTR_LOG_INTERVAL is used, so "07:30:00" gives 7, which filters
            // records by IO_PERIOD. A value that does not parse as a time throws FormatException.
            if (DateTime.TryParse(GARRERIAMain.SystemVars["SYS_ATTR_LOG_INTERVAL"].ToString(), out DateTime tmp))
            {
                logInterval = tmp.Hour;
            }
            else
            {
                throw new FormatException("T i m e   O f f  set(in day)   must fulfill the format HH:mm:ss." +
                    "\nTo change this configuration, please open [Power Options -> Power Options -> Chage Plan Setting]." +
                    "\nYou can specify the offset of as late as 23:59:59");
            }
            DataTable _bienban = new DataTable();

            // Records whose Kind is in the listed set, including the empty string, are left out of
            // the grid.
            string sql = "select * from HRM_TECH_INSPECT_LIST where" +
            " SampleDate between @sampleDaySt and @sampleDayEd and Kind not in(N'THAY MỰC',N'THAY BÌNH MỰC', N'Bàn ăn ca','','KTGDV','PDB',N'BẢO VỆ',N'TV MÁY XÚC THÙNG',N'TV MÁY XÚC CÀNH') and IO_PERIOD=@SYS_ATTR_LOG_INTERVAL";
            DbCommand dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbc, "sampleDaySt", DbType.Date, DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbc, "sampleDayEd", DbType.Date, DayEnd);
            GARRERIAMain.DbMain.AddInParameter(dbc, "SYS_ATTR_LOG_INTERVAL", DbType.Int32, logInterval);
            _bienban = GARRERIAMain.DbMain.LoadDataTable(dbc, this.TableName);

            // NAME falls back to MANAGER_NAME when NAMEs is null or empty, and to an empty string
            // when both are.
            sql = "select a.* from(SELECT a.STT,a.DivID,a.assetid,a.WorkingTeam,pbd.NumberRoom as RoomID,pbd.BlockID "+
            ",case when isnull(b.NAMEs,'') = '' then isnull(b.MANAGER_NAME,'') else b.NAMEs end  as NAME " +
            "FROM HRM_TECH_MAPPING_ASSETS_GROUP a " +
            "LEFT JOIN HRM_TECH_ASSETS_INFO b ON a.assetid=b.assetid " +
            "left join HRM_PMR_APARTMENT_ASSET c on c.P_ASSETS=a.assetid "+
            "LEFT join HRM_PMR_ROOM_BLOCK pbd on pbd.RoomBlockID  = c.LOCATION_ASSET_ID " +
            "  )a " +
            "WHERE 1=1";
            // Each filter clause is appended only when its value is not blank. All three
            // parameters are still added below either way.
            if (!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                sql = sql.MergeEx(" AND a.RoomID=@RoomID");
            }
            if (!string.IsNullOrWhiteSpace(BLOCK_ID))
            {
                sql = sql.MergeEx(" AND a.BlockID=@BlockID");
            }
            if (!string.IsNullOrWhiteSpace(Working_ID))
            {
                sql = sql.MergeEx(" AND a.WorkingTeam=@WorkingTeam");
            }

            dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbc, "RoomID", DbType.String, ROOM_ID);
            GARRERIAMain.DbMain.AddInParameter(dbc, "BlockID", DbType.String, BLOCK_ID);
            GARRERIAMain.DbMain.AddInParameter(dbc, "WorkingTeam", DbType.String, Working_ID);
            DataTable dataSourceRoom = GARRERIAMain.DbMain.LoadDataTable(dbc, "dataAssetLing");
            // SORT selects the three-rows-per-asset layout in getData.
            DataTable dataSreturn = getData(dataSourceRoom, _bienban, "maintenance", "SORT");
            
            myData.Tables.Add(dataSreturn);
            return myData;
        }
        /// <summary>
        /// Builds the output table from the asset list's schema plus a SORT column, one column per
        /// day of DayStart's month, and a Room column. It then adds rows for each asset in list
        /// order.
        /// </summary>
        private DataTable getData(DataTable dataSourceRoom, DataTable _bienban, string TableName, string sortCol)
        {
            DataTable tenmplate = dataSourceRoom.Copy();
            DataTable cpyBienBan = _bienban.Copy();
            DataTable Datatable = tenmplate.Clone();
            Datatable.TableName = TableName;
            // The day count follows DayStart's month only, so February in a leap year gives 29 day
            // columns.
            int dayofMonth = DateTime.DaysInMonth(DayStart.Year, DayStart.Month);
            var co3 = Datatable.Columns.Add("SORT");
            for (var i = 1; i <= dayofMonth; i++)
            {
                var col = Datatable.Columns.Add(i.ToString());

            }
            var coln = Datatable.Columns.Add("Room");

            int k = 0;
            foreach (DataRow row in tenmplate.Rows)
            {
                if (msg.LikeEx(sortCol, "SORT"))
                {
                    // Each asset gets three rows. k counts every row added across all assets.
                    for (int j = 0; j < 3; j++)
                    {
                        DataRow newRow = Datatable.NewRow();
                        k += 1;
                        newRow["SORT"] = k;
                        newRow["RoomID"] = row["RoomID"];
                        newRow["NAME"] = row["NAME"].ToString() + " (" + row["assetid"].ToString() + ")";

                        // Only the first of each three rows, where k % 3 == 1, gets the "Assett
                        // Code" label.
                        if (k % 3 == 1)
                        {
                            newRow["Room"] = "Assett Code";
                            // Both SORT formulas give the same group number to all three rows. For
                            // example, k = 1, 2, 3 give 1, and k = 4 gives 2.
                            newRow["SORT"] = (k / 3) + 1;

                            makeRows(newRow, dayofMonth, _bienban, DayStart, row["RoomID"].ToString());
                        }
                        else
                        {
                            newRow["SORT"] = (k - 1) / 3 + 1;
                            newRow["Room"] = "";
                            // The second and third rows read from a copy of the records but apply
                            // the same day lookup, so they get the same values as the first row.
                            makeRows(newRow, dayofMonth, cpyBienBan, DayStart, row["RoomID"].ToString());
                        }
                        Datatable.Rows.Add(newRow);
                    }
                }
                else
                {
                    DataRow newRow = Datatable.NewRow();
                    // Without SORT, each asset gets one row, and k steps by 3 so SORT runs 3, 6,
                    // 9.
                    k += 3;
                    newRow["SORT"] = k;
                    newRow["RoomID"] = row["RoomID"];
                    newRow["NAME"] = row["NAME"].ToString() + " (" + row["assetid"].ToString() + ")";
                    newRow["Room"] = "";
                    makeRows(newRow, dayofMonth, _bienban, DayStart, row["RoomID"].ToString());
                    Datatable.Rows.Add(newRow);
                }
            }

            return Datatable;
        }
    }
}
