/*
 * Helpers for the payroll grid's formula columns. Most look up a per-column config row keyed by
 * the upper-cased expressionText, the literal "NAME_COLUMNS" and the column name, to read decimal
 * places, the import flag or the formula. Add_List_Column_Tmp_Index and ResolveColumnExpression
 * share several fields: pendingColumnExpressions, hashList_All_Column_Tmp, currentColumnKey,
 * columnLookup and ARR_COLUMN_CHECK_EXPRESSION. Through them they put each temporary formula
 * column after the columns its formula references, and stop on circular references. The file also
 * rounds values, rewrites expression text into modified_expression, saves grid layout settings and
 * checks the salary lock for a period.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary:GARRERIA.Base.Classes.ObjectBase
    {

        /// <summary>
        /// Picks the cell value from the position type, compared in upper case. NONE and CONSTANT
        /// give 0 and SERIAL_NO gives 1. The other two read the code_id column from the row of
        /// view_DataTable at index_column_source or index_column_compare.
        /// </summary>
        private decimal GetCellDecimal(string pr_position_type, string code_id, int index_column_source, int index_column_compare)
        {
            decimal cellValue = 0;
            try
            {
                cellValue = 0;
                switch (pr_position_type.ToUpper())
                {
                    case "NONE":
                        cellValue = 0;
                        break;
                    case "SERIAL_NO":
                        cellValue = 1;
                        break;
                    case "INDEPENDENT":
                        cellValue = Convert.ToDecimal(view_DataTable[index_column_source][code_id]);
                        break;
                    case "DEPENDENT":
                        cellValue = Convert.ToDecimal(view_DataTable[index_column_compare][code_id]);
                        break;
                    case "CONSTANT":
                        cellValue = 0;
                        break;
                    default:
                        // An unrecognised position type gives -1, so callers can tell it apart
                        // from the 0 used by NONE and CONSTANT.
                        cellValue = -1;
                        break;
                }
                return cellValue;
            }
            catch (Exception ex)
            {
                // A null position type, a bad index or a non-numeric cell ends here: the user sees
                // the message and the result is 0.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Returns 0 when the column has no config row or the lookup or conversion fails.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                short decimal_places = 0;
                // Rows.Find needs a three-column primary key on the config table, matching this
                // key order.
                DataRow row = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { expressionText.ToUpper(), "NAME_COLUMNS", name_columns });
                if (row != null)
                {
                    if (is_grid)
                    {
                        // For the grid, negative or zero settings become 0, so the display format
                        // never gets a negative precision.
                        if (Convert.ToInt16(row["IIF_DECIMAL_PLACES"]) > 0)
                        {
                            decimal_places = Convert.ToInt16(row["IIF_DECIMAL_PLACES"]);
                        }
                        else
                        {
                            decimal_places = 0;
                        }
                    }
                    else
                    {
                        // Outside the grid the stored value passes through unchanged, negatives
                        // included. MathRoundDecimal treats a negative value as rounding to tens,
                        // hundreds and so on.
                        decimal_places = Convert.ToInt16(row["IIF_DECIMAL_PLACES"]);
                    }
                }
                return decimal_places;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
        /// <summary>
        /// Rounds half away from zero. A negative decimal_places rounds to the left of the point.
        /// For example, 1250 with -2 gives pow 100, then 12.5 rounds to 13, which gives 1300.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal numberRound = 0;
            try
            {
                numberRound = 0;
                if (decimal_places < 0)
                {
                    decimal pow = 1;
                    // Runs once per negative step. For -3 it runs three times, so pow becomes
                    // 1000.
                    for (int i = 0; i > decimal_places; i--)
                    {
                        pow = pow * 10;
                    }
                    numberRound = Math.Round((valueNumber / pow), 0, MidpointRounding.AwayFromZero) * pow;
                }
                else
                {
                    // Math.Round on decimal rejects more than 28 places; that exception is caught
                    // and the method returns 0.
                    numberRound = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
                }
                return numberRound;
            }
            catch (Exception ex)
            {
                return 0;
            }

        }
        /// <summary>
        /// Reads the BLN_IMPORT flag from the column's config row. A missing row gives false, and
        /// so does a failed conversion, after the error is shown.
        /// </summary>
        public bool Check_Column_IsImport(string name_columns)
        {
            try
            {
                DataRow row = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { expressionText.ToUpper(), "NAME_COLUMNS", name_columns });
                if (row != null)
                {
                    return Convert.ToBoolean(row["BLN_IMPORT"]);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Appends to the modified_expression field instead of returning, so the caller must clear
        /// it first. Each call copies the text up to the first "(", the name inside, and a closing
        /// ")", then recurses on what follows the first ")".
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                string str_expression = string.Empty;
                if (expression.IndexOf("(") >= 0)
                {
                    string str_expression_query = expression.Substring(0, expression.IndexOf("(") + 1);
                    string Var = expression.Substring(expression.IndexOf("(") + 1, expression.IndexOf(")") - expression.IndexOf("(") - 1);
                    // An open Constant[' or Input[' name loses its ")". For example,
                    // "A(Input['X)+B(Y)" appends "A(Input['X" and then "+B(Y)".
                    if ((Var.StartsWith("Constant['") && !Var.EndsWith("']")) || (Var.StartsWith("Input['") && !Var.EndsWith("']")))
                    {
                        modified_expression = modified_expression + str_expression_query + Var + "";
                    }
                    else
                    {
                        modified_expression = modified_expression + str_expression_query + Var + ")";
                    }

                    // If a "(" has no later ")", the negative length makes Substring throw, and
                    // the exception is rethrown to the caller.
                    str_expression = expression.Substring(expression.IndexOf(")") + 1, expression.Length - expression.IndexOf(")") - 1);
                    if (!string.Equals(str_expression, string.Empty))
                    {
                        ModifiedExpression(str_expression);
                    }
                }
                else
                {
                    // Text with no parenthesis is appended only after something is already in
                    // modified_expression. A whole expression with no references adds nothing.
                    if (!string.Equals(modified_expression, string.Empty))
                    {
                        modified_expression = modified_expression + expression;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Rebuilds the column ordering from scratch on every call. Formula columns that need
        /// ordering end up in ARR_COLUMN_TMP_EXPRESSION_INDEX in dependency order. Columns that
        /// need none go to ARR_COLUMN_TMP_NOT_EXPRESSION. Both kinds are recorded in
        /// hashList_All_Column_Tmp as resolved.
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

                if (pendingColumnExpressions == null)
                {
                    pendingColumnExpressions = new SortedList();
                }
                else
                {
                    pendingColumnExpressions.Clear();
                }
                //Query_Column_Expression
                DataRow dr = null;
                string col_key = string.Empty;
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    // Each entry ends in two characters that the config key lacks. A column with
                    // no config row is left out of every list.
                    col_key = ARR_LIST_COLUMN_TMP[i].Substring(0, ARR_LIST_COLUMN_TMP[i].Length - 2);
                    dr = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { expressionText.ToUpper(), "NAME_COLUMNS", col_key });
                    if (dr != null)
                    {
                        if (!string.Equals(dr["EXPRESSION"].ToString(), string.Empty))
                        {
                            // Only non-import columns with a formula and an empty or NONE position
                            // type need ordering. All others count as resolved at once. A
                            // duplicate entry makes SortedList.Add throw.
                            if ((string.Equals(dr["PR_POSITION_TYPE"].ToString(), string.Empty) || string.Equals(dr["PR_POSITION_TYPE"].ToString(), Pr_Calculate_Position_Type.NONE)) && !Check_Column_IsImport(col_key))
                            {
                                pendingColumnExpressions.Add(ARR_LIST_COLUMN_TMP[i], dr["EXPRESSION"].ToString());
                            }
                            else
                            {
                                ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                                hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], dr["EXPRESSION"].ToString());
                            }
                        }
                        else
                        {
                            ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                            hashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], dr["EXPRESSION"].ToString());
                        }
                    }
                }

                // Each pass takes the first pending key in sort order and starts a fresh reference
                // chain. Passes continue until every pending column has moved into
                // hashList_All_Column_Tmp.
                while (pendingColumnExpressions.Count > 0)
                {
                    if (columnLookup == null)
                    {
                        columnLookup = new Hashtable();
                    }
                    else
                    {
                        columnLookup.Clear();
                    }

                    if (ARR_COLUMN_CHECK_EXPRESSION == null)
                    {
                        ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    }
                    else
                    {
                        ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    }
                    // A key always leaves pendingColumnExpressions in the same step that adds it
                    // to hashList_All_Column_Tmp, so the first pending key is never already
                    // resolved.
                    if (!hashList_All_Column_Tmp.ContainsKey(pendingColumnExpressions.GetKey(0)))
                    {
                        currentColumnKey = pendingColumnExpressions.GetKey(0).ToString();
                        columnLookup.Add(currentColumnKey.Substring(0, currentColumnKey.Length - 2), pendingColumnExpressions[currentColumnKey].ToString());
                        ARR_COLUMN_CHECK_EXPRESSION.Add(currentColumnKey.Substring(0, currentColumnKey.Length - 2));
                        // Resolving may follow a reference and resolve a dependency instead. In
                        // that case currentColumnKey then names the dependency, not this column.
                        ResolveColumnExpression(pendingColumnExpressions.GetByIndex(0).ToString());
                        // Whatever column currentColumnKey names is marked resolved here if the
                        // walk did not already do so. A column left pending is retried on a later
                        // pass.
                        if (!hashList_All_Column_Tmp.ContainsKey(currentColumnKey))
                        {
                            ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(currentColumnKey);
                            hashList_All_Column_Tmp.Add(currentColumnKey, pendingColumnExpressions[currentColumnKey].ToString());
                            pendingColumnExpressions.Remove(currentColumnKey);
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
        /// Depth-first walk over the "(name)" references in a formula. A still-pending referenced
        /// column is resolved before the column that uses it. A reference to a resolved or unknown
        /// column is skipped, and scanning goes on after its ")".
        /// </summary>
        private void ResolveColumnExpression(string str_ex)
        {
            try
            {
                string str_expression = string.Empty;
                if (str_ex.IndexOf("(") >= 0)
                {
                    string str_expression_query = str_ex.Substring(0, str_ex.IndexOf("(") + 1);
                    string Var = str_ex.Substring(str_ex.IndexOf("(") + 1, str_ex.IndexOf(")") - str_ex.IndexOf("(") - 1);

                    string Var_Column = string.Concat(Var, "']");
                    // Only open Constant[' and non-import Input[' names count as column
                    // references. The full pending key is the name plus "']".
                    if ((Var.StartsWith("Constant['") && !Var.EndsWith("']"))
                        || (Var.StartsWith("Input['") && !Check_Column_IsImport(Var) && !Var.EndsWith("']")))
                    {
                        if (!hashList_All_Column_Tmp.ContainsKey(Var_Column))
                        {
                            if (pendingColumnExpressions.ContainsKey(Var_Column))
                            {
                                // If the name is already in this pass's chain, the formulas
                                // reference each other in a loop. The exception's message starts
                                // with a fixed heading and lists each column in the chain, with
                                // "_TMP(" and its formula.
                                if (columnLookup.ContainsKey(Var))
                                {
                                    string err = "Lỗi Config Dữ Liệu Bảng Lương\n";
                                    ICollection c = columnLookup.Keys;
                                    for (int j = 0; j < ARR_COLUMN_CHECK_EXPRESSION.Count; j++)
                                    {
                                        err = err + Environment.NewLine + ARR_COLUMN_CHECK_EXPRESSION[j] + "_TMP" + "(" + columnLookup[ARR_COLUMN_CHECK_EXPRESSION[j]].ToString();
                                    }
                                    throw new Exception(err);
                                }

                                // Pushes the dependency onto the chain and makes it the current
                                // column before walking its formula.
                                columnLookup.Add(Var, pendingColumnExpressions[Var_Column].ToString());
                                ARR_COLUMN_CHECK_EXPRESSION.Add(Var);
                                currentColumnKey = Var_Column;
                                ResolveColumnExpression(pendingColumnExpressions[currentColumnKey].ToString());
                                // Returning here skips the rest of the referencing formula. The
                                // while loop in Add_List_Column_Tmp_Index rescans it on a later
                                // pass, once the dependency is resolved.
                                return;
                            }

                        }
                        // Continues with the text after the first ")". If nothing is left, the
                        // walk ends without marking the column, and the caller's loop does that.
                        str_expression = str_ex.Substring(str_ex.IndexOf(")") + 1, str_ex.Length - str_ex.IndexOf(")") - 1);
                        if (!string.Equals(str_expression, string.Empty))
                        {
                            ResolveColumnExpression(str_expression);
                        }
                    }
                    else
                    {
                        str_expression = str_ex.Substring(str_ex.IndexOf(")") + 1, str_ex.Length - str_ex.IndexOf(")") - 1);
                        if (!string.Equals(str_expression, string.Empty))
                        {
                            ResolveColumnExpression(str_expression);
                        }
                    }
                }
                else
                {
                    // Reached when the remaining text has no "(". The current column has no
                    // unresolved references left, so it is appended to the ordered list and moved
                    // out of pending.
                    if (!hashList_All_Column_Tmp.ContainsKey(currentColumnKey))
                    {
                        int index = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(currentColumnKey);
                        hashList_All_Column_Tmp.Add(currentColumnKey, pendingColumnExpressions[currentColumnKey].ToString());
                        pendingColumnExpressions.Remove(currentColumnKey);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Update Config Grid View
        /// <summary>
        /// Saves one grid column's layout settings for the form named "frm" plus FormName. Any
        /// database error is swallowed, and an update that matches no row goes unnoticed.
        /// </summary>
        public void UpdateConfig(string FormName, string grid_name, string column_name, bool enabled,
            bool visible, int width, int visibleindex, int require,
            bool filtered, bool fixcolumn, bool is_sum, string sumtype, string formatsum)
        {
            // The boolean and integer settings are written into the SQL text as 0/1 or plain
            // numbers. Only the string values go in as parameters. is_sum is stored in
            // BLN_INTEGER.
            string strSQL = "" + " UPDATE" + "     GARRERIA_GRID_LAYOUT"
                            + " SET" + "     IIN_ENABLE = " + (enabled ? 1 : 0)
                            + "     , IIN_VISIBLE = " + (visible ? 1 : 0)
                            + "     , IIN_WIDTH = " + width
                            + "     , IIN_VISIBLEINDEX = " + visibleindex
                            + "     , IIN_REQUIRE = " + require
                            + "     , IIN_FILTERED = " + (filtered ? 1 : 0)
                            + "     , IIN_FIXCOLUMN= " + (fixcolumn ? 1 : 0)
                            + "     , BLN_INTEGER = " + (is_sum ? 1 : 0)
                            + "     , SA_SUM_TYPE = @SA_SUM_TYPE"
                            + "     , STR_FORMATSUM = @STR_FORMATSUM" + " WHERE" + "     UCA_FORMID = @UCA_FORMID"
                            + "     AND UCA_DATAFIELD = @UCA_DATAFIELD" + "";
            
            try
            {
               DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
               this.GARRERIAMain.DbMain.AddInParameter(command, "@SA_SUM_TYPE", DbType.String, sumtype);
               this.GARRERIAMain.DbMain.AddInParameter(command, "@STR_FORMATSUM", DbType.String, formatsum);
               this.GARRERIAMain.DbMain.AddInParameter(command, "@UCA_FORMID", DbType.String, "frm" + FormName);
               this.GARRERIAMain.DbMain.AddInParameter(command, "@UCA_DATAFIELD", DbType.String, column_name);
               System.Int32 result= this.GARRERIAMain.DbMain.ExecuteNonQuery(command);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        /// <summary>
        /// Returns whether salary data is locked for start_date, and stores the result in isLocked.
        /// It also fills periodDate and snapshotDate through Check_Period_Timesheet. Any failure
        /// counts as unlocked.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                Pr_Sa_Lock lock_data = new Pr_Sa_Lock(this.GARRERIAMain, true);
                // The lock record uses the startDate and endDate fields, while the checks below
                // use the start_date argument.
                lock_data.Day_Start = startDate;
                lock_data.Day_End = endDate;
                // The lock type is PR_SALARY combined with employeeStatus, and the same
                // combination is passed to both checks below.
                lock_data.Pr_SaLockType = Pr_Sa_Lock_Type.PR_SALARY + employeeStatus;
                lock_data.LoadData();
                try
                {
                    // A failure to update the lock record is ignored, so the checks below still
                    // run.
                    lock_data.UpdateData();
                }
                catch { }
                isLocked = Pr_Sa_Lock.Check_LockData(this.GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY + employeeStatus);
                Pr_Sa_Lock.Check_Period_Timesheet(this.GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SALARY + employeeStatus, ref periodDate, ref snapshotDate);
                return isLocked;
            }
            catch
            {
                // If loading the lock or either check throws, isLocked is reset to false.
                isLocked = false;
                return false;
            }
        }

    }
}
