/*
 * Fills an Excel template sheet from one group of template-definition rows. The group's rows
 * become a row filter and a sort order over a table in Context.DataSet, and the filtered rows are
 * then written into Worksheet. A group with an empty key replaces placeholders in place, using a
 * value from the first filtered row, a computed aggregate, or that aggregate written out in words.
 * Any other group becomes a repeating section: either a nested header built from a key tree and
 * handed to WalkNestedDictionary and WriteSection, or one inserted detail row per data row. A
 * PlaceholderReplacer holding the filtered table is shared by the cell filters, the header state
 * and the formula rewrite, so its Table must be set before any of them run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using CastHelpers;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base
{
    public partial class ExportReportToExcelTemplate
    {
        private sealed partial class GroupProcessor
        {
            internal void ProcessGroup(IGrouping<object, DataRow> item)
            {
                // The whole body runs only when the group has at least one row. An empty group
                // leaves the sheet untouched.
                if (item.Count() > 0)
                {
                    // The replacer is shared by every helper below, and its Context points back at
                    // this processor.
                    PlaceholderReplacer _replacer = new PlaceholderReplacer();
                    _replacer.Context = this;

                    // Copies the group's definition rows into a standalone table so they can be
                    // queried with Select, Field and Compute later on.
                    DataTable _dtDistinct = item.CopyToDataTable();
                    // Only rows with a non-blank VF_EMBED add a condition. A single row with Name
                    // A and MAU x yields "[A] = 'x'". When no row qualifies, the result is an
                    // empty string and no filter is applied.
                    string _filterExpression = string.Join("and", _dtDistinct.AsEnumerable().Where(d => string.IsNullOrWhiteSpace(d["VF_EMBED"].ToString()) == false).Select(i => "[" + i["Name"].ToString() + "] = '" + i["MAU"].ToString() + "'"));
                    // Each row with a non-blank SORT adds "Name SORT". For example, rows (A, DESC)
                    // and (B, ASC) give "A DESC,B ASC".
                    string _sortExpression = string.Join(",", _dtDistinct.AsEnumerable().Where(d => string.IsNullOrWhiteSpace(d["SORT"].ToString()) == false).Select(i => i["Name"].ToString() + " " + i["SORT"].ToString()));

                    // The data comes from the DataSet table whose name is Context.ColumnNames. The
                    // same value is also the prefix of every placeholder written below.
                    DataView _dv = new DataView(Context.DataSet.Tables[Context.ColumnNames]);

                    if (string.IsNullOrWhiteSpace(_filterExpression) == false)
                    {
                        _dv.RowFilter = _filterExpression;
                    }

                    if (string.IsNullOrWhiteSpace(_sortExpression) == false)
                    {
                        _dv.Sort = _sortExpression;
                    }

                    // ToTable takes a filtered and sorted copy, so later writes to the sheet never
                    // touch the source DataSet table.
                    _replacer.Table = _dv.ToTable();

                    // The filtered data must also contain at least one row, or nothing is written.
                    if (_replacer.Table.Rows.Count <= 0)
                        return;

                    // An empty group key selects the placeholder-replacement path. Any other key
                    // selects the repeating-section path.
                    if (string.IsNullOrEmpty(item.Key.ToString()))
                    {
                        foreach (DataRow rowTitle in _dtDistinct.Rows)
                        {
                            // The filter closes over both the replacer and the current definition
                            // row, so each definition row matches only its own placeholders.
                            CellMatchFilter _filter = new CellMatchFilter();
                            _filter.Replacer = _replacer;
                            _filter.Row = rowTitle;
                            // A failure while handling one definition row, such as a value that
                            // cannot be converted, is caught below, and the loop moves on to the
                            // next row.
                            try
                            {
                                // Three cases are tried in order: a non-empty value in the first
                                // StringTable column, then a non-empty value in the second, and
                                // otherwise a plain placeholder.
                                if (rowTitle[StringTable.Get(14676)].ToString() != string.Empty)
                                {
                                    var _colHeader = Worksheet.Cells;
                                    // The range covers the used rows of the sheet, from
                                    // Dimension.Start.Row to Dimension.End.Row. Only cells
                                    // accepted by CellContainsFormatted are kept.
                                    IEnumerable<ExcelRangeBase> _HeaderCollection = _colHeader[Worksheet.Dimension.Start.Row.ToString() + StringTable.Get(1402) + Worksheet.Dimension.End.Row.ToString()].Where(_filter.CellContainsFormatted);
                                    if (_HeaderCollection.Count() > 0)
                                    {
                                        if (_replacer.Table.Rows.Count > 0)
                                        {
                                            foreach (ExcelRangeBase colHeader in _HeaderCollection)
                                            {
                                                object h;
                                                // For FTSMASTER rows, the first filtered row's value
                                                // is converted to DateTime and formatted with the
                                                // row's own format string. Other rows use the
                                                // value's default text.
                                                if (rowTitle["TEMPLATE_CODE"].ToString() == "FTSMASTER")
                                                {
                                                    h = Convert.ToDateTime(_replacer.Table.Rows[0][rowTitle["TEMPLATE_NAME"].ToString()]).ToString(rowTitle[StringTable.Get(14676)].ToString());
                                                }
                                                else
                                                {
                                                    h = _replacer.Table.Rows[0][rowTitle["TEMPLATE_NAME"].ToString()].ToString();
                                                }

                                                // Only the text matching the built placeholder is
                                                // replaced. The rest of the cell's text is kept.
                                                colHeader.Value = colHeader.Value.ToString().Replace(string.Format(StringTable.Get(457811), Context.ColumnNames, rowTitle["TEMPLATE_NAME"], rowTitle[StringTable.Get(14676)]), h.ToString());
                                            }
                                        }
                                    }
                                }
                                else if (rowTitle[StringTable.Get(14657)].ToString() != string.Empty)
                                {
                                    // Cells are chosen by CellMatchesUpperFormat. Because Replace
                                    // is case-sensitive, the placeholder is upper-cased on the
                                    // next lines to match.
                                    var _addressColumn = Worksheet.Cells[Worksheet.Dimension.Start.Row.ToString() + StringTable.Get(1402) + Worksheet.Dimension.End.Row.ToString()].Where(_filter.CellMatchesUpperFormat);
                                    if (_addressColumn.Count() > 0)
                                    {
                                        if (_replacer.Table.Rows.Count > 0)
                                        {
                                            string _formulaFormat = string.Format(StringTable.Get(457838), rowTitle[StringTable.Get(14657)], Context.ColumnNames, rowTitle["TEMPLATE_NAME"]);
                                            _formulaFormat = _formulaFormat.ToUpper();

                                            foreach (ExcelRangeBase _j in _addressColumn)
                                            {
                                                // Compute evaluates an aggregate over every filtered
                                                // row, not just the first one. The result can be
                                                // DBNull, and converting DBNull to decimal throws,
                                                // which the catch above absorbs.
                                                object _value = _replacer.Table.Compute(string.Format(StringTable.Get(457867), rowTitle[StringTable.Get(14657)], rowTitle["TEMPLATE_NAME"]), "");

                                                // IsWordsConverter decides whether the number is
                                                // written as words, replacing "#PLACEHOLDER#", or as
                                                // plain text, replacing the bare placeholder.
                                                Boolean _WordsBool = Convert.ToBoolean(rowTitle["IsWordsConverter"]);

                                                if (_WordsBool)
                                                {
                                                    String _wordsFormat = string.Format("#{0}#", _formulaFormat);
                                                    _wordsFormat = _wordsFormat.ToUpper();
                                                    // The culture name picks the reader: vi-VN uses the
                                                    // Vietnamese number reader, and every other language
                                                    // uses the English one.
                                                    if (Context.Main.Language == "vi-VN")
                                                    {
                                                        GARRERIAReadNumberVN _word = new GARRERIAReadNumberVN();
                                                        _j.Value = _j.Value.ToString().Replace(_wordsFormat, _word.DocRenbevan(Convert.ToDecimal(_value), string.Empty, 0));
                                                    }
                                                    else
                                                    {
                                                        GARRERIAReadNumberEN _word = new GARRERIAReadNumberEN();
                                                        _j.Value = _j.Value.ToString().Replace(_wordsFormat, GARRERIAReadNumberEN.NumberchangeToWords(_value.ToString(), (true), ""));
                                                    }
                                                }
                                                else
                                                {
                                                    // The plain case replaces the upper-cased
                                                    // placeholder with the computed value's default
                                                    // string.
                                                    _j.Value = _j.Value.ToString().Replace(_formulaFormat, _value.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    var _addressColumn = Worksheet.Cells[Worksheet.Dimension.Start.Row.ToString() + StringTable.Get(1402) + Worksheet.Dimension.End.Row.ToString()].Where(_filter.CellContainsPlaceholder);
                                    if (_addressColumn.Count() > 0)
                                    {
                                        if (_replacer.Table.Rows.Count > 0)
                                        {
                                            foreach (ExcelRangeBase _j in _addressColumn)
                                            {
                                                // The plain placeholder has the form
                                                // "$ColumnNames.TEMPLATE_NAME". For example,
                                                // "$Orders.Total" is replaced with the Total column
                                                // of the first filtered row.
                                                object _cellValue = _replacer.Table.Rows[0][rowTitle["TEMPLATE_NAME"].ToString()];
                                                _j.Value = _j.Value.ToString().Replace(string.Format("${0}.{1}", Context.ColumnNames, rowTitle["TEMPLATE_NAME"]), _cellValue.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        Boolean _IsGrandTotal = true;
                        // Takes the smallest INDEX among displayed rows and steps one column left.
                        // A minimum INDEX of 4 gives 3.
                        Int32 _FirstIndex = _dtDistinct.AsEnumerable().Where(j => j.Field<Int32>("IsDisplay") == 1).Min(row => row.Field<Int32>("INDEX"));
                        _FirstIndex = _IsGrandTotal ? _FirstIndex - 1 : _FirstIndex;

                        // Only non-negative REPEAT_LOWER_COUNT values count toward this maximum.
                        Int32 _MaxFirstRow = _dtDistinct.AsEnumerable().Where(j => j.Field<Int32>("REPEAT_LOWER_COUNT") >= 0).Max(j => j.Field<Int32>("REPEAT_LOWER_COUNT"));

                        // TEMPLATE_CODE values of the displayed rows, in INDEX order. The query is
                        // deferred, so it is re-run each time it is enumerated.
                        var _LastIndex = _dtDistinct.AsEnumerable().Where(i => i.Field<Int32>("IsDisplay") == 1).OrderBy(k => k.Field<Int32>("INDEX")).Select(j => j.Field<Object>("TEMPLATE_CODE"));

                        // The nested-header branch runs when there is at least one displayed
                        // column. Otherwise the detail-row branch below runs.
                        if (_LastIndex.Count() > 0)
                        {
                            ColumnHeaderState _headerState = new ColumnHeaderState();
                            _headerState.Owner = _replacer;

                            string[] _distinctColumn = _LastIndex.Select(j => Convert.ToString(j)).ToArray();
                            _headerState.ColumnNames = _distinctColumn;

                            // Needs at least one row with ISMAXSORT_LOW_REPEAT=1; the [0] indexer
                            // throws otherwise.
                            Int32 _MaxRepeatSort = Convert.ToInt32(_dtDistinct.Select("ISMAXSORT_LOW_REPEAT=1")[0]["REPEAT_LOWER_ROW"]);

                            Dictionary<String, Object> _summaryData = new Dictionary<String, Object>();

                            List<string> _lstColumn = _distinctColumn.ToList();

                            // Builds a key tree with one level per displayed column, and repeated
                            // values merge into one branch. With columns [C1,C2] and rows (x,p),
                            // (x,q), (y,p), the tree is {x:{p,q}, y:{p}}.
                            foreach (DataRow _row in _replacer.Table.Rows)
                            {
                                var _summaryDataRef = _summaryData;
                                foreach (var _col in _lstColumn)
                                {
                                    var _key = _row[_col].ToString();
                                    if (!_summaryDataRef.ContainsKey(_key))
                                    {
                                        _summaryDataRef[_key] = new Dictionary<string, object>();
                                    }
                                    // Descends one level so the next column's value is nested
                                    // under the current one.
                                    _summaryDataRef = (Dictionary<string, object>)_summaryDataRef[_key];
                                }
                            }

                            for (int columnOffset = 0; columnOffset < _distinctColumn.Count(); columnOffset++)
                            {
                                // Inserts one column at _FirstIndex for each displayed column,
                                // copying styles from the column to its left, and fixes the width
                                // at 12.86.
                                Worksheet.InsertColumn(_FirstIndex, 1, _FirstIndex - 1);
                                Worksheet.Column(_FirstIndex).Width = 12.86;
                            }
                            WalkNestedDictionary(_summaryData, 0);

                            Hashtable _hsMasterTemplate = new Hashtable();

                            _hsMasterTemplate["_MaxRepeatSort"] = _MaxRepeatSort;
                            _hsMasterTemplate["_FirstIndex"] = _FirstIndex;
                            _hsMasterTemplate["_MaxFirstRow"] = _MaxFirstRow;
                            _hsMasterTemplate[StringTable.Get(457980)] = RowIndex;
                            _hsMasterTemplate["_TemplateName"] = Context.ColumnNames;

                            // The hashtable carries the shared positions and tables into
                            // WriteSection. After that call, the values are read back from the
                            // hashtable rather than from the locals, so anything WriteSection
                            // stores there is what gets used.
                            _hsMasterTemplate["_dtReport"] = _replacer.Table;
                            _hsMasterTemplate["_dtData"] = _dtDistinct;

                            _hsMasterTemplate[StringTable.Get(1738)] = 0;

                            WriteSection(_summaryData, _distinctColumn, 0, Worksheet, Context.DataSet, _hsMasterTemplate, null);

                            // Inserts a row at the repeat position and passes 1 as the row to copy
                            // styles from.
                            Worksheet.InsertRow(Convert.ToInt32(_hsMasterTemplate["_MaxRepeatSort"]), 1, 1);

                            // ColumnIndex holds a row number here; it is used as the row argument
                            // of Cells below.
                            _headerState.ColumnIndex = Convert.ToInt32(_hsMasterTemplate["_MaxRepeatSort"]);

                            Int32 _bindingColumn = Convert.ToInt32(_hsMasterTemplate["_FirstIndex"]) + (_distinctColumn.Count() - 1);

                            Int32 _ColumnData = 1;

                            // Walks the columns after the last inserted one. With _FirstIndex 3,
                            // two columns and _MaxFirstRow 6, _bindingColumn is 4 and columns 5 to
                            // 7 are filled.
                            while (_ColumnData + _bindingColumn <= Convert.ToInt32(_hsMasterTemplate["_MaxFirstRow"]) + _distinctColumn.Count() - 1)
                            {
                                // Each cell copies the style and formula of the cell below it,
                                // then gets white text on a solid gray fill with a thin border.
                                Worksheet.Cells[_headerState.ColumnIndex, _ColumnData + _bindingColumn].StyleID = Worksheet.Cells[_headerState.ColumnIndex + 1, _ColumnData + _bindingColumn].StyleID;
                                Worksheet.Cells[_headerState.ColumnIndex, _ColumnData + _bindingColumn].Style.Font.Color.SetColor(Color.White);
                                Worksheet.Cells[_headerState.ColumnIndex, _ColumnData + _bindingColumn].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                Worksheet.Cells[_headerState.ColumnIndex, _ColumnData + _bindingColumn].Style.Fill.BackgroundColor.SetColor(Color.Gray);
                                Worksheet.Cells[_headerState.ColumnIndex, _ColumnData + _bindingColumn].Style.Border.BorderAround(ExcelBorderStyle.Thin);
                                Worksheet.Cells[_headerState.ColumnIndex, _ColumnData + _bindingColumn].Formula = Worksheet.Cells[_headerState.ColumnIndex + 1, _ColumnData + _bindingColumn].Formula;
                                _ColumnData += 1;
                            }
                            Worksheet.Cells[_headerState.ColumnIndex, Convert.ToInt32(_hsMasterTemplate["_FirstIndex"])].Style.Fill.PatternType = ExcelFillStyle.Solid;
                            Worksheet.Cells[_headerState.ColumnIndex, Convert.ToInt32(_hsMasterTemplate["_FirstIndex"])].Style.Fill.BackgroundColor.SetColor(Color.Gray);

                            // WriteTotal runs for each definition row that
                            // Aggregates.Instance.HasBlankCode accepts.
                            _dtDistinct.AsEnumerable().Where(Aggregates.Instance.HasBlankCode).ToList().ForEach(_headerState.WriteTotal);

                            // Removes the row just below the new row once totals are written.
                            Worksheet.DeleteRow(Convert.ToInt32(_hsMasterTemplate["_MaxRepeatSort"]) + 1);
                        }
                        else
                        {
                            // Counts the data rows written so far, and is used on the last row to
                            // find the row to delete.
                            Int32 _MaxRepeatSort = 0;

                            Int32 _exportMaxRepeatSort = Convert.ToInt32(_dtDistinct.Rows[0]["REPEAT_LOWER_ROW"]);

                            foreach (DataRow _r in _replacer.Table.Rows)
                            {
                                // Each data row is inserted at the same position, so rows written
                                // earlier move down one each time.
                                Worksheet.InsertRow(Convert.ToInt32(_dtDistinct.Rows[0]["REPEAT_LOWER_ROW"]), 1, 1);

                                // Copies style and formula for columns RowIndex through
                                // _MaxFirstRow from the row just below, which was at the insert
                                // position before the insert.
                                for (int _i = 0; RowIndex + _i <= _MaxFirstRow; _i++)
                                {
                                    Worksheet.Cells[_exportMaxRepeatSort, RowIndex + _i].StyleID = Worksheet.Cells[_exportMaxRepeatSort + 1, RowIndex + _i].StyleID;
                                    Worksheet.Cells[_exportMaxRepeatSort, RowIndex + _i].Formula = Worksheet.Cells[_exportMaxRepeatSort + 1, RowIndex + _i].Formula;
                                }

                                foreach (DataRow _row in _dtDistinct.Rows)
                                {
                                    try
                                    {
                                        if (_row["TEMPLATE_CODE"].ToString() == "FTSMASTER")
                                        {
                                            // Each field goes into the column named by
                                            // REPEAT_LOWER_COUNT. Dates are formatted with the
                                            // row's format, or with "dd/MM/yyyy" when that format
                                            // is empty.
                                            ExcelRange _rngMas = Worksheet.Cells[_exportMaxRepeatSort, Convert.ToInt32(_row["REPEAT_LOWER_COUNT"])];
                                            DateTime _dff = Convert.ToDateTime(_r[_row["TEMPLATE_NAME"].ToString()]);
                                            _rngMas.Value = _dff.ToString(_row[StringTable.Get(14676)].ToString() == string.Empty ? "dd/MM/yyyy" : _row[StringTable.Get(14676)].ToString());
                                        }
                                        else
                                        {
                                            Worksheet.Cells[_exportMaxRepeatSort, Convert.ToInt32(_row["REPEAT_LOWER_COUNT"])].Value = _r[_row["TEMPLATE_NAME"].ToString()];
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Runs only once, after the last data row has been written.
                                if (_replacer.Table.Rows.IndexOf(_r) + 1 == _replacer.Table.Rows.Count)
                                {
                                    // After n inserts at row R, a row that was at R has moved to
                                    // R+n. With R=10 and three data rows, _MaxRepeatSort is 2 and
                                    // row 13 is deleted.
                                    Worksheet.DeleteRow(_exportMaxRepeatSort + _MaxRepeatSort + 1);

                                    // Iterates the processor's own Table, not the filtered copy
                                    // held by the replacer.
                                    foreach (DataRow _rowFilter in Table.Rows)
                                    {
                                        // Text and Digits start empty, and AppendChar fills them
                                        // one character at a time from the address string.
                                        CellAddress _address = new CellAddress();
                                        _address.Text = string.Empty;
                                        _address.Digits = string.Empty;

                                        char[] _c = _rowFilter[StringTable.Get(1405)].ToString().ToCharArray();
                                        _c.ToList().ForEach(_address.AppendChar);

                                        Match _getNumber = Regex.Match(_rowFilter[StringTable.Get(1432)].ToString(), StringTable.Get(458003));

                                        Boolean _IsMaxDateRow = false;
                                        if (_getNumber.Success)
                                        {
                                            Int32 a = Int32.Parse(_getNumber.Groups[1].Value);
                                            Int32 b = Int32.Parse(_getNumber.Groups[2].Value);
                                            // If the first number differs from REPEAT_LOWER_ROW,
                                            // the formula is rewritten. If they are equal, it is
                                            // rewritten only when the second number also equals
                                            // REPEAT_LOWER_ROW.
                                            _IsMaxDateRow = (a != Convert.ToInt32(_dtDistinct.Rows[0]["REPEAT_LOWER_ROW"])) ? true : (b == Convert.ToInt32(_dtDistinct.Rows[0]["REPEAT_LOWER_ROW"]));
                                        }

                                        if (_IsMaxDateRow)
                                        {
                                            // The lookarounds take everything between the first
                                            // '[' and the last ']'. ReplaceMatch supplies the
                                            // replacement for that text.
                                            string _nv1 = Regex.Replace(_rowFilter[StringTable.Get(1432)].ToString(), @"(?<=\[)(.*)(?=\])", _replacer.ReplaceMatch);

                                            ExcelRange _colNV1 = Worksheet.Cells;
                                            // Moves the formula down to the last detail row.
                                            // Address E12 with three data rows becomes E14.
                                            _colNV1[_address.Text + (Convert.ToInt32(_address.Digits) + _replacer.Table.Rows.Count - 1).ToString()].Formula = _nv1;
                                        }
                                    }
                                }
                                // Advances the written-row count used by the delete on the last
                                // iteration.
                                _MaxRepeatSort += 1;
                            }
                        }
                    }
                }
            }
        }
    }
}
