/*
 * Handles the print events of report table cells: it numbers rows within groups, shades columns
 * for certain weekdays, turns colour markers in cell text into a background colour, and hides
 * zeros or rewrites negative numbers. FormatGroupCell keeps its counters in viewer fields that
 * persist between calls, so its output depends on the order in which cells print. Each group
 * header cell advances its own counter and, when resetTotals is set, resets the counter one level
 * inside it and the row counter. FormatDetailCell uses GetDayOfWeekName and ExtractTextColor on
 * every detail cell. Both numeric handlers apply the same zero and negative rule: one works on a
 * cell's printed text, the other on a value being formatted.
 */
using DevExpress.XtraReports.UI;

using GARRERIA.Tools;

using Support;

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region Event form

        /// <summary>
        /// xử lý column tự số tăng tự động stt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormatGroupCell(object sender, PrintEventArgs e)
        {
            var xrTableCell = XRTableCellCaster.Cast(sender);
            // Row-number cell. Numbering either follows changes in groupColumnName's value or runs
            // once per printed row.
            if (StringEqualityHelper.IsEqual(xrTableCell.Name, StringPool.ReadPooledString(45602)))
            {
                if (StringInequalityHelper.IsNotEqual(groupColumnName, string.Empty))
                {
                    // dataSource serves here as the value from the previous row. It is compared
                    // with the current value and then overwritten below.
                    var currentValue = GetCurrentColumnValue(groupColumnName);
                    // Three cases. On the first row (null), the current number is shown without
                    // advancing it. A row that repeats the previous value shows the same number,
                    // with its own duplicate-processing settings. A new value advances the counter
                    // before displaying it. For example, values A, A, B show n, n, n+step.
                    if (dataSource == null)
                    {
                        xrTableCell.ProcessDuplicatesMode = (ProcessDuplicatesMode)EmbeddedData.ReadInt(28964);
                        xrTableCell.ProcessDuplicatesTarget = (ProcessDuplicatesTarget)EmbeddedData.ReadInt(28968);
                        xrTableCell.Text = firstSetting.ToString();
                    }
                    else if (StringEqualityHelper.IsEqual(currentValue.ToString(), dataSource.ToString()))
                    {
                        xrTableCell.ProcessDuplicatesMode = (ProcessDuplicatesMode)EmbeddedData.ReadInt(28972);
                        xrTableCell.ProcessDuplicatesTarget = (ProcessDuplicatesTarget)EmbeddedData.ReadInt(28976);
                        xrTableCell.Text = firstSetting.ToString();
                    }
                    else
                    {
                        xrTableCell.ProcessDuplicatesMode = (ProcessDuplicatesMode)EmbeddedData.ReadInt(28980);
                        firstSetting += EmbeddedData.ReadInt(28984);
                        xrTableCell.Text = firstSetting.ToString();
                    }
                    // Stored only after the comparison, so the next row compares against this
                    // row's value.
                    dataSource = currentValue;
                }
                else
                {
                    // With no group column the number is shown first and advanced afterwards. Each
                    // row gets the next value, and the first row gets the starting value.
                    xrTableCell.Text = firstSetting.ToString();
                    firstSetting += EmbeddedData.ReadInt(28988);
                }
            }
            // Group header cells. Each one shows its level's counter in that level's format and
            // then advances the counter. With resetTotals set, it also resets the level just
            // inside it and the row counter. The chain is: this level resets firstSetting, the
            // next resets formatIndex1, then formatIndex2, then formatIndex3. fifthSetting is the
            // counter for the fourth level and is reset by the fifth.
            if (StringEqualityHelper.IsEqual(xrTableCell.Name, StringPool.ReadPooledString(50399)))
            {
                xrTableCell.Text = GroupReportNumberFormatType.GetFormatStyle(groupFormat1, formatIndex1);
                formatIndex1 += EmbeddedData.ReadInt(28992);
                if (resetTotals)
                {
                    firstSetting = EmbeddedData.ReadInt(28996);
                }
            }
            if (StringEqualityHelper.IsEqual(xrTableCell.Name, StringPool.ReadPooledString(50422)))
            {
                xrTableCell.Text = GroupReportNumberFormatType.GetFormatStyle(customerName, formatIndex2);
                formatIndex2 += EmbeddedData.ReadInt(29000);
                if (resetTotals)
                {
                    formatIndex1 = EmbeddedData.ReadInt(29004);
                    firstSetting = EmbeddedData.ReadInt(29008);
                }
            }
            if (StringEqualityHelper.IsEqual(xrTableCell.Name, StringPool.ReadPooledString(50445)))
            {
                xrTableCell.Text = GroupReportNumberFormatType.GetFormatStyle(fileName, formatIndex3);
                formatIndex3 += EmbeddedData.ReadInt(29012);
                if (resetTotals)
                {
                    formatIndex2 = EmbeddedData.ReadInt(29016);
                    firstSetting = EmbeddedData.ReadInt(29020);
                }
            }
            if (StringEqualityHelper.IsEqual(xrTableCell.Name, StringPool.ReadPooledString(50468)))
            {
                xrTableCell.Text = GroupReportNumberFormatType.GetFormatStyle(filterText, fifthSetting);
                fifthSetting += EmbeddedData.ReadInt(29024);
                if (resetTotals)
                {
                    formatIndex3 = EmbeddedData.ReadInt(29028);
                    firstSetting = EmbeddedData.ReadInt(29032);
                }
            }
            if (StringEqualityHelper.IsEqual(xrTableCell.Name, StringPool.ReadPooledString(50491)))
            {
                xrTableCell.Text = GroupReportNumberFormatType.GetFormatStyle(groupFormat5, formatIndex5);
                formatIndex5 += EmbeddedData.ReadInt(29036);
                if (resetTotals)
                {
                    fifthSetting = EmbeddedData.ReadInt(29040);
                    firstSetting = EmbeddedData.ReadInt(29044);
                }
            }
        }

        /// <summary>
        /// lấy ngày của cột so sánh
        /// </summary>
        /// <param name="vcolumnname"></param>
        /// <returns></returns>
        private string GetDayOfWeekName(string vcolumnname)
        {
            try
            {
                // These fields are overwritten on every call with the report period. computedDate
                // is also a field, so the last computed date stays visible to the rest of the
                // class.
                periodStart = report.ReportPeriod.DayStart;
                endDate = report.ReportPeriod.DayEnd;
                //lấy ra giá trị ngày tháng
                var daytemp = 1;
                // The day number comes from the column name. The text after the last occurrence of
                // a stored separator character, adjusted by a stored offset, is parsed as a short.
                var daytempindex = vcolumnname.LastIndexOf((char)EmbeddedData.ReadInt(29052));
                var daytemplength = vcolumnname.Length - daytempindex - EmbeddedData.ReadInt(29056);
                daytemp = Convert.ToInt16(vcolumnname.Substring(vcolumnname.Length - daytemplength));
                // For a period spanning two months, days on or after the start day belong to the
                // start month, and smaller days belong to the end month. For example, with 25 Jan
                // to 24 Feb, a suffix of 28 gives 28 Jan and a suffix of 3 gives 3 Feb. Only the
                // start and end months are considered.
                if (periodStart.Month != endDate.Month)
                {
                    if (daytemp >= report.ReportPeriod.DayStart.Day)
                    {
                        computedDate = new DateTime(periodStart.Year, periodStart.Month, daytemp);
                    }
                    else
                    {
                        computedDate = new DateTime(endDate.Year, endDate.Month, daytemp);
                    }
                }
                else
                {
                    computedDate = new DateTime(periodStart.Year, periodStart.Month, daytemp);
                }
                var dayOfWeek = computedDate.DayOfWeek;
                return dayOfWeek.ToString();
            }
            catch
            {
                // Any failure gives an empty string, which matches no weekday name, so the cell
                // stays unshaded. Failures include a missing separator, a non-numeric suffix, or a
                // day that does not exist in the chosen month.
                return string.Empty;
            }
        }

        /// <summary>
        /// Đổi màu ô theo thứ trong tuần và mã màu trong nội dung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormatDetailCell(object sender, PrintEventArgs e)
        {
            var xrTableCell = XRTableCellCaster.Cast(sender);
            xrTableCell.Tag = GetCurrentRow();
            SetPositionAlignmentColumnName(xrTableCell);
            report.SetFontRowDetail(ref xrTableCell, DataRowViewCast.ToDataRowView(GetCurrentRow()));
            try
            {
                // Starts as transparent, so cells that match no rule lose any background set on an
                // earlier print.
                var colorBackground = Color.Transparent;
                // Only columns whose names contain one of three stored fragments are treated as
                // day columns. The two weekday checks compare names produced by
                // DayOfWeek.ToString().
                if (xrTableCell.Name.Contains(StringPool.ReadPooledString(49998)) || xrTableCell.Name.Contains(StringPool.ReadPooledString(50025)) || xrTableCell.Name.Contains(StringPool.ReadPooledString(50036)))
                {
                    if (StringEqualityHelper.IsEqual(GetDayOfWeekName(xrTableCell.Name), ((DayOfWeek)EmbeddedData.ReadInt(29060)).ToString()))
                    {
                        colorBackground = gridLineColor;
                    }
                    if (StringEqualityHelper.IsEqual(GetDayOfWeekName(xrTableCell.Name), ((DayOfWeek)EmbeddedData.ReadInt(29064)).ToString()))
                    {
                        colorBackground = alternateHighlightColor;
                    }
                }
                // Assigned before the colour-marker step, so a marker found below overrides the
                // weekday shading.
                xrTableCell.BackColor = colorBackground;
                if (xrTableCell.Text != null)
                {
                    var text = xrTableCell.Text;
                    var getNewColor = ExtractTextColor(ref text);
                    // Empty text returns Empty, so it fails this check and keeps any day shading
                    // and the bindings.
                    if (ColorInequalityHelper.IsNotEqual(getNewColor, Color.Empty))
                    {
                        xrTableCell.BackColor = getNewColor;
                        xrTableCell.Text = text;
                        // After the stripped text is assigned, the cell's expression bindings are
                        // cleared, so from then on the cell keeps that literal text.
                        xrTableCell.ExpressionBindings.Clear();
                    }
                }
            }
            catch
            {
            }
        }

        private Color ExtractTextColor(ref string text)
        {
            // Null or empty text has no marker to find.
            if (string.IsNullOrEmpty(text))
            {
                return Color.Empty;
            }
            // Detection checks an upper-cased copy, but removal runs string.Replace on the
            // original text, which matches exactly. Markers are tested in a fixed order: the first
            // one found wins, and only that marker is removed.
            var vtext = text.ToUpper();
            if (vtext.Contains(StringPool.ReadPooledString(50514)))
            {
                text = text.Replace(StringPool.ReadPooledString(50514), "");
                return Color.Red;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50525)))
            {
                text = text.Replace(StringPool.ReadPooledString(50525), "");
                return Color.Yellow;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50542)))
            {
                text = text.Replace(StringPool.ReadPooledString(50542), "");
                return Color.Chartreuse;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50557)))
            {
                text = text.Replace(StringPool.ReadPooledString(50557), "");
                return Color.Green;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50572)))
            {
                text = text.Replace(StringPool.ReadPooledString(50572), "");
                return Color.Blue;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50585)))
            {
                text = text.Replace(StringPool.ReadPooledString(50585), "");
                return Color.Orange;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50602)))
            {
                text = text.Replace(StringPool.ReadPooledString(50602), "");
                return Color.Pink;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50615)))
            {
                text = text.Replace(StringPool.ReadPooledString(50615), "");
                return Color.Gray;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50628)))
            {
                text = text.Replace(StringPool.ReadPooledString(50628), "");
                return Color.Purple;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50645)))
            {
                text = text.Replace(StringPool.ReadPooledString(50645), "");
                return Color.Brown;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50660)))
            {
                text = text.Replace(StringPool.ReadPooledString(50660), "");
                return Color.Cyan;
            }
            if (vtext.Contains(StringPool.ReadPooledString(50673)))
            {
                text = text.Replace(StringPool.ReadPooledString(50673), "");
                // The last marker maps to a colour built from three stored RGB components rather
                // than a named colour.
                return Color.FromArgb(EmbeddedData.ReadInt(29068), EmbeddedData.ReadInt(29072), EmbeddedData.ReadInt(29076));
            }
            return Color.Empty;
        }

        /// <summary>
        /// xử lý column ghi 0 và số lẻ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormatNumericCell(object sender, PrintEventArgs e)
        {
            decimal d = 0;
            var xrTableCell = XRTableCellCaster.Cast(sender);
            xrTableCell.Tag = GetCurrentRow();
            // The format string is cleared so that later steps work on the raw text and not on a
            // formatted rendering.
            xrTableCell.TextFormatString = string.Empty;
            try
            {
                DecimalResetHelper.ResetToZero(ref d);
                // Two stored substrings are removed before parsing. Blank text after that is left
                // untouched.
                var valueCheck = xrTableCell.Text.Replace(StringPool.ReadPooledString(12887), "").Replace(StringPool.ReadPooledString(37329), "");
                if (StringInequalityHelper.IsNotEqual(valueCheck, string.Empty))
                {
                    var parser = decimal.TryParse(valueCheck, out d);
                }
                // TryParse leaves d at zero when parsing fails. Non-empty text that does not parse
                // is therefore treated as zero and is blanked when ShowZero is off.
                if (StringInequalityHelper.IsNotEqual(valueCheck, string.Empty) && DecimalEqualityHelper.IsEqual(d, decimal.Zero))
                {
                    if (!report.ShowZero)
                    {
                        xrTableCell.Text = string.Empty;
                    }
                }
                else if (StringInequalityHelper.IsNotEqual(valueCheck, string.Empty) && DecimalLessThanHelper.IsLess(d, decimal.Zero))
                {
                    // Negative values are rewritten only for non-Excel output. A stored substring
                    // is removed and the rest is enclosed between two stored strings. Excel output
                    // keeps the original text.
                    if (!report.Excel)
                    {
                        xrTableCell.Text = StringConcat3Helper.Concat(StringPool.ReadPooledString(7299), xrTableCell.Text.Replace(StringPool.ReadPooledString(18768), string.Empty), StringPool.ReadPooledString(4156));
                    }
                }

                // Alignment is applied after any text change and is skipped if an exception is
                // raised earlier.
                SetPositionAlignmentColumnName(xrTableCell);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// xử lý column ghi 0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormatNumericText(object sender, TextFormatEventArgs e)
        {
            var xrTableCell = XRTableCellCaster.Cast(sender);
            xrTableCell.Tag = GetCurrentRow();
            try
            {
                // Convert.ToDecimal returns zero for a null value, so null takes the zero branch.
                // A value that cannot be converted throws, the exception is swallowed, and e.Text
                // is left as formatted.
                var value = Convert.ToDecimal(e.Value);

                if (DecimalEqualityHelper.IsEqual(value, decimal.Zero))
                {
                    if (!report.ShowZero)
                    {
                        e.Text = string.Empty;
                    }
                }
                else if (DecimalLessThanHelper.IsLess(value, decimal.Zero))
                {
                    if (!report.Excel)
                    {
                        e.Text = StringConcat3Helper.Concat(StringPool.ReadPooledString(7299), e.Text.Replace(StringPool.ReadPooledString(18768), string.Empty), StringPool.ReadPooledString(4156));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion Event form
    }
}
