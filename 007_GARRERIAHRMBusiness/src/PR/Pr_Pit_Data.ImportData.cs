/*
 * Imports spreadsheet rows into the PIT data table, loads PIT records by employee and period, and
 * rounds values to configured decimal places. ImportData runs in one of two modes, chosen by a
 * system setting. In the first mode it updates each employee's latest existing period. In the
 * second it matches or adds rows by employee, start and end date within the Day_Start–Day_End
 * window. Imported spreadsheet rows are deleted from the input, so only rejected or unmatched rows
 * remain. LoadDataConfig must run before GetDecimalPlaces, because the lookup reads the
 * Pr_Data_Config table that it sets up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;

using Microsoft.Practices.EnterpriseLibrary.Global.Classes;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : ObjectBase
    {
        /// <summary>
        /// Writes valid rows of excelData into DataTable. Lookups rely on DataTable.PrimaryKey
        /// being (EMPLOYEE_ID, DAY_INSERT_START, DAY_INSERT_END) in that order, and on
        /// IsValidExcelData to filter input rows.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // When locked, nothing is imported and excelData is returned untouched.
            if (Is_lock)
            {
                return;
            }
            // True selects the latest-period update mode; false selects the per-period
            // match-or-insert mode.
            Boolean flag = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(CustomKeyType.IMPORT_CONFIG));
            // Server time rather than local time; in the second mode it is stamped into the
            // DAY_INSERT column.
            DateTime Now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            // Spreadsheet rows that were applied; they are deleted at the end so the caller sees
            // only the rows left over.
            List<DataRow> rowsDelete = new List<DataRow>();

            // Captured so the same key array is reassigned to DataTable after the import.
            DataColumn[] keyColumns = DataTable.PrimaryKey;
            if (flag)
            {
                string exceptColums = "DAY_INSERT_START,DAY_INSERT_END,EMPLOYEE_ID";     // key of pit data
                // Works on a detached copy, sorted newest start first, so removing rows below
                // leaves DataTable intact.
                DataTable dt = new DataView(DataTable, string.Empty, "day_insert_start desc", DataViewRowState.CurrentRows).ToTable();
                Dictionary<object, bool> seenEmployees = new Dictionary<object, bool>();
                // The index advances only when a row is kept, because RemoveAt shifts the next row
                // into slot i. If employee A has starts S3 and S1 in that order, S3 is kept and S1
                // is removed, leaving one row per employee with the latest start.
                for (int i = 0; i < dt.Rows.Count; )
                {
                    if (seenEmployees.ContainsKey(dt.Rows[i]["EMPLOYEE_ID"]))
                    {
                        dt.Rows.RemoveAt(i);
                    }
                    else
                    {
                        seenEmployees[dt.Rows[i]["EMPLOYEE_ID"]] = true;
                        i++;
                    }
                }
                // Keying the copy on EMPLOYEE_ID lets Find return that employee's latest period in
                // one lookup.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["EMPLOYEE_ID"] };
                foreach (DataRow drExcel in excelData.Rows)
                {
                    if (IsValidExcelData(drExcel, dm_template_detail))
                    {
                        // Employees with no existing period get no match, and their spreadsheet
                        // row stays in excelData.
                        DataRow editRow = dt.Rows.Find(drExcel["EMPLOYEE_ID"]);
                        if (editRow != null)
                        {
                            //Lay row hien tai
                            DataRow currentRow = DataTable.Rows.Find(new object[]{editRow["EMPLOYEE_ID"],
																      editRow["DAY_INSERT_START"],
																      editRow["DAY_INSERT_END"]});
                            // The composite lookup finds the real DataTable row behind the copy,
                            // so edits land in the bound table.
                            if (currentRow != null)
                            {
                                foreach (DataColumn columnExcel in excelData.Columns)
                                {
                                    if (!columnExcel.ColumnName.ToUpper().StartsWith("SYS_") || !columnExcel.ColumnName.ToUpper().StartsWith("DM_"))
                                    {
                                        if (DataTable.Columns.IndexOf(columnExcel.ColumnName) >= 0)
                                        {
                                            // The three key columns are never overwritten, so the
                                            // update changes values inside the existing period
                                            // without moving it to another key.
                                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(columnExcel.ColumnName, exceptColums))
                                            {
                                                currentRow[columnExcel.ColumnName] = drExcel[columnExcel.ColumnName];
                                            }
                                        }
                                    }
                                }
                                currentRow.EndEdit();
                                rowsDelete.Add(drExcel);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (DataRow dr in excelData.Rows)
                {
                    if (IsValidExcelData(dr, dm_template_detail))
                    {
                        string EMPLOYEE_ID = string.Empty;
                        // The dates default to the period bounds when their columns are absent. If
                        // a column is present but TryParseExact fails, the start becomes
                        // DateTime.MinValue and the end DateTime.MaxValue, and the checks below then
                        // send the row to the RESULTS branch.
                        DateTime DAY_INSERT_START = Day_Start;
                        DateTime DAY_INSERT_END = Day_End;

                        // Without an EMPLOYEE_ID column this returns from the whole method, so the
                        // deletion, AcceptChanges and key reassignment at the end do not run.
                        if (excelData.Columns.IndexOf("EMPLOYEE_ID") < 0)
                        {
                            return;
                        }
                        if (excelData.Columns.IndexOf("DAY_INSERT_START_INPUT") >= 0)
                        {
                            EMPLOYEE_ID = dr["DAY_INSERT_START_INPUT"].ToString();
                        }
                        if (excelData.Columns.IndexOf("DAY_INSERT_START") >= 0)
                        {
                            DateTime.TryParseExact(dr["DAY_INSERT_START"].ToString(), Consts.SQL_FORMAT_DATE_TIME, CultureInfo.InvariantCulture, DateTimeStyles.None, out DAY_INSERT_START);
                        }
                        if (excelData.Columns.IndexOf("DAY_INSERT_END") >= 0)
                        {
                            if (!DateTime.TryParseExact(dr["DAY_INSERT_END"].ToString(), Consts.SQL_FORMAT_DATE_TIME, CultureInfo.InvariantCulture, DateTimeStyles.None, out DAY_INSERT_END))
                            {
                                DAY_INSERT_END = DateTime.MaxValue;
                            }
                        }

                        if (IsValidExcelData(dr, dm_template_detail))
                        {
                            // A row is accepted only when its whole span lies inside the current
                            // period. For example, with no date columns, start equals Day_Start
                            // and end equals Day_End, so both checks pass.
                            if (DAY_INSERT_START.CompareTo(Day_Start) >= 0)
                            {
                                if (DAY_INSERT_END.CompareTo(Day_End) <= 0)
                                {
                                    // The three values must follow the column order of
                                    // DataTable.PrimaryKey in this mode.
                                    DataRow currentRow = DataTable.Rows.Find(new object[] { dr["EMPLOYEE_ID"],
																      				 DAY_INSERT_START,
																     				 DAY_INSERT_END});

                                    if (currentRow != null)
                                    {
                                        foreach (DataColumn columnExcel in excelData.Columns)
                                        {
                                            if (!columnExcel.ColumnName.ToUpper().StartsWith("SYS_") || !columnExcel.ColumnName.ToUpper().StartsWith("DM_"))
                                            {
                                                if (DataTable.Columns.IndexOf(columnExcel.ColumnName) >= 0)
                                                {
                                                    // The parsed or defaulted dates are stored instead
                                                    // of the raw cell text, and DAY_INSERT gets the
                                                    // server time instead of any spreadsheet value.
                                                    if ("DAY_INSERT_START".Equals(columnExcel.ColumnName))
                                                    {
                                                        currentRow[columnExcel.ColumnName] = DAY_INSERT_START;
                                                    }
                                                    else if ("DAY_INSERT_END".Equals(columnExcel.ColumnName))
                                                    {
                                                        currentRow[columnExcel.ColumnName] = DAY_INSERT_END;
                                                    }
                                                    else if ("DAY_INSERT".Equals(columnExcel.ColumnName))
                                                    {
                                                        currentRow[columnExcel.ColumnName] = Now;
                                                    }
                                                    else
                                                    {
                                                        currentRow[columnExcel.ColumnName] = dr[columnExcel.ColumnName];
                                                    }
                                                }
                                            }
                                        }

                                        currentRow.EndEdit();
                                        rowsDelete.Add(dr);
                                    }
                                    else
                                    {
                                        // No row exists for this employee and span, so a new row
                                        // is created with AddNew and filled from the spreadsheet.
                                        DataRow currentRow1 = AddNew();
                                        foreach (DataColumn columnExcel in excelData.Columns)
                                        {
                                            if (!columnExcel.ColumnName.ToUpper().StartsWith("SYS_") || !columnExcel.ColumnName.ToUpper().StartsWith("DM_"))
                                            {
                                                if (DataTable.Columns.IndexOf(columnExcel.ColumnName) >= 0)
                                                {
                                                    if ("DAY_INSERT_START".Equals(columnExcel.ColumnName))
                                                    {
                                                        currentRow1[columnExcel.ColumnName] = DAY_INSERT_START;
                                                    }
                                                    else if ("DAY_INSERT_END".Equals(columnExcel.ColumnName))
                                                    {
                                                        currentRow1[columnExcel.ColumnName] = DAY_INSERT_END;
                                                    }
                                                    else if ("DAY_INSERT".Equals(columnExcel.ColumnName))
                                                    {
                                                        currentRow1[columnExcel.ColumnName] = Now;
                                                    }
                                                    else
                                                    {
                                                        currentRow1[columnExcel.ColumnName] = dr[columnExcel.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                        // Written again after the loop so that rows from
                                        // spreadsheets without the date columns still get the
                                        // default period dates.
                                        currentRow1["DAY_INSERT_START"] = DAY_INSERT_START;
                                        currentRow1["DAY_INSERT_END"] = DAY_INSERT_END;
                                        currentRow1.EndEdit();
                                        rowsDelete.Add(dr);
                                    }
                                }
                                else
                                {
                                    // The row is not applied and stays in excelData with this
                                    // message in RESULTS.
                                    dr["RESULTS"] = STRING_RESULT_SYSTEM.DAY_INSERT_END_GREATER_THAN_DAY_END;
                                }
                            }
                            else
                            {
                                dr["RESULTS"] = STRING_RESULT_SYSTEM.DAY_INSERT_END_GREATER_THAN_DAY_END;
                            }
                        }
                    }
                }
            }
            // The marked rows belong to excelData. Delete only flags them, and AcceptChanges below
            // removes them for good.
            foreach (DataRow r in rowsDelete)
            {
                r.Delete();
            }
            excelData.AcceptChanges();
            // Puts back the key array captured at the start.
            DataTable.PrimaryKey = keyColumns;
        }

        /// <summary>
        /// Fills DataSet[TableName] with PIT rows joined to employee details, then rebinds
        /// DataTable to that table.
        /// </summary>
        public void LoadDataByEmpWeb()
        {
            string strSql = @"SELECT *
                              FROM PR_PIT_DATA, EMPLOYEE_VIEW 
                              WHERE EMPLOYEE_VIEW.EMPLOYEE_ID = PR_PIT_DATA.EMPLOYEE_ID ";
            // An empty Employee_id leaves out the employee filter, so every employee's rows in the
            // period are loaded.
            if (Employee_id != string.Empty)
            {
                strSql += " AND PR_PIT_DATA.EMPLOYEE_ID = @EMPLOYEE_ID ";
            }
            // Selects records whose DAY_START–DAY_END span lies fully inside Day_Start–Day_End.
            strSql = strSql + " AND DAY_START >= " + GARRERIAMain.BuildParameterName("DAY_INSERT_START") + " AND DAY_END <= " + GARRERIAMain.BuildParameterName("DAY_INSERT_END");

            DbCommand cmdSql = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // DbType.Date passes only the date part of each bound.
            GARRERIAMain.DbMain.AddInParameter(cmdSql, "DAY_INSERT_START", DbType.Date, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmdSql, "DAY_INSERT_END", DbType.Date, Day_End);
            GARRERIAMain.DbMain.AddInParameter(cmdSql, "EMPLOYEE_ID", DbType.String, Employee_id);

            // LoadDataSet fills the named table, and DataTable is then pointed at it so later
            // edits go to the loaded rows.
            GARRERIAMain.DbMain.LoadDataSet(cmdSql, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Rounds half away from zero. Places below 10 also allow negative counts, which round to
        /// tens, hundreds and so on.
        /// </summary>
        public static decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal result = decimal.Zero;
            try
            {
                const MidpointRounding midpointRounding = MidpointRounding.AwayFromZero;
                if (decimal_places < 10)
                {
                    decimal temp = decimal.One;
                    // Builds temp = 10^(10 - decimal_places). For example, 8 places gives 100, and
                    // -3 places gives 10^13.
                    for (Int32 i = 10; i > decimal_places; i -= 1)
                    {
                        temp *= 10;
                    }
                    // Scaling down, rounding at 10 places and scaling back has the effect of
                    // rounding at decimal_places. For -3 places, 12345678 / 10^13 rounds to
                    // 0.0000012346, and multiplying back gives 12346000. For 0 places, 2.5 becomes
                    // 3.
                    result = System.Math.Round(valueNumber / temp, 10, midpointRounding) * temp;
                }
                else
                {
                    // Math.Round on a decimal accepts 0 to 28 places. Larger values throw and are
                    // handled by the catch.
                    result = System.Math.Round(valueNumber, decimal_places, midpointRounding);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any failure, such as an overflowing scale when places are very negative or more
                // than 28 places, is logged and gives zero.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("Lỗi hàm MathRoundDecimal", ex);
                return decimal.Zero;
            }
        }
        /// <summary>
        /// Stores the form name and keeps Pr_Data_Config in step with this object's period and
        /// type.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            // On the first call the config object is only created. Its filters are not set here
            // and LoadData is not called.
            if (Pr_Data_Config == null)
            {
                Pr_Data_Config = new Pr_Data_Config(GARRERIAMain);
            }
            else
            {
                // On later calls the period, upper-cased form name and type are copied across
                // before reloading.
                Pr_Data_Config.Day_Start = Day_Start;
                Pr_Data_Config.Day_End = Day_End;
                Pr_Data_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                Pr_Data_Config.TimeKeeping_Type = TypeData.ToUpper();
                Pr_Data_Config.LoadData();
            }

        }

        /// <summary>
        /// Looks up the configured decimal places for one column of this form, with 5 as the
        /// default.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                short decimalPlaces = 5;
                // Requires Pr_Data_Config.DataTable to have a three-column key of form name, table
                // name and column name. A missing config table or key throws and falls to the
                // catch.
                DataRow droCheckConfig = Pr_Data_Config.DataTable.Rows.Find(new object[]{ c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(),
                                                                                              "PR_PIT_DATA",
                                                                                              name_columns});
                if (droCheckConfig != null)
                {
                    if (is_grid)
                    {
                        // For grids, zero or negative settings fall back to 5.
                        if (Convert.ToInt16(droCheckConfig["DECIMAL_PLACES_LIST"]) > 0)
                        {
                            decimalPlaces = Convert.ToInt16(droCheckConfig["DECIMAL_PLACES_LIST"]);
                        }
                        else
                        {
                            decimalPlaces = 5;
                        }
                    }
                    else
                    {
                        // Outside grids the stored value is used as is, including zero or negative
                        // values.
                        decimalPlaces = Convert.ToInt16(droCheckConfig["DECIMAL_PLACES_LIST"]);
                    }
                }
                return decimalPlaces;
            }
            catch
            {
                // Any failure, including a null DECIMAL_PLACES_LIST that Convert.ToInt16 cannot
                // cast, returns 5.
                return 5;
            }
        }
    }
}
