/*
 * Writes one data row and column totals into an EPPlus worksheet. WriteRowData inserts a row at
 * the row cursor kept in Cache and copies style and formulas from a neighbouring template row. It
 * writes a running counter and then places each configured field, formatting date fields. Cache
 * cursors advance on every call, so rows must be written in order. ColumnTotalWriter fills one
 * total cell per config row from TotalsTable, with RowValueSelector fetching the configured field.
 */
using System;
using System.Drawing;
using System.Data;

using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.DataValidation;
using OfficeOpenXml.ConditionalFormatting;
using System.Linq;
using CastHelpers;

namespace GARRERIA.Base
{
    public partial class ExportReportToExcelTemplate
    {
        private sealed partial class ExportContext
        {
            internal void WriteRowData(DataRow row)
            {
                // Captured before the cursor advances, so every write below targets the newly
                // inserted row.
                int _idx_rowdata = (int)Cache[StringTable.ReadInternedString(2642)];
                // The start column shifts by the number of columns, matching the shift used for
                // the config-driven cells further down.
                int _idx_columndata = (int)Cache[StringTable.ReadInternedString(2677)] + (Columns.Length - EmbeddedDataReader.ReadInt32(148200));

                // Load template to sheet
                Worksheet.InsertRow((int)Cache[StringTable.ReadInternedString(2642)], EmbeddedDataReader.ReadInt32(148204), EmbeddedDataReader.ReadInt32(148208));
                // Advancing the cursor makes the next call insert below this row rather than over
                // it.
                Cache[StringTable.ReadInternedString(2642)] = (int)Cache[StringTable.ReadInternedString(2642)] + EmbeddedDataReader.ReadInt32(148212);
                int _pos = EmbeddedDataReader.ReadInt32(148216);
                // The end bound also grows with Columns.Length, so the copied span widens together
                // with the start offset.
                while (_idx_columndata + _pos <= (int)Cache[StringTable.ReadInternedString(2692)] + Columns.Length - EmbeddedDataReader.ReadInt32(148244))
                {
                    // Style and, below, formula come from a row at a fixed distance from the new
                    // row, which acts as its template.
                    Worksheet.Cells[_idx_rowdata, _idx_columndata + _pos].StyleID = Worksheet.Cells[_idx_rowdata + EmbeddedDataReader.ReadInt32(148220), _idx_columndata + _pos].StyleID;
                    Worksheet.Cells[_idx_rowdata, _idx_columndata + _pos].Style.WrapText = EmbeddedDataReader.ReadInt32(148224) != 0;
                    Worksheet.Cells[_idx_rowdata, _idx_columndata + _pos].Style.Font.Color.SetColor(Color.Black);
                    Worksheet.Cells[_idx_rowdata, _idx_columndata + _pos].Style.Fill.PatternType = (ExcelFillStyle)EmbeddedDataReader.ReadInt32(148228);
                    Worksheet.Cells[_idx_rowdata, _idx_columndata + _pos].Style.Fill.BackgroundColor.SetColor(Color.White);
                    Worksheet.Cells[_idx_rowdata, _idx_columndata + _pos].Style.Border.BorderAround((ExcelBorderStyle)EmbeddedDataReader.ReadInt32(148232));
                    Worksheet.Cells[_idx_rowdata, _idx_columndata + _pos].Formula = Worksheet.Cells[_idx_rowdata + EmbeddedDataReader.ReadInt32(148236), _idx_columndata + _pos].Formula;
                    _pos += EmbeddedDataReader.ReadInt32(148240);
                }

                // The first column is filled grey only when there are more columns than the stored
                // threshold.
                if (Columns.Length > EmbeddedDataReader.ReadInt32(148248))
                {
                    Worksheet.Cells[_idx_rowdata, (int)Cache[StringTable.ReadInternedString(2677)]].Style.Fill.PatternType = (ExcelFillStyle)EmbeddedDataReader.ReadInt32(148252);
                    Worksheet.Cells[_idx_rowdata, (int)Cache[StringTable.ReadInternedString(2677)]].Style.Fill.BackgroundColor.SetColor(Color.Gray);
                }
                // The running counter from Cache is written before it is incremented, so the first
                // row shows the initial value.
                Worksheet.Cells[_idx_rowdata, (int)Cache[StringTable.ReadInternedString(2677)] + (Columns.Length - EmbeddedDataReader.ReadInt32(148256))].Value = (int)Cache[StringTable.ReadInternedString(1738)];
                Cache[StringTable.ReadInternedString(1738)] = (int)Cache[StringTable.ReadInternedString(1738)] + EmbeddedDataReader.ReadInt32(148260);

                // Load value to sheet with config
                DataRow[] _row = SourceTable.Select(StringTable.ReadInternedString(458143));
                int _i = EmbeddedDataReader.ReadInt32(148264);
                while (_i < _row.Length)
                {
                    DataRow _r = _row[_i];
                    // Date-typed config rows: a DBNull value leaves the cell empty; Convert.ToDateTime
                    // throws on text it cannot parse, which aborts the whole row.
                    if (_r[StringTable.ReadInternedString(4904)].ToString() == StringTable.ReadInternedString(379223))
                    {
                        // The target column is the configured index plus the same column-count
                        // shift as elsewhere.
                        ExcelRange _ec = Worksheet.Cells[_idx_rowdata, System.Convert.ToInt32(_r[StringTable.ReadInternedString(443237)]) + (Columns.Length - EmbeddedDataReader.ReadInt32(148268))];
                        object _dv = row[_r[StringTable.ReadInternedString(2046)].ToString()];
                        if (_dv != DBNull.Value)
                        {
                            DateTime _d = System.Convert.ToDateTime(_dv);
                            // An empty format text in the config falls back to a default pattern
                            // from the string table.
                            _ec.Value = _d.ToString(_r[StringTable.ReadInternedString(14676)].ToString() == String.Empty ? StringTable.ReadInternedString(82526) : _r[StringTable.ReadInternedString(14676)].ToString());
                        }
                    }
                    else
                    {
                        // Non-date values go in unconverted, so DBNull is stored as is.
                        Worksheet.Cells[_idx_rowdata, System.Convert.ToInt32(_r[StringTable.ReadInternedString(443237)]) + (Columns.Length - EmbeddedDataReader.ReadInt32(148272))].Value = row[_r[StringTable.ReadInternedString(2046)].ToString()];
                    }
                    _i += EmbeddedDataReader.ReadInt32(148276);
                }
            }
        }

        /// <summary>
        /// RowIndex, ColumnName and Context must be set before WriteTotal runs. ColumnName is
        /// passed to DataTable.Select as a filter expression.
        /// </summary>
        private sealed class ColumnTotalWriter
        {
            public int RowIndex;
            public string ColumnName;
            public ExportContext Context;

            /// <summary>
            /// row is a config row; its type field chooses the sum path or the aggregate path.
            /// </summary>
            internal void WriteTotal(DataRow row)
            {
                RowValueSelector selector = new RowValueSelector();
                selector.Row = row;
                string _type = selector.Row[StringTable.ReadInternedString(14657)].ToString();
                if (_type == StringTable.ReadInternedString(43804))
                {
                    // Sum over no matching rows yields 0, and DBNull values count as 0.
                    Context.Worksheet.Cells[RowIndex, System.Convert.ToInt32(selector.Row[StringTable.ReadInternedString(443237)]) + (Context.Columns.Length - EmbeddedDataReader.ReadInt32(148280))].Value = Context.TotalsTable.Select(ColumnName).Sum(selector.SelectDecimalValue);
                    return;
                }
                // Any other type writes nothing.
                if (_type != StringTable.ReadInternedString(458124))
                {
                    return;
                }
                // When no rows match, DefaultIfEmpty supplies a single 0 for Aggregate,
                // and null values are skipped. The delegate is created once and kept
                // in a static field.
                Context.Worksheet.Cells[RowIndex, System.Convert.ToInt32(selector.Row[StringTable.ReadInternedString(443237)]) + (Context.Columns.Length - EmbeddedDataReader.ReadInt32(148284))].Value = Context.TotalsTable.Select(ColumnName).Where(r => !r.IsNull(selector.Row[StringTable.ReadInternedString(2046)].ToString())).Select(selector.SelectFieldValue).DefaultIfEmpty().Aggregate(Aggregates.AddDecimals ?? (Aggregates.AddDecimals = Aggregates.Instance.CompareDecimalPair));
            }
        }

        /// <summary>
        /// Row holds the config row whose field names the source column to read.
        /// </summary>
        private sealed class RowValueSelector
        {
            public DataRow Row;

            /// <summary>
            /// For example, a DBNull cell adds 0m to the sum, and a non-numeric string makes
            /// Convert.ToDecimal throw.
            /// </summary>
            internal decimal SelectDecimalValue(DataRow source)
            {
                object _v = source[Row[StringTable.ReadInternedString(2046)].ToString()];
                return _v == DBNull.Value ? 0m : System.Convert.ToDecimal(_v);
            }

            internal decimal SelectFieldValue(DataRow source)
            {
                // Any numeric column type is converted to decimal; null values are skipped by the
                // caller before this runs.
                return System.Convert.ToDecimal(source[Row[StringTable.ReadInternedString(2046)].ToString()]);
            }
        }
    }
}
