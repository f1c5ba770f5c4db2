/*
 * Copies values from temporary companion columns into their target columns of the salary grid and
 * recomputes total rows, rounding each value to the decimal places set for its column. A target
 * column's name is its temporary column's name with the last four characters removed.
 * ARR_COLUMN_TMP_NOT_EXPRESSION lists temporary columns that hold plain values, and
 * ARR_COLUMN_TMP_EXPRESSION_INDEX lists those computed by a DataColumn expression. UpdateAllColumn
 * walks every row of view_DataTable, groups consecutive rows by trans_no, can record each group's
 * start and size in the data_total table, and fills totals. UpdateColumnIndex repeats the copy for
 * a given row range. Both return at once while Is_lock is set.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using System.Data;
using System;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        /// <summary>
        /// Syncs target columns for view rows index_start through index_end inclusive. The
        /// column_name argument is overwritten on the first pass of the inner loop, so the columns
        /// handled come only from the two temporary-column lists. A row whose IsOn is true and
        /// whose next_Row_Col equals 1 is treated as a total row. Its plain columns are recomputed
        /// over rows index_start to index_end - 1, that is, every row in the range but the last.
        /// All other rows simply receive their temporary values.
        /// </summary>
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            Decimal vl = 0;
            try
            {
                // While the grid is locked nothing is written, and the rows are not ended.
                if (Is_lock) return;
                String pos_type = String.Empty;
                Int16 decimal_place = 0;
                vl = 0;
                // Both bounds are inclusive, so index_start 3 and index_end 5 process three rows.
                for (int row_index = index_start; row_index <= index_end; row_index = row_index + 1)
                {
                    for (int index_col = 0; index_col < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; index_col++)
                    {
                        // Removes the last four characters of the temporary name to get the target
                        // column. A 12-character temporary name gives its first 8 characters.
                        // Temporary names shorter than four characters throw here.
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[index_col].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[index_col].ToString().Length - 4);

                        // The flag is true when the target name starts with "lk" or "fm". The
                        // two-character Substring throws for target names shorter than two
                        // characters.
                        decimal_place = GetDecimalPlaces(column_name, ((column_name.Substring(0, 2) == "lk") || (column_name.Substring(0, 2) == "fm")));
                        // The default value is the temporary column's value rounded to the
                        // target's precision. Non-total rows and non-IsOn rows write this value.
                        vl = MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][ARR_COLUMN_TMP_NOT_EXPRESSION[index_col].ToString()]), decimal_place);

                        if (Convert.ToBoolean(view_DataTable[row_index]["IsOn"]))
                        {
                            // Total rows take their plain columns from UpdateTotalColumn instead
                            // of from the temporary copy.
                            if (Convert.ToDecimal(view_DataTable[row_index]["next_Row_Col"]) == 1)
                            {
                                // An empty position type or NONE means the column has no total
                                // rule. In that case the total row's column is left untouched, not
                                // overwritten with the temporary value.
                                pos_type = Get_Cal_Pos_Type(column_name);
                                if (pos_type != string.Empty && pos_type != Pr_Calculate_Position_Type.NONE)
                                {
                                    // The upper bound index_end - 1 leaves the last row of the
                                    // range out of the total.
                                    vl = MathRoundDecimal(Convert.ToDecimal(UpdateTotalColumn(pos_type, column_name, index_start, index_end - 1)), decimal_place);
                                    // Both sides are rounded the same way before comparing. Only a
                                    // value that really differs at the column's precision is
                                    // assigned, so unchanged cells are never written.
                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][column_name]), decimal_place) != vl)
                                    {
                                        view_DataTable[row_index][column_name] = vl;
                                    }
                                }
                            }
                            else
                            {
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][column_name]), decimal_place) != vl)
                                {
                                    view_DataTable[row_index][column_name] = vl;
                                }
                            }
                        }
                        else
                        {
                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][column_name]), decimal_place) != vl)
                            {
                                view_DataTable[row_index][column_name] = vl;
                            }
                        }
                    }
                    // Expression-backed columns are handled after all plain columns of the same
                    // row. An expression can therefore read plain targets that were just updated.
                    for (int index_col = 0; index_col < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; index_col++)
                    {
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString().Length - 4);
                        decimal_place = GetDecimalPlaces(column_name, ((column_name.Substring(0, 2) == "lk") || (column_name.Substring(0, 2) == "fm")));

                        vl = MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString()]), decimal_place);
                        if (Convert.ToBoolean(view_DataTable[row_index]["IsOn"]))
                        {
                            if (Convert.ToDecimal(view_DataTable[row_index]["next_Row_Col"]) == 1)
                            {
                                // tmp_str is the expression the column carries now, and
                                // correct_Exp is the one stored for it in hashList_All_Column_Tmp.
                                String tmp_str = DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString()].Expression;
                                String correct_Exp = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString()].ToString();
                                // An empty current expression means there is nothing to swap, and
                                // the value read before this branch is written.
                                if (tmp_str != string.Empty)
                                {
                                    if (tmp_str != correct_Exp)
                                    {
                                        // Setting Expression makes ADO.NET recompute the column
                                        // for the table. The value read next is therefore the one
                                        // the stored expression yields.
                                        DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString()].Expression = correct_Exp;

                                        // The re-read is needed because vl was taken before the
                                        // swap and holds the result of the old expression.
                                        vl = MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString()]), decimal_place);
                                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][column_name]), decimal_place) != vl)
                                        {
                                            view_DataTable[row_index][column_name] = vl;
                                        }
                                        // The original expression is put back right away, so other
                                        // rows and later calls still see the column as it was.
                                        DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[index_col].ToString()].Expression = tmp_str;
                                        // Skips the generic write below, which would overwrite the
                                        // value just taken under the stored expression with the
                                        // stale vl.
                                        continue;
                                    }
                                }
                                // Reached when no swap was needed, either because the expression
                                // was empty or because it already matched the stored one.
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][column_name]), decimal_place) != vl)
                                {
                                    view_DataTable[row_index][column_name] = vl;
                                }
                            }
                            else
                            {
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][column_name]), decimal_place) != vl)
                                {
                                    view_DataTable[row_index][column_name] = vl;
                                }
                            }
                        }
                        else
                        {
                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][column_name]), decimal_place) != vl)
                            {
                                view_DataTable[row_index][column_name] = vl;
                            }
                        }
                    }
                    // Commits any pending edit on the row before the next row is processed.
                    view_DataTable[row_index].EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Exceptions go back to the caller. Cells already assigned in earlier rows keep
                // their new values.
                throw ex;
            }
        }
        /// <summary>
        /// Full pass over the whole view. It can rebuild the data_total range table and copies
        /// every temporary column into its target. When update_column_pos_type is true, it also
        /// recomputes the mColumn_Pos_Type columns of total rows. A final step recomputes
        /// expression columns at the total rows located through data_total.
        /// </summary>
        public void UpdateAllColumn(Boolean update_column_pos_type)
        {
            Decimal vl = 0;
            try
            {
                if (Is_lock) return;

                // row_index_of_doc is raised before each use, so it runs two ahead of the view
                // index: view row 0 gets 2. index_of_col counts the rows seen so far in the
                // current trans_no group.
                Int32 first_row_index_of_doc = 1, row_index_of_doc = 1, index_of_col = 0;
                String doc_no = String.Empty;
                String col_name = String.Empty;
                String pos_type = String.Empty;
                Boolean cal_total = true;
                DataRow new_row = null;
                String calculate_pos_type = String.Empty;
                Int16 decimal_place = 0;
                vl = 0;
                // Range rows are only added when data_total is empty. If it already holds rows,
                // nothing is recorded in this pass.
                if (DataSet.Tables["data_total"].Rows.Count != 0)
                {
                    cal_total = false;
                }
                // Called once, before any row is read.
                Add_List_Column_Tmp_Index();

                // Groups are formed by runs of equal trans_no in view order. Rows of one document
                // that are not adjacent form separate groups.
                for (int row_index = 0; row_index < view_DataTable.Count; row_index++)
                {
                    row_index_of_doc = row_index_of_doc + 1;
                    // First row: opens the first group. For example, with trans_no values A, A, B,
                    // row 0 sets first_row_index_of_doc to 2 and index_of_col to 1.
                    if (doc_no == string.Empty)
                    {
                        doc_no = view_DataTable[row_index]["trans_no"].ToString();
                        first_row_index_of_doc = row_index_of_doc;
                        index_of_col = 1;
                    }
                    else if (doc_no != view_DataTable[row_index]["trans_no"].ToString())
                    {
                        // A new trans_no closes the previous group. Continuing the example, at row
                        // 2 the group A is saved with first_row_index 2 and next_Row_Col 3,
                        // because two rows were seen and one is added.
                        if (cal_total)
                        {
                            if (index_of_col < 1)
                            {
                                index_of_col = 20;
                            }
                            else
                            {
                                index_of_col = index_of_col + 1;
                            }
                            new_row = DataSet.Tables["data_total"].NewRow();
                            new_row["trans_no"] = doc_no;
                            new_row["first_row_index"] = first_row_index_of_doc;
                            // next_Row_Col in data_total is always the group's row count plus one.
                            new_row["next_Row_Col"] = index_of_col;
                            // Ends the edit on the current row, which is the first row of the new
                            // group, not on a row of the group being saved.
                            view_DataTable[row_index].EndEdit();
                            DataSet.Tables["data_total"].Rows.Add(new_row);
                        }
                        // Reopens the counters for the new group. In the example, B starts with
                        // first_row_index_of_doc 4 and index_of_col 1.
                        doc_no = view_DataTable[row_index]["trans_no"].ToString();
                        first_row_index_of_doc = row_index_of_doc;
                        index_of_col = 1;
                    }
                    else
                    {
                        index_of_col = index_of_col + 1;
                    }
                    // The last row also closes the open group, so every group is saved once. In
                    // the example, B is saved with first_row_index 4 and next_Row_Col 2.
                    if (row_index == view_DataTable.Count - 1)
                    {
                        if (cal_total)
                        {
                            new_row = DataSet.Tables["data_total"].NewRow();
                            new_row["trans_no"] = doc_no;
                            new_row["first_row_index"] = first_row_index_of_doc;
                            if (index_of_col < 1)
                            {
                                new_row["next_Row_Col"] = -1;
                            }
                            else
                            {
                                new_row["next_Row_Col"] = index_of_col + 1;
                            }
                            view_DataTable[row_index].EndEdit();
                            DataSet.Tables["data_total"].Rows.Add(new_row);
                        }
                    }
                    // Position-type totals are recomputed only when asked for, and only on IsOn
                    // rows whose own next_Row_Col cell equals 1.
                    if (update_column_pos_type)
                    {
                        if (Convert.ToBoolean(view_DataTable[row_index]["IsOn"]))
                        {
                            if (Convert.ToDecimal(view_DataTable[row_index]["next_Row_Col"]) == 1)
                            {
                                // The range passed to the total helpers runs from the group's
                                // first_row_index_of_doc to that value plus index_of_col, using
                                // the counters as they stand at this row.
                                foreach (String key in mColumn_Pos_Type.Keys)
                                {
                                    String col_original_name = key;
                                    col_name = col_original_name;
                                    // Columns whose names start with "mn_HG" or "ch_HG" are
                                    // skipped entirely in this step.
                                    if (!col_name.StartsWith("mn_HG"))
                                        if (!col_name.StartsWith("ch_HG"))
                                        {
                                            vl = 0;
                                            decimal_place = GetDecimalPlaces(col_name, (col_name.Substring(0, 2) == "lk") || (col_name.Substring(0, 2) == "fm"));
                                            pos_type = mColumn_Pos_Type[col_original_name].ToString();
                                            if (DataTable.Columns[col_name].DataType.Name == "Decimal")
                                            {
                                                // Decimal columns starting with
                                                // "mn_Total_AMT_FM_KM_LK" use
                                                // UpdateTotalColumn_Amount, not UpdateTotalColumn.
                                                if (col_name.StartsWith("mn_Total_AMT_FM_KM_LK"))
                                                {
                                                    vl = MathRoundDecimal(Convert.ToDecimal(
                                                                UpdateTotalColumn_Amount(pos_type, col_name, first_row_index_of_doc,
                                                                first_row_index_of_doc + index_of_col)), decimal_place);

                                                    // A result of -1 leaves the cell unchanged. Instead
                                                    // it appends the column and its position type to
                                                    // calculate_pos_type. For column X and type P, the
                                                    // text "$&X$#P$%" is added after what is already
                                                    // there.
                                                    if (vl == -1)
                                                    {
                                                        string[] ls_list = new string[6];
                                                        ls_list[0] = calculate_pos_type;
                                                        ls_list[1] = "$&";
                                                        ls_list[2] = col_name;
                                                        ls_list[3] = "$#";
                                                        ls_list[4] = pos_type;
                                                        ls_list[5] = "$%";
                                                        calculate_pos_type = string.Concat(ls_list);
                                                    }
                                                    else
                                                    {
                                                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                                                        {
                                                            view_DataTable[row_index][col_name] = vl;
                                                        }
                                                    }
                                                    // Stops these amount columns from also going through
                                                    // the generic UpdateTotalColumn path below.
                                                    continue;

                                                }
                                            }
                                            // Int16 columns are never recomputed here. Every other
                                            // type, including Decimal columns without the amount
                                            // prefix, goes through UpdateTotalColumn.
                                            if (DataTable.Columns[col_name].DataType.Name != "Int16")
                                            {
                                                vl = MathRoundDecimal(Convert.ToDecimal(UpdateTotalColumn(pos_type, col_name, first_row_index_of_doc,
                                                            first_row_index_of_doc + index_of_col)), decimal_place);
                                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                                                {
                                                    view_DataTable[row_index][col_name] = vl;
                                                }

                                            }

                                        }
                                }
                            }
                        }
                    }
                    // This copy runs for every row, whether or not position types were updated,
                    // and works the same as in UpdateColumnIndex. The difference is the total
                    // range, which comes from the group counters rather than from fixed bounds.
                    col_name = string.Empty;
                    vl = 0;
                    for (int ii = 0; ii < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; ii++)
                    {
                        col_name = ARR_COLUMN_TMP_NOT_EXPRESSION[ii].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[ii].ToString().Length - 4);

                        decimal_place = GetDecimalPlaces(col_name, ((col_name.Substring(0, 2) == "lk") || (col_name.Substring(0, 2) == "fm")));
                        vl = MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][ARR_COLUMN_TMP_NOT_EXPRESSION[ii].ToString()]), decimal_place);

                        if (Convert.ToBoolean(view_DataTable[row_index]["IsOn"]))
                        {
                            if (Convert.ToDecimal(view_DataTable[row_index]["next_Row_Col"]) == 1)
                            {
                                pos_type = Get_Cal_Pos_Type(col_name);
                                if (pos_type != string.Empty && pos_type != Pr_Calculate_Position_Type.NONE)
                                {
                                    vl = MathRoundDecimal(Convert.ToDecimal(UpdateTotalColumn(pos_type, col_name, first_row_index_of_doc,
                                                                        first_row_index_of_doc + index_of_col)), decimal_place);
                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                                    {
                                        view_DataTable[row_index][col_name] = vl;
                                    }
                                }
                            }
                            else
                            {
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                                {
                                    view_DataTable[row_index][col_name] = vl;
                                }
                            }
                        }
                        else
                        {
                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                            {
                                view_DataTable[row_index][col_name] = vl;
                            }
                        }
                    }
                    // Unlike UpdateColumnIndex, there is no expression swap inside the row loop. A
                    // total row is written only when its column already carries the stored
                    // expression. Otherwise the row is left here for the step after the loop.
                    for (int ii = 0; ii < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; ii++)
                    {
                        col_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString().Length - 4);

                        decimal_place = GetDecimalPlaces(col_name, ((col_name.Substring(0, 2) == "lk") || (col_name.Substring(0, 2) == "fm")));
                        vl = MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()]), decimal_place);
                        if (Convert.ToBoolean(view_DataTable[row_index]["IsOn"]))
                        {
                            if (Convert.ToDecimal(view_DataTable[row_index]["next_Row_Col"]) == 1)
                            {
                                String tmp_str = DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()].Expression;
                                String correct_Exp = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()].ToString();
                                if (tmp_str == correct_Exp)
                                {
                                    vl = MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()]), decimal_place);
                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                                    {
                                        view_DataTable[row_index][col_name] = vl;
                                    }
                                }
                            }
                            else
                            {
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                                {
                                    view_DataTable[row_index][col_name] = vl;
                                }
                            }
                        }
                        else
                        {
                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index][col_name]), decimal_place) != vl)
                            {
                                view_DataTable[row_index][col_name] = vl;
                            }
                        }
                    }
                }
                // For each expression column whose current expression is non-empty and differs
                // from the stored one, the stored expression is applied once, the total rows are
                // written, and the old expression is restored. This costs one recompute per column
                // rather than one per row.
                for (int ii = 0; ii < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; ii++)
                {
                    col_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString().Length - 4);

                    Int16 total_decimal_place = GetDecimalPlaces(col_name, ((col_name.Substring(0, 2) == "lk") || (col_name.Substring(0, 2) == "fm")));
                    String tmp_str = DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()].Expression;
                    String correct_Exp = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()].ToString();
                    if (tmp_str != String.Empty)
                    {
                        if (tmp_str != correct_Exp)
                        {
                            DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()].Expression = correct_Exp;
                            for (int row_index = 0; row_index < view_DataTable_Total.Count; row_index++)
                            {
                                // DataRowCollection.Find looks up by primary key, so data_total
                                // needs a key on trans_no. A trans_no missing from data_total is
                                // skipped.
                                DataRowCollection coll = DataSet.Tables["data_total"].Rows;
                                object[] findTheseVals = new object[1];

                                findTheseVals[0] = view_DataTable_Total[row_index]["trans_no"];
                                DataRow foundRow = coll.Find(findTheseVals);
                                if (foundRow != null)
                                {
                                    // View index of the group's total row, computed as
                                    // first_row_index + next_Row_Col - 1. For group A above, 2 + 3
                                    // - 1 gives index 4.
                                    row_index_of_doc = Convert.ToInt32(foundRow["first_row_index"]) + Convert.ToInt32(foundRow["next_Row_Col"]) - 1;
                                    vl = MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index_of_doc][ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()]), total_decimal_place);
                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[row_index_of_doc][col_name]), total_decimal_place) != vl)
                                    {
                                        view_DataTable[row_index_of_doc][col_name] = vl;
                                    }
                                }
                            }
                            // Restores the expression the column carried before this step.
                            DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[ii].ToString()].Expression = tmp_str;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions go back to the caller. Cells and data_total rows already changed are
                // not rolled back.
                throw ex;
            }
        }

    }
}
