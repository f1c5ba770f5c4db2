/*
 * Walks the rows of View_DataTable in order and treats each run of consecutive rows with the same
 * PR_GROUP_CODE as one group, tracked by its 1-based start position and the number of rows seen
 * after that start. UpdateAllColumn uses this range to rewrite salary columns one row at a time.
 * It can evaluate position-type formulas from Column_Pos_Type over the group's rows, then copies
 * or evaluates the columns named in ARR_COLUMN_TMP_NOT_EXPRESSION and
 * ARR_COLUMN_TMP_EXPRESSION_INDEX. UpdateAllColumn_ForFunctionSum uses the same grouping to
 * rebuild TABLE_TMP_SUM_GROUPCODE with one row per group. Groups depend on row order, so rows with
 * the same code that are split by another code form separate groups.
 */
namespace GARRERIA.HRMBusiness.PR
{
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Classes;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.Collections.Generic;

    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        /// <summary>
        /// update_column_pos_type turns the Column_Pos_Type formula pass on or off. The two
        /// column-list passes that follow run for every row either way.
        /// </summary>
        public void UpdateAllColumn(bool update_column_pos_type)
        {
            try
            {
                // When CheckIsModifySalary returns false, the method returns before any row is
                // read or written.
                if (!CheckIsModifySalary())
                {
                    return;
                }
                // index is the 1-based position of the current row; groupStart is the 1-based position
                // of the first row of the current group; rowsAfterStart is how many rows after that start
                // belong to the group so far.
                int index = 0;
                int groupStart = 0;
                int rowsAfterStart = 0;
                string val = string.Empty;
                string columnName = string.Empty;
                string str5 = string.Empty;
                bool isRowChanged = false;
                // Runs once, before any row is visited.
                Add_List_Column_Tmp_Index();
                for (int i = 0; i < this.View_DataTable.Count; i++)
                {
                    isRowChanged = false;
                    // Positions are 1-based. With groups A,A,B, the rows get index 1,2,3 and group
                    // B starts with groupStart=3, rowsAfterStart=0.
                    index++;
                    // If a row's PR_GROUP_CODE is itself empty, val stays empty, so the next row
                    // takes this branch again and starts its own group.
                    if (val.Equals(string.Empty))
                    {
                        val = this.View_DataTable[i]["PR_GROUP_CODE"].ToString();
                        groupStart = index;
                        rowsAfterStart = 0;
                    }
                    else if (!val.Equals(this.View_DataTable[i]["PR_GROUP_CODE"].ToString()))
                    {
                        // The code differs from the previous row's, so the current row opens a new
                        // group and the count after the start resets.
                        val = this.View_DataTable[i]["PR_GROUP_CODE"].ToString();
                        groupStart = index;
                        rowsAfterStart = 0;
                    }
                    else
                    {
                        // Same code as the previous row. For codes A,A the second row leaves
                        // groupStart=1 and sets rowsAfterStart=1.
                        rowsAfterStart++;
                    }

                    // Formulas are evaluated only for rows whose SAL_IS_CHANGEC is true and whose
                    // RECORD_COUNT equals 1. Other rows go straight to the column-list passes.
                    if (update_column_pos_type)
                    {
                        if (Convert.ToBoolean(this.View_DataTable[i][SchemaPrEmployeeSalary.SAL_IS_CHANGEC]))
                        {
                            if (Convert.ToDecimal(this.View_DataTable[i]["RECORD_COUNT"]).Equals(1M))
                            {
                                System.Collections.IEnumerator keyEnumerator;
                                // Each key is used as a column name, and its value is the formula
                                // text handed to the evaluators.
                                keyEnumerator = this.Column_Pos_Type.Keys.GetEnumerator();
                                try
                                {
                                    while (keyEnumerator.MoveNext())
                                    {
                                        string str2 = Convert.ToString(keyEnumerator.Current);
                                        columnName = str2;
                                        // String-typed columns and columns whose names start with
                                        // SWITCH are skipped without any evaluation.
                                        if (!this.DataTable.Columns[columnName].DataType.Name.Equals("String"))
                                        {
                                            if (!columnName.StartsWith(Pr_Calculate_Position_Type.SWITCH))
                                            {
                                                // This test lets through every column without the
                                                // CHECKBOX prefix, plus CHECKBOX columns for which
                                                // Check_Column_IsImport is false.
                                                if (!columnName.StartsWith(Pr_Calculate_Position_Type.CHECKBOX) || (columnName.StartsWith(Pr_Calculate_Position_Type.CHECKBOX) && !this.Check_Column_IsImport(columnName)))
                                                {
                                                    // The decimal places are used both to round the
                                                    // SWITCH_EX test value and to store the value
                                                    // through SetValue.
                                                    short decimalPlaces = this.GetDecimalPlaces(columnName, false);
                                                    str5 = this.Column_Pos_Type[str2].ToString();
                                                    if (this.DataTable.Columns[columnName].DataType.Name.Equals("Decimal"))
                                                    {
                                                        if (columnName.StartsWith(Pr_Calculate_Position_Type.SWITCH_EX))
                                                        {
                                                            // For a Decimal SWITCH_EX column, the formula is
                                                            // evaluated and rounded first. If the result is
                                                            // anything but -1 (for example 5), the column is
                                                            // left unchanged. Only a result of -1 leads to the
                                                            // write below, which evaluates the formula a second
                                                            // time.
                                                            if (this.MathRoundDecimal(Convert.ToDecimal(this.EvaluateOracleNew(str5, columnName, groupStart, groupStart + rowsAfterStart)), decimalPlaces) != -1M)
                                                            {
                                                                continue;
                                                            }
                                                            MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.EvaluateOracleNew(str5, columnName, groupStart, groupStart + rowsAfterStart), false, decimalPlaces);
                                                            continue;
                                                        }
                                                    }
                                                    // The range groupStart..groupStart+rowsAfterStart covers only the rows of
                                                    // this group seen so far, up to the current row, not
                                                    // the whole group.
                                                    MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.EvalDataTable(str5, columnName, groupStart, groupStart + rowsAfterStart), false, decimalPlaces);
                                                }
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    // Disposes the enumerator if it is disposable, the same way
                                    // foreach would. This also happens when an evaluation throws.
                                    IDisposable disposable = keyEnumerator as IDisposable;
                                    if (disposable != null)
                                    {
                                        disposable.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    // Clears the name left over from the formula pass before the first column list
                    // is walked.
                    columnName = string.Empty;
                    for (int j = 0; j < this.ARR_COLUMN_TMP_NOT_EXPRESSION.Count; j++)
                    {
                        // Taking a substring from 0 over the full length gives the whole entry, so
                        // columnName is simply the list entry's text.
                        columnName = this.ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Substring(0, this.ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Length);
                        // Imported CHECKBOX columns keep their current value in this pass, as they
                        // do in the formula pass.
                        if (columnName.StartsWith(Pr_Calculate_Position_Type.CHECKBOX) && this.Check_Column_IsImport(columnName))
                        {
                            continue;
                        }
                        if (columnName.StartsWith(Pr_Calculate_Position_Type.EXPRESSION))
                        {
                            // EXPRESSION columns are copied as strings only when no expression is
                            // defined for them and the text differs. This is the only path that
                            // sets isRowChanged.
                            if (!(this.CheckColumnIsExpressionNew(columnName) != string.Empty) && (this.View_DataTable[i][columnName].ToString() != this.View_DataTable[i][this.ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString()].ToString()))
                            {
                                this.View_DataTable[i][columnName] = this.View_DataTable[i][this.ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString()].ToString();
                                isRowChanged = true;
                            }
                            continue;
                        }
                        // Decimal places are looked up per column and used by every SetValue call
                        // below.
                        short @decimal = this.GetDecimalPlaces(columnName, false);
                        // For flagged rows with RECORD_COUNT 1, a calculation type from
                        // Get_Cal_Pos_Type other than NONE is evaluated over the group's rows seen
                        // so far. In that case the copy below is skipped for that column.
                        if (Convert.ToBoolean(this.View_DataTable[i][SchemaPrEmployeeSalary.SAL_IS_CHANGEC]) && Convert.ToDecimal(this.View_DataTable[i]["RECORD_COUNT"]).Equals(1M))
                        {
                            str5 = this.Get_Cal_Pos_Type(columnName);
                            if (!string.IsNullOrEmpty(str5))
                            {
                                if (!str5.Equals(Pr_Calculate_Position_Type.NONE))
                                {
                                    MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.EvalDataTable(str5, columnName, groupStart, groupStart + rowsAfterStart), false, @decimal);
                                    continue;
                                }
                            }
                            // This is reached when the calculation type is empty or NONE. The
                            // value is copied only when CheckColumnIsExpressionNew returns no
                            // expression, so columns with an expression are left as they are.
                            if (string.IsNullOrEmpty(this.CheckColumnIsExpressionNew(columnName)))
                            {
                                // Values written through SetValue do not set isRowChanged, so these writes
                                // alone never mark the row as changed.
                                MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.View_DataTable[i][this.ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString()], false, @decimal);
                            }
                        }
                        else if (string.IsNullOrEmpty(this.CheckColumnIsExpressionNew(columnName)))
                        {
                            // Rows that are not flagged, or whose RECORD_COUNT is not 1, get no
                            // formula evaluation here, only the copy for columns without an
                            // expression.
                            MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.View_DataTable[i][this.ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString()], false, @decimal);
                        }
                    }
                    // The second list is handled with the same rules, after the first list has
                    // finished for the same row.
                    for (int k = 0; k < this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; k++)
                    {
                        columnName = this.ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Substring(0, this.ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Length);
                        if (columnName.StartsWith(Pr_Calculate_Position_Type.CHECKBOX) && this.Check_Column_IsImport(columnName))
                        {
                            continue;
                        }
                        if (columnName.StartsWith(Pr_Calculate_Position_Type.EXPRESSION))
                        {
                            // This is the same test as in the first list with the operands
                            // reversed. The copy needs both differing text and no defined
                            // expression.
                            if ((this.View_DataTable[i][columnName].ToString() != this.View_DataTable[i][this.ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].ToString()) && !(this.CheckColumnIsExpressionNew(columnName) != string.Empty))
                            {
                                this.View_DataTable[i][columnName] = this.View_DataTable[i][this.ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].ToString();
                                isRowChanged = true;
                            }
                            continue;
                        }
                        // As in the first pass, the decimal places are looked up once per column
                        // and passed to each SetValue in this iteration.
                        short columnDecimalPlaces = this.GetDecimalPlaces(columnName, false);
                        // The same gate as in the first list decides between formula evaluation
                        // and the plain copy.
                        if (Convert.ToBoolean(this.View_DataTable[i][SchemaPrEmployeeSalary.SAL_IS_CHANGEC]) && Convert.ToDecimal(this.View_DataTable[i]["RECORD_COUNT"]).Equals(1M))
                        {
                            str5 = this.Get_Cal_Pos_Type(columnName);
                            if (!string.IsNullOrEmpty(str5))
                            {
                                if (!str5.Equals(Pr_Calculate_Position_Type.NONE))
                                {
                                    MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.EvalDataTable(str5, columnName, groupStart, groupStart + rowsAfterStart), false, columnDecimalPlaces);
                                    continue;
                                }
                            }
                            if (string.IsNullOrEmpty(this.CheckColumnIsExpressionNew(columnName)))
                            {
                                MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.View_DataTable[i][this.ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()], false, columnDecimalPlaces);
                            }
                        }
                        else if (string.IsNullOrEmpty(this.CheckColumnIsExpressionNew(columnName)))
                        {
                            // For rows outside the gate, only a plain copy is done, and only for
                            // columns without an expression.
                            MiroRiaFormulaColumn.SetValue(this.View_DataTable[i].Row, columnName, this.View_DataTable[i][this.ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()], false, columnDecimalPlaces);
                        }
                    }
                    // Only here are SAL_IS_CHANGEC set to 1 and the edit ended. A row with no
                    // EXPRESSION copy keeps its flag as it was.
                    if (isRowChanged)
                    {
                        this.View_DataTable[i][SchemaPrEmployeeSalary.SAL_IS_CHANGEC] = 1;
                        this.View_DataTable[i].EndEdit();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, such as a conversion error on SAL_IS_CHANGEC or RECORD_COUNT,
                // reaches the caller here. Rows already processed keep the values written to them.
                throw exception;
            }
        }

        /// <summary>
        /// Rebuilds TABLE_TMP_SUM_GROUPCODE with one row per run of equal PR_GROUP_CODE values. For
        /// codes A,A,B it writes (A, CAL_POS 1, RECORD_COUNT 2) and (B, 3, 1).
        /// </summary>
        private void UpdateAllColumn_ForFunctionSum()
        {
            int rowPosition = 0;
            int groupStart = 0;
            int rowsAfterStart = 0;
            string val = string.Empty;
            DataRow row = null;
            // Old rows are cleared so the table holds only the groups found in this pass.
            if (base.DataSet.Tables["TABLE_TMP_SUM_GROUPCODE"] != null)
            {
                base.DataSet.Tables["TABLE_TMP_SUM_GROUPCODE"].Clear();
            }
            // An empty view adds no rows, which leaves the table empty after the clear.
            for (int i = 0; i < this.View_DataTable.Count; i++)
            {
                rowPosition++;
                if (val.Equals(string.Empty))
                {
                    val = this.View_DataTable[i]["PR_GROUP_CODE"].ToString();
                    groupStart = rowPosition;
                    rowsAfterStart = 0;
                }
                else if (!val.Equals(this.View_DataTable[i]["PR_GROUP_CODE"].ToString()))
                {
                    // rowsAfterStart starts at 0 and only goes up, so the negative branch is never taken. A
                    // finished group records rowsAfterStart+1 rows.
                    if (rowsAfterStart < 0)
                    {
                        rowsAfterStart = 1;
                    }
                    else
                    {
                        // When a group closes, rowsAfterStart becomes its total row count. For A,A
                        // it goes from 1 to 2 before the row is written.
                        rowsAfterStart++;
                    }
                    row = base.DataSet.Tables["TABLE_TMP_SUM_GROUPCODE"].NewRow();
                    row["PR_GROUP_CODE"] = val;
                    // CAL_POS holds the 1-based start position, the same value UpdateAllColumn
                    // passes as groupStart.
                    row["CAL_POS"] = groupStart;
                    row["RECORD_COUNT"] = rowsAfterStart;
                    row.EndEdit();
                    base.DataSet.Tables["TABLE_TMP_SUM_GROUPCODE"].Rows.Add(row);
                    // The current row opens the next group, which is written later either when the
                    // code changes again or at the last row.
                    val = this.View_DataTable[i]["PR_GROUP_CODE"].ToString();
                    groupStart = rowPosition;
                    rowsAfterStart = 0;
                }
                else
                {
                    rowsAfterStart++;
                }
                // The last group has no following row to close it, so it is written here with
                // rowsAfterStart+1 rows. In the same example, B gets CAL_POS=3 and RECORD_COUNT=1.
                if (i == (this.View_DataTable.Count - 1))
                {
                    row = base.DataSet.Tables["TABLE_TMP_SUM_GROUPCODE"].NewRow();
                    row["PR_GROUP_CODE"] = val;
                    row["CAL_POS"] = groupStart;
                    if (rowsAfterStart < 0)
                    {
                        row["RECORD_COUNT"] = 0;
                    }
                    else
                    {
                        // When the last row starts its own group, the previous group is written
                        // above and this one is written with RECORD_COUNT 1 in the same iteration.
                        // A view with a single row also gets RECORD_COUNT 1.
                        row["RECORD_COUNT"] = rowsAfterStart + 1;
                    }
                    row.EndEdit();
                    base.DataSet.Tables["TABLE_TMP_SUM_GROUPCODE"].Rows.Add(row);
                }
            }
        }
    }
}
