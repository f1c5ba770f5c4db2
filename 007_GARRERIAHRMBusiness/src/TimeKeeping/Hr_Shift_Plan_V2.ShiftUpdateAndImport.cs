/*
 * Reads, writes and imports per-employee shift codes, which are kept in one column per day of the
 * month. Update_Emp_Shift builds a parameterized SQL text from '@'-separated value lists and loads
 * its result into Table_01 of the object's DataSet. GetShift_ofDate reads one employee's code for
 * a date from the database, and GetShift_Info reads it from a table already in memory.
 * Import_Hr_Shift_Plan first asks Check_LockData whether the period starting at Day_Start is
 * locked. If it is not, it copies codes from a source table into the matching rows of DataTable,
 * checks each code against Table_10, and saves through UpdateData. IsHoliday checks a date against
 * the rows of Table_02.
 */
using System;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Tools;
using System.Data.Common;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V2 : ObjectBase
    {
        #region GARRERIA
        /// <summary>
        /// Builds the SQL text and its parameters in two matching passes. Each pass derives the
        /// same parameter names from a constant prefix plus the segment index, so the names in the
        /// text and the names added to the command always line up.
        /// </summary>
        private void Update_Emp_Shift(DateTime workday, DateTime daylunch, string strtmp, string strlunch)
        {
            // String.Split always returns at least one element, so both length checks below are
            // true even when the input is an empty string. In that case the list yields a single
            // empty segment.
            string[] v = strtmp.Split(new Char[] { '@' });
            string[] mv = strlunch.Split(new Char[] { '@' });
            string sqlupdate = Tools.Tools.MergeStr(
                       HRM_CONSTANTS.Hr_Shift_Plan,
                       GARRERIAMain.BuildParameterName(HRM_CONSTANTS.Day_work),
                       Sql_Variable.Equal,
                       GARRERIAMain.BuildParameterName(HRM_CONSTANTS.Working_Day_Code_V2)
                       );
            if (v.Length > (int)0)
            {
                sqlupdate = Tools.Tools.MergeStr(sqlupdate, Sql_Variable.Insert);
                // For "A@B@C" this appends three parameters whose names end in 0, 1 and 2, joined
                // by ColSplit and enclosed by Insert and FinishInsert.
                for (int i = 0; i < v.Length; i += (int)1)
                {
                    sqlupdate = Tools.Tools.MergeStr(
                        sqlupdate,
                        Sql_Variable.ParaInsert,
                        GARRERIAMain.BuildParameterName(Tools.Tools.MergeStr(HRM_CONSTANTS.Working_Day_01, i.ToString()))
                        );
                    if (i != v.Length - 1)
                    {
                        sqlupdate = Tools.Tools.MergeStr(sqlupdate, Sql_Variable.ColSplit);
                    }

                }
                sqlupdate = Tools.Tools.MergeStr(sqlupdate, Sql_Variable.FinishInsert);
            }
            if (mv.Length > (int)0)
            {
                sqlupdate = Tools.Tools.MergeStr(sqlupdate, Sql_Variable.Equal);
                for (int j = 0; j < mv.Length; j += (int)1)
                {
                    // Empty lunch segments are skipped, but the index still counts them. For
                    // example, "X@@Y" yields lunch parameters with indices 0 and 2 only. The
                    // matching skip in the parameter loop below must stay in step with this one.
                    if (!mv[j].ToString().Equals(String.Empty))
                    {
                        sqlupdate = Tools.Tools.MergeStr(
                            sqlupdate,
                            Sql_Variable.ParaLunch,
                            GARRERIAMain.BuildParameterName(Tools.Tools.MergeStr(HRM_CONSTANTS.Working_Day_Lunch, j.ToString()))
                            );
                        sqlupdate = Tools.Tools.MergeStr(sqlupdate, Sql_Variable.Equal);
                    }

                }
                sqlupdate = Tools.Tools.MergeStr(sqlupdate, Sql_Variable.FinishLunch);
            }
            sqlupdate = Tools.Tools.MergeStr(sqlupdate, Sql_Variable.FinishPara);

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlupdate);
            // Both dates are bound as DateTime values; the shift and lunch segments are bound as
            // strings.
            GARRERIAMain.DbMain.AddInParameter(cmd, HRM_CONSTANTS.Day_work, DbType.DateTime, workday);
            GARRERIAMain.DbMain.AddInParameter(cmd, HRM_CONSTANTS.Working_Day_Code_V2, DbType.DateTime, daylunch);

            if (v.Length > (int)0)
            {
                for (int j = 0; j < v.Length; j += (int)1)
                {
                    GARRERIAMain.DbMain.AddInParameter(
                        cmd,
                        Tools.Tools.MergeStr(HRM_CONSTANTS.Working_Day_01, j.ToString()),
                        DbType.String,
                        v[j]
                        );
                }
            }
            if (mv.Length > (int)0)
            {
                for (int j = 0; j < mv.Length; j += (int)1)
                {
                    if (!mv[j].ToString().Equals(String.Empty))
                    {
                        GARRERIAMain.DbMain.AddInParameter(
                            cmd,
                            Tools.Tools.MergeStr(HRM_CONSTANTS.Working_Day_Lunch, j.ToString()),
                            DbType.String,
                            mv[j]
                            );
                    }
                }
            }
            // The target table is cleared first, so the loaded rows replace the previous result
            // rather than being appended to it.
            if (DataSet.Tables[HRM_CONSTANTS.Table_01] != null)
            {
                DataSet.Tables[HRM_CONSTANTS.Table_01].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, HRM_CONSTANTS.Table_01);
        }

        /// <summary>
        /// Reads one employee's code for a date with a scalar query. Null or DBNull results become
        /// an empty string, and exceptions are rethrown to the caller.
        /// </summary>
        public static String GetShift_ofDate(GARRERIAMain ftsmain, string employee_id, DateTime day_work)
        {
            try
            {
                // The day of the month (1 to 31) is concatenated into the SQL text itself; for the
                // 7th, "7" directly follows Override_Day_work. The employee and the date are
                // passed as parameters.
                string sqlSource = Tools.Tools.MergeStr(
                                    HRM_CONSTANTS.Override_Day_work,
                                    day_work.Day.ToString(),
                                    Sql_Variable.ColName,
                                    ftsmain.BuildParameterName(HRM_CONSTANTS.Employee_id),
                                    Sql_Variable.Equal,
                                    ftsmain.BuildParameterName(HRM_CONSTANTS.Day),
                                    Sql_Variable.Paragh
                                    );

                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlSource);
                ftsmain.DbMain.AddInParameter(cmd, HRM_CONSTANTS.Employee_id, DbType.String, employee_id);
                ftsmain.DbMain.AddInParameter(cmd, HRM_CONSTANTS.Day, DbType.DateTime, day_work);
                object tmp = ftsmain.DbMain.ExecuteScalar(cmd);

                if (tmp != null)
                {
                    switch (tmp != DBNull.Value)
                    {
                        case true:
                            return tmp.ToString();
                    }
                }
                return String.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Performs the in-memory counterpart of GetShift_ofDate: it scans the rows in order and
        /// returns the day column of the first row whose Employee_id text equals employee_id.
        /// </summary>
        public static string GetShift_Info(DataTable hr_shift_plan, string employee_id, DateTime day_work)
        {
            try
            {
                // An empty employee_id, or an id found in no row, returns an empty string instead
                // of searching further.
                switch (employee_id != String.Empty)
                {
                    case true:

                        foreach (DataRow r in hr_shift_plan.Rows)
                        {
                            switch (r[HRM_CONSTANTS.Employee_id].ToString() == employee_id)
                            {
                                case true:
                                    // The column name is Days followed by the unpadded day number,
                                    // so the 5th reads column Days + "5". A missing column makes
                                    // the indexer throw, and that exception is rethrown.
                                    return r[HRM_CONSTANTS.Days + (day_work.Day).ToString()].ToString();
                            }
                        }
                        break;
                }
                return String.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Ham tra ve
        /// <summary>
        /// Stores the lock check result for the HR_SHIFT_PLAN lock type in the field and returns
        /// it.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                this.c7cce5f38e3c7a5dcedaf7de1c7c4083d = (PR.Pr_Sa_Lock.Check_LockData(
                    GARRERIAMain,
                    start_date,
                    PR.Pr_Sa_Lock_Type.HR_SHIFT_PLAN
                    ));

                return c7cce5f38e3c7a5dcedaf7de1c7c4083d;
            }
            catch
            {
                // On any exception the field is set to false while the method returns true.
                // Import_Hr_Shift_Plan therefore treats a failed check as locked and imports
                // nothing.
                this.c7cce5f38e3c7a5dcedaf7de1c7c4083d = false;
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Matches only rows whose date_from and date_to both fall on the given day. A row running
        /// from the 1st to the 3rd therefore does not match the 2nd.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            foreach (DataRow rHoliday in DataSet.Tables[HRM_CONSTANTS.Table_02].Rows)
            {
                if (Tools.Tools.CheckEqualDay(Convert.ToDateTime(rHoliday[HRM_CONSTANTS.date_from]), date_holiday))
                {
                    switch (Tools.Tools.CheckEqualDay(Convert.ToDateTime(rHoliday[HRM_CONSTANTS.date_to]), date_holiday))
                    {
                        case true:
                            return true;
                    }

                }
            }
            return false;
        }


        /// <summary>
        /// Returns false without changing anything when the period is locked. Otherwise it applies
        /// the import and saves, then returns true.
        /// </summary>
        public bool Import_Hr_Shift_Plan(DataTable tbl_sou)
        {
            // sql_u is the key column of the plan table. sql_ms is whatever the first column of
            // the source table is named, which is taken as the source's employee key.
            string sql_u = HRM_CONSTANTS.Employee_id;
            string sql_ms = tbl_sou.Columns[0].ToString();
            if (Check_LockData(Day_Start))
            {
                return false;
            }
            // Source rows that are deleted, or whose first column is null, DBNull or blank after
            // trimming, are skipped.
            foreach (DataRow r in tbl_sou.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    if (r != null)
                    {
                        if (r[sql_ms] != null)
                        {
                            if (r[sql_ms] != DBNull.Value)
                            {
                                if (r[sql_ms].ToString().Trim().Length > 0)
                                {
                                    // Every plan row whose key matches is updated, so duplicate
                                    // employee ids in the plan all receive the codes. When the
                                    // source holds the same employee twice, the later source row
                                    // overwrites the earlier one.
                                    foreach (DataRow r2 in DataTable.Rows)
                                    {
                                        if (Tools.Tools.CheckEqualString(r[sql_ms].ToString().Trim(), r2[sql_u].ToString()))
                                        {
                                            foreach (DataColumn c in DataTable.Columns)
                                            {
                                                try
                                                {
                                                    if (c.ColumnName.IndexOf(HRM_CONSTANTS.Days) >= 0)
                                                    {
                                                        foreach (DataColumn c2 in tbl_sou.Columns)
                                                        {
                                                            // A source column qualifies only when the
                                                            // Add_Hr_Shift_Plan marker appears after its first
                                                            // character. Its text before the marker must equal
                                                            // the last two characters of the plan column's name.
                                                            // For example, source column "12"+marker feeds a
                                                            // plan day column ending in "12".
                                                            if (c2.ColumnName.IndexOf(HRM_CONSTANTS.Add_Hr_Shift_Plan) > 0)
                                                            {
                                                                if (Tools.Tools.CheckEqualString(c2.ColumnName.Substring(0, c2.ColumnName.IndexOf(HRM_CONSTANTS.Add_Hr_Shift_Plan) ), c.ColumnName.Substring(c.ColumnName.Length-2)))
                                                                {
                                                                    if (r[c2.ColumnName] != null)
                                                                    {
                                                                        if (r[c2.ColumnName] != DBNull.Value)
                                                                        {
                                                                            // Blank source cells leave the existing plan value
                                                                            // unchanged.
                                                                            if (r[c2.ColumnName].ToString().Trim().Length > 0)
                                                                            {
                                                                                // Rows.Find looks the trimmed code up by the primary
                                                                                // key of Table_10, so that table needs a primary
                                                                                // key. A known code is stored trimmed and
                                                                                // upper-cased.
                                                                                if (DataSet.Tables[HRM_CONSTANTS.Table_10].Rows.Find(r[c2.ColumnName].ToString().Trim()) != null)
                                                                                {
                                                                                    r2[c.ColumnName] = r[c2.ColumnName].ToString().Trim().ToUpper();
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Any code not found in Table_10 is replaced by the
                                                                                    // Hr_Shift_Plan_Period_Id_S01 constant instead of
                                                                                    // being rejected.
                                                                                    r2[c.ColumnName] = HRM_CONSTANTS.Hr_Shift_Plan_Period_Id_S01;
                                                                                }
                                                                            }
                                                                        }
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

                                            }
                                            // Rows that received changes are marked with one
                                            // back-color value, and newly added rows with another.
                                            // Rows left unchanged keep their Unchanged state and
                                            // get no color.
                                            if (r2.RowState == DataRowState.Modified)
                                            {
                                                r2[HRM_CONSTANTS.Back_Color_Object_Name] = cdb98deaeadb389acb6ab40e420e67d66;
                                                r2.EndEdit();
                                            }
                                            if (r2.RowState == DataRowState.Added)
                                            {
                                                r2[HRM_CONSTANTS.Back_Color_Object_Name] = c19e0eb81bf516d5d4d0552238adf8b10;
                                                r2.EndEdit();
                                            }
                                            r2.EndEdit();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Changes are made on the in-memory rows first and then saved by a single UpdateData
            // call after all source rows are processed.
            this.UpdateData();

            return true;

        }
    }
}
