/*
 * Lays out a report's column structure with DevExpress. It adds caption cells to detailRow, plus
 * matching cells to footerRow when Show_Lke_Extra is set. These cover an optional order column,
 * the repeated leading columns on later parts, and each sys_reportfield row with F_show_cell=1 for
 * the current part. Cells are then sized in proportion to each field's F_width_header_report
 * weight. Creation and sizing are two passes over the same DataViews, because a width can only be
 * computed once every weight has been summed into intTotalColumnWidth. When ShowHeader0() is true,
 * a grouped header table goes above tableOne, and for print output the captions under empty header
 * cells move into labels in pageHeaderBand. The shared contentWidth field is narrowed by 15 for
 * each hidden total column while the method runs and widened back at its end.
 */
using System;
using System.Drawing;
using System.Data;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        /// <summary>
        /// Expects report, the bands, detailRow, footerRow, headerRow and tableOne to be ready. The
        /// method only appends to their controls and cells, so running it again on the same rows
        /// would add every cell a second time.
        /// </summary>
        private void BuildReportBand()
        {
            // Running vertical offset below the optional part label. It is also the Top where the
            // grouped header table starts.
            int intHeightTmp = 0;
            // Reused for each footerRow cell created while the columns are added.
            XRTableCell cellFixedTmp = null;
            Color colorTmp = System.Drawing.Color.Transparent;

            //Estableciendo numero de archivo cuando aplica.
            if (report.Num_File_Report > 1)
            {
                // Only when the report is split over several files: a subtitle made of the
                // localized "Archivo" text, a space and report.Part, spanning the full content
                // width at the top-left of the page header.
                XRLabel labelPartTmp = new XRLabel();
                labelPartTmp.Name = "labelPart";
                labelPartTmp.Text = garreriaMain.MsgManager.Localize("Archivo") + " " + report.Part.ToString();
                pageHeaderBand.Controls.Add(labelPartTmp);
                labelPartTmp.Left = 0;
                labelPartTmp.Top = 0;
                labelPartTmp.Width = contentWidth;
                labelPartTmp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                // The style is applied before Bottom is read below, so any height the style sets
                // is counted in the offset.
                ApplySubtitleStyle(labelPartTmp);
                
                //Obtengo el espacio ocupado por Archivo {0}
                intHeightTmp += labelPartTmp.Bottom;
            }

            // tableOne starts directly under the part label, or at 0 when there is none.
            tableOne.Top = intHeightTmp;
            tableOne.Left = 0;
            tableOne.Width = contentWidth;

            // A Header_Height of 8 or less is replaced by tenthSetting. For example, 20 is used as
            // is, but 8 falls back.
            if (report.Header_Height > 8)
            {
                tableOne.Height = report.Header_Height;
            }
            else
            {
                tableOne.Height = tenthSetting;
            }
            
            tableOne.StyleName = "HeaderRow";
            tableOne.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            // Sum of width weights, used as the denominator for proportional widths. It starts at
            // 5 rather than 0, so the weighted cells fill slightly less than the available width,
            // and the last part column later takes whatever is left. The order column is not
            // counted because it gets the fixed seventhSetting width.
            int intTotalColumnWidth = 5;
            XRTableCell rowCellTmp = null;
            string strColumnNameTmp;

            //Estableciendo Columnas.
            if (report.Show_Order)
            {
                // The order column is created first so it is the leftmost cell of detailRow. Its
                // name "Numero de Orden" is how the caption move near the end finds it again.
                rowCellTmp = new XRTableCell();
                int intNumCell = detailRow.Cells.Add(rowCellTmp);
                rowCellTmp.Name = "Numero de Orden";
                rowCellTmp.Text = garreriaMain.MsgManager.Localize("tkOrder");
                
                
                // footerRow cells are only ever created under Show_Lke_Extra, and every later
                // footerRow lookup is guarded by the same flag. This footer cell shows
                // dateRangeText instead of a caption.
                if (report.Show_Lke_Extra)
                {
                    cellFixedTmp = new XRTableCell();
                    int intNumCell1 = footerRow.Cells.Add(cellFixedTmp);
                    cellFixedTmp.Name = "Numero de Orden";
                    cellFixedTmp.Text = dateRangeText;

                    ApplyLabelLayout(cellFixedTmp, "Order");
                }

                ApplyLabelLayout(rowCellTmp, "Order");
            }

            colorTmp = Color.Transparent;

            #region "Celdas con columnas iniciales."

            // On parts after the first, with Repeat_Column set, the first groupFlag fields whose
            // F_show_header is not 1 are repeated at the left of the row. groupFlag must not
            // exceed the number of rows in this view, or the DataView indexer throws.
            if ((report.Part > 1) && report.Repeat_Column)
            {
                DataView dvColumTmp = new System.Data.DataView(report.sys_reportfield.DataTable,
                                                                "F_show_header <> 1",
                                                                PrincipalClass.sCSort_FIELD_POSITION_HEADER_COLUM,
                                                                DataViewRowState.CurrentRows);

                for (int r = 0; r < groupFlag; r += 1)
                {
                    strColumnNameTmp = dvColumTmp[r]["F_name_field"].ToString().Trim();

                    if (dvColumTmp[r]["F_color_item"].ToString().Trim().Length > 0)
                    {
                        try
                        {
                            colorTmp = Functions.String2ColorBGR(dvColumTmp[r]["F_color_item"].ToString());
                        }
                        catch { }
                    }

                    XRTableCell repeatCellTmp = new XRTableCell();
                    int intNumCell1 = detailRow.Cells.Add(repeatCellTmp);
                    repeatCellTmp.Name = strColumnNameTmp;
                    // The caption comes from the resource manager, keyed by report id and
                    // F_description_field. F_rotation_field must convert to an integer; it becomes
                    // the label angle in degrees.
                    repeatCellTmp.Text = garreriaMain.ResourceManager.GetFormattedString(report.Report_ID, dvColumTmp[r]["F_description_field"]);
                    ((XRLabel)repeatCellTmp).Angle = (float)System.Convert.ToInt32(dvColumTmp[r]["F_rotation_field"]);
                    // Only the weight is collected here; the actual width is set in the sizing
                    // pass further down.
                    intTotalColumnWidth = intTotalColumnWidth + System.Convert.ToInt32(dvColumTmp[r]["F_width_header_report"]);

                    //Estableciendo Lado de Presentacion
                    repeatCellTmp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                    if (report.Show_Lke_Extra)
                    {
                        cellFixedTmp = new XRTableCell();
                        int intNumCell2 = footerRow.Cells.Add(cellFixedTmp);
                        cellFixedTmp.Name = strColumnNameTmp;
                        // The footer caption is looked up under the description with _Extra
                        // appended; for example, a description Total looks up Total_Extra.
                        cellFixedTmp.Text = garreriaMain.ResourceManager.GetLocalizedText(report.Report_ID, dvColumTmp[r]["F_description_field"]?.ToString() + "_Extra");
                        ((XRLabel)cellFixedTmp).Angle = (float)System.Convert.ToInt32(dvColumTmp[r]["F_rotation_field"]);
                        cellFixedTmp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                    }
                }
            }

            #endregion

            #region "Celda Hora"

            colorTmp = Color.Transparent;

            // Fields shown as cells for the current part, in header-position order. This one view
            // drives the creation pass, the sizing pass and, by default, the grouped header, so
            // all three see the same rows in the same order.
            DataView dvColumTmp1 = new System.Data.DataView(report.sys_reportfield.DataTable,
                                                            "F_show_cell=1 and F_part=" + report.Part.ToString(),
                                                            PrincipalClass.sCSort_FIELD_POSITION_HEADER_COLUM,
                                                            DataViewRowState.CurrentRows);

            // Enumerated by hand and disposed in the finally block, the same pattern a foreach
            // loop produces.
            System.Collections.IEnumerator i = dvColumTmp1.GetEnumerator();
            
            try
            {
                while (i.MoveNext())
                {
                    DataRowView rowView = (DataRowView)i.Current;

                    strColumnNameTmp = rowView["F_name_field"].ToString().Trim();

                    // Reset per field so one field's colour never carries over to the next. An
                    // explicit F_color_item takes priority; a value String2ColorBGR cannot parse
                    // is swallowed, leaving the cell Transparent.
                    colorTmp = Color.Transparent;
                    if (rowView["F_color_item"].ToString().Trim().Length > 0)
                    {
                        try
                        {
                            colorTmp = Functions.String2ColorBGR(rowView["F_color_item"].ToString());
                        }
                        catch { }
                    }
                    else if (strColumnNameTmp.Contains("Sat") || strColumnNameTmp.Contains("F_saturday-in") || strColumnNameTmp.Contains("F_saturday-lke"))
                    {
                        // With no explicit colour, a name matching one of the Saturday patterns is
                        // coloured by the weekday GetDayOfWeekName returns for it. Saturday takes
                        // gridLineColor and Sunday takes alternateHighlightColor, each only when
                        // that colour is not White; any other result stays Transparent.
                        string strColumnNameTmp1 = GetDayOfWeekName(strColumnNameTmp);
                        if (strColumnNameTmp1 == System.DayOfWeek.Saturday.ToString())
                        {
                            if (gridLineColor != Color.White)
                            {
                                colorTmp = gridLineColor;
                            }
                        }
                        else
                        {
                            string strColumnNameTmp2 = GetDayOfWeekName(strColumnNameTmp);
                            if (strColumnNameTmp2 == System.DayOfWeek.Sunday.ToString())
                            {
                                if (alternateHighlightColor != Color.White)
                                {
                                    colorTmp = alternateHighlightColor;
                                }
                            }
                        }
                    }

                    XRTableCell cellTmp = new XRTableCell();
                    cellTmp.Name = strColumnNameTmp;
                    ((XRLabel)cellTmp).Angle = (float)System.Convert.ToInt32(rowView["F_rotation_field"]);
                    cellTmp.Text = garreriaMain.ResourceManager.GetFormattedString(report.Report_ID, rowView["F_description_field"]);

                    // SpringGreen is never copied onto a cell, so a field resolving to that colour
                    // leaves BackColor as it already was.
                    if (colorTmp != System.Drawing.Color.SpringGreen)
                    {
                        cellTmp.BackColor = colorTmp;
                    }

                    // Cells are appended in view order, so detailRow's order matches the order the
                    // sizing pass walks.
                    int intNumCell2 = detailRow.Cells.Add(cellTmp);
                    intTotalColumnWidth = intTotalColumnWidth + System.Convert.ToInt32(rowView["F_width_header_report"]);

                    ApplyLabelLayout(cellTmp, "Order");

                    if (report.Show_Lke_Extra)
                    {
                        // The footer twin keeps the same name as its detail cell, so the sizing
                        // pass can find it in footerRow by that name.
                        cellFixedTmp = new XRTableCell();
                        cellFixedTmp.Name = strColumnNameTmp;
                        ((XRLabel)cellFixedTmp).Angle = (float)System.Convert.ToInt32(rowView["F_rotation_field"]);

                        if (colorTmp != System.Drawing.Color.SpringGreen)
                        {
                            cellFixedTmp.BackColor = colorTmp;
                        }
                        cellFixedTmp.Text = garreriaMain.ResourceManager.GetLocalizedText(report.Report_ID, rowView["F_description_field"]?.ToString() + "_Extra");

                        int intNumCell3 = footerRow.Cells.Add(cellFixedTmp);
                        ApplyLabelLayout(cellFixedTmp, "Order");
                    }
                }
            }
            finally
            {
                IDisposable disposableTmp = i as IDisposable;
                if (disposableTmp != null)
                {
                    disposableTmp.Dispose();
                }
            }

            #endregion

            #region "Celda de Time y Extra Time cuando aplica."

                //Celda de Tiempo Extra
                if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Total_Lke_Extra") >= 0)
                {
                    // When the template table has a Total_Lke_Extra column, a hidden, empty cell
                    // of that name is appended after the field cells. Then 15 units are taken off
                    // contentWidth so the visible columns leave room for it; the block at the end
                    // of the method gives the 15 back under the same condition.
                    XRTableCell cell_Extra = new XRTableCell();

                    int intNumCell21 = detailRow.Cells.Add(cell_Extra);
                    cell_Extra.Name = "Total_Lke_Extra";
                    cell_Extra.Text = string.Empty;
                    cell_Extra.Visible = false;

                    //Rbaja de width de cabecera de reporte.
                    contentWidth = contentWidth - 15;
                    if (report.Show_Lke_Extra)
                    {
                        XRTableCell cell_ExtraFixed = new XRTableCell();
                        int intIndx = footerRow.Cells.Add(cell_ExtraFixed);
                        cell_ExtraFixed.Name = "Total_Lke_Extra";
                        cell_ExtraFixed.Text = string.Empty;
                        cell_ExtraFixed.Visible = false;
                    }
                }

                //Celda de Tiempo Normal
                if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Total_E_Lke") >= 0)
                {
                    // Same treatment for Total_E_Lke. With both columns present, contentWidth is
                    // 30 less until the end of the method, and every width computed below uses the
                    // narrowed value.
                    XRTableCell cell_Regular_Time = new XRTableCell();
                    
                    int intNumCell21 = detailRow.Cells.Add(cell_Regular_Time);
                    cell_Regular_Time.Name = "Total_E_Lke";
                    cell_Regular_Time.Text = string.Empty;
                    cell_Regular_Time.Visible = false;

                    //Rbaja de width de cabecera de reporte.
                    contentWidth = contentWidth - 15;
                    if (report.Show_Lke_Extra)
                    {
                        XRTableCell cell_Regular_TimeFixed = new XRTableCell();
                        int intIndx = footerRow.Cells.Add(cell_Regular_TimeFixed);
                        cell_Regular_TimeFixed.Name = "Total_E_Lke";

                        cell_Regular_TimeFixed.Text = string.Empty;
                        cell_Regular_TimeFixed.Visible = false;
                    }
                }
            #endregion

            

            // Sizing starts only now, when every weight is already in intTotalColumnWidth.
            // BeginInit holds back the table's layout updates until EndInit.
            tableOne.BeginInit();


            //Estableciendo dimenciones de Columnas iniciales para reporte.
            int intPosition = 0;
            // The x position runs from left to right; each sized cell starts where the previous
            // one ended.
            if (report.Show_Order)
            {
                rowCellTmp.Left = intPosition;
                // The order column gets the fixed seventhSetting width and is not scaled.
                rowCellTmp.Width = seventhSetting;
                intPosition = intPosition + seventhSetting;
            }

            //cargando Columnas y Celdas Extras.
            if ((report.Part > 1) && report.Repeat_Column)
            {
                // Same filter and sort as the creation pass, so row r here is the row whose cell
                // was created there, and it is found by its name.
                DataView dvColumTmp = new System.Data.DataView(report.sys_reportfield.DataTable,
                                                                "F_show_header <> 1",
                                                                PrincipalClass.sCSort_FIELD_POSITION_HEADER_COLUM,
                                                                DataViewRowState.CurrentRows);

                for (int r = 0; r < groupFlag; r += 1)
                {
                    strColumnNameTmp = dvColumTmp[r]["F_name_field"].ToString().Trim();

                    XRTableCell cellTmp = (XRTableCell)detailRow.Cells[strColumnNameTmp];

                    cellTmp.Left = intPosition;                    
                    int width = Convert.ToInt32(dvColumTmp[r]["F_width_header_report"]);

                    int intWidth;
                    if (report.Show_Order)
                    {
                        // Width is the available width divided by total weight, times the field's
                        // weight, with the order column's fixed width taken out first. Example:
                        // contentWidth 1000, seventhSetting 40, weights 100 and 200, total 305.
                        // Then 960/305*100 = 314.75 rounds to 315, and 960/305*200 = 629.5 rounds
                        // to even, 630.
                        intWidth = System.Convert.ToInt32(((contentWidth - seventhSetting) / (float)intTotalColumnWidth) * width);
                    }
                    else
                    {
                        intWidth = System.Convert.ToInt32((contentWidth / (float)intTotalColumnWidth) * width);
                    }

                    cellTmp.Angle = System.Convert.ToInt32(dvColumTmp[r]["F_rotation_field"]);
                    cellTmp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                    cellTmp.Width = intWidth;

                    intPosition = intPosition + intWidth;
                }
            }

            //Estableciendo Existencia de Celdas fijas.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Total_Lke_Extra") >= 0)
            {
                // Both hidden total cells are placed at the narrowed contentWidth with width 15,
                // in the strip taken off the columns. When both exist, they share the same Left.
                XRTableCell cell_Extra = (XRTableCell)detailRow.Cells["Total_Lke_Extra"];
                cell_Extra.Visible = false;
                cell_Extra.Left = contentWidth;
                cell_Extra.Width = 15;

                if (report.Show_Lke_Extra)
                {
                    XRTableCell cell_Extra_fixed = (XRTableCell)footerRow.Cells["Total_Lke_Extra"];
                    cell_Extra_fixed.Visible = false;
                    cell_Extra_fixed.Left = contentWidth;
                    cell_Extra_fixed.Width = 15;
                }
            }

            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Total_E_Lke") >= 0)
            {
                XRTableCell cell_Total = (XRTableCell)detailRow.Cells["Total_E_Lke"];
                cell_Total.Visible = false;
                cell_Total.Left = contentWidth;
                cell_Total.Width = 15;

                if (report.Show_Lke_Extra)
                {
                    XRTableCell cell_Total_fixed = (XRTableCell)footerRow.Cells["Total_E_Lke"];
                    cell_Total_fixed.Visible = false;
                    cell_Total_fixed.Left = contentWidth;
                    cell_Total_fixed.Width = 15;

                }
            }

            #region "Reagrupando los campos de acuerdo al tamaño de la pagina del Reporte."

            // Second pass over the part's fields, continuing intPosition after the order and
            // repeated columns.
            for (int k = 0; k < dvColumTmp1.Count; k += 1)
            {
                DataRowView rowView = dvColumTmp1[k];
                
                strColumnNameTmp = rowView["F_name_field"].ToString().Trim();

                // Colour is worked out again only for the footer twin; the detail cell got its
                // colour in the creation pass. Here only F_color_item counts, with no weekday
                // rule.
                colorTmp = Color.Transparent;
                if (rowView["F_color_item"].ToString().Trim().Length > 0)
                {
                    try
                    {
                        colorTmp = Functions.String2ColorBGR(rowView["F_color_item"].ToString());
                    }
                    catch { }
                }

                XRTableCell cellTmp = (XRTableCell)detailRow.Cells[strColumnNameTmp];
                cellTmp.Left = intPosition;
               
                int width = Convert.ToInt32(rowView["F_width_header_report"]);
                int intWidth;
                if (report.Show_Order)
                {
                    intWidth = System.Convert.ToInt32(((contentWidth - seventhSetting) / (float)intTotalColumnWidth) * width);
                }
                else
                {
                    intWidth = System.Convert.ToInt32((contentWidth / (float)intTotalColumnWidth) * width);
                }

                
                // The last field takes all remaining width instead of its proportional share,
                // absorbing rounding and the 5 units of slack in the total. Example: contentWidth
                // 960 and intPosition 900 before it give a last cell 60 wide, whatever its weight.
                // With an empty view, nothing is stretched.
                if (k == (dvColumTmp1.Count - 1))
                {
                    intWidth = contentWidth - intPosition;
                }

                cellTmp.Angle = System.Convert.ToInt32(rowView["F_rotation_field"]);
                cellTmp.Width = intWidth;
                cellTmp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                if (report.Show_Lke_Extra)
                {                    
                    // The footer twin mirrors the detail cell's position, width, angle and
                    // alignment.
                    XRTableCell cellFixedTmp3 = (XRTableCell)footerRow.Cells[strColumnNameTmp];
                    cellFixedTmp3.Left = intPosition;
                    cellFixedTmp3.Angle = Convert.ToInt32(rowView["F_rotation_field"]);
                    cellFixedTmp3.Width = intWidth;
                    cellFixedTmp3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;

                    if (colorTmp != System.Drawing.Color.SpringGreen)
                    {
                        cellFixedTmp3.BackColor = colorTmp;
                    }
                }
                intPosition = intPosition + intWidth;
            }

            #endregion

            tableOne.EndInit();
                              
            // The report header band is made as tall as tableOne reaches at this point.
            reportHeaderBand.Height = tableOne.Bottom;

            

            // created table for header report.
            if (report.ShowHeader0())
            {
                // Optional grouped header: a one-row table at the old Top of tableOne, as wide as
                // the narrowed content width and eleventhSetting tall. It is added to
                // pageHeaderBand, and tableOne is then moved to start at its Bottom.
                XRTable tableReportHeader = new XRTable();
                tableReportHeader.Name = "xtrTableHeader";
                tableReportHeader.Top = intHeightTmp;
                tableReportHeader.Left = 0;
                tableReportHeader.Width = contentWidth;
                tableReportHeader.Height = eleventhSetting;
                tableReportHeader.StyleName = "Base";

                
                // Add table for header report.
                int headerTableIndex = pageHeaderBand.Controls.Add(tableReportHeader);
                
                //Aumentando sitio para Formato de Encabezado de Reporte.
                tableOne.Top = tableReportHeader.Bottom;

                //Creado Columnas para Header Report
                XRTableRow tableReportRow = new XRTableRow();
                int headerRowIndex = tableReportHeader.Rows.Add(tableReportRow);

                // Description of the last header cell created, used to merge runs of fields that
                // share a description into one cell.
                string strOldHeader = string.Empty;
                string strGroup = string.Empty;
                string strNameGroup = string.Empty;
                // By default, the grouped header covers exactly the part's shown field cells.
                DataView dvHeaderTmp = dvColumTmp1;


                if (report.Part > 1 && report.Repeat_Column)
                {
                    // On repeated parts, the header view keeps visible F_show_header=1 fields of
                    // this part, minus the first repeated field and, when groupFlag is above 1,
                    // the second. This view needs at least one row, since index 0 is read without
                    // a check.
                    DataView dvGroupTmp = new System.Data.DataView(report.sys_reportfield.DataTable,
                                                                    "F_show_header <> 1",
                                                                    PrincipalClass.sCSort_FIELD_POSITION_HEADER_COLUM,
                                                                    DataViewRowState.CurrentRows);

                    strGroup = dvGroupTmp[0]["F_name_field"].ToString().Trim();

                    if (groupFlag > 1)
                    {
                        strNameGroup = dvGroupTmp[1]["F_name_field"].ToString().Trim();
                    }
                }


                if (!String.IsNullOrEmpty(strGroup))
                {
                    DataTable dtTableTmp = report.sys_reportfield.DataTable;

                    if (!String.IsNullOrEmpty(strNameGroup))
                    {
                        string[] arrFilterStr = new string[7];

                        arrFilterStr[0] = "F_show_header=1 AND F_name_field  <> ";
                        // Single quotes are doubled so the name stays a valid DataView string
                        // literal; for example, a'b becomes 'a''b'.
                        arrFilterStr[1] = "'" + strGroup.Replace("'", "''") + "'";

                        arrFilterStr[2] = " AND F_name_field  <> ";
                        arrFilterStr[3] = "'" + strNameGroup.Replace("'", "''") + "'";

                        arrFilterStr[4] = " AND F_part=";
                        arrFilterStr[5] = report.Part.ToString();

                        arrFilterStr[6] = " and F_visible_field=1 ";


                        dvHeaderTmp = new System.Data.DataView(
                                                                dtTableTmp,
                                                                String.Concat(arrFilterStr),
                                                                PrincipalClass.sCSort_FIELD_POSITION_HEADER_COLUM,
                                                                DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        string[] arrFilterStr = new string[5];

                        arrFilterStr[0] = "F_show_header=1 AND F_name_field  <> ";
                        arrFilterStr[1] = "'" + strGroup.Replace("'", "''") + "'";

                        arrFilterStr[2] = " AND F_part=";
                        arrFilterStr[3] = report.Part.ToString();

                        arrFilterStr[4] = " and F_visible_field=1 ";


                        dvHeaderTmp = new System.Data.DataView(
                                                                dtTableTmp,
                                                                String.Concat(arrFilterStr),
                                                                PrincipalClass.sCSort_FIELD_POSITION_HEADER_COLUM,
                                                                DataViewRowState.CurrentRows);
                    }

                }
               

                XRTableCell newCellOrder = null;
                if (report.Show_Order)
                {
                    // Empty placeholder above the order column, so the header cells line up with
                    // the columns beneath.
                    newCellOrder = new XRTableCell();
                    int orderCellIndex = tableReportRow.Cells.Add(newCellOrder);
                    newCellOrder.Name = "xtraNoOrderRow0";
                    newCellOrder.Text = string.Empty;
                    ApplyLabelLayout(newCellOrder, "Order");
                }

                // First header pass: creates the cells. A second pass below positions them once
                // all of them exist.
                for (int j = 0; j < dvHeaderTmp.Count; j += 1)
                {
                    DataRowView rowTmp = dvHeaderTmp[j];
                    string strHeader = rowTmp["F_name_field"].ToString().Trim();
                    string strHeaderTitle = rowTmp["F_description_field"].ToString().Trim();
                    string strHeaderTitle2 = string.Empty;

                    colorTmp = Color.Transparent;
                    if (rowTmp["F_color_item"].ToString().Trim().Length > 0)
                    {
                        try
                        {
                            colorTmp = Functions.String2ColorBGR(rowTmp["F_color_item"].ToString());
                        }
                        catch { }
                    }
                    else if (strHeaderTitle.Length > 0)
                    {
                        try
                        {
                            periodStart = report.ReportPeriod.DayStart;
                            int intDayTmp = System.Convert.ToInt16(strHeaderTitle);
                            if (intDayTmp > 0)
                            {
                                intDayTmp = intDayTmp - 1;
                            }
                            else
                            {
                                intDayTmp = 0;
                            }
                            periodStart = periodStart.AddDays(intDayTmp);

                            if (periodStart.DayOfWeek == DayOfWeek.Sunday)
                            {
                                if (gridLineColor != Color.White)
                                {
                                    colorTmp = gridLineColor;
                                }
                            }
                            else if (periodStart.DayOfWeek == DayOfWeek.Saturday)
                            {
                                if (alternateHighlightColor != Color.White)
                                {
                                    colorTmp = alternateHighlightColor;
                                }
                            }
                        }
                        catch { }
                    }

                    if (!String.IsNullOrEmpty(strHeaderTitle))
                    {
                        // The header text comes from F_default_value. The description only decides
                        // grouping and whether there is text at all.
                        strHeaderTitle2 = garreriaMain.ResourceManager.GetFormattedString(report.Report_ID, rowTmp["F_default_value"]);
                    }

                    // A new cell starts when the description changes or the text is empty, so
                    // consecutive fields with the same non-empty description share one cell. For
                    // example, descriptions A, A, B give two cells, each named xtrTableHeader plus
                    // the name of the first field in its run.
                    if (strHeaderTitle != strOldHeader || strHeaderTitle2 == string.Empty)
                    {
                        XRTableCell newCellHeaderTmp = new XRTableCell();
                        newCellHeaderTmp.Name = "xtrTableHeader" + strHeader;
                        newCellHeaderTmp.Text = strHeaderTitle2;

                        int headerCellIndex = tableReportRow.Cells.Add(newCellHeaderTmp);
                        strOldHeader = strHeaderTitle;

                        if (newCellHeaderTmp.Text.Trim() != string.Empty)
                        {
                            // Borders are chosen only for cells with text: the first field gets a
                            // left border when there is no order column, and the rest get none.
                            if (j == 0 && !report.Show_Order)
                            {
                                newCellHeaderTmp.Borders = DevExpress.XtraPrinting.BorderSide.Left;
                            }
                            else
                            {
                                newCellHeaderTmp.Borders = DevExpress.XtraPrinting.BorderSide.None;
                            }
                        }

                        newCellHeaderTmp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;

                        ApplyHeaderStyle(newCellHeaderTmp);
                    }
                }

                tableReportHeader.BeginInit();

                if (report.Show_Order)
                {
                    // The order placeholder copies the position and width the sizing pass gave the
                    // order column.
                    newCellOrder.Left = rowCellTmp.Left;
                    newCellOrder.Width = rowCellTmp.Width;
                }

                XRTableCell newCell = null;
                XRTableCell newCell2 = null;

                // Reset so this pass groups exactly as the first did and reaches the same cells by
                // name.
                strOldHeader = string.Empty;

			
                for (int j = 0; j < dvHeaderTmp.Count; j += 1)
                {
                    DataRowView rowTmp = dvHeaderTmp[j];
                    string strKey = rowTmp["F_name_field"].ToString().Trim();
                    string strDesc = rowTmp["F_description_field"].ToString().Trim();
                    string strDescText = string.Empty;

                    if (!String.IsNullOrEmpty(strDesc))
                    {
                        strDescText = garreriaMain.ResourceManager.GetFormattedString(report.Report_ID, rowTmp["F_default_value"]);
                    }

                    // Same merge test as the first pass, so the name lookup below finds the cell
                    // created for this run.
                    if (strDesc != strOldHeader || strDescText == string.Empty)
                    {
                        XRTableCell newCell2Tmp = (XRTableCell)tableReportRow.Cells["xtrTableHeader" + strKey];
                        strOldHeader = strDesc;
                        // A header cell starts at the Left of the headerRow cell with the same
                        // field name. The previous run's cell (newCell, which began at newCell2)
                        // is closed to span up to here. Example: columns at 40, 140 and 240 with
                        // descriptions A, A, B give A a Left of 40, and on reaching B its width
                        // becomes 240 - 40 = 200.
                        XRTableCell newCell1Tmp = (XRTableCell)headerRow.Cells[strKey];
                        newCell2Tmp.Left = newCell1Tmp.Left;

                        if (newCell != null && newCell2 != null)
                        {
                            newCell.Width = newCell1Tmp.Left - newCell2.Left;
                        }

                        if (j == (dvHeaderTmp.Count - 1))
                        {
                            // A run that starts on the last field extends to the content edge; for
                            // example, 1000 - 240 = 760.
                            newCell2Tmp.Width = contentWidth - newCell1Tmp.Left;
                        }

                        newCell = newCell2Tmp;
                        newCell2 = newCell1Tmp;
                    }
                    else if (j == (dvHeaderTmp.Count - 1))
                    {
                        // If the last field continues the current run, that run is stretched from
                        // its first column to the content edge.
                        if (newCell != null && newCell2 != null)
                        {
                            newCell.Width = contentWidth - newCell2.Left;
                        }
                    }
                }

                    tableReportHeader.EndInit();

                    //Estableciendo la posición del Reporte
                    if (!garreriaMain.IsWeb)
                    {
                        // Only for output that is neither web nor Excel: captions under empty
                        // header cells are moved into labels in pageHeaderBand.
                        if (!report.Excel)
                        {
                            if (report.Show_Order)
                            {

                                // The order caption moves from the "Numero de Orden" detail cell
                                // into a label under the order placeholder. The cell's text is
                                // cleared so the caption is not drawn twice.
                                XRTableCell NoOrderRow_order = (XRTableCell)tableReportRow.Cells["xtraNoOrderRow0"];
                                XRTableCell NoOrderRow_ExtraTmp = (XRTableCell)detailRow.Cells["Numero de Orden"];

                                if (NoOrderRow_ExtraTmp != null)
                                {
                                    XRLabel xtraLabelOrderTmp = new XRLabel();
                                    xtraLabelOrderTmp.Name = "xtraLabelOrder";

                                    xtraLabelOrderTmp.Text = NoOrderRow_ExtraTmp.Text;
                                    NoOrderRow_ExtraTmp.Text = string.Empty;

                                    xtraLabelOrderTmp.Left = NoOrderRow_order.Left;

                                    // With a file label present, the caption label starts 2 below
                                    // the header cell's bottom and is 2 shorter than the caption
                                    // cell; otherwise it starts 2 above and is 2 taller. Example:
                                    // header bottom 50 and cell height 30 give Top 52, Height 28,
                                    // or Top 48, Height 32.
                                    if (report.Num_File_Report > 1)
                                    {
                                        xtraLabelOrderTmp.Top = NoOrderRow_order.Bottom + 2;
                                        xtraLabelOrderTmp.Height = NoOrderRow_ExtraTmp.Height - 2;
                                    }
                                    else
                                    {
                                        xtraLabelOrderTmp.Top = NoOrderRow_order.Bottom - 2;
                                        xtraLabelOrderTmp.Height = NoOrderRow_ExtraTmp.Height + 2;
                                    }

                                    xtraLabelOrderTmp.Width = NoOrderRow_order.Width;
                                    int orderLabelIndex = pageHeaderBand.Controls.Add(xtraLabelOrderTmp);
                                    ApplyHeaderStyle(xtraLabelOrderTmp);
                                    xtraLabelOrderTmp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                                }
                            }



                            int intCell = 0;

                            // Each header cell without text hands its detail caption to a label
                            // the same way, with an offset of 3 instead of 2; header cells with
                            // text keep the captions under them in place.
                            while (intCell < tableReportRow.Cells.Count)
                            {
                                XRTableCell tableCellTmp = tableReportRow.Cells[intCell];

                                if (tableCellTmp.Text.Trim() == string.Empty)
                                {
                                    // Header cells are named xtrTableHeader plus a field name, and
                                    // Substring(14) drops that 14-character prefix to find the
                                    // detailRow cell. The order placeholder xtraNoOrderRow0 lacks
                                    // the prefix and is skipped.
                                    XRTableCell tempCell = tableCellTmp.Name.StartsWith("xtrTableHeader") ? (XRTableCell)detailRow.Cells[tableCellTmp.Name.Substring(14)] : null;
                                    if (tempCell != null)
                                    {
                                        XRLabel xtraLabel = new XRLabel();
                                        // Labels are named by header cell index, for example
                                        // xtraLabelOrder3 for the fourth cell.
                                        xtraLabel.Name = "xtraLabelOrder" + intCell.ToString();
                                        xtraLabel.Text = tempCell.Text;
                                        tempCell.Text = string.Empty;
                                        xtraLabel.Left = tableCellTmp.Left;

                                        //Estableciendo Posición del archivo según las filas que quedan en cabeceras 
                                        if (report.Num_File_Report > 1)
                                        {
                                            // Example: header bottom 50 and caption height 30 give
                                            // Top 53, Height 27 with a file label, or Top 47,
                                            // Height 33 without one.
                                            xtraLabel.Top = tableCellTmp.Bottom + 3;
                                            xtraLabel.Height = tempCell.Height - 3;
                                        }
                                        else
                                        {
                                            xtraLabel.Top = tableCellTmp.Bottom - 3;
                                            xtraLabel.Height = tempCell.Height + 3;
                                        }

                                        xtraLabel.Width = tableCellTmp.Width;
                                        int captionLabelIndex = pageHeaderBand.Controls.Add(xtraLabel);
                                        ApplyHeaderStyle(xtraLabel);
                                        xtraLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
                                    }
                                }
                                intCell++;
                                
                            }

                        }
                        
                    }
                
            }

            #region "Acomodando Espacio de Reporte para Tiempo Normal y Extra"
            // Gives back the 15 units taken for each hidden total column. The conditions match
            // those used when narrowing, so contentWidth returns to its starting value only if the
            // template table's columns did not change in between. An exception before this point
            // leaves the reduction in place.
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Total_Lke_Extra") >= 0)
            {
                contentWidth = contentWidth + 15;
            }
            if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf("Total_E_Lke") >= 0)
            {
                contentWidth = contentWidth + 15;
            }
            #endregion
        }

    }
        
}
