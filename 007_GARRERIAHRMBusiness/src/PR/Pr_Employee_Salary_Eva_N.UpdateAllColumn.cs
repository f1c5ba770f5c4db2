/*
 * Recomputes the visible numeric columns of every row in view_DataTable, using hidden temporary
 * copies of those columns and position-type formulas. One pass walks the view in order and groups
 * consecutive rows that share a ref_number. When DATA_current starts empty, it records each
 * group's 1-based start position and row count there. Rows flagged IS_FILE_RUN with IS_FILE_COUNT
 * of 1 get formula results over their group range, and other rows copy values from their temporary
 * columns. A final pass uses the DATA_current groups to refresh each group's last row while
 * temporary column expressions are swapped out; every write happens only when the rounded values
 * differ.
 */
using System;
using System.Data;
using GARRERIA.Tools;


namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// update_column_pos_type turns on the mColumn_Pos_Type formula pass for each run row.
        /// Add_List_Column_Tmp_Index is called before the loops that read
        /// ARR_COLUMN_TMP_NOT_EXPRESSION and ARR_COLUMN_TMP_EXPRESSION_INDEX.
        /// </summary>
        public void UpdateAllColumn(bool update_column_pos_type)
        {

            // Holds the rounded value for the column being processed, and is reset for each column
            // so no earlier result carries over.
            decimal N_VALUE_D_TMP = 0;
            try
            {

                // A locked object returns before anything is read or written, so neither
                // DATA_current nor the view rows change.
                if (Is_lock)
                return;

                // count is the 1-based position of the current view row, g_start is the position
                // of its group's first row, and g_count is the number of group rows seen after
                // that first one, so after grouping g_start + g_count equals count.
                int count = 0;
                int g_start = 0;
                int g_count = 0;

                // An empty g_ref means no group is open yet; a row whose own ref_number is empty
                // also leaves it empty, so the next row opens a fresh group.
                string g_ref = string.Empty;
                string column_name = string.Empty;
                string g_expression = string.Empty;


                bool is_file_total = false;

                DataRow dr_g = null;

                // Collects, for each formula that returns -1, its column name, expression and a
                // marker.
                string ls_Error = string.Empty;

                short decimal_places;
                string code;
                string dr_cit;

                N_VALUE_D_TMP = 0;
                // Groups are recorded only when DATA_current is empty on entry, so later calls
                // reuse the rows already there.
                if (base.DataSet.Tables["DATA_current"].Rows.Count == 0)
                    is_file_total = true;

                Add_List_Column_Tmp_Index();

                for (int j = 0; j < view_DataTable.Count; j++)
                {

                    count++;

                    if (g_ref == "")
                    {
                        // The first row opens the first group at position 1 with no extra rows.
                        g_ref = view_DataTable[j]["ref_number"].ToString();
                        g_start = count ;
                        g_count = 0;
                    }
                    else if (g_ref != view_DataTable[j]["ref_number"].ToString())
                    {
                        // A changed ref_number closes the previous group; both branches store
                        // g_count + 1, its size. For rows A, A, B, reaching B gives start 1 and
                        // size 2.
                        if (is_file_total)
                        {
                            if (g_count < 1)
                            {
                                g_count = 1;
                            }
                            else
                            {
                                g_count = g_count + 1;
                            }

                            dr_g = base.DataSet.Tables["DATA_current"].NewRow();
                            dr_g["ref_number"] = g_ref;
                            dr_g["IS_FILE_COUNT_START"] = g_start;
                            dr_g["IS_FILE_COUNT"] = g_count;
                            // Ends pending edits on the current view row before the group row is
                            // added.
                            view_DataTable[j].EndEdit();
                            base.DataSet.Tables["DATA_current"].Rows.Add(dr_g);
                        }

                        // The current row opens the new group at its own position.
                        g_ref = view_DataTable[j]["ref_number"].ToString();
                        g_start = count ;
                        g_count = 0;

                    }
                    else
                    {
                        g_count = g_count + 1;
                    }


                    // The final row also closes the last group. If it opened a new group, g_count
                    // is 0 and the size is 1, so rows A, A, B record B with start 3 and size 1.
                    if (j == view_DataTable.Count - 1)
                    {
                        if (is_file_total)
                        {

                            dr_g = base.DataSet.Tables["DATA_current"].NewRow();
                            dr_g["ref_number"] = g_ref;
                            dr_g["IS_FILE_COUNT_START"] = g_start;
                            if (g_count < 1)
                            {
                                dr_g["IS_FILE_COUNT"] = 1;
                            }
                            else
                            {
                                dr_g["IS_FILE_COUNT"] = g_count + 1;

                            }
                            view_DataTable[j].EndEdit();
                            base.DataSet.Tables["DATA_current"].Rows.Add(dr_g);
                        }

                    }


                    if (update_column_pos_type)
                    {
                        // Only rows flagged IS_FILE_RUN whose own IS_FILE_COUNT column is 1 are
                        // recomputed from formulas.
                        if (Convert.ToBoolean(view_DataTable[j]["IS_FILE_RUN"]))
                        {
                            if (Convert.ToDecimal(view_DataTable[j]["IS_FILE_COUNT"]) == 1)
                            {
                                foreach (object key in this.mColumn_Pos_Type.Keys)
                                {
                                    dr_cit = Convert.ToString(key);

                                    column_name = dr_cit;

                                    // Columns with the element or hidden element prefixes are
                                    // never recomputed here.
                                    if ((column_name.StartsWith(Constants.Prefix_col_element_var)
                                        || column_name.StartsWith(Constants.Prefix_Hidden_element_var)))
                                        continue;
                                    N_VALUE_D_TMP = 0;

                                    decimal_places = GetDecimalPlaces(column_name, false);
                                    g_expression = this.mColumn_Pos_Type[dr_cit].ToString();

                                    // String-typed columns with the expression prefix are
                                    // evaluated by sFunctionValue; other string columns fall
                                    // through to the type check below.
                                    if (base.DataTable.Columns[column_name].DataType.Name == (Constants.S_String))
                                    {
                                        if (column_name.StartsWith(Constants.Prefix_col_element_expr_var))
                                        {

                                            // The range runs from the group's first row to the
                                            // current row, both 1-based; for the third row of a
                                            // group starting at position 4, it is 4 to 6.
                                            N_VALUE_D_TMP = MathRoundDecimal(Convert.ToDecimal(sFunctionValue(g_expression, column_name, g_start, g_start + g_count)), decimal_places);

                                            // A rounded result of exactly -1 is taken as failure,
                                            // logged, and leaves the column unchanged.
                                            if (N_VALUE_D_TMP == decimal.MinusOne)
                                            {

                                                string[] arrValueB = new string[6];
                                                arrValueB[0] = ls_Error;
                                                arrValueB[2] = column_name;
                                                arrValueB[4] = g_expression;
                                                arrValueB[5] = "/*HATA*/";
                                                ls_Error = string.Concat(arrValueB);
                                                continue;
                                            }

                                            // Comparing rounded values avoids rewriting a cell
                                            // that differs only beyond decimal_places.
                                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), decimal_places) != N_VALUE_D_TMP)
                                            {
                                                view_DataTable[j][column_name] = N_VALUE_D_TMP;
                                            }
                                            continue;
                                        }
                                    }

                                    // Columns whose type name equals column_name_fix_type are
                                    // skipped, and all others are evaluated with cFunctionValue.
                                    if (base.DataTable.Columns[column_name].DataType.Name != column_name_fix_type)
                                    {
                                        N_VALUE_D_TMP = MathRoundDecimal(Convert.ToDecimal(cFunctionValue(g_expression, column_name, g_start, g_start + g_count)), decimal_places);
                                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), decimal_places) != N_VALUE_D_TMP)
                                        {
                                            view_DataTable[j][column_name] = N_VALUE_D_TMP;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    column_name = string.Empty;
                    N_VALUE_D_TMP = 0;

                    // Each temporary name loses its first 7 characters to give the visible column;
                    // a name shorter than 7 characters makes Substring throw.
                    for (int k = 0; k < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; k++)
                    {
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Substring(7, ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Length - 7);

                        decimal_places = GetDecimalPlaces(column_name, false);
                        // The temporary column's value is the default result for this row.
                        N_VALUE_D_TMP = MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString()]), decimal_places);

                        // On a run row, only a non-empty position type other than NONE recomputes
                        // the column; otherwise the visible value is left as it is.
                        if (Convert.ToBoolean(view_DataTable[j]["IS_FILE_RUN"])
                            && Convert.ToDecimal(view_DataTable[j]["IS_FILE_COUNT"]) == 1)
                        {
                            g_expression = Get_Cal_Pos_Type(column_name);

                            if (g_expression != string.Empty && g_expression != Pr_Calculate_Position_Type.NONE)
                            {
                                N_VALUE_D_TMP = MathRoundDecimal(Convert.ToDecimal(cFunctionValue(g_expression, column_name, g_start, g_start + g_count)), decimal_places);

                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), decimal_places) != N_VALUE_D_TMP)
                                {
                                    view_DataTable[j][column_name] = N_VALUE_D_TMP;
                                }
                            }
                        }
                        else
                        {
                            // Rows that are not run rows take the temporary column's value.
                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), decimal_places) != N_VALUE_D_TMP)
                            {
                                view_DataTable[j][column_name] = N_VALUE_D_TMP;
                            }
                        }
                    }


                    // Temporary columns backed by DataColumn expressions follow the same copy
                    // rules.
                    for (int l = 0; l < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; l++)
                    {
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[l].ToString().Substring(7, ARR_COLUMN_TMP_EXPRESSION_INDEX[l].ToString().Length - 7);

                        decimal_places = GetDecimalPlaces(column_name, false);
                        N_VALUE_D_TMP = MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][ARR_COLUMN_TMP_EXPRESSION_INDEX[l].ToString()]), decimal_places);

                        if (Convert.ToBoolean(view_DataTable[j]["IS_FILE_RUN"])
                            && Convert.ToDecimal(view_DataTable[j]["IS_FILE_COUNT"]) == 1)
                        {
                            // On a run row, the value is copied only when the column's current
                            // Expression matches the one stored in hashList_All_Column_Tmp.
                            code = base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[l].ToString()].Expression;
                            dr_cit = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[l].ToString()].ToString();
                            if (code == dr_cit)
                            {
                                N_VALUE_D_TMP = MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][ARR_COLUMN_TMP_EXPRESSION_INDEX[l].ToString()]), decimal_places);

                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), decimal_places) != N_VALUE_D_TMP)
                                {
                                    view_DataTable[j][column_name] = N_VALUE_D_TMP;
                                }
                            }
                        }
                        else
                        {
                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), decimal_places) != N_VALUE_D_TMP)
                            {
                                view_DataTable[j][column_name] = N_VALUE_D_TMP;
                            }
                        }
                    }
                }


                // After all rows, any expression column whose Expression differs from its stored
                // one is corrected for each group's last row.
                for (int m = 0; m < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; m++)
                {
                    column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[m].ToString().Substring(7, ARR_COLUMN_TMP_EXPRESSION_INDEX[m].ToString().Length - 7);


                    decimal_places = GetDecimalPlaces(column_name, false);
                    code = base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[m].ToString()].Expression;
                    dr_cit = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[m].ToString()].ToString();

                    // Columns without an expression are skipped entirely.
                    if (code != string.Empty)
                    {
                        if (code != dr_cit)
                        {
                            // Setting the stored expression makes the DataTable recompute the
                            // temporary column, and the original is put back after the copies.
                            base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[m].ToString()].Expression = dr_cit;
                            for (int n = 0; n < view_DataTable_Total.Count; n++)
                            {

                                // Rows.Find needs a primary key on DATA_current and returns null
                                // for a ref_number with no recorded group, which skips that row.
                                dr_g = base.DataSet.Tables["DATA_current"].Rows.Find(new object[] {view_DataTable_Total[n]["ref_number"]});

                                if (dr_g != null)
                                {
                                    // The position is IS_FILE_COUNT_START + IS_FILE_COUNT - 2,
                                    // the 0-based view index of the group's last row. For example,
                                    // start 1 and size 3 give index 2.
                                    count = Convert.ToInt32(dr_g["IS_FILE_COUNT_START"]) + Convert.ToInt32(dr_g["IS_FILE_COUNT"]) - 2;

                                    // Reads the recomputed temporary value from the group's last
                                    // view row.
                                    N_VALUE_D_TMP = MathRoundDecimal(Convert.ToDecimal(view_DataTable[count][ARR_COLUMN_TMP_EXPRESSION_INDEX[m].ToString()]), decimal_places);
                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[count][column_name]), decimal_places) != N_VALUE_D_TMP)
                                    {
                                        view_DataTable[count][column_name] = N_VALUE_D_TMP;
                                    }
                                }
                            }
                            // Restores the expression that was in place before this pass.
                            base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[m].ToString()].Expression = code;
                        }
                    }
                }



            }
            catch (Exception e)
            {
                // Any failure goes to the caller, and rows already written stay changed.
                throw e;
            }
        }
    }
}
