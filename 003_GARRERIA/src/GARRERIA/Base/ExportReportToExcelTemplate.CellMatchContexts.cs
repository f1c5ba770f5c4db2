/*
 * Small nested helper classes each hold a captured value, such as a config entry, a data row or a
 * table, and expose predicates, a regex callback and decimal selectors built on it. The cell
 * predicates read the cell's Value, return a fixed result read from embedded data when it is null,
 * and otherwise test whether a formatted search string occurs in the cell's text. None of the
 * methods checks its public fields, so callers must fill them, including the
 * Replacer.Context.Context chain, before use. ColumnHeaderState relies on RowDecimalSelector to
 * total a column of the shared table into the worksheet, and CellAddress splits a stream of
 * characters into digits and other text.
 */
using CastHelpers;
using GARRERIA.Tools;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace GARRERIA.Base
{
    public partial class ExportReportToExcelTemplate
    {
        /// <summary>
        /// Pair holds one config entry, and its key, enclosed between two stored marker strings, is
        /// the text searched for in both rows and cells.
        /// </summary>
        private sealed class ConfigEntryContext
        {
            public KeyValuePair<string, JToken> Pair;

            internal bool RowMatchesKey(DataRow row)
            {
                // IndexOf returns -1 when the text is absent, and the position is compared against
                // a stored threshold to decide the match.
                return row[StringTable.ReadInternedString(1745)].ToString().IndexOf(StringTable.ReadInternedString(1495) + Pair.Key + StringTable.ReadInternedString(1501)) > EmbeddedDataReader.ReadInt32(148096);
            }

            internal bool CellMatchesKey(ExcelRangeBase cell)
            {
                object cellValue = cell.Value;
                if (cellValue == null)
                {
                    // A null cell gets a fixed answer, with no text search.
                    return EmbeddedDataReader.ReadInt32(148100) != 0;
                }
                return cellValue.ToString().IndexOf(StringTable.ReadInternedString(1495) + Pair.Key + StringTable.ReadInternedString(1501)) > EmbeddedDataReader.ReadInt32(148104);
            }
        }

        private sealed class RowContext
        {
            public DataRow Row;

            internal bool CellContainsRowValue(ExcelRangeBase cell)
            {
                object cellValue = cell.Value;
                if (cellValue == null)
                {
                    return EmbeddedDataReader.ReadInt32(148108) != 0;
                }
                // The text sought is the whole value of the same row column that RowMatchesKey
                // searches.
                return cellValue.ToString().IndexOf(Row[StringTable.ReadInternedString(1745)].ToString()) > EmbeddedDataReader.ReadInt32(148112);
            }
        }

        private sealed class PlaceholderReplacer
        {
            public DataTable Table;
            public GroupProcessor Context;
            public MatchEvaluator Evaluator;

            /// <summary>
            /// Used as a regex MatchEvaluator, it builds the replacement from a stored format
            /// string and an argument array whose size is read from embedded data.
            /// </summary>
            internal string ReplaceMatch(Match match)
            {
                string format = StringTable.ReadInternedString(458097);
                object[] args = new object[EmbeddedDataReader.ReadInt32(148116)];
                args[EmbeddedDataReader.ReadInt32(148120)] = match.Groups[EmbeddedDataReader.ReadInt32(148124)].Value;
                args[EmbeddedDataReader.ReadInt32(148128)] = match.Groups[EmbeddedDataReader.ReadInt32(148132)].Value;
                args[EmbeddedDataReader.ReadInt32(148136)] = match.Groups[EmbeddedDataReader.ReadInt32(148140)].Value;
                // Two 16-bit values are converted and added as int, so with 10 table rows and a
                // group value of "3" the argument is 13 minus a stored offset. A group that is not
                // numeric throws FormatException, and one beyond the Int16 range throws
                // OverflowException.
                args[EmbeddedDataReader.ReadInt32(148144)] = Convert.ToInt16(Table.Rows.Count) + Convert.ToInt16(match.Groups[EmbeddedDataReader.ReadInt32(148148)].Value) - EmbeddedDataReader.ReadInt32(148152);
                return string.Format(format, args);
            }
        }

        private sealed class CellMatchFilter
        {
            public DataRow Row;
            public PlaceholderReplacer Replacer;

            internal bool CellContainsFormatted(ExcelRangeBase cell)
            {
                object cellValue = cell.Value;
                if (cellValue == null)
                {
                    return EmbeddedDataReader.ReadInt32(148156) != 0;
                }
                // The search text is formatted from the column names reached through the
                // replacer's context and two fields of Row.
                return cellValue.ToString().IndexOf(string.Format(StringTable.ReadInternedString(457811), Replacer.Context.Context.ColumnNames, Row[StringTable.ReadInternedString(2046)], Row[StringTable.ReadInternedString(14676)])) > EmbeddedDataReader.ReadInt32(148160);
            }

            internal bool CellMatchesUpperFormat(ExcelRangeBase cell)
            {
                object cellValue = cell.Value;
                int found;
                if (cellValue == null)
                {
                    found = EmbeddedDataReader.ReadInt32(148164);
                }
                else
                {
                    found = cellValue.ToString().IndexOf(string.Format(StringTable.ReadInternedString(457838), Row[StringTable.ReadInternedString(14657)], Replacer.Context.Context.ColumnNames, Row[StringTable.ReadInternedString(2046)])) > EmbeddedDataReader.ReadInt32(148168) ? 1 : 0;
                }
                // The first search is case-sensitive, and when it fails the search text is
                // upper-cased and tried again. The cell text itself is not upper-cased, so the
                // retry only matches cells holding the upper-case form.
                if (found == 0)
                {
                    object current = cell.Value;
                    if (current == null)
                    {
                        return EmbeddedDataReader.ReadInt32(148172) != 0;
                    }
                    return current.ToString().IndexOf(string.Format(StringTable.ReadInternedString(457838), Row[StringTable.ReadInternedString(14657)], Replacer.Context.Context.ColumnNames, Row[StringTable.ReadInternedString(2046)]).ToUpper()) > EmbeddedDataReader.ReadInt32(148176);
                }
                // A hit on the first search returns this stored result without a second search.
                return EmbeddedDataReader.ReadInt32(148180) != 0;
            }

            internal bool CellContainsPlaceholder(ExcelRangeBase cell)
            {
                object cellValue = cell.Value;
                if (cellValue == null)
                {
                    return EmbeddedDataReader.ReadInt32(148184) != 0;
                }
                // Uses the column names and one row field, so it matches a shorter pattern than
                // CellContainsFormatted.
                return cellValue.ToString().IndexOf(string.Format(StringTable.ReadInternedString(457936), Replacer.Context.Context.ColumnNames, Row[StringTable.ReadInternedString(2046)])) > EmbeddedDataReader.ReadInt32(148188);
            }
        }

        /// <summary>
        /// ColumnIndex is passed as the first index of Cells, which EPPlus treats as the row.
        /// </summary>
        private sealed class ColumnHeaderState
        {
            public int ColumnIndex;
            public string[] ColumnNames;
            public PlaceholderReplacer Owner;

            internal void WriteTotal(DataRow row)
            {
                RowDecimalSelector selector = new RowDecimalSelector();
                selector.Row = row;
                // A field of the row picks the kind of total, and any value other than the two
                // compared here writes nothing.
                string totalType = selector.Row[StringTable.ReadInternedString(14657)].ToString();
                if (totalType == StringTable.ReadInternedString(43804))
                {
                    // The target column is the row's position field plus the number of column
                    // names minus a stored offset, so a position of 2 with 5 names gives 7 minus
                    // that offset. The value written is the sum over every row of the table.
                    Owner.Context.Worksheet.Cells[ColumnIndex, Convert.ToInt32(selector.Row[StringTable.ReadInternedString(443237)]) + (ColumnNames.Length - EmbeddedDataReader.ReadInt32(148192))].Value = Owner.Table.AsEnumerable().Sum(new Func<DataRow, decimal>(selector.ToDecimal));
                }
                else if (totalType == StringTable.ReadInternedString(458124))
                {
                    // Null values are skipped, and a table with no values yields zero, as the Sum
                    // branch above does.
                    Owner.Context.Worksheet.Cells[ColumnIndex, Convert.ToInt32(selector.Row[StringTable.ReadInternedString(443237)]) + (ColumnNames.Length - EmbeddedDataReader.ReadInt32(148196))].Value = Owner.Table.AsEnumerable().Where(r => !r.IsNull(selector.Row[StringTable.ReadInternedString(2046)].ToString())).Select(new Func<DataRow, decimal>(selector.FieldDecimal)).DefaultIfEmpty().Aggregate(new Func<decimal, decimal, decimal>(Aggregates.Instance.CompareDecimals));
                }
            }
        }

        private sealed class RowDecimalSelector
        {
            /// <summary>
            /// Row names the column to read in each table row it is applied to.
            /// </summary>
            public DataRow Row;

            internal decimal ToDecimal(DataRow dataRow)
            {
                // A null value in the summed column counts as zero.
                object fieldValue = dataRow[Row[StringTable.ReadInternedString(2046)].ToString()];
                if (fieldValue == DBNull.Value)
                {
                    return 0m;
                }
                // Non-numeric text makes Convert.ToDecimal throw.
                return Convert.ToDecimal(fieldValue);
            }

            internal decimal FieldDecimal(DataRow dataRow)
            {
                // Any numeric column type is converted to decimal; null values are skipped by the
                // caller before this runs.
                return Convert.ToDecimal(dataRow[Row[StringTable.ReadInternedString(2046)].ToString()]);
            }
        }

        private sealed class CellAddress
        {
            public string Digits;
            public string Text;

            /// <summary>
            /// Both fields start null, and concatenation treats null as empty, so feeding 'A', 'B',
            /// '1' and '2' leaves Text as "AB" and Digits as "12". Digits and letters are split out
            /// even when they are interleaved.
            /// </summary>
            internal void AppendChar(char character)
            {
                int digit;
                if (int.TryParse(character.ToString(), out digit))
                {
                    Digits = Digits + character.ToString();
                    return;
                }
                Text = Text + character.ToString();
            }
        }

        private sealed partial class ExportContext
        {
            public Hashtable Cache;
            public string[] Columns;
            public ExcelWorksheet Worksheet;
            public DataTable SourceTable;
            public DataTable TotalsTable;
        }
    }
}
