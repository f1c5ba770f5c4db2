/*
 * Helpers for formula columns, all static and sharing no state. EvaluateColumnFormula aggregates
 * one column over an inclusive row range of a DataView, picking the calculation by method name,
 * and ResolveSpecialValue maps the same names to fixed or boundary values. MathRoundDecimal rounds
 * away from zero, including a mode for negative place counts. Execute_SQl_Column runs a query and
 * sets the table's primary key from its column names. Failures surface as a message box, a logged
 * error or the ref error string, and the result is 0 or null.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {

        /// <summary>
        /// Calculate value by method
        /// </summary>
        /// <param name="dataView">Collection of data</param>
        /// <param name="sMethod">Method Calculation</param>
        /// <param name="str_Key_ary">Column name</param>
        /// <param name="iCount_record_from">Record from</param>
        /// <param name="iCount_record_to">Record to</param>
        /// <returns>Return value</returns>
        private static decimal EvaluateColumnFormula(DataView dataView, string sMethod, string str_Key_ary, int iCount_record_from, int iCount_record_to)
        {
            decimal Sum_Column = 0;
            string mthCalculator;
            int iCount=0;

            try
            {
                Sum_Column = 0;
                // Upper-casing makes the method name case-insensitive; a null sMethod throws here,
                // which the catch turns into a message and a 0 result.
                mthCalculator = sMethod.ToUpper();

                switch (mthCalculator)
                {
                    // DISTINCT and any unrecognised method both return 0.
                    case "DISTINCT":
                        Sum_Column = 0;
                        break;

                    case "COUNT":
                        // COUNT reads no data and just counts the inclusive range, so rows 2 to 5
                        // give 4, and a range where to is less than from gives 0.
                        for (int i = iCount_record_from; i <= iCount_record_to; i = i + 1)
                        {
                            Sum_Column = Sum_Column + 1;
                        }
                        break;

                    case "MAX":
                        for (int i = iCount_record_from; i <= iCount_record_to; i++)
                        {
                            // Seeding from the first row rather than from 0 lets an all-negative
                            // range return its real maximum; an empty range leaves 0.
                            if (i == iCount_record_from)
                            {
                                // Convert.ToDecimal fails on DBNull or non-numeric cells, and the
                                // catch then reports the error and returns 0 for the whole
                                // aggregate.
                                Sum_Column = Convert.ToDecimal(dataView[i][str_Key_ary]);
                            }
                            else if (Sum_Column < Convert.ToDecimal(dataView[i][str_Key_ary]))
                            {
                                Sum_Column = Convert.ToDecimal(dataView[i][str_Key_ary]);
                            }
                        }
                        break;

                    case "MIN":
                        for (int i = iCount_record_from; i <= iCount_record_to; i++)
                        {
                            if (i == iCount_record_from)
                            {
                                Sum_Column = Convert.ToDecimal(dataView[i][str_Key_ary]);
                            }
                            else if (Sum_Column > Convert.ToDecimal(dataView[i][str_Key_ary]))
                            {
                                Sum_Column = Convert.ToDecimal(dataView[i][str_Key_ary]);
                            }
                        }
                        break;

                    case "AVG":
                        iCount = 0;
                        // Rows holding 2, 4 and 9 sum to 15 over a count of 3, giving 5.
                        for (int i = iCount_record_from; i <= iCount_record_to; i = i + 1)
                        {
                            iCount = iCount + 1;
                            Sum_Column = Sum_Column + (Convert.ToDecimal(dataView[i][str_Key_ary]));
                        }
                        // This guard avoids dividing by zero when the range is empty, so the
                        // result stays 0.
                        if (iCount > 0)
                        {
                            Sum_Column = Sum_Column / Convert.ToDecimal(iCount);
                        }
                        break;

                    case "FIRST":
                        // FIRST and LAST read a single row with no range check, so an index
                        // outside the view throws and ends in the catch.
                        Sum_Column = Convert.ToDecimal(dataView[iCount_record_from][str_Key_ary]);
                        break;

                    case "LAST":
                        Sum_Column = Convert.ToDecimal(dataView[iCount_record_to][str_Key_ary]);
                        break;

                    case "SUM":
                        for (int i = iCount_record_from; i <= iCount_record_to; i = i + 1)
                        {
                            Sum_Column = Sum_Column + (Convert.ToDecimal(dataView[i][str_Key_ary]));
                        }
                        break;

                    default:
                        Sum_Column = 0;
                        break;
                }

                return Sum_Column;
            }
            catch (Exception ex)
            {
                // The 0 returned on failure cannot be told apart from a genuine zero result.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Get special value by method
        /// </summary>
        /// <param name="dataView">Collection of data</param>
        /// <param name="sMethod">Method Calculation</param>
        /// <param name="str_Key_ary">Column name</param>
        /// <param name="iCount_record_from">Record from</param>
        /// <param name="iCount_record_to">Record to</param>
        /// <returns>Return value</returns>
        private static decimal ResolveSpecialValue(DataView dataView, string sMethod, string str_Key_ary, int iCount_record_from, int iCount_record_to)
        {
            decimal Sum_Column;
            string mthCalculator;

            Sum_Column = 0;
            try
            {
                mthCalculator = sMethod.ToUpper();
                // MIN gives 0 and MAX gives 1, fixed values that need no data.
                if (mthCalculator == "MIN")
                {
                    Sum_Column = 0;
                }
                else if (mthCalculator == "MAX")
                {
                    Sum_Column = 1;
                }
                else if (mthCalculator == "FIRST")
                {
                    // FIRST and LAST read the boundary rows, just as EvaluateColumnFormula does.
                    Sum_Column = Convert.ToDecimal(dataView[iCount_record_from][str_Key_ary]);
                }
                else if (mthCalculator == "LAST")
                {
                    Sum_Column = Convert.ToDecimal(dataView[iCount_record_to][str_Key_ary]);
                }
                else if (mthCalculator == "DISTINCT")
                {
                    Sum_Column = 0;
                }
                else
                {
                    // Any other name, such as SUM or AVG, yields -1.
                    Sum_Column = -1;
                }
                return Sum_Column;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return 0;
            }

         }

        /// <summary>
        /// Math Round by Auto Flag
        /// </summary>
        public static decimal MathRoundDecimal(decimal valueNumber, int decimal_places)
        {
            decimal d_Math;

            try
            {
                d_Math = 0;
                // -99 is a marker that selects the default of 2 places.
                if (decimal_places == -99)
                {
                    decimal_places = 2;
                }
                else if (decimal_places<0)
                {
                    // Other negative counts move one step further, so -1 becomes -2 and -3 becomes
                    // -4.
                    decimal_places = decimal_places + -1;
                }

                if (decimal_places < 0)
                {
                    decimal v1 = 1;
                    // The loop builds 10 raised to the absolute place count, so -2 gives v1 = 100.
                    for (int i = 0; i > decimal_places; i = i - 1)
                    {
                        v1 = v1 * 10;
                    }
                    // The value is scaled down, rounded to 2 places and scaled back. With input
                    // -2, adjusted to -3 and v1 = 1000, 12345.678 becomes 12.345678, then 12.35,
                    // then 12350.
                    d_Math = Math.Round(valueNumber / v1, 2, System.MidpointRounding.AwayFromZero) * v1;
                }
                else
                {
                    d_Math = Math.Round(valueNumber, decimal_places, System.MidpointRounding.AwayFromZero);
                }
                return d_Math;

            }
            catch (Exception ex)
            {
                // A failure is logged under a fixed code and 0 is returned.
                ExceptionManager.SaveLogError("092012", ex);
                return 0;
            }
        }

        /// <summary>
        /// Excute SQL Column
        /// </summary>
        /// <param name="sql">SQL Command</param>
        /// <param name="listKeyTable">Key on list table name</param>
        /// <param name="error">Error Code</param>
        /// <returns>Return value</returns>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, ref string listKeyTable, string sql, ref string error)
        {
            try
            {
                // Clearing error first means an empty string after the call signals success.
                error = string.Empty;
                // Two lists grow in step. listKeyTable, passed back by ref, takes key names with
                // the PRIMARY or PK prefix removed. listKeyTable_name keeps the real column names
                // used to find the key columns.
                string listKeyTable_name = listKeyTable;

                var command = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable resultTable = null;
                try
                {
                    resultTable = ftsmain.DbMain.LoadDataTable(command, "dataTable");
                    string[] strTopic;
                    DataColumn[] colPrimaryKey;

                    try
                    {
                        // The o and Codeall_ columns are appended to whatever key list the caller
                        // passed in.
                        if (resultTable.Columns.Contains("o"))
                        {
                            listKeyTable = (listKeyTable + (listKeyTable == string.Empty ? "o" : ",o"));
                            listKeyTable_name = (listKeyTable_name + (listKeyTable_name == string.Empty ? "o" : ",o"));
                        }
                        if (resultTable.Columns.Contains("Codeall_"))
                        {
                            listKeyTable = (listKeyTable + (listKeyTable == string.Empty ? "Codeall_" : ",Codeall_"));
                            listKeyTable_name = (listKeyTable_name + (listKeyTable_name == string.Empty ? "Codeall_" : ",Codeall_"));
                        }
                        foreach (DataColumn column_ in resultTable.Columns)
                        {
                            // A PRIMARY column replaces everything gathered so far with that
                            // single key, so PRIMARYCode leaves Code and PRIMARYCode. PK columns
                            // that come later in column order still append after it.
                            if (column_.ColumnName.StartsWith("PRIMARY"))
                            {
                                listKeyTable = column_.ColumnName.Replace("PRIMARY", "");
                                listKeyTable_name = column_.ColumnName;
                            }
                            else if (column_.ColumnName.StartsWith("PK"))
                            {
                                // A column named PKItem adds Item to listKeyTable and PKItem to
                                // listKeyTable_name.
                                listKeyTable = (listKeyTable + (listKeyTable == string.Empty ? column_.ColumnName.Replace("PK", "") : "," + column_.ColumnName.Replace("PK", "")));
                                listKeyTable_name = (listKeyTable_name + (listKeyTable_name == string.Empty ? column_.ColumnName : "," + column_.ColumnName));
                            }
                        }

                        strTopic = listKeyTable_name.Split(",".ToCharArray());
                        colPrimaryKey = new DataColumn[strTopic.Length];

                        for (int i = 0; i < strTopic.Length; i++)
                        {
                            if (!resultTable.Columns.Contains(strTopic[i]))
                            {
                                // On this early return the ref listKeyTable already holds the
                                // appended names.
                                error = "Key '" + strTopic[i] + "' fail with " + listKeyTable_name;

                                return null;
                            }
                            else
                            {
                                colPrimaryKey[i] = resultTable.Columns[strTopic[i]];
                            }
                        }

                        // Assigning the primary key throws if the key columns hold duplicate or
                        // null values, and the catch below reports this as a primary key error.
                        resultTable.PrimaryKey = colPrimaryKey;
                    }
                    catch
                    {
                        error = "Add " + listKeyTable_name + " Primary error";
                        return null;
                    }

                    return resultTable;

                }
                catch
                {
                    // Only a failed load reaches this point, because key-setting errors are
                    // handled by the inner catch. The message includes the full SQL text.
                    error = "SQL Error\r\n" + sql;

                    return null;
                }
            }
            catch (GARRERIAException ex)
            {
                // Only a GARRERIAException that escapes the inner handlers, such as one from
                // building the command, is caught here. Its ExceptionID becomes the error.
                error = ex.ExceptionID;
                return null;
            }
        }

    }
}
