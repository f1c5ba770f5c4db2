/*
 * Builds the report's summary row (SummaryRow inside secondDataTable) from the field metadata in
 * report.sys_reportfield. It produces either a single total-record caption or a row of cells that
 * line up under headerRow, with group sums on money columns. contentWidth is shared with the rest
 * of the viewer: it is narrowed by 500 for each optional template column and then restored before
 * the method leaves. headerRow must already be laid out, because summary cells copy their
 * positions from it. ApplyPrintStyle separately hides the detail band for every print style except
 * the continuous one.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraBars;
using GARRERIA.Base.Systems;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraReports.Parameters;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using System.Text;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        private void BuildSummaryRow()
        {
            // The method returns before touching secondDataTable, so the table keeps whatever
            // visibility it already had.
            if (report.AlwaysHideSummary)
                return;

            // Only the count of this view is used: it shows whether any part-1 field is flagged to
            // display a summary.
            DataView objView = new DataView(report.sys_reportfield.DataTable, "isdisplaysummary = true and part = 1", "orderby", DataViewRowState.CurrentRows);
            // With no summary fields and no total-record line there is nothing to show, so the
            // whole summary table is hidden.
            if (objView.Count == 0 && report.Show_TotalRecord == false)
            {
                secondDataTable.Visible = false;
                return;
            }
            if (report.Show_TotalRecord)
            {
                // Total-record-only path: a single caption cell spanning the content width
                // replaces the per-column cells.
                if (objView.Count == 0)
                {
                    secondDataTable.Visible = report.Show_TotalRecord;

                    // Each optional column present in the template table takes 500 off
                    // contentWidth. For example, 10000 becomes 9000 when both columns exist; the
                    // same amounts are added back before returning.
                    if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_PARENTSERI) >= 0)
                        contentWidth -= 500;
                    if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_CONDITION) >= 0)
                        contentWidth -= 500;

                    secondDataTable.StyleName = GARRERIA.Base.GlobalConstant.XR_TABLE_STYLE;
                    secondDataTable.Left = 0;
                    secondDataTable.Top = 0;
                    secondDataTable.Height = eighthSetting;
                    secondDataTable.Width = contentWidth;

                    XRTableCell titleCellDate_M = new XRTableCell();
                    int index = this.SummaryRow.Cells.Add(titleCellDate_M);
                    titleCellDate_M.Name = GARRERIA.Base.GlobalConstant.COL_NAME;
                    // The caption joins the localized title for this report ID, the RECORD_ID text
                    // and the detail row count in N0 format. For example, 12345 prints as 12,345
                    // under a culture that uses commas.
                    titleCellDate_M.Text = garreriaMain.ResourceManager.GetLocalizedText(GARRERIA.Base.GlobalConstant.TITLE_KEY + report.Report_ID.ToString(), "").ToString() + GARRERIA.Base.GlobalConstant.RECORD_ID + report.CountRowDetail.ToString("N0");
                    ApplyLabelLayout(titleCellDate_M, GARRERIA.Base.GlobalConstant.ALIGN_CENTER);

                    int tableLeft = 0;

                    // Cell geometry is changed between BeginInit and EndInit so the table applies
                    // the new left and width together.
                    secondDataTable.BeginInit();
                    titleCellDate_M.Left = tableLeft;
                    titleCellDate_M.Width = contentWidth;
                    secondDataTable.EndInit();

                    // Restoring contentWidth here matters because later layout code reads the same
                    // field and expects the full width.
                    if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_PARENTSERI) >= 0)
                        contentWidth += 500;
                    if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_CONDITION) >= 0)
                        contentWidth += 500;
                    return;
                }
            }
            // This path runs whenever summary fields exist, whether or not Show_TotalRecord is
            // set; the total-record caption is not added here.
            if (objView.Count > 0)
            {
                if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_PARENTSERI) >= 0)
                    contentWidth -= 500;
                if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_CONDITION) >= 0)
                    contentWidth -= 500;

                secondDataTable.StyleName = GARRERIA.Base.GlobalConstant.XR_TABLE_STYLE;
                secondDataTable.Left = 0;
                secondDataTable.Top = 0;
                secondDataTable.Height = eighthSetting;
                secondDataTable.Width = contentWidth;

                // These are the header-displayed fields of the current part, in the same orderby
                // sequence. Summary cells are built from this list so that they match the header
                // columns.
                DataView objView1 = new DataView(report.sys_reportfield.DataTable, GARRERIA.Base.GlobalConstant.ISDISPLAYHEAD + " = true and part = " + report.Part.ToString(),
                    "orderby", DataViewRowState.CurrentRows);
                // detailColName marks the column where per-field cells begin. An empty value means
                // no column layout, and a single caption cell is used instead.
                string detailColName = GetFirstFieldValue();
                string VprovalColName = GetOrderFieldValue();

                XRTableCell xrTableCell1 = null;
                XRTableCell xrTableCell3 = null;

                // Choice of leading cell: part 1 gets a captioned COL_NAME cell. Other parts get
                // an empty COL_STT cell when the order column differs from the first column or
                // when Show_Order is set. Otherwise no leading cell is added.
                if (detailColName != string.Empty)
                {
                    if (report.Part == 1)
                    {
                        xrTableCell3 = new XRTableCell();
                        int index = this.SummaryRow.Cells.Add(xrTableCell3);
                        xrTableCell3.Name = GARRERIA.Base.GlobalConstant.COL_NAME;
                        xrTableCell3.Text = GARRERIA.Base.GlobalConstant.MA_DM.COLNAME_NKC + garreriaMain.MsgManager.Localize(GARRERIA.Base.GlobalConstant.MSG_CODE_INVENTORY);
                        ApplyLabelLayout(xrTableCell3, GARRERIA.Base.GlobalConstant.ALIGN_CENTER);
                    }
                    else if (VprovalColName != detailColName)
                    {
                        xrTableCell1 = new XRTableCell();
                        int index1 = this.SummaryRow.Cells.Add(xrTableCell1);
                        xrTableCell1.Name = GARRERIA.Base.GlobalConstant.COL_STT;
                    }
                    else if (report.Show_Order)
                    {
                        xrTableCell1 = new XRTableCell();
                        int index1 = this.SummaryRow.Cells.Add(xrTableCell1);
                        xrTableCell1.Name = GARRERIA.Base.GlobalConstant.COL_STT;
                    }

                    bool cellshow0 = false;
                    // First pass: fields before detailColName are skipped, and every field from it
                    // onward gets a cell named PREFIX plus the column name. If detailColName never
                    // matches, no cells are created.
                    foreach (DataRowView objMember in objView1)
                    {
                        string colname1 = objMember[GARRERIA.Base.GlobalConstant.COL_COLNAME].ToString().Trim();
                        if (colname1 == detailColName)
                        {
                            cellshow0 = true;
                        }
                        if (cellshow0)
                        {
                            XRTableCell cellx1 = new XRTableCell();
                            int index2 = this.SummaryRow.Cells.Add(cellx1);
                            cellx1.Name = GARRERIA.Base.GlobalConstant.PREFIX + colname1;
                            // Money fields flagged CBONDETAIL are bound to their dataset column
                            // and summed. Enabled fields use a group-running sum routed through
                            // the custom accumulate, result and format handlers; the rest get a
                            // non-running summary that is only formatted.
                            if (Functions.ConvertToBoolean(objMember[GARRERIA.Base.GlobalConstant.CBONDETAIL]) == true)
                            {
                                if (objMember[GARRERIA.Base.GlobalConstant.FORMAT].ToString() == GARRERIA.Base.GlobalConstant.XRFUNCTIONFORMAT.XRMONEY)
                                {
                                    cellx1.DataBindings.AddRange(new XRBinding[] { new XRBinding(GARRERIA.Base.GlobalConstant.TEXT, report.DataSet, colname1, string.Empty) });
                                    XRSummary xrsummary1 = new XRSummary();
                                    if (IsReportFieldEnabled(colname1))
                                    {
                                        xrsummary1.Running = SummaryRunning.Group;
                                        xrsummary1.Func = SummaryFunc.Sum;
                                        cellx1.Summary = xrsummary1;
                                        cellx1.SummaryRowChanged += new EventHandler(AccumulateCellTotals);
                                        cellx1.SummaryGetResult += new SummaryGetResultHandler(GetSixthTotalsResult);
                                        cellx1.SummaryCalculated += new TextFormatEventHandler(FormatNumericText);
                                    }
                                    else
                                    {
                                        xrsummary1.Running = SummaryRunning.None;
                                        cellx1.Summary = xrsummary1;
                                        cellx1.SummaryCalculated += new TextFormatEventHandler(FormatNumericText);
                                    }
                                    ApplyCellFormat(cellx1, (int)objMember[GARRERIA.Base.GlobalConstant.ISSUMMARYCOLUMN], Functions.CastToString(objMember[GARRERIA.Base.GlobalConstant.SUMMARYTEXT]));
                                    // continue skips the BeforePrint hook below, so a bound money
                                    // cell is formatted only through its summary events.
                                    continue;
                                }
                            }
                            // Money fields not bound for detail summing still get their printed
                            // text formatted just before printing.
                            if (objMember[GARRERIA.Base.GlobalConstant.FORMAT].ToString() == GARRERIA.Base.GlobalConstant.XRFUNCTIONFORMAT.XRMONEY)
                            {
                                cellx1.BeforePrint += new PrintEventHandler(FormatNumericCell);
                            }
                        }
                    }

                    // The leading cell runs from the fixed start position to the left edge of the
                    // header cell for detailColName. For example, a start of 50 and a header left
                    // of 1500 give a width of 1450.
                    int firstcellLeft = GARRERIA.Base.GlobalConstant.XR_TABLE_CELL_POSITION;
                    this.secondDataTable.BeginInit();
                    // When Part is 1 the first pass always created xrTableCell3, so it is not null
                    // here.
                    if (report.Part == 1)
                    {
                        xrTableCell3.Left = firstcellLeft;
                        xrTableCell3.Width = this.headerRow.Cells[detailColName].Left - firstcellLeft;
                    }
                    else if (xrTableCell1 != null)
                    {
                        xrTableCell1.Left = firstcellLeft;
                        xrTableCell1.Width = this.headerRow.Cells[detailColName].Left - firstcellLeft;
                    }

                    bool cellshow = false;

                    // Second pass: every summary cell takes the Left and Width of the header cell
                    // with the same column name. headerRow therefore needs a cell named by each
                    // column from detailColName onward.
                    foreach (DataRowView objMember in objView1)
                    {
                        string colname1 = objMember[GARRERIA.Base.GlobalConstant.COL_COLNAME].ToString().Trim();
                        if (colname1 == detailColName)
                        {
                            cellshow = true;
                        }
                        if (cellshow)
                        {
                            string name1 = GARRERIA.Base.GlobalConstant.PREFIX + objMember[GARRERIA.Base.GlobalConstant.COL_COLNAME].ToString().Trim();
                            // The lookup key PREFIX plus the column name matches the name given to
                            // the cell in the first pass.
                            XRTableCell en1 = (XRTableCell)this.SummaryRow.Cells[name1];
                            XRTableCell cellsl1 = (XRTableCell)this.headerRow.Cells[colname1];

                            en1.Left = cellsl1.Left;
                            en1.Width = cellsl1.Width;

                            if (objMember[GARRERIA.Base.GlobalConstant.FORMAT].ToString() == GARRERIA.Base.GlobalConstant.XRFUNCTIONFORMAT.XRMONEY)
                            {
                                // Money formatting is applied again after positions are set; for
                                // bound cells this repeats the call made in the first pass.
                                ApplyCellFormat(en1, (int)objMember[GARRERIA.Base.GlobalConstant.ISSUMMARYCOLUMN], Functions.CastToString(objMember[GARRERIA.Base.GlobalConstant.SUMMARYTEXT]));
                            }
                        }
                    }
                    this.secondDataTable.EndInit();
                }
                else if (report.Part == 1)
                {
                    // Part 1 with no first column: one cell carrying only the inventory caption
                    // spans the whole content width.
                    xrTableCell3 = new XRTableCell();
                    int index2 = this.SummaryRow.Cells.Add(xrTableCell3);
                    xrTableCell3.Name = GARRERIA.Base.GlobalConstant.COL_NAME;
                    xrTableCell3.Text = garreriaMain.MsgManager.Localize(GARRERIA.Base.GlobalConstant.MSG_CODE_INVENTORY);
                    ApplyLabelLayout(xrTableCell3, GARRERIA.Base.GlobalConstant.ALIGN_CENTER);

                    int firstcellLeft = GARRERIA.Base.GlobalConstant.XR_TABLE_CELL_POSITION;
                    this.secondDataTable.BeginInit();
                    xrTableCell3.Left = firstcellLeft;
                    xrTableCell3.Width = contentWidth;
                    this.secondDataTable.EndInit();
                }
                else
                {
                    // Other parts with no first column: one empty COL_STT cell spans the content
                    // width.
                    xrTableCell3 = new XRTableCell();
                    int index2 = this.SummaryRow.Cells.Add(xrTableCell3);
                    xrTableCell3.Name = GARRERIA.Base.GlobalConstant.COL_STT;

                    int firstcellLeft = GARRERIA.Base.GlobalConstant.XR_TABLE_CELL_POSITION;
                    this.secondDataTable.BeginInit();
                    xrTableCell3.Left = firstcellLeft;
                    xrTableCell3.Width = contentWidth;
                    this.secondDataTable.EndInit();
                }

                // Adds back the 500 per optional column removed at the start of this path.
                if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_PARENTSERI) >= 0)
                    contentWidth += 500;
                if (report.DataSet.Tables[report.Template_Table_Tmp].Columns.IndexOf(GARRERIA.Base.GlobalConstant.COL_CONDITION) >= 0)
                    contentWidth += 500;
            }
            else
                secondDataTable.Visible = false;
        }

        /// <summary>
        /// The detail band stays visible only for the continuous-kit print style and is hidden for
        /// every other style.
        /// </summary>
        private void ApplyPrintStyle()
        {
            if (report.Print_Style != GARRERIA.Base.GlobalConstant.REPORT_PRINT_CONTINUOUSKIT)
            {
                detailBand.Visible = false;
            }
        }
    }
}
