/*
 * Fills blank cells with typed defaults, detects values that cannot be converted, sets
 * computed-column expressions, and copies rounded values from temporary columns back into their
 * base columns. The temporary column names come from ARR_COLUMN_TMP_NOT_EXPRESSION and
 * ARR_COLUMN_TMP_EXPRESSION_INDEX, and each base name is the temporary name minus its last
 * character. GetDecimalPlaces reads each column's rounding precision from
 * mPr_Employee_Salary_Config.DataTable, and MathRoundDecimal applies it. UpdateEmployeeColumn
 * limits the copy to one employee's block of view rows, while UpdateAllColumn covers every view
 * row, flags changed rows and then applies copy rules from the config table. SetExpression and the
 * row-updating methods return at once while Is_lock is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        #region Kiểm tra dữ liệu bảng có tồn tại giá trị Null hay không               

        /// <summary>
        /// Walks every column of dr and looks each one up by name through dt's primary key. For
        /// each match, the type stored in that dt row chooses the default for a null or whitespace
        /// cell: an empty string, 0, the configured Int16 or Int32 zero, or
        /// GARRERIAMain.DayStartOfFirstYear for date types. Non-blank decimal, integer and date
        /// cells are only test-converted. The first failure returns true at once, leaving earlier
        /// columns already defaulted and later ones untouched. Columns missing from dt and
        /// unmatched type names are skipped.
        /// </summary>
        bool ExistData(DataRow dr, DataTable dt)
        {
            foreach (DataColumn cl in dr.Table.Columns)
            {
                string column_name = cl.ColumnName;
                DataRow r_tmp = dt.Rows.Find(column_name);
                if (r_tmp != null)
                {
                    // The stored type is upper-cased before the ordinal Equals checks below.
                    string column_type = r_tmp[Pr_Employee_Salary_Config.TYPES_HIDDEN_COL_TYPES_DATA].ToString().ToUpper();
                    if (Pr_Employee_Salary_Config.HIDDEN_COL_STRING.Equals(column_type))
                    {
                        // A cell counts as blank when it is DBNull or its text trims to empty, so
                        // a cell holding only spaces becomes an empty string.
                        if (dr[cl.ColumnName] == DBNull.Value || string.Empty.Equals(dr[cl.ColumnName].ToString().Trim()))
                            dr[cl.ColumnName] = string.Empty;
                    }
                    else if (Pr_Employee_Salary_Config.HIDDEN_COL_DECIMAL.Equals(column_type))
                    {
                        if (dr[cl.ColumnName] == DBNull.Value || string.Empty.Equals(dr[cl.ColumnName].ToString().Trim()))
                            dr[cl.ColumnName] = 0;
                        else
                        {
                            try
                            {
                                // The conversion is only a test and its result is discarded, so
                                // the cell keeps its original value and type. For string input it
                                // uses the current culture, so "1,5" may pass or fail depending on
                                // locale.
                                Convert.ToDecimal(dr[cl.ColumnName]);
                            }
                            catch (Exception e)
                            {
                                return true;
                            }
                        }
                    }
                    else if (Pr_Employee_Salary_Config.HIDDEN_COL_INT16.Equals(column_type))
                    {
                        if (dr[cl.ColumnName] == DBNull.Value || string.Empty.Equals(dr[cl.ColumnName].ToString().Trim()))
                            dr[cl.ColumnName] = Convert.ToInt16(Pr_Employee_Salary_Config.ZERO_VALUE_INT16);
                        else
                        {
                            try
                            {
                                // Strings with a fraction such as "1.5", and values outside
                                // -32768..32767, throw here and make the method return true.
                                Convert.ToInt16(dr[cl.ColumnName]);
                            }
                            catch (Exception e)
                            {
                                return true;
                            }
                        }
                    }
                    else if (Pr_Employee_Salary_Config.HIDDEN_COL_INT32.Equals(column_type))
                    {
                        if (dr[cl.ColumnName] == DBNull.Value || string.Empty.Equals(dr[cl.ColumnName].ToString().Trim()))
                            dr[cl.ColumnName] = Convert.ToInt32(Pr_Employee_Salary_Config.ZERO_VALUE_INT32);
                        else
                        {
                            try
                            {
                                Convert.ToInt32(dr[cl.ColumnName]);
                            }
                            catch (Exception e)
                            {
                                return true;
                            }
                        }
                    }
                    else if (Pr_Employee_Salary_Config.HIDDEN_COL_DATETIME.Equals(column_type)
                        || Pr_Employee_Salary_Config.HIDDEN_COL_DATE.Equals(column_type))
                    {
                        // Blank cells of both DATETIME and DATE types take
                        // GARRERIAMain.DayStartOfFirstYear.
                        if (dr[cl.ColumnName] == DBNull.Value || string.Empty.Equals(dr[cl.ColumnName].ToString().Trim()))
                            dr[cl.ColumnName] = this.GARRERIAMain.DayStartOfFirstYear;
                        else
                        {
                            try
                            {
                                Convert.ToDateTime(dr[cl.ColumnName]);
                            }
                            catch (Exception e)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached only when no column failed conversion; by then every blank mapped cell of dr
            // has been rewritten.
            return false;
        }

        #endregion Kiểm tra dữ liệu bảng có tồn tại giá trị Null hay không               

        /// <summary>
        /// Assigns a DataColumn.Expression to the temporary twin of column_name, which is
        /// column_name plus COLUMN_TMP_SUFFIX, so the DataTable computes that column itself; an
        /// empty expression clears it.
        /// </summary>
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                if (Is_lock) return;
                if (string.Empty.Equals(expression))
                    this.DataTable.Columns[column_name + Pr_Employee_Salary_Config.COLUMN_TMP_SUFFIX].Expression = string.Empty;
                else
                {
                    string ColumnName = string.Empty;

                    ColumnName = column_name + Pr_Employee_Salary_Config.COLUMN_TMP_SUFFIX;
                    // modified_expression is a field, so after this call it holds the last
                    // expression written: it is reset here and then filled from expression.
                    modified_expression = string.Empty;

                    if (string.Empty.Equals(modified_expression)) modified_expression = expression;
                    // If the column is missing, Columns[...] returns null and the assignment
                    // throws; an unparsable expression also throws. Either exception is rethrown
                    // to the caller.
                    this.DataTable.Columns[ColumnName].Expression = modified_expression;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region Cập nhật dữ liệu theo cột

        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                if (Is_lock) return;
                int index_start = 0; int index_end = 0;
                DataRowCollection _dataRowCollection = this.DataSet.Tables[Pr_Employee_Salary_Config.TABLE_VIEW_NAME_PR].Rows;
                // Find uses the view table's primary key, which must be one column holding the
                // employee id; with no matching row nothing is updated.
                DataRow drTmp = _dataRowCollection.Find(new object[] { employee_id });
                if (drTmp != null)
                {
                    index_start = Convert.ToInt32(drTmp[Pr_Employee_Salary_Config.COLUMN_INDEX]);
                    // COLUMN_INDEX is read as the first row position and COLUMN_COUNT as the
                    // number of rows, giving an inclusive range: index 5 with count 3 updates rows
                    // 5, 6 and 7. A count of 0 makes index_end fall below index_start, so no row
                    // is touched.
                    index_end = Convert.ToInt32(drTmp[Pr_Employee_Salary_Config.COLUMN_INDEX]) + Convert.ToInt32(drTmp[Pr_Employee_Salary_Config.COLUMN_COUNT]) - 1;
                    UpdateColumnIndex(column_name, index_start, index_end);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Copies rounded temporary-column values into their base columns for view rows index_start
        /// through index_end inclusive. column_name is reassigned inside the loops, so every listed
        /// temporary column is processed, not only the one passed in.
        /// </summary>
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            short decimal_places = 0;
            decimal tmpValue = 0;
            try
            {
                if (Is_lock) return;

                for (int i = index_start; i <= index_end; i += 1)
                {
                    for (int k = 0; k < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; k++)
                    {
                        // The base name drops exactly one trailing character, so every name in
                        // both lists must be one character longer than its base column.
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Length - 1);
                        decimal_places = this.GetDecimalPlaces(column_name, true);
                        tmpValue = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString()]), decimal_places);

                        // Both sides are rounded to the same places, so a base value of 3.141 and
                        // a temporary value of 3.14 at 2 places count as equal and the base is not
                        // written.
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_places) != tmpValue)
                            view_DataTable[i][column_name] = tmpValue;
                    }

                    for (int k = 0; k < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; k++)
                    {
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Length - 1);
                        decimal_places = this.GetDecimalPlaces(column_name, true);
                        tmpValue = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()]), decimal_places);

                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_places) != tmpValue)
                            view_DataTable[i][column_name] = tmpValue;
                    }
                    // Commits the pending edit of each view row after both lists have been applied
                    // to it.
                    view_DataTable[i].EndEdit();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        /// <summary>
        /// Runs the same temporary-to-base copy as UpdateColumnIndex over every view row, and also
        /// sets COL_STATUS_HIDDEN_TMP to IDC.UPDATE_STATUS_INT on each changed row. It then applies
        /// the copy rules found in the config table.
        /// </summary>
        public void UpdateAllColumn(bool update_column_pos_type)
        {
            string _tmp_column_check_ = string.Empty;
            string _tmp_column_set_ = string.Empty;
            decimal tmpValue = 0;
            short decimal_places = 0;
            try
            {
                if (Is_lock) return;
                _tmp_column_check_ = string.Empty;
                _tmp_column_set_ = string.Empty;
                tmpValue = 0;
                // Must stay ahead of the row loop, which reads the two temporary-column lists
                // afterwards.
                Add_List_Column_Tmp_Index();
                for (int i = 0; i < view_DataTable.Count; i++)
                {
                    _tmp_column_check_ = string.Empty;
                    tmpValue = 0;
                    for (int k = 0; k < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; k++)
                    {
                        _tmp_column_check_ = ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Length - 1);
                        decimal_places = this.GetDecimalPlaces(_tmp_column_check_, true);
                        tmpValue = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString()]), decimal_places);

                        // Unlike UpdateColumnIndex, the unrounded base is also compared. A base of
                        // 10.456 against a temporary 10.46 at 2 places rounds equal but differs
                        // raw, so 10.46 is written and the row is flagged.
                        if (Convert.ToDecimal(view_DataTable[i][_tmp_column_check_]) != tmpValue
                            || MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][_tmp_column_check_]), decimal_places) != tmpValue)
                        {
                            view_DataTable[i][_tmp_column_check_] = tmpValue;
                            view_DataTable[i][Pr_Employee_Salary_Config.COL_STATUS_HIDDEN_TMP] = IDC.UPDATE_STATUS_INT;
                        }
                    }

                    for (int k = 0; k < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; k++)
                    {
                        _tmp_column_check_ = ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Length - 1);
                        decimal_places = this.GetDecimalPlaces(_tmp_column_check_, true);
                        tmpValue = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()]), decimal_places);

                        if (Convert.ToDecimal(view_DataTable[i][_tmp_column_check_]) != tmpValue
                            || MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][_tmp_column_check_]), decimal_places) != tmpValue)
                        {
                            view_DataTable[i][_tmp_column_check_] = tmpValue;
                            view_DataTable[i][Pr_Employee_Salary_Config.COL_STATUS_HIDDEN_TMP] = IDC.UPDATE_STATUS_INT;
                        }
                    }
                }

                //Cập nhật theo điều kiện

                foreach (DataRow dr in mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // A config row qualifies when its CONST_LENGTH value starts with
                    // COL_STATUS_HIDDEN_TMP or COL_COLUMN_CHECK; that same value names the target
                    // column written below.
                    if (dr[Pr_Employee_Salary_Config.CONST_LENGTH].ToString().
                        StartsWith(Pr_Employee_Salary_Config.COL_STATUS_HIDDEN_TMP)
                        || dr[Pr_Employee_Salary_Config.CONST_LENGTH].ToString().
                        StartsWith(Pr_Employee_Salary_Config.COL_COLUMN_CHECK)
                        )
                    {
                        // Only field ids longer than 31 characters that also have
                        // CONST_DECIMAL_NUMBER equal to 0 and start with CONST_FIELD_CODE are
                        // treated as copy rules.
                        if (dr[Pr_Employee_Salary_Config.CONST_FIELD_ID].ToString().Length > 31)
                        {
                            if (Convert.ToInt16(dr[Pr_Employee_Salary_Config.CONST_DECIMAL_NUMBER]) == 0)
                            {
                                string CONST_FIELD_ID_tmp = dr[Pr_Employee_Salary_Config.CONST_FIELD_ID].ToString().Trim();
                                if (CONST_FIELD_ID_tmp.StartsWith(Pr_Employee_Salary_Config.CONST_FIELD_CODE))
                                {
                                    // A rule must split on commas into exactly two parts. The
                                    // first part must name an existing DataTable column; the
                                    // second names the source column whose value is copied. For
                                    // example, "X,Y" checks that X exists and then copies Y.
                                    string[] arr_check_condition = CONST_FIELD_ID_tmp.Split(','.ToString().ToCharArray());

                                    if (arr_check_condition.Length == 2)
                                    {
                                        if (DataTable.Columns.Contains(arr_check_condition[0].Trim()))
                                        {
                                            foreach (DataRow dr2 in DataTable.Rows)
                                            {
                                                try
                                                {
                                                    // Values are compared as strings, so an int 5
                                                    // against a decimal 5.00 counts as different and is
                                                    // rewritten.
                                                    if (dr2[dr[Pr_Employee_Salary_Config.CONST_LENGTH].ToString()].ToString() !=
                                                        dr2[arr_check_condition[1].Trim()].ToString())
                                                    {
                                                        dr2[dr[Pr_Employee_Salary_Config.CONST_LENGTH].ToString()] = dr2[arr_check_condition[1].Trim()];
                                                        dr2[Pr_Employee_Salary_Config.COL_STATUS_HIDDEN_TMP] = IDC.UPDATE_STATUS_INT;
                                                    }
                                                }
                                                catch
                                                {
                                                    // Any exception in the compare or copy, such as a
                                                    // missing source column or a value the target type
                                                    // rejects, sets the target cell to 0 without
                                                    // flagging the row.
                                                    dr2[dr[Pr_Employee_Salary_Config.CONST_LENGTH].ToString()] = 0;
                                                }
                                                // EndEdit runs for every DataTable row, whether or
                                                // not it changed.
                                                dr2.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with a fixed message before being rethrown, so callers still
                // see the failure.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("Thực hiện tính toán!", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Finds the column's config row by a three-part key: c7cf66d81fa2ed8227f4f28985b6bbcf7
        /// upper-cased, the constant CONST_FIELD_ID, and the column name, in the table's key order.
        /// It then reads CONST_DISPLAY_DECIMAL_NUMBER. With is_grid a zero or negative setting
        /// gives 0; without it the stored value is returned, negative included. A missing row, or
        /// any exception such as a non-numeric setting, gives 0.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            short decimal_places = 0;
            try
            {
                decimal_places = 0;
                DataRowCollection _dataRowCollection = mPr_Employee_Salary_Config.DataTable.Rows;
                DataRow drTmp = _dataRowCollection.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(),
                    Pr_Employee_Salary_Config.CONST_FIELD_ID,name_columns});
                if (drTmp != null)
                {
                    if (is_grid)
                    {
                        if (Convert.ToInt16(drTmp[Pr_Employee_Salary_Config.CONST_DISPLAY_DECIMAL_NUMBER])
                            > 0)
                            decimal_places = Convert.ToInt16(drTmp[Pr_Employee_Salary_Config.CONST_DISPLAY_DECIMAL_NUMBER]);
                        else
                            decimal_places = 0;
                    }
                    else
                        decimal_places = Convert.ToInt16(drTmp[Pr_Employee_Salary_Config.CONST_DISPLAY_DECIMAL_NUMBER]);
                }
                return decimal_places;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Rounds half away from zero, e.g. 2.345 at 2 places gives 2.35 and -2.345 gives -2.35.
        /// With negative places it rounds to a power of ten: at -2 the divisor is 100, so 1250
        /// becomes 12.5, rounds to 13 and returns 1300. More than 28 places, or a divisor too large
        /// for decimal, throws and the method returns 0.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal retValue = 0;
            try
            {
                if (decimal_places < 0)
                {
                    decimal database_round值位数 = 1;
                    // The loop runs once per negative place and multiplies by 10 each pass, so -3
                    // gives 1000.
                    for (int i = 0; i > decimal_places; i -= 1)
                        database_round值位数 *= 10;
                    retValue = Math.Round(valueNumber / database_round值位数,
                        0, MidpointRounding.AwayFromZero) * database_round值位数;
                }
                else
                    retValue = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
                return retValue;
            }
            catch (Exception e)
            {
                return 0;
            }
        }
    }
}
