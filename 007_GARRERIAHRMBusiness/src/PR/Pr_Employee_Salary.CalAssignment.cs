/*
 * Supports salary formula evaluation by reducing a range of rows in View_DataTable to one value
 * for a named formula, looking up per-column settings in the salary config table, rounding results
 * and rewriting formula expressions. DailyMaxCalAssignment and SingleRowCalAssignment read rows by
 * index from View_DataTable, while GetDecimalPlaces and Check_Column_IsImport locate one config
 * row by the same three-part key. GetDecimalPlaces yields the place count that MathRoundDecimal
 * takes. ModifiedExpression builds its output in the shared Modified_Expression field across
 * recursive calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
	public partial class Pr_Employee_Salary: ObjectBase
    {
        /// <summary>
        /// Reduces field_name over rows start_row to stop_row inclusive, chosen by formula_name in
        /// any letter case; if start_row exceeds stop_row the loops never run and the reset value
        /// from DefineNulldecimal is returned.
        /// </summary>
        private decimal DailyMaxCalAssignment(string formula_name, string field_name, int start_row, int stop_row)
        {
            decimal result = Decimal.Zero;

            try
            {
                // Every branch that accumulates adds onto the value set here, not onto zero.
                Helper.StateValue.DefineNulldecimal(ref result);

                int re_row = 0;

                switch (formula_name.ToUpper())
                {
                    case "MAX":
                        {
                            // Adds each row's value onto result, so rows 10, 20 and 30 give the
                            // reset value plus 60.
                            for (int i = start_row; i <= stop_row; i += 1)
                            {
                                result = result + Convert.ToDecimal(View_DataTable[i][field_name]);
                            }
                            break;
                        }
                    case "MIN":
                        {
                            // The first row seeds result and later rows replace it only when
                            // smaller, so 7, 3 and 5 give 3.
                            for (int i = start_row; i <= stop_row; i += 1)
                            {
                                if (i == start_row)
                                {
                                    result = Convert.ToDecimal(View_DataTable[i][field_name]);
                                }
                                else
                                {
                                    if (result > Convert.ToDecimal(View_DataTable[i][field_name]))
                                    {
                                        result = Convert.ToDecimal(View_DataTable[i][field_name]);
                                    }
                                }
                            }
                            break;
                        }
                    case "MAXIMUM":
                        {
                            // Same walk as the branch above but keeps the larger value, so 7, 3
                            // and 5 give 7.
                            for (int i = start_row; i <= stop_row; i += 1)
                            {
                                if (i == start_row)
                                {
                                    result = Convert.ToDecimal(View_DataTable[i][field_name]);
                                }
                                else
                                {
                                    if (result < Convert.ToDecimal(View_DataTable[i][field_name]))
                                    {
                                        result = Convert.ToDecimal(View_DataTable[i][field_name]);
                                    }
                                }
                            }
                            break;
                        }
                    case "MINIMUM":
                        {
                            Helper.StateValue.DefineNulldecimal(ref result);
                            break;
                        }
                    case "SUMOFMAXIMUM":
                        {
                            // Divides the running total by the row count, so 10, 20 and 30 give 60
                            // divided by 3; the re_row check skips the division when no row was
                            // read.
                            for (int i = start_row; i <= stop_row; i += 1)
                            {
                                re_row = re_row + 1;
                                result = result + Convert.ToDecimal(View_DataTable[i][field_name]);
                            }
                            if (re_row > 0)
                            {
                                result = result / Convert.ToDecimal(re_row);
                            }
                            break;
                        }
                    case "ADDFIRST":
                        {
                            result = Convert.ToDecimal(View_DataTable[start_row][field_name]);
                            break;
                        }
                    case "ADDLAST":
                        {
                            result = Convert.ToDecimal(View_DataTable[stop_row][field_name]);
                            break;
                        }
                    case "ADD1":
                        {
                            // Adds one per row in the range, so rows 3 to 5 add 3.
                            for (int i = start_row; i <= stop_row; i += 1)
                            {
                                result = result + decimal.One;
                            }
                            break;
                         }
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // A null cell, non-numeric text or out-of-range row index lands here, shows the
                // message and yields zero instead of the reset value.
                Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return decimal.Zero;
            }

            return result;
        }

        /// <summary>
        /// Handles the one-row case with a smaller set of formula names; any name it does not list
        /// returns minus one.
        /// </summary>
        private decimal SingleRowCalAssignment(string formula_name, string field_name, int start_row, int stop_row)
        {
            decimal result = Decimal.Zero;

            try
            {
                Helper.StateValue.DefineNulldecimal(ref result);

                switch (formula_name.ToUpper())
                {
                    case "MIN":
                        {
                            Helper.StateValue.DefineNulldecimal(ref result);
                            break;
                        }
                    case "MAXIMUM":
                        {
                            // Returns one rather than reading any cell.
                            result = decimal.One;
                            break;
                        }
                    case "ADDFIRST":
                        {
                            // Only these two branches read View_DataTable, so only they can fail
                            // on a bad row index or cell value.
                            result = Convert.ToDecimal(View_DataTable[start_row][field_name]);
                            break;
                        }
                    case "ADDLAST":
                        {
                            result = Convert.ToDecimal(View_DataTable[stop_row][field_name]);
                            break;
                        }
                    case "MINIMUM":
                        {
                            Helper.StateValue.DefineNulldecimal(ref result);
                            break;
                        }
                    default:
                        {
                            result = decimal.MinusOne;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return decimal.Zero;
            }

            return result;
        }

        /// <summary>
        /// Looks up the config row for name_columns and returns its decimal-place count, or zero
        /// when no row matches or the lookup throws.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                var decimal_places = Convert.ToInt16(0);

                var rows = mPr_Employee_Salary_Config.DataTable.Rows;
                // Find with three values needs the config table to have a three-column primary key
                // in this order; without one it throws and the catch returns zero.
                var row = rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), GARRERIA.ShareBusiness.Categorys.P1_IL_CApplies, name_columns });
                if (row != null)
                {
                    if (is_grid)
                    {
                        // For grid display a count of zero or less is replaced by two, so a stored
                        // 0 shows as 2 places.
                        if (Convert.ToInt16(row["number_of_decimal_places"]) > 0)
                        {
                            decimal_places = Convert.ToInt16(row["number_of_decimal_places"]);
                        }
                        else
                        {
                            decimal_places = Convert.ToInt16(2);
                        }
                    }
                    else
                    {
                        // Outside the grid the stored value passes through unchanged, including a
                        // negative count, which MathRoundDecimal turns into rounding to tens,
                        // hundreds and so on.
                        decimal_places = Convert.ToInt16(row["number_of_decimal_places"]);
                    }
                }

                return decimal_places;
            }
            catch (Exception)
            {
                return Convert.ToInt16(0);
            }
        }

        /// <summary>
        /// Rounds half away from zero, so 2.345 at two places gives 2.35 and -2.345 gives -2.35.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, Int16 decimal_places)
        {
            decimal result = Decimal.Zero;

            try
            {
                Helper.StateValue.DefineNulldecimal(ref result);

                if (decimal_places < 0)
                {
                    var round = decimal.One;
                    // Builds ten to the power of the negated place count: -2 runs twice and gives
                    // 100, so 1250 becomes 12.5, rounds to 13 and returns 1300.
                    for (int i = 0; i > decimal_places; i -= 1)
                    {
                        round = round * Convert.ToDecimal(10);
                    }
                    result = Math.Round(valueNumber / round, 0, MidpointRounding.AwayFromZero) * round;
                }
                else
                {
                    // A place count above 28 makes Math.Round throw, and the catch returns zero.
                    result = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
                }
            }
            catch (Exception)
            {
                return Decimal.Zero;
            }

            return result;
        }

        /// <summary>
        /// Uses the same three-part key as GetDecimalPlaces and returns the row's is_import flag,
        /// or false when the column has no config row.
        /// </summary>
        public bool Check_Column_IsImport(string name_columns)
        {
            try
            {
                var rows = mPr_Employee_Salary_Config.DataTable.Rows;
                var row = rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), GARRERIA.ShareBusiness.Categorys.P1_IL_CApplies, name_columns });
                if (row != null)
                {
                    return Convert.ToBoolean(row["is_import"]);
                }

                return false;
            }
            catch (Exception ex)
            {
                Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Appends expression to whatever Modified_Expression already holds, so the field keeps its
        /// earlier contents unless cleared before the first call.
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                String Temp_expression = String.Empty;

                if (expression.IndexOf("(") >= 0)
                {
                    // Fomula keeps the text through the first opening bracket and Condition the
                    // text up to the first closing bracket; a missing closing bracket gives a
                    // negative length and throws.
                    String Fomula = expression.Substring(0, expression.IndexOf("(") + 1);
                    String Condition = expression.Substring(expression.IndexOf("(") + 1, (expression.IndexOf(")") - expression.IndexOf("(") - 1));

                    // An unclosed INPUT{NOT_SINGLE= or INPUT{NOT_FULLPART= condition is written
                    // with -CHECK123( in place of the closing bracket, so F(INPUT{NOT_SINGLE=a)G
                    // appends F(INPUT{NOT_SINGLE=a-CHECK123( before handling G.
                    if ((Condition.StartsWith("INPUT{NOT_SINGLE=") && !Condition.EndsWith("}")) || (Condition.StartsWith("INPUT{NOT_FULLPART=") && !Condition.EndsWith("}")))
                        Modified_Expression = Modified_Expression + Fomula + Condition + "-CHECK123(";
                    else
                        Modified_Expression = Modified_Expression + Fomula + Condition + ")";

                    // The text after the first closing bracket is handled by a recursive call, so
                    // A(x)B(y) appends A(x) and then B(y).
                    Temp_expression = expression.Substring((expression.IndexOf(")") + 1), (expression.Length - expression.IndexOf(")") - 1));

                    if (Temp_expression != String.Empty)
                        ModifiedExpression(Temp_expression);
                }
                else if (Modified_Expression != String.Empty)
                    Modified_Expression = Modified_Expression + expression;
            }
            catch (Exception ex)
            {
                // Any failure, including a bad substring, goes back to the caller with the partly
                // built Modified_Expression left in place.
                throw ex;
            }
        }
    }
}
