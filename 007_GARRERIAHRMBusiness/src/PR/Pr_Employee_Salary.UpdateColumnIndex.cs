/*
 * Rewrites rounded numeric cells for a range of rows in View_DataTable and marks each changed row
 * by setting its fd.cl_emp_cal_modify column to 1. For each row it first walks the columns in
 * ARR_COLUMN_TMP_NOT_EXPRESSION, then those in ARR_COLUMN_TMP_EXPRESSION_INDEX. Rows whose
 * position-type flag is true and whose cal id equals 1 get a special value. For plain columns that
 * value comes from Cal_Column_Expression_IsActual_Value. For expression columns it comes from
 * evaluating the alternate formula kept in hashList_All_Column_Tmp. The method relies on state
 * shared across the partial class: Is_lock, both column lists, DataTable and View_DataTable.
 */
namespace GARRERIA.HRMBusiness.PR
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using GARRERIA.Base.Classes;

    public partial class Pr_Employee_Salary : ObjectBase
    {
        public void UpdateColumnIndex(string column_name, int index_start, int index_end)
        {
            System.Decimal result;
            try
            {
                // A locked instance returns before any row is read, so no cell or modify flag
                // changes.
                if (Is_lock) return;
                string cal_pos_type = String.Empty;
                Int16 nd = 2;
                result = System.Decimal.Zero;
                // Both bounds are inclusive row positions; when index_start is greater than
                // index_end, no row is visited.
                for (int i = index_start; i <= index_end; i = i + 1)
                {
                    for (int j = 0; j < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; j = j + 1)
                    {
                        column_name = ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Substring(0, ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString().Length);
                        // Columns with the fd.cl_prefix_eqc002 prefix that Check_Column_IsImport
                        // reports as imported are left untouched in every row.
                        if (column_name.StartsWith(fd.cl_prefix_eqc002) && Check_Column_IsImport(column_name))
                        {
                            continue;
                        }
                        // Rounding precision is looked up per column, and result starts as the
                        // stored value rounded to that many places.
                        nd = GetDecimalPlaces(column_name, true);
                        result = MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][ARR_COLUMN_TMP_NOT_EXPRESSION[j].ToString()]), nd);
                        // Only rows whose position-type flag is true and whose cal id equals
                        // exactly 1 take the calculated path; all other rows fall through to the
                        // plain comparison below.
                        if (Convert.ToBoolean(View_DataTable[i][fd.cl_emp_cal_pos_type_flag]))
                        {
                            if (System.Decimal.Compare(Convert.ToDecimal(View_DataTable[i][fd.cl_emp_cal_id]), System.Decimal.One) == 0)
                            {
                                cal_pos_type = Get_Cal_Pos_Type(column_name);
                                // An empty or NONE type leaves the cell as stored, and the
                                // continue below still skips the plain comparison.
                                if (cal_pos_type != String.Empty &&
                                    cal_pos_type != Pr_Calculate_Position_Type.NONE)
                                {
                                    // The value is computed over rows index_start to index_end -
                                    // 1, one short of the loop's upper bound, and rounded to the
                                    // column's places before the comparison.
                                    result = MathRoundDecimal(Convert.ToDecimal(
                                              Cal_Column_Expression_IsActual_Value(cal_pos_type, column_name, index_start, index_end - 1)), nd);
                                    if (System.Decimal.Compare(MathRoundDecimal(Convert.ToDecimal(
                                        View_DataTable[i][column_name]), nd), result) != 0)
                                    {
                                        // A cell is written, and the row's modify flag set to 1,
                                        // only when its rounded value differs; equal cells leave
                                        // the flag as it was.
                                        View_DataTable[i][column_name] = result;
                                        View_DataTable[i][fd.cl_emp_cal_modify] = 1;
                                    }
                                }
                                continue;
                            }
                        }
                        // Rows not on the calculated path compare the rounded stored value with
                        // result and write it back only when the two differ.
                        if (System.Decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][column_name]), nd), result) != 0)
                        {
                            View_DataTable[i][column_name] = result;
                            View_DataTable[i][fd.cl_emp_cal_modify] = 1;
                        }
                    }

                    for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j = j + 1)
                    {
                        column_name = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(0, ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length);
                        if (column_name.StartsWith(fd.cl_prefix_eqc002) && Check_Column_IsImport(column_name))
                        {
                            continue;
                        }
                        nd = GetDecimalPlaces(column_name, true);
                        result = MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), nd);
                        if (Convert.ToBoolean(View_DataTable[i][fd.cl_emp_cal_pos_type_flag]))
                        {
                            if (System.Decimal.Compare(Convert.ToDecimal(View_DataTable[i][fd.cl_emp_cal_id]), System.Decimal.One) == 0)
                            {

                                // The column's live Expression on DataTable is compared with the
                                // alternate expression stored under the same column name in
                                // hashList_All_Column_Tmp.
                                string tmp_expression = DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression;
                                string tmp_expression_cha_2_tmp = hashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].ToString();

                                if (tmp_expression != String.Empty)
                                {
                                    // When the two differ, the alternate expression is swapped in,
                                    // so reading the cell yields its value under the alternate
                                    // formula.
                                    if (tmp_expression != tmp_expression_cha_2_tmp)
                                    {
                                        DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = tmp_expression_cha_2_tmp;
                                        result = MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), nd);

                                        if (System.Decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][column_name]), nd), result) != 0)
                                        {
                                            View_DataTable[i][column_name] = result;
                                            View_DataTable[i][fd.cl_emp_cal_modify] = 1;
                                        }
                                        // Restoring the live expression here keeps later columns
                                        // and rows on the original formula. An exception before
                                        // this line propagates with the alternate expression still
                                        // set.
                                        DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = tmp_expression;
                                        continue;
                                    }
                                }
                                // With an empty live expression, or one equal to the alternate,
                                // the cell is checked against its own rounded value, as on the
                                // plain path.
                                if (System.Decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][column_name]), nd), result) != 0)
                                {
                                    View_DataTable[i][column_name] = result;
                                    View_DataTable[i][fd.cl_emp_cal_modify] = 1;
                                }
                                continue;
                            }
                        }
                        if (System.Decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][column_name]), nd), result) != 0)
                        {
                            View_DataTable[i][column_name] = result;
                            View_DataTable[i][fd.cl_emp_cal_modify] = 1;
                        }
                    }
                    // Each row's edits are committed once, after both column lists have been
                    // processed.
                    View_DataTable[i].EndEdit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
