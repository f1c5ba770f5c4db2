/*
 * Rebuilds a payroll timesheet in the shared DataSet from the database and merges it into the
 * object's main DataTable. A SQL query is assembled from fragment constants and from the
 * non-deleted rows of the variable table, then run to load the employee-salary rows; five more
 * queries fill lookup tables, each keyed for row lookups. The salary rows are then completed from
 * helper lookups, numbered per employee, and given one extra summary row for each employee whose
 * NgayTinhCong is above 1. Finally the main DataTable is reconciled against them: changed rows are
 * updated, unmatched rows deleted and reported, new rows added, and two day counts recomputed per
 * row. Every load finishes before the first helper lookup runs, and all failures end in the
 * exception manager.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.IIBusiness.PR
    {
    public partial class Pr_Employee_Salary:ObjectBase 
        {


        #region Common Methods

        /// <summary>
        /// Employee IDs of salary rows whose Ngay is empty come back in list_em_error, each
        /// followed by ", ", so a non-empty result ends with that separator. The value is empty
        /// when Is_lock stops the run. If an exception is caught part-way, any DataSet changes made
        /// before it remain.
        /// </summary>
        public void CreateTimeSheet_TP(out string list_em_error)
            {
            // loicp is filled by Pr_Reduce_Tax.Get_GTBT_GTNPT and is the fallback for
            // NgayLV_trenconquydinh when GetDecimalByCode gives a negative tn_cntt.
            decimal loicp = 0;
            decimal gtgc = 0;
            decimal tn_cntt = 0;


            // The out parameter is assigned before the try block, so it has a value on the locked
            // early return and after a caught exception.
            list_em_error = "";
            try
                {
                // A locked object returns before any query runs or any table is cleared.
                if (Is_lock)
                    return;

                // lamThucTe picks between the two query variants. When true, the Actual join
                // fragments are added and SqlActualCondition replaces SqlNormalCondition in both
                // halves of the salary query and in the employee query.
                bool lamThucTe = Convert.ToBoolean(base.GARRERIAMain.SystemVars.GetSystemVar(GARRERIA_Names.HamLamTinhTheoChamTap));
                // sLECount holds each query text in turn. From the reconcile pass on, it collects
                // the error messages for rows that have no match.
                string sLECount = string.Empty;
                string DM_Insert = string.Empty;
                string DM_Update = string.Empty;



                // Each non-deleted variable row adds one item to each of three lists, and every
                // item ends with SqlSeparator. For example, variables A and B give DM_Insert as A,
                // separator, B, separator.
                foreach (DataRow row in base.DataSet.Tables[GARRERIA_Names.TableVariable].Rows)
                    {
                    if (row.RowState == DataRowState.Deleted)
                        continue;

                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlVariableSum1, row[GARRERIA_Names.ColumnVariable].ToString(), GARRERIA_Names.SqlVariableSum2, row[GARRERIA_Names.ColumnVariable].ToString(), GARRERIA_Names.SqlSeparator);
                    DM_Insert = GARRERIA_Strings.Construct(DM_Insert, row[GARRERIA_Names.ColumnVariable].ToString(), GARRERIA_Names.SqlSeparator);
                    DM_Update = GARRERIA_Strings.Construct(DM_Update, GARRERIA_Names.SqlVariableUpdate, row[GARRERIA_Names.ColumnVariable].ToString(), GARRERIA_Names.SqlSeparator);
                    }



                // Only one trailing character is cut from each list, which relies on SqlSeparator
                // being one character long. With no variable rows all three lists stay empty and
                // are spliced into the query as empty text.
                if (sLECount.Length > 1 && DM_Update.Length > 1)
                    {
                    DM_Insert = DM_Insert.Substring(0, DM_Insert.Length - 1);
                    sLECount = sLECount.Substring(0, sLECount.Length - 1);
                    DM_Update = DM_Update.Substring(0, DM_Update.Length - 1);
                    }

                // Placeholders come from BuildParameterName so their prefix matches the database
                // provider. AddInParameter binds the values under the same names after the whole
                // text is built.
                sLECount = GARRERIA_Strings.Construct(GARRERIA_Names.SqlSalarySelect, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlSalaryVariables, sLECount, GARRERIA_Names.SqlSalaryFrom);

                if (lamThucTe)
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlActualJoin, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayLast), GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlActualJoinEnd);

                // The employee join is limited by the DataTableName parameter and by the period
                // from DayLast to DayEnd.
                sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlEmployeeJoin, GARRERIAMain.BuildParameterName(GARRERIA_Names.DataTableName), GARRERIA_Names.SqlPeriodBetween, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayLast), GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlEmployeeJoinEnd);

                if (lamThucTe)
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlActualCondition);
                else
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlNormalCondition);

                // Ngay, DayEnd, Is_Official, DayLast, DayFirst and DataTableName placeholders
                // appear several times. Each name is bound once below, so every occurrence gets
                // the same value. DM_Insert is spliced in after SqlSalary16.
                sLECount = GARRERIA_Strings.Construct(sLECount,
                    GARRERIA_Names.SqlSalary01, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary02, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary03, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary04, GARRERIAMain.BuildParameterName(GARRERIA_Names.Is_Official),
                    GARRERIA_Names.SqlSalary05, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary06, GARRERIAMain.BuildParameterName(GARRERIA_Names.Is_Official),
                    GARRERIA_Names.SqlSalary07, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary08, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary09, GARRERIAMain.BuildParameterName(GARRERIA_Names.Is_Official),
                    GARRERIA_Names.SqlSalary10, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayLast),
                    GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary11, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary12, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary13, GARRERIAMain.BuildParameterName(GARRERIA_Names.Is_Official),
                    GARRERIA_Names.SqlSalary14, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary15, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayFirst),
                    GARRERIA_Names.SqlSalary16, DM_Insert,
                    GARRERIA_Names.SqlSalary17, GARRERIAMain.BuildParameterName(GARRERIA_Names.DataTableName),
                    GARRERIA_Names.SqlSalary18, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary19, GARRERIAMain.BuildParameterName(GARRERIA_Names.DataTableName),
                    GARRERIA_Names.SqlSalary20, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary21);

                // The second half of the query repeats the join and condition pattern of the first
                // half, using the "2" fragments.
                if (lamThucTe)
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlActualJoin2, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayLast), GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlActualJoinEnd);

                sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlEmployeeJoin2, GARRERIAMain.BuildParameterName(GARRERIA_Names.DataTableName), GARRERIA_Names.SqlPeriodBetween, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayLast), GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlEmployeeJoinEnd);

                if (lamThucTe)
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlActualCondition);
                else
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlNormalCondition);

                // The caller's filter in base.Condittion is added after the tail. Its EmployeeID
                // and LoaiCong names are rewritten to their alias names so it can refer to the
                // aliased columns of this query.
                sLECount = GARRERIA_Strings.Construct(sLECount,
                    GARRERIA_Names.SqlSalary22, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary23, GARRERIAMain.BuildParameterName(GARRERIA_Names.Is_Official),
                    GARRERIA_Names.SqlSalary05, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary06, GARRERIAMain.BuildParameterName(GARRERIA_Names.Is_Official),
                    GARRERIA_Names.SqlSalary07, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary08, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlSalary09, GARRERIAMain.BuildParameterName(GARRERIA_Names.Is_Official),
                    GARRERIA_Names.SqlSalary10, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay),
                    GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary24, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd),
                    GARRERIA_Names.SqlSalary25,
                    base.Condittion.Replace(GARRERIA_Names.EmployeeID, GARRERIA_Names.EmployeeIDAlias).Replace(GARRERIA_Names.LoaiCong, GARRERIA_Names.LoaiCongAlias));

                // The organization filter is added only when the user is not on AllOrganization.
                // Its OrganizationID column gets the "e." prefix.
                if (base.GARRERIAMain.UserInfo.OrganizationID != GARRERIA_Names.AllOrganization)
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlAnd, GetOrganizationFilter().Replace(GARRERIA_Names.OrganizationID, "e." + GARRERIA_Names.OrganizationID));

                sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlSalaryOrder);


                // Old salary rows are cleared so LoadDataSet does not merge them with the new
                // result.
                if (base.DataSet.Tables.IndexOf(GARRERIA_Names.TableEmployeeSalary) > 0)
                    base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Clear();

                // The parameters are Ngay = Day_Start, DayLast = the day after Day_Start, DayEnd =
                // Day_End, and DayFirst = the first day of Day_End's month. For example, if
                // Day_End is the 20th of a month, DayFirst is the 1st of that month.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sLECount);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.Ngay, DbType.Date, Day_Start);
				GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayLast, DbType.Date, Day_Start.AddDays(1));
				GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayEnd, DbType.Date, Day_End);
				GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayFirst, DbType.Date,
					   new DateTime(Day_End.Year, Day_End.Month, 1));

                // Is_Official is bound to the default employee status read from Hr_Default_Values.
                // The same value becomes sStopWorking in the last pass.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.Is_Official, DbType.String, GARRERIA.IIBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.ColCode, DbType.String, employeeStatus);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DataTableName, DbType.String, dataTableName);

                // The key on EmployeeID, MonthSalary and Day is what the later Rows.Find in the
                // reconcile pass searches by. Setting it throws if the query returned two rows
                // with the same three values, and the run then goes to the catch block.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, GARRERIA_Names.TableEmployeeSalary);
                base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].PrimaryKey = new DataColumn[]
		        {
		            base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Columns[GARRERIA_Names.EmployeeID],
		            base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Columns[GARRERIA_Names.MonthSalary],
		            base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Columns[GARRERIA_Names.Day]
		        };


                // The second query loads employee information over the same DayLast to DayEnd
                // period and adds the Actual join only when lamThucTe is set.
                sLECount = GARRERIA_Names.ThoiGianDauKyTrenCon;

                if (lamThucTe)
                    {
                    sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlActualJoin3, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayLast), GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlActualJoinEnd);
                    }

                sLECount = GARRERIA_Strings.Construct(sLECount, GARRERIA_Names.SqlEmployeeInfoJoin, GARRERIAMain.BuildParameterName(GARRERIA_Names.DataTableName), GARRERIA_Names.SqlPeriodBetween, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayLast), GARRERIA_Names.SqlAnd, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlEmployeeInfoEnd);

                if (base.DataSet.Tables.IndexOf(GARRERIA_Names.TableEmployee) > 0)
                    base.DataSet.Tables[GARRERIA_Names.TableEmployee].Clear();

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sLECount);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayLast, DbType.Date, Day_Start.AddDays(1));
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayEnd, DbType.Date, Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DataTableName, DbType.String, dataTableName);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, GARRERIA_Names.TableEmployee);
                // Employee rows are keyed by EmployeeID and Ngay, so there can be one row per
                // employee per date.
                base.DataSet.Tables[GARRERIA_Names.TableEmployee].PrimaryKey = new DataColumn[]
		{
		    base.DataSet.Tables[GARRERIA_Names.TableEmployee].Columns[GARRERIA_Names.EmployeeID],
		    base.DataSet.Tables[GARRERIA_Names.TableEmployee].Columns[GARRERIA_Names.Ngay]
		};


                // Timekeeping detail depends only on DayEnd and is keyed by EmployeeID and Ngay.
                sLECount = GARRERIA_Strings.Construct(GARRERIA_Names.NgayGioCong, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlTimeKeeping2, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlTimeKeeping3);

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sLECount);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayEnd, DbType.Date, Day_End);
                if (base.DataSet.Tables.IndexOf(GARRERIA_Names.TableTimeKeepingDetail) > 0)
                    base.DataSet.Tables[GARRERIA_Names.TableTimeKeepingDetail].Clear();
    
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, GARRERIA_Names.TableTimeKeepingDetail);
                base.DataSet.Tables[GARRERIA_Names.TableTimeKeepingDetail].PrimaryKey = new DataColumn[]
		{
		    base.DataSet.Tables[GARRERIA_Names.TableTimeKeepingDetail].Columns[GARRERIA_Names.EmployeeID],
		    base.DataSet.Tables[GARRERIA_Names.TableTimeKeepingDetail].Columns[GARRERIA_Names.Ngay]
		};


                // The alternate salary rows span Ngay to DayEnd for the same DataTableName. They
                // are keyed by EmployeeID and EffectiveDate, so one employee can have several
                // dated rows.
                sLECount = GARRERIA_Strings.Construct(GARRERIA_Names.SqlAltSalary1, GARRERIAMain.BuildParameterName(GARRERIA_Names.DataTableName), GARRERIA_Names.SqlAltSalary2, GARRERIAMain.BuildParameterName(GARRERIA_Names.Ngay), GARRERIA_Names.SqlAltSalary3, GARRERIAMain.BuildParameterName(GARRERIA_Names.DataTableName), GARRERIA_Names.SqlAltSalary4, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlAltSalary5);

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sLECount);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.Ngay, DbType.Date, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayEnd, DbType.Date, Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DataTableName, DbType.String, dataTableName);
                if (base.DataSet.Tables.IndexOf(GARRERIA_Names.TableAltSalary) > 0)
                    base.DataSet.Tables[GARRERIA_Names.TableAltSalary].Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, GARRERIA_Names.TableAltSalary);
                base.DataSet.Tables[GARRERIA_Names.TableAltSalary].PrimaryKey = new DataColumn[]
		{
		    base.DataSet.Tables[GARRERIA_Names.TableAltSalary].Columns[GARRERIA_Names.EmployeeID],
		    base.DataSet.Tables[GARRERIA_Names.TableAltSalary].Columns[GARRERIA_Names.EffectiveDate]
		};


                // The month salary query reuses the SqlSalary15 fragment with DayFirst. It is
                // keyed by EmployeeID alone, so at most one row per employee can be loaded.
                sLECount = GARRERIA_Strings.Construct(GARRERIA_Names.SqlMonthSalary1, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayEnd), GARRERIA_Names.SqlSalary15, GARRERIAMain.BuildParameterName(GARRERIA_Names.DayFirst), GARRERIA_Names.SqlMonthSalary2);

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sLECount);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayEnd, DbType.Date, Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.DayFirst, DbType.Date, new DateTime(Day_End.Year, Day_End.Month, 1));
                if (base.DataSet.Tables.IndexOf(GARRERIA_Names.TableMonthSalary) > 0)
                    base.DataSet.Tables[GARRERIA_Names.TableMonthSalary].Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, GARRERIA_Names.TableMonthSalary);
                base.DataSet.Tables[GARRERIA_Names.TableMonthSalary].PrimaryKey = new DataColumn[]
		{
		    base.DataSet.Tables[GARRERIA_Names.TableMonthSalary].Columns[GARRERIA_Names.EmployeeID]
		};


                // The EffectiveDate placeholder is bound to Day_End, and the result is keyed by
                // EmployeeID alone.
                sLECount = GARRERIA_Strings.Construct(GARRERIA_Names.SqlEffective1, GARRERIAMain.BuildParameterName(GARRERIA_Names.EffectiveDate), GARRERIA_Names.SqlEffective2);

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sLECount);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA_Names.EffectiveDate, DbType.Date, Day_End);
                if (base.DataSet.Tables.IndexOf(GARRERIA_Names.TableEffective) > 0)
                    base.DataSet.Tables[GARRERIA_Names.TableEffective].Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, GARRERIA_Names.TableEffective);
                base.DataSet.Tables[GARRERIA_Names.TableEffective].PrimaryKey = new DataColumn[]
		{
		    base.DataSet.Tables[GARRERIA_Names.TableEffective].Columns[GARRERIA_Names.EmployeeID]
		};

                if (base.DataSet.Tables.IndexOf(GARRERIA_Names.TableTempTimeSheet) > 0)
                    base.DataSet.Tables[GARRERIA_Names.TableTempTimeSheet].Clear();

                // row2 and row3_timekeeping_TP are reused by several of the loops below. Each use
                // sets them afresh before reading them.
                DataRow row2 = null;
                DataRow row3_timekeeping_TP = null;


                // The first pass fills in each loaded salary row. Rows with an empty Ngay are only
                // reported and are otherwise left unchanged.
                foreach (DataRow row3 in base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Rows)
                    {
                    if (row3.RowState == DataRowState.Deleted)
                        continue;

                    if (row3[GARRERIA_Names.Ngay] == null || row3[GARRERIA_Names.Ngay] == DBNull.Value)
                        list_em_error = GARRERIA_Strings.Construct(list_em_error, row3[GARRERIA_Names.EmployeeID].ToString(), ", ");
                    else
                        {

                        // A row is skipped when NgayTinhCong is at most 1 and Ngay is on or before
                        // startDate. For example, NgayTinhCong 1 with Ngay equal to startDate is
                        // skipped, while NgayTinhCong 2 is processed whatever its date.
                        if (Convert.ToInt32(row3[GARRERIA_Names.NgayTinhCong]) <= 1 && Convert.ToDateTime(row3[GARRERIA_Names.Ngay]).CompareTo(startDate) <= 0)
                            continue;


                        // Day is part of the table's primary key. Overwriting it with the found
                        // date changes the key that the reconcile pass later looks up.
                        DateTime time = FindPreviousEffectiveDate(row3[GARRERIA_Names.EmployeeID].ToString(), Convert.ToDateTime(row3[GARRERIA_Names.Ngay]));

                        row3[GARRERIA_Names.Day] = time;

                        // Only a row with a blank LoaiCong takes values from the row found as of
                        // its Ngay. Non-null values are copied into columns that exist in both
                        // rows, and EmployeeID is left out.
                        if (row3[GARRERIA_Names.LoaiCong] == null || row3[GARRERIA_Names.LoaiCong] == DBNull.Value || row3[GARRERIA_Names.LoaiCong].ToString().Trim() == string.Empty)
                            {
                            row3_timekeeping_TP = FindRowByCodeAsOf(row3[GARRERIA_Names.EmployeeID].ToString(), Convert.ToDateTime(row3[GARRERIA_Names.Ngay]));

                            if (row3_timekeeping_TP != null)
                                {
                                foreach (DataColumn column in row3_timekeeping_TP.Table.Columns)
                                    {
                                    if (column.ColumnName != GARRERIA_Names.EmployeeID && row3_timekeeping_TP[column.ColumnName] != null &&
                                        (row3_timekeeping_TP[column.ColumnName] != DBNull.Value && row3.Table.Columns.Contains(column.ColumnName)))
                                        {
                                        row3[column.ColumnName] = row3_timekeeping_TP[column.ColumnName];
                                        row3.EndEdit();
                                        }
                                    }
                                }
                            }


                        // The alternate row is looked up as of the row's MonthSalary, not its
                        // Ngay.
                        row3_timekeeping_TP = FindAltRowByCodeAsOf(row3[GARRERIA_Names.EmployeeID].ToString(), Convert.ToDateTime(row3[GARRERIA_Names.MonthSalary]));


                        if (row3_timekeeping_TP != null)
                            {
                            foreach (DataRow row4 in base.DataSet.Tables[GARRERIA_Names.TableVariable].Rows)
                                {
                                // A variable applies only when its ColCode equals dataTableName,
                                // compared without regard to case, and its column exists in both
                                // rows. The copied value is scaled by ValueFk. For example, an
                                // alternate value of 1000 with ValueFk 0.5 writes 500. A DBNull
                                // value fails Convert.ToDecimal and ends the run.
                                if (row4.RowState != DataRowState.Deleted && row4[GARRERIA_Names.ColCode].ToString().ToUpper() == dataTableName.ToUpper() && (row3.Table.Columns.Contains(row4[GARRERIA_Names.ColumnVariable].ToString())
                                    && row3_timekeeping_TP.Table.Columns.Contains(row4[GARRERIA_Names.ColumnVariable].ToString())))
                                    {
                                    row3[row4[GARRERIA_Names.ColumnVariable].ToString()] = Convert.ToDecimal(row3_timekeeping_TP[row4[GARRERIA_Names.ColumnVariable].ToString()]) * Convert.ToDecimal(row4[GARRERIA_Names.ValueFk]);
                                    row3.EndEdit();
                                    }
                                    
                                }
                            }
                        }
                    }

                // This standalone table holds one row per employee, keyed by EmployeeID. It is not
                // added to the DataSet.
                DataTable table = new DataTable(GARRERIA_Names.TableTempTimeSheet);
                
                table.Columns.Add(GARRERIA_Names.EmployeeID, Type.GetType("System.String"));

                table.Columns.Add(GARRERIA_Names.STT_ngay_CD, Type.GetType("System.Int32"));
                table.Columns.Add(GARRERIA_Names.NgayTinhCong, Type.GetType("System.Int32"));
                table.PrimaryKey = new DataColumn[] { table.Columns[GARRERIA_Names.EmployeeID] };

                string culuoc = string.Empty;
                int employeeRowNumber = 0;


                // Rows with NgayTinhCong at most 1 are skipped. The rest get STT_ThuCong_LK
                // numbered from 1 within each run of the same EmployeeID; for example, rows E1,
                // E1, E2 get 1, 2, 1. A second, separate run of an employee's rows would add a
                // duplicate key to the temp table and throw, so the order must group rows by
                // employee.
                foreach (DataRow row6 in base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Rows)
                    {
                    if (row6.RowState == DataRowState.Deleted || Convert.ToInt32(row6[GARRERIA_Names.NgayTinhCong]) <= 1)
                        continue;

                        // The counter is incremented before the same-employee check. The reset to
                        // 1 below overrides it when a new employee starts.
                        employeeRowNumber++;
                    if (culuoc == row6[GARRERIA_Names.EmployeeID].ToString())
                        {
                        row6[GARRERIA_Names.STT_ThuCong_LK] = employeeRowNumber;
                        row6.EndEdit();
                        continue;
                        }

                    employeeRowNumber = 1;
                    culuoc = row6[GARRERIA_Names.EmployeeID].ToString();
                    row2 = table.NewRow();

                    row2[GARRERIA_Names.EmployeeID] = row6[GARRERIA_Names.EmployeeID];
                    row2[GARRERIA_Names.STT_ngay_CD] = 0;
                    row2[GARRERIA_Names.NgayTinhCong] = row6[GARRERIA_Names.NgayTinhCong];
                    row6[GARRERIA_Names.STT_ThuCong_LK] = employeeRowNumber;
                    table.Rows.Add(row2);

                    row6.EndEdit();
                    }

                // Each temp row stands for an employee with NgayTinhCong above 1, and each gets
                // one new salary row.
                foreach (DataRow row7 in table.Rows)
                    {
                    if (Convert.ToInt32(row7[GARRERIA_Names.NgayTinhCong]) > 1)
                        {

                        row2 = base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].NewRow();

                        // Every column of the new row is given a default first, so no column is
                        // left DBNull: strings get an empty string, DateTime columns get
                        // startDate, and all other types get 0.
                        foreach (DataColumn column2 in base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Columns)
                            {
                            if (column2.DataType == Type.GetType("System.String"))
                                row2[column2.ColumnName] = string.Empty;
                            else if (column2.DataType == Type.GetType("System.DateTime"))
                                row2[column2.ColumnName] = startDate;
                            else
                                row2[column2.ColumnName] = 0;
                            }


                        // The new row's key is EmployeeID, startDate as MonthSalary and endDate as
                        // Day, with STT_Dong_CD set to 1. Adding a second row with the same key
                        // throws on Rows.Add.
                        row2[GARRERIA_Names.MonthSalary] = startDate;
                        row2[GARRERIA_Names.Day] = endDate;
                        row2[GARRERIA_Names.EmployeeID] = row7[GARRERIA_Names.EmployeeID];
                        row2[GARRERIA_Names.NgayTinhCong] = Convert.ToInt32(row7[GARRERIA_Names.NgayTinhCong]);
                        row2[GARRERIA_Names.STT_Dong_CD] = 1;
                        row2[GARRERIA_Names.MonthSalaryIndex] = GetIntByCode(row7[GARRERIA_Names.EmployeeID].ToString());

                        // Values found as of endDate overwrite the defaults. Unlike the first
                        // pass, EmployeeID is not left out of this copy.
                        row3_timekeeping_TP = FindRowByCodeAsOf(row7[GARRERIA_Names.EmployeeID].ToString(), endDate);
                        
                        if (row3_timekeeping_TP != null)
                            {

                            foreach (DataColumn column3 in row3_timekeeping_TP.Table.Columns)
                                {
                                if (row3_timekeeping_TP[column3.ColumnName] != null &&
                                    (row3_timekeeping_TP[column3.ColumnName] != DBNull.Value
                                     && row2.Table.Columns.Contains(column3.ColumnName)))
                                    {
                                    row2[column3.ColumnName] = row3_timekeeping_TP[column3.ColumnName];
                                    }
                                }
                            }

                        row2.EndEdit();
                        base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Rows.Add(row2);
                        }
                    }

                // Only loicp is used below.
                Pr_Reduce_Tax.Get_GTBT_GTNPT(base.GARRERIAMain, Day_End, out loicp, out gtgc);
                sLECount = string.Empty;

                // The loop runs over the array returned by Select(), so deleting rows inside it
                // does not change the sequence being enumerated.
                foreach (DataRow row8 in base.DataTable.Select())
                    {
                    if (row8.RowState == DataRowState.Deleted)
                        continue;

                    // The lookup uses the salary table's three-part key, including the Day value
                    // that the first pass may have rewritten.
                    DataRow row9 = base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Rows.Find(new object[] { 
                       
                    row8[GARRERIA_Names.EmployeeID],
                        row8[GARRERIA_Names.MonthSalary],
                        row8[GARRERIA_Names.Day]
                    });

                    // A main row with no matching salary row is reported through its Ma_NV value
                    // and then deleted.
                    if (row9 == null)
                        {
                        sLECount = GARRERIA_Strings.Construct(sLECount, "ERROR Employee D: ", row8["Ma_NV"].ToString(), "!\n");
                        row8.Delete();
                        }
                    else
                        {
                        bool isBan_ButXoa = false;

                        // Key columns, null and DBNull values, and columns missing from the main
                        // table are never copied. For other columns the type-specific checks
                        // decide whether the values differ. Types not listed, and DateTime columns
                        // whose main value is DBNull, count as different.
                        foreach (DataColumn column4 in row9.Table.Columns)
                            {
                            if (column4.ColumnName != GARRERIA_Names.EmployeeID && column4.ColumnName != GARRERIA_Names.MonthSalary && (column4.ColumnName != GARRERIA_Names.Day && row9[column4.ColumnName] != null) && row9[column4.ColumnName] != DBNull.Value)
                                {
                                if (row8.Table.Columns.Contains(column4.ColumnName))
                                    {
                                    if (row8[column4.ColumnName] != row9[column4.ColumnName])
                                        {
                                        bool isDifferent = true;

                                        // Boolean and Int16 values are compared as Int16, so true
                                        // compares as 1. A DBNull on the main side always counts
                                        // as a difference.
                                        if (column4.DataType.Name == "Boolean" || column4.DataType.Name == "Int16")
                                            {
                                            isDifferent = row8[column4.ColumnName] == DBNull.Value || Convert.ToInt16(row8[column4.ColumnName]) != Convert.ToInt16(row9[column4.ColumnName]);
                                            }
                                        else if (column4.DataType.Name == "String")
                                            {
                                            isDifferent = row8[column4.ColumnName].ToString() != row9[column4.ColumnName].ToString();
                                            }
                                        else if (column4.DataType.Name == "Byte" || column4.DataType.Name == "Decimal")
                                            {
                                            isDifferent = row8[column4.ColumnName] == DBNull.Value || Convert.ToDecimal(row8[column4.ColumnName]) != Convert.ToDecimal(row9[column4.ColumnName]);
                                            }
                                        else if (column4.DataType.Name == "DateTime"
                                            && (row8[column4.ColumnName] != null
                                            && !(row8[column4.ColumnName] == DBNull.Value)))
                                            {
                                            isDifferent = Convert.ToDateTime(row8[column4.ColumnName]).CompareTo(Convert.ToDateTime(row9[column4.ColumnName])) != 0;
                                            }

                                        if (isDifferent)
                                            {
                                            row8[column4.ColumnName] = row9[column4.ColumnName];
                                            isBan_ButXoa = true;
                                            }
                                        }
                                    }
                                }
                            }

                        // When IsDisable_Building is 1, NgayLV_trenconquydinh gets tn_cntt if that
                        // is zero or more, and loicp otherwise. For example, tn_cntt of -1 sets
                        // the field to loicp.
                        if (Convert.ToInt16(row9[GARRERIA_Names.IsDisable_Building]) == 1)
                            {
                            tn_cntt = GetDecimalByCode(row8[GARRERIA_Names.EmployeeID].ToString());

                            if (tn_cntt >= decimal.Zero)
                                {
                                if (Convert.ToDecimal(row8[GARRERIA_Names.NgayLV_trenconquydinh]) != tn_cntt)
                                    {
                                    row8[GARRERIA_Names.NgayLV_trenconquydinh] = tn_cntt;
                                    isBan_ButXoa = true;
                                    }
                                }
                            else if (Convert.ToDecimal(row8[GARRERIA_Names.NgayLV_trenconquydinh]) != loicp)
                                {
                                row8[GARRERIA_Names.NgayLV_trenconquydinh] = loicp;
                                isBan_ButXoa = true;
                                }
                            }


                        // EndEdit runs only when at least one value changed.
                        if (isBan_ButXoa)
                            row8.EndEdit();
                        }
                    }


                // This pass adds a main row for each salary row that has no match on EmployeeID,
                // employeeStatus, MonthSalary and Day.
                foreach (DataRow row10 in base.DataSet.Tables[GARRERIA_Names.TableEmployeeSalary].Rows)
                    {
                    if (row10.RowState == DataRowState.Deleted)
                        continue;

                    DataRow row11 = base.DataTable.Rows.Find(new object[] { row10[GARRERIA_Names.EmployeeID], employeeStatus, row10[GARRERIA_Names.MonthSalary], row10[GARRERIA_Names.Day] });

                    if (row11 == null)
                        {
                        // AddNew supplies the new row, and ColCode is set to employeeStatus. Then
                        // every non-null salary column that also exists in the main table is
                        // copied over.
                        DataRow row9 = AddNew();
                        row9[GARRERIA_Names.ColCode] = employeeStatus;

                        if (Convert.ToDateTime(row9[GARRERIA_Names.Day]).CompareTo(Day_End) == 0)
                            row9[GARRERIA_Names.Day] = row10[GARRERIA_Names.Day];

                        foreach (DataColumn column5 in row10.Table.Columns)
                            {
                            if (row10[column5.ColumnName] != null && (row10[column5.ColumnName] != DBNull.Value && row9.Table.Columns.Contains(column5.ColumnName)))
                                row9[column5.ColumnName] = row10[column5.ColumnName];
                            }

                        // This uses the same tn_cntt and loicp rule as the update pass, applied to
                        // the new row.
                        if (Convert.ToInt16(row10[GARRERIA_Names.IsDisable_Building]) == 1)
                            {
                            tn_cntt = GetDecimalByCode(row10[GARRERIA_Names.EmployeeID].ToString());

                            if (tn_cntt >= decimal.Zero)
                                row9[GARRERIA_Names.NgayLV_trenconquydinh] = tn_cntt;
                            else
                                row9[GARRERIA_Names.NgayLV_trenconquydinh] = loicp;
                            }

                        row9.EndEdit();
                        }
                    }

                // UpdateData runs only when the reconcile pass recorded at least one missing-row
                // message.
                if (sLECount.Length > 1)
                    {
                    UpdateData();
                    }


                // The employee-leaving count below is skipped for rows whose Is_Official equals
                // this default status.
                string sStopWorking = GARRERIA.IIBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain);

                // Each row has both counters reset to 0 and then recomputed. A DBNull
                // TerminatedDate or MonthSalary fails Convert.ToDateTime and ends the run in the
                // catch block.
                foreach (DataRow row12 in base.DataTable.Rows)
                    {
                    if (row12.RowState == DataRowState.Deleted)
                        continue;

                    DateTime terminatedDate = Convert.ToDateTime(row12[GARRERIA_Names.TerminatedDate]);
                    DateTime joinDate = Convert.ToDateTime(row12[GARRERIA_Names.MonthSalary]);
                    string sTuViecSau = row12[GARRERIA_Names.Is_Official].ToString();

                    if (Convert.ToInt32(row12[GARRERIA_Names.Luong_thucte_tru_con]) != 0)
                        row12[GARRERIA_Names.Luong_thucte_tru_con] = 0;

                    if (Convert.ToInt32(row12[GARRERIA_Names.Luong_thoai_viec_tru_con]) != 0)
                        row12[GARRERIA_Names.Luong_thoai_viec_tru_con] = 0;

                    // Counts the non-Sunday days from startDate up to the day before joining. For
                    // example, joining on the 10th counts days 1 to 9 less any Sundays.
                    if (joinDate.CompareTo(startDate) > 0 && joinDate.CompareTo(endDate) <= 0)
                        {
                        int workdaysBeforeJoin = 0;
                        for (int i = 0; i < (joinDate.Date - startDate.Date).Days; i++)
                            {

                            if (startDate.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                workdaysBeforeJoin = workdaysBeforeJoin + 1;
                            }

                        // The recounted value is written and committed only when it differs from
                        // the stored one.
                        if ((Convert.ToInt32(row12[GARRERIA_Names.Luong_thucte_tru_con])) != workdaysBeforeJoin)
                            {
                            row12[GARRERIA_Names.Luong_thucte_tru_con] = workdaysBeforeJoin;
                            row12.EndEdit();
                            }
                        }

                    // The window is after startDate and up to and including endDate. A termination
                    // exactly on startDate gets no count.
                    if (sTuViecSau != sStopWorking &&
                        (terminatedDate.CompareTo(startDate) > 0 &&
                        terminatedDate.CompareTo(endDate) <= 0))
                        {
                        int workdaysAfterLeaving = 0;

                        // Counts the non-Sunday days from the termination date through endDate,
                        // inclusive. For example, leaving on the 25th with an endDate of the 31st
                        // checks 7 days, less any Sundays.
                        for (int i = 0; i <= (endDate.Date - terminatedDate.Date).Days; i++)
                            {

                            if (terminatedDate.AddDays(i).DayOfWeek != DayOfWeek.Sunday)
                                workdaysAfterLeaving = workdaysAfterLeaving + 1;
                            }

                        // As with the joining count, a value is written only when the stored count
                        // differs.
                        if ((Convert.ToInt32(row12[GARRERIA_Names.Luong_thoai_viec_tru_con])) != workdaysAfterLeaving)
                            {
                            row12[GARRERIA_Names.Luong_thoai_viec_tru_con] = workdaysAfterLeaving;
                            row12.EndEdit();
                            }
                        }
                    }
                }
            catch (Exception exception)
                {
                // The exception goes to the exception manager and is not rethrown. The caller
                // cannot tell a failed run from a finished one except through the data.
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
                }
            }

        #endregion
        }
    }
