/*
 * Computes aggregates of one column over a row range of view_DataTable, reads each column's
 * decimal places from the salary config table, rounds numbers to those places, rebuilds a formula
 * string into the modified_expression field, and sorts the configured temp columns into lists of
 * plain columns and expression columns. GetDecimalPlaces and Add_List_Column_Tmp_Index both find
 * config rows with the same three-part key: c7cf66d81fa2ed8227f4f28985b6bbcf7 in upper case,
 * Pr_Salary_Date_Type.TABLE_TMP, and a column name. The shared state lives in fields of the
 * partial class. Errors are handled differently by each method: sum_num and init_num show a
 * message and return 0, GetDecimalPlaces and MathRoundDecimal silently return 0, and the other two
 * rethrow.
 */
using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    #region Class Pr_Employee_Salary_12_Month
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        #region Methods

        #region eval expression □

        /// <summary>
        /// Aggregates name_column over the inclusive rows _start_row to _end_row of view_DataTable,
        /// choosing the operation from _object_name regardless of case. If _end_row is below
        /// _start_row, no loop body runs, so SUM, COUNT, MIN, MAX and AVERAGE all return 0. Any
        /// failure, such as a row index out of range or a cell that Convert.ToDecimal rejects,
        /// shows the message box and returns 0, so a caller cannot tell an error from a real zero.
        /// </summary>
        private decimal sum_num(string _object_name, string name_column, int _start_row, int _end_row)
        {
            decimal _result = 0;
            try
            {
                _result = 0;
                switch (_object_name.ToUpper())
                {
                    case "SUM":
                        #region sum
                        for (int i = _start_row; i <= _end_row; i++)
                        {
                            _result += System.Convert.ToDecimal(view_DataTable[i][name_column]);
                        }
                        #endregion
                        break;
                    case "COUNT":
                        #region auto count
                        // COUNT never reads the column and counts only rows; for example, rows 2
                        // to 5 give 4.
                        for (int i = _start_row; i <= _end_row; i++)
                        {
                            _result += 1;
                        }
                        #endregion
                        break;
                    case "MIN":
                        #region min number
                        for (int i = _start_row; i <= _end_row; i++)
                        {
                            // The first row of the range seeds the result, so a range of only
                            // negative values still gives its true minimum: -3, -7, -1 gives -7.
                            if (i == _start_row)
                            {
                                _result = System.Convert.ToDecimal(view_DataTable[i][name_column]);
                            }
                            else
                            {
                                if (_result > System.Convert.ToDecimal(view_DataTable[i][name_column]))
                                {
                                    _result = System.Convert.ToDecimal(view_DataTable[i][name_column]);
                                }
                            }
                        }
                        #endregion
                        break;
                    case "MAX":
                        #region max number
                        for (int i = _start_row; i <= _end_row; i++)
                        {
                            // Seeded from the first row in the same way as MIN, so 5, 9, 2 gives
                            // 9.
                            if (i == _start_row)
                            {
                                _result = System.Convert.ToDecimal(view_DataTable[i][name_column]);
                            }
                            else
                            {
                                if (_result < System.Convert.ToDecimal(view_DataTable[i][name_column]))
                                {
                                    _result = System.Convert.ToDecimal(view_DataTable[i][name_column]);
                                }
                            }
                        }
                        #endregion
                        break;
                    case "AVERAGE":
                        #region AVERAGE number
                        var _num_choxet = 0;
                        for (int i = _start_row; i <= _end_row; i++)
                        {
                            _num_choxet += 1;
                            _result += System.Convert.ToDecimal(view_DataTable[i][name_column]);
                        }
                        // With no rows counted, the break leaves _result at 0 and skips the
                        // division by zero. Otherwise, for example, 10, 20 and 45 give 75 / 3 =
                        // 25.
                        if (_num_choxet == 0)
                        {
                            break;
                        }
                        else
                        {
                            _result = _result / System.Convert.ToDecimal(_num_choxet.ToString());
                        }
                        #endregion
                        break;
                    case "FIRSTNUMBER":
                        #region FIRSTNUMBER
                        // Reads only the _start_row cell and does not check the range.
                        _result = System.Convert.ToDecimal(view_DataTable[_start_row][name_column]);
                        #endregion
                        break;
                    case "FIRSTNUMBERREST":
                        #region FIRSTNUMBERREST
                        // Reads only the _end_row cell, so it gives the last value of the range.
                        _result = System.Convert.ToDecimal(view_DataTable[_end_row][name_column]);
                        #endregion
                        break;
                    default:
                        // Unknown operation names return 0, the same value a failure returns.
                        _result = 0;
                        break;
                }
                return _result;
            }
            catch (Exception exc)
            {
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns a fixed starting value for each operation name: 0 for MIN, 1 for MAX, the
        /// _start_row or _end_row cell for FIRSTNUMBER or FIRSTNUMBERREST, and -1 for any other
        /// name, including SUM, COUNT and AVERAGE. A failed cell read shows the message box and
        /// returns 0.
        /// </summary>
        private decimal init_num(string _object_name, string name_column, int _start_row, int _end_row)
        {
            decimal _result = 0;
            try
            {
                _result = 0;
                switch (_object_name.ToUpper())
                {
                    case "MIN":
                        _result = 0;
                        break;
                    case "MAX":
                        _result = 1;
                        break;
                    case "FIRSTNUMBER":
                        _result = System.Convert.ToDecimal(view_DataTable[_start_row][name_column]);
                        break;
                    case "FIRSTNUMBERREST":
                        _result = System.Convert.ToDecimal(view_DataTable[_end_row][name_column]);
                        break;
                    default:
                        _result = -1;
                        break;
                }
                return _result;
            }
            catch (Exception exc)
            {
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
                return 0;
            }
        }
        #endregion

        #region Lấy SỐ CHỮ SỐ THẬP PHÂN CỦA TỪNG CỘT □

        /// <summary> 
        /// Lấy SỐ CHỮ SỐ THẬP PHÂN CỦA TỪNG CỘT
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                short deciamlPlaces = 0;
                // DataRowCollection.Find matches the values to the table's primary key columns in
                // this order. If no row matches, dr stays null and the method returns 0.
                DataRow dr = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), Pr_Salary_Date_Type.TABLE_TMP, name_columns });

                if (dr != null)
                {
                    // For a grid, a stored value of 0 or less becomes 2, so stored 0 gives 2 and
                    // stored 4 gives 4.
                    if (is_grid)
                    {
                        //Nếu ở lưới mặc định tối thiếu là 2 chữ số thập phân
                        if (System.Convert.ToInt16(dr["deciamlPlaces"]) > 0)
                        {
                            deciamlPlaces = System.Convert.ToInt16(dr["deciamlPlaces"]);
                        }
                        else
                        {
                            deciamlPlaces = 2;
                        }
                    }
                    else
                    {
                        // Outside a grid the stored value is returned as it is, including a
                        // negative one, which MathRoundDecimal treats as rounding to the left of
                        // the decimal point.
                        deciamlPlaces = System.Convert.ToInt16(dr["deciamlPlaces"]);
                    }
                }

                return deciamlPlaces;
            }
            catch (Exception)
            {
                // A cell that cannot be converted, for example DBNull, gives 0, the same result as
                // a missing row.
                return 0;
            }
        }
        #endregion

        #region làm tròn số theo số chữ số thập phân □

        /// <summary> 
        /// làm tròn số theo số chữ số thập phân
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal result = 0;
            try
            {
                // A negative place count rounds to tens, hundreds and so on: the loop builds
                // mathPow as 10 to the power of -decimal_places. For -3 it runs for i = 0, -1 and
                // -2, giving 1000, so 1234567.5 / 1000 = 1234.5675 rounds to 1235, which gives
                // 1235000.
                if (decimal_places < 0)
                {
                    decimal mathPow = 1;
                    for (short i = 0; i > decimal_places; i--)
                    {
                        mathPow *= 10;
                    }
                    result = Math.Round(valueNumber / (decimal)mathPow, 0, MidpointRounding.AwayFromZero) * mathPow;
                }
                else
                {
                    // AwayFromZero sends midpoints outward: 2.345 at 2 places gives 2.35 and
                    // -2.345 gives -2.35, where the default to-even rounding would give 2.34.
                    result = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
                }
                return result;
            }
            catch (Exception)
            {
                // Math.Round rejects more than 28 decimal places, and the multiplication can
                // overflow; either case returns 0.
                return 0;
            }
        }
        #endregion

        #region modified expression

        /// <summary>
        /// Appends to the modified_expression field and never clears it, so a caller that wants a
        /// fresh result must reset the field before the first call. Each level appends the text up
        /// to the first "(" and then recurses on the text after it. For example, "=A(x=B(y))"
        /// appends "=A(", then "x=B(", then "y))", which rebuilds the input.
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                string key;
                string functionName;
                string conditionCommand = string.Empty;

                if (expression.IndexOf("=") >= 0)
                {
                    // key keeps everything up to and including the first "=", so inner levels
                    // carry their leading text, such as "x=".
                    key = expression.Substring(0, expression.IndexOf("=") + 1);
                    // The function name is the text between "=" and the first "(". If there is no "(", or
                    // it comes before "=", the length is negative and Substring throws. That
                    // exception propagates to the caller.
                    functionName = expression.Substring(expression.IndexOf("=") + 1, expression.IndexOf("(") - expression.IndexOf("=") - 1);

                    if ((functionName.StartsWith(Pr_Calculate_Position_Type.SUM + "(") && !functionName.EndsWith("a2")) || (functionName.StartsWith(Pr_Calculate_Position_Type.SUBTOTAL + "(") && !functionName.EndsWith("a2")))
                    {
                        modified_expression = modified_expression + key + functionName + "([";     //"=SUM([" thay vi "=SUM("
                    }
                    else
                    {
                        modified_expression = modified_expression + key + functionName + "(";
                    }
                    conditionCommand = expression.Substring(expression.IndexOf("(") + 1, expression.Length - expression.IndexOf("(") - 1);
                    if (!string.Empty.Equals(conditionCommand))
                    {
                        ModifiedExpression(conditionCommand);
                    }
                }
                else
                {
                    // Text with no "=" is appended only after something has already been written,
                    // so a top-level call without "=" on an empty field adds nothing.
                    if (!string.Empty.Equals(modified_expression))
                    {
                        modified_expression += expression;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, including the Substring error described above, go back to the caller.
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds four collections from ARR_LIST_COLUMN_TMP and the config table. Columns with no
        /// expression go straight into ARR_COLUMN_TMP_NOT_EXPRESSION and hashList_All_Column_Tmp.
        /// Columns with an expression wait in a pending sorted list until the loop moves them into
        /// ARR_COLUMN_TMP_EXPRESSION_INDEX and hashList_All_Column_Tmp.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
                // All four collections are created or cleared, so each call starts from empty
                // lists and entries from an earlier run never remain.
                if (ARR_COLUMN_TMP_EXPRESSION_INDEX == null)
                {
                    ARR_COLUMN_TMP_EXPRESSION_INDEX = new ArrayList();
                }
                else
                {
                    ARR_COLUMN_TMP_EXPRESSION_INDEX.Clear();
                }

                if (ARR_COLUMN_TMP_NOT_EXPRESSION == null)
                {
                    ARR_COLUMN_TMP_NOT_EXPRESSION = new ArrayList();
                }
                else
                {
                    ARR_COLUMN_TMP_NOT_EXPRESSION.Clear();
                }

                if (hashList_All_Column_Tmp == null)
                {
                    hashList_All_Column_Tmp = new SortedList();
                }
                else
                {
                    hashList_All_Column_Tmp.Clear();
                }

                if (ca7d025f98da4c9e7d51ccb0575b990a8 == null)
                {
                    ca7d025f98da4c9e7d51ccb0575b990a8 = new SortedList();
                }
                else
                {
                    ca7d025f98da4c9e7d51ccb0575b990a8.Clear();
                }

                DataRow dr = null;

                string key = string.Empty;

                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    // The config key drops the first six characters of the name, while every
                    // collection stores the full name. A name shorter than six characters makes
                    // Substring throw, and that error is rethrown.
                    key = ARR_LIST_COLUMN_TMP[i].Substring(6, (ARR_LIST_COLUMN_TMP[i].Length - 6));
                    dr = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), Pr_Salary_Date_Type.TABLE_TMP, key });

                    // A column with no config row lands in none of the collections.
                    if (dr != null)
                    {
                        // Only a non-empty expression other than Pr_Calculate_Position_Type.NONE
                        // sends the column to the pending list. An empty expression or NONE is
                        // recorded directly as a column that is not an expression.
                        if (!string.Empty.Equals((dr["expression"]).ToString()))
                        {
                            if (!string.Empty.Equals(dr["expression"].ToString()) && !(Pr_Calculate_Position_Type.NONE).Equals(dr["expression"].ToString()))
                            {
                                // The pending list is sorted by full column name. A duplicate name
                                // makes SortedList.Add throw, and the same holds for the Add calls
                                // below.
                                ca7d025f98da4c9e7d51ccb0575b990a8.Add(ARR_LIST_COLUMN_TMP[i], dr["expression"].ToString());
                                continue;
                            }
                        }
                        // A DBNull expression turns into an empty string through ToString, so such
                        // a column is recorded here with an empty expression.
                        ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                        hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], dr["expression"].ToString());
                    }
                }

                while (ca7d025f98da4c9e7d51ccb0575b990a8.Count > 0)
                {
                    // Each pass works on the entry at index 0, which is the smallest pending key
                    // in sort order.
                    if (!hashList_All_Column_Tmp.ContainsKey(ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0)))
                    {
                        // The key is stored in a field before the call. The check that follows
                        // reads the field again after the call, so it uses whatever value the
                        // field holds at that point.
                        c5d62ca8eda2187be72673369db5185d5 = ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0).ToString();

                        c797d84e4510d1d25e43404d539a44194(ca7d025f98da4c9e7d51ccb0575b990a8.GetByIndex(0).ToString());

                        if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                        {
                            // The column is added to ARR_COLUMN_TMP_EXPRESSION_INDEX, so that list
                            // keeps the order in which entries leave the pending list. It is also
                            // recorded with its expression in hashList_All_Column_Tmp and then
                            // removed from the pending list.
                            ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                            hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                            ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the lookups, the Adds and the called method are rethrown to the
                // caller.
                throw ex;
            }
        }

        #endregion
    }
    #endregion
}
