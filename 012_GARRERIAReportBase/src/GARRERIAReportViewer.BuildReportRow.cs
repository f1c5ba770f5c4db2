/*
 * Builds the cells of one table row (`headerRow`) from the checked field definitions in
 * `sys_reportfield`, then sets their positions and widths to fill `contentWidth`. The first half
 * adds the cells in order: an optional sequence cell, the leading repeated fields when `Part > 0`
 * and `Repeat_Column` is set, this part's fields, then the hidden `subb` and `lleader` cells if
 * the template table has those columns. Each field cell binds either an image or text to
 * `report.DataSet`. The second half finds each cell again by Name and scales each field's
 * `fieldwidth` by how much of `contentWidth` is available, using the `sum_width` total gathered in
 * the first half.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.Drawing;

namespace GARRERIA.ReportBase
{ 
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        private void BuildReportRow()
        {
            ((XRControl)summaryTable).StyleName = "Report_Summary_Subreport";
            ((XRControl)summaryTable).Height = eighthSetting;
            // This instance becomes the sequence cell only when `Show_Order` is set, and the
            // layout pass uses it only in that same case.
            XRTableCell tmpcell = new XRTableCell();
            bool GroupSummary = false;
            System.Drawing.Color backcolor = System.Drawing.Color.Transparent;
            int sum_width = 0;
            if (report.Show_Order)
            {
                tmpcell = new XRTableCell();
                int cellindex = headerRow.Cells.Add(tmpcell);
                tmpcell.Name = "total_seq";
                // Under the "View" print style, this cell gets the header layout and the
                // `FormatGroupCell` handler, not the detail handlers that field cells get.
                tmpcell.Text = firstSetting.ToString();
                if (report.Print_Style.Equals("View"))
                {
                    ApplyHeaderLayout(tmpcell);
                    tmpcell.BeforePrint += new PrintEventHandler(FormatGroupCell);
                }
            }
            string tmps = string.Empty;

            // When repeating columns on a part after the first, the first `groupFlag` checked
            // fields across all parts, in `sorder` order, are placed before this part's own
            // fields.
            if (report.Part > 0 && report.Repeat_Column)
            {
                DataView viewtmp = new DataView(report.sys_reportfield.DataTable, "Check = 1", "sorder", DataViewRowState.CurrentRows);
                for (int i = 0; i < groupFlag; i += 1)
                {
                    string fieldnametmp = viewtmp[i]["fieldname"].ToString().Trim();
                    tmps = viewtmp[i]["groupenable"].ToString().Trim();
                    // The `Distinct` flag makes a cell hide a value that repeats the previous
                    // row's, through `ProcessDuplicatesMode.Suppress`.
                    GroupSummary = Convert.ToBoolean(viewtmp[i]["Distinct"]);
                    
                    XRTableCell fieldcell = new XRTableCell();
                    if (GroupSummary)
                        fieldcell.ProcessDuplicatesMode = ProcessDuplicatesMode.Suppress;
                    else
                        fieldcell.ProcessDuplicatesMode = ProcessDuplicatesMode.Ignore;
                    fieldcell.Multiline = true;
                    int cellindex = headerRow.Cells.Add(fieldcell);
                    // A `groupenable` of "1" turns the cell into an image holder: an auto-sized
                    // picture box is bound to the field instead of the cell's text.
                    if (tmps.Equals("1"))
                    {
                        fieldcell.Name = fieldnametmp;
                        XRPictureBox image = new XRPictureBox();
                        image.Sizing = ImageSizeMode.AutoSize;
                        image.Borders = BorderSide.None;
                        image.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("ViewAsField", report.DataSet, fieldnametmp, "")});
                        fieldcell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { image });
                        int max_height = 0;
                        int max_width = 0;
                        // If reading `Max_Height` fails, both sizes stay 0. If only `Max_Width`
                        // fails, the height is kept and the width stays 0.
                        try
                        {
                            max_height = Convert.ToInt16(garreriaMain.SystemVars[@"Max_Height"]);
                            max_width = Convert.ToInt16(garreriaMain.SystemVars[@"Max_Width"]);
                        }
                        catch { }
                        image.SizeF = new System.Drawing.SizeF(max_width, max_height);
                        fieldcell.Multiline = true;
                    }
                    else
                    {
                        fieldcell.Name = fieldnametmp;
                        fieldcell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", report.DataSet, fieldnametmp, "") });
                    }

                    if (report.Print_Style.Equals("View"))
                    {
                        fieldcell.BeforePrint += new PrintEventHandler(FormatDetailCell);
                        fieldcell.PreviewDoubleClick += new PreviewMouseEventHandler(DrillDownOnClick);
                    }
                    // `sum_width` totals the raw widths of every cell added here and in the part
                    // loop. Each cell's share of the available width is computed from it later.
                    sum_width += (int)viewtmp[i]["fieldwidth"];
                }//for
            }

            // This part's own fields are the checked rows whose `part` equals `report.Part`, in
            // `sorder` order. The same view drives the layout loop further down.
            DataView view = new DataView(report.sys_reportfield.DataTable, "Check = 1 and part = " + report.Part.ToString(), "sorder", DataViewRowState.CurrentRows);
            foreach (DataRowView oRow in view)
            {
                string fieldnamerow = oRow["fieldname"].ToString().Trim();
                tmps = oRow["groupenable"].ToString().Trim();
                GroupSummary = Convert.ToBoolean(oRow["Distinct"]);
                backcolor = System.Drawing.Color.Transparent;
                // A color string only counts when it is longer than five characters after
                // trimming. If parsing fails, the cell stays Transparent.
                if (oRow["BackColor"].ToString().Trim().Length > 5)
                {
                    try
                    {
                        backcolor = Functions.String2Color(oRow["BackColor"].ToString());
                    }
                    catch { }
                }

                XRTableCell fieldcell = new XRTableCell();
                if (GroupSummary)
                    fieldcell.ProcessDuplicatesMode = ProcessDuplicatesMode.Suppress;
                else
                    fieldcell.ProcessDuplicatesMode = ProcessDuplicatesMode.Ignore;
                fieldcell.Multiline = true;
                // A parsed SpringGreen is not applied, so such a cell keeps its default
                // background.
                if (!Color.SpringGreen.Equals(backcolor))
                {
                    fieldcell.BackColor = backcolor;
                }
                int cellindex = headerRow.Cells.Add(fieldcell);
                if (tmps.Equals("1"))
                {
                    //圖檔
                    fieldcell.Name = fieldnamerow;
                    XRPictureBox image = new XRPictureBox();
                    image.Borders = BorderSide.None;
                    image.Sizing = ImageSizeMode.AutoSize;
                    image.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("ViewAsField", report.DataSet, fieldnamerow, "") });
                    int max_height = 0;
                    int max_width = 0;
                    try
                    {
                        max_height = Convert.ToInt16(garreriaMain.SystemVars[@"Max_Height"]);
                        max_width = Convert.ToInt16(garreriaMain.SystemVars[@"Max_Width"]);
                    }
                    catch { }
                    image.SizeF = new System.Drawing.SizeF(max_width, max_height);
                    fieldcell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { image });
                    fieldcell.Multiline = true;
                }
                else
                {
                    fieldcell.Name = fieldnamerow;
                    // A text cell is bound to its field only when `summaryspec` converts to 0.
                    // Other cells are added without a text binding.
                    if (Functions.ConvertToInt(oRow["summaryspec"].ToString()) == 0)
                    {
                        fieldcell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", report.DataSet, fieldnamerow, "") });
                    }
                }

                sum_width += (int)oRow["fieldwidth"];
                if (report.Print_Style.Equals("View"))
                {
                    // In "View" style, image cells (`groupenable` "1") get `FormatNumericCell` and
                    // all others get `FormatDetailCell`. Both kinds get the drill-down
                    // double-click handler.
                    if (oRow["groupenable"].ToString().Equals(@"1"))
                    {
                        fieldcell.BeforePrint += new PrintEventHandler(FormatNumericCell);
                    }
                    else
                    {
                        fieldcell.BeforePrint += new PrintEventHandler(FormatDetailCell);
                    }
                    fieldcell.PreviewDoubleClick += new PreviewMouseEventHandler(DrillDownOnClick);
                }
            }//foreach

            // The `subb` and `lleader` cells are hidden carriers for those columns' values. Each
            // takes 5 units out of `contentWidth` so that the visible cells are laid out in the
            // narrower width.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("subb") >= 0)
            {
                XRTableCell subbcell = new XRTableCell();
                int cellindex = headerRow.Cells.Add(subbcell);
                subbcell.Name = "subb";
                subbcell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", report.DataSet, "subb", "") });
                subbcell.Visible = false;
                contentWidth -= 5;
            }
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("lleader") >= 0)
            {
                XRTableCell leadercell = new XRTableCell();
                int cellindex = headerRow.Cells.Add(leadercell);
                leadercell.Name = "lleader";
                leadercell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", report.DataSet, "lleader", "") });
                leadercell.Visible = false;
                contentWidth -= 5;
            }

            // The layout pass places cells left to right from 0, in the same order they were
            // added. `originalpos` is the running left edge.
            int originalpos = 0;

            int tmpwidth;
            string cellname;

            ((System.ComponentModel.ISupportInitialize)(summaryTable)).BeginInit();
            if (report.Show_Order)
            {
                tmpcell.Left = originalpos;
                tmpcell.Width = seventhSetting;
                originalpos += seventhSetting;
            }

            if (report.Part > 0 && report.Repeat_Column)
            {
                DataView viewtmp2 = new DataView(report.sys_reportfield.DataTable, "Check = 1", "sorder", DataViewRowState.CurrentRows);
                // Repeated cells are looked up by field name, so the layout depends on each cell
                // Name being unique within the row.
                for (int i = 0; i < groupFlag; i += 1)
                {
                    cellname = viewtmp2[i]["fieldname"].ToString().Trim();
                    XRTableCell newtmpcell = (XRTableCell)headerRow.Cells[cellname];
                    newtmpcell.Left = originalpos;
                    tmpwidth = (int)viewtmp2[i]["fieldwidth"];
                    int newwidth = 0;
                    if (report.Show_Order)
                    {
                        // Example: with `contentWidth` 600, `seventhSetting` 40 and `sum_width`
                        // 280, each field gets (560 / 280) × `fieldwidth`, so a width of 100
                        // becomes 200.
                        newwidth = Convert.ToInt32((Convert.ToSingle(contentWidth - seventhSetting) / Convert.ToSingle(sum_width)) * tmpwidth);
                    }
                    else
                    {
                        newwidth = Convert.ToInt32((Convert.ToSingle(contentWidth) / Convert.ToSingle(sum_width)) * tmpwidth);
                    }

                    newtmpcell.Width = newwidth;
                    originalpos += newwidth;

                }//For
                
            }

            // The hidden cells sit at the reduced `contentWidth` with width 5. For example, with
            // one hidden cell and a width of 600 reduced to 595, that cell covers 595 to 600.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("subb") >= 0)
            {
                XRTableCell tmpcell2 = (XRTableCell)headerRow.Cells["subb"];
                tmpcell2.Visible = false;
                tmpcell2.Left = contentWidth;
                tmpcell2.Width = 5;
            }
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("lleader") >= 0)
            {
                XRTableCell tmpcell2 = (XRTableCell)headerRow.Cells["lleader"];
                tmpcell2.Visible = false;
                tmpcell2.Left = contentWidth;
                tmpcell2.Width = 5;
            }



            // This part's cells follow the sequence and repeated cells, starting from where
            // `originalpos` was left.
            for (int j = 0; j < view.Count; j++)
            {
                DataRowView oRow = view[j];
                cellname = oRow["fieldname"].ToString().Trim();
                XRTableCell newtmpcell = (XRTableCell)headerRow.Cells[cellname];
                newtmpcell.Left = originalpos;
                tmpwidth = (int)oRow["fieldwidth"];
                int newwidth = 0;
                if (report.Show_Order)
                {
                    newwidth = Convert.ToInt32((Convert.ToSingle(contentWidth - seventhSetting) / Convert.ToSingle(sum_width)) * tmpwidth);
                }
                else
                {
                    newwidth = Convert.ToInt32((Convert.ToSingle(contentWidth) / Convert.ToSingle(sum_width)) * tmpwidth);
                }

                // The last cell takes whatever is left up to `contentWidth`, which absorbs
                // rounding from `Convert.ToInt32`. Example: after the cells end at 440 with
                // `contentWidth` 600, the last width is 160. If the view is empty, no cell gets
                // this treatment.
                if (j == view.Count - 1)
                {
                    newwidth = contentWidth - originalpos;
                }
                newtmpcell.Width = newwidth;
                originalpos += newwidth;

            }//For
            ((System.ComponentModel.ISupportInitialize)(summaryTable)).EndInit();
            //調整資料顯示格的實際長度. 使用時，依資料格寬之百分比來處理，不然印出時欄寬會不一致
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("subb") >= 0)
            {
                // Restores the 5 units removed for each hidden cell, so `contentWidth` ends this
                // method with the value it had on entry.
                contentWidth += 5;
            }
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("lleader") >= 0)
            {
                contentWidth += 5;
            }
        }
    }
}
