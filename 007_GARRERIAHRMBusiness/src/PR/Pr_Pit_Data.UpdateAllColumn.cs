/*
 * Copies payroll values from temporary columns into their target columns and works out the order
 * in which formula-driven temporary columns are handled. Add_List_Column_Tmp_Index reads the
 * configuration table and sorts temporary columns into plain ones and formula ones, walking
 * formula references depth-first to order them and detect cycles. UpdateAllColumn rebuilds those
 * lists, writes rounded temporary values into every data row, then copies source columns into
 * columns configured as "Formula_To_" aliases. Check_LockData sets the shared Is_lock flag that
 * makes UpdateAllColumn return without changing anything.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : ObjectBase
    {
        #region Function
        /// <summary>
        /// Writes every row's temporary values into target columns, plain columns first and formula
        /// columns in dependency order, then fills the "Formula_To_" alias columns; does nothing
        /// while Is_lock is set.
        /// </summary>
        public void UpdateAllColumn(bool update_column_pos_type)
        {
            string st_column = string.Empty;
            string st_type_column = string.Empty;
            decimal decTemp = 0;

            try
            {
                if (Is_lock)
                    return;
                st_column = string.Empty;
                decTemp = 0;

                // The lists are rebuilt on every call, so the loops below follow the configuration
                // as it stands now.
                Add_List_Column_Tmp_Index();

                foreach (DataRow dr in this.DataTable.Rows)
                {
                    st_column = string.Empty;
                    decTemp = 0;
                    for (int i = 0; i < this.ARR_COLUMN_TMP_NOT_EXPRESSION.Count; i++)
                    {
                        // A target column name is the temporary name minus its first character, so
                        // an entry "XABC" writes into column "ABC".
                        st_column = this.ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Substring(1, this.ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Length - 1);
                        // The flag passed on is whether the stripped name begins with 'S'; the
                        // returned places are used to round both the temporary and the stored
                        // value.
                        short decimalPlaces = GetDecimalPlaces(st_column, st_column[0] == 'S');
                        decTemp = MathRoundDecimal(Convert.ToDecimal(dr[this.ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]), decimalPlaces);
                        // A row is assigned only when its stored value differs from the rounded
                        // temporary value, so rows that already match are left as they are.
                        if (Convert.ToDecimal(dr[st_column]) != decTemp ||
                            MathRoundDecimal(Convert.ToDecimal(dr[st_column]), decimalPlaces) != decTemp
                            )
                            dr[st_column] = decTemp;
                    }
                    // Formula columns are written in the order Add_List_Column_Tmp_Index appended
                    // them, where a column comes after the pending columns it references.
                    for (int i = 0; i < this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; i++)
                    {
                        st_column = this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString().Substring(1, this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString().Length - 1);
                        short decimalPlaces = GetDecimalPlaces(st_column, st_column[0] == 'S');
                        decTemp = MathRoundDecimal(Convert.ToDecimal(dr[this.ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString()]), decimalPlaces);
                        if (Convert.ToDecimal(dr[st_column]) != decTemp ||
                            MathRoundDecimal(Convert.ToDecimal(dr[st_column]), decimalPlaces) != decTemp
                            )
                            dr[st_column] = decTemp;
                    }
                }

                // Alias pass: a configuration row qualifies only when both its column name and its
                // formula start with "Formula_To_" and its update flag is 0.
                foreach (DataRow dr in this.Pr_Data_Config.DataTable.Rows)
                {
                    //Formula_To_COLUMN
                    if (!dr[Pr_Data_Config.COL_COLUMN_NAME].ToString().StartsWith("Formula_To_"))
                        continue;
                    if (!dr[Pr_Data_Config.COL_FORMULA].ToString().StartsWith("Formula_To_"))
                        continue;
                    if (Convert.ToInt16(dr[Pr_Data_Config.COL_FOR_UPDATE]) != 0)
                        continue;
                    st_column = dr[Pr_Data_Config.COL_FORMULA].ToString();
                    // Split takes the whole string "_To_" as the separator, so the name passes the
                    // two-part check when it holds exactly one "_To_".
                    string[] separator = new string[] { "_To_" };
                    // For example the formula "Formula_To_Tax" splits into {"Formula", "Tax"},
                    // making "Tax" the source column.
                    string[] args = st_column.Split(separator, StringSplitOptions.None);
                    if (args.Length != 2)
                        continue;
                    // When the source column is absent from the data table the alias is skipped
                    // and its values stay unchanged.
                    if (this.DataTable.Columns.Contains(args[1].Trim()))
                        foreach (DataRow drR in this.DataTable.Rows)
                        {
                            try
                            {
                                drR[dr[Pr_Data_Config.COL_COLUMN_NAME].ToString()] = drR[args[1].Trim()];
                            }
                            catch
                            {
                                // A failed copy, such as a value the target column cannot accept,
                                // leaves 0 in that row's alias column.
                                drR[dr[Pr_Data_Config.COL_COLUMN_NAME].ToString()] = 0;
                            }
                            // Commits each row's edit straight after the copy, one row at a time.
                            drR.EndEdit();
                        }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resets the shared lists and sorts each temporary column by its configuration row: found
        /// with no formula, or with a previous column set, makes it plain; found with a formula and
        /// no previous column puts it in the pending list; not found means it is skipped. Pending
        /// columns are then resolved one at a time into ARR_COLUMN_TMP_EXPRESSION_INDEX.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
                // Each collection is cleared rather than replaced, so references held elsewhere
                // see the new contents.
                if (ARR_COLUMN_TMP_EXPRESSION_INDEX == null)
                    ARR_COLUMN_TMP_EXPRESSION_INDEX = new ArrayList();
                else
                    ARR_COLUMN_TMP_EXPRESSION_INDEX.Clear();

                if (ARR_COLUMN_TMP_NOT_EXPRESSION == null)
                    ARR_COLUMN_TMP_NOT_EXPRESSION = new ArrayList();
                else
                    ARR_COLUMN_TMP_NOT_EXPRESSION.Clear();

                if (hashList_All_Column_Tmp == null)
                    hashList_All_Column_Tmp = new SortedList();
                else
                    hashList_All_Column_Tmp.Clear();

                if (ca7d025f98da4c9e7d51ccb0575b990a8 == null)
                    ca7d025f98da4c9e7d51ccb0575b990a8 = new SortedList();
                else
                    ca7d025f98da4c9e7d51ccb0575b990a8.Clear();

                DataRow dr_find = null;
                string stFindColumn = string.Empty;

                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    stFindColumn = ARR_LIST_COLUMN_TMP[i].Substring(1, ARR_LIST_COLUMN_TMP[i].Length - 1);
                    // The lookup key is the upper-cased class value, the literal "None" and the
                    // stripped column name, in that order, matching the configuration table's
                    // primary key.
                    dr_find = this.Pr_Data_Config.DataTable.Rows.Find(new object[] { this.c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), "None", stFindColumn });
                    if (dr_find != null)
                        if (!string.IsNullOrEmpty(dr_find[Pr_Data_Config.COL_FORMULA].ToString()))
                            if (string.IsNullOrEmpty(dr_find[Pr_Data_Config.COL_PREV_COLUMN].ToString()) || dr_find[Pr_Data_Config.COL_PREV_COLUMN].ToString() == Pr_Calculate_Position_Type.NONE)
                            {
                                ca7d025f98da4c9e7d51ccb0575b990a8.Add(ARR_LIST_COLUMN_TMP[i], dr_find[Pr_Data_Config.COL_FORMULA].ToString());
                                continue;
                            }
                    if (dr_find != null)
                    {
                        int index_no_expression = ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                        hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], dr_find[Pr_Data_Config.COL_FORMULA].ToString());
                    }
                }
                // Each pass starts again from the first pending key, descends through its
                // references and resolves at least the deepest pending column it reaches, so the
                // loop ends once every pending column is in hashList_All_Column_Tmp.
                while (ca7d025f98da4c9e7d51ccb0575b990a8.Count > 0)
                {
                    // The chain table and check list record only the current descent path, so they
                    // are cleared before each pass.
                    if (this.c318e2605cf4450f6575fc6c4c9f4918e == null)
                        this.c318e2605cf4450f6575fc6c4c9f4918e = new Hashtable();
                    else
                        this.c318e2605cf4450f6575fc6c4c9f4918e.Clear();
                    if (ARR_COLUMN_CHECK_EXPRESSION == null)
                        ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    else
                        ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    if (!hashList_All_Column_Tmp.ContainsKey(ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0)))
                    {
                        c5d62ca8eda2187be72673369db5185d5 = ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0).ToString();
                        c318e2605cf4450f6575fc6c4c9f4918e.Add(c5d62ca8eda2187be72673369db5185d5.Substring(1, c5d62ca8eda2187be72673369db5185d5.Length - 1), ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                        int index_expression = ARR_COLUMN_CHECK_EXPRESSION.Add(c5d62ca8eda2187be72673369db5185d5.Substring(1, c5d62ca8eda2187be72673369db5185d5.Length - 1));

                        // The recursion may move the current key to a referenced column and
                        // resolve that one instead of the starting key.
                        add_data_Col_Tmp_NotFoud_In_HashList(ca7d025f98da4c9e7d51ccb0575b990a8.GetByIndex(0).ToString());
                        // When the recursion resolved nothing, for example when the formula ends
                        // with ")" and so leaves no tail to scan, the current key is resolved
                        // here.
                        if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                        {
                            int index_no_expression = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                            hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                            ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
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
        /// Scans a formula for its first "(...)" reference; if that reference starts with 'M' or
        /// 'S', is unresolved and is still pending, the method descends into that column's formula,
        /// otherwise it moves on to the text after ")". Text with no "(" resolves the current key.
        /// </summary>
        private void add_data_Col_Tmp_NotFoud_In_HashList(string stExpression)
        {
            try
            {
                string st_Find = string.Empty;
                if (stExpression.IndexOf("(") >= 0)
                {
                    string stExpressionTemp = stExpression.Substring(0, stExpression.IndexOf("(") + 1);
                    // Takes the text between the first "(" and the first ")", so a ")" that
                    // appears before the "(" makes Substring throw.
                    string stExpressionEnd = stExpression.Substring(stExpression.IndexOf("(") + 1, stExpression.IndexOf(")") - stExpression.IndexOf("(") - 1);
                    string stExpressionTempEnd = stExpressionEnd + ")";
                    // Only references starting with 'M' or 'S' are followed as columns; any other
                    // bracketed text is skipped over.
                    if (stExpressionEnd.StartsWith("M") && !stExpressionEnd.EndsWith(")") || stExpressionEnd.StartsWith("S") && !stExpressionEnd.EndsWith(")"))
                    {
                        if (!hashList_All_Column_Tmp.ContainsKey(stExpressionTempEnd))
                        {
                            // The reference with ")" appended is looked up among the pending keys,
                            // while the bare text is looked up in the chain table.
                            if (ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(stExpressionTempEnd))
                            {
                                // A reference that is already on the current descent path means
                                // the formulas refer to each other in a circle; the message lists
                                // every column on the path with its formula.
                                if (c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(stExpressionEnd))
                                {
                                    string st_mesage_exception = "{Value} column {Circular calculations}";
                                    for (int j = 0; j < ARR_COLUMN_CHECK_EXPRESSION.Count; j++)
                                    {
                                        string[] mm = { st_mesage_exception, Environment.NewLine, "  ", this.ARR_COLUMN_CHECK_EXPRESSION[j]?.ToString(), " = ", this.c318e2605cf4450f6575fc6c4c9f4918e[this.ARR_COLUMN_CHECK_EXPRESSION[j]].ToString() };
                                        st_mesage_exception = string.Concat(mm);
                                    }
                                    throw new Exception(st_mesage_exception);
                                }
                                // The referenced column joins the path and becomes the current
                                // key, and the method then returns; the rest of this expression is
                                // scanned on a later pass, because the starting key stays pending.
                                c318e2605cf4450f6575fc6c4c9f4918e.Add(stExpressionEnd, ca7d025f98da4c9e7d51ccb0575b990a8[stExpressionTempEnd].ToString());
                                int index_expression = ARR_COLUMN_CHECK_EXPRESSION.Add(stExpressionEnd);

                                c5d62ca8eda2187be72673369db5185d5 = stExpressionTempEnd;
                                add_data_Col_Tmp_NotFoud_In_HashList(ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                                return;
                            }
                        }
                        // Continues with the text after the first ")" so that later references in
                        // the same formula are checked.
                        st_Find = stExpression.Substring(stExpression.IndexOf(")") + 1, stExpression.Length - stExpression.IndexOf(")") - 1);
                        if (!string.IsNullOrEmpty(st_Find))
                            add_data_Col_Tmp_NotFoud_In_HashList(st_Find);
                    }
                    else
                    {
                        st_Find = stExpression.Substring(stExpression.IndexOf(")") + 1, stExpression.Length - stExpression.IndexOf(")") - 1);
                        if (!string.IsNullOrEmpty(st_Find))
                            add_data_Col_Tmp_NotFoud_In_HashList(st_Find);
                    }
                }
                else
                {
                    // No further reference remains, so the column the descent is working on is
                    // appended to the ordered list and removed from the pending list.
                    if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                    {
                        int index_no_expression = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                        hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                        ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads and updates the lock record for this data type and date range, then sets Is_lock
        /// from the static lock check and returns it.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                Pr_Sa_Lock pr_Sa_Lock = new Pr_Sa_Lock(GARRERIAMain, true);
                pr_Sa_Lock.Day_Start = Day_Start;
                pr_Sa_Lock.Day_End = Day_End;
                pr_Sa_Lock.Pr_SaLockType = Pr_Sa_Lock_Type.PR_PIT_DATA + TypeData;
                pr_Sa_Lock.LoadData();
                try
                {
                    // Failures while updating the lock record are ignored, so the lock check below
                    // still runs.
                    pr_Sa_Lock.UpdateData();
                }
                catch
                { }
                Is_lock = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_PIT_DATA + TypeData);
                return Is_lock;
            }
            catch
            {
                // Any other failure leaves the data treated as unlocked, which lets
                // UpdateAllColumn run.
                Is_lock = false;
                return false;
            }
        }

        #endregion
    }
}
