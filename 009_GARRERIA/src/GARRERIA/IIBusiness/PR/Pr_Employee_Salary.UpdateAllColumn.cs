/*
 * Recomputes derived salary cells row by row over view_DataTable and builds per-date summary rows
 * in the HEADER table. UpdateAllColumn walks the view once and groups consecutive rows that share
 * a PUBLISH_DATE. When HEADER starts empty, it adds one header row per group holding the group's
 * first position and its row count. For each row it copies values from companion columns into
 * target columns whose names lack the companion's last two characters. A net row that is not alone
 * in its group instead gets values aggregated from the group's earlier rows, through
 * EvaluateAggregate or GetCellDecimal. It then writes expression results for each group's last
 * row, and fills columns whose notation names a source column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.IIBusiness.PR;
using DevExpress.XtraReports.UI;
using System.Linq.Expressions;

namespace GARRERIA.IIBusiness.PR
{
    #region class Pr_Employee_Salary
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Returns at once without changes while Is_lock is set. update_column_pos_type turns on
        /// the extra pass over mColumn_Pos_Type. Row positions stored in HEADER are indexes into
        /// view_DataTable, so the summary pass assumes the view keeps the same order it had when
        /// those header rows were made. Any exception is rethrown to the caller.
        /// </summary>
        public  void UpdateAllColumn(bool update_column_pos_type)
        {
            try
            {
                #region is_lock
                if (Is_lock)
                {
                    return;
                }
                #endregion
                #region Variable
                // Goes up by one per row, so inside the loop it equals j. After the loop it is
                // reused to hold a computed row position.
                int index_array = -1;
                // index_group_begin is the view position of the current group's first row. begin +
                // end is always the position of the row just before the current one in the group.
                // For example, a group starting at 10, seen at row 13, has end 2 and a range of
                // 10..12.
                int index_group_begin = -1, index_group_end = -1;
                string previous_publish_key = String.Empty, column_name = String.Empty, column_name_tmp = String.Empty, pos_type_tmp = String.Empty;
                decimal Value = (decimal)0.00;
                bool Is_Add_Summary_Row = false;
                DataRow dr_summary;
                string str_Cal_Result = string.Empty;
                #endregion

                #region Code
                // Header rows are built only when HEADER is empty. Otherwise the existing rows
                // from an earlier run are kept, and their SORT_BEGIN_IDX and SORT_RANK drive the
                // summary pass below.
                if (this.DataSet.Tables[Table_Name.HEADER].Rows.Count == 0)
                {
                    Is_Add_Summary_Row = true;
                }

                // Called before the loops that read ARR_COLUMN_TMP_NOT_EXPRESSION,
                // ARR_COLUMN_TMP_EXPRESSION_INDEX and hashList_All_Column_Tmp.
                Add_List_Column_Tmp_Index();

                for (int j = 0; j < view_DataTable.Count; j++)
                {
                    index_array++;
                    // The first row opens the first group.
                    if (previous_publish_key == String.Empty)
                    {
                        previous_publish_key = view_DataTable[j][Pr_Employee_Salary_Config.PUBLISH_DATE].ToString();
                        index_group_begin = index_array;
                        index_group_end = -1;
                    }
                    else if (previous_publish_key != view_DataTable[j][Pr_Employee_Salary_Config.PUBLISH_DATE].ToString())
                    {
                        // The date changed, so the previous group is closed by a header row under
                        // the previous key before this row opens a new group.
                        if (Is_Add_Summary_Row)
                        {
                            // index_group_end is -1 on a group's first row and goes up by one for
                            // each later row with the same date, so a group of n rows ends at n -
                            // 2. Adding 2 gives the row count: for 4 rows the end is 2 and
                            // SORT_RANK becomes 4. Any value below 0 stores 1.
                            if (index_group_end < 0)
                            {
                                index_group_end = 1;
                            }
                            else
                            {
                                index_group_end = index_group_end + 2;
                            }
                            dr_summary = this.DataSet.Tables[Table_Name.HEADER].NewRow();
                            dr_summary[Pr_Employee_Salary_Config.PUBLISH_DATE] = previous_publish_key;
                            dr_summary[Pr_Employee_Salary_Config.SORT_BEGIN_IDX] = index_group_begin;
                            dr_summary[Pr_Employee_Salary_Config.SORT_RANK] = index_group_end;
                            view_DataTable[j].EndEdit();
                            this.DataSet.Tables[Table_Name.HEADER].Rows.Add(dr_summary);
                        }
                        previous_publish_key = view_DataTable[j][Pr_Employee_Salary_Config.PUBLISH_DATE].ToString();
                        index_group_begin = index_array;
                        index_group_end = -1;

                    }
                    else
                    {
                        // Same date as the row before, so the group's end offset moves forward by
                        // one.
                        index_group_end++;
                    }

                    // The last row closes the final group. index_group_end already counts this
                    // row, so n rows give n - 2 and a SORT_RANK of n. A one-row final group stays
                    // at -1 and gets 1.
                    if (j == view_DataTable.Count - 1)
                    {
                        if (Is_Add_Summary_Row)
                        {
                            dr_summary = this.DataSet.Tables[Table_Name.HEADER].NewRow();
                            dr_summary[Pr_Employee_Salary_Config.PUBLISH_DATE] = previous_publish_key;
                            dr_summary[Pr_Employee_Salary_Config.SORT_BEGIN_IDX] = index_group_begin;
                            if (index_group_end < 0)
                            {
                                dr_summary[Pr_Employee_Salary_Config.SORT_RANK] = 1;
                            }
                            else
                            {
                                dr_summary[Pr_Employee_Salary_Config.SORT_RANK] = index_group_end + 2;
                            }

                            view_DataTable[j].EndEdit();
                            this.DataSet.Tables[Table_Name.HEADER].Rows.Add(dr_summary);
                        }

                    }
                    #region Column_Pos_Type
                    // On a net row whose own SORT_RANK is above 1, each column in mColumn_Pos_Type
                    // is recomputed from the group's earlier rows. Other rows are left untouched
                    // by this pass.
                    if (update_column_pos_type)
                    {
                        if (Convert.ToBoolean(view_DataTable[j][Pr_Employee_Salary_Config.IS_NET]))
                        {
                            if (GCONST.More(Convert.ToDecimal(view_DataTable[j][Pr_Employee_Salary_Config.SORT_RANK]), (decimal)1.00))
                            {
                                foreach (string column_key in mColumn_Pos_Type.Keys)
                                {
                                    column_name = column_key.ToString();
                                    column_name_tmp = column_name;

                                    // Columns with PAY_DATA_PREFIX are skipped.
                                    // SETTING_DATA_PREFIX columns are skipped only when
                                    // Check_Column_IsImport reports them. Every other key is
                                    // processed.
                                    if (!column_name_tmp.StartsWith(Pr_Employee_Salary_Config.PAY_DATA_PREFIX))
                                    {
                                        if ((!column_name_tmp.StartsWith(Pr_Employee_Salary_Config.SETTING_DATA_PREFIX)) ||
                                             (column_name_tmp.StartsWith(Pr_Employee_Salary_Config.SETTING_DATA_PREFIX) && !Check_Column_IsImport(column_name_tmp)))
                                        {
                                            #region Code
                                            Value = (decimal)0.00;
                                            // The same precision is used to round both the
                                            // computed value and the stored value before they are
                                            // compared.
                                            Int16 digits = GetDecimalPlaces(column_name_tmp);
                                            pos_type_tmp = mColumn_Pos_Type[column_key].ToString();
                                            if (Data_Type.FLOAT.IsEqual(this.DataTable.Columns[column_name_tmp].DataType.Name))
                                            {
                                                if (column_name_tmp.StartsWith(Pr_Employee_Salary_Config.COMMENT_DATA_PREFIX))
                                                {
                                                    // Numeric comment columns are computed by
                                                    // GetCellDecimal over the rows before this one in
                                                    // the group, not by EvaluateAggregate.
                                                    Value = MathRoundDecimal(Convert.ToDecimal(GetCellDecimal(pos_type_tmp, column_name_tmp, index_group_begin, index_group_begin + index_group_end)), digits);
                                                    // A result of -1 marks a value that cannot be
                                                    // computed. A reason naming the column and position
                                                    // type is appended to str_Cal_Result, and the cell
                                                    // keeps its value.
                                                    if (GCONST.Equal(Value, (decimal)-1.00))
                                                    {
                                                        str_Cal_Result = string.Concat(str_Cal_Result, Constant.LISTBOX_CANT_CAL, column_name_tmp, Constant.LISTBOX_CANT_CAL_REASON, pos_type_tmp,
                                                            Constant.LISTBOX_CANT_CAL_EXP);
                                                        continue;
                                                    }
                                                    // The cell is written only when its stored value,
                                                    // raw or rounded, differs from the result, so
                                                    // unchanged cells are not assigned.
                                                    if (GCONST.NotEqual(Convert.ToDecimal(view_DataTable[j][column_name_tmp]), Value)
                                                        || GCONST.NotEqual(MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name_tmp]), digits), Value))
                                                    {
                                                        view_DataTable[j][column_name_tmp] = Value;
                                                    }
                                                    continue;
                                                }
                                            }
                                            // Boolean columns are never aggregated. Non-comment
                                            // float columns and all other non-boolean types go
                                            // through EvaluateAggregate over begin..begin+end.
                                            if (!Data_Type.BOOL.IsEqual(this.DataTable.Columns[column_name_tmp].DataType.Name))
                                            {
                                                Value = MathRoundDecimal(Convert.ToDecimal(EvaluateAggregate(pos_type_tmp, column_name_tmp, index_group_begin, index_group_begin + index_group_end)), digits);
                                                if (GCONST.NotEqual(Convert.ToDecimal(view_DataTable[j][column_name_tmp]), Value)
                                                    || GCONST.NotEqual(MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name_tmp]), digits), Value))
                                                {
                                                    view_DataTable[j][column_name_tmp] = Value;
                                                }

                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    column_name = String.Empty;
                    Value = (decimal)0.00;
                    //Nhung cot khong la Expression
                    for (int k = 0; k < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; k++)
                    {
                        // Each list entry names a companion column. Dropping its last two
                        // characters gives the target column that receives the value.
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString().Length - 2);
                        if (column_name.StartsWith(Pr_Employee_Salary_Config.SETTING_DATA_PREFIX))
                        {
                            // Imported setting columns keep their current values and are never
                            // overwritten here.
                            if (Check_Column_IsImport(column_name))
                            {
                                continue;
                            }
                        }
                        Int16 digits = GetDecimalPlaces(column_name);

                        // By default the target takes the companion's value, rounded to the
                        // column's digits.
                        Value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][ARR_COLUMN_TMP_NOT_EXPRESSION[k].ToString()]), digits);

                        if (Convert.ToBoolean(view_DataTable[j][Pr_Employee_Salary_Config.IS_NET]))
                        {
                            if (GCONST.More(Convert.ToDecimal(view_DataTable[j][Pr_Employee_Salary_Config.SORT_RANK]), (decimal)1.00))
                            {
                                // On a grouped net row, a column with no position type, or with
                                // NONE, is skipped entirely. The companion value is not copied
                                // either.
                                pos_type_tmp = Get_Cal_Pos_Type(column_name);
                                if (pos_type_tmp.Equal(string.Empty))
                                {
                                    continue;
                                }
                                if (pos_type_tmp.Equal(Pr_Calculate_Position_Type.NONE))
                                {
                                    continue;
                                }
                                // The aggregate replaces the companion value. For a net row at 13
                                // in a group starting at 10, rows 10..12 are combined.
                                Value = MathRoundDecimal(Convert.ToDecimal(EvaluateAggregate(pos_type_tmp, column_name, index_group_begin, index_group_begin + index_group_end)), digits);
                                if (GCONST.NotEqual(Convert.ToDecimal(view_DataTable[j][column_name]), Value)
                                    || GCONST.NotEqual(MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), digits), Value))
                                {
                                    view_DataTable[j][column_name] = Value;
                                }
                                continue;
                            }
                        }

                        // Reached for non-net rows, for single-row groups and for net rows with
                        // SORT_RANK of 1. These simply copy the rounded companion value.
                        if (GCONST.NotEqual(Convert.ToDecimal(view_DataTable[j][column_name]), Value)
                            || GCONST.NotEqual(MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), digits), Value))
                        {
                            view_DataTable[j][column_name] = Value;
                        }
                    }

                    //Nhung cot la Expression
                    for (int k = 0; k < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; k++)
                    {
                        // Expression columns follow the same pattern, but their value always comes
                        // from the companion column rather than from an aggregate.
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Length - 2);
                        if (column_name.StartsWith(Pr_Employee_Salary_Config.SETTING_DATA_PREFIX))
                        {
                            if (Check_Column_IsImport(column_name))
                            {
                                continue;
                            }
                        }
                        Int16 digits = GetDecimalPlaces(column_name);

                        Value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()]), digits);

                        if (Convert.ToBoolean(view_DataTable[j][Pr_Employee_Salary_Config.IS_NET]))
                        {
                            if (GCONST.More(Convert.ToDecimal(view_DataTable[j][Pr_Employee_Salary_Config.SORT_RANK]), (decimal)1.00))
                            {
                                // On a grouped net row, the companion's value is copied only if
                                // its live Expression matches the one kept in
                                // hashList_All_Column_Tmp. Mismatched ones are left for the
                                // summary pass after the loop.
                                string column_expression = this.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].Expression;
                                string column_expression_tmp = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].ToString();
                                if (!column_expression.IsEqual(column_expression_tmp))
                                {
                                    continue;
                                }
                                Value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()]), digits);
                                if (GCONST.NotEqual(Convert.ToDecimal(view_DataTable[j][column_name]), Value)
                                    || GCONST.NotEqual(MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), digits), Value))
                                {
                                    view_DataTable[j][column_name] = Value;
                                }
                                continue;
                            }
                        }

                        if (GCONST.NotEqual(Convert.ToDecimal(view_DataTable[j][column_name]), Value)
                            || GCONST.NotEqual(MathRoundDecimal(Convert.ToDecimal(view_DataTable[j][column_name]), digits), Value))
                        {
                            view_DataTable[j][column_name] = Value;
                        }

                    }
                }

                // fill value into summary
                for (int k = 0; k < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; k++)
                {
                    // Summary pass: runs after every row is processed, so all header rows exist
                    // and each group's last row can be located.
                    column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString().Length - 2);
                    Int16 digits = GetDecimalPlaces(column_name);
                    string column_expression = this.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].Expression;
                    string column_expression_tmp = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].ToString();

                    // Columns without an expression have no computed companion value here and are
                    // skipped.
                    if (column_expression.NotEqual(string.Empty))
                    {
                        if (column_expression.NotEqual(column_expression_tmp))
                        {
                            // The stored expression is put on the companion column while the last
                            // rows are copied, and the live expression is restored afterwards. The
                            // values written to the target columns in between remain.
                            DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].Expression = column_expression_tmp;
                            for (int j = 0; j < view_DataTable_Total.Count; j++)
                            {
                                // Rows.Find needs a primary key on HEADER and matches on
                                // PUBLISH_DATE. A date with no header row is skipped.
                                DataRow header_row = this.DataSet.Tables[Table_Name.HEADER].Rows.Find(new object[] { view_DataTable_Total[j][Pr_Employee_Salary_Config.PUBLISH_DATE] });
                                if (header_row != null)
                                {
                                    // begin + rank - 1 is the group's last row. For example, a
                                    // begin of 10 and a rank of 4 give 13.
                                    index_array = Convert.ToInt32(header_row[Pr_Employee_Salary_Config.SORT_BEGIN_IDX])
                                        + Convert.ToInt32(header_row[Pr_Employee_Salary_Config.SORT_RANK]) - 1;
                                    Value = MathRoundDecimal(Convert.ToDecimal(view_DataTable[index_array][ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()]), digits);
                                    // Only the rounded stored value is compared here before the
                                    // cell is overwritten.
                                    if (GCONST.NotEqual(MathRoundDecimal(Convert.ToDecimal(view_DataTable[index_array][column_name]), digits), Value))
                                    {
                                        view_DataTable[index_array][column_name] = Value;
                                    }
                                }

                            }
                            DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[k].ToString()].Expression = column_expression;
                        }
                    }
                }

                // Notation pass: a setting or comment column whose config row is not allocated can
                // be linked to another column through its notation.
                foreach (DataRow dr in mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    if (dr[Pr_Employee_Salary_Config.COLUMN_NAME].ToString().StartsWith(Pr_Employee_Salary_Config.SETTING_DATA_PREFIX) ||
                        dr[Pr_Employee_Salary_Config.COLUMN_NAME].ToString().StartsWith(Pr_Employee_Salary_Config.COMMENT_DATA_PREFIX))
                    {
                        // Notations of one character or less are ignored.
                        if (dr[Pr_Employee_Salary_Config.NOTATION].ToString().Length > 1)
                        {
                            // Only config rows with ALLOCATED equal to 0 are linked.
                            if (Convert.ToInt16(dr[Pr_Employee_Salary_Config.ALLOCATED]) == 0)
                            {
                                string formula_tmp = dr[Pr_Employee_Salary_Config.NOTATION].ToString().Trim();
                                if (formula_tmp.StartsWith(Constant.COLUMN_NAME_POS))
                                {
                                    // Exactly one '=' is required, and the trimmed right-hand part
                                    // must be an existing column of DataTable, which is the
                                    // source.
                                    string[] notations = formula_tmp.Split('=');
                                    if (notations.Length == 2)
                                    {
                                        if (DataTable.Columns.Contains(notations[1].Trim()))
                                        {
                                            // Runs over every row of DataTable, not just the rows
                                            // visible in view_DataTable.
                                            foreach (DataRow dr1 in this.DataTable.Rows)
                                            {
                                                try
                                                {
                                                    dr1[dr[Pr_Employee_Salary_Config.COLUMN_NAME].ToString()] = dr1[notations[1].Trim()];
                                                }
                                                catch
                                                {
                                                    // If the copy throws, for example because the source
                                                    // value does not fit the target type, the target
                                                    // gets 0 instead.
                                                    dr1[dr[Pr_Employee_Salary_Config.COLUMN_NAME].ToString()] = 0;
                                                }
                                                // Each row's edit is ended as soon as its value is
                                                // set.
                                                dr1.EndEdit();
                                            }
                                        }

                                    }

                                }

                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Combines column_name over view_DataTable rows index1..index2, both ends included,
        /// according to pos_type. Callers pass the rows before the current net row in its group, so
        /// for a net row's first group member index2 is below index1. SUM, COUNT, the MAX and MIN
        /// cases and AVERAGE then return 0. On any exception it shows the message and returns 0,
        /// which callers round and may write into the cell.
        /// </summary>
        private decimal EvaluateAggregate(string pos_type, string column_name, int index1, int index2)
        {
            decimal aggregateValue = (decimal)0.00;
            try
            {
                #region Code
                int i;
                // ToUpper makes the match case-insensitive, so "sum" and "Sum" both select SUM.
                switch (pos_type.ToUpper())
                {
                    case "SUM":
                        {
                            // Plain total. For values 5, 6 and 7 in rows 10..12, the result is 18.
                            for (i = index1; i <= index2; i++)
                            {
                                aggregateValue = aggregateValue + Convert.ToDecimal(view_DataTable[i][column_name]);
                            }
                            break;
                        }
                    case "COUNT":
                        {
                            // Counts rows without reading any cell: index2 - index1 + 1, so 10..12
                            // gives 3.
                            for (i = index1; i <= index2; i++)
                            {
                                aggregateValue = aggregateValue + (decimal)1.00;
                            }
                            break;
                        }
                    case "FOLLOW":
                        {
                            // FOLLOW always yields 0.
                            aggregateValue = (decimal)0.00;
                            break;
                        }
                    case "FOLLOWMAX":
                        {
                            // The first row seeds the running maximum, so all-negative values are
                            // handled without a zero floor.
                            for (i = index1; i <= index2; i++)
                            {
                                if (i == index1)
                                {
                                    aggregateValue = Convert.ToDecimal(view_DataTable[i][column_name]);
                                    continue;
                                }
                                if (GCONST.Less(aggregateValue, Convert.ToDecimal(view_DataTable[i][column_name])))
                                {
                                    aggregateValue = Convert.ToDecimal(view_DataTable[i][column_name]);
                                }

                            }
                            break;
                        }
                    case "FOLLOWMIN":
                        {
                            // Mirror of FOLLOWMAX: the first row seeds the running minimum, and
                            // any smaller later value replaces it.
                            for (i = index1; i <= index2; i++)
                            {
                                if (i == index1)
                                {
                                    aggregateValue = Convert.ToDecimal(view_DataTable[i][column_name]);
                                    continue;
                                }
                                if (GCONST.More(aggregateValue, Convert.ToDecimal(view_DataTable[i][column_name])))
                                {
                                    aggregateValue = Convert.ToDecimal(view_DataTable[i][column_name]);
                                }

                            }
                            break;
                        }
                    case "FOLLOWAVERAGE":
                        {
                            // Sum divided by row count, so 5, 6 and 7 give 6. The count check
                            // avoids a division by zero on an empty range.
                            int count_tmp = 0;
                            for (i = index1; i <= index2; i++)
                            {
                                count_tmp++;
                                aggregateValue = aggregateValue + Convert.ToDecimal(view_DataTable[i][column_name]);
                            }
                            if (count_tmp > 0)
                            {
                                aggregateValue = aggregateValue / Convert.ToDecimal(count_tmp);
                            }

                            break;
                        }
                    case "FOLLOWFIRST":
                        {
                            // Takes the value at index1 alone, without checking the range length.
                            aggregateValue = Convert.ToDecimal(view_DataTable[index1][column_name]);
                            break;
                        }
                    case "FOLLOWLAST":
                        {
                            // Takes the value at index2 alone, which for a caller's range is the
                            // row just before the current one.
                            aggregateValue = Convert.ToDecimal(view_DataTable[index2][column_name]);
                            break;
                        }
                    // Any unrecognised position type gives 0.
                    default:
                        {
                            aggregateValue = (decimal)0.00;
                            break;
                        }
                }
                #endregion
                return aggregateValue;
            }
            catch (Exception ex)
            {
                // Errors are reported to the user here and not raised, so UpdateAllColumn keeps
                // going with a zero result.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return decimal.Zero;
            }

        }

    }
    #endregion
}
