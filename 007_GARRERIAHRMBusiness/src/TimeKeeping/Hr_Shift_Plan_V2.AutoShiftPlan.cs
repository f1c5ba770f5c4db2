/*
 * Fills and tallies a monthly shift grid in which each row has one column per day of the month,
 * named by std.Abc from "Day_" and the day number, and one count column per shift ID from
 * Dm_Hr_Shift. Get_Period_Shift writes a rotating run of planned shifts from Tl_Shift_Plan into
 * one such row. Count_Shift then counts, for each row of base.DataTable, how many days between
 * Day_Start and Day_End hold each shift. Check_Auto_Shift_Plan builds DELETE text for one
 * organisation and day and returns it without running it. All database access goes through DbMain
 * on GARRERIAMain cast to FTSM.
 */
using DevExpress.XtraReports.Native;
using GARRERIA.ShareBusiness;
using System;
using System.Linq;
using FTSM = GARRERIA.Base.Systems.GARRERIAMainBase;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V2 : GARRERIA.Base.Classes.ObjectBase
    {
        #region properies
        #endregion
        #region  method

        /// <summary>
        /// Returns true when both passes finish, and any exception is rethrown, so this method
        /// never returns false.
        /// </summary>
        public bool Count_Shift( )
        {
            try{

                // The first pass sets to 0 every count column whose name matches a shift ID, so
                // each call recounts from zero instead of adding to earlier totals. Shift IDs that
                // have no matching column are skipped.
                foreach (System.Data.DataRow row in base.DataTable.Rows)
                {
                    foreach (System.Data.DataRow row_2 in base.DataSet.Tables["Dm_Hr_Shift"].Rows)
                    {
                        if (base.DataTable.Columns.Contains(row_2["ID"].ToString()))
                        {


                            row[row_2["ID"].ToString()] = 0;

                        }
                    }
                    row.EndEdit();

                }

                //Tính trong tháng
                foreach (System.Data.DataRow row in base.DataTable.Rows)
                {
                    // Only the day-of-month numbers of Day_Start and Day_End are used. For
                    // example, with the 1st to the 3rd and cells A, empty, A, column A ends at 2.
                    for (int i = this.Day_Start.Day; i <= this.Day_End.Day; i++)
                    {
                        if (!row[std.Abc("Day_", i.ToString())].ToString().Equals(string.Empty))
                        {
                            // Rows.Find looks up the cell by the primary key of Dm_Hr_Shift, so
                            // codes not found there are not counted. The count column named by the
                            // code is read as Int16 and then incremented.
                            if (base.DataSet.Tables["Dm_Hr_Shift"].Rows.Find(row[std.Abc("Day_", i.ToString())].ToString()) != null)
                            {
                                row[row[std.Abc("Day_", i.ToString())].ToString()] = Convert.ToInt16(row[row[std.Abc("Day_", i.ToString())].ToString()]) + 1;
                                row.EndEdit();
                            }
                        }
                    }
                }


            }catch(Exception ex)
            {
                throw ex;
            }
            return true;
        }
        public void Auto_Shift_Plan(DateTime date_start, DateTime date_end, string list_prOrg)
        {
         
        }

        /// <summary>
        /// Changes the passed DataRow in place and returns that same object, filling its Day_ cells
        /// from the organisation's active plans.
        /// </summary>
        public System.Data.DataRow Get_Period_Shift(DateTime date_start, DateTime date_start_select, DateTime date_end_select, string prOrg, System.Data.DataRow _row_Dm_Hr_Shift)
        {

            try
            {
                System.Data.DataRow _refRow = _row_Dm_Hr_Shift;

                // Selects plans dated on or after date_start_select whose shift has no
                // ShiftOfWeek, with the newest shift first. This order sets the rotation order
                // used below.
                string sql = std.tosqltext(
                    "SELECT Dm_Shift.ID,Dm_Shift.Dayover FROM Tl_Shift_Plan ",
                    " INNER JOIN Dm_Shift ON Tl_Shift_Plan.PrShift = Dm_Shift.ID ",
                    " WHERE  ",
                    " Tl_Shift_Plan.Day >= @Day AND ",
                    " Tl_Shift_Plan.PrOrg = @PrOrg AND ",
                    " Tl_Shift_Plan.Active = 1 AND ",
                    " Dm_Shift.ShiftOfWeek IS NULL ORDER BY Dm_Shift.CreatedDate DESC ");

                System.Data.Common.DbCommand _dbcmd = ((FTSM)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);

                ((FTSM)this.GARRERIAMain).DbMain.AddInParameter(_dbcmd, "Day", System.Data.DbType.DateTime, date_start_select);
                ((FTSM)this.GARRERIAMain).DbMain.AddInParameter(_dbcmd, "PrOrg", System.Data.DbType.String, prOrg);

                System.Data.DataTable _table_Tl_Shift_Plan = ((FTSM)this.GARRERIAMain).DbMain.LoadDataTable(_dbcmd, "Load_Tl_Shift_Plan");

                // _countDay counts the steps from date_start to date_end_select, and the loop runs
                // _countDay+1 steps. _countDay_Tmp is how many leading steps fall before
                // date_start_select and are used up without writing.
                TimeSpan dateTspan = date_end_select - date_start;
                TimeSpan dateTspan_Tmp = date_start_select - date_start;

                int _countDay = dateTspan.Days;
                int _countDay_Tmp = dateTspan_Tmp.Days;

                int Day_Y = date_start_select.Day;

                string ca = string.Empty;

                // Each plan row covers Dayover+1 consecutive days, and the row list repeats until
                // the steps run out. Example: date_start is the 1st, the selection is the 3rd to
                // 5th, and the rows are A (Dayover 1) then B (Dayover 0). A uses up the two
                // skipped steps, B goes into Day_3, then the list restarts and A fills Day_4 and
                // Day_5. If there are no plan rows, nothing is written.
                while (_countDay > -1 && _table_Tl_Shift_Plan.Rows.Count > 0)
                {
                   
                    foreach (System.Data.DataRow row_Tl_shift_plan in _table_Tl_Shift_Plan.Rows)
                    {
                        for (int z = 0; z <= Convert.ToInt32(row_Tl_shift_plan["Dayover"]); z++)
                        {
                            if (_countDay < 0)
                            {
                                break;
                            }
                            if (_countDay_Tmp <= 0)
                            {
                                _refRow[std.Abc("Day_", Day_Y.ToString())] = row_Tl_shift_plan["ID"].ToString();

                                // ca keeps the first shift written, which is B in the example
                                // above.
                                if (ca.Equals(string.Empty))
                                {
                                    ca = row_Tl_shift_plan["ID"].ToString();
                                }
                                Day_Y = Day_Y + 1;
                            }
                            else
                            {
                                _countDay_Tmp = _countDay_Tmp - 1;
                            }
                            _countDay = _countDay - 1;

                        }



                    }
                }

                // Every day column from 1 to 31 that is still empty gets ca. This covers days
                // outside the written span, and these cells are left empty if nothing was written.
                for (int i = 1; i <= 31; i = i + 1)
                {
                    if (_refRow[std.Abc("Day_", i.ToString())].ToString().Equals(string.Empty))
                    {
                        _refRow[std.Abc("Day_", i.ToString())] = ca;
                    }
                }

                _refRow.EndEdit();
                return _refRow;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds DELETE text for prOrg on date_start but does not execute it. Any failure returns
        /// an empty string, the same result as finding no rows.
        /// </summary>
        public string Check_Auto_Shift_Plan(DateTime date_start, string prOrg)
        {
            try
            {
                string content = string.Empty;
              
                string sql = std.tosqltext(" SELECT Tl_Shift_Plan.*  FROM Tl_Shift_Plan ", " WHERE Tl_Shift_Plan.Day = @Day AND Tl_Shift_Plan.PrOrg = @PrOrg AND Tl_Shift_Plan.Day_Change = 1 ");

                System.Data.Common.DbCommand _dbcmd = ((FTSM)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                ((FTSM)this.GARRERIAMain).DbMain.AddInParameter(_dbcmd, "Day", System.Data.DbType.DateTime, date_start);

                ((FTSM)this.GARRERIAMain).DbMain.AddInParameter(_dbcmd, "PrOrg", System.Data.DbType.String, prOrg);

                System.Data.DataTable _table = ((FTSM)this.GARRERIAMain).DbMain.LoadDataTable(_dbcmd, "Check_Auto_Shift_Plan");

                // Plans on that day marked Day_Change take precedence, and the details table is
                // read only when there are none.
                if(_table.Rows.Count>0)
                {
                    foreach(System.Data.DataRow row_ in _table.Rows)
                    {
                        if(content.Equals(string.Empty))
                        {
                            // Each matching row appends one DELETE keyed by its PrOrg and Day,
                            // with single quotes in PrOrg doubled.
                            content = std.tosqltext(" DELETE FROM Tl_Shift_Plan WHERE PrOrg ='", row_["PrOrg"].ToString().Replace("'", "''"), "' AND Day = '", row_["Day"].ToString());
                        }
                        else
                        {
                            content = std.tosqltext(content, " DELETE FROM Tl_Shift_Plan WHERE PrOrg ='", row_["PrOrg"].ToString().Replace("'", "''"), "' AND Day = '", row_["Day"].ToString());

                        }
                    }
                }
                else
                {
                    content = string.Empty;
                    sql = std.tosqltext(" SELECT Tl_Shift_Plan_Details.*  FROM Tl_Shift_Plan_Details ", " WHERE Tl_Shift_Plan_Details.DayOfMonth = @Day AND Tl_Shift_Plan_Details.PrOrg = @PrOrg ");

                    _dbcmd = ((FTSM)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                    ((FTSM)this.GARRERIAMain).DbMain.AddInParameter(_dbcmd, "Day", System.Data.DbType.DateTime, date_start);

                    ((FTSM)this.GARRERIAMain).DbMain.AddInParameter(_dbcmd, "PrOrg", System.Data.DbType.String, prOrg);

                    _table = ((FTSM)this.GARRERIAMain).DbMain.LoadDataTable(_dbcmd, "Check_Auto_Shift_Plan");
                    if (_table.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row_ in _table.Rows)
                        {
                            if (content.Equals(string.Empty))
                            {
                                // In this branch each DELETE also matches the Dayover value of the
                                // details row.
                                content = std.tosqltext("DELETE FROM Tl_Shift_Plan WHERE PrOrg ='", row_["PrOrg"].ToString().Replace("'", "''"), "' AND Dayover = '", row_["Dayover"].ToString(), "' AND Day = '", row_["Day"].ToString(), "' ");
                            }
                            else
                            {
                                content = std.tosqltext(content, " DELETE FROM Tl_Shift_Plan WHERE PrOrg ='", row_["PrOrg"].ToString().Replace("'", "''"), "' AND Dayover = '", row_["Dayover"].ToString(), "' AND Day = '", row_["Day"].ToString());
                            }
                        }
                    }
                }

                return content;
            }
            catch(Exception)
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
