/*
 * Recomputes salary values held in temporary columns of the view rows and writes them into the
 * visible columns, and builds one summary row per grouping in the salary total table. A single
 * pass over View_DataTable tracks where each grouping starts and how many rows it has, and passes
 * that range to the calculation helpers. It copies rounded temp-column values into their target
 * columns only when they differ, and flags each changed row through NON_COLUMN. A second pass
 * repairs temp columns whose DataColumn expression no longer matches the one kept in
 * hashList_All_Column_Tmp, and a last pass applies conditional hardcode or link defaults from the
 * config table to every row of DataTable. Nothing runs while Is_lock is set, and any exception
 * goes to the caller without undoing rows already changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Global.Classes;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        #region "-CÁC THUỘC TÍNH-"
        #endregion End
        #region "--CÁC SỰ KIỆN--"
        #endregion End
        #region "-CÁC PHƯƠNG THỨC-"
        /**
        * Cập nhật lại toàn bộ cột tạm
        */
        public void UpdateAllColumn(bool update_column_pos_type)
        {
            // order_by counts rows, nextOrder is the 1-based start position of the current
            // grouping, and orderbyadd is the offset of the current row inside that grouping.
            int order_by = 0, nextOrder = 0, orderbyadd = 0;
            string last_grouping = string.Empty, key_column_view = string.Empty, caltype = string.Empty;
            bool total_ccol_grouping = true;
            DataRow drInsert;
            short decimalPlaces = 0;
            decimal columnValue = 0;
            try
            {
                // Returns before any row, total row or column is touched when the object is
                // locked.
                if (Is_lock) return;
                order_by = 0;
                nextOrder = 0;
                orderbyadd = 0;
                last_grouping = string.Empty;
                key_column_view = string.Empty;
                caltype = string.Empty;
                total_ccol_grouping = true;
                drInsert = null;
                columnValue = 0;
                // Summary rows are appended only when the total table already holds at least one
                // row; with an empty table the grouping counters are still kept, but no row is
                // added.
                if (DataSet.Tables[PR.TableName.PR_EMPLOYEE_SALARY_TOTAL].Rows.Count == 0)
                {
                    total_ccol_grouping = false;
                }
                Add_List_Column_Tmp_Index();
                // Grouping ranges are detected only from adjacent rows, so a grouping ID that
                // comes back after another one starts a new range with its own summary row.
                for (int i = 0; i < View_DataTable.Count; i++)
                {
                    // order_by is the 1-based position of the current row; the first row gives 1.
                    order_by++;
                    // The first row opens the first grouping: nextOrder takes its position and the
                    // offset resets to 0.
                    if(string.IsNullOrEmpty(last_grouping))
                    {
                        last_grouping = View_DataTable[i][PrEmployeeSalaryConfigConstant.GROUPING_ID].ToString();
                        nextOrder = order_by;
                        orderbyadd = 0;
                    }
                    else if(last_grouping != View_DataTable[i][PrEmployeeSalaryConfigConstant.GROUPING_ID].ToString())
                    {
                        if(total_ccol_grouping)
                        {
                            // orderbyadd still holds the offset of the closing grouping's last
                            // row, so after the increment it equals that grouping's row count.
                            // Example: rows at positions 4, 5 and 6 arrive here with offset 2 and
                            // store ORDER_BY 3; a one-row grouping arrives with 0 and stores 1.
                            if(orderbyadd < 1)
                            {
                                orderbyadd = 1;
                            }
                            else
                            {
                                orderbyadd += 1;
                            }
                            drInsert = DataSet.Tables[PR.TableName.PR_EMPLOYEE_SALARY_TOTAL].NewRow();
                            drInsert[PrEmployeeSalaryConfigConstant.GROUPING_ID] = last_grouping;
                            // ORDER_FOR_GROUPING is the position of the grouping's first row and
                            // ORDER_BY its row count; the repair pass after the loop derives a row
                            // index from these two values.
                            drInsert[PrEmployeeSalaryColumnConstant.ORDER_FOR_GROUPING] = nextOrder;
                            drInsert[PrEmployeeSalaryColumnConstant.ORDER_BY] = orderbyadd;
                            // Commits any pending edit on the current view row before the total
                            // table receives a new row.
                            View_DataTable[i].EndEdit();
                            DataSet.Tables[PR.TableName.PR_EMPLOYEE_SALARY_TOTAL].Rows.Add(drInsert);
                        }
                        // The current row opens the next grouping at its own position with offset
                        // 0.
                        last_grouping = View_DataTable[i][PrEmployeeSalaryConfigConstant.GROUPING_ID].ToString();
                        nextOrder = order_by;
                        orderbyadd = 0;
                    }
                    else
                    {
                        // Same grouping as the previous row, so the offset grows by one; after
                        // this, nextOrder + orderbyadd equals order_by.
                        orderbyadd += 1;
                    }
                    // The last row also closes its grouping, because no later row can reach the
                    // change branch above.
                    if(i == View_DataTable.Count-1)
                    {
                        if(total_ccol_grouping)
                        {
                            drInsert = DataSet.Tables[PR.TableName.PR_EMPLOYEE_SALARY_TOTAL].NewRow();
                            drInsert[PrEmployeeSalaryConfigConstant.GROUPING_ID] = last_grouping;
                            drInsert[PrEmployeeSalaryColumnConstant.ORDER_FOR_GROUPING] = nextOrder;
                            // orderbyadd is the last row's offset here, so the count is that
                            // offset plus one. Example: a final grouping at positions 7 and 8 has
                            // offset 1 and gets ORDER_BY 2; a one-row final grouping gets 1.
                            if(orderbyadd < 1)
                            {
                                drInsert[PrEmployeeSalaryColumnConstant.ORDER_BY] = 1;
                            }
                            else
                            {
                                drInsert[PrEmployeeSalaryColumnConstant.ORDER_BY] = orderbyadd + 1;
                            }
                            View_DataTable[i].EndEdit();
                            DataSet.Tables[PR.TableName.PR_EMPLOYEE_SALARY_TOTAL].Rows.Add(drInsert);
                        }
                    }
                    // Nếu hệ thống cho phép chỉnh sửa format để cho DEV lập trình
                    if (update_column_pos_type)
                    {
                        // Nếu là dòng có thể update thì mới tính cột tạm
                        if (Convert.ToBoolean(View_DataTable[i][PrEmployeeSalaryColumnConstant.IS_VALID_EDIT]))
                        {
                            // Only editable rows whose own ORDER_BY field equals 1 are
                            // recalculated; other rows keep their values in this block.
                            if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][PrEmployeeSalaryColumnConstant.ORDER_BY]), 1) == 0)
                            {
                                // Each key of Column_Pos_Type is a view column name, and its value
                                // is the calculation type passed to the helpers.
                                foreach (object key_column in Column_Pos_Type.Keys)
                                {
                                    key_column_view = Convert.ToString(key_column);
                                    // Copy-prefixed columns are skipped here; the temp-column
                                    // loops below handle them.
                                    if (key_column_view.StartsWith(PrEmployeeSalaryConfigConstant.COL_COPY_COLUMN_PRE))//Copy FROM
                                    {
                                        continue;
                                    }
                                    // Import-prefixed columns are recalculated only when
                                    // Check_Column_IsImport reports them as not imported; columns
                                    // without that prefix always pass.
                                    if (!key_column_view.StartsWith(PrEmployeeSalaryConfigConstant.COL_IMPORT_COLUMN_PRE) || (key_column_view.StartsWith(PrEmployeeSalaryConfigConstant.COL_IMPORT_COLUMN_PRE) && Check_Column_IsImport(key_column_view) == false))
                                    {
                                        columnValue = Decimal.Zero;
                                        // The same precision rounds both the computed value and
                                        // the stored value, so the comparisons below are made at
                                        // equal precision.
                                        decimalPlaces = GetDecimalPlaces(key_column_view);//Số nguyên này lấy vì biết Tất cả cột đều không trafn số

                                        caltype = Column_Pos_Type[key_column].ToString();
                                        //Nếu là kiểu số
                                        if (String.Compare(DataTable.Columns[key_column_view].DataType.Name, FDataType.IntType.ToString()) == NumericConstant.C_STRING_IS_EQUAL)
                                        {
                                            //Chỉ tính lấy tiền vào
                                            if (key_column_view.StartsWith(PrEmployeeSalaryConfigConstant.COL_INPUT_PRE))
                                            {
                                                // Input-prefixed integer columns use the input
                                                // calculation over positions nextOrder through
                                                // nextOrder + orderbyadd, which runs from the
                                                // grouping's first row to the current row.
                                                columnValue = MathRoundDecimal(Convert.ToDecimal(Get_Value_By_Input_Calculatec_Type(caltype, key_column_view, nextOrder, nextOrder + orderbyadd)), decimalPlaces);
                                                // A rounded result of -1 leaves the column as it is
                                                // for this row.
                                                if (decimal.Compare(columnValue, decimal.MinusOne) == 0)
                                                {
                                                    continue;
                                                }
                                                else if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][key_column_view]), columnValue) == 0 && decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][key_column_view]), decimalPlaces), columnValue) == 0)
                                                {
                                                    // An unchanged value is not written back, so the row
                                                    // is not flagged.
                                                    continue;
                                                }
                                                View_DataTable[i][key_column_view] = columnValue;
                                                // Setting NON_COLUMN to NON_COLUMN_0 marks the row
                                                // as changed; each value write in the row loops is
                                                // paired with it.
                                                View_DataTable[i][PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                                                // The input result is final, so the relate
                                                // calculation below is not applied to this column.
                                                continue;
                                            }
                                        }
                                        // Every column that is not varchar, including integer
                                        // columns without the input prefix, uses the relate
                                        // calculation over the same position range.
                                        if (String.Compare(DataTable.Columns[key_column_view].DataType.Name, FDataType.VarcharType.ToString()) != NumericConstant.C_STRING_IS_EQUAL)
                                        {
                                            columnValue = MathRoundDecimal(Convert.ToDecimal(Get_Value_By_Relate_Calculatec_Type(caltype, key_column_view, nextOrder, nextOrder + orderbyadd)), decimalPlaces);
                                            // Written only when the stored value, or its rounded
                                            // form, differs from the computed one.
                                            if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][key_column_view]), columnValue) != 0 || decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][key_column_view]), decimalPlaces), columnValue) != 0)//Nếu sai thì mới lưu
                                            {
                                                View_DataTable[i][key_column_view] = columnValue;
                                                View_DataTable[i][PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    key_column_view = string.Empty;
                    columnValue = Decimal.Zero;
                    // Each entry is COL_COPY_COLUMN_PRE followed by a view column name; for the
                    // current row, the temp column is either recalculated or copied into that view
                    // column.
                    for (int j = 0; j < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; j++)
                    {
                        // Strips the prefix: a 12-character entry with a 4-character prefix yields
                        // its last 8 characters. An entry shorter than the prefix makes Substring
                        // throw, which ends the method through the outer catch.
                        key_column_view = ((string)ARR_COLUMN_TMP_NOT_EXPRESSION[j]).Substring(PrEmployeeSalaryConfigConstant.COL_COPY_COLUMN_PRE.Length, ((string)ARR_COLUMN_TMP_NOT_EXPRESSION[j]).Length -
                                                                                    PrEmployeeSalaryConfigConstant.COL_COPY_COLUMN_PRE.Length);
                        // Imported columns are left untouched, so their imported values are not
                        // overwritten.
                        if ((key_column_view.StartsWith(PrEmployeeSalaryConfigConstant.COL_IMPORT_COLUMN_PRE)) && Check_Column_IsImport(key_column_view))
                        {
                            continue;
                        }
                        decimalPlaces = GetDecimalPlaces(key_column_view);//Số nguyên này lấy vì biết Tất cả cột đều không trafn số
                        // The default result is the temp column's own value rounded to the view
                        // column's precision; it is used when the row is not recalculated.
                        columnValue = MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][((string)ARR_COLUMN_TMP_NOT_EXPRESSION[j])]), decimalPlaces);
                        if (Convert.ToBoolean(View_DataTable[i][PrEmployeeSalaryColumnConstant.IS_VALID_EDIT]))
                        {
                            if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][PrEmployeeSalaryColumnConstant.ORDER_BY]), 1) == 0)
                            {
                                // Editable rows with ORDER_BY 1 are recalculated instead of
                                // copied. An empty or NONE calculation type skips the column for
                                // this row entirely, including the copy below.
                                caltype = Get_Cal_Pos_Type(key_column_view);
                                if (String.Compare(caltype, string.Empty) == NumericConstant.ZERO || String.Compare(caltype, Pr_Calculate_Position_Type.NONE) == NumericConstant.ZERO)
                                {
                                    continue;
                                }
                                // Same relate calculation and range as the Column_Pos_Type loop:
                                // from the grouping's first row to the current one.
                                columnValue = MathRoundDecimal(Convert.ToDecimal(Get_Value_By_Relate_Calculatec_Type(caltype, key_column_view, nextOrder, nextOrder + orderbyadd)), decimalPlaces);
                                if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][key_column_view]), columnValue) != 0 || decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][key_column_view]), decimalPlaces), columnValue) != 0)//Nếu sai thì mới lưu
                                {
                                    View_DataTable[i][key_column_view] = columnValue;
                                    View_DataTable[i][PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                                }
                                // Skips the plain copy below, so the recalculated value is not
                                // replaced by the temp column's value.
                                continue;//Vì đây là những cột input có tính lại dữ liệu
                            }
                        }
                        //Chỉ giá trị đúng mới lưu
                        if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][key_column_view]), columnValue) != 0 || decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][key_column_view]), decimalPlaces), columnValue) != 0)//Nếu sai thì mới lưu
                        {
                            // Non-editable rows, and editable rows whose ORDER_BY is not 1,
                            // receive the temp column's rounded value.
                            View_DataTable[i][key_column_view] = columnValue;
                            View_DataTable[i][PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                        }
                    }
                    // Same prefix handling for temp columns that carry a DataColumn expression;
                    // ADO.NET computes their values from that expression.
                    for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                    {
                        key_column_view = ((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).Substring(PrEmployeeSalaryConfigConstant.COL_COPY_COLUMN_PRE.Length, ((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[j]).Length -
                                                                                    PrEmployeeSalaryConfigConstant.COL_COPY_COLUMN_PRE.Length);
                        if ((key_column_view.StartsWith(PrEmployeeSalaryConfigConstant.COL_IMPORT_COLUMN_PRE)) && Check_Column_IsImport(key_column_view))
                        {
                            continue;
                        }
                        decimalPlaces = GetDecimalPlaces(key_column_view);//Số nguyên này lấy vì biết Tất cả cột đều không trafn số
                        columnValue = MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[j])]), decimalPlaces);
                        if (Convert.ToBoolean(View_DataTable[i][PrEmployeeSalaryColumnConstant.IS_VALID_EDIT]))
                        {
                            if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][PrEmployeeSalaryColumnConstant.ORDER_BY]), 1) == 0)
                            {
                                // col_value_old is the expression currently set on the temp
                                // column, and col_value is the one stored for it in
                                // hashList_All_Column_Tmp; they must match before the computed
                                // value is used.
                                string col_value_old = DataTable.Columns[((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[j])].Expression;
                                string col_value = hashList_All_Column_Tmp[((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[j])].ToString();
                                // On a mismatch this column is skipped for the row; such columns
                                // are revisited after the row loop.
                                if (String.Compare(col_value_old, col_value) != 0)
                                {
                                    continue;
                                }

                                columnValue = MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[j])]), decimalPlaces);
                                if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][key_column_view]), columnValue) != 0 || decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][key_column_view]), decimalPlaces), columnValue) != 0)//Nếu sai thì mới lưu
                                {
                                    View_DataTable[i][key_column_view] = columnValue;
                                    View_DataTable[i][PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                                }
                                continue;
                            }

                        }
                        //Chỉ giá trị đúng mới lưu
                        if (decimal.Compare(Convert.ToDecimal(View_DataTable[i][key_column_view]), columnValue) != 0 || decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[i][key_column_view]), decimalPlaces), columnValue) != 0)//Nếu sai thì mới lưu
                        {
                            // Rows outside the recalculation case copy the rounded expression
                            // result directly.
                            View_DataTable[i][key_column_view] = columnValue;
                            View_DataTable[i][PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                        }
                    }
                } // End for dong di tung dong tong hop hien tai

                /**Cần đặt lại các cột có biểu diễn trong ARR_COLUMN_TMP_EXPRESSION_INDEX
                * Tránh TH giá trị của các cột này bị hỏng nhưng vẫn giữ biểu diễn
                */
                for (int i = 0; i < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; i++)
                {
                    // Strips the copy prefix as in the row loop to get the view column that
                    // receives the value.
                    key_column_view = ((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[i]).Substring(PrEmployeeSalaryConfigConstant.COL_COPY_COLUMN_PRE.Length, ((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[i]).Length -
                                                                                   PrEmployeeSalaryConfigConstant.COL_COPY_COLUMN_PRE.Length);
                    decimalPlaces = GetDecimalPlaces(key_column_view);//Số nguyên này lấy vì biết Tất cả cột đều không trafn số
                    string col_value_old = DataTable.Columns[((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[i])].Expression;
                    
                    string col_value = hashList_All_Column_Tmp[((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[i])].ToString();
                    // Temp columns without an expression need no repair and are skipped.
                    if (String.Compare(col_value_old, string.Empty) != 0)//Có expression
                    {
                        if (String.Compare(col_value_old, col_value) != 0)//Phát hiện hỏng
                        {
                            // Sets the stored expression temporarily, so the column's values are
                            // computed from it while the rows below are read.
                            DataTable.Columns[((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[i])].Expression = col_value;//Thử kiểm tra
                            for (int j = 0; j < View_DataTable_Total.Count; j++)
                            {
                                // Rows.Find needs a one-column primary key on the total table,
                                // matched here against GROUPING_ID; a grouping without a summary
                                // row is skipped.
                                DataRow drFind = DataSet.Tables[PR.TableName.PR_EMPLOYEE_SALARY_TOTAL].Rows.Find(new Object[]{View_DataTable_Total[j][PrEmployeeSalaryConfigConstant.GROUPING_ID]});
                                if (drFind != null)
                                {
                                    // Start position plus row count minus one is used as the view
                                    // row index. Example: ORDER_FOR_GROUPING 4 and ORDER_BY 3 give
                                    // 6.
                                    order_by =Convert.ToInt32(drFind[PrEmployeeSalaryColumnConstant.ORDER_FOR_GROUPING]) + Convert.ToInt32(drFind[PrEmployeeSalaryColumnConstant.ORDER_BY]) - 1;
                                    /*tái xuất hiện dong ở lần kiem tra này
                                     * cần bo tra lại du lieu theo column hien tai
                                     */
                                    columnValue = MathRoundDecimal(Convert.ToDecimal(View_DataTable[order_by][((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[i])]), decimalPlaces);
                                    // Only the rounded stored value is compared here, while the
                                    // row loop also compares the raw value.
                                    if (decimal.Compare(MathRoundDecimal(Convert.ToDecimal(View_DataTable[order_by][key_column_view]), decimalPlaces), columnValue) != 0)
                                    {
                                        View_DataTable[order_by][key_column_view] = columnValue;
                                        View_DataTable[order_by][PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                                    }
                                }
                            }
                            // Restores the expression found before the repair, so the column ends
                            // as it was and only the view column values have changed.
                            DataTable.Columns[((string)ARR_COLUMN_TMP_EXPRESSION_INDEX[i])].Expression = col_value_old;//Khôi phục lại
                        }
                        // Ngược lại Không lỗi thì không làm gì
                    }
                }
                // The last pass applies conditional defaults from the config rows to every row of
                // DataTable, not only to the view rows.
                foreach (DataRow drConfig in mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Only config rows whose EXCEL_COLUMN starts with the hardcode or link prefix
                    // take part.
                    if ((drConfig[PrEmployeeSalaryConfigConstant.EXCEL_COLUMN]).ToString().StartsWith(PrEmployeeSalaryConfigConstant.COL_HARDCODE_PRE) || (drConfig[PrEmployeeSalaryConfigConstant.EXCEL_COLUMN]).ToString().StartsWith(PrEmployeeSalaryConfigConstant.COL_LINK_COLUMN_PRE))
                    {
                        // Both a non-empty default and DATA_TYPE 0 are required.
                        if (((drConfig[PrEmployeeSalaryConfigConstant.DEFAULT_VALUE]).ToString().Length > NumericConstant.ZERO) && Convert.ToInt16(drConfig[PrEmployeeSalaryConfigConstant.DATA_TYPE]) == NumericConstant.ZERO)
                        {

                            string valuts = drConfig[PrEmployeeSalaryConfigConstant.DEFAULT_VALUE].ToString().Trim();

                            if (valuts.StartsWith(HardCodeValue.C_EVALUATE_IF_FIRST))
                            {
                                string strValuts = valuts;
                                // Splits on every comma with no quoting, so a part that contains a
                                // comma changes the part count, and the count check below then
                                // ignores the rule.
                                string[] textSplit = strValuts.Split(',');

                                if (textSplit.Length == HardCodeValue.C_EVALUATE_IF_TOTAL)
                                {
                                    // The rule runs only when DataTable has a column named by the
                                    // part at C_EVALUATE_IF_FALSE.
                                    if (DataTable.Columns.Contains(textSplit[HardCodeValue.C_EVALUATE_IF_FALSE].Trim()))
                                    {
                                        foreach (DataRow drTable in DataTable.Rows)
                                        {
                                            try
                                            {
                                                // Compares the target column's text with the column
                                                // named by the C_EVALUATE_IF_SECOND part. When they
                                                // differ, the target takes the value of the column
                                                // named by the C_EVALUATE_IF_THIRD part.
                                                if (String.Compare(drTable[drConfig[PrEmployeeSalaryConfigConstant.EXCEL_COLUMN].ToString()].ToString(), drTable[textSplit[HardCodeValue.C_EVALUATE_IF_SECOND].Trim()].ToString()) != NumericConstant.ZERO)
                                                {
                                                    drTable[drConfig[PrEmployeeSalaryConfigConstant.EXCEL_COLUMN].ToString()] = (drTable[textSplit[HardCodeValue.C_EVALUATE_IF_THIRD].Trim()]);
                                                    drTable[PrEmployeeSalaryColumnConstant.NON_COLUMN] = EnumSql.NON_COLUMN_0;
                                                }
                                            } catch
                                            {
                                                // Any failure, such as an unknown column name or a
                                                // value the target column cannot hold, sets the
                                                // target to NUMERIC_ZERO without flagging
                                                // NON_COLUMN; if this assignment also fails, the
                                                // exception leaves the method.
                                                drTable[drConfig[PrEmployeeSalaryConfigConstant.EXCEL_COLUMN].ToString()] = ValueConstant.NUMERIC_ZERO;
                                            }
                                            // Commits each row's edit, whether or not the row was
                                            // changed.
                                            drTable.EndEdit();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }catch(Exception ex)
            {
                // Rethrows after any earlier step fails; view rows and total rows changed before
                // that point are kept.
                throw ex;
            }
        }
        #endregion End
    }
}
