/*
 * Reads lookup tables from the shared DataSet (organisations, employees and the shift codes in
 * v_Source) and edits rows of the plan DataTable, which has one Col_day_N column for each day of
 * the month. Import_Hr_Shift_Plan copies shift codes from an imported table into the plan rows of
 * the selected organisation, checks each code against v_Source, stamps Col_status and saves
 * through UpdateData. Count_Shift zeroes one counter column per shift code and then tallies each
 * day's code. Get_Period_Shift loads period registrations from the database and writes their codes
 * into the Col_day_N cells of one row. The import and the count both resolve the organisation
 * filter through GetListChildOrg, so v_sys_prOrg must be loaded before either runs.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Web;
using System.Net.Mail;
using HtmlAgilityPack;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan : ObjectBase
    {
        #region //Get Value Lookup
        /// <summary>
        /// Scans v_sys_prOrg in row order and returns PathComputer from the first row whose id
        /// matches, or an empty string. The stored id is trimmed but the argument is not, so a
        /// stored " 01 " matches "01" here.
        /// </summary>
        public string GetListChildOrg(string Pr_org_id)
        {
            foreach (DataRow drv_prOrg in DataSet.Tables["v_sys_prOrg"].Rows)
            {
                if (drv_prOrg["Pr_org_id"].ToString().Trim().Equals(Pr_org_id))
                {
                    return drv_prOrg["PathComputer"].ToString();
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// Unlike GetListChildOrg, the stored id is not trimmed here, so a stored " 01 " does not
        /// match "01".
        /// </summary>
        public string GetPrOrg_Name(string Pr_org_id)
        {
            foreach (DataRow drv_prOrg in DataSet.Tables["v_sys_prOrg"].Rows)
            {
                if (drv_prOrg["Pr_org_id"].ToString().Equals(Pr_org_id))
                {
                    return drv_prOrg["Name"].ToString();
                }
            }

            return string.Empty;
        }
        /// <summary>
        /// Returns the Name of the first v_sys_employee row whose Employee_id text equals the
        /// argument, or an empty string when no row matches.
        /// </summary>
        public string GetEmployee_Name(string employee_id)
        {
            foreach (DataRow drv_prOrg in DataSet.Tables["v_sys_employee"].Rows)
            {
                if (drv_prOrg["Employee_id"].ToString().Equals(employee_id))
                {
                    return drv_prOrg["Name"].ToString();
                }
            }

            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Returns true in every path that completes, including the early exit, so the result does
        /// not show whether any row was written.
        /// </summary>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)
        {
            string Employee_id = "Employee_id";
            string str_empl_id = tbl_sou.Columns[0].ToString();
            DateTime _Day_Start = Day_Start;
            //check lockdata
            if (Check_LockData(Day_Start) || cc90128dac88f8dc34074cc89f920ab87 == string.Empty)
            {
                // When Day_Start falls in locked data, or no organisation id is set in
                // cc90128dac88f8dc34074cc89f920ab87, nothing is changed and UpdateData is not
                // called.
                return true;
            }
            // Plan rows are later selected by exact equality between Pr_org_id and this
            // PathComputer value, and the value goes into the filter text without quote escaping.
            string stb = GetListChildOrg(cc90128dac88f8dc34074cc89f920ab87);
            foreach (DataRow drv_hr in tbl_sou.Rows)
            {
                // Only source rows whose trimmed employee id is longer than two characters are
                // imported, so blank and very short ids are skipped.
                if ((drv_hr.RowState != DataRowState.Deleted)
                    && (drv_hr != null)
                    && (drv_hr[str_empl_id] != null)
                    && (drv_hr[str_empl_id] != DBNull.Value)
                    && drv_hr[str_empl_id].ToString().Trim().Length > 2
                    )
                {
                    //tìm dòng của hr_shift_plan theo sys_employee
                    DataRow[] drs_hr_item_sp = DataTable.Select("Pr_org_id ='" + stb + "'" + " AND employee_id ='" + drv_hr[str_empl_id].ToString().Trim().Replace("'", "''") + "'");
                    foreach (DataRow drv_hr_item_sp in drs_hr_item_sp)
                    {
                        // The filter above compares against the trimmed id, but this check
                        // compares the trimmed id with the untrimmed Employee_id, so plan rows
                        // with padded ids are left unchanged.
                        if (drv_hr[str_empl_id].ToString().Trim().Equals(drv_hr_item_sp[Employee_id].ToString()))
                        {
                            //cap nhat du lieu
                            foreach (DataColumn dc_item_sp in DataTable.Columns)
                            {
                                // Only target columns whose names contain "Col_day_" receive
                                // values. Other columns, including Col_status, are not touched by
                                // this loop.
                                if (dc_item_sp.ColumnName.IndexOf("Col_day_") >= 0)
                                {
                                    int length = dc_item_sp.ColumnName.Length;
                                    foreach (DataColumn dc in tbl_sou.Columns)
                                    {
                                        // A source column that starts with "_Hr_shift_" is
                                        // never matched.
                                        if (dc.ColumnName.IndexOf("_Hr_shift_") > 0)
                                        {
                                            // The day key is the text before "_Hr_shift_" in the
                                            // source column. It is compared with the target column
                                            // name from index 8 onward, so both naming schemes
                                            // must line up for that offset.
                                            if (dc.ColumnName.Substring(0, dc.ColumnName.IndexOf("_Hr_shift_")).Equals(dc_item_sp.ColumnName.Substring(8)))
                                            {
                                                // A cell is copied only when it holds text longer
                                                // than one character after trimming, so blank and
                                                // one-character cells leave the existing plan value
                                                // in place.
                                                if (drv_hr[dc.ColumnName] != null)
                                                {
                                                    if (drv_hr[dc.ColumnName] != DBNull.Value)
                                                    {
                                                        if (drv_hr[dc.ColumnName].ToString().Trim().Length > 1)
                                                        {
                                                            // Rows.Find searches on the primary key of v_Source,
                                                            // so that table must have a primary key defined.
                                                            if (DataSet.Tables["v_Source"].Rows.Find(drv_hr[dc.ColumnName].ToString().Trim()) != null)
                                                            {
                                                                // A known code is stored in upper case. For example,
                                                                // " n1 " becomes "N1".
                                                                drv_hr_item_sp[dc_item_sp.ColumnName] = drv_hr[dc.ColumnName].ToString().Trim().ToUpper();
                                                            }
                                                            else
                                                            {
                                                                // A code that is not found in v_Source is still
                                                                // written, as the marker "E?", so the cell is
                                                                // overwritten and the row becomes Modified.
                                                                drv_hr_item_sp[dc_item_sp.ColumnName] = "E?";
                                                            };

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            //row status
                            if (drv_hr_item_sp.RowState == DataRowState.Modified)
                            {
                                // The Modified branch runs first. Setting Col_status leaves an
                                // Added row Added, so the second check still applies only to rows
                                // that were new.
                                drv_hr_item_sp["Col_status"] = cdb98deaeadb389acb6ab40e420e67d66;
                                drv_hr_item_sp.EndEdit();
                            }
                            if (drv_hr_item_sp.RowState == DataRowState.Added)
                            {
                                drv_hr_item_sp["Col_status"] = c19e0eb81bf516d5d4d0552238adf8b10;
                                drv_hr_item_sp.EndEdit();
                            }
                            //end rowstatus
                            drv_hr_item_sp.EndEdit();
                        }
                    }

                }
            }
            //Commit change

            UpdateData();
            // UpdateData runs once, after every source row has been processed, so all edits are
            // saved together.
            return true;
        }
        public bool Count_Shift()
        {
            try
            {
                // When the organisation id has no PathComputer entry, the lookup returns an empty
                // string and the method returns true without counting anything.
                string stb = GetListChildOrg(cc90128dac88f8dc34074cc89f920ab87);
                if (!string.IsNullOrEmpty(stb))
                {
                    // The second condition excludes plan rows whose employee_id is an empty
                    // string.
                    DataRow[] dra_rowAll = DataTable.Select("Pr_org_id ='" + stb + "'" + " AND employee_id <>'" + "'");
                    DataRow[] dra_row = dra_rowAll;
                    for (int j = 0; j < dra_row.Length; j++)
                    {
                        DataRow _row = dra_row[j];
                        // Every v_source code that also exists as a column of the plan table is
                        // reset to 0. A code with no matching column is skipped.
                        foreach (DataRow _row_sour in DataSet.Tables["v_source"].Rows)
                        {
                            if (DataTable.Columns.Contains(_row_sour["signfcode"].ToString()))
                            {
                                _row[_row_sour["signfcode"].ToString()] = 0;
                            }
                        }
                        _row.EndEdit();
                    }
                    // The second pass starts only after every counter has been zeroed, so counts
                    // from an earlier run do not add up.
                    dra_row = dra_rowAll;
                    for (int j = 0; j < dra_row.Length; j++)
                    {
                        DataRow _row = dra_row[j];
                        // Only the day-of-month numbers are used. With Day_Start on the 5th and
                        // Day_End on the 20th, the loop reads Col_day_5 through Col_day_20, and no
                        // day is read when the start day is larger than the end day.
                        for (int i = Day_Start.Day; i <= Day_End.Day; i++)
                        {
                            if (!string.IsNullOrEmpty(_row["Col_day_" + i].ToString()))
                            {
                                if (DataSet.Tables["v_source"].Rows.Find(_row["Col_day_" + i].ToString()) != null)
                                {
                                    // The column to increment is named by the day's code. For
                                    // example, "X" in Col_day_3 raises row["X"] from 0 to 1.
                                    _row[_row["Col_day_" + i].ToString()] = Convert.ToInt16(_row[_row["Col_day_" + i].ToString()]) + 1;
                                    _row.EndEdit();
                                }

                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;

        }
        public void Auto_Shift_Plan(DateTime date_start, DateTime date_end, string list_prOrg)
        {
        }

        /// <summary>
        /// Strips one pair of enclosing single quotes and turns doubled quotes back into single
        /// ones. For example, " 'A''B' " becomes A'B, while X and a lone ' are returned trimmed and
        /// otherwise unchanged.
        /// </summary>
        private static string ToInListValue(string value)
        {
            string item = value.Trim();
            if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
            {
                item = item.Substring(1, item.Length - 2).Replace("''", "'");
            }
            return item;
        }

        public DataRow Get_Period_Shift(DateTime date_start
            , DateTime date_start_select, DateTime date_end_select
            , string prOrg, DataRow _row_Dm_Hr_Shift)
        {
            try
            {


                DataRow _row_original = _row_Dm_Hr_Shift;
                string day_shift = string.Empty;

                // A null prOrg is treated as an empty string, which gives one empty id and one
                // parameter. For example, "'01','02'" gives @pr_org_0 = 01 and @pr_org_1 = 02.
                string[] orgIds = (prOrg ?? string.Empty).Split(',');
                string[] orgParams = new string[orgIds.Length];
                for (int k = 0; k < orgIds.Length; k++)
                {
                    orgParams[k] = "@pr_org_" + k;
                }

                string[] strSql = new string[16];
                strSql[0] = "SELECT" + System.Environment.NewLine;
                strSql[1] = "   emp.EMPLOYEE_ID,--Ma nhan vien" + System.Environment.NewLine; ;
                // A registration whose TYPE_STATUS has no matching v_source row still returns a
                // row, with a fixed label in place of the shift code.
                strSql[2] = "   CASE WHEN s.SIGNFCODE is null THEN N'Ngày lễ' ELSE s.SIGNFCODE END as SIGNFCODE,--Ma Ca lam viec" + System.Environment.NewLine;
                strSql[3] = "   plan.DAYVALUE --Ngay dang ky" + System.Environment.NewLine;
                strSql[4] = "FROM dbo.HR_TOR_OTDATA_PERIOD AS plan" + System.Environment.NewLine;
                strSql[5] = "   INNER JOIN v_hr_employee as emp on" + System.Environment.NewLine;
                strSql[6] = "   plan.EMPLOYEE_ID = emp.EMPLOYEE_ID" + System.Environment.NewLine;
                strSql[7] = "   LEFT JOIN dbo.v_source as s on " + System.Environment.NewLine;
                strSql[8] = "   plan.TYPE_STATUS =  s.SIGNFCODE" + System.Environment.NewLine;
                strSql[9] = "WHERE" + System.Environment.NewLine;
                strSql[10] = "       plan.TYPE_PRIOD in (8,9,10,12)" + System.Environment.NewLine;
                strSql[11] = "   AND plan.DAYVALUE >= CONVERT(DATE,@date_start_select)" + System.Environment.NewLine;
                strSql[12] = "   AND emp.pr_org_id in (" + string.Join(",", orgParams) + ")" + System.Environment.NewLine;
                // Rows are ordered by employee and then by day, and the filling loop below reads
                // them in that order.
                strSql[13] = "ORDER BY emp.EMPLOYEE_ID, plan.DAYVALUE" + System.Environment.NewLine;


                string SQL_command = string.Concat(strSql);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL_command);
                GARRERIAMain.DbMain.AddInParameter(cmd, "date_start_select", DbType.Date, date_start_select);
                for (int k = 0; k < orgIds.Length; k++)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_org_" + k, DbType.String, ToInListValue(orgIds[k]));
                }
                DataTable dt_Period_Shift = GARRERIAMain.DbMain.LoadDataTable(cmd, "Hr_Shift_Plan");

                // int_day is the number of days to process, counted from date_start.
                // int_day_selected is the number of those days to skip before writing begins.
                TimeSpan time_total = date_end_select.Subtract(date_start);
                TimeSpan time_select = date_start_select.Subtract(date_start);

                int int_day = time_total.Days;
                int int_day_selected = time_select.Days;
                int int_DayValue = date_start_select.Day;
                string cur_shift_code = string.Empty;
                // The result rows are read again from the top until the day budget is spent. For
                // example, with date_start on Jan 1, date_start_select on Jan 3 and
                // date_end_select on Jan 10, int_day is 9 and int_day_selected is 2. The first two
                // steps only skip, and the next seven write Col_day_3 through Col_day_9.
                while (int_day > 0 && dt_Period_Shift.Rows.Count > 0)
                {
                    foreach (DataRow _row in dt_Period_Shift.Rows)
                    {
                        // Each result row covers up to its maxday value of consecutive days before
                        // the next result row is used.
                        for (int i = 1; i <= Convert.ToInt32(_row["maxday"]); i++)
                        {
                            if (int_day < 1) break;
                            if (int_day_selected <= 0)
                            {
                                _row_original["Col_day_" + int_DayValue] =
                                    _row["signfcode"].ToString();
                                if (string.IsNullOrEmpty(cur_shift_code))
                                {
                                    // Only the first code written is kept. It is used later to
                                    // fill any empty days.
                                    cur_shift_code = _row["signfcode"].ToString();
                                }
                                int_DayValue = int_DayValue + 1;
                            }
                            else
                            {
                                int_day_selected = int_day_selected - 1;
                            }
                            int_day = int_day - 1;
                        }
                    }
                }
                /*Điền lịch làm việc trước đó của nhân viên.*/
                for (int i = 1; i <= 31; i++)
                {
                    // Days 1 to 31 are all checked, so the row must have all 31 Col_day_ columns.
                    // When nothing was written, cur_shift_code is empty and blank days stay blank.
                    if (string.IsNullOrEmpty(_row_original["Col_day_" + i].ToString()))
                    {
                        _row_original["Col_day_" + i] = cur_shift_code;
                    }
                }
                _row_original.EndEdit();
                // The returned row is the same object that was passed in, and its cells were
                // changed in place.
                return _row_original;

            }
            catch (Exception ex)
            {

                throw ex;
            }


        }
    }
}
