/*
 * Recomputes the salary view's derived cells row by row and keeps a per-employee group table in
 * step with the view. It walks view_DataTable once, treating each run of consecutive rows with the
 * same Employee_Code as a group with a 1-based start position and a row count. Only if
 * TEMP_TOTAL_POSITION_NOTIFY starts empty does it record one row per group there. For active rows
 * whose Employee_Code_Row_Count is 1, cells may be computed by RESULT or LONG_RUN over the group's
 * positions so far, while other cells are copied from temp twin columns. A final pass briefly
 * swaps temp column expressions to refresh each group's last row, then restores them.
 */
#region

using System;
using System.Data;
using GARRERIA.Base.Classes;

#endregion

namespace GARRERIA.HRMBusiness.PR;

public partial class Pr_Employee_Salary_Year : ObjectBase
{
    /// <summary>
    /// When update_column_pos_type is false, only the mColumn_Pos_Type pass is skipped; the
    /// temp-column copies and the final expression pass still run.
    /// </summary>
    public void UpdateAllColumn(bool update_column_pos_type)
    {
        decimal mValue = default;

        try
        {
            // A locked instance is left untouched: no notify rows are added and no cells are
            // written.
            if (Is_lock)
            {
                return;
            }

            // index is the 1-based position of the current view row, beginIndex the position where
            // the current Employee_Code run began, and notify_index the rows seen in that run
            // minus one, so beginIndex + notify_index is the current row's position in every step
            // after the grouping branch.
            int index = 0;
            int beginIndex = 0;
            int notify_index = 0;
            string pos_type = String.Empty;
            string full_column = String.Empty;
            string column_name = String.Empty;
            var hasUpdateTotalRow = true;
            DataRow drTotal = null;
            string drTotal_column = String.Empty;
            mValue = 0;

            // Group positions are recorded only when the notify table is empty; if it already
            // holds rows, no rows are ever added to it here.
            if (DataSet.Tables[Table_Name_Const.TEMP_TOTAL_POSITION_NOTIFY].Rows.Count != 0)
            {
                hasUpdateTotalRow = false;
            }

            // Called before the row walk, ahead of any read of the temp column lists and
            // hashList_All_Column_Tmp.
            Add_List_Column_Tmp_Index();

            for (var i = 0; i < view_DataTable.Count; i++)
            {
                index += 1;
                if (String.Empty == pos_type)
                {
                    // The first row opens the first group with no extra rows counted.
                    pos_type = view_DataTable[i][FldEmployee_Salary.Employee_Code].ToString();
                    beginIndex = index;
                    notify_index = 0;
                }
                else if (pos_type != view_DataTable[i][FldEmployee_Salary.Employee_Code].ToString())
                {
                    // On a code change the finished group is recorded and notify_index + 1 becomes
                    // its row count, e.g. a group at positions 4, 5, 6 reaches the change with
                    // notify_index 2 and is stored as begin 4, count 3.
                    if (hasUpdateTotalRow)
                    {
                        if (notify_index < 0)
                        {
                            notify_index = 0;
                        }
                        else
                        {
                            notify_index += 1;
                        }

                        drTotal = DataSet.Tables[Table_Name_Const.TEMP_TOTAL_POSITION_NOTIFY].NewRow();
                        drTotal[FldEmployee_Salary.Employee_Code] = pos_type;
                        drTotal[FldEmployee_Salary.Employee_Code_Index] = beginIndex;
                        drTotal[FldEmployee_Salary.Employee_Code_Row_Count] = notify_index;

                        // view_DataTable[i] is already the first row of the new group; EndEdit
                        // commits any pending edit on it before the notify table gains a row.
                        view_DataTable[i].EndEdit();
                        DataSet.Tables[Table_Name_Const.TEMP_TOTAL_POSITION_NOTIFY].Rows.Add(drTotal);
                    }

                    // The current row then opens the new group, resetting its start and count.
                    pos_type = view_DataTable[i][FldEmployee_Salary.Employee_Code].ToString();
                    beginIndex = index;
                    notify_index = 0;
                }
                else
                {
                    notify_index += 1;
                }

                // The final group never meets a code change, so the last row records it here,
                // again storing notify_index + 1 as its row count.
                if (i == view_DataTable.Count - 1)
                {
                    if (hasUpdateTotalRow)
                    {
                        drTotal = DataSet.Tables[Table_Name_Const.TEMP_TOTAL_POSITION_NOTIFY].NewRow();
                        drTotal[FldEmployee_Salary.Employee_Code] = pos_type;
                        drTotal[FldEmployee_Salary.Employee_Code_Index] = beginIndex;

                        if (notify_index < 0)
                        {
                            drTotal[FldEmployee_Salary.Employee_Code_Row_Count] = 0;
                        }
                        else
                        {
                            drTotal[FldEmployee_Salary.Employee_Code_Row_Count] = notify_index + 1;
                        }

                        view_DataTable[i].EndEdit();
                        DataSet.Tables[Table_Name_Const.TEMP_TOTAL_POSITION_NOTIFY].Rows.Add(drTotal);
                    }
                }

                if (update_column_pos_type)
                {
                    if (Convert.ToBoolean(view_DataTable[i][FldEmployee_Salary.Active_Fld_Name]))
                    {
                        // Only active rows whose Employee_Code_Row_Count is exactly 1 get pos-type
                        // values; all other rows skip this block.
                        if (Convert.ToDecimal(view_DataTable[i][FldEmployee_Salary.Employee_Code_Row_Count]) == decimal.One)
                        {
                            foreach (object item in mColumn_Pos_Type.Keys)
                            {
                                var key_column = Convert.ToString(item);
                                full_column = key_column;
                                // Keys starting with the FAX or NO_COLUMN_NAME prefixes are never
                                // recomputed.
                                if (!full_column.StartsWith(Table_Name_Const.FAX))
                                {
                                    if (!full_column.StartsWith(Column_Name_Const.NO_COLUMN_NAME))
                                    {
                                        mValue = 0;
                                        var mDecimalPlaces = GetDecimalPlaces(full_column, true);
                                        column_name = mColumn_Pos_Type[key_column].ToString();


                                        if (base.DataTable.Columns[full_column].DataType.Name == Column_DataType_Const.DECIMAL)
                                        {
                                            // Decimal columns with the ID_60_FULL_NAME prefix use
                                            // RESULT over positions beginIndex through the current
                                            // row, and each branch ends in continue, so they never
                                            // reach LONG_RUN.
                                            if (full_column.StartsWith(Column_Name_Const.ID_60_FULL_NAME))
                                            {
                                                mValue = MathRoundDecimal(Convert.ToDecimal(RESULT(column_name, full_column, beginIndex, beginIndex + notify_index)), mDecimalPlaces);

                                                // A result of -1 leaves the cell unchanged; the
                                                // column and its pos-type name are appended to
                                                // drTotal_column instead.
                                                if (mValue == -1)
                                                {
                                                    string[] spr = new string[]
                                                        { drTotal_column, Table_Name_Const.LON_RUN, full_column, Table_Name_Const.SQLT, column_name, Column_Name_Const.LEN }; drTotal_column = String.Concat(spr);
                                                    continue;
                                                }

                                                // Both sides are rounded to the column's decimal
                                                // places, so a cell is written only when its rounded
                                                // value would change.
                                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][full_column]), mDecimalPlaces) == mValue)
                                                {
                                                    continue;
                                                }

                                                view_DataTable[i][full_column] = mValue;

                                                continue;
                                            }
                                        }

                                        // Any other non-integer column, including decimals without
                                        // the ID_60 prefix, gets LONG_RUN over the same range;
                                        // integer columns keep their value.
                                        if (base.DataTable.Columns[full_column].DataType.Name != Column_DataType_Const.INTEGER)
                                        {
                                            mValue = MathRoundDecimal(Convert.ToDecimal(LONG_RUN(column_name, full_column, beginIndex, beginIndex + notify_index)), mDecimalPlaces);

                                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][full_column]), mDecimalPlaces) != mValue)
                                            {
                                                view_DataTable[i][full_column] = mValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                full_column = String.Empty;
                mValue = 0;

                for (var j = 0; j < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; j += 1)
                {
                    // Each temp column name is the real column name with one leading character, so
                    // Substring(1) recovers the column to update.
                    full_column = ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Substring(1, ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Length - 1);
                    var mDecimalPlaces = GetDecimalPlaces(full_column, true);
                    // The temp column's rounded value is the default that gets copied into the
                    // real column.
                    mValue = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString()]), mDecimalPlaces);

                    if (Convert.ToBoolean(view_DataTable[i][FldEmployee_Salary.Active_Fld_Name]))
                    {
                        // For active single-count rows the temp value is not copied: the cell is
                        // set from LONG_RUN when the column has a pos type other than NONE, or
                        // otherwise kept, and continue skips the copy below.
                        if (Convert.ToDecimal(view_DataTable[i][FldEmployee_Salary.Employee_Code_Row_Count]) == decimal.One)
                        {
                            column_name = Get_Cal_Pos_Type(full_column);
                            if ((column_name != String.Empty) && (column_name != Pr_Calculate_Position_Type.NONE))
                            {
                                mValue = MathRoundDecimal(Convert.ToDecimal(LONG_RUN(column_name, full_column, beginIndex, beginIndex + notify_index)), mDecimalPlaces);
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][full_column]), mDecimalPlaces) != mValue)
                                {
                                    view_DataTable[i][full_column] = mValue;
                                }
                            }

                            continue;
                        }
                    }

                    // Every other row gets the temp value copied into the real column when the
                    // rounded values differ.
                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][full_column]), mDecimalPlaces) != mValue)
                    {
                        view_DataTable[i][full_column] = mValue;
                    }
                }

                for (var j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j += 1)
                {
                    full_column = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(1, ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length - 1);
                    var mDecimalPlaces = GetDecimalPlaces(full_column, true);
                    mValue = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), mDecimalPlaces);

                    if (Convert.ToBoolean(view_DataTable[i][FldEmployee_Salary.Active_Fld_Name]))
                    {
                        if (Convert.ToDecimal(view_DataTable[i][FldEmployee_Salary.Employee_Code_Row_Count]) == decimal.One)
                        {
                            // For active single-count rows the temp value is copied only when the
                            // temp column's expression equals its mapping name; otherwise the cell
                            // is kept as is.
                            var mExpression = DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression;
                            var mMappingName = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].ToString();

                            if (mExpression == mMappingName)
                            {
                                mValue = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), mDecimalPlaces);

                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][full_column]), mDecimalPlaces) != mValue)
                                {
                                    view_DataTable[i][full_column] = mValue;
                                }
                            }

                            continue;
                        }
                    }

                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][full_column]), mDecimalPlaces) != mValue)
                    {
                        view_DataTable[i][full_column] = mValue;
                    }
                }
            }

            // After the row walk, temp expression columns whose expression is non-empty and
            // differs from the mapping name are refreshed group by group.
            for (var j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j += 1)
            {
                full_column = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(1, ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length - 1);
                var mDecimalPlaces = GetDecimalPlaces(full_column, true);
                var mExpression = DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression;
                var mMappingName = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].ToString();

                if (mExpression != String.Empty)
                {
                    if (mExpression != mMappingName)
                    {
                        // Setting the mapping name as the expression makes ADO.NET recompute that
                        // temp column for every row.
                        DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = mMappingName;
                        for (var i = 0; i < view_DataTable_Total.Count; i += 1)
                        {
                            DataRow dr_total;
                            // Find looks the group up by its Employee_Code as the notify table's
                            // primary key value; totals with no notify row are skipped.
                            dr_total = DataSet.Tables[Table_Name_Const.TEMP_TOTAL_POSITION_NOTIFY].Rows.Find(new object[] { view_DataTable_Total[i][FldEmployee_Salary.Employee_Code] });
                            if (dr_total != null)
                            {
                                // With begin index 1 and row count 3, this gives 1 + 3 - 2 = 2 as
                                // the position in view_DataTable.
                                index = Convert.ToInt32(dr_total[FldEmployee_Salary.Employee_Code_Index]) + Convert.ToInt32(dr_total[FldEmployee_Salary.Employee_Code_Row_Count]) - 2;
                                // Begin plus count minus one is the group's last 1-based position
                                // and one more makes it zero-based, so only each group's last row
                                // is refreshed; this relies on view_DataTable keeping the order it
                                // had when the notify rows were recorded.
                                mValue = MathRoundDecimal(Convert.ToDecimal(view_DataTable[index][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), mDecimalPlaces);
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[index][full_column]), mDecimalPlaces) != mValue)
                                {
                                    view_DataTable[index][full_column] = mValue;
                                }
                            }
                        }

                        // The original expression is put back once each group's last row holds the
                        // value computed under the mapping name.
                        DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = mExpression;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
