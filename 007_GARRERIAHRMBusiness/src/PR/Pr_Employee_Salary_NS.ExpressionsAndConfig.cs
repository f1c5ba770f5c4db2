/*
 * Rewrites salary-config expressions of the form condition?value:rest and orders the temporary
 * salary columns. A value starting with _ps_ or _pa_ counts as a reference to the column with
 * "_ss" added. Add_List_Column_Tmp_Index loads each listed column's config row and sorts columns
 * into finished ones and pending expression columns. It then repeatedly takes the first pending
 * column and lets SubCollumnExpression follow its references depth-first, moving columns to the
 * finished list as their references resolve and throwing when a chain loops back. The two methods
 * share that walk's state through ca7d025f98da4c9e7d51ccb0575b990a8,
 * c318e2605cf4450f6575fc6c4c9f4918e, c5d62ca8eda2187be72673369db5185d5 and the ArrayList fields.
 * ModifiedExpression separately rebuilds an expression into modified_expression, and UpdateConfig
 * writes one grid column's display settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using HtmlAgilityPack;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        /// <summary>
        /// Appends to modified_expression one condition?value: segment at a time, recursing on the
        /// text after the first ":". For example, with modified_expression empty,
        /// "x&gt;0?_ps_a:_pa_b_ss" first appends "x&gt;0?_ps_a_ss:" and then the tail "_pa_b_ss",
        /// giving "x&gt;0?_ps_a_ss:_pa_b_ss".
        /// </summary>
        public void ModifiedExpression(string expression)
        {
            try
            {
                string _temp_exp = string.Empty;
                if (expression.IndexOf("?") >= 0)
                {
                    string _table1 = expression.Substring(0, expression.IndexOf("?") + 1);
                    // The value runs from the first "?" to the first ":", so a ":" must follow
                    // each "?"; without one, IndexOf gives -1, the Substring length goes negative
                    // and the ArgumentOutOfRangeException is rethrown.
                    string _table2 = expression.Substring(expression.IndexOf("?") + 1, expression.IndexOf(":") - expression.IndexOf("?") - 1);

                    // && binds tighter than ||, so this reads as (_ps_ and not _ss) or (_pa_ and
                    // not _ss); a value already ending in _ss is left as it is.
                    if ((_table2.StartsWith("_ps_")) && (!_table2.EndsWith("_ss")) || (_table2.StartsWith("_pa_")) && (!_table2.EndsWith("_ss")))
                    {
                        // Such a value is pointed at its "_ss" column, followed by the ":" separator.
                        this.modified_expression = this.modified_expression + _table1 + _table2 + "_ss:";
                    }
                    else
                    {
                        this.modified_expression = this.modified_expression + _table1 + _table2 + ":";
                    }

                    // Recursion stops when nothing follows the ":", for example when the
                    // expression ends in ":".
                    _temp_exp = expression.Substring(expression.IndexOf(":") + 1, expression.Length - expression.IndexOf(":") - 1);
                    if (!string.IsNullOrEmpty(_temp_exp))
                    {
                        this.ModifiedExpression(_temp_exp);
                    }
                }
                else
                {
                    // The last tail, which has no "?", is added only after earlier segments. A
                    // plain expression with no "?" and an empty modified_expression therefore
                    // leaves modified_expression empty.
                    if (this.modified_expression != string.Empty)
                    {
                        this.modified_expression = this.modified_expression + expression;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds ARR_COLUMN_TMP_EXPRESSION_INDEX as an order of expression columns in which each
        /// pending _ss column that an expression references comes before the column that uses it.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
                // All four collections are emptied first, so a repeat call starts over instead of
                // adding to the previous result.
                if (this.ARR_COLUMN_TMP_EXPRESSION_INDEX == null)
                {
                    this.ARR_COLUMN_TMP_EXPRESSION_INDEX = new ArrayList();
                }
                else
                {
                    this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Clear();
                }

                if (this.ARR_COLUMN_TMP_NOT_EXPRESSION == null)
                {
                    this.ARR_COLUMN_TMP_NOT_EXPRESSION = new ArrayList();
                }
                else
                {
                    this.ARR_COLUMN_TMP_NOT_EXPRESSION.Clear();
                }

                if (this.hashList_All_Column_Tmp == null)
                {
                    this.hashList_All_Column_Tmp = new SortedList();
                }
                else
                {
                    this.hashList_All_Column_Tmp.Clear();
                }

                if (this.ca7d025f98da4c9e7d51ccb0575b990a8 == null)
                {
                    this.ca7d025f98da4c9e7d51ccb0575b990a8 = new SortedList();
                }
                else
                {
                    this.ca7d025f98da4c9e7d51ccb0575b990a8.Clear();
                }

                DataRow mRow = null;
                string _COLUMN_NAME = string.Empty;
                for (int i = 0; i < Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    // The config lookup uses the name without its first character, so an entry
                    // "_X" is looked up as "X".
                    _COLUMN_NAME = Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i].Substring(1, Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i].Length - 1);

                    DataRowCollection mRows = this.mPr_Employee_Salary_Config.DataTable.Rows;
                    object[] columnValues = new object[]{
                        this.c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(),
                        Pr_Employee_Salary_Config.TYPE,
                        _COLUMN_NAME
                    };
                    // Rows.Find matches these three values against the table's primary key in this
                    // order and throws MissingPrimaryKeyException if the table has none. A listed
                    // column with no matching row goes into neither list.
                    mRow = mRows.Find(columnValues);

                    if (mRow != null)
                    {
                        // Only a row with a non-empty expression and a blank or NONE position type
                        // becomes pending. Every other row counts as finished at once, so later
                        // references to it are stepped over. SortedList.Add throws
                        // ArgumentException if ARR_LIST_COLUMN_TMP repeats a name.
                        if (!string.IsNullOrEmpty(mRow[Pr_Employee_Salary_Config.EXPRESSION].ToString()) && (mRow[Pr_Employee_Salary_Config.POSITION_TYPE].ToString() == string.Empty || mRow[Pr_Employee_Salary_Config.POSITION_TYPE].ToString() == Pr_Calculate_Position_Type.NONE))
                        {
                            this.ca7d025f98da4c9e7d51ccb0575b990a8.Add(Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i], mRow[Pr_Employee_Salary_Config.EXPRESSION].ToString());
                        }
                        else
                        {
                            this.ARR_COLUMN_TMP_NOT_EXPRESSION.Add(Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i]);
                            this.hashList_All_Column_Tmp.Add(Pr_Employee_Salary_NS.ARR_LIST_COLUMN_TMP[i], mRow[Pr_Employee_Salary_Config.EXPRESSION].ToString());
                        }
                    }
                }

                // Each pass starts a fresh chain from the first pending key in sorted order. The
                // chain table and ARR_COLUMN_CHECK_EXPRESSION record that chain for loop
                // detection. A pass that only finishes a referenced column leaves the starting
                // column pending, and the next pass retries it with that reference now done.
                while (this.ca7d025f98da4c9e7d51ccb0575b990a8.Count > 0)
                {
                    if (this.c318e2605cf4450f6575fc6c4c9f4918e == null)
                    {
                        this.c318e2605cf4450f6575fc6c4c9f4918e = new Hashtable();
                    }
                    else
                    {
                        this.c318e2605cf4450f6575fc6c4c9f4918e.Clear();
                    }
                    if (this.ARR_COLUMN_CHECK_EXPRESSION == null)
                    {
                        this.ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    }
                    else
                    {
                        this.ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    }

                    if (!this.hashList_All_Column_Tmp.ContainsKey(this.ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0)))
                    {
                        // c5d62ca8eda2187be72673369db5185d5 holds the column being resolved, and
                        // SubCollumnExpression may switch it to a referenced column.
                        this.c5d62ca8eda2187be72673369db5185d5 = this.ca7d025f98da4c9e7d51ccb0575b990a8.GetKey(0).ToString();
                        this.c318e2605cf4450f6575fc6c4c9f4918e.Add(this.c5d62ca8eda2187be72673369db5185d5.Substring(1, this.c5d62ca8eda2187be72673369db5185d5.Length - 1), this.ca7d025f98da4c9e7d51ccb0575b990a8[this.c5d62ca8eda2187be72673369db5185d5].ToString());
                        this.ARR_COLUMN_CHECK_EXPRESSION.Add(this.c5d62ca8eda2187be72673369db5185d5.Substring(1, this.c5d62ca8eda2187be72673369db5185d5.Length - 1));

                        this.SubCollumnExpression(this.ca7d025f98da4c9e7d51ccb0575b990a8.GetByIndex(0).ToString());
                        // After the walk, c5d62ca8eda2187be72673369db5185d5 may name a referenced
                        // column that is already finished. In that case nothing is added and the
                        // starting column stays pending for the next pass.
                        if (!this.hashList_All_Column_Tmp.ContainsKey(this.c5d62ca8eda2187be72673369db5185d5))
                        {
                            this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(this.c5d62ca8eda2187be72673369db5185d5);
                            this.hashList_All_Column_Tmp.Add(this.c5d62ca8eda2187be72673369db5185d5, this.ca7d025f98da4c9e7d51ccb0575b990a8[this.c5d62ca8eda2187be72673369db5185d5].ToString());
                            this.ca7d025f98da4c9e7d51ccb0575b990a8.Remove(this.c5d62ca8eda2187be72673369db5185d5);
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
        /// Scans strExpression segment by segment for the first _ps_/_pa_ reference whose _ss
        /// column is still pending, then descends into that column's expression. References to
        /// finished or unknown columns are stepped over. When a scanned expression has no further
        /// "?", the column in c5d62ca8eda2187be72673369db5185d5 is moved to the finished list.
        /// </summary>
        private void SubCollumnExpression(string strExpression)
        {
            try
            {
                string _temp_exp = string.Empty;
                if (strExpression.IndexOf("?") >= 0)
                {
                    string _table2 = strExpression.Substring(strExpression.IndexOf("?") + 1, strExpression.IndexOf(":") - strExpression.IndexOf("?") - 1);
                    if ((_table2.StartsWith("_ps_")) && (!_table2.EndsWith("_ss")) || (_table2.StartsWith("_pa_")) && (!_table2.EndsWith("_ss")))
                    {
                        string _currentString = _table2 + "_ss";
                        if (!this.hashList_All_Column_Tmp.ContainsKey(_currentString))
                        {
                            if (this.ca7d025f98da4c9e7d51ccb0575b990a8.ContainsKey(_currentString))
                            {
                                // If _table2 is already in the chain, the walk has come back to a
                                // column it is still resolving, so it throws instead of recursing
                                // forever. For example, with _ps_a_ss = "x?_ps_b:0" and _ps_b_ss =
                                // "y?_ps_a:0", starting at _ps_a_ss adds _ps_b and then _ps_a, and
                                // the third step meets _ps_b again.
                                if (this.c318e2605cf4450f6575fc6c4c9f4918e.ContainsKey(_table2))
                                {
                                    // The message lists each chain entry in the order it was
                                    // followed, one line of name and expression per entry.
                                    string _message = "Collumn ";
                                    for (int i = 0; i < this.ARR_COLUMN_CHECK_EXPRESSION.Count; i++)
                                    {
                                        _message += string.Concat(new object[]
                                        {
                                            Environment.NewLine,
                                            "_",
                                            this.ARR_COLUMN_CHECK_EXPRESSION[i],
                                            ": ",
                                            this.c318e2605cf4450f6575fc6c4c9f4918e[this.ARR_COLUMN_CHECK_EXPRESSION[i]]
                                        });
                                    }
                                    throw new Exception(_message);
                                }
                                else
                                {
                                    this.c318e2605cf4450f6575fc6c4c9f4918e.Add(_table2, this.ca7d025f98da4c9e7d51ccb0575b990a8[_currentString].ToString());
                                    this.ARR_COLUMN_CHECK_EXPRESSION.Add(_table2);
                                    this.c5d62ca8eda2187be72673369db5185d5 = _currentString;
                                    // Only the referenced column's expression is followed here;
                                    // the rest of the current expression is scanned in a later
                                    // pass of the outer loop.
                                    this.SubCollumnExpression(this.ca7d025f98da4c9e7d51ccb0575b990a8[this.c5d62ca8eda2187be72673369db5185d5].ToString());
                                }
                            }
                            else
                            {
                                // A reference to a column that is in neither list, such as one
                                // with no config row, is skipped and the scan moves on.
                                _temp_exp = strExpression.Substring(strExpression.IndexOf(":") + 1, strExpression.Length - strExpression.IndexOf(":") - 1);
                                if (!string.IsNullOrEmpty(_temp_exp))
                                {
                                    this.SubCollumnExpression(_temp_exp);
                                }
                            }
                        }
                        else
                        {
                            _temp_exp = strExpression.Substring(strExpression.IndexOf(":") + 1, strExpression.Length - strExpression.IndexOf(":") - 1);
                            if (!string.IsNullOrEmpty(_temp_exp))
                            {
                                this.SubCollumnExpression(_temp_exp);
                            }
                        }
                    }
                    else
                    {
                        _temp_exp = strExpression.Substring(strExpression.IndexOf(":") + 1, strExpression.Length - strExpression.IndexOf(":") - 1);
                        if (!string.IsNullOrEmpty(_temp_exp))
                        {
                            this.SubCollumnExpression(_temp_exp);
                        }
                    }
                }
                else
                {
                    // A segment with no "?" ends this path, so the current column moves from
                    // pending to finished and joins the order. The ContainsKey check keeps it from
                    // being added twice.
                    if (!this.hashList_All_Column_Tmp.ContainsKey(this.c5d62ca8eda2187be72673369db5185d5))
                    {
                        this.ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(this.c5d62ca8eda2187be72673369db5185d5);
                        this.hashList_All_Column_Tmp.Add(this.c5d62ca8eda2187be72673369db5185d5, this.ca7d025f98da4c9e7d51ccb0575b990a8[this.c5d62ca8eda2187be72673369db5185d5].ToString());
                        this.ca7d025f98da4c9e7d51ccb0575b990a8.Remove(this.c5d62ca8eda2187be72673369db5185d5);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one UPDATE for the fw_gridview_column_config rows that match FormName and
        /// column_name. Booleans are written as 1 or 0, and integers as their ToString text.
        /// </summary>
        public void UpdateConfig(string FormName, string grid_name, string column_name, bool enabled, bool visible, int width, int visibleindex, int require, bool filtered, bool fixcolumn, bool is_sum, string sumtype, string formatsum)
        {
            string[] _beginValues = {
                    "UPDATE fw_gridview_column_config SET ",
                    Fw_Gridview_Column_Config.ENABLED, "=", (enabled ? "1" : "0"),", ",
                    Fw_Gridview_Column_Config.VISIBLE, "=", (visible ? "1" : "0"),", ",
                    Fw_Gridview_Column_Config.WIDTH, "=", width.ToString(),", ",
                    Fw_Gridview_Column_Config.VISIBLEINDEX, "=", visibleindex.ToString(),", ",
                    Fw_Gridview_Column_Config.REQUIRE, "=", require.ToString(),", ",
                    Fw_Gridview_Column_Config.FILTERED, "=", (filtered ? "1" : "0"),", ",
                    Fw_Gridview_Column_Config.FIXCOLUMN, "=", (fixcolumn ? "1" : "0"),", ",
                    Fw_Gridview_Column_Config.IS_SUM, "=", (is_sum ? "1" : "0"),", ",
                    Fw_Gridview_Column_Config.SUMTYPE, "='",EscapeSql(sumtype),"',",
                    Fw_Gridview_Column_Config.FORMATSUM, "='",EscapeSql(formatsum),"' WHERE ", 
                    Fw_Gridview_Column_Config.AD_FORM_NAME, "='", EscapeSql(FormName), "' AND ",
                    Fw_Gridview_Column_Config.NAME, "='", EscapeSql(column_name), "' "
                };
            // string.Concat treats a null element as empty, so a null sumtype or formatsum is
            // written as ''.
            string strSql = string.Concat(_beginValues);
            try
            {
                int temp_ = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.ExecuteNonQuery(((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).DbMain.GetSqlStringCommand(strSql));
            }
            catch (Exception ) { };
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its '...' literal, for example a'b
        /// becomes a''b; null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
