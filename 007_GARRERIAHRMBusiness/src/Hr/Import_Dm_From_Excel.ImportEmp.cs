/*
 * Copies spreadsheet rows into employee contract records. Each incoming row is matched by Emp_Code
 * against the whole Hr_Employees table and against the in-memory contract table. Its non-empty
 * cells are then written into the matching contract row, with parsing chosen by the column's type.
 * Hr_Employees and Hr_Departments are loaded once before the loop, so every per-row lookup is an
 * in-memory primary-key Find. Incoming rows are tagged in their Import_Form_Excel column and
 * counted. All contract changes are saved by a single UpdateData call after the loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.HR
{
	public partial class Import_Dm_From_Excel
	{
        /// <summary>
        /// Scratch targets for the Import_Excel_Base converters' out parameters. Each is
        /// overwritten for every cell parsed, so its value only matters right after the converter
        /// call that set it.
        /// </summary>
        private int iint32;
        private short ishort;
        private decimal idecimal;
        private DateTime iDateTime;
        /// <summary>
        /// Marker written into Import_Form_Excel for rows that fall through to the not-found path.
        /// </summary>
        private string istr1;
        /// <summary>
        /// Marker written into Import_Form_Excel for rows whose contract row ends up in the Added
        /// state.
        /// </summary>
        private string istr2;

        /// <summary>
        /// Context that supplies the database access (DbMain), SystemVars and GARRERIADate used by
        /// ImportEmp.
        /// </summary>
        private GARRERIAMain _garreria;

        /// <summary>
        /// Returns true whenever it completes, because failures surface as exceptions rather than
        /// as a false result. The incoming table must have an Import_Form_Excel column, because
        /// every live row gets a value written there and the DataRow string indexer throws on an
        /// unknown column.
        /// </summary>
        private bool ImportEmp(DataTable dt)
        {
            string wk_emp_code = "Emp_Code";
            Hr_Employee_Contract otbDm = new Hr_Employee_Contract(_garreria, DB.GARRERIAMain);
            // Rows.Find below needs a primary key on this table. Setting the key also throws if
            // the loaded contracts contain duplicate Emp_Code values.
            otbDm.DataTable.PrimaryKey = new DataColumn[] { otbDm.DataTable.Columns[wk_emp_code] };
            otbDm.check_businessRule = true;

            string stbSql = "SELECT * FROM Hr_Employees";
            DbCommand uDbCommand = _garreria.DbMain.GetSqlStringCommand(stbSql);
            // Every employee row is read once, so the existence check inside the loop is an
            // in-memory Find rather than a query per spreadsheet row.
            DataTable uDtTable = _garreria.DbMain.LoadDataTable(uDbCommand, Hr_Employees.DB_TableSchema);
            uDtTable.PrimaryKey = new DataColumn[] { uDtTable.Columns["Emp_Code"] };

            stbSql = "SELECT * FROM Hr_Departments";
            uDbCommand = _garreria.DbMain.GetSqlStringCommand(stbSql);
            DataTable ushDtTable = _garreria.DbMain.LoadDataTable(uDbCommand, "Hr_Departments");
            // Keyed by Department_Code so an incoming department can be checked for existence
            // before it is written to a contract.
            ushDtTable.PrimaryKey = new DataColumn[] { ushDtTable.Columns["Department_Code"] };





            System.Collections.IEnumerator tEnumerator = dt.Rows.GetEnumerator();
            while (tEnumerator.MoveNext())
            {
                DataRow tEachRow = ((DataRow)(tEnumerator.Current));
                // Deleted rows are skipped without any tagging or counting.
                if (tEachRow.RowState != DataRowState.Deleted)
                {
                    if (tEachRow != null)
                    {
                        if (dt.Columns.Contains(wk_emp_code))
                        {
                            if (tEachRow[wk_emp_code] != null)
                            {
                                if (tEachRow[wk_emp_code] != DBNull.Value)
                                {
                                    // A code that is only whitespace trims to length 0 and is
                                    // treated like a missing code.
                                    if (tEachRow[wk_emp_code].ToString().Trim().Length > 0)
                                    {
                                        // An employee missing from Hr_Employees skips the update
                                        // block and drops to the not-found tagging at the bottom
                                        // of the loop.
                                        if (uDtTable.Rows.Find(((object)(tEachRow[wk_emp_code].ToString().Trim()))) != null)
                                        {
                                            DataRow oRow = otbDm.DataTable.Rows.Find(((object)(tEachRow[wk_emp_code].ToString().Trim())));
                                            // If the employee exists but has no contract row,
                                            // nothing is written and the row is neither tagged nor
                                            // counted, because the continue below still runs.
                                            if (oRow != null)
                                            {



                                                // Loops over the contract table's columns, not the
                                                // spreadsheet's. Spreadsheet columns with no
                                                // matching contract column are ignored.
                                                System.Collections.IEnumerator pEnumerator = otbDm.DataTable.Columns.GetEnumerator();
                                                while (pEnumerator.MoveNext())
                                                {
                                                    DataColumn cdmColumn = ((DataColumn)(pEnumerator.Current));
                                                    try
                                                    {
                                                        if (dt.Columns.Contains(cdmColumn.ColumnName))
                                                        {
                                                            if (tEachRow[cdmColumn.ColumnName] != null)
                                                            {
                                                                if (tEachRow[cdmColumn.ColumnName] != DBNull.Value)
                                                                {
                                                                    // Trimmed values of "", "0" or "1" never overwrite
                                                                    // anything, and the key column itself is never
                                                                    // rewritten. For example, " 0 " is skipped, while
                                                                    // "10" goes on to type-specific handling.
                                                                    if ((tEachRow[cdmColumn.ColumnName].ToString().Trim() != "") && (tEachRow[cdmColumn.ColumnName].ToString().Trim() != "0") && (tEachRow[cdmColumn.ColumnName].ToString().Trim() != "1") && (cdmColumn.ColumnName != wk_emp_code))
                                                                    {
                                                                        // The existing value's ToString is compared with the
                                                                        // trimmed input. A DBNull existing value gives "",
                                                                        // so any non-empty input counts as a change. A
                                                                        // string column whose value is unchanged falls
                                                                        // through the type checks that follow and is left as
                                                                        // it is.
                                                                        if ((cdmColumn.DataType == typeof(string)) && (oRow[cdmColumn.ColumnName].ToString() != tEachRow[cdmColumn.ColumnName].ToString().Trim()))
                                                                        {
                                                                            if ((cdmColumn.ColumnName == "Department_Code"))
                                                                            {
                                                                                // A department code is only accepted if it exists in
                                                                                // Hr_Departments.
                                                                                if (ushDtTable.Rows.Find(tEachRow[cdmColumn.ColumnName].ToString().Trim()) != null)
                                                                                {
                                                                                    oRow[cdmColumn.ColumnName] = tEachRow[cdmColumn.ColumnName].ToString().Trim();
                                                                                    

                                                                                }
                                                                                else
                                                                                {
                                                                                    // An unknown department code is replaced by the
                                                                                    // value from
                                                                                    // Hr_Default_Values.GetEmployee_Contract_Default
                                                                                    // rather than being written as given.
                                                                                    oRow[cdmColumn.ColumnName] = Hr_Default_Values.GetEmployee_Contract_Default(_garreria);
                                                                                }




                                                                                   

                                                                            }
                                                                            else
                                                                            {
                                                                                oRow[cdmColumn.ColumnName] = tEachRow[cdmColumn.ColumnName].ToString().Trim();
                                                                            }                                                                             

                                                                        }
                                                                        else if (cdmColumn.DataType == typeof(DateTime))
                                                                        {
                                                                            // Dates are parsed with '/' as the separator. Text
                                                                            // that does not parse leaves the column unchanged.
                                                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(tEachRow[cdmColumn.ColumnName].ToString(), '/', out iDateTime))
                                                                            {
                                                                                // A date is only replaced when the contract already
                                                                                // holds one. A null or DBNull existing date is left
                                                                                // as it is, even if the input is valid.
                                                                                if ((oRow[cdmColumn.ColumnName] != null) && (oRow[cdmColumn.ColumnName] != DBNull.Value))
                                                                                {
                                                                                    DateTime wdDateTime = Convert.ToDateTime(oRow[cdmColumn.ColumnName]);
                                                                                    if (wdDateTime.CompareTo(iDateTime) != 0)
                                                                                    {
                                                                                        oRow[cdmColumn.ColumnName] = iDateTime;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else if (cdmColumn.DataType == typeof(decimal))
                                                                        {
                                                                            if (Import_Excel_Base.Convert_Decimal_From_Text(tEachRow[cdmColumn.ColumnName].ToString(), out idecimal))
                                                                            {
                                                                                // The value is written only when it differs from the
                                                                                // stored one. For example, a stored 1500 with input
                                                                                // "1500.00" parses to an equal decimal, so nothing
                                                                                // is assigned.
                                                                                if (Convert.ToDecimal(oRow[cdmColumn.ColumnName]) != idecimal)
                                                                                {
                                                                                    oRow[cdmColumn.ColumnName] = idecimal;

                                                                                }
                                                                            }
                                                                        }
                                                                        else if (cdmColumn.DataType == typeof(Int32))
                                                                        {
                                                                            if (Import_Excel_Base.Convert_Int_From_Text(tEachRow[cdmColumn.ColumnName].ToString(), out iint32))
                                                                            {
                                                                                // The same compare-then-assign pattern is used for
                                                                                // Int32 columns.
                                                                                if (Convert.ToInt32(oRow[cdmColumn.ColumnName]) != iint32)
                                                                                {
                                                                                    oRow[cdmColumn.ColumnName] = iint32;

                                                                                }
                                                                            }
                                                                        }
                                                                        else if (cdmColumn.DataType == typeof(Int16))
                                                                        {
                                                                            if (Import_Excel_Base.Convert_Int16_From_Text(tEachRow[cdmColumn.ColumnName].ToString(), out ishort))
                                                                            {
                                                                                // The same compare-then-assign pattern is used for
                                                                                // Int16 columns.
                                                                                if (Convert.ToInt16(oRow[cdmColumn.ColumnName]) != ishort)
                                                                                {
                                                                                    oRow[cdmColumn.ColumnName] = ishort;

                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (Exception uex)
                                                    {
                                                        // Any parsing or conversion error stops the whole
                                                        // import, so UpdateData is never reached and no
                                                        // contract changes are saved.
                                                        throw uex;
                                                    }
                                                }
                                                // Only a contract row in the Added state causes the
                                                // incoming row to be tagged with istr2 and counted
                                                // in num_modifi. Rows that were only modified are
                                                // not tagged here.
                                                if (oRow.RowState == DataRowState.Added )
                                                {
                                                    tEachRow["Import_Form_Excel"] = istr2;
                                                    tEachRow.EndEdit();
                                                    num_modifi += 1;
                                                }
                                                oRow.EndEdit();
                                            }
                                            // Skips the not-found tagging for every row whose
                                            // employee exists, whether or not a contract row was
                                            // found.
                                            continue;
                                        }
                                    }
                                }
                            }

                        }
                        // Reached when the Emp_Code column is absent, the code is null, DBNull or
                        // blank, or the employee is not in Hr_Employees.
                        tEachRow["Import_Form_Excel"] = istr1;
                        tEachRow.EndEdit();
                        num_notfound += 1;
                    }
                }

            }
            // All edits collected across the loop are persisted together in this one call.
            otbDm.UpdateData();
            // Stores the context's GARRERIADate under the Default_date_Time key once the contract
            // changes have been saved.
            _garreria.SystemVars["Default_date_Time"] = _garreria.GARRERIADate;
            return true;
        }

    }
}
