/*
 * Evaluates spreadsheet-style aggregates over an inclusive row range of view_DataTable, rewrites a
 * formula expression string held in modified_expression, and sorts temporary columns by whether
 * they carry an expression. GetDecimalPlaces and Add_List_Column_Tmp_Index both look up
 * mPr_Employee_Salary_Config rows by the key (c7cf66d81fa2ed8227f4f28985b6bbcf7 upper-cased,
 * "SHEET", column name). GetDecimalPlaces feeds MathRoundDecimal, which also accepts zero or
 * negative places from it. ModifiedExpression and Add_List_Column_Tmp_Index work on shared fields
 * that must exist before they are called.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        /// <summary>
        /// Aggregates columnName over rows row..max_row inclusive, e.g. values 3,5,4 give SUM 12,
        /// AVERAGE 4, COUNT 3, MAX 5, MIN 3. When row &gt; max_row no loop runs, so these all
        /// return zero. Any conversion or index error, including a DBNull cell, shows a message box
        /// and returns zero, as does an unlisted name.
        /// </summary>
        private decimal CalculateFormula(string formulaName, string columnName, int row, int max_row)
        {
            decimal ket_qua = decimal.Zero;
            int count = 0;
            try
            {
                switch (formulaName.ToUpper())
                {
                    case "SUM":
                        for (int i = row; i <= max_row; i++)
                        {
                            ket_qua = ket_qua + Convert.ToDecimal(view_DataTable[i][columnName]);
                        }
                        break;
                        
                    case "AVERAGE":
                        // count tracks the rows visited so AVERAGE divides by the range length;
                        // the guard below keeps an empty range at zero instead of dividing by
                        // zero.
                        count = 0;
                        for (int i = row; i <= max_row; i++)
                        {
                            count = count + 1;
                            ket_qua = ket_qua + Convert.ToDecimal(view_DataTable[i][columnName]);
                        }
                        if (count > 0)
                        {
                            ket_qua = ket_qua / count;
                        }
                        break;
                    case "COUNT":
                        for (int i = row; i <= max_row; i++)
                        {
                            // COUNT counts rows in the range without reading the cells, so null or
                            // non-numeric values are still counted.
                            ket_qua = ket_qua + decimal.One;
                        }
                        break;
                    case "MAX":
                        for (int i = row; i <= max_row; i++)
                        {
                            // The first row seeds the running maximum, so a range of only negative
                            // values still yields its true maximum rather than zero.
                            if (i == row)
                            {
                                ket_qua = Convert.ToDecimal(view_DataTable[i][columnName]);
                            }
                            else if (ket_qua < Convert.ToDecimal(view_DataTable[i][columnName]))
                            {
                                ket_qua = Convert.ToDecimal(view_DataTable[i][columnName]);
                            }
                        }
                        break;
                    case "MIN":
                        for (int i = row; i <= max_row; i++)
                        {
                            // The first row seeds the running minimum, so a range of only positive
                            // values does not stay at the initial zero.
                            if (i == row)
                            {
                                ket_qua = Convert.ToDecimal(view_DataTable[i][columnName]);
                            }
                            else if (ket_qua > Convert.ToDecimal(view_DataTable[i][columnName]))
                            {
                                ket_qua = Convert.ToDecimal(view_DataTable[i][columnName]);
                            }
                        }
                        break;
                    case "PRODUCT":
                        // PRODUCT is accepted but always yields zero without reading any rows.
                        ket_qua = decimal.Zero;
                        break;
                    case "CURRENT":
                        ket_qua = Convert.ToDecimal(view_DataTable[row][columnName]);
                        break;
                    case "BEFORE":
                        // BEFORE reads the single cell at max_row, while CURRENT reads the cell at
                        // row.
                        ket_qua = Convert.ToDecimal(view_DataTable[max_row][columnName]);
                        break;
                    default:
                        break;
                }
                return ket_qua;
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Returns a single value per formula name without scanning a range: MAX gives 0, MIN gives
        /// 1, PRODUCT gives 0, and CURRENT and BEFORE read one cell just as CalculateFormula does.
        /// Any other name, including SUM, AVERAGE and COUNT, gives minus one here, unlike
        /// CalculateFormula where an unlisted name gives zero.
        /// </summary>
        private decimal CalculateFormulaValue(string formulaName, string columnName, int row, int max_row)
        {
            decimal ket_qua = decimal.Zero;
            try
            {
                switch (formulaName.ToUpper())
                {
                    case "MAX":
                        ket_qua = decimal.Zero;
                        break;
                    case "MIN":
                        ket_qua = decimal.One;
                        break;
                    case "CURRENT":
                        ket_qua = Convert.ToDecimal(view_DataTable[row][columnName]);
                        break;
                    case "BEFORE":
                        ket_qua = Convert.ToDecimal(view_DataTable[max_row][columnName]);
                        break;
                    case "PRODUCT":
                        ket_qua = decimal.Zero;
                        break;
                    default:
                        ket_qua = decimal.MinusOne;
                        break;
                }
                return ket_qua;
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Returns the decimal_places setting for a column, falling back to 2 when no config row
        /// matches or any lookup or conversion fails. For grids a value of zero or below is
        /// replaced by 2; otherwise the stored value is returned as is, so zero or negative places
        /// can reach MathRoundDecimal.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                // default 2
                short ket_qua = (short) 2;
                DataRow is_find = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), "SHEET", name_columns });
                if (is_find != null)
                {
                    if (is_grid)
                    {
                        if (Convert.ToInt16(is_find["decimal_places"]) > 0)
                        {
                            ket_qua = Convert.ToInt16(is_find["decimal_places"]);
                        }
                        else
                        {
                            ket_qua = (short)2;
                        }
                    }
                    else
                    {
                        ket_qua = Convert.ToInt16(is_find["decimal_places"]);
                    }
                }
                return ket_qua;
            }
            catch (Exception)
            {
                return (short) 2;
            }
        }

        /// <summary>
        /// Rounds half away from zero. Negative places round to tens, hundreds and so on: for -2
        /// the loop runs twice, giving tmp 100, so 12345 becomes 123.45, rounds to 123 and returns
        /// 12300, while 12350 returns 12400. Positive places round directly, e.g. 2.345 at 2 places
        /// gives 2.35; any exception, such as more places than decimal supports, returns zero.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal ket_qua = decimal.Zero;
            try
            {
                if (decimal_places < 0)
                {
                    decimal tmp = decimal.One;
                    for (int i = 0; i > decimal_places; i = i - 1)
                    {
                        tmp = tmp * new decimal(10);
                    }
                    ket_qua = Math.Round(valueNumber / tmp, 0, MidpointRounding.AwayFromZero) * tmp;
                }
                else
                {
                    ket_qua = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
                }
                return ket_qua;
            }
            catch (Exception)
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Walks the expression one parenthesised group at a time. prev is the text up to and
        /// including the first "(", and nex is the text between it and the first ")". Every
        /// occurrence of prev in modified_expression is replaced with nex plus either "[SUM|]" or
        /// ")". The method then recurses on whatever follows that ")". modified_expression must
        /// already hold the text to rewrite, and any exception is rethrown to the caller.
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                string value_tmp = string.Empty;
                if (expression.IndexOf("(") >= 0)
                {
                    string prev = expression.Substring(0, expression.IndexOf("(") + 1);
                    string nex = expression.Substring(expression.IndexOf("(") + 1, expression.IndexOf(")") - expression.IndexOf("(") - 1);
                    // Only SUM| and AVERAGE| groups not ending in |ALL get the "[SUM|]" marker;
                    // every other group keeps a closing parenthesis.
                    if ((nex.StartsWith("SUM|") && !nex.EndsWith("|ALL")) || (nex.StartsWith("AVERAGE|") && !nex.EndsWith("|ALL")))
                    {
                        modified_expression = modified_expression.Replace(prev, nex + "[SUM|]");
                    }
                    else
                    {
                        modified_expression = modified_expression.Replace(prev, nex + ")");
                    }
                    value_tmp = expression.Substring(expression.IndexOf(")") + 1, expression.Length - expression.IndexOf(")") - 1);
                    if (value_tmp != string.Empty)
                    {
                        ModifiedExpression(value_tmp);
                    }
                }
                else if (modified_expression != string.Empty)
                {
                    modified_expression = modified_expression + expression;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Rebuilds the four column lists from ARR_LIST_COLUMN_TMP, creating each collection on
        /// first use and clearing it afterwards so repeated calls start empty. Names without a
        /// config row are skipped. A duplicate name in ARR_LIST_COLUMN_TMP makes a SortedList Add
        /// throw, and that exception is rethrown.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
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
                DataRow r = null;
                string detail_item = string.Empty;
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    detail_item = ARR_LIST_COLUMN_TMP[i].Substring(0, ARR_LIST_COLUMN_TMP[i].Length);
                    r = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), "SHEET", detail_item });
                    if (r != null)
                    {
                        if (r["expression"].ToString() != string.Empty)
                        {
                            // A column counts as an expression column only when it has an
                            // expression and its macro_name is empty or NONE; it then waits in
                            // ca7d025f98da4c9e7d51ccb0575b990a8 instead of going straight into
                            // hashList_All_Column_Tmp.
                            if (r["macro_name"].ToString() == string.Empty || r["macro_name"].ToString() == Pr_Calculate_Position_Type.NONE)
                            {
                                ca7d025f98da4c9e7d51ccb0575b990a8.Add(ARR_LIST_COLUMN_TMP[i], r["expression"].ToString());
                                continue;
                            }
                        }
                        // Columns with no expression, or with a macro, are registered immediately
                        // in both ARR_COLUMN_TMP_NOT_EXPRESSION and hashList_All_Column_Tmp.
                        ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                        hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], r["expression"].ToString());
                    }
                }

                // Pending entries are taken in SortedList key order, always from index 0. Each
                // pass stores the key in c5d62ca8eda2187be72673369db5185d5 and calls
                // c797d84e4510d1d25e43404d539a44194 with its expression. The key is then read back
                // from that field, checked, appended to ARR_COLUMN_TMP_EXPRESSION_INDEX and moved
                // from the pending list into hashList_All_Column_Tmp.
                // ARR_COLUMN_TMP_EXPRESSION_INDEX therefore records the order in which expression
                // columns were accepted.
                while (ca7d025f98da4c9e7d51ccb0575b990a8.Count > 0)
                {
                    if (!hashList_All_Column_Tmp.ContainsKey(ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0)))
                    {
                        c5d62ca8eda2187be72673369db5185d5 = ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0).ToString();
                        c797d84e4510d1d25e43404d539a44194(ca7d025f98da4c9e7d51ccb0575b990a8.GetByIndex(0).ToString());
                        if (!hashList_All_Column_Tmp.ContainsKey(c5d62ca8eda2187be72673369db5185d5))
                        {
                            ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(c5d62ca8eda2187be72673369db5185d5);
                            hashList_All_Column_Tmp.Add(c5d62ca8eda2187be72673369db5185d5, ca7d025f98da4c9e7d51ccb0575b990a8[c5d62ca8eda2187be72673369db5185d5].ToString());
                            ca7d025f98da4c9e7d51ccb0575b990a8.Remove(c5d62ca8eda2187be72673369db5185d5);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
