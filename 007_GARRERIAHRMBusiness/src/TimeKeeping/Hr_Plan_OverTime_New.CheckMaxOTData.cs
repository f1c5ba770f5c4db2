/*
 * Checks overtime plan rows against their overtime limits when the plan is being approved or
 * submitted, and either throws on the first breach or writes JSON error codes into a chosen column
 * of each breaching row. The method reads the limit columns and saved overtime of the grid's
 * employees into two in-memory tables. It copies the limits onto edited rows, then compares grid
 * hours plus saved hours against yearly and monthly limits when approving, or a daily limit when
 * submitting. With isThrow false, no limit comparison runs: only the refresh of edited rows and
 * the two queries take place.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using System.Data;
using System.Data.Common;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        /// <summary>
        /// dt defaults to the object's DataTable, and column names the cell that collects error
        /// codes as a JSON object mapping a field name to a list of message codes. With isThrow
        /// true and a column given, breaches are recorded and processing continues. With isThrow
        /// true and no column, the first breach throws. Grid rows must have a string EMPLOYEE_ID,
        /// an int STATUS_APPROVED, string YEAR and MONTH, a date DATE_APPLY and DATE_OVERTIME, and
        /// a decimal HOUR_OT, or the typed Field reads fail.
        /// </summary>
        public void CheckMaxOTData(DataTable dt = null, bool isThrow = false, string column = "")
        {
            // Both checks run only in approve or submit mode. If neither flag is 1, the method
            // returns without touching the rows.
            if (IsApprove == 1 || IsSubmit == 1)
            {
                var isBaoThai_5day = 0;
                try
                {
                    isBaoThai_5day = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(GARRERIACommon.ParamIsBaoThai5day));
                }
                catch (Exception ex)
                {

                }


                // Everything below reads and writes dt. The approval-limit exceptions, however,
                // take their row index from DataTable.
                if (dt == null) dt = DataTable;
                // Only rows with an EMPLOYEE_ID are collected here. Their ids, together with the
                // LIST_EMPLOYEE_FUNCTION values below, decide which employees the second query
                // loads.
                var rowDs = dt.AsEnumerable().Where(x => x.Field<string>("EMPLOYEE_ID") != null).ToArray();
                var lstEmployee = new string[] { };
                if (rowDs != null)
                {
                    if (rowDs.Length != 0)
                    {
                        lstEmployee = rowDs.Select(x => x.Field<string>("EMPLOYEE_ID")).ToArray();
                    }
                }

                // The rows with a non-null LIST_EMPLOYEE_FUNCTION form the working set for all
                // later limit checks. Rows without it are never compared against a limit.
                var rowDsdm = dt.AsEnumerable().Where(x => x.Field<string>("LIST_EMPLOYEE_FUNCTION") != null).ToArray();
                var arrEmployeefunction = new string[] { };
                if (rowDsdm != null)
                {
                    if (rowDsdm.Length != 0)
                    {
                        arrEmployeefunction = rowDsdm
                                            .Where(x => x.Field<string>("LIST_EMPLOYEE_FUNCTION") != null)
                                            .Select(x => x.Field<string>("LIST_EMPLOYEE_FUNCTION")).ToArray();
                    }
                }
                // Employee ids and function-list values are joined into one delimited string. If
                // both arrays are empty, whereStringDm stays empty and the second query is not
                // narrowed by employee.
                var lstEmpAndManager = Functions.Join(GARRERIACommon.SplitDelimiter,
                    new string[][] { lstEmployee, arrEmployeefunction });

                // When non-empty, this clause is appended to both variants of the second query. It
                // limits the saved overtime to the listed employees.
                var whereStringDm = string.IsNullOrEmpty(lstEmpAndManager) ? string.Empty
                    : string.Concat("AND A.EMPLOYEE_ID IN ",
                    Functions.PopulateString(lstEmpAndManager));


                // The first query uses only the distinct employees of the working-set rows. Grid
                // rows with an employee but no function list do not get their limits loaded.
                var lstEmployeeTotal = new string[] { };
                if (rowDsdm.Length != 0)
                {
                    lstEmployeeTotal = rowDsdm.Select(x => x.Field<string>("EMPLOYEE_ID")).Distinct().ToArray();
                }
                var lstEmployeeOt = string.Join(GARRERIACommon.SplitDelimiter, lstEmployeeTotal);

                // The query returns one row per saved overtime plan of each employee, carrying the
                // per-record limit texts and the employee's shift fields. Later lookups take the
                // first row that matches on employee, year and month.
                var strSQLSum = @"
                                SELECT			A.EMPLOYEE_ID
                                                ,A.YEAR
                                                ,A.MONTH
                                                ,A.HOUR_OT
                                                ,A.TEXT_HOUR_OT_MAX
                                                ,A.TEXT_HOUR_OT_MONTH_MAX
                                                ,A.TEXT_HOUR_OT_YEAR_MAX
                                                ,B.WORK_SHIFT_CAL
                                                ,B.DEFAULT_DURATION
                                
                                FROM			HR_PLAN_OVERTIME A
                                INNER JOIN		HR_EMPLOYEE B ON A.EMPLOYEE_ID = B.EMPLOYEE_ID 
                                WHERE			1 = 1 
                                                AND A.EMPLOYEE_ID IN " + Functions.PopulateString(lstEmployeeOt) + @"
                                                ";

                var command = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLSum);
                GARRERIAMain.DbMain.AddInParameter(command, "@QueryDynamic", DbType.String, lstEmployeeOt);
                var dt_sum = GARRERIAMain.DbMain.LoadDataTable(command, "HR_EMPLOYEE");
                DataView dv = new DataView(dt_sum);
                dv.Sort = "EMPLOYEE_ID";


                // Rows whose STATUS_APPROVED is 2 are refreshed with current limits. Field<int>
                // throws if any row in dt holds a null there.
                var dr_chanhSua = dt.AsEnumerable().Where(x => x.Field<int>("STATUS_APPROVED") == 2).ToArray();
                if (dr_chanhSua.Length != 0)
                {
                    foreach (var row in dr_chanhSua)
                    {
                        // Only rows changed since the last AcceptChanges are refreshed. Unchanged
                        // or newly added rows keep their values.
                        if (row.RowState == DataRowState.Modified)
                        {
                            // The approval flag is written onto the row before the limits are
                            // copied, so the saved row carries the mode in which it was checked.
                            if (row.Table.Columns.Contains("IS_APPROVED"))
                            {
                                row["IS_APPROVED"] = IsApprove;
                            }
                            // The overtime date is mapped to its overtime period through
                            // Functions.PeriodStart and PeriodEnd. The period end then fixes the
                            // view year and month used for the limit lookup.
                            var whereOt = Convert.ToDateTime(row["DATE_OVERTIME"]);
                            var startFormWhereOt = Functions.PeriodStart(GARRERIAMain, whereOt, GARRERIAParameters.OverTime);
                            var endformWhereOt = Functions.PeriodEnd(GARRERIAMain, whereOt, GARRERIAParameters.OverTime);
                            // YEAR_VIEW and MONTH_VIEW are later read by the daily check in submit
                            // mode. For rows skipped here, those columns must already hold values.
                            if (row.Table.Columns.Contains("YEAR_VIEW"))
                            {
                                row["YEAR_VIEW"] = endformWhereOt.Year;
                            }
                            if (row.Table.Columns.Contains("MONTH_VIEW"))
                            {
                                row["MONTH_VIEW"] = endformWhereOt.Month;
                            }
                            var startPeriodWhereOt = startFormWhereOt.ToString("yyyyMMdd");
                            // The limit row is matched on the year and month of the period end,
                            // as for YEAR_VIEW and MONTH_VIEW. With no match, the row keeps the
                            // limit values it already had.
                            var dr_sum = dt_sum.Select($"EMPLOYEE_ID = '{row["EMPLOYEE_ID"]}' AND YEAR = {endformWhereOt.Year} AND MONTH = {endformWhereOt.Month}");
                            // Each copy is guarded by Columns.Contains, so a grid lacking a limit
                            // column still gets the others.
                            if (dr_sum.Length != 0)
                            {
                                if (row.Table.Columns.Contains("WORK_SHIFT_CAL"))
                                {
                                    row["WORK_SHIFT_CAL"] = dr_sum[0]["WORK_SHIFT_CAL"];
                                }
                                if (row.Table.Columns.Contains("DEFAULT_DURATION"))
                                {
                                    row["DEFAULT_DURATION"] = dr_sum[0]["DEFAULT_DURATION"];
                                }
                                if (row.Table.Columns.Contains("TEXT_HOUR_OT_MAX"))
                                {
                                    row["TEXT_HOUR_OT_MAX"] = dr_sum[0]["TEXT_HOUR_OT_MAX"];
                                }
                                if (row.Table.Columns.Contains("TEXT_HOUR_OT_MONTH_MAX"))
                                {
                                    row["TEXT_HOUR_OT_MONTH_MAX"] = dr_sum[0]["TEXT_HOUR_OT_MONTH_MAX"];
                                }
                                if (row.Table.Columns.Contains("TEXT_HOUR_OT_YEAR_MAX"))
                                {
                                    row["TEXT_HOUR_OT_YEAR_MAX"] = dr_sum[0]["TEXT_HOUR_OT_YEAR_MAX"];
                                }
                            }
                        }
                    }
                }
                // YEAR and MONTH are read as strings from the working set. Their distinct values
                // become the IN lists of the saved-overtime query.
                var lstYear = rowDsdm.Select(x => x.Field<string>("YEAR")).Distinct().ToArray();
                var whereStringYear = string.Join(GARRERIACommon.SplitDelimiter, lstYear);
                var arrMonth = rowDsdm.Select(x => x.Field<string>("MONTH")).Distinct().ToArray();
                var whereStringMonth = string.Join(GARRERIACommon.SplitDelimiter, arrMonth);


                // In approve mode, saved overtime is loaded for the years present in the grid.
                // Rows come back ordered by employee.
                var strSQLAll = string.Concat(@"SELECT	A.EMPLOYEE_ID
							,A.HOUR_OT
							,YEAR
							,MONTH
							,DAY
							,DEPARTMENT_ID
							,CAST(DATE_SUBMIT AS DATE) AS DATE_SUBMIT
							,A.IS_FROM_BTHAI
							,A.EMPLOYEE_MANAGE_ID
				FROM		HR_PLAN_OVERTIME A
				WHERE		A.YEAR IN ", Functions.PopulateString(whereStringYear), @"
							", whereStringDm, @"
				ORDER BY	A.EMPLOYEE_ID");

                // In submit mode, the query filters on month only, so any year with those months
                // is loaded. When both flags are 1, this month query replaces the year one, and
                // the approval sums below also run over this month-filtered table.
                if (IsSubmit == 1)
                {
                    strSQLAll = string.Concat(@"SELECT	A.EMPLOYEE_ID
							,A.HOUR_OT
							,YEAR
							,MONTH
							,DAY
							,DEPARTMENT_ID
							,CAST(DATE_SUBMIT AS DATE) AS DATE_SUBMIT
							,A.IS_FROM_BTHAI
							,A.EMPLOYEE_MANAGE_ID
				FROM		HR_PLAN_OVERTIME A
				WHERE		MONTH IN ", Functions.PopulateString(whereStringMonth), @"
							", whereStringDm, @"
				ORDER BY	A.EMPLOYEE_ID");
                }
                command = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLAll);
                GARRERIAMain.DbMain.AddInParameter(command, "@WhereStringYear", DbType.String, whereStringYear);
                GARRERIAMain.DbMain.AddInParameter(command, "@whereStringMonth", DbType.String, whereStringMonth);
                var dt_hour_ot = GARRERIAMain.DbMain.LoadDataTable(command, "HR_PLAN_OVERTIME");
                DataView dv_hour_ot = new DataView(dt_hour_ot);
                dv_hour_ot.Sort = "EMPLOYEE_ID";

                // The approval branch first flags edited rows that got no monthly or yearly limit.
                // It then checks summed hours per employee per year and per month.
                if (IsApprove == 1)
                {
                    if (dr_chanhSua.Length != 0)
                    {
                        foreach (var row in dr_chanhSua)
                        {
                            if (row.RowState == DataRowState.Modified)
                            {
                                // A null cell, or a missing column, yields an empty string. If
                                // deserialization gives null, an empty dictionary is used, so
                                // codes already in the cell are kept and extended.
                                var strText = string.Empty;
                                if (row.Table.Columns.Contains(column))
                                {
                                    if (row[column] != DBNull.Value)
                                    {
                                        strText = row[column].ToString();
                                    }
                                }
                                var value = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(strText);
                                if (value == null) value = new Dictionary<string, List<string>>();
                                // With isThrow false, this loop only parses the cell and checks no
                                // missing limit.
                                if (isThrow)
                                {
                                    // With a column to write to, both missing limits can be
                                    // recorded on the same row. The exception objects built here
                                    // are not thrown.
                                    if (!string.IsNullOrEmpty(column))
                                    {
                                        // The text reads as department, employee and overtime date
                                        // in day/month/year form. For example, it gives "D01 - E05
                                        // - OT: 07/03/2024" for those values.
                                        var arrStr = new string[] {
                                    row["DEPARTMENT_ID"].ToString(),
                                    " - ",
                                    row["EMPLOYEE_ID"].ToString(),
                                    " - OT: ",
                                    Convert.ToDateTime(row["DATE_OVERTIME"]).ToString("dd/MM/yyyy")
                                };
                                        var comment = string.Concat(arrStr);

                                        // A limit counts as missing when the cell is null or
                                        // DBNull, which happens when the earlier lookup found no
                                        // limit row.
                                        if (row.Table.Columns.Contains("TEXT_HOUR_OT_MONTH_MAX"))
                                        {
                                            if (row["TEXT_HOUR_OT_MONTH_MAX"] == null || row["TEXT_HOUR_OT_MONTH_MAX"] == DBNull.Value)
                                            {
                                                new GARRERIAException(null, "MSG_145879", TableName, "DATE_OVERTIME", dt.Rows.IndexOf(row)).Data[GARRERIACommon.DataExceptionKey] = comment;
                                                value.TryAdd("TEXT_HOUR_OT_MONTH_MAX", new List<string>()).Add("MSG_145879");
                                            }
                                        }
                                        if (row.Table.Columns.Contains("TEXT_HOUR_OT_YEAR_MAX"))
                                        {
                                            if (row["TEXT_HOUR_OT_YEAR_MAX"] == null || row["TEXT_HOUR_OT_YEAR_MAX"] == DBNull.Value)
                                            {
                                                new GARRERIAException(null, "A03077", TableName, "DATE_OVERTIME", DataTable.Rows.IndexOf(row)).Data[GARRERIACommon.DataExceptionKey] = comment;
                                                value.TryAdd("TEXT_HOUR_OT_YEAR_MAX", new List<string>()).Add("A03077");
                                            }
                                        }
                                        // The dictionary is serialized back only after both
                                        // checks, so one write keeps the codes of both limits.
                                        if (row.Table.Columns.Contains(column))
                                        {
                                            row[column] = JsonConvert.SerializeObject(value);
                                        }
                                    }
                                    else
                                    {
                                        // Without a column, the monthly limit is checked before
                                        // the yearly one. Only the first missing limit is
                                        // reported, because the throw ends the method.
                                        var arrStr = new string[] {
                                    row["DEPARTMENT_ID"].ToString(),
                                    " - ",
                                    row["EMPLOYEE_ID"].ToString(),
                                    " - OT: ",
                                    Convert.ToDateTime(row["DATE_OVERTIME"]).ToString("dd/MM/yyyy")
                                };
                                        var comment = string.Concat(arrStr);

                                        if (row.Table.Columns.Contains("TEXT_HOUR_OT_MONTH_MAX"))
                                        {
                                            if (row["TEXT_HOUR_OT_MONTH_MAX"] == null || row["TEXT_HOUR_OT_MONTH_MAX"] == DBNull.Value)
                                            {
                                                throw new GARRERIAException(null, "MSG_145879", TableName, "DATE_OVERTIME", dt.Rows.IndexOf(row)) { Data = { [GARRERIACommon.DataExceptionKey] = comment } };
                                            }
                                        }
                                        if (row.Table.Columns.Contains("TEXT_HOUR_OT_YEAR_MAX"))
                                        {
                                            if (row["TEXT_HOUR_OT_YEAR_MAX"] == null || row["TEXT_HOUR_OT_YEAR_MAX"] == DBNull.Value)
                                            {
                                                throw new GARRERIAException(null, "A03077", TableName, "DATE_OVERTIME", DataTable.Rows.IndexOf(row)) { Data = { [GARRERIACommon.DataExceptionKey] = comment } };
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The totals checks run only when isThrow is true.
                    if (isThrow)
                    {
                        // Grid hours are summed per employee per calendar year of DATE_APPLY. This
                        // is not the period-end year used for YEAR_VIEW.
                        var grOtYearcutDt = (from dtRow in rowDsdm
                                             group dtRow by new
                                             {
                                                 Year = Convert.ToDateTime(dtRow.Field<DateTime>("DATE_APPLY")).Year,
                                                 EmployeeId = dtRow.Field<String>("EMPLOYEE_ID")
                                             } into g
                                             select new
                                             {
                                                 EmployeeId = g.Key.EmployeeId,
                                                 YearView = g.Key.Year,
                                                 HourOt = g.Sum(x => x.Field<decimal>("HOUR_OT"))
                                             }).ToArray();
                        foreach (var item in grOtYearcutDt)
                        {
                            // If no limit row matches, the yearly limit stays 0. Then any positive
                            // grid hours exceed it unless the saved sum is negative.
                            decimal yearSql = 0;
                            var drYear = dt_sum.Select($"EMPLOYEE_ID = '{item.EmployeeId}' AND YEAR = {item.YearView}");

                            if (drYear.Length != 0)
                            {
                                yearSql = Convert.ToDecimal(drYear[0]["TEXT_HOUR_OT_YEAR_MAX"]);
                            }
                            // Compute returns DBNull when no saved row matches, so the next line
                            // maps that to 0 before conversion.
                            var objOt = dt_hour_ot.Compute("SUM(HOUR_OT)", $"EMPLOYEE_ID = '{item.EmployeeId}' AND YEAR = {item.YearView}");
                            objOt = objOt == DBNull.Value || objOt == null ? 0 : objOt;
                            var fSumOt = Convert.ToDecimal(objOt);
                            // The check passes while the grid hours fit in the remaining
                            // allowance. For example, with a limit of 300, 280 hours saved and 25
                            // in the grid: 25 > 300 - 280 = 20, so the limit is breached.
                            if (item.HourOt > yearSql - fSumOt)
                            {


                                var contentMes = GARRERIAMessages.MsgPassMaxTotalOvertime;
                                // Arguments are passed in the order employee, year, grid hours,
                                // saved hours, limit, matching the placeholders of the message
                                // text.
                                var obj = new object[]
                                {
                                item.EmployeeId,
                                item.YearView,
                                item.HourOt,
                                fSumOt,
                                yearSql
                                };
                                var comment = string.Format(contentMes, obj);

                                var ex = new GARRERIAException("MSG_111060", comment);
                                ex.Data[GARRERIACommon.DataExceptionKey] = comment;
                                // With a column, the breach is recorded and checking continues
                                // with the next group. Without one, the first breach is thrown.
                                if (!string.IsNullOrEmpty(column))
                                {
                                    // Every working-set row of the employee is marked, including
                                    // rows whose DATE_APPLY falls in other years.
                                    var rowEm = rowDsdm
                                            .Where(x => x.Field<string>("EMPLOYEE_ID") == item.EmployeeId).ToArray();

                                    for (int i = 0; i < rowEm.Length; i++)
                                    {
                                        var row = rowEm[i];
                                        var strText = string.Empty;
                                        if (row.Table.Columns.Contains(column))
                                        {
                                            if (row[column] != DBNull.Value)
                                            {
                                                strText = row[column].ToString();
                                            }
                                        }
                                        var value = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(strText);
                                        if (value == null) value = new Dictionary<string, List<string>>();

                                        // The year code goes under the TEXT_HOUR_OT_YEAR_MAX key
                                        // of the cell. A row flagged several times gets the code
                                        // once per flag.
                                        value.TryAdd("TEXT_HOUR_OT_YEAR_MAX", new List<string>()).Add("MSG_111060");

                                        if (row.Table.Columns.Contains(column))
                                        {
                                            row[column] = JsonConvert.SerializeObject(value);
                                        }
                                    }
                                }
                                else
                                {
                                    throw ex;
                                }
                            }
                        }
                        // The same check runs per employee, year and month of DATE_APPLY, against
                        // the monthly limit and the saved hours of that month.
                        var grOtMonthcutDt = (from dtRow in rowDsdm

                                              group dtRow by new
                                              {
                                                  EmployeeId = dtRow.Field<String>("EMPLOYEE_ID"),
                                                  YearView = Convert.ToDateTime(dtRow.Field<DateTime>("DATE_APPLY")).Year,
                                                  MonthView = Convert.ToDateTime(dtRow.Field<DateTime>("DATE_APPLY")).Month
                                              } into g
                                              select new
                                              {
                                                  EmployeeId = g.Key.EmployeeId,
                                                  YearView = g.Key.YearView,
                                                  MonthView = g.Key.MonthView,
                                                  HourOt = g.Sum(x => x.Field<decimal>("HOUR_OT"))
                                              }).ToArray();

                        foreach (var item in grOtMonthcutDt)
                        {
                            // A missing monthly limit row leaves the limit at 0, so any positive
                            // grid hours for that month are flagged.
                            decimal monthSQL = 0;
                            var drMonih = dt_sum.Select($"EMPLOYEE_ID = '{item.EmployeeId}' AND YEAR = {item.YearView} AND MONTH = {item.MonthView}");
                            if (drMonih.Length != 0)
                            {
                                monthSQL = Convert.ToDecimal(drMonih[0]["TEXT_HOUR_OT_MONTH_MAX"]);
                            }
                            var objMonthOtcu = dt_hour_ot.Compute("SUM(HOUR_OT)", $"EMPLOYEE_ID = '{item.EmployeeId}' AND YEAR = {item.YearView} AND MONTH = {item.MonthView}");
                            objMonthOtcu = objMonthOtcu == null || objMonthOtcu == DBNull.Value ? 0 : objMonthOtcu;
                            var fSumHourOt = Convert.ToDecimal(objMonthOtcu);

                            // For example, with a limit of 40, 30 hours saved and 12 in the grid:
                            // 12 > 40 - 30 = 10, so the limit is breached.
                            if (item.HourOt > monthSQL - fSumHourOt)
                            {


                                var contentMes = GARRERIAMessages.MsgPassMaxTotalOvertime;
                                // Here the month comes before the year. The monthly message
                                // therefore gets six arguments in the same format string the
                                // yearly message filled with five.
                                var obj = new object[]
                                {
                                item.EmployeeId,
                                item.MonthView,
                                item.YearView,
                                item.HourOt,
                                fSumHourOt,
                                monthSQL
                                };
                                var comment = string.Format(contentMes, obj);

                                var ex = new GARRERIAException("MSG_111043", comment);
                                ex.Data[GARRERIACommon.DataExceptionKey] = comment;
                                if (!string.IsNullOrEmpty(column))
                                {
                                    // All working-set rows of the employee are marked, across
                                    // every month, not only the rows of the breaching month.
                                    var rowEm = rowDsdm
                                            .Where(x => x.Field<string>("EMPLOYEE_ID") == item.EmployeeId).ToArray();

                                    for (int i = 0; i < rowEm.Length; i++)
                                    {
                                        var row = rowEm[i];
                                        var strText = string.Empty;
                                        if (row.Table.Columns.Contains(column))
                                        {
                                            if (row[column] != DBNull.Value)
                                            {
                                                strText = row[column].ToString();
                                            }
                                        }
                                        var value = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(strText);
                                        if (value == null) value = new Dictionary<string, List<string>>();
                                        value.TryAdd("TEXT_HOUR_OT_MONTH_MAX", new List<string>()).Add("MSG_111043");
                                        if (row.Table.Columns.Contains(column))
                                        {
                                            row[column] = JsonConvert.SerializeObject(value);
                                        }
                                    }
                                }
                                else
                                {
                                    throw ex;
                                }
                            }
                        }
                    }
                }
                // The submit branch checks a daily limit per employee and overtime date. Each row
                // is judged on its own, and both grid and saved hours count.
                if (IsSubmit == 1)
                {
                    if (isThrow)
                    {
                        // Grid hours are summed per employee and overtime date under keys of the
                        // form "E05_2024-03-07". This lets each row find the total of its day
                        // below.
                        var totalRow = rowDsdm
                            .GroupBy(dtRow => new
                            {
                                EmployeeId = Convert.ToString(dtRow.Field<String>("EMPLOYEE_ID")),
                                DateOt = Convert.ToDateTime(dtRow["DATE_OVERTIME"]).Date
                            })
                            .Select(dtRow => new
                            {
                                Key = string.Concat(dtRow.Key.EmployeeId, "_", dtRow.Key.DateOt.ToString("yyyy-MM-dd")),
                                HourOt = dtRow.Sum(x => x.Field<decimal>("HOUR_OT"))
                            }).ToDictionary(x => x.Key, x => x.HourOt);



                        foreach (var row in rowDsdm)
                        {
                            // The limit is taken first from DicHourOtMax, keyed by the row's
                            // DATE_SUBMIT text. A zero or absent entry falls back to the loaded
                            // limit rows.
                            decimal maxHourOt = decimal.Zero;
                            string keySubmit = row["DATE_SUBMIT"].ToString();
                            if (DicHourOtMax.ContainsKey(keySubmit))
                            {
                                maxHourOt = DicHourOtMax[keySubmit];
                            }
                            if (maxHourOt == decimal.Zero)
                            {
                                // The fallback uses the row's YEAR_VIEW and MONTH_VIEW. A value
                                // that does not convert leaves the limit at 0.
                                var drMax = dt_sum.Select($"EMPLOYEE_ID = '{row["EMPLOYEE_ID"]}' AND YEAR = {row["YEAR_VIEW"]} AND MONTH = {row["MONTH_VIEW"]}");
                                if (drMax.Length != 0)
                                {
                                    try
                                    {
                                        maxHourOt = Convert.ToDecimal(drMax[0]["TEXT_HOUR_OT_MAX"]);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // Saved hours are those whose DATE_SUBMIT, cast to a date in SQL,
                            // equals this row's overtime date.
                            string dateOt = Convert.ToDateTime(row["DATE_OVERTIME"]).ToString("yyyy-MM-dd");
                            var objTotal = dt_hour_ot.Compute("SUM(HOUR_OT)",
                                            $"EMPLOYEE_ID = '{row["EMPLOYEE_ID"]}' AND DATE_SUBMIT = '{dateOt}'");
                            objTotal = objTotal == DBNull.Value || objTotal == null ? 0 : objTotal;
                            decimal fTotalHourOt = Convert.ToDecimal(objTotal);

                            string keyTotal = string.Concat(row["EMPLOYEE_ID"].ToString(), "_", dateOt);
                            decimal totalHouOt = totalRow.TryGetValue(keyTotal, out var hourOt) ? hourOt : decimal.Zero;

                            // For example, 5 grid hours plus 4 saved hours against a limit of 8
                            // gives 9 > 8, so the limit is breached. If the limit stayed 0, any
                            // positive total is flagged.
                            if (totalHouOt + fTotalHourOt > maxHourOt)
                            {


                                var contentMes = GARRERIAMessages.IsToTalMaxOtR2;

                                var obj = new object[]
                                {
                                row["EMPLOYEE_ID"],
                                dateOt,
                                totalHouOt,
                                fTotalHourOt,
                                maxHourOt
                                };

                                var comment = string.Format(contentMes, obj);

                                var ex = new GARRERIAException("MSG_112430", comment);
                                ex.Data[GARRERIACommon.DataExceptionKey] = comment;
                                // Only the current row is marked here. Other rows of the same
                                // employee and day are each marked in their own pass, since they
                                // share the same day total.
                                if (!string.IsNullOrEmpty(column))
                                {
                                    var strText = string.Empty;
                                    if (row.Table.Columns.Contains(column))
                                    {
                                        if (row[column] != DBNull.Value)
                                        {
                                            strText = row[column].ToString();
                                        }
                                    }
                                    var value = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(strText);
                                    if (value == null) value = new Dictionary<string, List<string>>();

                                    // The daily code is filed under the STATUS_APPROVED key rather
                                    // than a limit column.
                                    value.TryAdd("STATUS_APPROVED", new List<string>()).Add("MSG_112430");

                                    if (row.Table.Columns.Contains(column))
                                    {
                                        row[column] = JsonConvert.SerializeObject(value);
                                    }
                                }
                                else
                                {
                                    // Without a column, the first row over the daily limit throws,
                                    // and later rows are not checked.
                                    throw ex;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
