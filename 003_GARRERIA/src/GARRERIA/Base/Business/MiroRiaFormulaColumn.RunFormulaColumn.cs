/*
 * Computes the values of one column, or of several target columns named through "Update_" result
 * columns, of an in-memory DataTable from a formula string. After expanding the formula, it picks
 * a route by prefix. "SQL:" keyword formulas go to ApplyColumnFormula or ApplyColumnFormulas.
 * "API:" fetches a JSON table over HTTP, "LOOKUP:" groups and aggregates the table's own rows, and
 * anything else must pass a SELECT syntax check before Execute_SQl_Column runs it. Those last
 * three routes build a result table whose primary key is matched against each live row to write
 * values, then non-decimal position types go through UpdateColumnPosType. Errors travel through
 * msg, and a non-empty msg at the end makes the result false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Base.Utilities;
using System.Net.Http;
using Newtonsoft.Json;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {
        /// <summary>
        /// Returns true when the column was filled and false otherwise, usually with msg set.
        /// listKeyTable names the tblUpdate key columns in the order they match the result table's
        /// primary key. decimalPlaces, with -1 as its default, is forwarded to SetValue and
        /// UpdateColumnPosType.
        /// </summary>
        public static bool RunFormulaColumn(GARRERIAMain garreriaMain, DataTable tblUpdate, string listKeyTable, string columnName, string formula, ref string msg, int decimalPlaces = -1, string calPosType = "", Hashtable Column_Pos_Type = null)
        {
            try
            {
                // An empty formula returns false without setting msg; a formula of only spaces is
                // not caught here and goes on to expansion.
                if (formula == string.Empty)
                    return false;
                else
                {
                    // Expansion comes before every prefix test, so the prefixes are checked on the
                    // expanded text, ignoring case and surrounding spaces.
                    formula = ExpandFormula(tblUpdate, formula);

                    if (formula.Trim().ToUpper().StartsWith("SQL:"))
                    {
                        // A SQL: formula must be exactly two parts split by a carriage return;
                        // "SQL:...\rSUM" yields the keyword SUM, while a third line or no line
                        // break fails with the localized syntax message.
                        string[] sqlFormulas = formula.Split(new char[] { (char)13 });
                        if (sqlFormulas.Length != 2)
                        {
                            msg = garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax") + "|" + columnName + "|" + formula;
                            return false;
                        }
                        else
                        {
                            // The keyword is trimmed and compared in upper case, so " sum "
                            // selects the SUM case.
                            string itemFormula = sqlFormulas[1].Trim();
                            switch (itemFormula.ToUpper())
                            {
                                case "SUM":
                                case "MIN":
                                case "MAX":
                                case "COUNT":
                                case "AVG":
                                case "LAST":
                                case "IF":
                                case "BREAK":
                                case "GROUPBY":
                                case "CASE":
                                case "ISNULL":
                                case "DMYC":
                                case "ELSE":

                                    // The whole formula, not only its first part, is passed along
                                    // with the keyword. SUM forwards the caller's decimalPlaces,
                                    // while GROUPBY, DMYC and LAST pass 0. The other keywords use
                                    // ApplyColumnFormula without decimal places, and any message
                                    // the helpers write into msg makes the method return false at
                                    // the end.
                                    if (itemFormula.ToUpper() == "SUM")
                                        ApplyColumnFormulas(garreriaMain, tblUpdate, "SUM", formula, columnName, ref msg, decimalPlaces);
                                    else if (itemFormula.ToUpper() == "MIN")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "MIN", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "MAX")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "MAX", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "COUNT")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "COUNT", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "AVG")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "AVG", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "CASE")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "CASE", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "ISNULL")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "ISNULL", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "IF")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "IF", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "ELSE")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "ELSE", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "BREAK")
                                        ApplyColumnFormula(garreriaMain, tblUpdate, "BREAK", formula, columnName, ref msg);
                                    else if (itemFormula.ToUpper() == "GROUPBY")
                                        ApplyColumnFormulas(garreriaMain, tblUpdate, "GROUPBY", formula, columnName, ref msg, 0);
                                    else if (itemFormula.ToUpper() == "DMYC")
                                        ApplyColumnFormulas(garreriaMain, tblUpdate, "DMYC", formula, columnName, ref msg, 0);
                                    else if (itemFormula.ToUpper() == "LAST")
                                        ApplyColumnFormulas(garreriaMain, tblUpdate, "LAST", formula, columnName, ref msg, 0);
                                    // A keyword outside this list matches no case, so nothing is
                                    // written and the result depends only on msg at the end.
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Each of the three branches below fills tb; msgDetail is only written by
                        // the SQL execution branch.
                        DataTable tb = null;
                        string msgDetail = string.Empty;

                        if (formula.Trim().ToUpper().StartsWith("API:"))
                        {
                            try
                            {
                                HttpClient httpClient = new HttpClient();
                                // The text after the four-character "API:" prefix is trimmed and
                                // requested with GET, and .Result blocks until the response
                                // arrives.
                                var response = httpClient.GetAsync(formula.Trim().Substring(4).Trim()).Result;
                                // Json.NET converts a JSON array of row objects into a DataTable
                                // whose columns come from the object properties.
                                tb = JsonConvert.DeserializeObject<DataTable>(response.Content.ReadAsStringAsync().Result);
                                // A body of JSON null deserializes to null and is reported here;
                                // request and parse failures land in the catch below instead.
                                if (tb == null)
                                {
                                    msg = string.Format("{0}] Error call api{1}", columnName, formula);
                                    return false;
                                }
                            }
                            catch (Exception ex)
                            {
                                msg = string.Format("{0}] {1}", columnName, ex.Message);
                                return false;
                            }
                        }
                        else if (formula.Trim().ToUpper().StartsWith("LOOKUP:"))
                        {
                            // The marker search runs on an upper-cased copy, so when a condition
                            // is found both the formula and the filter continue in upper case.
                            string Condition = formula.ToUpper();
                            // Splitting on the marker gives the aggregate part and the filter;
                            // "LOOKUP:SUM:AMT|CUST\rX LOOKUP:STATUS='A'" yields "SUM:AMT|CUST\rX "
                            // and "STATUS='A'", the empty leading entry being dropped.
                            string[] flookup = Condition.Split(new String[] { "LOOKUP:" }, StringSplitOptions.RemoveEmptyEntries);
                            string SqlCondition = string.Empty;
                            // With a single marker only one entry remains, so the formula keeps
                            // its original case and its LOOKUP prefix, which the LOOKUP test below
                            // then reads as the operation.
                            if (flookup.Length == 2)
                            {
                                formula = flookup[0].Trim();
                                SqlCondition = flookup[1].Trim();
                            }
                            // As in the SQL: form, a carriage return must split the formula into
                            // exactly two parts, and only the first part is used below.
                            string[] sqlFormulas = formula.Split(new char[] { (char)13 });
                            if (sqlFormulas.Length != 2)
                            {
                                msg = garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax") + "|" + columnName + "|" + formula;
                                return false;
                            }
                            string tableName = sqlFormulas[0].Trim();
                            string aggregateOperation = string.Empty;
                            // The operation word is matched case-sensitively, and SUMMARY is
                            // tested before SUM because "SUMMARY" also starts with "SUM".
                            if (tableName.StartsWith("LOOKUP"))
                            {
                                aggregateOperation = "LOOKUP";
                                tableName = tableName.Substring("LOOKUP".Length).Replace(":", "").Trim();
                            }
                            else if (tableName.StartsWith("SUMMARY"))
                            {
                                // SUMMARY has no branch of its own in the aggregation and falls
                                // through to the sum.
                                aggregateOperation = "SUMMARY";
                                tableName = tableName.Substring("SUMMARY".Length).Replace(":", "").Trim();
                            }
                            else if (tableName.StartsWith("SUM"))
                            {
                                aggregateOperation = "SUM";
                                // Only the prefix word is removed, but every colon is stripped.
                                tableName = tableName.Substring("SUM".Length).Replace(":", "").Trim();
                            }
                            else if (tableName.StartsWith("COUNT"))
                            {
                                aggregateOperation = "COUNT";
                                tableName = tableName.Substring("COUNT".Length).Replace(":", "").Trim();
                            }
                            else if (tableName.StartsWith("MIN"))
                            {
                                aggregateOperation = "MIN";
                                tableName = tableName.Substring("MIN".Length).Replace(":", "").Trim();
                            }
                            else if (tableName.StartsWith("MAX"))
                            {
                                aggregateOperation = "MAX";
                                tableName = tableName.Substring("MAX".Length).Replace(":", "").Trim();
                            }
                            else if (tableName.StartsWith("AVG"))
                            {
                                aggregateOperation = "AVG";
                                tableName = tableName.Substring("AVG".Length).Replace(":", "").Trim();
                            }
                            else
                            {
                                // Any other leading word is a syntax error.
                                msg = garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax") + "|" + columnName + "|" + formula;
                                return false;
                            }
                            // What remains must be "target|keys"; with "AMT|CUST,YEAR", AMT is
                            // aggregated for each distinct CUST and YEAR pair.
                            string[] lookupParts = tableName.Split(new char[] { '|' });
                            if (lookupParts.Length != 2)
                            {
                                msg = garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax") + "|" + columnName + "|" + formula;
                                return false;
                            }
                            string aggregateTarget = lookupParts[0].Trim();
                            string[] groupKeyColumns = lookupParts[1].Trim().Split(',');
                            // An empty key list after the bar is rejected here.
                            if (lookupParts[1].Trim() == string.Empty)
                            {
                                msg = garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax") + "|" + columnName + "|" + formula;
                                return false;
                            }
                            tb = new DataTable();
                            // tạo datatable
                            DataColumn tempColumn;
                            // tb's primary key is built from the key columns in the order written,
                            // which is the order Rows.Find expects its values in below.
                            DataColumn[] colPrimaryKey = new DataColumn[groupKeyColumns.Length];
                            for (int i = 0; i < groupKeyColumns.Length; i++)
                            {
                                // Every key column must exist in tblUpdate; the first missing one
                                // stops the method with its name in msg.
                                if (!tblUpdate.Columns.Contains(groupKeyColumns[i].Trim()))
                                {
                                    msg = garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax") + "|" + columnName + "|" + formula + "|" + string.Format("Column name {0} not exist", groupKeyColumns[i].Trim());
                                    return false;
                                }
                                else
                                {
                                    // Each key column copies the type and default value of its
                                    // source column, so values read from tblUpdate rows are stored
                                    // and compared with the same type.
                                    tempColumn = new DataColumn(groupKeyColumns[i].Trim());
                                    //Note: không cho phép datatype ở table riêng, sẽ sử dụng datatype ở table gốc
                                    tempColumn.DataType = tblUpdate.Columns[groupKeyColumns[i].Trim()].DataType;
                                    tempColumn.DefaultValue = tblUpdate.Columns[groupKeyColumns[i].Trim()].DefaultValue;
                                    tb.Columns.Add(tempColumn);
                                    // The key names are appended to listKeyTable, comma-separated,
                                    // and the matching loop reads keys from that list by position.
                                    listKeyTable = listKeyTable + (listKeyTable == string.Empty ? groupKeyColumns[i].Trim() : "," + groupKeyColumns[i].Trim());
                                    colPrimaryKey[i] = tb.Columns[groupKeyColumns[i].Trim()];
                                }
                            }
                            tb.PrimaryKey = colPrimaryKey;
                            // The aggregated column is added after the keys, so its index equals
                            // the key count, which is the index the matching loop reads when there
                            // are no Update_ columns.
                            if (!tblUpdate.Columns.Contains(aggregateTarget))
                            {
                                msg = garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax") + "|" + columnName + "|" + formula + "|" + string.Format("Column name {0} not exist", aggregateTarget);
                                return false;
                            }
                            else
                            {
                                tempColumn = new DataColumn(aggregateTarget);
                                tempColumn.DataType = tblUpdate.Columns[aggregateTarget].DataType;
                                tempColumn.DefaultValue = tblUpdate.Columns[aggregateTarget].DefaultValue;
                                tb.Columns.Add(tempColumn);
                            }

                            // Without a filter the aggregation runs over every row of tblUpdate.
                            DataTable dt = tblUpdate;
                            // update where
                            if (!string.IsNullOrEmpty(SqlCondition))
                            {
                                // The filter uses DataTable.Select expression syntax; an invalid
                                // expression or unknown column throws and is reported together
                                // with the filter text.
                                try
                                {
                                    // A filter that matches no row leaves an empty copy of the
                                    // table's structure.
                                    DataRow[] drs = tblUpdate.Select(SqlCondition);
                                    dt = drs.Length > 0 ? drs.CopyToDataTable() : tblUpdate.Clone();
                                }
                                catch (Exception ex1)
                                {
                                    msg = string.Format("{0}] {1}] {2} {3}-{4}", columnName, garreriaMain.ResourceManager.GetLocalizedText("MsgFormularColumn1", "Error syntax"), formula, SqlCondition, ex1.Message);
                                    return false;
                                }
                            }
                            // tao du lieu
                            string[] groupByColumns = groupKeyColumns;
                            // Rows are added to tb inside the projection, and the matching below
                            // reads tb. With no rows in dt, tb stays empty.
                            List<DataRow> dtJoin = dt.AsEnumerable()
                                .GroupBy(g => new NTuple<object>(groupByColumns.Select(p => g.Field<object>(p.Trim())).ToArray()))
                                .Select(group =>
                                {
                                    DataRow r = tb.NewRow();
                                    // Key values are copied from the group's first row, since
                                    // every row of a group shares them.
                                    DataRow first = group.First();
                                    for (int i = 0; i < groupByColumns.Length; i++)
                                        r[groupByColumns[i].Trim()] = first[groupByColumns[i].Trim()];

                                    // DBNull values are dropped before aggregating; for rows with
                                    // AMT 5, 7 and null under CUST A, values holds 5 and 7.
                                    List<object> values = group.Select(p => p[aggregateTarget]).Where(p => p != DBNull.Value).ToList();
                                    // COUNT counts only non-null values, so a group holding
                                    // nothing but nulls stores 0, while the other operations leave
                                    // the column's default value when values is empty.
                                    if (aggregateOperation == "COUNT")
                                        r[aggregateTarget] = values.Count;
                                    else if (values.Count > 0)
                                    {
                                        // LOOKUP keeps the last non-null value in row order. MIN,
                                        // MAX, AVG and the sum convert each value to decimal, so 5
                                        // and 7 give 12 for SUM and 6 for AVG, and a non-numeric
                                        // value throws to the outer catch.
                                        if (aggregateOperation == "LOOKUP")
                                            r[aggregateTarget] = values.Last();
                                        else if (aggregateOperation == "MIN")
                                            r[aggregateTarget] = values.Min(p => Convert.ToDecimal(p));
                                        else if (aggregateOperation == "MAX")
                                            r[aggregateTarget] = values.Max(p => Convert.ToDecimal(p));
                                        else if (aggregateOperation == "AVG")
                                            r[aggregateTarget] = values.Average(p => Convert.ToDecimal(p));
                                        else
                                            r[aggregateTarget] = values.Sum(p => Convert.ToDecimal(p));
                                    }
                                    // Adding the row here is what fills tb, and ToList forces
                                    // every group to run.
                                    tb.Rows.Add(r);

                                    return r;
                                })
                                .ToList();
                        }
                        else
                        {
                            // Any other formula must pass the SELECT syntax check before it is
                            // executed; the message shows the two accepted forms.
                            if (!Functions.CheckSyntaxSelectSQL(formula))
                            {
                                msg = string.Format("{0}]Sql [{1}] error , Syntax: [SQL:Select...] or [API:http://...]", columnName, formula);
                                return false;
                            }
                            // Execution may change listKeyTable through ref, and a non-empty
                            // msgDetail marks a failure, in which case tb is ignored.
                            tb = Execute_SQl_Column(garreriaMain, ref listKeyTable, formula, ref msgDetail);

                            if (msgDetail != string.Empty)
                            {
                                msg = columnName + "|" + msgDetail;
                                return false;
                            }
                        }

                        // Keys are read by position, so lstTableLinkFields[k] must name the
                        // tblUpdate column holding the value of tb's k-th primary key column.
                        string[] lstTableLinkFields = listKeyTable.Split(',');

                        if (tb == null)
                        {
                            // A message already set is kept; otherwise a no-data message is
                            // written.
                            if (msg == string.Empty)
                            {
                                msg = string.Format("{0}]Sql not data", columnName);
                            }
                            return false;
                        }
                        else
                        {
                            // The result needs at least one column beyond its primary key to hold
                            // a value; a two-key table needs at least three columns.
                            if (tb.Columns.Count < tb.PrimaryKey.Length + 1)
                            {
                                msg = columnName + "]The number of columns should be " + tb.Columns.Count.ToString() + " greater than the column list index " + tb.PrimaryKey.Length.ToString() + "+" + 1.ToString();
                                return false;
                            }

                            ArrayList alColumns = new ArrayList();

                            // A result column named "Update_X" targets column X of tblUpdate when
                            // X exists there; Update_ names without a matching column are ignored.
                            foreach (DataColumn col in tb.Columns)
                            {
                                if (col.ColumnName.StartsWith("Update_"))
                                {
                                    if (tblUpdate.Columns.Contains(col.ColumnName.Replace("Update_", "")))
                                    {
                                        alColumns.Add(col.ColumnName.Replace("Update_", ""));
                                    }
                                }
                            }

                            // An empty result clears the target columns of every row to an empty
                            // value, applies the position types and returns true directly, so a
                            // message set in this branch does not change the result.
                            if (tb.Rows.Count < 1)
                            {
                                foreach (DataRow row in tblUpdate.Rows)
                                {
                                    // When Update_ columns exist they are cleared instead of
                                    // columnName.
                                    if (alColumns.Count > 0)
                                    {
                                        for (int k = 0; k < alColumns.Count; k++)
                                            SetValue(row, alColumns[k].ToString(), "", true);
                                    }
                                    else
                                        SetValue(row, columnName, "", true);
                                }

                                if (alColumns.Count > 0)
                                {
                                    for (int j = 0; j < alColumns.Count; j++)
                                    {
                                        // When a per-column map is given, its entry replaces
                                        // calPosType, and a column missing from the map gets an
                                        // empty type and is skipped; without a map the caller's
                                        // calPosType applies to every column.
                                        if (Column_Pos_Type != null)
                                        {
                                            calPosType = string.Empty;
                                            if (Column_Pos_Type.ContainsKey(alColumns[j].ToString()))
                                                calPosType = Column_Pos_Type[alColumns[j].ToString()].ToString();
                                        }
                                        if (calPosType != string.Empty)
                                        {
                                            // The decimal position type is skipped here; every
                                            // other non-empty type goes to UpdateColumnPosType.
                                            if (calPosType != CommonData.Const_Cal_Pos_Type_Decimal)
                                                UpdateColumnPosType(tblUpdate, alColumns[j].ToString(), ref msg, calPosType, decimalPlaces);
                                        }
                                    }
                                }
                                else
                                {
                                    // The same rule applies to the single column named by
                                    // columnName.
                                    if (Column_Pos_Type != null)
                                    {
                                        calPosType = string.Empty;
                                        if (Column_Pos_Type.ContainsKey(columnName))
                                            calPosType = Column_Pos_Type[columnName].ToString();
                                    }
                                    if (calPosType != string.Empty)
                                    {
                                        if (calPosType != CommonData.Const_Cal_Pos_Type_Decimal)
                                            UpdateColumnPosType(tblUpdate, columnName, ref msg, calPosType, decimalPlaces);
                                    }
                                }

                                return true;
                            }

                            // One buffer holds each row's key values in turn; its length is tb's
                            // primary key size.
                            object[] values = new object[tb.PrimaryKey.Length];

                            foreach (DataRow row in tblUpdate.Rows)
                            {
                                // Deleted rows are skipped, since reading current values of a
                                // deleted DataRow throws.
                                if (!(Convert.ToBoolean(row.RowState == DataRowState.Deleted))) // bỏ qua bản ghi xóa
                                {
                                    // Rows are also skipped when tblUpdate has the Const_Check
                                    // column and it is true for the row; such rows keep their old
                                    // values.
                                    if ((!(tblUpdate.Columns.Contains(CommonData.Const_Check)))
                                            || (!(Convert.ToBoolean(row[CommonData.Const_Check])))) // nếu không có field xóa thì tính toán, bỏ qua bản ghi xóa
                                    {
                                        try
                                        {
                                            // Key values are taken from the row by name and placed
                                            // in primary key order for Find.
                                            for (int k = 0; k < tb.PrimaryKey.Length; k++)
                                                values[k] = row[lstTableLinkFields[k]];

                                            // Find relies on tb's primary key; on the LOOKUP route
                                            // it was set from the key columns above.
                                            DataRow tbRow = tb.Rows.Find(values);

                                            // A match writes each Update_X column into X or,
                                            // without them, the column just after the keys into
                                            // columnName; with key CUST and a LOOKUP SUM row (A,
                                            // 12), rows of customer A receive 12.
                                            if (tbRow != null)
                                            {
                                                if (alColumns.Count > 0)
                                                {
                                                    for (int k = 0; k < alColumns.Count; k++)
                                                    {
                                                        SetValue(row, alColumns[k].ToString(), tbRow["Update_" + alColumns[k].ToString()], true, decimalPlaces);
                                                    }
                                                }
                                                else
                                                    SetValue(row, columnName, tbRow[lstTableLinkFields.Length], true, decimalPlaces);
                                            }
                                            else
                                            {
                                                // A row without a match gets an empty value in the
                                                // same target columns instead of keeping its
                                                // previous value.
                                                if (alColumns.Count > 0)
                                                {
                                                    for (int k = 0; k < alColumns.Count; k++)
                                                        SetValue(row, alColumns[k].ToString(), "", true);
                                                }
                                                else
                                                    SetValue(row, columnName, "", true);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure stops at the first failing row, and rows
                                            // already written keep their new values.
                                            msg = ex.Message;
                                            return false;
                                        }
                                    }
                                }
                            }

                            // After all rows are written, position types are applied to each
                            // target column under the same rules as in the empty-result branch.
                            if (alColumns.Count > 0)
                            {
                                for (int j = 0; j < alColumns.Count; j++)
                                {
                                    if (Column_Pos_Type != null)
                                    {
                                        calPosType = string.Empty;
                                        if (Column_Pos_Type.ContainsKey(alColumns[j].ToString()))
                                            calPosType = Column_Pos_Type[alColumns[j].ToString()].ToString();
                                    }
                                    if (calPosType != string.Empty)
                                    {
                                        if (calPosType != CommonData.Const_Cal_Pos_Type_Decimal)
                                            UpdateColumnPosType(tblUpdate, alColumns[j].ToString(), ref msg, calPosType, decimalPlaces);
                                    }
                                }
                            }
                            else
                            {
                                if (Column_Pos_Type != null)
                                {
                                    calPosType = string.Empty;
                                    if (Column_Pos_Type.ContainsKey(columnName))
                                        calPosType = Column_Pos_Type[columnName].ToString();
                                }
                                if (calPosType != string.Empty)
                                {
                                    if (calPosType != CommonData.Const_Cal_Pos_Type_Decimal)
                                        UpdateColumnPosType(tblUpdate, columnName, ref msg, calPosType, decimalPlaces);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions not handled by an inner catch, such as a failed decimal conversion
                // during aggregation, end here with their message.
                msg = ex.Message;
                return false;
            }
            // msg is shared with the helpers called above, so any message they leave, or one
            // passed in non-empty, makes the result false.
            if (msg != string.Empty)
                return false;
            else return true;
        }

    }
}
