/*
 * Fills in defaults and checks the values of a salary row against per-column type metadata. It
 * also installs formula expressions on computed columns and copies computed values into the stored
 * columns of one employee's block of rows. UpdateEmployeeColumn turns an employee id into a row
 * range from the EO detail table and passes it to UpdateColumnIndex, which reads and writes
 * view_DataTable by position. Each of the three public methods returns at once when Is_lock is
 * set. The state used here includes DataTable, view_DataTable, the temp-column name arrays,
 * hashList_All_Column_Tmp and modified_expression.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Looks up each column's type in Source_table by column name, so Source_table needs a
        /// primary key on that name. Columns with no metadata row, or with a type matching no
        /// branch, are left unchecked. Blank values are replaced in place by a type default, and
        /// non-blank ones must convert. The method returns false at the first failure, and columns
        /// processed before it stay changed.
        /// </summary>
        bool ValidateRowValues(DataRow dr, DataTable Source_table)
        {
            foreach (DataColumn dc in dr.Table.Columns)
            {
                string column_name = dc.ColumnName;
                DataRow dr_Source = Source_table.Rows.Find(column_name);
                if (dr_Source != null)
                {
                    string decimal_type = dr_Source[TBL_ADMIN_COLUMNS.COLUMN_TYPE].ToString().ToUpper();
                    if (decimal_type == CALC_POSITION_TYPE.NVARCHAR)
                    {
                        // Null or whitespace-only text becomes an empty string, so later code
                        // never sees DBNull in text columns.
                        if ((dr[dc.ColumnName] == DBNull.Value) || (dr[dc.ColumnName].ToString().Trim() == string.Empty))
                        {
                            dr[dc.ColumnName] = string.Empty;
                        }
                    }
                    else if (decimal_type == CALC_POSITION_TYPE.DECIMAL)
                    {
                        if ((dr[dc.ColumnName] == DBNull.Value) || (dr[dc.ColumnName].ToString().Trim() == string.Empty))
                        {
                            // A blank numeric value becomes 0, so later rounding and Convert calls
                            // on this column do not fail on DBNull.
                            dr[dc.ColumnName] = 0;
                        }
                        else
                        {
                            // The converted value is discarded; this only tests that the value is
                            // a valid decimal, and strings are parsed with the current culture's
                            // number format.
                            try
                            {
                                decimal decimal_Value = Convert.ToDecimal(dr[dc.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else if (decimal_type == CALC_POSITION_TYPE.INT)
                    {
                        if ((dr[dc.ColumnName] == DBNull.Value) || (dr[dc.ColumnName].ToString().Trim() == string.Empty))
                        {
                            dr[dc.ColumnName] = 0;
                        }
                        else
                        {
                            // Values such as 3000000000 overflow Int32, and the whole row is then
                            // reported invalid.
                            try
                            {
                                int int_Value = Convert.ToInt32(dr[dc.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else if (decimal_type == CALC_POSITION_TYPE.SMALLINT)
                    {
                        if ((dr[dc.ColumnName] == DBNull.Value) || (dr[dc.ColumnName].ToString().Trim() == string.Empty))
                        {
                            dr[dc.ColumnName] = 0;
                        }
                        else
                        {
                            try
                            {
                                // The range is narrower than in the INT branch: 40000 passes there
                                // but overflows Int16 here, so the row is reported invalid.
                                Int16 int_Value = Convert.ToInt16(dr[dc.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else if (decimal_type == CALC_POSITION_TYPE.DATETIME)
                    {
                        if ((dr[dc.ColumnName] == DBNull.Value) || (dr[dc.ColumnName].ToString().Trim() == string.Empty))
                        {
                            // Blank dates are set to DayStartOfFirstYear from GARRERIAMain rather
                            // than left null.
                            dr[dc.ColumnName] = this.GARRERIAMain.DayStartOfFirstYear;
                        }
                        else
                        {
                            try
                            {
                                DateTime date_val = Convert.ToDateTime(dr[dc.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }
                    }
                    else if (decimal_type == CALC_POSITION_TYPE.DATETIME)
                    {
                        if ((dr[dc.ColumnName] == DBNull.Value) || (dr[dc.ColumnName].ToString().Trim() == string.Empty))
                        {
                            dr[dc.ColumnName] = this.GARRERIAMain.DayStartOfFirstYear;
                        }
                        else
                        {
                            try
                            {
                                DateTime date_val = Convert.ToDateTime(dr[dc.ColumnName]);
                            }
                            catch (Exception)
                            {
                                return false;
                            }
                        }

                    }
                }
            }
            // True means every typed column either converted or was given its default in place.
            return true;
        }

        /// <summary>
        /// Setting a DataColumn expression makes ADO.NET recalculate that column for every row. An
        /// invalid expression or a missing column name throws, and the exception is passed on to
        /// the caller.
        /// </summary>
        public void SetExpression(string expression, string column_name)
        {
            try
            {
                if (Is_lock)
                {
                    return;
                }
                if ((expression == string.Empty))
                {
                    // An empty expression turns the formula column into the constant 1 instead of
                    // clearing it.
                    this.DataTable.Columns[column_name + ADMIN_COLUMNS.FORMULA].Expression = "1";
                }
                else
                {
                    var column_tmp = string.Empty;
                    column_tmp = column_name + ADMIN_COLUMNS.FORMULA;
                    // After the call, modified_expression holds the last expression installed on
                    // the formula column.
                    modified_expression = string.Empty;

                    if (modified_expression == string.Empty)
                    {
                        modified_expression = expression;
                    }

                    this.DataTable.Columns[column_tmp].Expression = modified_expression;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Turns an employee id into an inclusive range of view rows; unknown ids change nothing.
        /// type_colum is not read, and UpdateColumnIndex reassigns column_name.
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
                DataRow drData = this.DataSet.Tables[TBL_EO_DETAIL.NAME].Rows.Find(new object[] { employee_id });
                if (drData != null)
                {
                    index_start = Convert.ToInt32(drData[TBL_EO_DETAIL.INDEX_START]);
                    // Example: INDEX_START 10 and ROW_COUNT 3 give rows 10 through 12.
                    index_end = Convert.ToInt32(drData[TBL_EO_DETAIL.INDEX_START]) + Convert.ToInt32(drData[TBL_EO_DETAIL.ROW_COUNT]) - 1;
                    UpdateColumnIndex(column_name, index_start, index_end);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// For each row in the range, writes into each target column a value taken from its temp
        /// column or derived from it. Writes happen only when the rounded values differ. The row
        /// positions must match the order of view_DataTable.
        /// </summary>
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            Decimal decimal_value;
            try
            {
                if (Is_lock)
                {
                    return;
                }
                string cal_type = string.Empty;
                Int16 decimal_Places = 0;
                decimal_value = 0.00m;
                for (int i = index_start; i <= index_end; i++)
                {
                    foreach (string column_name_notExpression in ARR_COLUMN_TMP_NOT_EXPRESSION)
                    {
                        // The target column name is the temp column name without its last two
                        // characters; the temp column supplies the value and the target column
                        // stores it.
                        column_name = column_name_notExpression.ToString().Substring(0, column_name_notExpression.ToString().Length - 2);
                        decimal_Places = this.GetDecimalPlaces(column_name, false);
                        // Both sides of each later comparison are rounded to the column's decimal
                        // places from GetDecimalPlaces, so differences below that precision cause
                        // no write.
                        decimal_value = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name_notExpression]), decimal_Places);
                        // Only working rows in a block of more than one row take the aggregate
                        // path. Other rows fall through and receive the rounded temp value.
                        if (Convert.ToBoolean(view_DataTable[i][TBL_EMPLOYEE.WORKING]))
                        {
                            if (Convert.ToDecimal(view_DataTable[i][TBL_EO_DETAIL.ROW_COUNT]) > 1)
                            {
                                cal_type = Get_Cal_Pos_Type(column_name);
                                // With no calculation type, the target column of this row is left
                                // unchanged.
                                if ((cal_type == string.Empty) || (cal_type == Pr_Calculate_Position_Type.NONE))
                                {
                                    continue;
                                }

                                // The aggregate covers index_start to index_end - 1, which leaves
                                // out the block's last row. For rows 10 to 12 it aggregates rows
                                // 10 and 11 and writes the result into all three rows, row 12
                                // included.
                                decimal_value = this.MathRoundDecimal(Convert.ToDecimal(EvaluateAggregate(cal_type, column_name,
                                    index_start, index_end - 1)), decimal_Places);
                                // Khong cap nhat so do ? so lieu giong nhau
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_Places) ==
                                    decimal_value)
                                {
                                    //IGNORE : No update. Do not thing...
                                    continue;
                                }
                                // Update neu du lieu no lech ( > 0.01 )
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_Places) !=
                                    decimal_value)
                                {
                                    // Assigning only on a difference leaves rows whose values
                                    // already match untouched.
                                    view_DataTable[i][column_name] = decimal_value;
                                }
                                continue;
                            }

                        }
                        // Update neu du lieu no lech ( > 0.01 )
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_Places) != decimal_value)
                        {
                            // Example: with two decimal places, a temp value of 12.345 rounds to
                            // 12.35 and replaces a stored 12.34, but not a stored 12.35.
                            view_DataTable[i][column_name] = decimal_value;
                        }

                    }
                    // Temp columns in this list are computed by expressions, so in multi-row
                    // blocks their value can depend on which expression is installed.
                    foreach (string column_name_Expression in ARR_COLUMN_TMP_EXPRESSION_INDEX)
                    {
                        column_name = column_name_Expression.ToString().Substring(0, column_name_Expression.ToString().Length - 2); ;
                        decimal_Places = this.GetDecimalPlaces(column_name, false);
                        decimal_value = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name_Expression]), decimal_Places);
                        if (Convert.ToBoolean(view_DataTable[i][TBL_EMPLOYEE.WORKING]))
                        {
                            if (Convert.ToDecimal(view_DataTable[i][TBL_EO_DETAIL.ROW_COUNT]) > 1)
                            {

                                // The column's current expression is kept aside, the expression
                                // stored in hashList_All_Column_Tmp is installed to compute the
                                // value, and the kept one is restored at 263. The column therefore
                                // keeps its current formula. Each swap recalculates the column
                                // over the whole table.
                                string expression_tmp = this.DataTable.Columns[column_name_Expression].Expression;
                                string expression = hashList_All_Column_Tmp[column_name_Expression].ToString();

                                if ((expression_tmp != string.Empty) && (expression_tmp != expression))
                                {
                                    this.DataTable.Columns[column_name_Expression].Expression = expression;
                                    // The value is read again because installing the expression
                                    // recalculated the temp column.
                                    decimal_value = this.MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name_Expression]), decimal_Places);

                                    if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_Places) !=
                                        decimal_value)
                                    {
                                        view_DataTable[i][column_name] = decimal_value;
                                    }
                                    this.DataTable.Columns[column_name_Expression].Expression = expression_tmp;
                                    continue;
                                }

                                // When no expression is installed or it already matches the stored
                                // one, the temp value read before is used as is.
                                if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_Places) !=
                                    decimal_value)
                                {
                                    view_DataTable[i][column_name] = decimal_value;
                                }

                                continue;

                            }

                        }
                        // Update neu du lieu no lech ( > 0.01 )
                        if (MathRoundDecimal(Convert.ToDecimal(view_DataTable[i][column_name]), decimal_Places) != decimal_value)
                        {
                            view_DataTable[i][column_name] = decimal_value;
                        }
                    }
                    // Ends the edit on row i once all its target columns have been written.
                    view_DataTable[i].EndEdit();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
