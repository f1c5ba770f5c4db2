/*
 * Lays out the summary table of a report viewer so that its cells line up under the cells of the
 * header row. Field metadata comes from report.sys_reportfield: rows whose CaptionType equals
 * report.Part, sorted by OrderIndex, give the field codes and their order. The helper methods pick
 * field codes out of that metadata, and UpdateSummaryLayout uses those codes to size and place the
 * summary cells. UpdateSummaryLayout narrows contentWidth for the duration of the layout and
 * restores it before returning, so the shared field keeps its value for later callers.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        private string GetFirstFieldValue()
        {
            // Returns the code of the lowest OrderIndex field whose CaptionType matches the current
            // Part, or an empty string when none match.
            DataView _Filter = new DataView(report.sys_reportfield.DataTable, string.Format("{0} = '{1}'", report.sys_reportfield.CaptionTypeColumn.ColumnName, report.Part), report.sys_reportfield.OrderIndexColumn.ColumnName, DataViewRowState.CurrentRows);

            if (_Filter.Count > 0)
            { return _Filter[0][report.sys_reportfield.CodeColumn.ColumnName].ToString(); }
            else
            { return string.Empty; }
        }

        /// <summary>
        /// Falls back to true when no metadata row matches pCode or when the lookup throws; a throw
        /// is logged first. Otherwise the result is the Visible_Width value converted to bool.
        /// </summary>
        private bool IsReportFieldEnabled(string pCode)
        {
            try
            {
                DataRow _Filter = report.sys_reportfield.GetRow(pCode);
                if (_Filter != null)
                { return Convert.ToBoolean(_Filter[report.sys_reportfield.Visible_WidthColumn.ColumnName]); }
            }
            catch (Exception ex)
            { GARRERIAException.SaveLogError("GARRERIAReportViewer GetVisibleWidthPart", ex); }
            return true;
        }

        private string GetLastFieldValue()
        {
            DataView _Filter = new DataView(report.sys_reportfield.DataTable, string.Format("{0} = '{1}'", report.sys_reportfield.CaptionTypeColumn.ColumnName, report.Part), report.sys_reportfield.OrderIndexColumn.ColumnName, DataViewRowState.CurrentRows);

            if (_Filter.Count > 0)
            { return _Filter[0][report.sys_reportfield.CodeColumn.ColumnName].ToString(); }
            else
            { return string.Empty; }
        }

        /// <summary>
        /// When report.Repeat_Column is set, the filter expression is just the Repeat_Column column
        /// name, so the view keeps only rows where that boolean column is true. Otherwise the
        /// result is the same as GetFirstFieldValue.
        /// </summary>
        private string GetOrderFieldValue()
        {
            DataView _Filter;

            if (report.Repeat_Column)
            {
                _Filter = new DataView(report.sys_reportfield.DataTable, report.sys_reportfield.Repeat_ColumnColumn.ColumnName, report.sys_reportfield.OrderIndexColumn.ColumnName, DataViewRowState.CurrentRows);
                if (_Filter.Count > 0)
                { return _Filter[0][report.sys_reportfield.CodeColumn.ColumnName].ToString(); }
                else
                { return string.Empty; }
            }
            else
            {
                _Filter = new DataView(report.sys_reportfield.DataTable, string.Format("{0} = '{1}'", report.sys_reportfield.CaptionTypeColumn.ColumnName, report.Part), report.sys_reportfield.OrderIndexColumn.ColumnName, DataViewRowState.CurrentRows);
                if (_Filter.Count > 0)
                { return _Filter[0][report.sys_reportfield.CodeColumn.ColumnName].ToString(); }
                else
                { return string.Empty; }
            }
        }

        /// <summary>
        /// The layout runs inside BeginInit/SuspendLayout so that cell moves are applied together.
        /// </summary>
        private void UpdateSummaryLayout()
        {
            // The summary table stays visible and untouched only if the report never shows
            // summaries at all.
            if (report.AlwaysHideSummary) return;
            // The table is hidden only when no field row is flagged as a total summary and the
            // total record count is not shown either.
            bool IsNotSummaryPart = new DataView(report.sys_reportfield.DataTable, report.sys_reportfield.IsTotalSummaryColumn.ColumnName, report.sys_reportfield.OrderIndexColumn.ColumnName, DataViewRowState.CurrentRows).Count == 0 && !report.Show_TotalRecord;

            if (IsNotSummaryPart)
            {
                this.secondDataTable.Visible = false;
                return;
            }

            // Each row-order column present in the temporary template table takes 20 units of
            // width. For example, with both columns present, a contentWidth of 700 is laid out as
            // 660.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(report.tfxRowOrder.ReportField_CodeColumn.ColumnName) >= 0)
                this.contentWidth -= 20;
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(report.tfxRowOrder.ReportField_CaptionColumn.ColumnName) >= 0)
                this.contentWidth -= 20;

            this.secondDataTable.BeginInit();
            this.SummaryRow.SuspendLayout();

            // The chained assignment gives the table and its summary row the same reduced width.
            this.secondDataTable.Width = this.SummaryRow.Width = this.contentWidth;

            // Uses the same filter and sort as GetFirstFieldValue, so the loop below walks the
            // fields in the same order the summary name was chosen from.
            DataView _CaptionTable = new DataView(report.sys_reportfield.DataTable, string.Format("{0} = '{1}'", report.sys_reportfield.CaptionTypeColumn.ColumnName, report.Part), report.sys_reportfield.OrderIndexColumn.ColumnName, DataViewRowState.CurrentRows);

            string _SummaryItemName = this.GetFirstFieldValue();
            // The summary cell is chosen by report part. In the Header part, the FirstColumnHeader
            // cell is used. In other parts, the FirstColumnGroup caption cell is used when the
            // order field differs from the summary field, or when Show_Order is set. If none of
            // these apply, the caption cell stays null and is skipped below.
            string _GroupItemName = this.GetOrderFieldValue();
            XRTableCell _FirstSummaryCell = null;
            XRTableCell _FirstCaptionCell = null;

            if (!string.IsNullOrEmpty(_SummaryItemName))
            {
                if (report.Part == (int)GARRERIA.Tools.GARRERIAEnum.EnumReportPart.Header)
                {
                    _FirstSummaryCell = (XRTableCell)this.SummaryRow.Cells[report.FirstColumnHeader];
                }
                else if (_GroupItemName != _SummaryItemName)
                {
                    _FirstCaptionCell = (XRTableCell)this.SummaryRow.Cells[report.FirstColumnGroup];
                }
                else if (report.Show_Order)
                {
                    _FirstCaptionCell = (XRTableCell)this.SummaryRow.Cells[report.FirstColumnGroup];
                }

                ///หาตำแหน่งของ row แรกของ DataRow
                int LeftPosition = Tools.GARRERIAEnum.DefaultPageWidthMinus100StartPoint;
                // The header cell named by the summary field code marks where aligned columns
                // begin. Everything left of it is covered by the first cell.
                XRTableCell _FirstCell = (XRTableCell)this.headerRow.Cells[_SummaryItemName];

                if (report.Part == (int)GARRERIA.Tools.GARRERIAEnum.EnumReportPart.Header)
                {
                    _FirstSummaryCell.Left = LeftPosition;
                    // The first cell spans from the default start point up to the left edge of the
                    // header cell of the first summary field, so its size
                    // depends on where the header cell sits relative to this start point.
                    _FirstSummaryCell.Width = _FirstCell.Left - LeftPosition;
                }
                else if (_FirstCaptionCell != null)
                {
                    // Same span rule as the header case. For example, a header cell whose Left is
                    // 150 units past the start point gives a caption cell 150 wide.
                    _FirstCaptionCell.Left = LeftPosition;
                    _FirstCaptionCell.Width = _FirstCell.Left - LeftPosition;
                }

                // Turns true at the row whose trimmed code equals the summary field code and stays
                // true, so that field and every later field in OrderIndex order are aligned.
                bool _ReportFieldVisible = false;

                foreach (DataRowView _RowView in _CaptionTable)
                {
                    string _ReportFieldCodeName = _RowView[report.sys_reportfield.CodeColumn.ColumnName].ToString().Trim();

                    if (_ReportFieldCodeName.Equals(_SummaryItemName))
                    { _ReportFieldVisible = true; }

                    if (_ReportFieldVisible)
                    {
                        // Summary cells are named with the row-order code prefix column name
                        // followed by the field code, while header cells use the bare code.
                        string _ReportFieldCodeNamePartHeader = string.Format("{0}{1}", this.report.tfxRowOrder_ReportField_CodePrefixColumn.ColumnName, _RowView[report.sys_reportfield.CodeColumn.ColumnName].ToString().Trim());

                        ///ของ Summary
                        XRTableCell _TargetRC = (XRTableCell)this.SummaryRow.Cells[_ReportFieldCodeNamePartHeader];
                        ///ของ Group
                        XRTableCell _BaseRC = (XRTableCell)this.headerRow.Cells[_ReportFieldCodeName];

                        // Copying Left and Width puts each summary cell exactly under its header
                        // cell.
                        _TargetRC.Left = _BaseRC.Left;
                        _TargetRC.Width = _BaseRC.Width;
                    }
                }
            }
            ///summary กำหนดเอง
            else if (report.Part == (int)GARRERIA.Tools.GARRERIAEnum.EnumReportPart.Header) ///ของ Header
            {
                // With no caption field for the part, a single first cell spans the whole reduced
                // content width from the start point.
                _FirstSummaryCell = (XRTableCell)this.SummaryRow.Cells[report.FirstColumnHeader];
                _FirstSummaryCell.Left = Tools.GARRERIAEnum.DefaultPageWidthMinus100StartPoint;
                _FirstSummaryCell.Width = this.contentWidth;
            }
            else ///ของ Group
            {
                _FirstSummaryCell = (XRTableCell)this.SummaryRow.Cells[report.FirstColumnGroup];
                _FirstSummaryCell.Left = Tools.GARRERIAEnum.DefaultPageWidthMinus100StartPoint;
                _FirstSummaryCell.Width = this.contentWidth;
            }

            this.SummaryRow.ResumeLayout();
            this.secondDataTable.EndInit();
            // Undoes the narrowing with the same column checks, so contentWidth is back to its
            // earlier value once the layout has finished.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(report.tfxRowOrder.ReportField_CodeColumn.ColumnName) >= 0)
                this.contentWidth += 20;
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(report.tfxRowOrder.ReportField_CaptionColumn.ColumnName) >= 0)
                this.contentWidth += 20;
        }
    }
}
