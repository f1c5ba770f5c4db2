/*
 * Lays out the column cells of a DevExpress report's page header table, its detail row and, when
 * extra columns are shown, its footer row. It sets the table's top and height, then walks columns
 * left to right: the order column, the repeated columns (fields with part -1 and zone -1, as many
 * as groupFlag), then the fields of the current part. Each detail or footer cell takes the width
 * of the same-named header cell. When ShowHeader0 is true, a second table "pnltemp" sits above,
 * with one cell spanning each run of fields that share a caption. contentWidth is reduced while
 * this runs and restored at the end.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIA.Tools.GARRERIAReportViewerBase
    {
        /// <summary>
        /// Requires the header row to already hold a cell for every field named here. Cell lookups
        /// by name are cast and used without null checks except where noted.
        /// </summary>
        private void LayoutReportHeader()
        {
            // y starts from a value read from embedded data and is the vertical position where the
            // tables are placed.
            int y = Support.EmbeddedData.ReadInt(28100);
            int headerWidth;
            DevExpress.XtraReports.UI.XRTableCell orderCell;
            System.Data.DataView partFields;
            int left;
            DevExpress.XtraReports.UI.XRLabel footerLabel;
            // Only for a report number above the embedded threshold is the "ReportFooter" label
            // stretched to full width and the tables pushed below it.
            if (this.report.Num_File_Report > Support.EmbeddedData.ReadInt(28104))
            {
                footerLabel = (DevExpress.XtraReports.UI.XRLabel)this.pageHeaderBand.Controls["ReportFooter"];
                footerLabel.Width = this.contentWidth;
                y += footerLabel.Bottom;
            }
            // BeginInit and SuspendLayout batch the cell moves below. The matching ResumeLayout
            // and EndInit calls run at the end of the method under the same Show_Lke_Extra
            // condition, so the pairs stay balanced.
            this.tableOne.BeginInit();
            this.detailRow.SuspendLayout();
            if (this.report.Show_Lke_Extra)
            {
                this.footerRow.SuspendLayout();
            }
            this.tableOne.Top = y;
            this.tableOne.Width = this.contentWidth;
            // A non-positive Header_Height falls back to tenthSetting.
            if (this.report.Header_Height > 0)
            {
                this.tableOne.Height = this.report.Header_Height;
            }
            else
            {
                this.tableOne.Height = this.tenthSetting;
            }
            // headerWidth sums the header widths of the repeated and part columns.
            headerWidth = 0;
            orderCell = null;
            if (this.report.Show_Order)
            {
                orderCell = (DevExpress.XtraReports.UI.XRTableCell)this.detailRow.Cells["order"];
            }
            System.Data.DataView repeatFields;
            int repeatIndex;
            string repeatName;
            // The repeated-field view is indexed directly up to groupFlag, so it must hold at
            // least groupFlag rows or indexing throws.
            if ((this.report.Part > Support.EmbeddedData.ReadInt(28116)) && this.report.Repeat_Column)
            {
                repeatFields = new System.Data.DataView(this.report.sys_reportfield.DataTable, "part =-1 and zone_id=-1", "order", DataViewRowState.CurrentRows);
                for (repeatIndex = 0; repeatIndex < this.groupFlag; repeatIndex += 1)
                {
                    repeatName = repeatFields[repeatIndex]["name_field"].ToString().Trim();
                    headerWidth += ((DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells[repeatName]).Width;
                }
            }
            // partFields holds the current part's fields sorted by "order". It is reused by the
            // cell layout loop and may be replaced in the group header section.
            partFields = new System.Data.DataView(this.report.sys_reportfield.DataTable, "part=" + this.report.Part.ToString(), "order", DataViewRowState.CurrentRows);
            foreach (System.Data.DataRowView partField in partFields)
            {
                string partName = partField["name_field"].ToString().Trim();
                headerWidth += ((DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells[partName]).Width;
            }
            // Each STT column present in the template table shrinks contentWidth by an embedded
            // amount. The same amounts are added back after EndInit, so the net change is zero
            // once the method returns.
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("STT") >= 0)
            {
                this.contentWidth -= Support.EmbeddedData.ReadInt(28140);
            }
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("STT Cong doan") >= 0)
            {
                this.contentWidth -= Support.EmbeddedData.ReadInt(28148);
            }
            // left is the running x offset. Every placed cell starts at left and advances it by
            // its width, so the columns tile with no gaps.
            left = 0;
            if (this.report.Show_Order)
            {
                orderCell.Left = left;
                orderCell.Width = ((DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells["order"]).Width;
                left += orderCell.Width;
            }
            System.Data.DataView repeatView;
            int repeatPosition;
            string repeatField;
            int cellWidth, extraWidth;
            // Repeated columns go right after the order column, in the same order and count as the
            // header width loop above.
            if ((this.report.Part > Support.EmbeddedData.ReadInt(28156)) && this.report.Repeat_Column)
            {
                repeatView = new System.Data.DataView(this.report.sys_reportfield.DataTable, "part =-1 and zone_id=-1", "order", DataViewRowState.CurrentRows);
                for (repeatPosition = 0; repeatPosition < this.groupFlag; repeatPosition += 1)
                {
                    repeatField = repeatView[repeatPosition]["name_field"].ToString().Trim();
                    DevExpress.XtraReports.UI.XRTableCell detailCell = (DevExpress.XtraReports.UI.XRTableCell)this.detailRow.Cells[repeatField];
                    detailCell.Left = left;
                    cellWidth = ((DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells[repeatField]).Width;
                    detailCell.Width = cellWidth;
                    left += cellWidth;
                    // With extra columns on, each field gets a footer cell placed right after its
                    // detail cell. For example, a 60-wide field at left 0 puts the detail cell at
                    // 0 and the footer cell at 60, and the next field starts at 120.
                    if (this.report.Show_Lke_Extra)
                    {
                        DevExpress.XtraReports.UI.XRTableCell extraCell = (DevExpress.XtraReports.UI.XRTableCell)this.footerRow.Cells[repeatField];
                        extraCell.Left = left;
                        extraWidth = ((DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells[repeatField]).Width;
                        extraCell.Width = extraWidth;
                        left += extraWidth;
                    }
                }
            }
            // Part fields follow the repeated ones using the same left-advancing rule.
            int fieldIndex = 0;
            while (fieldIndex < partFields.Count)
            {
                string fieldName = partFields[fieldIndex]["name_field"].ToString().Trim();
                DevExpress.XtraReports.UI.XRTableCell detailCell = (DevExpress.XtraReports.UI.XRTableCell)this.detailRow.Cells[fieldName];
                detailCell.Left = left;
                int width = ((DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells[fieldName]).Width;
                detailCell.Width = width;
                left += width;
                if (this.report.Show_Lke_Extra)
                {
                    DevExpress.XtraReports.UI.XRTableCell extraCell = (DevExpress.XtraReports.UI.XRTableCell)this.footerRow.Cells[fieldName];
                    extraCell.Left = left;
                    int extraCellWidth = ((DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells[fieldName]).Width;
                    extraCell.Width = extraCellWidth;
                    left += extraCellWidth;
                }
                fieldIndex += 1;
            }
            // The group header table takes the position y, and the main table is moved to start at
            // its bottom edge.
            if (this.report.ShowHeader0())
            {
                DevExpress.XtraReports.UI.XRTable groupTable = (DevExpress.XtraReports.UI.XRTable)this.pageHeaderBand.Controls["pnltemp"];
                groupTable.Top = y;
                groupTable.Width = this.contentWidth;
                this.tableOne.Top = groupTable.Bottom;
                DevExpress.XtraReports.UI.XRTableRow groupRow = groupTable.Rows[0];
                string lastCaption = string.Empty;
                string firstRepeat = string.Empty;
                string secondRepeat = string.Empty;
                // Only the first one or two repeated field names are read; a second name is read
                // only when groupFlag exceeds 1.
                if ((this.report.Part > Support.EmbeddedData.ReadInt(28184)) && this.report.Repeat_Column)
                {
                    System.Data.DataView repeatList = new System.Data.DataView(this.report.sys_reportfield.DataTable, "part =-1 and zone_id=-1", "order", DataViewRowState.CurrentRows);
                    firstRepeat = repeatList[0]["name_field"].ToString().Trim();
                    if (this.groupFlag > 1)
                    {
                        secondRepeat = repeatList[1]["name_field"].ToString().Trim();
                    }
                }
                // When repeated fields exist, the group row is built from the part -1/zone -1
                // fields minus those one or two names. The appended "Part > -1" term makes the
                // filter match nothing unless Part is above -1. With no repeated names, partFields
                // keeps the current part's fields.
                if ((firstRepeat != string.Empty) && (secondRepeat != string.Empty))
                {
                    partFields = new System.Data.DataView(this.report.sys_reportfield.DataTable, "part = -1 and zone_id=-1 and name_field <>'" + firstRepeat.Replace("'", "''") + "' and name_field<>'" + secondRepeat.Replace("'", "''") + "'" + "and " + this.report.Part.ToString() + " >-1 ", "order", DataViewRowState.CurrentRows);
                }
                else if (firstRepeat != string.Empty)
                {
                    partFields = new System.Data.DataView(this.report.sys_reportfield.DataTable, "part = -1 and zone_id=-1 and name_field <>'" + firstRepeat.Replace("'", "''") + "'" + "and " + this.report.Part.ToString() + " >-1 ", "order", DataViewRowState.CurrentRows);
                }
                DevExpress.XtraReports.UI.XRTableCell groupOrderCell = null;
                if (this.report.Show_Order)
                {
                    groupOrderCell = (DevExpress.XtraReports.UI.XRTableCell)groupRow.Cells["order"];
                }
                // orderCell is non-null here because it was fetched under the same Show_Order
                // condition.
                groupTable.BeginInit();
                groupRow.SuspendLayout();
                if (this.report.Show_Order)
                {
                    groupOrderCell.Left = orderCell.Left;
                    groupOrderCell.Width = orderCell.Width;
                }
                DevExpress.XtraReports.UI.XRTableCell previousGroupCell, previousHeaderCell;
                previousGroupCell = null;
                previousHeaderCell = null;
                lastCaption = string.Empty;
                int position = 0;
                // Consecutive fields with the same non-empty caption share one group cell. Each
                // new cell is widened once the next group starts. Example: fields A and B with
                // caption X, then C with caption Y, header lefts 0, 100 and 150, contentWidth 300.
                // A opens a cell at 0; B is skipped; C opens a cell at 150 and sets A's group cell
                // width to 150 - 0 = 150. C is last, so its cell gets 300 - 150 = 150.
                while (position < partFields.Count)
                {
                    System.Data.DataRowView field = partFields[position];
                    string name = field["name_field"].ToString().Trim();
                    string caption = field["caption_rpt"].ToString().Trim();
                    string groupCaption = string.Empty;
                    // The resource string is looked up only for a non-empty caption. An empty
                    // caption leaves groupCaption empty, which forces a new group cell for that
                    // field.
                    if (caption != string.Empty)
                    {
                        groupCaption = ((GARRERIA.Base.Systems.GARRERIAMainBase)this.garreriaMain).ResourceManager.GetFormattedString(this.report.Report_ID, field["name_row_field"]);
                    }
                    if ((caption != lastCaption) || groupCaption == string.Empty)
                    {
                        DevExpress.XtraReports.UI.XRTableCell groupCell = (DevExpress.XtraReports.UI.XRTableCell)groupRow.Cells["pnltemp" + name];
                        lastCaption = caption;
                        DevExpress.XtraReports.UI.XRTableCell headerCell = (DevExpress.XtraReports.UI.XRTableCell)this.headerRow.Cells[name];
                        groupCell.Left = headerCell.Left;
                        if ((previousGroupCell != null) && (previousHeaderCell != null))
                        {
                            previousGroupCell.Width = headerCell.Left - previousHeaderCell.Left;
                        }
                        // The last field's group cell stretches to the right edge of contentWidth
                        // rather than to its header width.
                        if (position == (partFields.Count - 1))
                        {
                            groupCell.Width = this.contentWidth - headerCell.Left;
                        }
                        previousGroupCell = groupCell;
                        previousHeaderCell = headerCell;
                    }
                    else if (position == (partFields.Count - 1))
                    {
                        if ((previousGroupCell != null) && (previousHeaderCell != null))
                        {
                            previousGroupCell.Width = this.contentWidth - previousHeaderCell.Left;
                        }
                    }
                    position += 1;
                }
                groupRow.ResumeLayout();
                groupTable.EndInit();
                DevExpress.XtraReports.UI.XRTableCell orderGroupCell;
                // The "lblHeader_" label is aligned over the order group cell only when the detail
                // row also has an order cell.
                if (this.report.Show_Order)
                {
                    orderGroupCell = (DevExpress.XtraReports.UI.XRTableCell)groupRow.Cells["order"];
                    if (this.detailRow.Cells["order"] != null)
                    {
                        DevExpress.XtraReports.UI.XRLabel orderLabel = (DevExpress.XtraReports.UI.XRLabel)this.pageHeaderBand.Controls["lblHeader_"];
                        orderLabel.Left = orderGroupCell.Left;
                        orderLabel.Width = orderGroupCell.Width;
                    }
                }
                // Each group cell with blank text gets a label "lblHeader_" plus its index,
                // aligned over it. This happens only if the detail row has a cell whose name is
                // the group cell's name after dropping a number of leading characters read from
                // embedded data.
                int cellIndex = 0;
                while (cellIndex < groupRow.Cells.Count)
                {
                    DevExpress.XtraReports.UI.XRTableCell cell = groupRow.Cells[cellIndex];
                    if (cell.Text.Trim() == string.Empty)
                    {
                        if (this.detailRow.Cells[cell.Name.Substring(Support.EmbeddedData.ReadInt(28288))] != null)
                        {
                            DevExpress.XtraReports.UI.XRLabel headerLabel = (DevExpress.XtraReports.UI.XRLabel)this.pageHeaderBand.Controls["lblHeader_" + cellIndex.ToString()];
                            headerLabel.Left = cell.Left;
                            headerLabel.Width = cell.Width;
                        }
                    }
                    cellIndex += 1;
                }
            }
            // These calls close the BeginInit and SuspendLayout calls made before the layout and
            // follow the same Show_Lke_Extra condition.
            this.detailRow.ResumeLayout();
            if (this.report.Show_Lke_Extra)
            {
                this.footerRow.ResumeLayout();
            }
            this.tableOne.EndInit();
            // contentWidth is restored by adding back the STT amounts, using the same column
            // checks as the earlier reduction.
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("STT") >= 0)
            {
                this.contentWidth += Support.EmbeddedData.ReadInt(28300);
            }
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("STT Cong doan") >= 0)
            {
                this.contentWidth += Support.EmbeddedData.ReadInt(28308);
            }
        }
    }
}
