/*
 * Fills per-employee timesheet figures into the rows of the object's main table for the period
 * from period_from to period_to, unless the object is locked. A lookup table is loaded once and
 * kept in the shared DataSet, Prepare_TimeSheet is called, and two period-bound tables are loaded
 * with the period bounds as parameters. Each live row then gets columns copied from keyed summary
 * rows, one amount per lookup entry whose code names a column, and nine counters refilled from a
 * detail table. Three of the tables read here are not loaded in this method, so they must already
 * be in the DataSet, two of them with primary keys.
 */
namespace GARRERIA.HRMBusiness.PR
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.Tools;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public partial class Pr_Employee_Salary_Eva_NS : ObjectBase
    {
        public void Calc_TimeSheet(string hr_time_type_tmp)
        {
            try
            {
                // A locked object returns at once, so no row of DataTable is read or changed.
                if (Is_lock)
                {
                    return;
                }
                string str = string.Empty;
                DbCommand sqlStringCommand = null;
                // These three codes are compared with each detail row's type column further down;
                // detail rows of any other type add nothing to the counters.
                string dayOfWork = Hr_Workday_Type.DayOfWork;
                string dayOff = Hr_Workday_Type.DayOff;
                string holiday = Hr_Workday_Type.Holiday;
                // The lookup table is loaded only when the DataSet does not already hold it, so
                // later calls reuse the cached rows. Its primary key is set to a single column.
                if (base.DataSet.Tables.IndexOf(StringTable.Get(3028643)) < 0)
                {
                    str = StringTable.Get(3252738);
                    DbCommand command2 = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                    base.GARRERIAMain.DbMain.LoadDataSet(command2, base.DataSet, StringTable.Get(3028643));
                    DataTable table = base.DataSet.Tables[StringTable.Get(3028643)];
                    DataColumn[] columnArray1 = new DataColumn[1];
                    columnArray1[0] = base.DataSet.Tables[StringTable.Get(3028643)].Columns[StringTable.Get(175000)];
                    table.PrimaryKey = columnArray1;
                }
                List<leave_reason> leaveReasons = new List<leave_reason>();
                foreach (DataRow row in base.DataSet.Tables[StringTable.Get(3028643)].Rows)
                {
                    leaveReasons.Add(new leave_reason(row[StringTable.Get(175000)].ToString(), row[StringTable.Get(7342)].ToString(), decimal.Zero));
                }
                // Prepare_TimeSheet runs before the period queries and the row loop. It gets an
                // empty first argument, the period bounds and the caller's time type.
                Prepare_TimeSheet(string.Empty, period_from, period_to, hr_time_type_tmp);
                // The SQL text is joined from five pieces: fixed fragments around two
                // provider-specific parameter names. The same base names are then bound with
                // AddInParameter, so each name in the text and its bound parameter must stay in
                // step.
                string[] queries = new string[5];
                queries[0] = StringTable.Get(3029329);
                queries[1] = base.GARRERIAMain.BuildParameterName(StringTable.Get(36188));
                queries[2] = StringTable.Get(92954);
                queries[3] = base.GARRERIAMain.BuildParameterName(StringTable.Get(101298));
                queries[4] = StringTable.Get(3029593);
                str = string.Concat(queries);
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                // Both period bounds are passed as strings (DbType.String), not as dates.
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(36188), System.Data.DbType.String, period_from);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(101298), System.Data.DbType.String, period_to);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, StringTable.Get(3029763));
                string[] strArray2 = new string[5];
                strArray2[0] = StringTable.Get(3029808);
                strArray2[1] = base.GARRERIAMain.BuildParameterName(StringTable.Get(36188));
                strArray2[2] = StringTable.Get(92954);
                strArray2[3] = base.GARRERIAMain.BuildParameterName(StringTable.Get(101298));
                strArray2[4] = StringTable.Get(3030044);
                str = string.Concat(strArray2);
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(36188), System.Data.DbType.String, period_from);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(101298), System.Data.DbType.String, period_to);
                // This second period table gets a composite primary key of the employee column and
                // the lookup code column. The two-value Find in the per-reason loop needs that
                // key.
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, StringTable.Get(3030121));
                DataTable table2 = base.DataSet.Tables[StringTable.Get(3030121)];
                DataColumn[] columnArray2 = new DataColumn[2];
                columnArray2[0] = base.DataSet.Tables[StringTable.Get(3030121)].Columns[StringTable.Get(36984)];
                columnArray2[1] = base.DataSet.Tables[StringTable.Get(3030121)].Columns[StringTable.Get(175000)];
                table2.PrimaryKey = columnArray2;
                DataRow row2 = null;
                // When DataTable is null the method does nothing after the loads above.
                if (base.DataTable != null)
                {
                    for (int i = 0; i < base.DataTable.Rows.Count; i++)
                    {
                        DataRow dr = base.DataTable.Rows[i];
                        // Deleted rows are skipped because reading fields of a deleted DataRow
                        // throws.
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }
                        // Rows.Find needs a primary key on this table. When no summary row matches
                        // the employee, the columns below keep whatever values they already held.
                        DataRowCollection rows = base.DataSet.Tables[StringTable.Get(3030187)].Rows;
                        object[] keys = new object[1];
                        keys[0] = dr[StringTable.Get(36984)];
                        row2 = rows.Find(keys);
                        if (row2 != null)
                        {
                            dr[StringTable.Get(2985156)] = row2[StringTable.Get(3030224)];
                            dr[StringTable.Get(2985111)] = row2[StringTable.Get(3030261)];
                            dr[StringTable.Get(2984811)] = row2[StringTable.Get(2544419)];
                            dr[StringTable.Get(2984860)] = row2[StringTable.Get(2544446)];
                            dr[StringTable.Get(2985205)] = row2[StringTable.Get(3030294)];
                            dr[StringTable.Get(2985017)] = row2[StringTable.Get(3030323)];
                            dr[StringTable.Get(2984913)] = row2[StringTable.Get(3030381)];
                            // From here on the columns have the same name on both sides, so each
                            // value is copied across directly.
                            dr[StringTable.Get(2055227)] = row2[StringTable.Get(2055227)];
                            dr[StringTable.Get(2055250)] = row2[StringTable.Get(2055250)];
                            dr[StringTable.Get(2055273)] = row2[StringTable.Get(2055273)];
                            dr[StringTable.Get(2055296)] = row2[StringTable.Get(2055296)];
                            dr[StringTable.Get(2055319)] = row2[StringTable.Get(2055319)];
                            dr[StringTable.Get(2055342)] = row2[StringTable.Get(2055342)];
                            dr[StringTable.Get(2055365)] = row2[StringTable.Get(2055365)];
                            dr[StringTable.Get(2055388)] = row2[StringTable.Get(2055388)];
                            dr[StringTable.Get(2055411)] = row2[StringTable.Get(2055411)];
                            dr[StringTable.Get(2055434)] = row2[StringTable.Get(2055434)];
                            dr[StringTable.Get(2055459)] = row2[StringTable.Get(2055459)];
                            dr[StringTable.Get(2055484)] = row2[StringTable.Get(2055484)];
                            dr[StringTable.Get(2055509)] = row2[StringTable.Get(2055509)];
                            dr[StringTable.Get(2055534)] = row2[StringTable.Get(2055534)];
                        }
                        // Each live lookup row whose value in the code-name column is also a
                        // column of DataTable yields one amount. If the employee has a row for
                        // that reason, the amount comes from it. Otherwise the column is set to 0.
                        // Lookup rows that name no column of DataTable are ignored.
                        IEnumerator enumerator = base.DataSet.Tables[StringTable.Get(3028643)].Rows.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                DataRow current = (DataRow) enumerator.Current;
                                if (current.RowState != DataRowState.Deleted)
                                {
                                    if (base.DataTable.Columns.Contains(current[StringTable.Get(7342)].ToString()))
                                    {
                                        DataRowCollection rows3 = base.DataSet.Tables[StringTable.Get(3030121)].Rows;
                                        object[] objArray3 = new object[2];
                                        // Both key parts are passed as strings to the
                                        // composite-key Find.
                                        objArray3[0] = dr[StringTable.Get(36984)].ToString();
                                        objArray3[1] = current[StringTable.Get(175000)].ToString();
                                        DataRow row3 = rows3.Find(objArray3);
                                        if (row3 != null)
                                        {
                                            // The stored value goes through ToString and
                                            // Convert.ToDecimal. An empty or DBNull value gives an
                                            // empty string, which throws FormatException and ends
                                            // the whole method through the outer catch.
                                            dr[current[StringTable.Get(7342)].ToString()] = Convert.ToDecimal(row3[StringTable.Get(1953146)].ToString());
                                        }
                                        else
                                        {
                                            dr[current[StringTable.Get(7342)].ToString()] = 0;
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposable = enumerator as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        // A second keyed table supplies one more value. An employee with no row
                        // there gets 0 rather than a stale value.
                        DataRowCollection rows4 = base.DataSet.Tables[StringTable.Get(3030437)].Rows;
                        object[] objArray4 = new object[1];
                        objArray4[0] = dr[StringTable.Get(36984)];
                        row2 = rows4.Find(objArray4);
                        if (row2 != null)
                        {
                            dr[StringTable.Get(2984738)] = row2[StringTable.Get(3030484)];
                        }
                        else
                        {
                            dr[StringTable.Get(2984738)] = 0;
                        }
                        dr.EndEdit();
                        // This flag records that the current employee's block of detail rows has
                        // started, so the scan can stop once that block ends.
                        bool employeeFound = false;
                        // The nine counters are reset before the scan. An employee with no detail
                        // rows ends with zeros, and no earlier values survive for types that are
                        // not found.
                        dr[StringTable.Get(2984674)] = 0;
                        dr[StringTable.Get(2984768)] = 0;
                        dr[StringTable.Get(2984691)] = 0;
                        dr[StringTable.Get(2984721)] = 0;
                        dr[StringTable.Get(2971314)] = 0;
                        dr[StringTable.Get(2984757)] = 0;
                        dr[StringTable.Get(2984783)] = 0;
                        dr[StringTable.Get(2971327)] = 0;
                        dr[StringTable.Get(2984708)] = 0;
                        // Detail rows for this employee are split by a boolean flag into two sets
                        // of three counters: working day (two columns), day off and holiday. When
                        // several matching rows share a flag and type, the last one wins.
                        enumerator = base.DataSet.Tables[StringTable.Get(1186913)].Rows.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                DataRow row4 = (DataRow) enumerator.Current;
                                if (row4.RowState != DataRowState.Deleted)
                                {
                                    // Employee keys are compared as strings on both sides.
                                    if (dr[StringTable.Get(36984)].ToString() == row4[StringTable.Get(36984)].ToString())
                                    {
                                        employeeFound = true;
                                        // This column is set from every matching row, including
                                        // rows whose type matches none of the three codes.
                                        dr[StringTable.Get(2984783)] = row4[StringTable.Get(2228758)];
                                        if (Convert.ToBoolean(row4[StringTable.Get(2352804)]))
                                        {
                                            if (row4[StringTable.Get(1904016)].ToString() == dayOfWork)
                                            {
                                                dr[StringTable.Get(2984674)] = row4[StringTable.Get(181521)];
                                                dr[StringTable.Get(2984768)] = row4[StringTable.Get(1498335)];
                                                // Every matching row ends in continue, so the break
                                                // check below only runs on a deleted or non-matching
                                                // row.
                                                continue;
                                            }
                                            if (row4[StringTable.Get(1904016)].ToString() == dayOff)
                                            {
                                                dr[StringTable.Get(2984691)] = row4[StringTable.Get(181521)];
                                                continue;
                                            }
                                            // A type that is neither working day nor day off nor
                                            // holiday is skipped here.
                                            if (row4[StringTable.Get(1904016)].ToString() != holiday)
                                            {
                                                continue;
                                            }
                                            dr[StringTable.Get(2984721)] = row4[StringTable.Get(181521)];
                                        }
                                        else
                                        {
                                            if (row4[StringTable.Get(1904016)].ToString() == dayOfWork)
                                            {
                                                dr[StringTable.Get(2971314)] = row4[StringTable.Get(181521)];
                                                dr[StringTable.Get(2984757)] = row4[StringTable.Get(1498335)];
                                                continue;
                                            }
                                            if (row4[StringTable.Get(1904016)].ToString() == dayOff)
                                            {
                                                dr[StringTable.Get(2971327)] = row4[StringTable.Get(181521)];
                                                continue;
                                            }
                                            if (row4[StringTable.Get(1904016)].ToString() != holiday)
                                            {
                                                continue;
                                            }
                                            dr[StringTable.Get(2984708)] = row4[StringTable.Get(181521)];
                                        }
                                        continue;
                                    }
                                }
                                // The break is reached only after at least one match, on the first
                                // row that does not match. The scan therefore expects each
                                // employee's rows to be contiguous. For example, with detail rows
                                // for employees A, A, B, A, employee A takes the first two and
                                // stops at B, so the fourth row is never read.
                                if (employeeFound)
                                {
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposable2 = enumerator as IDisposable;
                            if (disposable2 != null)
                            {
                                disposable2.Dispose();
                            }
                        }
                        // The counters written by the scan are committed for this row before the
                        // next row is processed.
                        dr.EndEdit();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception reaches the caller. Rows already processed keep the values written
                // to them before the failure.
                throw exception;
            }
        }
    }
}
