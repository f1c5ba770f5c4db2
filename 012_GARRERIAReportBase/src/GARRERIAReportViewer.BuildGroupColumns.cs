/*
 * Builds the group-header band for one nesting level of the report viewer. It picks that level's
 * band, table and row and adds a group field with a sort order. It then creates header cells bound
 * to the report's data set and lines them up under the cells of the main header row. The shared
 * contentWidth is narrowed at the start and widened back at the end, or by EndGroupBuild when the
 * build stops early. Cell positions are copied from headerRow, so that row must already be laid
 * out before this runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Resources;
using System.Text.RegularExpressions;

using DevExpress.XtraPrintingLinks;
using DevExpress.XtraReports.UI;

using GARRERIA.Base;
using GARRERIA.Tools;
using Support;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region "Method"
        #region "Group"
        /// <summary>
        /// Callers pass 0 to 4 for Group_Level. Any other value leaves the band, table and row
        /// locals null, and the first property assignment after the switch throws a
        /// NullReferenceException.
        /// </summary>
        private void BuildGroupColumns(int Group_Level)
        {
            #region "Part"
            // The width shrinks by 24 for each of the two columns found at index 24 or later in
            // the template table. IndexOf returns -1 when a column is absent, so a missing column
            // changes nothing. Example: contentWidth 800 with both columns present late gives 752
            // during the build.
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Column") >= 24)
            {
                contentWidth -= 24;
            }
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Column2") >= 24)
            {
                contentWidth -= 24;
            }
            #endregion "Part"
            //--------------------------------------------------------------------

            #region "Info"

            XRTable XRTable_Info = null;
            XRTableRow XRTableRow_Header = null;
            GroupHeaderBand XRGroupHeader_Detail = null;

            // Each level has its own band, table and row fields. The colour stored in
            // headerBackColor comes from a different shared colour field per level.
            switch (Group_Level)
            {
                case 0:
                    XRGroupHeader_Detail = this.GroupHeader0;
                    XRTable_Info = this.Level0Table;
                    XRTableRow_Header = this.GroupRow0;
                    this.headerBackColor = this.summaryForeColor;
                    break;
                case 1:
                    XRGroupHeader_Detail = this.GroupHeader1;
                    XRTable_Info = this.Level1Table;
                    XRTableRow_Header = this.GroupRow1;
                    this.headerBackColor = this.titleForeColor;
                    break;
                case 2:
                    XRGroupHeader_Detail = this.GroupHeader2;
                    XRTable_Info = this.Level2Table;
                    XRTableRow_Header = this.GroupRow2;
                    this.headerBackColor = this.groupBackColor;
                    break;
                case 3:
                    XRGroupHeader_Detail = this.GroupHeader3;
                    XRTable_Info = this.Level3Table;
                    XRTableRow_Header = this.GroupRow3;
                    this.headerBackColor = this.footerBackColor;
                    break;
                case 4:
                    XRGroupHeader_Detail = this.GroupHeader4;
                    XRTable_Info = this.Level4Table;
                    XRTableRow_Header = this.GroupRow4;
                    this.headerBackColor = this.detailBackColor;
                    break;
            }

            // The colour chosen above is applied as the row's ForeColor, so it sets the text
            // colour of every cell added to the row.
            XRTableRow_Header.ForeColor = this.headerBackColor;

            // The table starts at the band's origin and spans the possibly reduced content width.
            // Table and band share the height eighthSetting, so the band holds exactly one table
            // row.
            XRTable_Info.StyleName = "BorderStyle2";
            XRTable_Info.Left = 0;
            XRTable_Info.Top = 0;
            XRTable_Info.Width = contentWidth;
            XRTable_Info.Height = this.eighthSetting;
            XRGroupHeader_Detail.Height = this.eighthSetting;

            string Bands = this.report.Group_Field[Group_Level];

            // Count_Sort checks only the even indexes 0, 2, 4 and so on below max_group, adding 2
            // for each non-empty sort field. Only whether it ends above zero matters. Example:
            // only Sort_Field[0] set gives 2, so the group sorts descending.
            int Count_Sort = 0;
            for (int i = 0; i < Data.c_Constant.max_group; i = i + 2)
            {
                if (this.report.Sort_Field[i] != string.Empty)
                {
                    Count_Sort = Count_Sort + 2;
                }
            }
            // Only the GroupField uses the swapped name. The cell bindings below read Group_Field
            // directly and keep the original value.
            if (Bands == Str.Text_Bracket)
            {
                Bands = Str.Text_Bracket2;
            }
            if (Count_Sort > 0)
            {
                // GroupFields.Add appends, so a second call for the same level leaves two group
                // fields on the band.
                XRGroupHeader_Detail.GroupFields.Add(new GroupField(Bands, XRColumnSortOrder.Descending));
            }
            else
            {
                XRGroupHeader_Detail.GroupFields.Add(new GroupField(Bands, XRColumnSortOrder.Ascending));
            }

            // The view holds the current rows of sys_reportfield for the current part, sorted by
            // column number. Both field loops below walk it in this order, so their results stay
            // aligned.
            DataView dv_ReportField = new DataView(this.report.sys_reportfield.DataTable,
                this.report.WherePart.Format(sys_reportfield_BuildSql.CN_partno,
                this.report.Part.ToString()), sys_reportfield_BuildSql.CN_columnno, DataViewRowState.CurrentRows);

            // The deepest level (cBase.n_Length_Group) starts from the last field instead of the
            // first. Both sBands and sBands_BackUp are later used as cell names in headerRow.
            string sBands = GetFirstFieldValue();
            if (Group_Level == cBase.n_Length_Group)
            {
                sBands = GetLastFieldValue();
            }
            string sBands_BackUp = GetOrderFieldValue();

            XRTableCell XRTableCell_Text = null;
            XRTableCell XRTableCell_Column = null;
            XRTableCell XRTableCell_Data = null;
            XRTableCell XRTableCell_No = null;
            if (this.report.Show_Order)
            {
                // The numbering cell is added first, so it comes before all other cells in the
                // row. Its text comes from firstSetting, FormatGroupCell adjusts it before
                // printing, and its position is copied later from headerRow's "cfn_XRTableCell_No"
                // cell.
                XRTableCell_No = new XRTableCell();
                int k = XRTableRow_Header.Cells.Add(XRTableCell_No);
                XRTableCell_No.Name = StringPool.ReadPooledString(46345) + Convert.ToString(EmbeddedData.ReadInt(26564) - Group_Level);
                XRTableCell_No.Text = this.firstSetting.ToString();
                ApplyHeaderLayout(XRTableCell_No);
                XRTableCell_No.BeforePrint += new PrintEventHandler(FormatGroupCell);
            }
            string s_Group = this.report.Group_Table[Group_Level];
            string s_Group_Field = this.report.Group_Field[Group_Level];
            // There are three layouts. A non-empty sBands gives group text plus one cell per
            // report field from sBands onward. An empty sBands on part 0, or with repeated
            // columns, gives only text and caption cells across the width. Any other case gives a
            // single placeholder cell.
            if (sBands != string.Empty)
            {
                #region "Group"
                // Group text appears only on the first part or when columns repeat across parts.
                // Later parts get at most a filler cell.
                if (this.report.Part == 0 || this.report.Repeat_Column)
                {
                    #region "Header's Text"
                    XRTableCell_Text = new XRTableCell();

                    // At level 0 with isSettingEnabled off, the text cell is created but not added
                    // to the row. Its Left and Width are still set below, but it is not part of
                    // the table.
                    if (this.isSettingEnabled || Group_Level != 0)
                    {
                        int k = XRTableRow_Header.Cells.Add(XRTableCell_Text);
                    }
                    #endregion "Header's Text"

                    #region "Header's Binding"
                    // With a group table, the text cell binds the group field to Text and to a
                    // second property. A caption cell follows, bound to a generated column named
                    // from the level plus one. Without a group table, the caption cell gets empty
                    // text and no binding.
                    if (s_Group.Length > 0)
                    {
                        XRTableCell_Text.Name = "cfn_XRTableCell" + Convert.ToString(Group_Level + EmbeddedData.ReadInt(26580)) + s_Group_Field;
                        XRTableCell_Text.DataBindings.Add("Text", this.report.DataSet, s_Group_Field);
                        XRTableCell_Text.DataBindings.Add(StringPool.ReadPooledString(46394), this.report.DataSet, s_Group_Field);
                        ApplyFieldFormat(XRTableCell_Text, s_Group_Field);

                        #region "Header's Column Binding"
                        s_Group_Field = StringPool.ReadPooledString(6952) + Convert.ToString(Group_Level + 1);
                        XRTableCell_Column = new XRTableCell();
                        int k = XRTableRow_Header.Cells.Add(XRTableCell_Column);
                        XRTableCell_Column.Name = s_Group_Field;
                        XRTableCell_Column.DataBindings.Add("Text", this.report.DataSet, s_Group_Field);
                        ApplyLabelLayout(XRTableCell_Column, StringPool.ReadPooledString(16016));
                        #endregion "Header's Column Binding"
                    }
                    else
                    {
                        XRTableCell_Text.Name = s_Group_Field;
                        XRTableCell_Text.DataBindings.Add("Text", this.report.DataSet, s_Group_Field);
                        XRTableCell_Text.DataBindings.Add(StringPool.ReadPooledString(46394), this.report.DataSet, this.report.Group_Field[Group_Level]);
                        ApplyFieldFormat(XRTableCell_Text, s_Group_Field);

                        #region "Title's Column Text"
                        s_Group_Field = StringPool.ReadPooledString(6952) + Convert.ToString(Group_Level + 1);
                        XRTableCell_Column = new XRTableCell();
                        int k = XRTableRow_Header.Cells.Add(XRTableCell_Column);
                        XRTableCell_Column.Name = s_Group_Field;
                        XRTableCell_Column.Text = string.Empty;
                        #endregion "Title's Column Text"
                    }
                    #endregion "Header's Binding"
                }
                else
                {
                    // A filler cell is added only when the ordering field differs from the first
                    // field. When the two are the same field, XRTableCell_Data stays null and the
                    // positioning step skips it.
                    if (sBands_BackUp != sBands)
                    {
                        XRTableCell_Data = new XRTableCell();
                        int k = XRTableRow_Header.Cells.Add(XRTableCell_Data);
                        XRTableCell_Data.Name = "cfn_XRTableCell" + Convert.ToString(EmbeddedData.ReadInt(26632) - Group_Level) + StringPool.ReadPooledString(46383);
                    }
                }

                // b_Field_Found becomes true at the row named sBands and never resets, so every
                // field from there to the end of the view gets a cell. Earlier fields get none,
                // and if no row matches sBands no field cells are added at all.
                bool b_Field_Found = false;
                foreach (DataRowView dr in dv_ReportField)
                {
                    string s_Field = dr[sys_reportfield_BuildSql.CN_name].ToString().Trim();
                    if (s_Field == sBands)
                    {
                        b_Field_Found = true;
                    }

                    if (b_Field_Found)
                    {
                        XRTableCell XRTableCell_Field = new XRTableCell();
                        #region "Column"
                        int j = XRTableRow_Header.Cells.Add(XRTableCell_Field);
                        // The second loop rebuilds this name to find each cell again, so the two
                        // name expressions must produce the same string for a field.
                        XRTableCell_Field.Name = string.Concat(Str.Text_Column, Convert.ToString(EmbeddedData.ReadInt(26644) - Group_Level), s_Field);
                        #endregion "Column"

                        // Only format code 3 combined with the "yy" format gets a running group
                        // summary, and continue then skips the BeforePrint hookup. Other "yy"
                        // fields get FormatNumericCell instead. All remaining fields get an empty,
                        // unbound cell that only holds a position.
                        if ((short)dr[sys_reportfield_BuildSql.CN_format] == 3)
                        {
                            if (dr[Str.Format].ToString() == "yy")
                            {
                                #region "Binding"
                                XRTableCell_Field.DataBindings.Add("Text", this.report.DataSet, s_Field);

                                XRSummary Sum = new XRSummary();
                                Sum.Running = SummaryRunning.Group;

                                // In horizontal print style at level 0, the summary keeps its
                                // default function and has no custom handlers. Every other case
                                // sums, and AccumulateTotals, AccumulateCellTotals and
                                // GetControlTotalsResult handle the reset, per-row and result
                                // events.
                                if (string.Equals(this.report.Print_Style, Str.Horizontal) && Group_Level == 0)
                                {
                                    XRTableCell_Field.Summary = Sum;
                                }
                                else
                                {
                                    Sum.Func = SummaryFunc.Sum;
                                    XRTableCell_Field.Summary = Sum;
                                    XRTableCell_Field.SummaryReset += new EventHandler(AccumulateTotals);
                                    XRTableCell_Field.SummaryRowChanged += new EventHandler(AccumulateCellTotals);
                                    XRTableCell_Field.SummaryGetResult += new SummaryGetResultHandler(GetControlTotalsResult);
                                }

                                // Both summary variants format their text through
                                // FormatNumericText and open drill-down on a double-click in
                                // preview.
                                XRTableCell_Field.SummaryCalculated += new TextFormatEventHandler(FormatNumericText);
                                XRTableCell_Field.PreviewDoubleClick += new PreviewMouseEventHandler(DrillDownFromBrick);
                                #endregion "Binding"

                                ApplyFieldFormat(XRTableCell_Field, s_Field);
                                continue;
                            }
                        }
                        if (dr[Str.Format].ToString() == "yy")
                        {
                            XRTableCell_Field.BeforePrint += new PrintEventHandler(FormatNumericCell);
                        }
                    }
                }
                #endregion "Group"

                #region "Control Filed"
                // n is the starting x offset. When the numbering cell is shown, its width is added
                // so that later cells start after it.
                int n = EmbeddedData.ReadInt(26672);
                ((ISupportInitialize)XRTable_Info).BeginInit();
                if (this.report.Show_Order)
                {
                    XRTableCell XRTableCell_Lno = (XRTableCell)this.headerRow.Cells["cfn_XRTableCell_No"];
                    XRTableCell_No.Left = XRTableCell_Lno.Left;
                    XRTableCell_No.Width = XRTableCell_Lno.Width;

                    n += XRTableCell_Lno.Width;
                }

                // These are headerRow's cells for the first field and the ordering field, found by
                // name. The group cells take their positions from them, so the group header lines
                // up with the column header.
                XRTableCell XRTableCell_Int = (XRTableCell)this.headerRow.Cells[sBands];
                XRTableCell XRTableCell_Int_No_New = (XRTableCell)this.headerRow.Cells[sBands_BackUp];

                #region XRTableCell_Int_No_New
                // If the ordering field has no header cell, the method ends the build and returns
                // at this point, before the other cells are positioned.
                if (null == XRTableCell_Int_No_New) { EndGroupBuild(XRTable_Info); return; }

                // At level 0 without isSettingEnabled, the caption cell runs from n to the first
                // field cell. Example: n 40 and first field Left 200 give a caption width of 160.
                // If the first field starts at or before n, the caption is removed.
                if (this.report.Part == 0 || this.report.Repeat_Column)
                {
                    if (!this.isSettingEnabled && Group_Level == 0)
                    {
                        #region XRTableCell_Int_New
                        {
                            XRTableCell_Text.Left = n;
                            XRTableCell_Text.Width = XRTableCell_Int_No_New.Width;
                            XRTableCell_Column.Left = n;
                            XRTableCell_Column.Width = XRTableCell_Int.Left - n;
                            if (XRTableCell_Int.Left - n <= 0)
                                XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                        }
                        #endregion
                    }
                    else
                    {
                        // Otherwise the text cell takes the ordering field's width and the caption
                        // fills the remaining gap. Example: n 40, ordering width 100 and first
                        // field Left 200 give caption Left 140 and width 60.
                        XRTableCell_Text.Left = n;
                        XRTableCell_Text.Width = XRTableCell_Int_No_New.Width;
                        XRTableCell_Column.Left = n + XRTableCell_Int_No_New.Width;
                        XRTableCell_Column.Width = XRTableCell_Int.Left - (n + XRTableCell_Int_No_New.Width);
                        if (XRTableCell_Int.Left - (n + XRTableCell_Int_No_New.Width) <= 0)
                        {
                            XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                        }
                    }
                    // Without a group table, the empty caption is dropped and the text cell
                    // stretches over the whole gap from n to the first field.
                    if (s_Group.Length == 0)
                    {
                        if (XRTableRow_Header.Cells.Contains(XRTableCell_Column))
                        {
                            XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                            XRTableCell_Text.Left = n;
                            XRTableCell_Text.Width = XRTableCell_Int.Left - n;
                        }
                    }
                }
                else
                {
                    // The filler cell spans from n to the first field cell, covering the gap on
                    // parts that show no group text.
                    if (null != XRTableCell_Data)
                    {
                        XRTableCell_Data.Left = n;
                        XRTableCell_Data.Width = XRTableCell_Int.Left - n;
                    }
                }
                #endregion XRTableCell_Int_No_New

                b_Field_Found = false;
                // This second pass uses the same view and the same start rule, so it reaches
                // exactly the cells the first pass added. Each cell copies the x position and
                // width of the headerRow cell that has the same field name.
                foreach (DataRowView dr in dv_ReportField)
                {
                    string s_Field = dr[sys_reportfield_BuildSql.CN_name].ToString().Trim();
                    if (s_Field == sBands)
                    {
                        b_Field_Found = true;
                    }

                    if (b_Field_Found)
                    {
                        string column = string.Concat(Str.Text_Column, Convert.ToString(EmbeddedData.ReadInt(26700) - Group_Level), dr[sys_reportfield_BuildSql.CN_name].ToString().Trim());
                        XRTableCell xrTabCell_TblColumn = (XRTableCell)XRTableRow_Header.Cells[column];
                        XRTableCell xrTabCell_TblColumndr = (XRTableCell)this.headerRow.Cells[s_Field];

                        xrTabCell_TblColumn.Left = xrTabCell_TblColumndr.Left;
                        xrTabCell_TblColumn.Width = xrTabCell_TblColumndr.Width;
                    }
                }
                ((ISupportInitialize)XRTable_Info).EndInit();
                #endregion "Control Filed"
            }
            else if (this.report.Part == 0 || this.report.Repeat_Column)
            {
                #region "Chrony"
                // In this branch no field cells are created. The text and caption cells are laid
                // out against contentWidth instead of a first field cell.
                XRTableCell_Text = new XRTableCell();

                if (this.isSettingEnabled || Group_Level != 0)
                {
                    int k = XRTableRow_Header.Cells.Add(XRTableCell_Text);
                }
                if (s_Group.Length > 0)
                {
                    XRTableCell_Text.Name = "cfn_XRTableCell" + Convert.ToString(Group_Level + EmbeddedData.ReadInt(26716)) + s_Group_Field;
                    XRTableCell_Text.DataBindings.Add("Text", this.report.DataSet, s_Group_Field);
                    XRTableCell_Text.DataBindings.Add(StringPool.ReadPooledString(46394), this.report.DataSet, s_Group_Field);
                    ApplyFieldFormat(XRTableCell_Text, s_Group_Field);
                    s_Group_Field = StringPool.ReadPooledString(6952) + Convert.ToString(Group_Level + 1);
                    XRTableCell_Column = new XRTableCell();
                    int k = XRTableRow_Header.Cells.Add(XRTableCell_Column);
                    XRTableCell_Column.Name = s_Group_Field;
                    XRTableCell_Column.DataBindings.Add("Text", this.report.DataSet, s_Group_Field);
                    ApplyLabelLayout(XRTableCell_Column, StringPool.ReadPooledString(16016));
                }
                else
                {
                    XRTableCell_Text.Name = s_Group_Field;
                    XRTableCell_Text.DataBindings.Add("Text", this.report.DataSet, s_Group_Field);
                    XRTableCell_Text.DataBindings.Add(StringPool.ReadPooledString(46394), this.report.DataSet, this.report.Group_Field[Group_Level]);
                    ApplyFieldFormat(XRTableCell_Text, s_Group_Field);

                    s_Group_Field = StringPool.ReadPooledString(6952) + Convert.ToString(Group_Level + 1);
                    XRTableCell_Column = new XRTableCell();
                    int k = XRTableRow_Header.Cells.Add(XRTableCell_Column);
                    XRTableCell_Column.Name = s_Group_Field;
                    XRTableCell_Column.Text = string.Empty;
                }
                int n = EmbeddedData.ReadInt(26768);
                ((ISupportInitialize)XRTable_Info).BeginInit();
                if (this.report.Show_Order)
                {
                    XRTableCell XRTableCell_Lno = (XRTableCell)this.headerRow.Cells["cfn_XRTableCell_No"];
                    XRTableCell_No.Left = XRTableCell_Lno.Left;
                    XRTableCell_No.Width = XRTableCell_Lno.Width;

                    n += XRTableCell_Lno.Width;
                    // Here the ordering-field lookup and early return happen inside the numbering
                    // block, after the numbering cell has been positioned.
                    XRTableCell XRTableCell_Int = (XRTableCell)this.headerRow.Cells[sBands_BackUp];
                    // Without a header cell for the ordering field, the method ends the build
                    // and returns.
                    if (null == XRTableCell_Int) { EndGroupBuild(XRTable_Info); return; }

                    XRTableCell_Text.Left = n;
                    XRTableCell_Text.Width = XRTableCell_Int.Width;
                    if (s_Group.Length > 0)
                    {
                        XRTableCell_Column.Left = n + XRTableCell_Int.Width;
                        // The caption fills the rest of the content width. Example: contentWidth
                        // 752, n 40 and ordering width 100 give a caption width of 612. At zero or
                        // below, the caption is removed.
                        XRTableCell_Column.Width = contentWidth - (n + XRTableCell_Int.Width);
                        if (contentWidth - (n + XRTableCell_Int.Width) <= 0)
                        {
                            XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                        }
                    }
                    else
                    {
                        // Without a group table, the caption is dropped and the text cell spans
                        // from n to the end of the content width.
                        XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                        XRTableCell_Text.Width = contentWidth - n;
                        XRTableCell_Text.Left = n;
                    }
                }
                else
                {
                    XRTableCell XRTableCell_Int = (XRTableCell)this.headerRow.Cells[sBands_BackUp];
                    if (null == XRTableCell_Int) { EndGroupBuild(XRTable_Info); return; }

                    // This repeats the level-0 rule from above: the text cell is outside the row,
                    // so the caption starts at n and takes the full remaining width.
                    if (!this.isSettingEnabled && Group_Level == 0)
                    {
                        XRTableCell_Text.Left = n;
                        XRTableCell_Text.Width = XRTableCell_Int.Width;
                        XRTableCell_Column.Left = n;
                        XRTableCell_Column.Width = contentWidth - n;
                        if (contentWidth - n <= 0)
                        {
                            XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                        }
                    }
                    else
                    {
                        XRTableCell_Text.Left = n;
                        XRTableCell_Text.Width = XRTableCell_Int.Width;
                        XRTableCell_Column.Left = n + XRTableCell_Int.Width;
                        XRTableCell_Column.Width = contentWidth - (n + XRTableCell_Int.Width);
                        if (contentWidth - (n + XRTableCell_Int.Width) <= 0)
                        {
                            XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                        }
                    }
                    if (s_Group.Length == 0)
                    {
                        if (XRTableRow_Header.Cells.Contains(XRTableCell_Column))
                        {
                            XRTableRow_Header.Cells.Remove(XRTableCell_Column);
                            XRTableCell_Text.Width = contentWidth - n;
                            XRTableCell_Text.Left = n;
                        }
                    }
                }
                ((ISupportInitialize)XRTable_Info).EndInit();
                #endregion "Chrony"
            }
            else
            {
                // In the last layout a single named cell covers the row. When the numbering cell
                // is shown, its width is taken off this cell.
                XRTableCell_Text = new XRTableCell();
                int k = XRTableRow_Header.Cells.Add(XRTableCell_Text);
                XRTableCell_Text.Name = "cfn_XRTableCell" + Convert.ToString(EmbeddedData.ReadInt(26792) - Group_Level) + StringPool.ReadPooledString(46383);
                int n = EmbeddedData.ReadInt(26796);
                ((ISupportInitialize)XRTable_Info).BeginInit();
                if (this.report.Show_Order)
                {
                    XRTableCell XRTableCell_Lno = (XRTableCell)this.headerRow.Cells["cfn_XRTableCell_No"];
                    XRTableCell_No.Left = XRTableCell_Lno.Left;
                    XRTableCell_No.Width = XRTableCell_Lno.Width;

                    n += XRTableCell_Lno.Width;
                    XRTableCell_Text.Left = n;
                    // Left is the start offset plus the numbering width, while Width subtracts
                    // only the numbering width.
                    XRTableCell_Text.Width = contentWidth - XRTableCell_Lno.Width;
                }
                else
                {
                    XRTableCell_Text.Left = n;
                    XRTableCell_Text.Width = contentWidth;
                }
                ((ISupportInitialize)XRTable_Info).EndInit();
            }
            #endregion "Info"

            //--------------------------------------------------------------------
            #region "Part"
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Column") >= 24)
            {
                contentWidth += 24;
            }
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Column2") >= 24)
            {
                contentWidth += 24;
            }
            #endregion "Part"
        }

        /// <summary>
        /// The early returns call this method. It closes the table initialisation opened with
        /// BeginInit and restores the two width reductions, so contentWidth ends as it would on a
        /// normal exit. The group field and any cells already added stay on the band.
        /// </summary>
        private void EndGroupBuild(XRTable XRTable_Info)
        {
            ((ISupportInitialize)XRTable_Info).EndInit();
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Column") >= 24)
            {
                contentWidth += 24;
            }
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Column2") >= 24)
            {
                contentWidth += 24;
            }
        }
        #endregion
        #endregion
    }
}
