/*
 * Computes one date-based formula column for a single DataRow. The formula must have three
 * '|'-separated parts, and the middle part holds two comma-separated arguments; each argument is
 * either a bracketed column name, which is read from the row, or a quoted or bare literal. For
 * DATE_DIFF the first date is formatted with the second argument as a format string. Otherwise the
 * difference between the two dates is taken in days, months, years, hours, minutes or seconds. The
 * result is passed to SetValue, and a true return means an error whose text is placed in
 * errorMessage.
 */
using System;
using System.Text;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// 数据表公式列
    /// </summary>
    public partial class MiroRiaFormulaColumn
    {
        /// <summary>
        /// 计算公式列（例如：差值、年份、月份等)
        /// </summary>
        /// <param name="columnName">公式列</param>
        /// <returns>返回是否有错误，错误消息通过errorMessage返回</returns>
        private static bool ApplyColumnFormula(
          GARRERIAMain main,
          DataRow row,
          string aggregateOperation,
          string formula,
          string columnName,
          ref string errorMessage)
        {
            // Errors found by the parsing and validation steps are returned through errorMessage;
            // any other exception is rethrown to the caller.
            try
            {
                string formulaText = formula;
                char[] partSeparators = new char[1] { '|' };
                int partSeparatorIndex = 0;
                char partSeparator = '|';
                partSeparators[partSeparatorIndex] = partSeparator;
                // Only the middle part is read later, so "X|[A],[B]|Y" yields the argument text
                // "[A],[B]" while the outer parts just have to exist.
                string[] formulaParts = formulaText.Split(partSeparators);
                if (formulaParts.Length != 3)
                {
                    errorMessage = string.Concat(new string[5]
                    {
            columnName,
            "：",
            formula,
            "——",
            main.ResourceManager.GetString("FormulaErrorColumn")
                    });
                    return true;
                }
                // The target column's type name matters only when an input is empty, where it
                // picks an empty string or 0 as the stored value.
                string type = row.Table.Columns[columnName].DataType.Name;
                // An empty column-type string marks an argument as a literal; the checks at the
                // type validation and value fetch depend on that.
                string firstColumnType = string.Empty;
                string firstColumn = string.Empty;
                object firstValue = string.Empty;
                string secondColumnType = string.Empty;
                string secondColumn = string.Empty;
                object secondValue = string.Empty;
                char[] argumentSeparators = new char[1] { ',' };
                int argumentSeparatorIndex = 0;
                char argumentSeparator = ',';
                argumentSeparators[argumentSeparatorIndex] = argumentSeparator;
                // Exactly two arguments are required, so a literal containing a comma, such as a
                // format string, makes the count wrong and fails here.
                string[] arguments = formulaParts[1].Trim().Split(argumentSeparators);
                if (arguments.Length != 2)
                {
                    errorMessage = string.Concat(new string[5]
                    {
            columnName,
            "：",
            formula,
            "——",
            main.ResourceManager.GetString("FormulaErrorColumn")
                    });
                    return true;
                }
                if (arguments[0].Trim().StartsWith("[") && arguments[0].Trim().EndsWith("]"))
                {
                    // Brackets are removed and the name is upper-cased, so "[start]" is looked up
                    // as "START".
                    firstColumn = arguments[0].Trim().ToUpper().Replace("]", "").Replace("[", "");
                    if (!row.Table.Columns.Contains(firstColumn))
                    {
                        errorMessage = string.Concat(new string[7]
                        {
              columnName,
              "：",
              formula,
              "——",
              main.ResourceManager.GetString("ColumnName"),
              "：",
              firstColumn
                        });
                        return true;
                    }
                    firstColumnType = row.Table.Columns[firstColumn].DataType.Name;
                }
                else
                {
                    // Double quotes are removed from literals, so "\"yyyy-MM\"" becomes yyyy-MM.
                    firstValue = arguments[0].Trim().Replace("\"", "");
                }
                if (arguments[1].Trim().StartsWith("[") && arguments[1].Trim().EndsWith("]"))
                {
                    secondColumn = arguments[1].Trim().ToUpper().Replace("]", "").Replace("[", "");
                    if (!row.Table.Columns.Contains(secondColumn))
                    {
                        errorMessage = string.Concat(new string[7]
                        {
              columnName,
              "：",
              formula,
              "——",
              main.ResourceManager.GetString("ColumnName"),
              "：",
              secondColumn
                        });
                        return true;
                    }
                    secondColumnType = row.Table.Columns[secondColumn].DataType.Name;
                }
                else
                {
                    secondValue = arguments[1].Trim().Replace("\"", "");
                }
                // A column argument is accepted only if its DataType.Name is String or DateTime;
                // literals skip this check because their type string stays empty.
                if (!string.Empty.Equals(firstColumnType) && !"String".Equals(firstColumnType) && !"DateTime".Equals(firstColumnType))
                {
                    errorMessage = string.Concat(new string[9]
                    {
            columnName,
            "：",
            formula,
            "——",
            main.ResourceManager.GetString("FormulaErrorColumn"),
            "：",
            firstColumn,
            "——",
            firstColumnType
                    });
                    return true;
                }
                // The row value is read only after the type check passes; a database null turns
                // into an empty string through ToString and is then treated as missing.
                if (!string.Empty.Equals(firstColumnType))
                    firstValue = row[firstColumn];
                if (!string.Empty.Equals(secondColumnType) && !"String".Equals(secondColumnType) && !"DateTime".Equals(secondColumnType))
                {
                    errorMessage = string.Concat(new string[9]
                    {
            columnName,
            "：",
            formula,
            "——",
            main.ResourceManager.GetString("FormulaErrorColumn"),
            "：",
            secondColumn,
            "——",
            secondColumnType
                    });
                    return true;
                }
                if (!string.Empty.Equals(secondColumnType))
                    secondValue = row[secondColumn];
                // This name is matched with exact case, unlike the BETWEEN_ operations, which are
                // upper-cased before the switch.
                if ("DATE_DIFF".Equals(aggregateOperation))
                {
                    // A missing first value stores 0 and counts as success, without parsing or
                    // formatting anything.
                    if (firstValue == null || firstValue.ToString().Equals(string.Empty))
                    {
                        firstValue = 0;
                    }
                    else
                    {
                        // The initial value is only a placeholder; TryParse always overwrites it.
                        DateTime date = DateTime.Now;
                        if (!DateTime.TryParse(firstValue.ToString(), out date))
                        {
                            errorMessage = string.Concat(new string[7]
                            {
                columnName,
                "：",
                formula,
                "——",
                main.ResourceManager.GetString("FormulaErrorColumn"),
                "：",
                firstValue.ToString()
                            });
                            return true;
                        }
                        try
                        {
                            // The second argument is used as the DateTime format, so first
                            // "2020-03-05" with second "yyyy" stores "2020".
                            firstValue = date.ToString(secondValue.ToString());
                        }
                        catch (Exception ex)
                        {
                            // An invalid format string throws inside ToString, and the exception
                            // message is added to the error text instead of being thrown.
                            errorMessage = string.Concat(new string[9]
                            {
                columnName,
                "：",
                formula,
                "——",
                main.ResourceManager.GetString("FormulaErrorColumn"),
                "：",
                secondValue.ToString(),
                "：",
                ex.Message
                            });
                            return true;
                        }
                    }
                    SetValue(row, columnName, firstValue);
                }
                else
                {
                    // If either input is empty, the target gets an empty string for String columns
                    // and 0 for any other type, and the row still counts as a success.
                    if (firstValue == null || firstValue.ToString().Equals(string.Empty) || (secondValue == null || secondValue.ToString().Equals(string.Empty)))
                    {
                        if ("String".Equals(type))
                            firstValue = string.Empty;
                        else
                            firstValue = 0;
                        SetValue(row, columnName, firstValue);
                        return false;
                    }
                    DateTime firstDate = DateTime.Now;
                    if (!DateTime.TryParse(firstValue.ToString(), out firstDate))
                    {
                        errorMessage = string.Concat(new string[7]
                        {
              columnName,
              "：",
              formula,
              "——",
              main.ResourceManager.GetString("FormulaErrorColumn"),
              "：",
              firstValue.ToString()
                        });
                        return true;
                    }
                    DateTime secondDate = DateTime.Now;
                    if (!DateTime.TryParse(secondValue.ToString(), out secondDate))
                    {
                        errorMessage = string.Concat(new string[7]
                        {
              columnName,
              "：",
              formula,
              "——",
              main.ResourceManager.GetString("FormulaErrorColumn"),
              "：",
              secondValue.ToString()
                        });
                        return true;
                    }
                    // The difference is second minus first, so results are positive when the
                    // second date is later.
                    TimeSpan timeSpan = secondDate - firstDate;
                    // An operation name that no case matches leaves the row unchanged and returns
                    // false.
                    switch (aggregateOperation.ToUpper())
                    {
                        case "BETWEEN_DAYS":
                            // Days counts whole days only, so 1 day and 23 hours gives 1.
                            firstValue = timeSpan.Days;
                            SetValue(row, columnName, firstValue);
                            break;
                        case "BETWEEN_MONTH":
                            // Months are counted by calendar month and ignore the day: Jan 31 2021
                            // to Feb 1 2021 gives (2021*12+2)-(2021*12+1) = 1.
                            firstValue = secondDate.Year * 12 + secondDate.Month - (firstDate.Year * 12 + firstDate.Month);
                            SetValue(row, columnName, firstValue);
                            break;
                        case "BETWEEN_YEAR":
                            // Years are counted by calendar year, so Dec 31 2020 to Jan 1 2021
                            // gives 1.
                            firstValue = secondDate.Year - firstDate.Year;
                            SetValue(row, columnName, firstValue);
                            break;
                        case "BETWEEN_HOURS":
                            // Hours is the hour part of the span, in the range -23..23, not the
                            // total; 1 day and 2 hours gives 2.
                            firstValue = timeSpan.Hours;
                            SetValue(row, columnName, firstValue);
                            break;
                        case "BETWEEN_MINUTES":
                            // Minutes is only the minute part of the span, so 1 hour and 5 minutes
                            // gives 5.
                            firstValue = timeSpan.Minutes;
                            SetValue(row, columnName, firstValue);
                            break;
                        case "BETWEEN_SECONDS":
                            // Seconds is only the second part of the span, so 2 minutes and 7
                            // seconds gives 7.
                            firstValue = timeSpan.Seconds;
                            SetValue(row, columnName, firstValue);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // False reports success to the caller; every error path returns true before this
            // point.
            return false;
        }
    }
}
