/*
 * Rebuilds the timesheet salary rows of the period Day_Start to Day_End for the data type
 * TypeData, holding the result in base.DataTable. It builds query text from the TimeSheet_Define
 * rows and loads several keyed staging tables into base.DataSet. It then fills TimeSheet_Append
 * rows from the Get_* helper lookups and adds one period-wide row for each employee with new rows.
 * Next it syncs base.DataTable against that table: salary rows with no match are deleted, changed
 * values are copied, overtime is capped, and missing rows are added. It saves through UpdateData
 * when rows were deleted, then caps Num_Break_Day_P and Num_Holiday by counted working days.
 * Errors go to the exception manager, and employees without a start date come back in
 * list_em_error.
 */
namespace GARRERIA.HRMBusiness.PR
{
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.HR;
    using System;
    using System.Data;
    using System.Data.Common;

    public partial class Pr_Employee_Salary : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Needs Day_Start, Day_End, TypeData, TypeData_Base and a TimeSheet_Define table in
        /// base.DataSet. list_em_error gets the Em_ID of each loaded row with no day_start, each
        /// followed by a comma, for example "E01,E07,". It stays empty when the object is locked or
        /// every row has a start date.
        /// </summary>
        public void CreateTimeSheet_TP(out string list_em_error)
        {
            decimal personalDeduction = decimal.Zero;
            decimal dependantDeduction = decimal.Zero;
            // employeeLimit holds the overtime limit from Gitime_Begin_End and is overwritten for
            // each row that needs it in both overtime passes.
            decimal employeeLimit = decimal.Zero;
            // Set before the try, so the out parameter has a value on every exit path, including
            // the early return and the catch.
            list_em_error = "";
            try
            {
                // A locked object is left as it is: nothing is loaded, changed or saved, and
                // list_em_error stays empty.
                if (base.Is_lock)
                {
                    return;
                }
                // The system variable switches the query shape in four places below. When it is
                // true, an extra Day_Next to day_end range fragment is added and the ROW element
                // gets a different Value attribute. A value Convert.ToBoolean can't parse throws
                // into the outer catch.
                bool isSapthuc = Convert.ToBoolean(base.GARRERIAMain.SystemVars.GetSystemVar("Is_Sapthuc"));
                string columnPairs = string.Empty;
                string columnNames = string.Empty;
                string columnExprs = string.Empty;
                string sql;
                DbCommand cmd;
                DataRow newRow = null;
                DataRow sourceRow = null;
                DataTable countTable;
                string lastEmId;
                int rowIndex;
                string deletedList;
                string defaultStatus;
                // Each non-deleted define row adds its Con_Write name to three comma-terminated
                // lists used in the query text. Deleted rows are skipped because their fields
                // can't be read.
                foreach (DataRow defineRow in base.DataSet.Tables["TimeSheet_Define"].Rows)
                {
                    if (defineRow.RowState != DataRowState.Deleted)
                    {
                        columnPairs = string.Concat(new string[] { columnPairs, "", defineRow["Con_Write"].ToString(), "", defineRow["Con_Write"].ToString(), "," });
                        columnNames = string.Concat(columnNames, defineRow["Con_Write"].ToString(), ",");
                        columnExprs = string.Concat(columnExprs, "", defineRow["Con_Write"].ToString(), ",");
                    }
                }
                // The trailing comma is cut only when at least one define row added to the lists.
                // With none, all three stay empty and Substring is never called with a negative
                // length. Example: Con_Write values A and B give columnNames "A,B," and then
                // "A,B".
                if (columnPairs.Length > 0)
                {
                    if (columnExprs.Length > 0)
                    {
                        columnNames = columnNames.Substring(0, columnNames.Length - 1);
                        columnPairs = columnPairs.Substring(0, columnPairs.Length - 1);
                        columnExprs = columnExprs.Substring(0, columnExprs.Length - 1);
                    }
                }
                // Parameter names come from BuildParameterName, so they match the provider's
                // syntax. Every name used in the text must be bound on cmd below under the same
                // name.
                sql = string.Concat(new string[] { "", base.GARRERIAMain.BuildParameterName("day_end"), "", columnPairs, "" });
                if (isSapthuc)
                {
                    sql = string.Concat(new string[] { sql, "", base.GARRERIAMain.BuildParameterName("Day_Next"), " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "" });
                }
                sql = string.Concat(new string[] { sql, "", base.GARRERIAMain.BuildParameterName("TypeData_Base"), "", base.GARRERIAMain.BuildParameterName("Day_Next"), " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "" });
                if (isSapthuc)
                {
                    sql = string.Concat(sql, "<ROW Con_Name='@par_￷ ' Value='x' />");
                }
                else
                {
                    sql = string.Concat(sql, "<ROW Con_Name='@par_￷ ' Value='@sql_sap' />");
                }
                sql = string.Concat(new string[] {
                    sql, "", base.GARRERIAMain.BuildParameterName("day_start"), "", base.GARRERIAMain.BuildParameterName("day_start"),
                    "", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("Em_Status"),
                    "", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("Em_Status"),
                    "", base.GARRERIAMain.BuildParameterName("day_start"), "", base.GARRERIAMain.BuildParameterName("day_start"),
                    "", base.GARRERIAMain.BuildParameterName("Em_Status"), "", base.GARRERIAMain.BuildParameterName("Day_Next"),
                    " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("day_end"),
                    "", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("Em_Status"),
                    "", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("Lock_Date"),
                    "", columnNames, "", base.GARRERIAMain.BuildParameterName("TypeData_Base"),
                    "", base.GARRERIAMain.BuildParameterName("day_start"), "", base.GARRERIAMain.BuildParameterName("TypeData_Base"),
                    "", base.GARRERIAMain.BuildParameterName("day_start"), ""
                });
                // The isSapthuc branches here repeat those in the first half of the query at the
                // matching positions, so both halves switch together.
                if (isSapthuc)
                {
                    sql = string.Concat(new string[] { sql, "", base.GARRERIAMain.BuildParameterName("Day_Next"), " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "" });
                }
                sql = string.Concat(new string[] { sql, "", base.GARRERIAMain.BuildParameterName("TypeData_Base"), "", base.GARRERIAMain.BuildParameterName("Day_Next"), " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "" });
                if (isSapthuc)
                {
                    sql = string.Concat(sql, "<ROW Con_Name='@par_￷ ' Value='x' />");
                }
                else
                {
                    sql = string.Concat(sql, "<ROW Con_Name='@par_￷ ' Value='@sql_sap' />");
                }
                // base.Condittion is added at the end. Every occurrence of Em_ID and Der_Name in
                // that text is prefixed with the A alias.
                sql = string.Concat(new string[] {
                    sql, "", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("Em_Status"),
                    "", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("Em_Status"),
                    "", base.GARRERIAMain.BuildParameterName("day_start"), "", base.GARRERIAMain.BuildParameterName("day_start"),
                    "", base.GARRERIAMain.BuildParameterName("Em_Status"), "", base.GARRERIAMain.BuildParameterName("day_start"),
                    " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("day_end"),
                    "", base.Condittion.Replace("Em_ID", "A.Em_ID").Replace("Der_Name", "A.Der_Name")
                });
                // The organization filter is added only when the user has an organization. Each
                // single quote in it is doubled, which is the SQL escape for a quote inside a
                // string literal.
                if (base.GARRERIAMain.UserInfo.OrganizationID != "")
                {
                    sql = string.Concat(sql, " AND ", this.GetOrganizationFilter().Replace("'", "''"));
                }
                sql = string.Concat(sql, "");
                // A staging table from an earlier run is cleared before loading, so LoadDataSet
                // leaves only this period's rows in it. The same clear-then-load pattern is used
                // for each table below.
                if (base.DataSet.Tables.IndexOf("TimeSheet_Append") > -1)
                {
                    base.DataSet.Tables["TimeSheet_Append"].Clear();
                }
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, Day_Start);
                // Day_Next is the day after Day_Start. Example: Day_Start 1 March gives Day_Next 2
                // March.
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Next", DbType.DateTime, Day_Start.AddDays((double)1.0));
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, Day_End);
                // Lock_Date is the 3rd of Day_End's month. Example: Day_End 31 March gives 3
                // March.
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "Lock_Date", DbType.DateTime, new DateTime(Day_End.Year, Day_End.Month, 3));
                // This default status is read again into defaultStatus near the end and compared
                // with each salary row's Em_Status.
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "Em_Status", DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain));
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "MET_ID", DbType.String, this.TypeData);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "TypeData_Base", DbType.String, this.TypeData_Base);
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "TimeSheet_Append");
                DataTable appendTable = base.DataSet.Tables["TimeSheet_Append"];
                // The key (Em_ID, Day_Start, Day_End) lets the sync pass find rows with Rows.Find.
                // Setting it throws if the query returned two rows with the same triple. Any later
                // change to Day_End, and any added row, must keep the triple unique.
                DataColumn[] appendKeys = new DataColumn[] { base.DataSet.Tables["TimeSheet_Append"].Columns["Em_ID"], base.DataSet.Tables["TimeSheet_Append"].Columns["Day_Start"], base.DataSet.Tables["TimeSheet_Append"].Columns["Day_End"] };
                appendTable.PrimaryKey = appendKeys;
                // TimeSheet_Last uses the same isSapthuc-dependent range fragment as the main
                // query. Its key is Em_ID and day_start, so an employee may appear only once for
                // each start day.
                sql = "XML";
                if (isSapthuc)
                {
                    sql = string.Concat(new string[] { sql, "", base.GARRERIAMain.BuildParameterName("Day_Next"), " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "" });
                }
                sql = string.Concat(new string[] { sql, "", base.GARRERIAMain.BuildParameterName("TypeData_Base"), "", base.GARRERIAMain.BuildParameterName("Day_Next"), " AND ", base.GARRERIAMain.BuildParameterName("day_end"), "" });
                if (base.DataSet.Tables.IndexOf("TimeSheet_Last") > -1)
                {
                    base.DataSet.Tables["TimeSheet_Last"].Clear();
                }
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Next", DbType.DateTime, Day_Start.AddDays((double)1.0));
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, Day_End);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "TypeData_Base", DbType.String, this.TypeData_Base);
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "TimeSheet_Last");
                DataTable lastTable = base.DataSet.Tables["TimeSheet_Last"];
                DataColumn[] lastKeys = new DataColumn[] { base.DataSet.Tables["TimeSheet_Last"].Columns["Em_ID"], base.DataSet.Tables["TimeSheet_Last"].Columns["day_start"] };
                lastTable.PrimaryKey = lastKeys;
                // TimeSheet_Append_Temp depends only on day_end and is keyed like TimeSheet_Last.
                sql = string.Concat(new string[] { "XML", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("day_end"), "" });
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, Day_End);
                if (base.DataSet.Tables.IndexOf("TimeSheet_Append_Temp") > -1)
                {
                    base.DataSet.Tables["TimeSheet_Append_Temp"].Clear();
                }
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "TimeSheet_Append_Temp");
                DataTable tempTable = base.DataSet.Tables["TimeSheet_Append_Temp"];
                DataColumn[] tempKeys = new DataColumn[] { base.DataSet.Tables["TimeSheet_Append_Temp"].Columns["Em_ID"], base.DataSet.Tables["TimeSheet_Append_Temp"].Columns["day_start"] };
                tempTable.PrimaryKey = tempKeys;
                // TimeSheet_Data is filtered by TypeData_Base and both period dates. Its key is
                // Em_ID and Month_Pay.
                sql = string.Concat(new string[] {
                    "XML", base.GARRERIAMain.BuildParameterName("TypeData_Base"), "", base.GARRERIAMain.BuildParameterName("day_start"),
                    "", base.GARRERIAMain.BuildParameterName("TypeData_Base"), "", base.GARRERIAMain.BuildParameterName("day_end"), ""
                });
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "day_start", DbType.DateTime, Day_Start);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, Day_End);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "TypeData_Base", DbType.String, this.TypeData_Base);
                if (base.DataSet.Tables.IndexOf("TimeSheet_Data") > -1)
                {
                    base.DataSet.Tables["TimeSheet_Data"].Clear();
                }
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "TimeSheet_Data");
                DataTable timeSheetTable = base.DataSet.Tables["TimeSheet_Data"];
                DataColumn[] dataKeys = new DataColumn[] { base.DataSet.Tables["TimeSheet_Data"].Columns["Em_ID"], base.DataSet.Tables["TimeSheet_Data"].Columns["Month_Pay"] };
                timeSheetTable.PrimaryKey = dataKeys;
                // TimeSheet_Default binds the same Lock_Date value as the main query. It is keyed
                // on Em_ID alone, so a second row for one employee makes setting the key throw.
                sql = string.Concat(new string[] { "XML", base.GARRERIAMain.BuildParameterName("day_end"), "", base.GARRERIAMain.BuildParameterName("Lock_Date"), "" });
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "day_end", DbType.DateTime, Day_End);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "Lock_Date", DbType.DateTime, new DateTime(Day_End.Year, Day_End.Month, 3));
                if (base.DataSet.Tables.IndexOf("TimeSheet_Default") > -1)
                {
                    base.DataSet.Tables["TimeSheet_Default"].Clear();
                }
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "TimeSheet_Default");
                DataTable defaultTable = base.DataSet.Tables["TimeSheet_Default"];
                DataColumn[] defaultKeys = new DataColumn[] { base.DataSet.Tables["TimeSheet_Default"].Columns["Em_ID"] };
                defaultTable.PrimaryKey = defaultKeys;
                // TimeSheet_Mass binds Day_End as Month_Pay. It is keyed on Em_ID alone, with the
                // same one-row-per-employee rule.
                sql = string.Concat("", base.GARRERIAMain.BuildParameterName("Month_Pay"), "");
                cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(cmd, "Month_Pay", DbType.DateTime, Day_End);
                if (base.DataSet.Tables.IndexOf("TimeSheet_Mass") > -1)
                {
                    base.DataSet.Tables["TimeSheet_Mass"].Clear();
                }
                base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "TimeSheet_Mass");
                DataTable massTable = base.DataSet.Tables["TimeSheet_Mass"];
                DataColumn[] massKeys = new DataColumn[] { base.DataSet.Tables["TimeSheet_Mass"].Columns["Em_ID"] };
                massTable.PrimaryKey = massKeys;
                if (base.DataSet.Tables.IndexOf("TimeSheet_Error") > -1)
                {
                    base.DataSet.Tables["TimeSheet_Error"].Clear();
                }
                // First pass over the loaded rows. Rows without day_start are only reported. Old
                // rows (IsNew 0 or less) that start on or before Day_Start keep their loaded
                // values. Every other row gets its own Day_End and values from the helper lookups.
                foreach (DataRow appendRow in base.DataSet.Tables["TimeSheet_Append"].Rows)
                {
                    if (appendRow.RowState != DataRowState.Deleted)
                    {
                        if ((appendRow["day_start"] == null) || (appendRow["day_start"] == DBNull.Value))
                        {
                            list_em_error = string.Concat(list_em_error, appendRow["Em_ID"].ToString(), ",");
                        }
                        else
                        {
                            // Example with Day_Start 1 March: an old row starting 1 March or 20
                            // February is skipped. An old row starting 5 March, or any row with
                            // IsNew 1, is processed.
                            if (Convert.ToInt32(appendRow["IsNew"]) <= 0)
                            {
                                if (Convert.ToDateTime(appendRow["day_start"]).CompareTo(Day_Start) <= 0)
                                {
                                    continue;
                                }
                            }
                            // Day_End is part of the primary key, so the value from
                            // Get_Day_End_Employee changes the row's key. The sync pass matches
                            // salary rows against this updated end date, not the loaded one.
                            DateTime employeeDayEnd = this.Get_Day_End_Employee(appendRow["Em_ID"].ToString(), Convert.ToDateTime(appendRow["day_start"]));
                            appendRow["Day_End"] = employeeDayEnd;
                            // Only rows whose Der_Name is null or blank are filled from
                            // Get_Kypl_NHN_NB. Em_ID is never overwritten. Null lookup values, and
                            // columns that TimeSheet_Append lacks, are skipped.
                            if ((appendRow["Der_Name"] == null) || (appendRow["Der_Name"] == DBNull.Value) || (appendRow["Der_Name"].ToString().Trim() == string.Empty))
                            {
                                sourceRow = this.Get_Kypl_NHN_NB(appendRow["Em_ID"].ToString(), Convert.ToDateTime(appendRow["day_start"]));
                                if (sourceRow != null)
                                {
                                    foreach (DataColumn column in sourceRow.Table.Columns)
                                    {
                                        if (column.ColumnName != "Em_ID")
                                        {
                                            if ((sourceRow[column.ColumnName] != null) && (sourceRow[column.ColumnName] != DBNull.Value) && appendRow.Table.Columns.Contains(column.ColumnName))
                                            {
                                                appendRow[column.ColumnName] = sourceRow[column.ColumnName];
                                                appendRow.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                            // For each define column of the TypeData_Base type that exists in both
                            // rows, the value is rounded with that define row's Great_Values. Null
                            // source values are skipped.
                            sourceRow = this.Get_Kypl_NH_1(appendRow["Em_ID"].ToString(), Convert.ToDateTime(appendRow["Day_Start"]));
                            if (sourceRow != null)
                            {
                                foreach (DataRow defineRow in base.DataSet.Tables["TimeSheet_Define"].Rows)
                                {
                                    if (defineRow.RowState != DataRowState.Deleted)
                                    {
                                        // The MET_ID match ignores case because both sides are
                                        // upper-cased.
                                        if (defineRow["MET_ID"].ToString().ToUpper() == this.TypeData_Base.ToUpper())
                                        {
                                            if (appendRow.Table.Columns.Contains(defineRow["Con_Write"].ToString()))
                                            {
                                                if (sourceRow.Table.Columns.Contains(defineRow["Con_Write"].ToString()) && (sourceRow[defineRow["Con_Write"].ToString()] != DBNull.Value))
                                                {
                                                    appendRow[defineRow["Con_Write"].ToString()] = GARRERIA.Tools.Classes.Class_Math.Round(Convert.ToDecimal(sourceRow[defineRow["Con_Write"].ToString()]), Convert.ToDecimal(defineRow["Great_Values"]));
                                                    appendRow.EndEdit();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // countTable gets one row for each employee that has new rows (IsNew above 0),
                // keyed on Em_ID. It stays local and is not added to base.DataSet.
                countTable = new DataTable("TimeSheet_Error");
                countTable.Columns.Add("Em_ID", typeof(string));
                countTable.Columns.Add("Is_Error", typeof(int));
                countTable.Columns.Add("IsNew", typeof(int));
                countTable.PrimaryKey = new DataColumn[] { countTable.Columns["Em_ID"] };
                lastEmId = string.Empty;
                rowIndex = 0;
                // Row_Index numbers each employee's new rows 1, 2, 3 in table order, restarting
                // when Em_ID changes. Example: new rows for E1, E1, E2 get Row_Index 1, 2, 1, and
                // countTable gets E1 and E2. This needs one employee's rows to be adjacent. An
                // Em_ID that comes back after another would be added to countTable twice, and the
                // key makes Rows.Add throw.
                foreach (DataRow appendRow in base.DataSet.Tables["TimeSheet_Append"].Rows)
                {
                    if (appendRow.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToInt32(appendRow["IsNew"]) > 0)
                        {
                            rowIndex += 1;
                            if (lastEmId != appendRow["Em_ID"].ToString())
                            {
                                rowIndex = 1;
                                lastEmId = appendRow["Em_ID"].ToString();
                                newRow = countTable.NewRow();
                                newRow["Em_ID"] = appendRow["Em_ID"];
                                newRow["Is_Error"] = 1;
                                newRow["IsNew"] = appendRow["IsNew"];
                                appendRow["Row_Index"] = rowIndex;
                                countTable.Rows.Add(newRow);
                            }
                            else
                            {
                                appendRow["Row_Index"] = rowIndex;
                            }
                            appendRow.EndEdit();
                        }
                    }
                }
                // Each employee with new rows gets one more TimeSheet_Append row spanning the
                // whole period. Every column first gets a non-null default (empty string,
                // Day_Start, or 0), so no column is left DBNull. Then the key fields,
                // Time_Get_Type 1 and Da_Name are set.
                foreach (DataRow countRow in countTable.Rows)
                {
                    if (Convert.ToInt32(countRow["IsNew"]) > 0)
                    {
                        newRow = base.DataSet.Tables["TimeSheet_Append"].NewRow();
                        foreach (DataColumn column in base.DataSet.Tables["TimeSheet_Append"].Columns)
                        {
                            if (column.DataType == typeof(string))
                            {
                                newRow[column.ColumnName] = string.Empty;
                            }
                            else if (column.DataType == typeof(DateTime))
                            {
                                newRow[column.ColumnName] = Day_Start;
                            }
                            else
                            {
                                newRow[column.ColumnName] = 0;
                            }
                        }
                        newRow["Day_Start"] = Day_Start;
                        newRow["Day_End"] = Day_End;
                        newRow["Em_ID"] = countRow["Em_ID"];
                        newRow["IsNew"] = Convert.ToInt32(countRow["IsNew"]);
                        newRow["Time_Get_Type"] = 1;
                        newRow["Da_Name"] = this.Get_DataTime(countRow["Em_ID"].ToString());
                        // Non-null values from Get_Kypl_NHN_NB at Day_End overwrite the defaults
                        // where the column exists. Unlike the first pass, Em_ID is not excluded
                        // from this copy.
                        sourceRow = this.Get_Kypl_NHN_NB(countRow["Em_ID"].ToString(), Day_End);
                        if (sourceRow != null)
                        {
                            foreach (DataColumn column in sourceRow.Table.Columns)
                            {
                                if ((sourceRow[column.ColumnName] != null) && (sourceRow[column.ColumnName] != DBNull.Value) && newRow.Table.Columns.Contains(column.ColumnName))
                                {
                                    newRow[column.ColumnName] = sourceRow[column.ColumnName];
                                }
                            }
                        }
                        newRow.EndEdit();
                        // Adding throws a constraint error if a loaded row already has this key
                        // (Em_ID, Day_Start, Day_End). An example is a loaded row that starts on
                        // Day_Start and whose employee end date equals Day_End.
                        base.DataSet.Tables["TimeSheet_Append"].Rows.Add(newRow);
                    }
                }
                // Only personalDeduction is read below. It is the cap for Total_Hour_OT when
                // Gitime_Begin_End returns zero.
                personalDeduction = decimal.Zero;
                dependantDeduction = decimal.Zero;
                employeeLimit = decimal.Zero;
                Pr_Reduce_Tax.Get_GTBT_GTNPT(base.GARRERIAMain, Day_End, out personalDeduction, out dependantDeduction);
                deletedList = string.Empty;
                // Select() returns an array copy, so salaryRow.Delete() inside the loop doesn't
                // change the collection being enumerated.
                foreach (DataRow salaryRow in base.DataTable.Select())
                {
                    if (salaryRow.RowState != DataRowState.Deleted)
                    {
                        // Salary rows are matched on the same key triple as TimeSheet_Append. A
                        // row with no match is deleted, and its ID is added to deletedList with a
                        // leading comma. Example: IDs 5 and 9 give ",5,9".
                        sourceRow = base.DataSet.Tables["TimeSheet_Append"].Rows.Find(new object[] { salaryRow["Em_ID"], salaryRow["Day_Start"], salaryRow["Day_End"] });
                        if (sourceRow == null)
                        {
                            deletedList = string.Concat(deletedList, ",", salaryRow["ID"].ToString(), "");
                            salaryRow.Delete();
                        }
                        else
                        {
                            // Non-key values are copied from the match only when the typed
                            // comparison finds a difference. This keeps unchanged rows from being
                            // marked.
                            bool modified = false;
                            foreach (DataColumn column in sourceRow.Table.Columns)
                            {
                                if ((column.ColumnName != "Em_ID") && (column.ColumnName != "Day_Start") && (column.ColumnName != "Day_End"))
                                {
                                    if ((sourceRow[column.ColumnName] != null) && (sourceRow[column.ColumnName] != DBNull.Value) && salaryRow.Table.Columns.Contains(column.ColumnName))
                                    {
                                        if (salaryRow[column.ColumnName] != sourceRow[column.ColumnName])
                                        {
                                            bool changed;
                                            // Values are compared by column type. Integers go
                                            // through Convert.ToInt16, strings compare as text,
                                            // decimals and doubles as decimal, and dates with
                                            // CompareTo. A DBNull salary value counts as changed
                                            // for numbers and dates, and any other type is always
                                            // copied. Example: a Decimal 8.0 against 8 is equal,
                                            // so nothing is copied.
                                            string typeName = column.DataType.Name;
                                            if ((typeName == "Int16") || (typeName == "Int32"))
                                            {
                                                changed = salaryRow[column.ColumnName] == DBNull.Value || Convert.ToInt16(salaryRow[column.ColumnName]) != Convert.ToInt16(sourceRow[column.ColumnName]);
                                            }
                                            else if (typeName == "String")
                                            {
                                                changed = salaryRow[column.ColumnName].ToString() != sourceRow[column.ColumnName].ToString();
                                            }
                                            else if ((typeName == "Decimal") || (typeName == "Double"))
                                            {
                                                changed = salaryRow[column.ColumnName] == DBNull.Value || Convert.ToDecimal(salaryRow[column.ColumnName]) != Convert.ToDecimal(sourceRow[column.ColumnName]);
                                            }
                                            else if (typeName == "DateTime")
                                            {
                                                changed = !((salaryRow[column.ColumnName] != null) && (salaryRow[column.ColumnName] != DBNull.Value) && (Convert.ToDateTime(salaryRow[column.ColumnName]).CompareTo(Convert.ToDateTime(sourceRow[column.ColumnName])) == 0));
                                            }
                                            else
                                            {
                                                changed = true;
                                            }
                                            if (changed)
                                            {
                                                salaryRow[column.ColumnName] = sourceRow[column.ColumnName];
                                                modified = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // When the match has Check_OT 1, Total_Hour_OT is capped at the limit
                            // from Gitime_Begin_End, or at personalDeduction when that limit is
                            // zero. Example: limit 40 with 52 hours gives 40. Limit 0,
                            // personalDeduction 30 and 35 hours give 30.
                            if (Convert.ToInt16(sourceRow["Check_OT"]) == 1)
                            {
                                employeeLimit = this.Gitime_Begin_End(salaryRow["Em_ID"].ToString());
                                if (employeeLimit != decimal.Zero)
                                {
                                    if (Convert.ToDecimal(salaryRow["Total_Hour_OT"]) > employeeLimit)
                                    {
                                        salaryRow["Total_Hour_OT"] = employeeLimit;
                                        modified = true;
                                    }
                                }
                                else if (Convert.ToDecimal(salaryRow["Total_Hour_OT"]) > personalDeduction)
                                {
                                    salaryRow["Total_Hour_OT"] = personalDeduction;
                                    modified = true;
                                }
                            }
                            // Lock is set to 1 only on rows that changed in this pass, a cap
                            // included.
                            if (modified)
                            {
                                salaryRow["Lock"] = 1;
                                salaryRow.EndEdit();
                            }
                        }
                    }
                }
                // Second pass: each append row with no salary row for the same Em_ID, TypeData,
                // Day_Start and Day_End becomes a new row. Rows.Find needs base.DataTable's
                // primary key to be exactly these four columns in this order, or it throws.
                foreach (DataRow appendRow in base.DataSet.Tables["TimeSheet_Append"].Rows)
                {
                    if (appendRow.RowState != DataRowState.Deleted)
                    {
                        sourceRow = base.DataTable.Rows.Find(new object[] { appendRow["Em_ID"], this.TypeData, appendRow["Day_Start"], appendRow["Day_End"] });
                        if (sourceRow == null)
                        {
                            // The row from AddNew gets MET_ID set to TypeData. If that row already
                            // ends on Day_End, the append row's end date replaces it before the
                            // general copy.
                            newRow = this.AddNew();
                            newRow["MET_ID"] = this.TypeData;
                            if (Convert.ToDateTime(newRow["Day_End"]).CompareTo(Day_End) == 0)
                            {
                                newRow["Day_End"] = appendRow["Day_End"];
                            }
                            // Every non-null append value, key columns included, overwrites the
                            // new row's value where the column exists.
                            foreach (DataColumn column in appendRow.Table.Columns)
                            {
                                if ((appendRow[column.ColumnName] != null) && (appendRow[column.ColumnName] != DBNull.Value) && newRow.Table.Columns.Contains(column.ColumnName))
                                {
                                    newRow[column.ColumnName] = appendRow[column.ColumnName];
                                }
                            }
                            // New rows with Check_OT = 1 get Total_Hour_OT capped in the same way
                            // as in the sync pass.
                            if (Convert.ToInt16(appendRow["Check_OT"]) == 1)
                            {
                                employeeLimit = this.Gitime_Begin_End(appendRow["Em_ID"].ToString());
                                if (employeeLimit != decimal.Zero)
                                {
                                    if (Convert.ToDecimal(newRow["Total_Hour_OT"]) > employeeLimit)
                                    {
                                        newRow["Total_Hour_OT"] = employeeLimit;
                                    }
                                }
                                else if (Convert.ToDecimal(newRow["Total_Hour_OT"]) > personalDeduction)
                                {
                                    newRow["Total_Hour_OT"] = personalDeduction;
                                }
                            }
                            // New rows are always marked Lock 1, whether or not a cap applied.
                            newRow["Lock"] = 1;
                            newRow.EndEdit();
                        }
                    }
                }
                // UpdateData is called only when the sync pass deleted at least one row. The edits
                // and additions above have no separate save call in this method.
                if (deletedList.Length > 0)
                {
                    this.UpdateData();
                }
                // The last pass covers every non-deleted salary row, including the ones just
                // added. It caps the two off-day counts by working days counted from the period
                // dates.
                defaultStatus = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(base.GARRERIAMain);
                // The off-day fields Num_Break_Day_P and Num_Holiday are first set to 0 where they
                // are null, so the caps below compare against a number.
                foreach (DataRow salaryRow in base.DataTable.Rows)
                {
                    if (salaryRow.RowState != DataRowState.Deleted)
                    {
                        // Day_Status and Day_Start must be non-null on every row.
                        // Convert.ToDateTime throws on DBNull, and the catch then ends the pass.
                        DateTime statusDay = Convert.ToDateTime(salaryRow["Day_Status"]);
                        DateTime startDay = Convert.ToDateTime(salaryRow["Day_Start"]);
                        string status = salaryRow["Em_Status"].ToString();
                        if (salaryRow["Num_Break_Day_P"] == DBNull.Value)
                        {
                            salaryRow["Num_Break_Day_P"] = 0;
                            salaryRow["Lock"] = 1;
                        }
                        if (salaryRow["Num_Holiday"] == DBNull.Value)
                        {
                            salaryRow["Num_Holiday"] = 0;
                            salaryRow["Lock"] = 1;
                        }
                        // Runs only for a start date after Day_Start and no later than Day_End. It
                        // counts days from Day_Start+1 up to Day_Start+(startDay.Day-2), skipping
                        // Sundays, and also Saturdays when Customer casts to 2. Example: Day_Start
                        // is Monday 1st and startDay is the 10th, so the days are the 2nd to the
                        // 9th. Sunday the 7th is dropped, giving 7, or 6 for Customer 2. A
                        // Num_Break_Day_P of 9 is then cut to 7.
                        if ((startDay.CompareTo(Day_Start) > 0) && (startDay.CompareTo(Day_End) <= 0))
                        {
                            decimal workDays = decimal.Zero;
                            for (int i = 1; i < (startDay.Day - 1); i++)
                            {
                                DateTime day = Day_Start.AddDays((double) i);
                                if (day.DayOfWeek != DayOfWeek.Sunday)
                                {
                                    if ((((int) base.GARRERIAMain.Customer) == 2) && (day.DayOfWeek == DayOfWeek.Saturday))
                                    {
                                        continue;
                                    }
                                    workDays++;
                                }
                            }
                            if (Convert.ToInt32(salaryRow["Num_Break_Day_P"]) > workDays)
                            {
                                salaryRow["Num_Break_Day_P"] = workDays;
                                salaryRow["Lock"] = 1;
                                salaryRow.EndEdit();
                            }
                        }
                        // Applies only to a non-default status whose Day_Status is after Day_Start
                        // and no later than Day_End. It counts each day after Day_Status through
                        // Day_End, skipping Sundays, and Saturdays for Customer 2. Example: status
                        // day Thursday 25th and Day_End Wednesday 31st cover Fri 26th to Wed 31st.
                        // That gives 5 days, or 4 for Customer 2, and a Num_Holiday of 8 becomes
                        // 5.
                        if (status != defaultStatus)
                        {
                            if ((statusDay.CompareTo(Day_Start) > 0) && (statusDay.CompareTo(Day_End) <= 0))
                            {
                                decimal offDays = decimal.Zero;
                                for (int j = 1; j <= (Day_End.Day - statusDay.Day); j++)
                                {
                                    DateTime day = statusDay.AddDays((double) j);
                                    if (day.DayOfWeek != DayOfWeek.Sunday)
                                    {
                                        if ((((int) base.GARRERIAMain.Customer) == 2) && (day.DayOfWeek == DayOfWeek.Saturday))
                                        {
                                            continue;
                                        }
                                        offDays++;
                                    }
                                }
                                if (Convert.ToInt32(salaryRow["Num_Holiday"]) > offDays)
                                {
                                    salaryRow["Num_Holiday"] = offDays;
                                    salaryRow["Lock"] = 1;
                                    salaryRow.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // An exception from any step goes to ProcessException and is not rethrown. Changes
                // already made to the in-memory tables stay, and list_em_error keeps what was
                // collected before the failure.
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
    }
}
