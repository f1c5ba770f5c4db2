/*
 * Writes a nested tree of caption groups into an EPPlus worksheet, one inserted row per caption,
 * with report values or sum formulas in the value columns. WriteSection calls itself for each
 * caption whose value is a nested dictionary. The Hashtable of coordinates is shared state: it
 * holds the report data and caption template tables and the current row position. Each inserted
 * row advances that row position, so the position carries on from one call to the next. The
 * group-by list is also handed down by reference, so nested calls change the caller's list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;
using System.Drawing;
using System.Data;

namespace GARRERIA.Base
{
    public partial class ExportReportToExcelTemplate
    {
        /// <summary>
        /// Despite the null defaults, _Ws and _CoordinatePositions must be supplied, because both
        /// are dereferenced unconditionally; _SkipRow is the nesting depth and picks both the
        /// column offset and the group-by slot for this level.
        /// </summary>
        private static void WriteSection(Dictionary<string, object> _Captions, string[] _ValueFields
                                        , int _SkipRow = 0
                                        , ExcelWorksheet _Ws = null
                                        , DataSet _DsReportData = null
                                        , Hashtable _CoordinatePositions = null
                                        , List<string> _GroupByFields = null)
        {
            // Both casts throw if the hashtable entries are missing or hold something other than a
            // DataTable.
            var _Config = new
            {
                ReportData = (DataTable)_CoordinatePositions[EXPORT_STRUCTURE.ReportDataXML.GetDescription()],
                CaptionTemplate = (DataTable)_CoordinatePositions[EXPORT_STRUCTURE.ReportCaptionTemplateXML.GetDescription()]
            };
            if (_GroupByFields == null) _GroupByFields = new List<string>();
            // With no captions given, the method only fills _Captions from the caption template
            // and writes nothing; this branch needs _GroupByFields to hold at least as many
            // entries as _ValueFields.
            if (_Captions.Count == 0)
            {
                var _StringValueFields = string.Empty;
                for(var i = 0; i < _ValueFields.Length; i++)
                {
                    // Each pass appends "field, name separator, group value, value separator" to
                    // the filter built so far, so the result pairs _ValueFields[i] with
                    // _GroupByFields[i] in order.
                    var _F = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                    _F[0] = _StringValueFields;
                    _F[1] = _ValueFields[i];
                    _F[2] = ChangeNameApplicatorProperty;
                    _F[3] = _GroupByFields[i];
                    _F[4] = ChangeValueApplicatorProperty;
                    // The trailing separator is left off only after the last field, so the filter
                    // does not end with a dangling joiner.
                    _F[5] = i == _ValueFields.Length - ApplicatorInterger.Increment ? string.Empty : ChangeNameApplicatorProperty;
                    _StringValueFields = string.Concat(_F);
                }
                _Config.CaptionTemplate.Select(_StringValueFields).ToList().ForEach(r =>
                {
                    // The key is the template row's Value text and the value its child template
                    // ID; Dictionary.Add throws if two selected rows share a Value.
                    _Captions.Add(r[EXPORT_STRUCTURE.Value.GetDescription()].ToString(), r[EXPORT_STRUCTURE.ChildReportCaptionTemplateXMLID.GetDescription()]);
                });
                // This reassignment only affects the local parameter, not the caller's list.
                _GroupByFields = new List<string>();
            }
            else
            {
                foreach (var Caption in _Captions)
                {
                    // Once the list is full, the slot for this depth is overwritten, so sibling
                    // captions replace each other while deeper levels keep their parents' entries.
                    if (_GroupByFields.Count == _ValueFields.Length)
                    {
                        _GroupByFields[_SkipRow] = Caption.Key.ToString();
                    }
                    else
                    {
                        _GroupByFields.Add(Caption.Key.ToString());
                    }

                    #region GroupByFieldsString
                    var _GroupByFieldsString = string.Empty;
                    // The filter is rebuilt the same way as above, but only over the group-by
                    // entries filled so far.
                    for (var j = 0; j < _GroupByFields.Count; j++)
                    {
                        var _F = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
                        _F[0] = _GroupByFieldsString;
                        _F[1] = _ValueFields[j];
                        _F[2] = ChangeNameApplicatorProperty;
                        _F[3] = _GroupByFields[j];
                        _F[4] = ChangeValueApplicatorProperty;
                        _F[5] = j == _GroupByFields.Count - ApplicatorInterger.Increment ? string.Empty : ChangeNameApplicatorProperty;
                        _GroupByFieldsString = string.Concat(_F);
                    }
                    #endregion

                    // The "horizontal" position is used as the worksheet row and the "vertical"
                    // one as the column, shifted right by the depth.
                    var _CoodinatePosition = (int)_CoordinatePositions[EXPORT_STRUCTURE.PositionCoodinateHorizontalXML.GetDescription()];
                    var _CoodinateVerticalPosition = (int)_CoordinatePositions[EXPORT_STRUCTURE.PositionCoodinateVerticalXML.GetDescription()] + _SkipRow;
                    // A row is inserted at the current row, and the shared row position is then
                    // advanced, so the next caption at any depth lands one row further down.
                    _Ws.InsertRow((int)_CoordinatePositions[EXPORT_STRUCTURE.PositionCoodinateHorizontalXML.GetDescription()], ApplicatorInterger.Increment, ApplicatorInterger.Increment);
                    _CoordinatePositions[EXPORT_STRUCTURE.PositionCoodinateHorizontalXML.GetDescription()] =
                                 (int)_CoordinatePositions[EXPORT_STRUCTURE.PositionCoodinateHorizontalXML.GetDescription()] + ApplicatorInterger.Increment;
                    // After the loop, iF holds the count of columns styled, and the value lookup
                    // below relies on that final count.
                    var iF = ApplicatorInterger.Zero;
                    // Columns run from this depth's offset to the last value column, so deeper
                    // levels style fewer cells.
                    while (_CoodinateVerticalPosition + iF <= (int)_CoordinatePositions[EXPORT_STRUCTURE.PositionCoodinateVerticalXML.GetDescription()] + _ValueFields.Length - ApplicatorInterger.Decrment)
                    {
                        // The style is copied from a neighbouring row first; the font, fill and
                        // border lines below then override parts of it.
                        _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF].StyleID = _Ws.Cells[_CoodinatePosition + ApplicatorInterger.Decrment, _CoodinateVerticalPosition + iF].StyleID;
                        _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF].Style.Font.Color.SetColor(Color.White);
                        _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF].Style.Fill.BackgroundColor.SetColor(Color.Gray);
                        _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin);
                        // The formula is taken from the row offset by ParenthesisSum, so template
                        // formulas follow the inserted row.
                        _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF].Formula = _Ws.Cells[_CoodinatePosition + ApplicatorInterger.ParenthesisSum, _CoodinateVerticalPosition + iF].Formula;
                        iF += ApplicatorInterger.Increment;
                    }
                    _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition].Value = Caption.Key;
                    // This shades the base column of the section, not the shifted caption column,
                    // so indented rows still have a grey left edge.
                    _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition - _SkipRow].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                    _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition - _SkipRow].Style.Fill.BackgroundColor.SetColor(Color.Gray);


                    // The report rows kept are those whose child caption ID appears in the
                    // caption's value once that value is split on the XML split token.
                    _Config.ReportData.AsEnumerable().Where(r => Caption.Value
                        .ToSafeString()
                        .SplitBy(ExportReportToExcelTemplate.DataExtractor.Applicator.ApplicatorSplitPropertyXML.ToArray()[1])
                        .Contains(r[EXPORT_STRUCTURE.ChildReportCaptionXMLID.GetDescription()].ToString())).ToList().ForEach(r =>
                        {
                            /* VALUE */
                            var _Value = r[_ValueFields[iF + _SkipRow - ApplicatorInterger.Increment]].ToString();
                            // The property parts come from splitting the field name itself; their
                            // count decides whether the cell gets a plain value or a sum formula.
                            var _Properties = _ValueFields[iF + _SkipRow - ApplicatorInterger.Increment].SplitBy(ExportReportToExcelTemplate.DataExtractor.Applicator.ApplicatorSplitProperty.ToArray()[2]);

                            // A numeric value is turned into an integer string only when the field
                            // has several parts and the part count is not ParenthesisSum; in every
                            // other case it is kept as is.
                            _Value = _Properties.Length == ApplicatorInterger.Increment ? _Value
                                : _Value.TryFloat() == null ? _Value
                                : _Properties.Length == ApplicatorInterger.ParenthesisSum ? _Value
                                : _Value.ToFloat().ToStringInterger();

                            // Non-numeric, boolean or GUID text is blanked, so only numbers reach
                            // the sheet.
                            if ((_Value.TryFloat() == null) || (_Value.TryBoolean() != null) || (_Value.TryGuid() != null)) _Value = string.Empty;
                            /* VALUE */


                            /* COMPARE LIST VALUE */
                            if (_Properties.Length != ApplicatorInterger.ParenthesisSum)
                            {
                                // The target cell does not depend on r, so when several report
                                // rows match, the last one written stays.
                                _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF - ApplicatorInterger.Increment].Value = _Value;
                            }
                            /* COMPARE LIST VALUE */


                            /* SUM */
                            if (_Properties.Length == ApplicatorInterger.ParenthesisSum)
                            {
                                // These buffers are filled by ConvertFormulaSum; only
                                // _ListFormulaValue is prepared here.
                                string[] _ListFormulaValue = new string[] { string.Empty, string.Empty, string.Empty, string.Empty }
                                , _ListFormulaValueFormat = new string[] { string.Empty, string.Empty, string.Empty }
                                , _ListFormula = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }
                                , _ListFormulaFormat = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };

                                _ListFormulaValue[0] = _Value;
                                // This takes the ApplicatorProperty of the first template row
                                // whose ID equals the group-by entry at the offset column;
                                // indexing [0] throws if no row matches.
                                _ListFormulaValue[1] = _Config.CaptionTemplate.Select($"{EXPORT_STRUCTURE.ChildReportCaptionTemplateXMLID.GetDescription()} = '{_GroupByFields[iF - ApplicatorInterger.Decrment]}' ")[0][EXPORT_STRUCTURE.ApplicatorProperty.GetDescription()].ToString();
                                _ListFormulaValue[2] = _Properties[1];
                                _ListFormulaValue[3] = _Properties[2];

                                // The coordinate hashtable and dataset are passed through so the
                                // formula can refer to positions and data outside this row.
                                var _Formula = ConvertFormulaSum(_ListFormulaValueFormat, _ListFormulaFormat, _CoordinatePositions, _ListFormulaValue, _ListFormula, _DsReportData);

                                _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF - ApplicatorInterger.Increment].Formula = _Formula;
                                // The value is cleared after the formula is set so the cell keeps
                                // only the formula.
                                _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF - ApplicatorInterger.Increment].Value = null;
                                _Ws.Cells[_CoodinatePosition, _CoodinateVerticalPosition + iF - ApplicatorInterger.Increment].Style.WrapText = ApplicatorBool.False;
                            }
                            /* SUM */
                        });

                        #region RECURSIVE
                        // A caption whose value is not a dictionary is a leaf, and the loop moves
                        // on to the next sibling.
                        var _ChildCaptions = Caption.Value as Dictionary<string, object>;
                        if (_ChildCaptions == null) { continue; }
                        // Recursing one depth deeper shifts the columns right by one step and
                        // reuses the same group-by list and the shared row position.
                        WriteSection(_ChildCaptions, _ValueFields, _SkipRow + ApplicatorInterger.Increment, _Ws, _DsReportData, _CoordinatePositions, _GroupByFields);
                        #endregion
                }
            }
        }
    }
}
