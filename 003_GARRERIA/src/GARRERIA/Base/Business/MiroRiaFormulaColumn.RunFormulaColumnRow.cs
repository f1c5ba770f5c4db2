/*
 * Recalculates formula-driven columns in DataTable rows. RunFormulaColumnRow walks a view of
 * configuration rows and selects those whose name begins with CONDITION. It reads a keyword from
 * the ninth whitespace-separated token and hands the row to ApplyColumnFormat or
 * ApplyColumnFormula. RunFormulaExpression evaluates an ADO.NET expression through a temporary
 * computed column and copies the results into the real column. It may then call
 * UpdateColumnPosType, which walks the table's filtered and sorted DefaultView to recompute
 * grouped positional values. Failures come back as false with text in the ref msg string, while
 * UpdateColumnPosType rethrows to its caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {
        /// <summary>
        /// Returns true only if the loop finishes and msg is empty afterwards. Because msg is ref
        /// and never cleared here, text already in it on entry also yields false.
        /// </summary>
        public static bool RunFormulaColumnRow(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, DataRow rowUpdate, DataView viewConfig, ref string msg, int decimalPlaces = -1)
        {
            bool succeeded;
            try
            {
                // An empty configuration view counts as success and leaves msg untouched.
                if (viewConfig.Count == 0)
                {
                    succeeded = true;
                    return succeeded;
                }
                string column_Cal_Name = string.Empty;
                string calCondition = string.Empty;
                for (int i = 0; i < viewConfig.Count; i++)
                {
                    column_Cal_Name = viewConfig[i]["Column_Cal_Name"].ToString().Trim();
                    calCondition = viewConfig[i]["Column_Cal_Condition"].ToString().Trim();
                    // Rows whose name does not begin with CONDITION, in any letter case, are
                    // ignored.
                    if (column_Cal_Name.Trim().ToUpper().StartsWith("CONDITION"))
                    {
                        // An empty separator array makes Split break on whitespace, so the name
                        // must hold exactly sixteen tokens. Doubled spaces produce empty tokens
                        // and change the count.
                        string[] source = column_Cal_Name.Split(new char[0]);
                        if (source.Length != 0x10)
                        {
                            msg = calCondition + " : " + column_Cal_Name + " : " + garreriaMain.ResourceManager.GetLocalizedText("lb_FormulaFormatNotCorrect", "คอลัมน์นี้ต้องใช้ Keyword ในการคำนวณ : ({0}) Formula ({1})");
                            succeeded = false;
                            return succeeded;
                        }
                        // The ninth token, at index 8, selects the calculation. Keywords not
                        // listed fall through the switch and are skipped without setting msg.
                        string keyword = source[8].Trim().ToUpper();
                        switch (keyword)
                        {
                            case "SUM":
                                ApplyColumnFormat(garreriaMain, rowUpdate, "SUM", column_Cal_Name, calCondition, ref msg, decimalPlaces);
                                break;

                            case "COUNT":
                                // COUNT forces zero decimal places and AVERAGE and AVERAGEIF pass
                                // -1, so only SUM uses the caller's decimalPlaces.
                                ApplyColumnFormat(garreriaMain, rowUpdate, "COUNT", column_Cal_Name, calCondition, ref msg, 0);
                                break;

                            case "AVERAGE":
                                ApplyColumnFormat(garreriaMain, rowUpdate, "AVERAGE", column_Cal_Name, calCondition, ref msg, -1);
                                break;

                            case "AVERAGEIF":
                                ApplyColumnFormat(garreriaMain, rowUpdate, "AVERAGEIF", column_Cal_Name, calCondition, ref msg, -1);
                                break;

                            case "SUMIF":
                            case "SUMIFS":
                            case "SUMIFSTEXT":
                            case "COUNTIF":
                            case "COUNTIFS":
                            case "COUNTIFSTEXT":
                            case "AVERAGEIFS":
                                // The conditional variants share one handler, which receives the
                                // keyword itself to tell them apart.
                                ApplyColumnFormula(garreriaMain, rowUpdate, keyword, column_Cal_Name, calCondition, ref msg);
                                break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception stops processing of the remaining configuration rows.
                msg = exception.Message;
                succeeded = false;
                return succeeded;
            }
            // The handlers return nothing here, so whether msg is empty decides the result.
            if (msg == string.Empty)
            {
                return true;
            }
            return false;
        }
        public static bool RunFormulaExpression(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, System.Data.DataTable dataTable, string columnName, string formula, bool isUpdateAll, ref string msg, Hashtable Column_Pos_Type = null, int decimalPlaces = -1)
        {
            // The temporary name is columnName followed by the suffix, e.g. "Total" becomes
            // "TotalCalculate_".
            string tempColumnName = columnName + "Calculate_";
            DataColumn column;
            string posType;
            try
            {
                // The temporary column copies the target's data type and default so each evaluated
                // value fits the destination. A missing columnName makes the lookup null and the
                // outer catch reports it.
                column = new DataColumn(tempColumnName, dataTable.Columns[columnName].DataType);
                column.DefaultValue = dataTable.Columns[columnName].DefaultValue;
                dataTable.Columns.Add(column);
                try
                {
                    // Setting Expression parses the formula at once, so syntax or column-reference
                    // errors land in the inner catch. That catch drops the temporary column and
                    // puts the localized prefix, the formula and the exception text into msg.
                    dataTable.Columns[tempColumnName].Expression = formula;
                }                
                catch (Exception exception)
                {
                    if (dataTable.Columns.Contains(tempColumnName))
                    {
                       
                                dataTable.Columns.Remove(tempColumnName);
                           
                    }
                    msg = garreriaMain.ResourceManager.GetLocalizedText("lb_FormulaExpressionNotCorrect", "Expression ไม่ถูกต้อง") + formula + " -> " + exception.Message;
                    return false;
                }
                foreach (DataRow row in dataTable.Rows)
                {
                    // Deleted rows are skipped because reading their current values throws.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Without isUpdateAll, only Added or Modified rows are rewritten and
                        // Unchanged rows keep their stored values.
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified || isUpdateAll)
                        {
                            SetValue(row, columnName, row[tempColumnName], true, decimalPlaces);
                        }
                    }
                }
                 
                    posType = string.Empty;
                    // A null map, a missing key, an empty string or "R" all skip the positional
                    // pass.
                    if ((Column_Pos_Type != null) && Column_Pos_Type.ContainsKey(columnName))
                    {
                        posType = Column_Pos_Type[columnName].ToString();
                    }
                    if (posType != string.Empty)
                    {
                        if (posType != "R")
                        {
                            // The positional pass runs after the copy loop so it sees the freshly
                            // written values.
                            UpdateColumnPosType(dataTable, columnName, ref msg, posType, decimalPlaces);
                      
                       }
                    }
                    // The temporary column is removed on success so the table's schema returns to
                    // its prior shape.
                    if (dataTable.Columns.Contains(tempColumnName))
                    {
                       dataTable.Columns.Remove(tempColumnName);
                }

                    return true;
              }
            catch (Exception error)
            {
                // Failures after the column was added also remove it before reporting the error
                // text.
                if (dataTable.Columns.Contains(tempColumnName))
                {
                    dataTable.Columns.Remove(tempColumnName);
                }
                msg = error.Message;
                return false;
               }
        }
        /// <summary>
        /// Recomputes columnName for calculated rows, group by group, writing changed values back
        /// through the table's DefaultView and marking those rows as edited.
        /// </summary>
        public static void UpdateColumnPosType(System.Data.DataTable dataTable, string columnName, ref string msg, string calPosType, int decimalPlaces)
        {
            decimal calculatedValue;
            try
            {
                int rowCounter = 0;
                int groupStartCounter = 0;
                int iPos = 0;
                string column_Cal_Name = string.Empty;
                bool isChange = false;
                
                decimal.TryParse("0", out calculatedValue);
                DataView defaultView = dataTable.DefaultView;
                // Only rows flagged Column_IsCalculate take part. Sorting by row and then position
                // makes rows with equal Column_Cal_Name adjacent only when they are adjacent in
                // that order.
                defaultView.RowFilter = "Column_IsCalculate = true";
                defaultView.Sort = "Row_Pos,Column_Pos_[_Direction";
                for (int i = 0; i < defaultView.Count; i++)
                {
                    isChange = false;
                    // rowCounter grows by 1000 per row and groupStartCounter keeps its value at
                    // the first row of each run, while iPos counts later rows in that run. Names
                    // A, A, B give ranges (1000,1000), (1000,1001) and (3000,3000).
                    rowCounter += 1000;
                    if(column_Cal_Name == string.Empty) 
                    {
                        column_Cal_Name = defaultView[i]["Column_Cal_Name"].ToString();
                        groupStartCounter = rowCounter;
                        iPos = 0;
                    }
                    else if (column_Cal_Name != defaultView[i]["Column_Cal_Name"].ToString() )
                  {
                        column_Cal_Name = defaultView[i]["Column_Cal_Name"].ToString();
                        groupStartCounter = rowCounter;
                        iPos = 0;
                    }
                 else
                    {
                        iPos = iPos+1;
                    }

                    if(Convert.ToBoolean(defaultView[i]["Column_IsCalculate"]) )
                    {
                        // Only rows with Column_Cal_Value above 1 and a Decimal target column are
                        // recalculated.
                        if (decimal.Compare(Convert.ToDecimal(defaultView[i]["Column_Cal_Value"]), decimal.One) > 0)
                        {
                            if (dataTable.Columns[columnName].DataType.Name == "Decimal")
                            {
                                calculatedValue = decimal.Zero;
                                // Columns prefixed with Calculate_ go through ResolveSpecialValue
                                // and the others through EvaluateColumnFormula.
                                if (dataTable.Columns[columnName].DataType.Name == "Decimal" && columnName.StartsWith("Calculate_"))
                                {
                                    calculatedValue = MathRoundDecimal(Convert.ToDecimal(ResolveSpecialValue(defaultView, calPosType, columnName, groupStartCounter, groupStartCounter + iPos)), decimalPlaces);
                                    // A rounded result of exactly -1 appends the column and
                                    // position type to msg and leaves the row's value unchanged.
                                    if (decimal.Compare(calculatedValue, decimal.MinusOne) == 0)
                                    {
                                        msg = msg + "." + columnName + "." + calPosType + ".";
                                    }
                                    else if (!decimal.Equals(Convert.ToDecimal(defaultView[i][columnName]), calculatedValue) || !decimal.Equals(MathRoundDecimal(Convert.ToDecimal(defaultView[i][columnName]), decimalPlaces), calculatedValue))
                                    {
                                        // The value is written only when the stored value differs
                                        // from the result either raw or after rounding, so rows
                                        // already holding it are not marked.
                                        defaultView[i][columnName] = calculatedValue;
                                        isChange = true;
                                    }
                                }
                                else
                                {
                                    calculatedValue = MathRoundDecimal(Convert.ToDecimal(EvaluateColumnFormula(defaultView, calPosType, columnName, groupStartCounter, groupStartCounter + iPos)), decimalPlaces);
                                    if (!decimal.Equals(Convert.ToDecimal(defaultView[i][columnName]), calculatedValue) || !decimal.Equals(MathRoundDecimal(Convert.ToDecimal(defaultView[i][columnName]), decimalPlaces), calculatedValue))
                                    {
                                        defaultView[i][columnName] = calculatedValue;
                                        isChange = true;
                                    }
                                }
                            }
                        }
                    }
                    if (isChange)
                    {
                         // Type_Edit set to 1 flags the row as changed, and EndEdit commits the
                         // edit opened through the DataRowView.
                         defaultView[i]["Type_Edit"] = 1;
                       
                        defaultView[i].EndEdit();
                    }
                }
                // Clearing the filter lets later readers of DefaultView see every row again.
                defaultView.RowFilter = "";
                defaultView.Sort = "Row_Pos,Column_Pos_[_Direction";
            }
            catch (Exception exception)
            {
                // Errors propagate to the caller. RunFormulaExpression catches them, removes its
                // temporary column and puts the message into msg.
                throw exception;
            }
        }
    }
}
