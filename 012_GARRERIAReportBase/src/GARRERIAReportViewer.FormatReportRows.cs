/*
 * Sets alignment, padding, format strings and highlighting on the report's table cells, using the
 * field definitions in report.sys_reportfield. FormatReportRows reads those definitions through
 * DataViews sorted by Sort. It finds each cell by a name built from reportfield_id in headerRow,
 * the five GroupRow rows and SummaryRow, and hands it to an Apply helper chosen by field type.
 * When Part is above 20 and Repeat_Column is set, a first pass styles every fifth Part 0 field. A
 * second pass then styles the fields of the current Part. The helpers shown change only the cell
 * passed in.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Drawing;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        private void FormatReportRows()
        {
            #region === Report Column Style ===

            // The repeated-column pass needs both a Part of 21 or more and Repeat_Column set.
            if (report.Part > 20)
            {
                if (report.Repeat_Column)
                {
                    // Only Part 0 rows are taken, in Sort order, so index i counts Part 0 fields
                    // whatever the current Part is.
                    System.Data.DataView reportFieldDataView = new System.Data.DataView(report.sys_reportfield.DataTable, "Part = 0", "Sort", System.Data.DataViewRowState.CurrentRows);

                    // Steps by five: with groupFlag 12 the rows 0, 5 and 10 are styled. Every
                    // visited index must be below the view's row count, or reading
                    // reportFieldDataView[i] throws.
                    for (int i = 0; i < groupFlag; i = i + 5)
                    {
                        #region == Top Header ==
                        
                        // Both values are trimmed so padded entries in the table still match the
                        // cell name and the binding name.
                        string colName_Header = reportFieldDataView[i]["reportfield_id"].ToString().Trim();
                        string bind_Header = reportFieldDataView[i]["field_name"].ToString().Trim();

                        XRTableCell tc_Header = (XRTableCell)headerRow.Cells[colName_Header];
                        // Red marks the header cells visited by the repeated-column pass, which
                        // the detail pass does not do.
                        tc_Header.BackColor = System.Drawing.Color.Red;

                        string reportFieldType_Header = reportFieldDataView[i]["fieldtype"].ToString().Trim();
                        switch (reportFieldType_Header)
                        {
                            case "String":
                                tc_Header.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                                // A DBNull width makes Convert.ToInt32 throw InvalidCastException,
                                // which ends the whole formatting run.
                                ApplyCellFormat(tc_Header, Convert.ToInt32(reportFieldDataView[i]["width"]), bind_Header);
                                break;
                            case "DateTime":
                                // ApplyTextAlignment writes "{0:N0}" into the binding, so the
                                // "{0:d}" line must come after it. Otherwise the date column keeps
                                // the numeric format. The Count check skips cells with no binding.
                                ApplyTextAlignment(tc_Header, bind_Header);
                                if (tc_Header.DataBindings.Count > 0)
                                {
                                    tc_Header.DataBindings[0].FormatString = "{0:d}";
                                }
                                break;
                            case "Decimal":
                                // Only this pass has a Decimal case. In the detail pass decimals
                                // fall to ApplyLabelLayout, which sets the same alignment, padding
                                // and Multiline.
                                ApplyAmountLayout(tc_Header, bind_Header);
                                break;
                            default:
                                ApplyLabelLayout(tc_Header, bind_Header);
                                break;
                        }

                        #endregion

                        #region == Group_Field Header ==

                        // The view holds only Part 0 rows, so the type test decides here. It
                        // compares the untrimmed fieldtype, so a padded "String " passes the
                        // switch above but not this test.
                        if (Convert.ToInt32(reportFieldDataView[i]["Part"]) == 0 && "String".Equals(reportFieldDataView[i]["fieldtype"].ToString()))
                        {
                            for (int gf_Header_i = 0; gf_Header_i < 5; gf_Header_i = gf_Header_i + 1)
                            {
                                // An empty Group_Field slot leaves the matching group row
                                // untouched. Group_Field must have at least five entries, since
                                // indexes 0 to 4 are read.
                                if (String.Empty.Equals(report.Group_Field[gf_Header_i]))
                                    continue;

                                XRTableRow gf_tableRow_Header = null;
                                switch (gf_Header_i)
                                {
                                    case 0:
                                        gf_tableRow_Header = GroupRow0;
                                        break;
                                    case 1:
                                        gf_tableRow_Header = GroupRow1;
                                        break;
                                    case 2:
                                        gf_tableRow_Header = GroupRow2;
                                        break;
                                    case 3:
                                        gf_tableRow_Header = GroupRow3;
                                        break;
                                    case 4:
                                        gf_tableRow_Header = GroupRow4;
                                        break;
                                }
                                // Group rows number their cells in reverse: GroupRow0 holds
                                // "row5"+id and GroupRow4 holds "row1"+id. For id "c3" and
                                // gf_Header_i 1 the cell looked up is "row4c3".
                                XRTableCell gf_tc_Header = (XRTableCell)gf_tableRow_Header.Cells["row" + Convert.ToString(5 - gf_Header_i) + colName_Header];
                                ApplyCellFormat(gf_tc_Header, Convert.ToInt32(reportFieldDataView[i]["width"]), bind_Header);
                            }
                            // SummaryRow cells use the fixed prefix "row6", one above the highest
                            // group prefix.
                            XRTableCell tc_Header6 = (XRTableCell)SummaryRow.Cells["row6" + colName_Header];
                            ApplyCellFormat(tc_Header6, Convert.ToInt32(reportFieldDataView[i]["width"]), bind_Header);
                        }
                        #endregion
                    }
                }
            }
            #endregion

            #region == Detail Column ==
            // This pass runs for every Part, whether or not the repeated-column pass ran. The Part
            // number is concatenated straight into the row filter.
            System.Data.DataView partFieldsView = new System.Data.DataView(report.sys_reportfield.DataTable, "Part=" + report.Part.ToString(), "Sort", System.Data.DataViewRowState.CurrentRows);
            // The enumerator is walked by hand and disposed in the finally block when it
            // implements IDisposable, as a foreach loop would do.
            System.Collections.IEnumerator myEnumerator = partFieldsView.GetEnumerator();
            try
            {
                while (myEnumerator.MoveNext())
                {
                    System.Data.DataRowView iRowView = (System.Data.DataRowView)myEnumerator.Current;
                    string colName = iRowView["reportfield_id"].ToString().Trim();
                    string bind = iRowView["field_name"].ToString().Trim();
                    // tc starts as the header cell and is reassigned below to the group and
                    // summary cells of the same field.
                    XRTableCell tc = (XRTableCell)headerRow.Cells[colName];

                    switch (iRowView["fieldtype"].ToString().Trim())
                    {
                        case "String":
                            // "right" gets TopRight; "price" and every other binding get TopLeft.
                            if ("right".Equals(bind))
                            {
                                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                            }
                            else if ("price".Equals(bind))
                            {
                                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                            }
                            else
                            {
                                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                            }
                            ApplyCellFormat(tc, Convert.ToInt32(iRowView["width"]), bind);

                            // This holds only when the current Part is 0, because the view is
                            // filtered on report.Part. In that case the field's group and summary
                            // cells get the same ApplyCellFormat call as its header.
                            if (Convert.ToInt32(iRowView["Part"]) == 0 && "String".Equals(iRowView["fieldtype"].ToString()))
                            {
                                for (int gf_i = 0; gf_i < 5; gf_i = gf_i + 1)
                                {
                                    if (String.Empty.Equals(report.Group_Field[gf_i]))
                                        continue;

                                    XRTableRow gf_tableRow = null;
                                    switch (gf_i)
                                    {
                                        case 0:
                                            gf_tableRow = GroupRow0;
                                            break;
                                        case 1:
                                            gf_tableRow = GroupRow1;
                                            break;
                                        case 2:
                                            gf_tableRow = GroupRow2;
                                            break;
                                        case 3:
                                            gf_tableRow = GroupRow3;
                                            break;
                                        case 4:
                                            gf_tableRow = GroupRow4;
                                            break;
                                    }
                                    // Uses the same reversed naming as the header pass: gf_i 0
                                    // gives the "row5" prefix and gf_i 4 gives "row1".
                                    tc = (XRTableCell)gf_tableRow.Cells["row" + Convert.ToString(5 - gf_i) + colName];
                                    ApplyCellFormat(tc, Convert.ToInt32(iRowView["width"]), bind);
                                }

                                tc = (XRTableCell)SummaryRow.Cells["row6" + colName];
                                ApplyCellFormat(tc, Convert.ToInt32(iRowView["width"]), bind);
                            }

                            break;
                        // Same order rule as the header pass: "{0:d}" must overwrite the "{0:N0}"
                        // that ApplyTextAlignment has just set.
                        case "DateTime":
                            ApplyTextAlignment(tc, bind);
                            if (tc.DataBindings.Count > 0)
                            {
                                tc.DataBindings[0].FormatString = "{0:d}";
                            }
                            break;
                        // Decimal and every other unmatched type land here, since this switch has
                        // no Decimal case.
                        default:
                            ApplyLabelLayout(tc, bind);
                            break;
                    }
                }
            }
            finally
            {
                IDisposable disposable = myEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            #endregion
        }

        /// <summary>
        /// Applies the same right alignment, "{0:N0}" format and one-unit padding as
        /// ApplyTextAlignment, but takes no bind argument. "{0:N0}" rounds to whole numbers with
        /// group separators, so 1234.56 shows as "1,235" under an English culture.
        /// </summary>
        private void ResetCellLayout(XRTableCell tc)
        {
            tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            if (tc.DataBindings.Count > 0)
            {
                tc.DataBindings[0].FormatString = "{0:N0}";
            }
            tc.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1);
        }
        /// <summary>
        /// Every branch right-aligns the cell, so the result does not depend on bind. The "{0:N0}"
        /// format is for numbers; date fields set their own "{0:d}" format after this call.
        /// </summary>
        private void ApplyTextAlignment(XRTableCell tc, string bind)
        {
            if ("quty".Equals(bind))
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }
            else if ("price".Equals(bind))
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }
            else
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }
            if (tc.DataBindings.Count > 0)
            {
                tc.DataBindings[0].FormatString = "{0:N0}";
            }
            tc.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1);
        }
        /// <summary>
        /// Right-aligns the cell for every bind value, gives it one-unit padding and turns on
        /// Multiline so the text may span several lines. Unlike ApplyTextAlignment, it leaves any
        /// binding format as it is. The XRLabel cast works because XRTableCell derives from
        /// XRLabel.
        /// </summary>
        private void ApplyLabelLayout(XRTableCell tc, string bind)
        {
            if ("quty".Equals(bind))
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }
            else if ("price".Equals(bind))
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }
            else
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }

            tc.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1);

            ((DevExpress.XtraReports.UI.XRLabel)tc).Multiline = true;
        }
        /// <summary>
        /// Centres the text horizontally and vertically, sets one-unit padding and turns on
        /// Multiline. It takes no bind value, so every cell passed in gets the same layout.
        /// </summary>
        private void ApplyHeaderLayout(XRTableCell tc)
        {
            tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            tc.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1);

            ((DevExpress.XtraReports.UI.XRLabel)tc).Multiline = true;
        }
        /// <summary>
        /// Called for Decimal header cells in the repeated-column pass. Its effect matches
        /// ApplyLabelLayout: right alignment for every bind value, one-unit padding and Multiline,
        /// with any binding format left unchanged.
        /// </summary>
        private void ApplyAmountLayout(XRTableCell tc, string bind)
        {
            if ("quty".Equals(bind))
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }
            else if ("price".Equals(bind))
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }
            else
            {
                tc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            }

            tc.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1);

            ((DevExpress.XtraReports.UI.XRLabel)tc).Multiline = true;
        }
    }
}
