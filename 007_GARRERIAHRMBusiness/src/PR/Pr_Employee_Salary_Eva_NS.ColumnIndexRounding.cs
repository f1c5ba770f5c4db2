/*
 * Copies each row's values from its "Tmp_" columns into the matching real columns of
 * view_DataTable, rounding each to a decimal count read per column from the salary config table.
 * Add_List_Column_Tmp_Index fills the shared lists: Tmp columns without a formula, and an ordered
 * list of formula columns. The two update methods walk those lists row by row. UpdateAllColumn
 * rebuilds the lists itself, but UpdateColumnIndex uses them as they stand, so they must already
 * exist. ModifiedExpression rewrites a formula string by recursion into the modified_expression
 * field.
 */
using System;
using System.Collections;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_NS : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Copies Tmp values for rows index_start through index_end, both inclusive: 3 and 5
        /// process rows 3, 4 and 5, and a start above the end does nothing. Any exception,
        /// including one from lists that were never built, is rethrown, and rows already written
        /// stay written.
        /// </summary>
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            try
            {
                // While Is_lock is set, no row is touched.
                if (Is_lock) return;
                string _pos_type = string.Empty;
                short _place = 0;
                decimal value_num = 0;
                for (int i = index_start; i <= index_end; i++)
                {
                    for (int ix = 0; ix < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; ix++)
                    {
                        // An entry such as "Tmp_Salary" yields "Salary". An entry shorter than
                        // four characters makes Substring throw.
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[ix].ToString().Substring("Tmp_".Length, ARR_COLUMN_TMP_NOT_EXPRESSION[ix].ToString().Length - "Tmp_".Length);
                        // With is_grid false, the config's own decimal_places is used without the
                        // minimum of 2. A column with no config row gets 0, so its value is
                        // rounded to a whole number.
                        _place = this.GetDecimalPlaces(column_name, !true);
                        // A DBNull cell makes Convert.ToDecimal throw an InvalidCastException,
                        // which ends the whole call.
                        value_num = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_NOT_EXPRESSION[ix].ToString()]), _place);
                        // Both sides are rounded to the same places before comparing, so a real
                        // value that differs only beyond them is not rewritten. For example, with
                        // 2 places, a Tmp value of 10.004 and a real value of 10.001 both give
                        // 10.00, and nothing is written.
                        if (this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), _place) != value_num)
                        {
                            view_DataTable[i][column_name] = value_num;
                        }
                    }
                    for (int ix = 0; ix < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; ix++)
                    {
                        // These entries also carry the "Tmp_" prefix, so four characters are
                        // stripped here as well, the same as the "Tmp_" handling above.
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString().Substring("Tmp_".Length, ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString().Length - "Tmp_".Length);
                        _place = this.GetDecimalPlaces(column_name, !true);
                        value_num = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString()]), _place);
                        // Only rows with Enable_Expression true and Count_Expression exactly 1
                        // take the formula path. Every other row falls through to the plain copy
                        // at the bottom of the loop.
                        if (Convert.ToBoolean(view_DataTable[i]["Enable_Expression"]))
                        {
                            if (Convert.ToDecimal(view_DataTable[i]["Count_Expression"]) == 1)
                            {
                                // expression is the column's live DataColumn.Expression.
                                // modifiExpression is the config formula that
                                // Add_List_Column_Tmp_Index stored under this Tmp name. If that
                                // key were missing, the indexer gives null and ToString throws.
                                string expression = base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString()].Expression;
                                string modifiExpression = this.hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString()].ToString();
                                if (!expression.Equals(string.Empty))
                                {
                                    if (!expression.Equals(modifiExpression))
                                    {
                                        // Setting Expression makes the DataTable recompute the
                                        // column, so the next read sees the stored formula's
                                        // result. The live formula is put back right after the
                                        // copy. If the stored formula is invalid, the set throws
                                        // and the catch rethrows without restoring.
                                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString()].Expression = modifiExpression;
                                        value_num = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString()]), _place);
                                        if (this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), _place) != value_num)
                                        {
                                            view_DataTable[i][column_name] = value_num;
                                        }
                                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString()].Expression = expression;
                                        // Skips the plain copy below, which would compare against
                                        // the value read before the swap.
                                        continue;
                                    }
                                }
                                // Reached when the column has no live formula or already uses the
                                // stored one, so value_num from before the branch is still valid.
                                if (this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), _place) != value_num)
                                {
                                    view_DataTable[i][column_name] = value_num;
                                }
                                continue;
                            }
                        }
                        if (this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), _place) != value_num)
                        {
                            view_DataTable[i][column_name] = value_num;
                        }
                    }
                    // Each row is closed with EndEdit only after all its columns have been set.
                    view_DataTable[i].EndEdit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike UpdateColumnIndex, this method covers every row and always copies formula columns
        /// from their current Tmp value. It does no expression swap and calls no EndEdit.
        /// </summary>
        public void UpdateAllColumn(bool update_column_pos_type)
        {
            try
            {
                if (Is_lock) return;
                string _column_name = string.Empty;
                string _pos_type = string.Empty;
                string _ratio = string.Empty;
                decimal value_num = 0;
                // This must run before the loops, since it clears and refills the lists they walk.
                this.Add_List_Column_Tmp_Index();
                for (int i = 0; i < view_DataTable.Count; i++)
                {
                    _column_name = string.Empty;
                    value_num = 0;
                    for (int ix = 0; ix < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; ix++)
                    {
                        _column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[ix].ToString().Substring("Tmp_".Length, ARR_COLUMN_TMP_NOT_EXPRESSION[ix].ToString().Length - "Tmp_".Length);
                        short _place_ = this.GetDecimalPlaces(_column_name, !true);
                        value_num = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_NOT_EXPRESSION[ix].ToString()]), _place_);
                        if (this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][_column_name]), _place_) != value_num)
                        {
                            view_DataTable[i][_column_name] = value_num;
                        }
                    }
                    for (int ix = 0; ix < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; ix++)
                    {
                        _column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString().Substring("Tmp_".Length, ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString().Length - "Tmp_".Length);
                        short place_ = this.GetDecimalPlaces(_column_name, !true);
                        value_num = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[ix].ToString()]), place_);
                        if (this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][_column_name]), place_) != value_num)
                        {
                            view_DataTable[i][_column_name] = value_num;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns 0 when no config row matches and the stored decimal_places when is_grid is
        /// false. When is_grid is true it returns at least 2: a stored 4 gives 4, a stored 0 gives
        /// 2. Any exception yields 2, such as a config table without a primary key (Find throws) or
        /// a DBNull decimal_places.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                short _ret = Convert.ToInt16(0);

                System.Data.DataRowCollection dirs = mPr_Employee_Salary_Config.DataTable.Rows;
                object[] keys = new object[3];
                // The key values must be in the same order as the primary key columns, or Find
                // matches nothing or throws.
                keys[0] = NAT.ToUpper();//name_formula
                keys[1] = "detail";//sub_index_formula
                keys[2] = name_columns;//name_columns
                System.Data.DataRow dr = dirs.Find(keys);
                if (dr != null)
                {
                    if (is_grid)
                    {
                        if (Convert.ToInt16(dr["decimal_places"]) > 2)
                        {
                            _ret = Convert.ToInt16(dr["decimal_places"]);
                        }
                        else
                        {
                            _ret = Convert.ToInt16(2);
                        }
                    }
                    else
                    {
                        _ret = Convert.ToInt16(dr["decimal_places"]);
                    }
                }
                return _ret;
            }
            catch (Exception)
            {
                return Convert.ToInt16(2);
            }
        }

        /// <summary>
        /// Rounds half away from zero. A negative decimal_places rounds to tens, hundreds and so
        /// on. For example, -2 gives roundingUnit = 100, so 1250 becomes round(12.5) * 100 = 1300. Any
        /// exception returns 0.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal _ret = 0;
            try
            {
                if (decimal_places < Convert.ToDecimal(0))
                {
                    decimal roundingUnit = 1;
                    for (int i = 0; i > decimal_places; i -= 1)
                    {
                        roundingUnit *= Convert.ToDecimal(10);
                    }
                    // Divides, rounds and multiplies back. For example, -1 place with 47 gives
                    // round(4.7) = 5, times 10 = 50.
                    _ret = (Decimal)(Math.Round(((valueNumber / roundingUnit)), 0, System.MidpointRounding.AwayFromZero)) * roundingUnit;
                }
                else
                {
                    // Non-negative places round at that digit: 2.345 with 2 gives 2.35, and -2.5
                    // with 0 gives -3. More than 28 places makes Math.Round throw, which the catch
                    // turns into 0.
                    _ret = (Decimal)(Math.Round(((valueNumber)), (Int32)(decimal_places), System.MidpointRounding.AwayFromZero));
                }
                return _ret;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Only appends to modified_expression and never resets it, so the field needs clearing
        /// before a new formula is rewritten. Each call handles text up to the first "]" after the
        /// first "Tmp", then recurses on the rest. For example, "a+[TmpX]+b" appends "a+[TmpX]",
        /// and the recursive call, finding no "Tmp", appends "+b".
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                string newExpression = string.Empty;
                if (expression.IndexOf("Tmp") >= 0)
                {
                    string old = expression.Substring(0, expression.IndexOf("Tmp") + "Tmp".Length);
                    // _new runs from just after "Tmp" up to the first "]" in the whole string. If
                    // a "]" comes before the first "Tmp", the length is negative, Substring
                    // throws, and the exception is rethrown.
                    string _new = expression.Substring(expression.IndexOf("Tmp") + "Tmp".Length, expression.IndexOf("]") - expression.IndexOf("Tmp") - "Tmp".Length);
                    // Names starting with "Input" or "Through" get "_of_group" added before
                    // the closing "]".
                    if ((_new.StartsWith("Input") && !_new.EndsWith("_of_group")) || (_new.StartsWith("Through") && !_new.EndsWith("_of_group")))
                    {
                        modified_expression = modified_expression + old + _new + "_of_group" + "]";
                    }
                    else
                    {
                        this.modified_expression = this.modified_expression + old + _new + "]";
                    }
                    // This is the text after that first "]". An empty remainder ends the
                    // recursion.
                    newExpression = expression.Substring(expression.IndexOf("]") + "]".Length, expression.Length - expression.IndexOf("]") - "]".Length);
                    if (!newExpression.Equals(string.Empty))
                        this.ModifiedExpression(newExpression);
                }
                else
                {
                    // Text without "Tmp" is appended only when something was already appended, so
                    // with an empty field a formula with no "Tmp" adds nothing.
                    if (!modified_expression.Equals(string.Empty))
                        modified_expression = (modified_expression + expression);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds the shared collections from ARR_LIST_COLUMN_TMP and the config table. Columns
        /// with a config formula and no position type are queued in hashSortedList. Other matched
        /// columns go to ARR_COLUMN_TMP_NOT_EXPRESSION. Both kinds end up in
        /// hashList_All_Column_Tmp with their formula text. The queue is then drained into
        /// ARR_COLUMN_TMP_EXPRESSION_INDEX, which sets the order in which UpdateColumnIndex visits
        /// formula columns.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
                // Existing lists are cleared rather than replaced, so any other reference to them
                // sees the new contents.
                if (this.ARR_COLUMN_TMP_EXPRESSION_INDEX == null)
                {
                    this.ARR_COLUMN_TMP_EXPRESSION_INDEX = new System.Collections.ArrayList();
                }
                else
                {
                    this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Clear();
                }
                if (this.ARR_COLUMN_TMP_NOT_EXPRESSION == null)
                {
                    this.ARR_COLUMN_TMP_NOT_EXPRESSION = new System.Collections.ArrayList();
                }
                else
                {
                    this.ARR_COLUMN_TMP_NOT_EXPRESSION.Clear();
                }
                if (this.hashList_All_Column_Tmp == null)
                {
                    this.hashList_All_Column_Tmp = new System.Collections.SortedList();
                }
                else
                {
                    this.hashList_All_Column_Tmp.Clear();
                }
                if (this.hashSortedList == null)
                {
                    this.hashSortedList = new System.Collections.SortedList();
                }
                else
                {
                    this.hashSortedList.Clear();
                }
                DataRow dr = null;
                string _key = string.Empty;
                for (int i = 0; i < Pr_Employee_Salary_Eva_NS.ARR_LIST_COLUMN_TMP.Length; ++i)
                {
                    _key = ARR_LIST_COLUMN_TMP[i].Substring("Tmp_".Length, ARR_LIST_COLUMN_TMP[i].Length - "Tmp_".Length);
                    System.Data.DataRowCollection dirs = mPr_Employee_Salary_Config.DataTable.Rows;
                    object[] keys = new object[3];
                    keys[0] = NAT.ToUpper();//name_formula
                    keys[1] = "detail";//sub_index_formula
                    keys[2] = _key;//name_columns
                    dr = dirs.Find(keys);
                    // Names with no config row go into none of the lists, so they are never
                    // copied.
                    if (dr != null)
                    {
                        if (!dr["expression"].ToString().Equals(string.Empty))
                        {
                            // A position type other than empty or NONE puts even a formula column
                            // in the non-expression list, where it is copied like a plain column.
                            if (dr["position_type"].ToString().Equals(string.Empty) || dr["position_type"].ToString().Equals(global::GARRERIA.HRMBusiness.PR.Pr_Calculate_Position_Type.NONE))
                            {
                                // SortedList.Add throws on a duplicate key, so a name repeated in
                                // ARR_LIST_COLUMN_TMP ends the rebuild with an ArgumentException.
                                hashSortedList.Add(ARR_LIST_COLUMN_TMP[i], dr["expression"].ToString());
                                continue;
                            }
                        }
                        int check_index = ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                        hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], dr["expression"].ToString());
                    }
                }
                // hashSortedList is sorted by key, so each pass takes the pending column whose
                // name sorts first.
                while (this.hashSortedList.Count > 0)
                {
                    // These two collections are reset on each pass and seeded with the current
                    // column's short name and formula. CheckFormula is then called with that
                    // formula while they hold it.
                    if (this.htForFormula == null)
                    {
                        this.htForFormula = new System.Collections.Hashtable();
                    }
                    else
                    {
                        this.htForFormula.Clear();
                    }
                    if (this.ARR_COLUMN_CHECK_EXPRESSION == null)
                    {
                        this.ARR_COLUMN_CHECK_EXPRESSION = new System.Collections.ArrayList();
                    }
                    else
                    {
                        this.ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    }
                    if (!this.hashList_All_Column_Tmp.ContainsKey(this.hashSortedList.GetKey(0)))
                    {
                        VAR_col_name = this.hashSortedList.GetKey(0).ToString();
                        this.htForFormula.Add(VAR_col_name.Substring("Tmp_".Length, VAR_col_name.Length - "Tmp_".Length), this.hashSortedList[VAR_col_name].ToString());
                        int check_index = this.ARR_COLUMN_CHECK_EXPRESSION.Add(VAR_col_name.Substring("Tmp_".Length, VAR_col_name.Length - "Tmp_".Length));
                        this.CheckFormula(this.hashSortedList.GetByIndex(0).ToString());
                        // The key is tested again after CheckFormula. Only if it is still missing
                        // is it appended to ARR_COLUMN_TMP_EXPRESSION_INDEX, recorded in the
                        // all-columns list and removed from the queue, which is how the loop
                        // advances.
                        if (!this.hashList_All_Column_Tmp.ContainsKey(VAR_col_name))
                        {
                            int check_index2 = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(VAR_col_name);
                            hashList_All_Column_Tmp.Add(VAR_col_name, hashSortedList[VAR_col_name].ToString());
                            hashSortedList.Remove(VAR_col_name);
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
}
