/*
 * Lays out one group-header row (levels 0 to 4) of the report so its cells line up with the
 * columns of headerRow. The level picks a table and row pair, and the cells inside are found by
 * names built from the level, with the suffix counting down from 6 at level 0 to 2 at level 4.
 * Each layout path uses a running Width offset that starts at the order column, if one is shown,
 * then places a group cell, a spanning cell and, when a first field is known, one caption cell per
 * header column. contentWidth is a shared field: it is reduced here for Grand columns and put back
 * before returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrintingLinks;
using System.Drawing.Printing;
using GARRERIA.Tools;
using GARRERIA.Base;
using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region Private function
        private void LayoutGroupRow(int level)
        {
            // Each Grand or Grand1 column found at position 1 or later in the template table takes
            // 80 units from the layout width, so spanning cells stop short of it. For example,
            // with 800 and both columns present, rows are laid out at 640.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Grand") >= 1)
            {
                contentWidth -= 80;
            }
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Grand1") >= 1)
            {
                contentWidth -= 80;
            }

            // Level 0 selects Level0Table and GroupRow0, and so on through level 4.
            XRTable xRTable = null;
            XRTableRow xRTableRow = null;

            switch (level)
            {
                case 0:
                    xRTable = Level0Table;
                    xRTableRow = GroupRow0;
                    break;
                case 1:
                    xRTable = Level1Table;
                    xRTableRow = GroupRow1;
                    break;
                case 2:
                    xRTable = Level2Table;
                    xRTableRow = GroupRow2;
                    break;
                case 3:
                    xRTable = Level3Table;
                    xRTableRow = GroupRow3;
                    break;
                case 4:
                    xRTable = Level4Table;
                    xRTableRow = GroupRow4;
                    break;
                default:
                    break;
            }

            // BeginInit and SuspendLayout batch all the size changes below until the matching
            // ResumeLayout and EndInit at the end.
            xRTable.BeginInit();
            xRTableRow.SuspendLayout();

            xRTable.Width = xRTableRow.Width = contentWidth;

            // Field rows for the current report part, sorted by seq_no and limited to unchanged
            // rows; the caption loop walks them in this order.
            DataView dv = new DataView(report.sys_reportfield.DataTable, StringPool.ReadPooledString(45836) + report.Part.ToString(), "seq_no", DataViewRowState.Unchanged);

            // Level 3 lines its captions up from the last field, and every other level from the
            // first.
            string Left = GetFirstFieldValue();

            if (level == 3)
            {
                Left = GetLastFieldValue();
            }

            string Right = GetOrderFieldValue();

            //-- ซ่อนเลข order
            XRTableCell xRTableCell9 = null, xRTableCell10 = null,
                xRTableCell11 = null, xRTableCell12 = null;
            // When the order number is hidden, cell 12 is a new cell that belongs to no row, so
            // the width assignments to it below change nothing on screen.
            if (report.Show_Order)
            {
                xRTableCell12 = (XRTableCell)xRTableRow.Cells[StringPool.ReadPooledString(46345) + Convert.ToString(6 - level)];
            }
            else
            {
                xRTableCell12 = new XRTableCell();
            }

            if (Left != string.Empty)
            {
                int Width = 0;

                #region Header
                // For part 1, or when columns repeat, the row shows the group field. Grouping
                // through a lookup table switches to a generated cell name that ends in level + 1.
                if (report.Part == 1 || report.Repeat_Column)
                {
                    string gfld = report.Group_Field[level];

                    if (report.Group_Table[level] != string.Empty)
                    {
                        gfld = StringPool.ReadPooledString(6952) + Convert.ToString(level + 1);
                    }

                    // When the setting is off, level 4 gets a new cell for cell 9 that is not in
                    // the row. Otherwise cells 9 and 10 are looked up by the same name.
                    if (isSettingEnabled == false && level == 4)
                    {
                        xRTableCell9 = new XRTableCell();
                    }
                    else
                    {
                        xRTableCell9 = (XRTableCell)xRTableRow.Cells[gfld];
                    }

                    xRTableCell10 = (XRTableCell)xRTableRow.Cells[gfld];
                }
                else if (Right != Left)
                {
                    xRTableCell11 = (XRTableCell)xRTableRow.Cells[StringPool.ReadPooledString(46366) + Convert.ToString(6 - level) + StringPool.ReadPooledString(46383)];
                }

                #region Set Width
                XRTableCell xRTableCell;

                // Width collects the width of the order column, so later cells start right after
                // it.
                if (report.Show_Order)
                {
                    xRTableCell = (XRTableCell)headerRow.Cells["1"];
                    xRTableCell12.Left = xRTableCell.Left;
                    xRTableCell12.Width = xRTableCell.Width;

                    Width += xRTableCell.Width;
                }

                xRTableCell = (XRTableCell)headerRow.Cells[Left];
                XRTableCell xRTableCellRight = (XRTableCell)headerRow.Cells[Right];

                // Cell 9 takes the width of the order field's header column. Where cells 9 and 10
                // are the same cell, the cell 10 values set afterwards are the ones that remain.
                if (report.Part == 1 || report.Repeat_Column)
                {
                    if (isSettingEnabled == false && level == 4)
                    {
                        xRTableCell9.Left = Width;
                        xRTableCell9.Width = xRTableCellRight.Width;

                        if (xRTableCell10 != null)
                        {
                            xRTableCell10.Left = Width;
                            xRTableCell10.Width = xRTableCell.Left - Width;
                            // A spanning cell with no room before the first field's column is
                            // removed from the row instead of being left with zero or negative
                            // width.
                            if ((xRTableCell.Left - Width) <= 0)
                            {
                                xRTableRow.Cells.Remove(xRTableCell10);
                            }
                        }
                    }
                    else
                    {
                        if (xRTableCell9 != null)
                        {
                            xRTableCell9.Left = Width;
                            xRTableCell9.Width = xRTableCellRight.Width;

                            if (xRTableCell10 != null)
                            {
                                // Cell 10 fills the gap between the group cell and the first
                                // field's header column. For example, with order width 40, Right
                                // width 60 and the Left column at 200, it gets Left 100 and Width
                                // 100.
                                xRTableCell10.Left = Width + xRTableCellRight.Width;
                                xRTableCell10.Width = xRTableCell.Left - (Width + xRTableCellRight.Width);

                                if ((xRTableCell.Left - (Width + xRTableCellRight.Width)) <= 0)
                                {
                                    xRTableRow.Cells.Remove(xRTableCell10);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The caption cell spans from the order column to where the first field's
                    // header column starts.
                    if (xRTableCell11 != null)
                    {
                        xRTableCell11.Left = Width;
                        xRTableCell11.Width = xRTableCell.Left - Width;
                    }
                }
                #endregion

                #region lbl Caption
                // Once the row whose caption equals Left is reached, that row and every later one
                // has its group-row cell aligned to the header cell of the same caption. Fields
                // before Left are covered by the spanning cell.
                bool found = false;
                foreach (DataRowView dr in dv)
                {
                    string name = dr["is_caption"].ToString().Trim();

                    if (name == Left)
                    {
                        found = true;
                    }

                    if (found)
                    {
                        // The row cell name is a pooled prefix, then the 6 - level suffix, then
                        // the caption.
                        string name2 = StringPool.ReadPooledString(45940) + Convert.ToString(6 - level) + dr["is_caption"].ToString().Trim();
                        XRTableCell xc1 = (XRTableCell)xRTableRow.Cells[name2];
                        XRTableCell xc = (XRTableCell)headerRow.Cells[name];

                        xc1.Left = xc.Left;
                        xc1.Width = xc.Width;
                    }
                }
                #endregion
                #endregion
            }
            else if (report.Part == 1 || report.Repeat_Column)
            {
                string gfld = report.Group_Field[level];

                if (report.Group_Table[level] != string.Empty)
                {
                    gfld = StringPool.ReadPooledString(6952) + Convert.ToString(level + 1);
                }

                if (isSettingEnabled == false && level == 4)
                {
                    xRTableCell9 = new XRTableCell();
                }
                else
                {
                    xRTableCell9 = (XRTableCell)xRTableRow.Cells[gfld];
                }

                xRTableCell10 = (XRTableCell)xRTableRow.Cells[gfld];

                int Width = 0;

                if (report.Show_Order)
                {
                    XRTableCell xc1 = (XRTableCell)headerRow.Cells["1"];

                    xRTableCell12.Left = xc1.Left;
                    xRTableCell12.Width = xc1.Width;

                    Width += xc1.Width;

                    XRTableCell xc2 = (XRTableCell)headerRow.Cells[Right];

                    if (xRTableCell9 != null)
                    {
                        xRTableCell9.Left = Width;
                        xRTableCell9.Width = xc2.Width;

                        if (xRTableCell10 != null)
                        {
                            xRTableCell10.Left = Width + xc2.Width;
                            // For example, with contentWidth 800, order width 40 and Right width
                            // 60, cell 10 starts at 100 and is 700 wide. A result of zero or less
                            // removes it.
                            xRTableCell10.Width = contentWidth - (Width + xc2.Width);

                            if ((contentWidth - (Width + xc2.Width)) <= 0)
                            {
                                xRTableRow.Cells.Remove(xRTableCell10);
                            }
                        }
                    }
                }
                else
                {
                    XRTableCell xc2 = (XRTableCell)headerRow.Cells[Right];
                    // With the setting off at level 4, cell 9 is not in the row, so cell 10 covers
                    // the whole width from the start of the row.
                    if (isSettingEnabled == false && level == 4)
                    {
                        xRTableCell9.Left = Width;
                        xRTableCell9.Width = xc2.Width;

                        if (xRTableCell10 != null)
                        {
                            xRTableCell10.Left = Width;
                            xRTableCell10.Width = contentWidth - Width;

                            if ((contentWidth - Width) <= 0)
                            {
                                xRTableRow.Cells.Remove(xRTableCell10);
                            }
                        }
                    }
                    else
                    {
                        if (xRTableCell9 != null)
                        {
                            xRTableCell9.Left = Width;
                            xRTableCell9.Width = xc2.Width;

                            if (xRTableCell10 != null)
                            {
                                xRTableCell10.Left = Width + xc2.Width;
                                xRTableCell10.Width = contentWidth - (Width + xc2.Width);

                                if ((contentWidth - (Width + xc2.Width)) <= 0)
                                {
                                    xRTableRow.Cells.Remove(xRTableCell10);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                xRTableCell9 = (XRTableCell)xRTableRow.Cells[StringPool.ReadPooledString(46366) + Convert.ToString(6 - level) + StringPool.ReadPooledString(46383)];

                int Width = 0;

                if (report.Show_Order)
                {
                    XRTableCell xc2 = (XRTableCell)headerRow.Cells["1"];

                    xRTableCell12.Left = xc2.Left;
                    xRTableCell12.Width = xc2.Width;

                    Width += xc2.Width;

                    xRTableCell9.Left = Width;
                    xRTableCell9.Width = contentWidth - xc2.Width;
                }
                else
                {
                    xRTableCell9.Left = Width;
                    xRTableCell9.Width = contentWidth;
                }
            }

            xRTableRow.ResumeLayout();
            xRTable.EndInit();

            // Puts back the 80 units taken for each Grand column at the start, so contentWidth is
            // unchanged for the next call.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Grand") >= 1)
            {
                contentWidth += 80;
            }
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Grand1") >= 1)
            {
                contentWidth += 80;
            }
        }
        #endregion
    }
}
