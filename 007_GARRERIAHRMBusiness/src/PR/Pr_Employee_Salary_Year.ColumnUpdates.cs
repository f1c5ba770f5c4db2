/*
 * Checks and fills a row's typed salary-year columns, and recomputes one employee's block of rows
 * by copying values from hidden temporary columns into visible ones. UpdateColumnValue walks a
 * row's columns and looks each one up by name in a type table. It fills blank values and rejects
 * values that do not convert. SetExpression writes a formula into a DataTable column whose name is
 * the given name with a prefix stripped. UpdateEmployeeColumn reads the employee's first row index
 * and row count from the salary table and hands that span to UpdateColumnIndex, which copies
 * rounded values and treats locked single rows specially. Every public method returns at once
 * while Is_lock is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : ObjectBase
    {
        /// <summary>
        /// Returns false as soon as one typed column holds a non-blank value that cannot be
        /// converted; blanks filled earlier in the loop stay filled. Returns true when every
        /// matched column is blank or convertible. dtb must have a primary key on its column-name
        /// field, because the lookup uses Rows.Find.
        /// </summary>
        private bool UpdateColumnValue(DataRow dr, DataTable dtb)
        {
            foreach (DataColumn c in dr.Table.Columns)
            {
                string columnName = c.ColumnName;
                // A column with no entry in dtb gets neither a check nor a fill.
                DataRow row = dtb.Rows.Find(columnName);
                if (row != null)
                {
                    // The type name is upper-cased, so 'decimal' and 'Decimal' reach the same
                    // case.
                    switch (row[Pr_Employee_Salary.DATATYPE].ToString().ToUpper())
                    {
                        case "DECIMAL":
                            // A DBNull or whitespace-only value counts as blank and becomes 0.
                            // Otherwise the conversion only tests the value and its result is
                            // discarded, so the stored value keeps its original form.
                            if (dr[c.ColumnName] == DBNull.Value || "".Equals(dr[c.ColumnName].ToString().Trim()))
                                dr[c.ColumnName] = 0;
                            else
                            {
                                try
                                {
                                    Convert.ToDecimal(dr[c.ColumnName]);
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                            }
                            break;
                        case "INT":
                            if (dr[c.ColumnName] == DBNull.Value || "".Equals(dr[c.ColumnName].ToString().Trim()))
                                dr[c.ColumnName] = 0;
                            else
                            {
                                try
                                {
                                    Convert.ToInt32(dr[c.ColumnName]);
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                            }
                            break;
                        case "SHORT":
                            if (dr[c.ColumnName] == DBNull.Value || "".Equals(dr[c.ColumnName].ToString().Trim()))
                                dr[c.ColumnName] = 0;
                            else
                            {
                                try
                                {
                                    Convert.ToInt16(dr[c.ColumnName]);
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                            }
                            break;
                        case "DATETIME":
                            // Blank dates are filled with GARRERIAMain.DayStartOfFirstYear rather
                            // than left null.
                            if (dr[c.ColumnName] == DBNull.Value || "".Equals(dr[c.ColumnName].ToString().Trim()))
                                dr[c.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            else
                            {
                                try
                                {
                                    Convert.ToDateTime(dr[c.ColumnName]);
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                            }
                            break;
                        // Any other type name, including one not listed, goes through the same
                        // date fill and date check as DATETIME.
                        default:

                            if (dr[c.ColumnName] == DBNull.Value || "".Equals(dr[c.ColumnName].ToString().Trim()))
                                dr[c.ColumnName] = GARRERIAMain.DayStartOfFirstYear;
                            else
                            {
                                try
                                {
                                    Convert.ToDateTime(dr[c.ColumnName]);
                                }
                                catch (Exception)
                                {
                                    return false;
                                }
                            }
                            break;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Sets or clears the Expression of the column named column_name with
        /// COLUMN_EXPRESSION_PREFIX removed. An empty expression turns the column back into a plain
        /// stored column. The named column must exist, or the Columns indexer yields null and the
        /// assignment throws.
        /// </summary>
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                if (Is_lock) return;
                if (expression.Equals(String.Empty))
                {
                    //set column expression 
                    DataTable.Columns[column_name.Replace(Pr_Employee_Salary.COLUMN_EXPRESSION_PREFIX, String.Empty)].Expression = String.Empty;
                }
                else
                {
                    // set column expression
                    string column_name_property = "";
                    column_name_property = column_name.Replace(Pr_Employee_Salary.COLUMN_EXPRESSION_PREFIX, String.Empty);                      
                    modified_expression = String.Empty;
                    if (modified_expression.Equals(String.Empty))
                    {
                        modified_expression = expression;
                    }
                    DataTable.Columns[column_name_property].Expression = modified_expression;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Recalculates the visible columns for the contiguous rows that belong to employee_id. For
        /// example, a work-day index of 5 and a count of 3 give index_end 5 + 3 - 1 = 7, so rows 5,
        /// 6 and 7 are updated. An employee id that is not found changes nothing.
        /// </summary>
        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                if (Is_lock) return;
                int index_start = 0;
                int index_end = 0;
                // Find needs the salary table's primary key to be the employee id alone.
                DataRow rw = DataSet.Tables[Pr_Salary.TABLE_NAME].Rows.Find(new object[] { employee_id });
                if (rw != null)
                {
                    index_start = Convert.ToInt32(rw[Pr_Employee_Salary.COLUMN_WORK_DAY_INDEX]);
                    index_end = Convert.ToInt32(rw[Pr_Employee_Salary.COLUMN_WORK_DAY_INDEX]) + Convert.ToInt32(rw[Pr_Employee_Salary.COLUMN_COUNT_WORK_BONUS_DAY]) - 1;
                    UpdateColumnIndex(column_name, index_start, index_end);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// For each row in the inclusive range, two passes copy values from hidden temporary
        /// columns into their visible counterparts: first the columns without expressions, then the
        /// columns with expressions. Each value is rounded to the column's decimal places before
        /// comparing, and a cell is written only when the rounded values differ. An index_end below
        /// index_start processes no rows.
        /// </summary>
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            decimal new_value = 0;             
            try
            {
                if (Is_lock) return;
                string cal_pos_type = string.Empty;
                short decimal_places = 0;
                new_value = 0;
                #region for calculate decimal places

                for (int iRow = index_start; iRow <= index_end; iRow++)
                {
                    for (int i = 0; i < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; i++)
                    {
                        // The visible name is the temporary name minus its first
                        // COLUMN_TMP_PREFIX.Length characters. This overwrites the column_name
                        // argument, so the caller's value does not choose the columns.
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Substring(Pr_Employee_Salary.COLUMN_TMP_PREFIX.Length,
                                                                                ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Length - Pr_Employee_Salary.COLUMN_TMP_PREFIX.Length);
                        decimal_places = GetDecimalPlaces(column_name);
                        new_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]), decimal_places);
                        // A locked row whose COLUMN_COUNT_WORK_BONUS_DAY equals 1 may take a
                        // position-based value instead of the temporary column's value.
                        if (Convert.ToBoolean(view_DataTable[iRow][Pr_Employee_Salary.COLUMN_LOCK]))
                        {
                            if (Convert.ToDecimal(view_DataTable[iRow][Pr_Employee_Salary.COLUMN_COUNT_WORK_BONUS_DAY]) == 1)
                            {
                                cal_pos_type = Get_Cal_Pos_Type(column_name);
                                // When the column's calculation position type is neither empty nor
                                // NONE, Cal_One_Pos_Value over the span from index_start to
                                // index_end - 1 supplies the value, and the temporary column is
                                // ignored.
                                if (!cal_pos_type.Equals(string.Empty) && !cal_pos_type.Equals(Pr_Calculate_Position_Type.NONE))
                                {
                                    new_value = MathRoundDecimal(Convert.ToDecimal(Cal_One_Pos_Value(cal_pos_type, column_name, index_start, index_end - 1)), decimal_places);
                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][column_name]), decimal_places) != new_value)
                                    {
                                        view_DataTable[iRow][column_name] = new_value;
                                    }
                                    continue;// Nhay den so column khac neu tinh duoc
                                }
                            }
                        }
                        // Unlocked rows, and locked rows without a usable position type, take the
                        // rounded temporary value.
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][column_name]), decimal_places) != new_value)
                        {
                            view_DataTable[iRow][column_name] = new_value;
                        }
                    }
                    for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                    {
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(Pr_Employee_Salary.COLUMN_TMP_PREFIX.Length,
                                                                                ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length - Pr_Employee_Salary.COLUMN_TMP_PREFIX.Length);
                        decimal_places = GetDecimalPlaces(column_name);
                        new_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), decimal_places);

                        // Locked rows with a count of 1 may read their value through a swapped
                        // formula instead of the current one.
                        if (Convert.ToBoolean(view_DataTable[iRow][Pr_Employee_Salary.COLUMN_LOCK]))
                        {
                            if (Convert.ToDecimal(view_DataTable[iRow][Pr_Employee_Salary.COLUMN_COUNT_WORK_BONUS_DAY]) == 1)
                            {
                                // The temporary column's current formula is compared with the
                                // formula kept in hashList_All_Column_Tmp. When they differ, the
                                // kept formula is applied to the whole column just long enough to
                                // read this row's result. The current formula is then put back, so
                                // other rows keep computing with it.
                                string expression = base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression;
                                string modified_expression = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].ToString().ToString();
                                if (!expression.Equals(String.Empty))
                                {
                                    if (!expression.Equals(modified_expression))
                                    {
                                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = modified_expression;                                      
                                        new_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), decimal_places);
                                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][column_name]), decimal_places) != new_value)
                                        {
                                            view_DataTable[iRow][column_name] = new_value;
                                        }
                                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = expression;
                                        continue;
                                    }
                                }
                                // When the formulas match, or the column has no formula, the
                                // rounded temporary value is copied in the same way as for
                                // unlocked rows.
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][column_name]), decimal_places) != new_value)
                                {
                                    view_DataTable[iRow][column_name] = new_value;
                                }
                                continue;// Nhay den so column khac neu tinh duoc
                            }
                        }
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[iRow][column_name]), decimal_places) != new_value)
                        {
                            view_DataTable[iRow][column_name] = new_value;
                        }
                    }
                    // Ends the edit on this row before the next row is processed.
                    view_DataTable[iRow].EndEdit();
                }
                #endregion For calculate decimal places                
                
            }
            catch (Exception err)
            {
                throw err;
            }           
        }
    }
}
