/*
 * Fills a result column of a DataTable row by row from a date formula: either formatting a date,
 * adding a whole number of units to a date, or taking the difference between two dates.
 * ApplyColumnFormula reads two '*'-separated operands from the expression, each either a bracketed
 * column name or a literal. It then walks the rows, reads column operands from each row, and
 * writes each row's result through SetValue. The first validation failure puts a localized message
 * into xMessage and returns false, and any rows already handled by then keep their new values.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {
        /// <summary>
        /// xFormulaType selects the operation: "DATEFORMAT", any type starting with "DATEADD", or
        /// else a date difference. Every error message has the shape "result column : expression -
        /// localized text", often followed by the offending value.
        /// </summary>
        private static bool ApplyColumnFormula(GARRERIAMain xApplication, DataTable xDatasource, string xFormulaType, String xFormulaExpression, string xResultColumnName, ref string xMessage)
        {
            // The expression must split into exactly three comma-separated parts, and the operands
            // are taken from the first part.
            String[] mySplit = xFormulaExpression.Split((',').ToString().ToCharArray());
            if (mySplit.Length != 3)
            {
                xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageExpressionNotValid", "The expression is not valid.");
                return false;
            }
            // This is the type name of the result column, such as "String" or "Int32". It is read
            // only when an operand is empty, to choose between writing "" and writing 0.
            string mySourceDataType = xDatasource.Columns[xResultColumnName].DataType.Name;
            // The ...ColumnName variables hold the operand column's data type name, not the column
            // name, and stay empty when the operand is a literal. The column name itself goes into
            // myFirstValue and mySecondValue.
            string myFirstColumnName = String.Empty;
            string myFirstValue = String.Empty;
            object myFirstValueValue = String.Empty;
            string mySecondColumnName = String.Empty;
            string mySecondValue = String.Empty;
            object mySecondValueValue = String.Empty;
            // The first part must hold exactly two operands. For example, "[START]*[END]" gives
            // two column references, while "5*[DUE]" gives the literal "5" and the column DUE.
            String[] myTemp = mySplit[0].Trim().Split(("*").ToCharArray());
            if (myTemp.Length != 2)
            {
                xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageExpressionNotValid", "The expression is not valid.");
                return false;
            }
            // Only a token wrapped in both brackets is a column reference, and its name is
            // upper-cased before lookup. A token such as "[abc" that lacks the closing bracket
            // drops to the literal branch and keeps its bracket.
            if (myTemp[0].Trim().StartsWith("["))
            {
                if (myTemp[0].Trim().EndsWith("]"))
                {
                    myFirstValue = myTemp[0].Trim().ToUpper().Replace("]", "").Replace("[", "");
                    if (!xDatasource.Columns.Contains(myFirstValue))
                    {
                        xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageColumnNotExpressionforColumn", "The column does not exist.") + " : " + myFirstValue;
                        return false;
                    }
                    myFirstColumnName = xDatasource.Columns[myFirstValue].DataType.Name;
                } else
                {
                    myFirstValueValue = myTemp[0].Trim().Replace("*", "");
                }
            } else
            {
                myFirstValueValue = myTemp[0].Trim().Replace("*", "");
            }
            // The second operand follows the same column-or-literal rules as the first.
            if (myTemp[1].Trim().StartsWith("["))
            {
                if (myTemp[1].Trim().EndsWith("]"))
                {
                    mySecondValue = myTemp[1].Trim().ToUpper().Replace("]", "").Replace("[", "");
                    if (!xDatasource.Columns.Contains(mySecondValue))
                    {
                        xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageColumnNotExpressionforColumn", "The column does not exist.") + " : " + mySecondValue;
                        return false;
                    }
                    mySecondColumnName = xDatasource.Columns[mySecondValue].DataType.Name;
                } else
                {
                    mySecondValueValue = myTemp[1].Trim().Replace("*", "");
                }
            } else
            {
                mySecondValueValue = myTemp[1].Trim().Replace("*", "");
            }
            // myFirstValueValue is reused in each row as scratch space for the result, so the
            // first literal is saved here and restored on every row. The second literal is never
            // overwritten, so it needs no copy.
            object myFirstConstant = myFirstValueValue;
            foreach (DataRow myRow in xDatasource.Rows)
            {
                // Deleted rows are skipped because reading their current values throws.
                if (myRow.RowState != DataRowState.Deleted)
                {
                    // When the table has an ISCALC column, rows with it set to true are left
                    // untouched.
                    if (!(xDatasource.Columns.Contains("ISCALC") && Convert.ToBoolean(myRow["ISCALC"]) == true))
                    {
                        // Column operands may only be DateTime or String columns. The check runs
                        // inside the loop, so it fails on the first eligible row and never fires
                        // when no row is eligible.
                        if (myFirstColumnName != string.Empty)
                        {
                            if (myFirstColumnName != "DateTime")
                            {
                                if (myFirstColumnName != "String")
                                {
                                    xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageValueNotValid", "The value is not valid.") + " : " + myFirstValue + " - " + myFirstColumnName;
                                    return false;
                                }
                            }
                        }
                        // A column operand is read fresh from each row, while a literal is
                        // restored from the saved constant.
                        if (myFirstColumnName != string.Empty)
                        {
                            myFirstValueValue = myRow[myFirstValue];
                        } else
                        {
                            myFirstValueValue = myFirstConstant;
                        }
                        if (mySecondColumnName != string.Empty)
                        {
                            if (mySecondColumnName != "DateTime")
                            {
                                if (mySecondColumnName != "String")
                                {
                                    xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageValueNotValid", "The value is not valid.") + " : " + mySecondValue + " - " + mySecondColumnName;
                                    return false;
                                }
                            }
                        }
                        if (mySecondColumnName != string.Empty)
                        {
                            mySecondValueValue = myRow[mySecondValue];
                        }
                        // For DATEFORMAT, the first operand is the date and the second is a .NET
                        // date format string. For example, "yyyyMMdd" turns a parsed date into an
                        // eight-digit text.
                        if (xFormulaType == "DATEFORMAT")
                        {
                            // A DBNull cell prints as an empty string, so empty cells as well as
                            // null values store 0 instead of text.
                            if (myFirstValueValue == null || myFirstValueValue.ToString() == string.Empty)
                            {
                                myFirstValueValue = 0;
                            } else
                            {
                                DateTime myDate = DateTime.Now;
                                // DateTime.TryParse uses the current culture, so the accepted date
                                // text depends on the machine's settings.
                                if (!DateTime.TryParse(myFirstValueValue.ToString(), out myDate))
                                {
                                    xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageValueNotValid", "The value is not valid.") + " : " + myFirstValueValue.ToString();
                                    return false;
                                }
                                try
                                {
                                    // An invalid format string makes ToString throw a
                                    // FormatException, which is turned into the format error
                                    // message.
                                    myFirstValueValue = myDate.ToString(mySecondValueValue.ToString());
                                }
                                catch (Exception ex)
                                {
                                    xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageFormatNotValid", "The format is not valid.") + " : " + mySecondValueValue.ToString() + " : " + ex.Message;
                                    return false;
                                }
                            }
                            SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                        } else if (xFormulaType.StartsWith("DATEADD"))
                        {
                            // For DATEADD types, the first operand is the integer amount and the
                            // second is the date. For example, "-2*[DUE]" with DATEADDDAY gives
                            // the date two days before DUE. The prefix test above is
                            // case-sensitive, but the switch below upper-cases the type.
                            int myNumber = 0;
                            // An empty or DBNull amount fails here with the number error, unlike
                            // DATEFORMAT, which turns an empty value into 0.
                            if (!int.TryParse(myFirstValueValue.ToString(), out myNumber))
                            {
                                xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageNumberNotValid", "The number is not valid.") + " : " + myFirstValueValue.ToString();
                                return false;
                            }
                            DateTime myDate = DateTime.Now;
                            if (!DateTime.TryParse(mySecondValueValue.ToString(), out myDate))
                            {
                                xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageValueNotValid", "The value is not valid.") + " : " + mySecondValueValue.ToString();
                                return false;
                            }
                            // A DATEADD type whose suffix matches none of these cases writes
                            // nothing for the row, and the loop goes on.
                            switch (xFormulaType.ToUpper())
                            {
                                case "DATEADDDAY":
                                    SetValue(myRow, xResultColumnName, myDate.AddDays(myNumber), false, 0);
                                    break;
                                case "DATEADDMONTH":
                                    // AddMonths keeps the day where it can and otherwise moves it
                                    // to the last day of the target month, so day 31 plus one
                                    // month lands on the 30th, 29th or 28th.
                                    SetValue(myRow, xResultColumnName, myDate.AddMonths(myNumber), false, 0);
                                    break;
                                case "DATEADDYEAR":
                                    SetValue(myRow, xResultColumnName, myDate.AddYears(myNumber), false, 0);
                                    break;
                                case "DATEADDHOUR":
                                    SetValue(myRow, xResultColumnName, myDate.AddHours(myNumber), false, 0);
                                    break;
                                case "DATEADDMINUTE":
                                    SetValue(myRow, xResultColumnName, myDate.AddMinutes(myNumber), false, 0);
                                    break;
                                case "DATEADDSECOND":
                                    SetValue(myRow, xResultColumnName, myDate.AddSeconds(myNumber), false, 0);
                                    break;
                            }
                        } else if (myFirstValueValue == null || myFirstValueValue.ToString() == string.Empty || mySecondValueValue == null || mySecondValueValue.ToString() == string.Empty)
                        {
                            // Every remaining formula type takes this path. An empty or DBNull
                            // operand gives "" in a String result column and 0 in any other
                            // column, without parsing either date.
                            if (mySourceDataType == "String")
                            {
                                myFirstValueValue = string.Empty;
                            } else
                            {
                                myFirstValueValue = 0;
                            }
                            SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                        } else
                        {
                            // For differences, the first operand is the start and the second is
                            // the end, so the result is negative when the end comes before the
                            // start.
                            DateTime myFromDate = DateTime.Now;
                            if (!DateTime.TryParse(myFirstValueValue.ToString(), out myFromDate))
                            {
                                xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageValueNotValid", "The value is not valid.") + " : " + myFirstValueValue.ToString();
                                return false;
                            }
                            DateTime myToDate = DateTime.Now;
                            if (!DateTime.TryParse(mySecondValueValue.ToString(), out myToDate))
                            {
                                xMessage = xResultColumnName + " : " + xFormulaExpression + " - " + xApplication.ResourceManager.GetLocalizedText("MessageValueNotValid", "The value is not valid.") + " : " + mySecondValueValue.ToString();
                                return false;
                            }
                            // The span is end minus start. The DAY, HOUR, MINUTE and SECOND cases
                            // below read this span, while MONTH and YEAR use only the calendar
                            // fields.
                            TimeSpan xTimeSpan = myToDate.Subtract(myFromDate);
                            switch (xFormulaType.ToUpper())
                            {
                                // TimeSpan.Days counts whole days and truncates toward zero. A
                                // span of 1 day 23 hours gives 1, and minus 1 day 23 hours gives
                                // -1.
                                case "DATEDIFFDAY":
                                    myFirstValueValue = xTimeSpan.Days;
                                    SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                                    break;
                                case "DATEDIFFMONTH":
                                    // This counts month boundaries crossed and ignores the day.
                                    // For example, from month 11 of year Y to month 2 of year Y+1
                                    // gives (Y+1)*12+2 - (Y*12+11) = 3, even when the two days are
                                    // far apart.
                                    myFirstValueValue = myToDate.Year * 12 + myToDate.Month - (myFromDate.Year * 12 + myFromDate.Month);
                                    SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                                    break;
                                case "DATEDIFFYEAR":
                                    // Only the year numbers are compared, so a December start and
                                    // a January end in the next year give 1.
                                    myFirstValueValue = myToDate.Year - myFromDate.Year;
                                    SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                                    break;
                                case "DATEDIFFHOUR":
                                    // The cast to int truncates toward zero, so a span of 90
                                    // minutes gives 1 hour and 59 seconds gives 0 minutes.
                                    myFirstValueValue = (int)xTimeSpan.TotalHours;
                                    SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                                    break;
                                case "DATEDIFFMINUTE":
                                    myFirstValueValue = (int)xTimeSpan.TotalMinutes;
                                    SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                                    break;
                                case "DATEDIFFSECOND":
                                    myFirstValueValue = (int)xTimeSpan.TotalSeconds;
                                    SetValue(myRow, xResultColumnName, myFirstValueValue, false, 0);
                                    break;
                            }
                        }
                    }
                }
            }
            // The method reaches true only after every row has been walked without a validation
            // failure.
            return true;
        }
    }
}
