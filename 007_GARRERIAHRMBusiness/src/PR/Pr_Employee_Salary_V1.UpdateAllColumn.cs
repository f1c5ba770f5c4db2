/*
 * Recalculates the salary columns of the rows in View_DataTable and marks each row whose stored
 * value it changes with Is_Change set to Yes. Rows are walked in order, and consecutive rows
 * sharing an Order_In_Table value form a run whose 1-based start and length are passed to
 * cal_salary and cal_salary_v_date. For every row, three passes run in turn: position-type columns
 * (only when update_column_pos_type is set), then temp columns without an expression, then temp
 * columns with an expression. Temp columns whose expression has changed are then re-evaluated for
 * the rows in View_DataTable_Total. Last, configuration rows with an IF condition copy one
 * column's value into a position-status column for every row in the DataTable.
 */
#region USING
using System;
using DevExpress.XtraExport;
using System.Data;
using GARRERIA.Base.Classes;
using System.Linq.Expressions;
using System.Linq;
using static GARRERIA.HRMBusiness.PR.PrConst;
#endregion USING
namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Implement business for Pr_Employee_Salary_V1
    /// </summary>
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Xử lý cập nhật dữ liệu toàn bộ column
        /// </summary>
        /// <param name="update_column_pos_type"></param>
        public void UpdateAllColumn(bool update_column_pos_type)
        {

            // Any exception stops the whole update and goes to the caller, and values already
            // written to rows stay as they are.
            try
            {
                decimal lngResult = 0;
                string strColumnName = string.Empty;
                string strExp = string.Empty;
                Empty(ref lngResult);
                // Called before the row loop so that the temp column lists read below
                // (ARR_COLUMN_TMP_NOT_EXPRESSION and ARR_COLUMN_TMP_EXPRESSION_INDEX) are
                // available for every row.
                Add_List_Column_Tmp_Index();
                string temp_expression_id = "";
                // ItemStart is the 1-based position of the current row, ItemRow is the 1-based
                // position where the current Order_In_Table run began, and ItemCount is how many
                // rows of that run have been seen so far.
                int ItemStart = 0;
                int ItemRow = 0;
                int ItemCount = 0;
                //xu ly tinh toan column_tmp sau do den phan tinh toan vao column temp 
                for (int index = 0; index < View_DataTable.Count; index++)
                {
                    // Example: Order_In_Table values A, A, B give (ItemRow, ItemCount) of (1,1),
                    // (1,2), (3,1), so the second row passes the range 1 to 3 to the calculation
                    // methods.
                    ItemStart = ItemStart + 1;
                    if (temp_expression_id == string.Empty)
                    {
                        temp_expression_id = ((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Order_In_Table.ToString()].ToString();
                        ItemRow = ItemStart;
                        ItemCount = 1;
                    }
                    else
                    {
                        // A new run starts only when the value differs from the previous row's, so
                        // equal values that are not next to each other are counted as separate
                        // runs.
                        if (temp_expression_id != ((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Order_In_Table.ToString()].ToString())
                        {
                            temp_expression_id = ((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Order_In_Table.ToString()].ToString();
                            ItemRow = ItemStart;
                            ItemCount = 1;
                        }
                        else
                        {
                            ItemCount = ItemCount + 1;
                        }
                    }
                    if (update_column_pos_type)
                    {
                        // Position-type recalculation applies only to rows that are both selected
                        // and active, with Active compared to 1.
                        if (Convert.ToBoolean(((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Select.ToString()]))
                        {
                            if (Eq(Convert.ToDecimal(((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Active.ToString()]), 1))
                            {
                                foreach (string newColumn in Column_Pos_Type.Keys)
                                {
                                    string str = newColumn;
                                    strColumnName = str;

                                    // Group pay expression columns are never recalculated in this
                                    // pass.
                                    if (strColumnName.StartsWith(PrConst.C_GROUP_PAY_EXPRESSION) == true)
                                    {
                                        continue;
                                    }
                                    // Report-in-month columns that Check_Column_IsImport reports
                                    // as imported keep their imported values.
                                    if (strColumnName.StartsWith(PrConst.C_FIELD_PREFIX_REPORT_IN_MONTH) == true && Check_Column_IsImport(strColumnName) == true)
                                    {
                                        continue;
                                    }
                                    Empty(ref lngResult);

                                    // The decimal places for this column are used both to round
                                    // the calculated result and to round the stored value before
                                    // comparing the two.
                                    short lngRoundType = GetDecimalPlaces(strColumnName);
                                    string strPos = Column_Pos_Type[str].ToString();

                                    // Integer columns with the VN date prefix are calculated by
                                    // cal_salary_v_date and always end this iteration, while other
                                    // integer columns fall through to the general calculation
                                    // below.
                                    if (Eqeq(base.DataTable.Columns[strColumnName].DataType.Name, PrConst.DATATYPE_INT))
                                    {
                                        if (strColumnName.StartsWith(PrConst.C_FIELD_VNDATE_PREFIX))
                                        {
                                            lngResult = MathRoundDecimal(Convert.ToDecimal(cal_salary_v_date(strPos, strColumnName, ItemRow, ItemRow + ItemCount)), lngRoundType);
                                            // A result of -1 means nothing is written, and the
                                            // column name and position are appended to strExp
                                            // instead.
                                            if (Eq(lngResult, -1))
                                            {
                                                strExp = string.Concat(strExp, PrConst.C_ADAU, strColumnName, PrConst.C_AAU, strPos, PrConst.C_ACV);
                                                continue;
                                            }
                                            // The column is left alone when neither the raw stored
                                            // value nor its rounded form differs from the result,
                                            // which is the opposite of the write test used in the
                                            // other passes.
                                            if (!Neq(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngResult) && !Neq(MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngRoundType), lngResult))
                                            {
                                                continue;
                                            }
                                            View_DataTable[index][strColumnName] = lngResult;
                                            View_DataTable[index][PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                                            continue;
                                        }
                                    }
                                    // Columns whose type name equals DATATYPE_DOUBLE are not
                                    // recalculated here, and every other type goes through
                                    // cal_salary over the current run.
                                    if (!Eqeq(base.DataTable.Columns[strColumnName].DataType.Name, PrConst.DATATYPE_DOUBLE))
                                    {
                                        lngResult = MathRoundDecimal(Convert.ToDecimal(cal_salary(strPos, strColumnName, ItemRow, ItemRow + ItemCount)), lngRoundType);
                                        if (Neq(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngResult) || Neq(MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngRoundType), lngResult))
                                        {
                                            View_DataTable[index][strColumnName] = lngResult;
                                            View_DataTable[index][PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    strColumnName = string.Empty;
                    Empty(ref lngResult);
                    for (int i = 0; i < ARR_COLUMN_TMP_NOT_EXPRESSION.Count; i++)
                    {
                        // The column name is taken by dropping the first C_TEMP.Length characters.
                        // For example, C_TEMP followed by X gives X. An entry shorter than C_TEMP
                        // would make Substring throw.
                        strColumnName = ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Substring(PrConst.C_TEMP.Length, ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString().Length - PrConst.C_TEMP.Length);

                        //Bo qua cac field phat sinh PrConst.C_FIELD_PREFIX_REPORT_IN_MONTH
                        if (strColumnName.StartsWith(PrConst.C_FIELD_PREFIX_REPORT_IN_MONTH) && Check_Column_IsImport(strColumnName) == true)
                        {
                            continue;
                        }

                        short lngRoundType = GetDecimalPlaces(strColumnName);

                        // The default result is the rounded value already held in the temp column,
                        // and rows that are not selected or not active get this value copied.
                        lngResult = MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][ARR_COLUMN_TMP_NOT_EXPRESSION[i].ToString()]), lngRoundType);

                        if (Convert.ToBoolean(((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Select.ToString()]) && Eq(Convert.ToDecimal(((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Active.ToString()]), 1))
                        {
                            string strPos = Get_Cal_Pos_Type(strColumnName);
                            // For selected active rows, the column is recalculated only when it
                            // has a position type that is neither empty nor NONE, and otherwise it
                            // is not touched at all.
                            if (((!Eq(strPos, string.Empty))) && (!Eq(strPos, Pr_Calculate_Position_Type.NONE)))
                            {
                                //Thuc hien update Col_Cal_Pos
                                lngResult = MathRoundDecimal(Convert.ToDecimal(cal_salary(strPos, strColumnName, ItemRow, ItemRow + ItemCount)), lngRoundType);
                                if (Neq(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngResult) || Neq(MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngRoundType), lngResult))
                                {
                                    View_DataTable[index][strColumnName] = lngResult;
                                    View_DataTable[index][PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                                }
                            }
                        }
                        else
                        {
                            // For rows that are not selected or not active, the temp value is
                            // copied into the real column only when it differs from the raw or the
                            // rounded stored value.
                            if (Neq(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngResult) || Neq(MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngRoundType), lngResult))
                            {
                                View_DataTable[index][strColumnName] = lngResult;
                                View_DataTable[index][PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                            }
                        }
                    }

                    //Xau index xu ly column_tmp
                    for (int i = 0; i < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; i++)
                    {
                        // This pass handles temp columns that carry a DataTable expression, and it
                        // strips the C_TEMP prefix in the same way as the previous pass.
                        strColumnName = ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString().Substring(PrConst.C_TEMP.Length, ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString().Length - PrConst.C_TEMP.Length);
                        //Bo qua cac field phat sinh PrConst.C_FIELD_PREFIX_REPORT_IN_MONTH
                        if (strColumnName.StartsWith(PrConst.C_FIELD_PREFIX_REPORT_IN_MONTH) && Check_Column_IsImport(strColumnName) == true)
                        {
                            continue;
                        }
                        short lngRoundType = GetDecimalPlaces(strColumnName);

                        lngResult = MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString()]), lngRoundType);

                        if (Convert.ToBoolean(((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Select.ToString()]) && Eq(Convert.ToDecimal(((System.Data.DataRowView)View_DataTable[index])[PrEmployeeSalaryV1.Active.ToString()]), 1))
                        {
                            // The temp column's current expression is compared with the new
                            // expression kept in HashList_All_Column_Tmp for that temp name.
                            string strColumnNameOldExpression = base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString()].Expression;
                            string strNewTempExpression = HashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString()].ToString();

                            // Only when the two expressions match does the temp column already
                            // hold the new result. Otherwise, selected active rows are handled
                            // after the row loop, where the expression is swapped in.
                            if (Eqeq(strColumnNameOldExpression, strNewTempExpression))
                            {
                                //Get Lai gia tri da tinh toan trong column
                                lngResult = MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][ARR_COLUMN_TMP_EXPRESSION_INDEX[i].ToString()]), lngRoundType);

                                if (Neq(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngResult) || Neq(MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngRoundType), lngResult))
                                {
                                    View_DataTable[index][strColumnName] = lngResult;
                                    View_DataTable[index][PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                                }
                            }
                        }
                        else
                        {
                            // Rows that are not selected or not active take the temp column's
                            // current value, whatever the expression.
                            if (Neq(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngResult) || Neq(MathRoundDecimal(Convert.ToDecimal(View_DataTable[index][strColumnName]), lngRoundType), lngResult))
                            {
                                View_DataTable[index][strColumnName] = lngResult;
                                View_DataTable[index][PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                            }
                        }
                    }
                }

                // cap nhat column temp cho tong hop trong cac row se tinh
                for (int j = 0; j < ARR_COLUMN_TMP_EXPRESSION_INDEX.Count; j++)
                {
                    // After all rows are done, every expression temp column is checked once more
                    // so that results of changed expressions reach the rows.
                    strColumnName = ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Substring(PrConst.C_TEMP.Length, ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString().Length - PrConst.C_TEMP.Length);
                    short lngRoundType = GetDecimalPlaces(strColumnName);

                    string strColumnNameOldExpression = base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression;
                    string strNewTempExpression = HashList_All_Column_Tmp[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].ToString();
                    // Temp columns without an expression are skipped.
                    if (Eqeq(strColumnNameOldExpression, string.Empty))
                    {
                        continue;
                    }

                    if (!Eqeq(strColumnNameOldExpression, strNewTempExpression))
                    {
                        // Setting the new expression makes the DataTable evaluate the temp column
                        // with it, so the values read below reflect the new formula.
                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = strNewTempExpression;
                        for (int k = 0; k < View_DataTable_Total.Count; k++)
                        {
                            int rowIndex = 0;
                            // Rows.Find looks the row up by the primary key of the salary table
                            // using Order_In_Table, so that table needs a primary key on that
                            // column. Rows with no match are skipped.
                            DataRow dtrow = base.DataSet.Tables[PrEmployeeSalaryV1.TABLE_NAME].Rows.Find(new object[] { View_DataTable_Total[k][PrEmployeeSalaryV1.Order_In_Table.ToString()] });
                            if (dtrow != null)
                            {
                                // Row_Index plus Active minus 1 gives the position in
                                // View_DataTable. For example, Row_Index 5 with Active 1 gives 5,
                                // and with Active 0 gives 4.
                                rowIndex = Convert.ToInt32(dtrow[PrEmployeeSalaryV1.Row_Index.ToString()]) + Convert.ToInt32(dtrow[PrEmployeeSalaryV1.Active.ToString()]) - 1;
                                lngResult = MathRoundDecimal(Convert.ToDecimal(View_DataTable[rowIndex][ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()]), lngRoundType);
                                // Unlike the earlier passes, only the rounded stored value is
                                // compared with the result here.
                                if (Neq(MathRoundDecimal(Convert.ToDecimal(View_DataTable[rowIndex][strColumnName]), lngRoundType), lngResult))
                                {
                                    View_DataTable[rowIndex][strColumnName] = lngResult;
                                    View_DataTable[rowIndex][PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                                }
                            }
                        }

                        // The original expression is put back afterwards, so the new one is only
                        // in force while these rows are copied.
                        base.DataTable.Columns[ARR_COLUMN_TMP_EXPRESSION_INDEX[j].ToString()].Expression = strColumnNameOldExpression;
                    }
                }

                // Duyet vi tri trang thai them vao de kiem tra trong mPr_Employee_Salary_Config co quy dinh tu dong chuyen trang thai theo bao hiem hay khong
                foreach (System.Data.DataRow row in mPr_Employee_Salary_Config_V1.DataTable.Rows)
                {
                    // Only configuration rows whose Column_Sal starts with the capped
                    // position-type prefix or the position-type prefix are used to set status
                    // columns.
                    if (row[PrEmployeeSalaryV1_Config.Column_Sal.ToString()].ToString().StartsWith(PrEmployeeSalaryV1_Config.Value.C_CAP_CAL_POS_TYPE) || row[PrEmployeeSalaryV1_Config.Column_Sal.ToString()].ToString().StartsWith(PrEmployeeSalaryV1_Config.Value.C_POS_TYPE))
                    {
                        // lay ra dieu kien bien luot data
                        if (row[PrEmployeeSalaryV1_Config.Expression.ToString()].ToString().Length > 0)
                        {
                            // The rule applies only when Expression is not empty, Expression_Case
                            // is 0, and the trimmed Expression starts with the IF constant.
                            if (Convert.ToInt16(row[PrEmployeeSalaryV1_Config.Expression_Case.ToString()]) == 0)
                            {
                                string strExpression = row[PrEmployeeSalaryV1_Config.Expression.ToString()].ToString().Trim();

                                if (strExpression.StartsWith(PrEmployeeSalaryV1.Constant.IF))
                                {
                                    // The expression is split on every '=' character. For example,
                                    // "A=B" gives two parts, and the trimmed right part must name
                                    // a column of the DataTable. Expressions with no '=' or with
                                    // more than one '=' are ignored.
                                    string[] arrExpression = strExpression.Split(new char[] { '=' });

                                    if (arrExpression.Length == 2) // Co dieu kien so sanh, trang thai ngang hang nhau
                                    {
                                        // Kiem tra dung cu phap
                                        if (base.DataTable.Columns.Contains(arrExpression[1].Trim()))
                                        {
                                            // This loop covers every row of the DataTable, not
                                            // just the selected or active rows of the view.
                                            foreach (DataRow r in base.DataTable.Rows)
                                            {
                                                try
                                                {
                                                   // The two values are compared in string form, and
                                                   // the source value itself is copied only when they
                                                   // differ.
                                                   if(!Eq(r[row[PrEmployeeSalaryV1_Config.Column_Sal.ToString()].ToString()].ToString(),r[arrExpression[1].Trim()].ToString()))
                                                    {
                                                        // With exactly two parts, the last index is 1, so
                                                        // the value comes from the same column that was
                                                        // compared.
                                                        r[row[PrEmployeeSalaryV1_Config.Column_Sal.ToString()].ToString()] = r[arrExpression[arrExpression.Length - 1].Trim()];
                                                        r[PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                                                    }
                                                }
                                                catch
                                                {
                                                    // Any exception while reading, comparing or
                                                    // assigning falls back to the C_POS_TYPE_MOINHAP
                                                    // status and still marks the row as changed.
                                                    r[row[PrEmployeeSalaryV1_Config.Column_Sal.ToString()].ToString()] = PrEmployeeSalaryV1_Config.Value.C_POS_TYPE_MOINHAP; // Neu mac dinh dang bao hiem, tren luoi hien la Moi nhap---> cho thanh Chua tham gia
                                                    r[PrEmployeeSalaryV1.Is_Change.ToString()] = PrConst.C_YesNoType_Yes;
                                                }

                                                // EndEdit is called for each row, whether or not it
                                                // was changed.
                                                r.EndEdit();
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
                throw ex;
            }
        }

    }
}
