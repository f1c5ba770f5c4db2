/*
 * Copies rounded values from temporary columns into the real salary columns of a view and keeps a
 * per-employee group table saying where each employee's rows start and how many there are. The
 * real column name is the temporary name with its first eight characters removed. UpdateAllColumn
 * walks the whole view, adds group rows when the group table is empty, copies every row, then
 * recomputes employee totals under swapped column expressions. UpdateEmployeeColumn uses one group
 * row to refresh that employee's range through UpdateColumnIndex. GetDecimalPlaces and
 * MathRoundDecimal supply the rounding, and ModifiedExpression recursively rewrites the shared
 * modified_expression field.
 */
using System;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;


namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {

        /// <summary>
        /// Refreshes only the view rows of one employee, found through the group table that
        /// UpdateAllColumn fills. The method does nothing when Is_lock is set or when no group row
        /// exists for employee_id.
        /// </summary>
        public void UpdateEmployeeColumn(string employee_id, string column_name, string type_colum)
        {
            try
            {
                if (Is_lock)
                {
                    return;
                }

                int index_start = 0;
                int index_end = 0;
                // Rows.Find with a single key value needs the group table's primary key to be the
                // employee id alone.
                DataRow rowAccessedBy = this.DataSet.Tables[Pr_Employee_Salary.TABLE_NAME].Rows.Find(new object[] { employee_id });

                if (rowAccessedBy != null)
                {//// Tìm thấy

                    index_start = Convert.ToInt32(rowAccessedBy[Pr_Employee_Salary.INDEX_ROW]);
                    // The range is inclusive. For example, INDEX_ROW 4 and TYPE_ROW 3 give rows 4
                    // to 6 of view_DataTable.
                    index_end = Convert.ToInt32(rowAccessedBy[Pr_Employee_Salary.INDEX_ROW]) + Convert.ToInt32(rowAccessedBy[Pr_Employee_Salary.TYPE_ROW]) - 1;

                    // The column_name passed here does not choose a column, because
                    // UpdateColumnIndex overwrites it for each temporary column.
                    UpdateColumnIndex(column_name, index_start, index_end);

                }

                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For each view row from index_start to index_end inclusive, copies every temporary
        /// column's rounded value into its real column. On total rows it may first evaluate the
        /// temporary column under the formula kept in hashList_All_Column_Tmp. Each row's edit is
        /// ended afterwards.
        /// </summary>
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            decimal decimal_value = 0;
            try
            {
                if (Is_lock)
                {
                    return;
                }

                short decimal_places = 0;


                decimal_value = 0;

                // If index_end is below index_start, no row is touched. An index outside the view
                // makes the indexer throw, and the exception is rethrown.
                for (int i = index_start; i <= index_end; i += 1)
                {

                    for (int j = 0; j < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; j++)
                    {
                        // Removes the first eight characters of the temporary name to get the real
                        // column. A temporary name shorter than eight characters makes Substring
                        // throw.
                        column_name = (ARR_COLUMN_TMP_NOT_EXPRESSION[j]).ToString().Substring(8, (ARR_COLUMN_TMP_NOT_EXPRESSION[j]).ToString().Length - 8);
                        decimal_places = GetDecimalPlaces(column_name, Is_lock == false);
                        decimal_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][(ARR_COLUMN_TMP_NOT_EXPRESSION[j]).ToString()]), decimal_places);

                        // Both sides are rounded to the same places before comparing. A real value
                        // that already matches after rounding is not written, so the row stays
                        // unmodified.
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_places) != decimal_value)
                        {
                            view_DataTable[i][column_name] = decimal_value;
                        }
                    }



                    for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                    {
                        column_name = (ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString().Substring(8, (ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString().Length - 8);
                        decimal_places = GetDecimalPlaces(column_name, Is_lock == false);
                        decimal_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()]), decimal_places);

                        // Total rows get special handling. Other rows take the plain copy in the
                        // else branch below.
                        if (Convert.ToBoolean(view_DataTable[i][Pr_Employee_Salary.IS_ROW_TOTAL]))
                        {//// tính ra những giá trị tạm thời cho tổng
                            // The expression swap happens only on total rows whose TYPE_ROW equals
                            // 1. Other total rows fall to a plain copy.
                            if (Convert.ToDecimal(view_DataTable[i][Pr_Employee_Salary.TYPE_ROW]) == 1)
                            {
                                string expression_row_tamporary = DataTable.Columns[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()].Expression;
                                //// expression
                                string expression_column_tamporary = (hashList_All_Column_Tmp[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()]).ToString();

                                // The swap is skipped when the column has no expression, or when
                                // its expression already equals the stored one.
                                if (expression_row_tamporary != string.Empty && expression_row_tamporary != expression_column_tamporary)
                                {
                                    // Setting Expression makes the DataTable recompute the column,
                                    // so the next read sees the stored formula's result. The
                                    // restore at 103 puts the row formula back afterwards.
                                    DataTable.Columns[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()].Expression = expression_column_tamporary;
                                    decimal_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()]), decimal_places);

                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_places) != decimal_value)
                                    {
                                        view_DataTable[i][column_name] = decimal_value;
                                    }

                                    DataTable.Columns[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()].Expression = expression_row_tamporary;
                                }
                                else if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_places) != decimal_value)
                                {
                                    view_DataTable[i][column_name] = decimal_value;                                    
                                }
                            }
                            else
                            {
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_places) != decimal_value)
                                {
                                    view_DataTable[i][column_name] = decimal_value;

                                }

                            }

                         
                        }
                        else
                        {//// tính ra những giá trị cho lương
                            if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_places) != decimal_value)
                            {
                                view_DataTable[i][column_name] = decimal_value;
                            }

                        }

                    }


                    // Commits any pending edit on this view row before moving to the next row.
                    view_DataTable[i].EndEdit();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds the whole view: groups runs of consecutive rows by EMPLOYEE_ID, copies the
        /// rounded temporary values of every row, then fixes each employee's last row under stored
        /// expressions. The argument update_column_pos_type is not read in this method.
        /// </summary>
        public void UpdateAllColumn(bool update_column_pos_type)
        {
            int index_start = 0;
            int no_of_row = 0;
            int index_end = 0;
            string employee_id = string.Empty;
            string name_columns = string.Empty;
            bool insert_group_total = false;
            DataRow newCustomersRow;
            decimal decimal_value = 0;
            short decimal_places = 0;

            try
            {
                if (Is_lock)
                {
                    return;
                }


                // index_start starts at -1 and is bumped before the first row, so the first
                // employee's INDEX_ROW is 0. Stored positions match the view index.
                index_start = -1;
                no_of_row = 0;
                index_end = 0;
                employee_id = string.Empty;
                name_columns = string.Empty;
                insert_group_total = true;


                decimal_value = 0;

                // Group rows are only built when the group table is empty. Otherwise
                // only values are copied.
                if (DataSet.Tables[Pr_Employee_Salary.TABLE_NAME].Rows.Count != 0)
                {
                    insert_group_total = false;
                }

                // Called before any row is walked, ahead of the passes over
                // ARR_COLUMN_TMP_EXPRESSION_INDEX.
                Add_List_Column_Tmp_Index();
               
                for (int i = 0; i < view_DataTable.Count; i += 1)
                {
                    index_start += 1;


                    // An empty employee_id means no run is open yet. A new group starts whenever
                    // EMPLOYEE_ID differs from the previous row, so an employee whose rows are not
                    // adjacent is seen as separate runs.
                    if (employee_id == string.Empty)
                    {//// xét record đầu tiên
                        employee_id = (view_DataTable[i][Pr_Employee.EMPLOYEE_ID]).ToString();
                        no_of_row = index_start;
                        index_end = 1;
                    }
                    else if (employee_id != (view_DataTable[i][Pr_Employee.EMPLOYEE_ID]).ToString())
                    {
                        if (insert_group_total)
                        {
                            // index_end holds the length of the run that just ended, and TYPE_ROW
                            // is stored as that length plus one, with a minimum of 2. For example,
                            // a run of 1 row stores 2, and a run of 3 rows stores 4.
                            if (index_end < 2)
                            {
                                index_end = 2;
                            }
                            else
                            {
                                index_end = index_end + 1;
                            }
                            newCustomersRow = this.DataSet.Tables[Pr_Employee_Salary.TABLE_NAME].NewRow();
                            newCustomersRow[Pr_Employee_Salary.EMPLOYEE_ID] = employee_id;
                            newCustomersRow[Pr_Employee_Salary.INDEX_ROW] = no_of_row;
                            newCustomersRow[Pr_Employee_Salary.TYPE_ROW] = index_end;
                            // Ends the current view row's edit before the group row is added to
                            // the group table.
                            view_DataTable[i].EndEdit();
                            this.DataSet.Tables[Pr_Employee_Salary.TABLE_NAME].Rows.Add(newCustomersRow);
                        }

                        employee_id = (view_DataTable[i][Pr_Employee.EMPLOYEE_ID]).ToString();
                        no_of_row = index_start;
                        index_end = 1;
                    }
                    else
                    {
                        index_end = index_end + 1;
                    }

                    // The final run has no following row to close it, so its group row is written
                    // here using the same plus-one, minimum-2 rule.
                    if (i == view_DataTable.Count - 1)
                    {
                        if (insert_group_total)
                        {
                            newCustomersRow = this.DataSet.Tables[Pr_Employee_Salary.TABLE_NAME].NewRow();
                            newCustomersRow[Pr_Employee_Salary.EMPLOYEE_ID] = employee_id;
                            newCustomersRow[Pr_Employee_Salary.INDEX_ROW] = no_of_row;

                            if (index_end < 2)
                            {
                                newCustomersRow[Pr_Employee_Salary.TYPE_ROW] = 2;
                            }
                            else
                            {
                                newCustomersRow[Pr_Employee_Salary.TYPE_ROW] = index_end + 1;
                            }


                            view_DataTable[i].EndEdit();
                            this.DataSet.Tables[Pr_Employee_Salary.TABLE_NAME].Rows.Add(newCustomersRow);
                        }
                    }

                

                    name_columns = string.Empty;
                    decimal_value = 0;

                 
                    // This is the same copy as in UpdateColumnIndex, applied to every row with no
                    // total-row handling. The comparison of rounded values again skips writes that
                    // change nothing.
                    for (int j = 0; j < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; j++)
                    {
                        name_columns = (ARR_COLUMN_TMP_NOT_EXPRESSION[j]).ToString().Substring(8, (ARR_COLUMN_TMP_NOT_EXPRESSION[j]).ToString().Length - 8);
                        decimal_places = GetDecimalPlaces(name_columns, Is_lock == false);
                        decimal_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][(ARR_COLUMN_TMP_NOT_EXPRESSION[j]).ToString()]), decimal_places);
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][name_columns]), decimal_places) != decimal_value)
                        {
                            view_DataTable[i][name_columns] = decimal_value;
                        }
                    }


                    for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                    {
                        name_columns = (ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString().Substring(8, (ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString().Length - 8);
                        decimal_places = GetDecimalPlaces(name_columns, Is_lock == false);
                        decimal_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()]), decimal_places);
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][name_columns]), decimal_places) != decimal_value)
                        {
                            view_DataTable[i][name_columns] = decimal_value;
                        }
                    }


                }

                /// tính lại cho cột tính ra lương mà sau nó là giá trị tổng của những lương đó

                for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                {
                    // Second pass: for each temporary expression column, swaps in the stored
                    // formula, updates each employee's last row, then restores the row formula.
                    name_columns = (ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString().Substring(8, (ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString().Length - 8);
                    decimal_places = GetDecimalPlaces(name_columns, Is_lock == false);

                    string expression_row_tamporary = DataTable.Columns[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()].Expression;
                    //// expression
                    string expression_column_tamporary = (hashList_All_Column_Tmp[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()]).ToString();

                    // A column with an empty expression, or one that already carries the stored
                    // formula, is skipped and keeps the values from the first pass.
                    if (expression_row_tamporary != string.Empty && expression_row_tamporary != expression_column_tamporary)
                    {
                           
                        DataTable.Columns[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()].Expression = expression_column_tamporary;

                        // Walks view_DataTable_Total and locates each entry's group row by
                        // EMPLOYEE_ID. An entry with no group row is skipped.
                        for (int i = 0; i < view_DataTable_Total.Count; i += 1)
                        {
                            DataRowCollection rows = DataSet.Tables[Pr_Employee_Salary.TABLE_NAME].Rows;
                            object[] keyValues = new object[] { view_DataTable_Total[i][Pr_Employee.EMPLOYEE_ID] };

                            DataRow rowAccessedBy = rows.Find(keyValues);

                            if (rowAccessedBy != null)
                            {//// Tìm thấy

                                // The target row is the last index of the group's range, INDEX_ROW
                                // + TYPE_ROW - 1. For example, INDEX_ROW 0 and TYPE_ROW 3 give
                                // view row 2.
                                index_start = Convert.ToInt32(rowAccessedBy[Pr_Employee_Salary.INDEX_ROW]) + Convert.ToInt32(rowAccessedBy[Pr_Employee_Salary.TYPE_ROW]) - 1;
                                decimal_value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[index_start][(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()]), decimal_places);
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[index_start][name_columns]), decimal_places) != decimal_value)
                                {
                                    view_DataTable[index_start][name_columns] = decimal_value;
                                }
                            }

                        }
                        // Puts the row formula back, so later reads of this column use it again.
                        DataTable.Columns[(ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).ToString()].Expression = expression_row_tamporary;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Looks up the configured decimal places for a salary column. It returns 0 when no
        /// configuration row matches, and also when any exception occurs.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                short decimal_places = 0;


                DataRowCollection rows = mPr_Employee_Salary_Config.DataTable.Rows;
                // The configuration table must have a three-part primary key in this order: the
                // upper-cased value of c7cf66d81fa2ed8227f4f28985b6bbcf7, the table name, and the
                // column name.
                object[] keyValues = new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), Pr_Employee_Salary.TABLE_NAME, name_columns };
                DataRow rowAccessedBy = rows.Find(keyValues);

                if (rowAccessedBy != null) // row found
                {

                    if (is_grid)
                    {
                        // With is_grid, a zero or negative setting becomes 0, so values are never
                        // rounded to the left of the decimal point.
                        if (Convert.ToInt16(rowAccessedBy[Pr_Employee_Salary_Config.DECIMAL_PLACES]) > 0)
                        {
                            decimal_places = Convert.ToInt16(rowAccessedBy[Pr_Employee_Salary_Config.DECIMAL_PLACES]);
                        }
                        else
                        {
                            decimal_places = 0;
                        }


                    }
                    else
                    {
                        // Without is_grid, a negative setting is returned unchanged.
                        // MathRoundDecimal then rounds to tens, hundreds and so on.
                        decimal_places = Convert.ToInt16(rowAccessedBy[Pr_Employee_Salary_Config.DECIMAL_PLACES]);
                    }

                }





                return decimal_places;


            }
            catch (Exception)
            {
                // A null or non-numeric DECIMAL_PLACES, or a Find failure, falls back to 0 places.
                return 0;
            }
        }
        /// <summary>
        /// Rounds half away from zero. A negative decimal_places rounds to a power of ten left of
        /// the decimal point. Any exception yields 0.
        /// </summary>
        public decimal MathRoundDecimal(decimal valueNumber, short decimal_places)
        {
            decimal value_result = 0;
            try
            {
                value_result = 0;
                if (decimal_places < 0)
                {
                    decimal round = 1;
                    // The loop multiplies by 10 once per negative place. For example, with -2,
                    // round is 100, so 1250 becomes 12.5, then 13, then 1300.
                    for (int i = 0; i > decimal_places; i--)
                    {
                        round *= 10;
                    }
                    value_result = Math.Round((valueNumber / round), 0, MidpointRounding.AwayFromZero) * round;
                }
                else
                {
                    // For example, 2.345 with 2 places gives 2.35. More than 28 places makes
                    // Math.Round throw, and the catch returns 0.
                    value_result = Math.Round(valueNumber, decimal_places, MidpointRounding.AwayFromZero);
                }


                return value_result;
            }
            catch (Exception)
            {
                return 0;
            }

        }




        /// <summary>
        /// Walks an expression segment by segment, updating modified_expression from the UPDATE and
        /// IF marker positions. It recurses on the text after each IF until no UPDATE marker
        /// remains.
        /// </summary>
        public void ModifiedExpression(string expression)///Loại bỏ if trong expression
        {
            try
            {


                string expression_if = string.Empty;
                if (expression.IndexOf(Pr_Employee_Salary_Expressions.UPDATE) >= 0)
                {///// loại bỏ if

                    // The prefix runs through one character past the UPDATE index.
                    string update_statements = expression.Substring(0, expression.IndexOf(Pr_Employee_Salary_Expressions.UPDATE) + 1);

                    // expression_a is the text strictly between the UPDATE index and the IF index.
                    // If IF is absent or comes before UPDATE, the length is negative, Substring
                    // throws, and the exception is rethrown.
                    string expression_a = expression.Substring(expression.IndexOf(Pr_Employee_Salary_Expressions.UPDATE) + 1, expression.IndexOf(Pr_Employee_Salary_Expressions.IF) - expression.IndexOf(Pr_Employee_Salary_Expressions.UPDATE) - 1);



                    // The marker passed to Replace is UPDATE when expression_a starts with IF_T or
                    // IF_G but does not end with IF_E. Otherwise it is IF.
                    if ((expression_a.StartsWith(Pr_Employee_Salary_Expressions.IF_T) && !expression_a.EndsWith(Pr_Employee_Salary_Expressions.IF_E)) || (expression_a.StartsWith(Pr_Employee_Salary_Expressions.IF_G) && !expression_a.EndsWith(Pr_Employee_Salary_Expressions.IF_E)))
                    {//// nếu không phải bọc ngoài phạm viene If
                        modified_expression = modified_expression.Replace(update_statements, expression_a, Pr_Employee_Salary_Expressions.UPDATE);

                    }
                    else
                    {
                        modified_expression = modified_expression.Replace(update_statements, expression_a, Pr_Employee_Salary_Expressions.IF);
                    }


                    // Takes everything after the IF index. A non-empty remainder is processed by
                    // the same method, so a chain of segments is handled one per call.
                    expression_if = expression.Substring(expression.IndexOf(Pr_Employee_Salary_Expressions.IF) + 1, expression.Length - expression.IndexOf(Pr_Employee_Salary_Expressions.IF) - 1);

                    if (expression_if != string.Empty)
                    {
                        ModifiedExpression(expression_if);
                    }

                }
                else
                {

                    // The final segment, which has no UPDATE marker, is appended only when
                    // modified_expression already holds text. An empty field stays empty.
                    if (modified_expression != string.Empty)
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


    }
}
