/*
 * Computes group aggregates over rows of view_DataTable, rounds numbers to the decimal places
 * configured per column, rewrites expression strings into the shared modified_expression field,
 * and orders the temporary columns of ARR_LIST_COLUMN_TMP. GroupCalculation and ConvertResult read
 * the same table rows and report failures through a message box with a zero result.
 * GetDecimalPlaces supplies the place count that MathRoundDecimal consumes.
 * Add_List_Column_Tmp_Index rebuilds four shared collections from the salary config table and then
 * drains its pending expression columns one by one through _LoadHashSalaryJoin.
 */
#region USING

using System;
using System.Data;
using System.Collections;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;

#endregion

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : ObjectBase
    {
        #region METHOD

        #region PRIVATE METHOD

        #region DoGroupCalculatePrivateVariable

        /// <summary>
        /// Walks rows from start_index to end_index inclusive in steps of two, so only every other
        /// row is read: start 1 and end 7 visit rows 1, 3, 5 and 7. If start is greater than end,
        /// no row is visited and SUM, COUNT, MAX, MIN and AVG all return zero. Unknown function
        /// names also return zero.
        /// </summary>
        private decimal GroupCalculation(string strExpressionFunction, string nameColumn, int start_index, int end_index)
        {
            decimal decResult = new decimal();
            try
            {
                decResult = Convert.ToDecimal(0);
                int count = 0;
                #region ToUpper
                // Upper-casing makes the function name case-insensitive, so "sum" matches "SUM". A
                // null name throws here, and the catch below turns that into a message box and
                // zero.
                strExpressionFunction = strExpressionFunction.ToUpper();
                #endregion
                switch (strExpressionFunction)
                {
                    #region SUM the TRandD
                    case "SUM":
                        {
                            for (int i = start_index; i <= end_index; i += 2)
                            {
                                decResult = decResult + Convert.ToDecimal(view_DataTable[i][nameColumn]);
                            }
                            break;
                        }
                    #endregion
                    #region COUNT the TRandD
                    case "COUNT":
                        {
                            // Counts the visited rows without reading any cell: start 0 and end 5
                            // visit rows 0, 2 and 4, giving 3.
                            for (int i = start_index; i <= end_index; i += 2)
                            {
                                decResult = decResult + decimal.One;
                            }
                            break;
                        }
                    #endregion
                    #region MAX
                    case "MAX":
                        {
                            for (int i = start_index; i <= end_index; i += 2)
                            {
                                // The first visited row seeds the result, so a range of
                                // all-negative values still yields the true maximum instead of
                                // zero.
                                if (i == start_index)
                                {
                                    decResult = Convert.ToDecimal(view_DataTable[i][nameColumn]);
                                }
                                else if (decResult < Convert.ToDecimal(view_DataTable[i][nameColumn]))
                                {
                                    decResult = Convert.ToDecimal(view_DataTable[i][nameColumn]);
                                }
                            }
                            break;
                        }
                    #endregion
                    #region MIN
                    case "MIN":
                        {
                            for (int i = start_index; i <= end_index; i += 2)
                            {
                                if (i == start_index)
                                {
                                    decResult = Convert.ToDecimal(view_DataTable[i][nameColumn]);
                                }
                                else if (decResult > Convert.ToDecimal(view_DataTable[i][nameColumn]))
                                {
                                    decResult = Convert.ToDecimal(view_DataTable[i][nameColumn]);
                                }
                            }
                            break;
                        }
                    #endregion
                    #region AVG
                    case "AVG":
                        {
                            for (int i = start_index; i <= end_index; i += 2)
                            {
                                decResult = decResult + Convert.ToDecimal(view_DataTable[i][nameColumn]);
                                count = count + 1;
                            }
                            // The guard avoids dividing by zero on an empty range. For visited
                            // values 10 and 20, the sum 30 is divided by 2, giving 15, with no
                            // rounding applied.
                            if (count > 0)
                                decResult = decResult / Convert.ToDecimal(count);

                            break;
                        }
                    #endregion
                    #region FIRST
                    case "FIRST":
                        {
                            // FIRST and LAST read the boundary row directly and ignore the step of
                            // two. An index outside the table throws, and the catch below handles
                            // it.
                            decResult = Convert.ToDecimal(view_DataTable[start_index][nameColumn]);
                            break;
                        }
                    #endregion
                    #region LAST
                    case "LAST":
                        {
                            decResult = Convert.ToDecimal(view_DataTable[end_index][nameColumn]);
                            break;
                        }
                    #endregion
                    #region CONVERT RESULT
                    case "CONVERT_RESULT":
                        break;
                    #endregion
                }

                return decResult;
            }
            catch (Exception ex)
            {
                // The error is shown to the user, and the caller receives zero. That result looks
                // the same as a real zero total.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Returns a fixed value chosen by function name instead of aggregating: MAX gives 0, MIN
        /// gives 1, CONVERT_RESULT gives 0, and FIRST and LAST give the boundary row's value. SUM,
        /// COUNT, AVG and any other name fall to the default and give -1.
        /// </summary>
        private decimal ConvertResult(string strExpressionFunction, string nameColumn, int start_index, int end_index)
        {
            decimal decResult = new decimal();
            try
            {
                decResult = Convert.ToDecimal(0);
                strExpressionFunction = strExpressionFunction.ToUpper();
                switch (strExpressionFunction)
                {
                    #region MAX
                    case "MAX":
                        {
                            decResult = Convert.ToDecimal(0);
                            break;
                        }
                    #endregion
                    #region MIN
                    case "MIN":
                        {
                            decResult = decimal.One;
                            break;
                        }
                    #endregion
                    #region FIRST
                    case "FIRST":
                        {
                            decResult = Convert.ToDecimal(view_DataTable[start_index][nameColumn]);
                            break;
                        }
                    #endregion
                    #region LAST
                    case "LAST":
                        {
                            decResult = Convert.ToDecimal(view_DataTable[end_index][nameColumn]);
                            break;
                        }
                    #endregion
                    #region CONVERT RESULT
                    case "CONVERT_RESULT":
                        {
                            decResult = Convert.ToDecimal(0);
                            break;
                        }
                    #endregion
                    #region DEFAULT
                    default:

                        {
                            #region INCORRECT FORMAT
                            decResult = decimal.MinusOne;
                            #endregion
                            break;
                        }
                    #endregion
                }

                return decResult;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return decimal.Zero;
            }
        }

        #endregion

        #region This is how to get Round Decimal on Store.RoundCalculateExpression
        /// <summary>
        /// Looks up the config row keyed by the upper-cased value of
        /// c7cf66d81fa2ed8227f4f28985b6bbcf7, the literal "DECIMAL_PLACES" and the column name. The
        /// result stays 3 when no row exists, and the catch also returns 3 on any failure, such as
        /// a non-numeric VALUE_DEFAULT.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                short decimal_palces = 3;

                // Rows.Find with three values needs the table's primary key to have exactly three
                // columns in this order. Otherwise it throws, and the method falls back to 3.
                DataRow dr = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), "DECIMAL_PLACES", name_columns });
                if (dr != null)
                {
                    if (is_grid)
                    {
                        // For grids, negative or zero settings become 0. Outside grids the raw
                        // value is kept, so a setting of -2 gives 0 for a grid but -2 otherwise,
                        // which MathRoundDecimal treats as rounding to hundreds.
                        if (Convert.ToInt16(dr["VALUE_DEFAULT"]) > 0) decimal_palces = Convert.ToInt16(dr["VALUE_DEFAULT"]);
                        else decimal_palces = 0;
                    }
                    else
                    {
                        decimal_palces = Convert.ToInt16(dr["VALUE_DEFAULT"]);
                    }
                }
                return decimal_palces;
            }
            catch
            {
                return 3;
            }
        }

        /// <summary>
        /// Rounds midpoints away from zero: 2.345 to 2 places gives 2.35, and -2.345 gives -2.35.
        /// Any failure returns zero instead of throwing.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal decRound = new decimal();
            try
            {
                decRound = Convert.ToDecimal(0);
                if (decimal_places < 0)
                {
                    decimal decDefault = decimal.One;
                    // The loop runs once for each negative step: -1 builds a divisor of 10, and -3
                    // builds 1000.
                    for (int i = 0; i > decimal_places; i -= 1)
                    {
                        decDefault = decDefault * Convert.ToDecimal(10);
                    }
                    // The value is scaled down, rounded to a whole number and scaled back up. For
                    // 1250 with -2: 1250 / 100 = 12.5, which rounds to 13, and 13 × 100 = 1300.
                    decRound = Convert.ToDecimal((Math.Round(valueNumber / decDefault, 0, MidpointRounding.AwayFromZero))) * decDefault;
                }
                else
                {
                    // Math.Round on a decimal accepts 0 to 28 places. A larger count throws, and
                    // the catch returns zero.
                    decRound = Math.Round(valueNumber, Convert.ToInt32(decimal_places), MidpointRounding.AwayFromZero);
                }
                return decRound;
            }
            catch
            {
                return decimal.Zero;
            }
        }
        #endregion

        #region Modify List Name of Amoumt TMP
        /// <summary>
        /// Appends to modified_expression and never resets it, so the caller must clear it first.
        /// Each call handles one segment up to the first ")" and then recurses on the text after
        /// it. The segment must contain a ")" after the "#". Otherwise Substring gets a negative
        /// length and the exception is rethrown.
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                string strNewExpression = string.Empty;
                if (expression.IndexOf("#") >= 0)
                {
                    string strNameFunction = expression.Substring(0, expression.IndexOf("#") + 1);
                    string strListValue = expression.Substring(expression.IndexOf("#") + 1, expression.IndexOf(")") - expression.IndexOf("#") - 1);
                    // For "SUM#NHU0001)+5", the function part is "SUM#" and the list is "NHU0001".
                    // That list starts with NHU and does not end in 0, so "SUM#NHU0001NHU0000" is
                    // appended without the ")". The remainder "+5" is then appended by the
                    // recursive call.
                    if ((strListValue.StartsWith("NHU") && !strListValue.EndsWith("0")) || (strListValue.StartsWith("UBIT_PICE") && !strListValue.EndsWith("0")))
                    {
                        modified_expression = modified_expression + strNameFunction + strListValue + "NHU0000";
                    }
                    else
                    {
                        modified_expression = modified_expression + strNameFunction + strListValue + ")";
                    }
                    strNewExpression = expression.Substring(expression.IndexOf(")") + 1, expression.Length - expression.IndexOf(")") - 1);
                    if (!string.Equals(strNewExpression, string.Empty))
                    {
                        ModifiedExpression(strNewExpression);
                    }
                }
                else
                {
                    // Text without "#" is appended only once something has been accumulated. An
                    // expression with no "#" at all therefore leaves modified_expression empty.
                    if (!(string.Equals(modified_expression, string.Empty)))
                        modified_expression = modified_expression + expression;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Add list Column tmp index
        /// <summary>
        /// Resets the four collections, creating each one if null or clearing it otherwise. It then
        /// classifies every ARR_LIST_COLUMN_TMP entry against the config table and finally resolves
        /// the pending expression columns. Entries that have no config row are dropped from all
        /// four collections.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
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

                DataRow dr = null;
                string strValue = string.Empty;
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    // The entry's final character is dropped to form the config lookup name. An
                    // empty entry makes the length -1, which throws and is rethrown.
                    strValue = ARR_LIST_COLUMN_TMP[i].Substring(0, ARR_LIST_COLUMN_TMP[i].Length - 1);
                    dr = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), "DECIMAL_PLACES", strValue });
                    if (dr != null)
                    {
                        if (!string.Equals(dr["EXPRESSION"].ToString(), string.Empty))
                        {
                            // Only columns with a non-empty expression and an empty or NONE
                            // position type wait in the pending list. Every other found column
                            // goes straight into the not-expression list and the all-columns list.
                            // SortedList.Add throws on a duplicate entry name.
                            if (string.Equals(dr["CALC_POSITION_TYPE_ID"].ToString(), string.Empty) || string.Equals(dr["CALC_POSITION_TYPE_ID"].ToString(), Pr_Calculate_Position_Type.NONE))
                            {
                                ca7d025f98da4c9e7d51ccb0575b990a8.Add(ARR_LIST_COLUMN_TMP[i], dr["EXPRESSION"].ToString());
                                continue;
                            }
                        }
                        ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                        hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], dr["EXPRESSION"].ToString());
                    }
                }


                // The pending SortedList hands out its smallest key first. Each key is stored in
                // c5d62ca8eda2187be72673369db5185d5 before _LoadHashSalaryJoin runs on its
                // expression, and afterwards it is read back from that field. A change to the
                // field during the call therefore changes which column is recorded and removed.
                // ARR_COLUMN_TMP_EXPRESSION_INDEX gets the columns in the order they are resolved.
                while (ca7d025f98da4c9e7d51ccb0575b990a8.Count > 0)
                {
                    if (!(hashList_All_Column_Tmp.ContainsKey(ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0))))
                    {
                        c5d62ca8eda2187be72673369db5185d5 = ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0).ToString();
                        _LoadHashSalaryJoin(ca7d025f98da4c9e7d51ccb0575b990a8.GetByIndex(0).ToString());
                        if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                        {
                            ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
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
        #endregion
        #endregion


        #endregion
    }
}
