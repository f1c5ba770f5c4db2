/*
 * Loads the report's working table into the viewer, sets the paper size, printable width and
 * margins, and spreads visible report fields across output pages. LoadReportData keeps an
 * unfiltered copy of the working table, refills the table with the rows that match the extra print
 * condition, then binds the DataSet to the viewer. SetPage sets contentWidth and DetectGrouping
 * sets groupFlag; AssignPageNumbers reads both, so they must run before it. Fields are assigned to
 * pages by scaling each field's Character width against the total printable width of all pages.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Printing;

using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.Tools;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        /// <summary>
        /// Any error while filtering is shown in a message box rather than thrown, and the viewer
        /// is still bound afterwards to whatever rows the working table then holds.
        /// </summary>
        private void LoadReportData()
        {
            // A separate copy of the working table goes into dataSet only when it has a
            // Num_File_Report column and Formula is set; the copy is taken before DeleteZeroRows
            // and AcceptChanges run.
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Num_File_Report") >= 0)
            {
                if (this.report.Formula)
                {
                    dataSet = new DataSet();
                    dataSet.Tables.Add(this.report.DataSet.Tables[this.report.Template_Table_Tmp].Copy());
                    dataSet.AcceptChanges();
                }
            }
            this.DeleteZeroRows();
            // Committing pending changes here means later copies and the CurrentRows view see only
            // the rows that remain after DeleteZeroRows.
            this.report.DataSet.Tables[this.report.Template_Table_Tmp].AcceptChanges();

            //Formating Data Table
            try
            {
                #region Calculate Condition

                if (this.report.Print_Condition_Extra != string.Empty)
                {
                    // The condition "1=1" matches every row, so filtering is skipped and the table
                    // is left as it is.
                    if (this.report.Print_Condition_Extra.Trim() != "1=1")
                    {
                        String XMLFile;

                        // mDataTableFilter keeps the unfiltered rows, so a later call filters from
                        // this copy instead of from the already narrowed working table.
                        if (this.report.mDataTableFilter == null)
                        {
                            #region Copy Item Watting

                            // The XML path is used only if the in-memory copy below throws.
                            XMLFile = Functions.GetPathName() + "\\tempValueDataSource.XML";

                            try
                            {
                                this.report.mDataTableFilter = this.report.DataSet.Tables[this.report.Template_Table_Tmp].Copy();
                            }
                            catch (Exception)
                            {
                                // Fallback: the table is saved with its schema to disk, removed
                                // from the DataSet, and read back as the cached copy. An empty
                                // clone then takes the removed table's place, so
                                // Template_Table_Tmp resolves again in the steps below.
                                try
                                {
                                    if (System.IO.File.Exists(XMLFile))
                                    {
                                        System.IO.File.Delete(XMLFile);
                                    }

                                    this.report.DataSet.Tables[this.report.Template_Table_Tmp].WriteXml(XMLFile, XmlWriteMode.WriteSchema);
                                    this.report.DataSet.Tables[this.report.Template_Table_Tmp].Clear();
                                    this.report.DataSet.Tables.Remove(this.report.Template_Table_Tmp);

                                    // Forcing a collection after the table is removed lets the
                                    // memory of its rows be reclaimed before the XML is read back
                                    // in.
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();

                                    this.report.mDataTableFilter = new DataTable();
                                    XmlReadMode xmlmode = this.report.mDataTableFilter.ReadXml(XMLFile);
                                    this.report.DataSet.Tables.Add(this.report.mDataTableFilter.Clone());
                                }
                                catch (Exception ex1)
                                {
                                    // The wrapped error is caught by the outer handler and shown
                                    // with the load-module message.
                                    throw new Exception(this.garreriaMain.ResourceManager.GetString("cal3") + ex1.Message);
                                }
                                finally
                                {
                                    // The temporary file is deleted whether or not the reload
                                    // worked.
                                    if (System.IO.File.Exists(XMLFile))
                                    {
                                        System.IO.File.Delete(XMLFile);
                                    }
                                }
                            }
                            #endregion
                        }

                        string FilterExpression = this.report.Print_Condition_Extra;

                        if (this.report.Print_Condition_PrOrg != string.Empty)
                        {
                            // The organisation condition is joined with AND as an IN list built by
                            // Functions.PopulateString.
                            FilterExpression = FilterExpression + " AND PR_ORGANIZATION_ID IN " + Functions.PopulateString(this.report.Print_Condition_PrOrg);
                        }

                        // The row filter uses DataColumn expression syntax. If the condition is
                        // malformed, the constructor throws and the error is reported below with
                        // the working table left unchanged. With the condition "QTY > 0" and an
                        // organisation condition set, the filter becomes "QTY > 0 AND
                        // PR_ORGANIZATION_ID IN " followed by the PopulateString result.
                        DataView dv = new DataView(this.report.mDataTableFilter, FilterExpression, string.Empty, DataViewRowState.CurrentRows);

                        // The working table is cleared and then refilled with only the matching
                        // rows from the cached copy; ImportRow copies each row's values into it.
                        this.report.DataSet.Tables[this.report.Template_Table_Tmp].Clear();

                        foreach (DataRowView rv in dv)
                        {
                            DataRow r = rv.Row;
                            this.report.DataSet.Tables[this.report.Template_Table_Tmp].ImportRow(r);
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.garreriaMain.MsgManager[GARRERIAMainBase.ERR_SYSTEM_STARTUP_LOAD_VALUEDATASOURCE_MODULE] + Environment.NewLine + ex.Message);
            }

            this.DataSource = this.report.DataSet;
            this.DataMember = this.report.Template_Table_Tmp;

            // CountRowDetail counts the rows left after filtering, or all rows if no filter
            // applied.
            this.report.CountRowDetail = this.report.DataSet.Tables[this.report.Template_Table_Tmp].Rows.Count;

            return;
        }

        /// <summary>
        /// Indices 1, 7, 13 and 19 of Group_Table are checked. groupFlag becomes 4 at the first
        /// non-empty entry and stays 0 when all four are empty.
        /// </summary>
        private void DetectGrouping()
        {
            groupFlag = 0;
            for (int i = 1; i < 20; i += 6)
            {
                if (this.report.Group_Table[i] != string.Empty)
                {
                    groupFlag = 4;
                    return;
                }
            }
        }

        /// <summary>
        /// contentWidth is the page width for the paper size and orientation, less the left and
        /// right margins. For A4 portrait with margins of 50 and 50, it is 827 - 100 = 727. For an
        /// unknown Paper_Size, only Landscape is reset, and PaperKind and contentWidth keep their
        /// previous values.
        /// </summary>
        public void SetPage()
        {
            this.Landscape = false;

            if (this.report.Paper_Size == "A4")
            {
                if (this.report.Page_Orient == "L")
                {
                    this.Landscape = true;
                    this.contentWidth = 1169 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }
                else
                {
                    this.contentWidth = 827 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }

                this.PaperKind = PaperKind.A4;
            }
            else if (this.report.Paper_Size == "A5")
            {
                this.PaperKind = PaperKind.A5;
                if (this.report.Page_Orient == "L")
                {
                    this.Landscape = true;
                    this.contentWidth = 820 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }
                else
                {
                    this.contentWidth = 595 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }
            }
            else if (this.report.Paper_Size == "A6")
            {
                this.PaperKind = PaperKind.A6;
                if (this.report.Page_Orient == "L")
                {
                    this.Landscape = true;
                    this.contentWidth = 580 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }
                else
                {
                    this.contentWidth = 414 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }
            }


            // A7 is checked as a separate test rather than an else-if. It uses a Custom paper kind
            // with an explicit PageWidth instead of a predefined size.
            if (this.report.Paper_Size == "A7")
            {
                this.PaperKind = PaperKind.Custom;
                if (this.report.Page_Orient == "L")
                {
                    this.Landscape = true;
                    this.PageWidth = 422;
                    this.contentWidth = 410 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }
                else
                {
                    this.PageWidth = 327;
                    this.contentWidth = 304 - this.report.Page_Margin_Left - this.report.Page_Margin_Right;
                }
            }

            //update width
            this.summaryTable.Width = this.contentWidth;
            // The summary, detail and level tables all take the same width so their columns line
            // up across the printable area.
            this.tableOne.Width = this.contentWidth;
            this.Level4Table.Width = this.contentWidth;
            this.Level3Table.Width = this.contentWidth;
            this.Level2Table.Width = this.contentWidth;
            this.Level1Table.Width = this.contentWidth;
            this.Level0Table.Width = this.contentWidth;
            this.SummaryRow.Width = this.contentWidth;
        }

        public void SetPageMargin()
        {
            // The System.Drawing.Printing.Margins constructor takes left, right, top, bottom in
            // that order.
            this.Margins = new Margins(this.report.Page_Margin_Left, this.report.Page_Margin_Right, this.report.Page_Margin_Top, this.report.Page_Margin_Bottom);
        }

        /// <summary>
        /// With Num_File_Report at 0, any field whose Page_No is 0 moves to page 1. At 1, nothing
        /// changes. Above 1, visible fields are spread over the pages by width, but only when
        /// ReportColumnWrap is on.
        /// </summary>
        private void AssignPageNumbers()
        {
            if (this.report.Num_File_Report == 0)
            {
                foreach (DataRow tmpRow in this.report.sys_reportfield.DataTable.Rows)
                {
                    if (Convert.ToInt16(tmpRow["Page_No"]) == 0)
                    {
                        tmpRow["Page_No"] = 1;
                    }
                }
            }
            else if (this.report.Num_File_Report > 1)
            {
                // Only visible fields are used, sorted by Enumerate. VarCharacter becomes the sum
                // of their Character widths.
                DataView _DataView = new DataView(this.report.sys_reportfield.DataTable, "Visible=1", "Enumerate", DataViewRowState.CurrentRows);
                int VarCharacter = 0;
                foreach (DataRowView _DataRowView in _DataView)
                {
                    VarCharacter = VarCharacter + (int)_DataRowView["Character"];
                }

                // Repeated leading columns appear on every extra page, so their width is added
                // once per extra page. For Num_File_Report 3 and a first field of 10, VarCharacter
                // grows by 20; the second field is added too when groupFlag is above 1.
                if (this.report.Repeat_Column)
                {
                    if (_DataView.Count > 1)
                    {
                        for (int i = 0; i < (this.report.Num_File_Report - 1); i += 1)
                        {
                            VarCharacter = VarCharacter + (int)_DataView[0]["Character"];
                            if (this.groupFlag > 1)
                            {
                                VarCharacter = VarCharacter + (int)_DataView[1]["Character"];
                            }
                        }
                    }
                }

                // PageChar is the printable width of all pages together. Page is a running
                // position that starts at 1.
                int PageChar = contentWidth * this.report.Num_File_Report;
                int Page = 1;
                int Enumerated_1 = 1;
                int Enumerated_n = 1;
                int RowIndex = 0;
                int Length_Pre_1 = 0;
                int Length_Pre_n = 0;

                if (Convert.ToBoolean(this.garreriaMain.SystemVars["ReportColumnWrap"]))
                {
                    foreach (DataRowView Row in _DataView)
                    {
                        int VarLength = (int)Row["Character"];
                        // Each field moves the position forward by its share of PageChar. For
                        // contentWidth 700, Num_File_Report 2, VarCharacter 100 and a field of 30,
                        // it moves 1400 / 100 * 30 = 420. Convert.ToInt32 rounds a decimal to the
                        // nearest integer, with halves going to the even value.
                        Page = Page + Convert.ToInt32((decimal)PageChar / VarCharacter * VarLength);

                        if (RowIndex == 0)
                        {
                            // The widths of the first and second fields in Enumerate order are
                            // kept for the repeated-column step.
                            Length_Pre_1 = VarLength;
                        }
                        if (RowIndex == 1)
                        {
                            Length_Pre_n = VarLength;
                        }
                        // Page and contentWidth are both int, so the division already truncates. A
                        // position of 421 with width 700 gives page 1, and a position of 1100
                        // gives page 2. A field is placed by where it ends.
                        Enumerated_n = (Convert.ToInt32(Math.Floor((decimal)(Page / this.contentWidth)))) + 1;

                        if (this.report.Repeat_Column)
                        {
                            // When a field goes onto a new page, the width of the repeated leading
                            // columns is added first and the page is worked out again. The second
                            // column only counts when groupFlag is above 1.
                            if ((_DataView.Count > 1) && (Enumerated_n != Enumerated_1))
                            {
                                Page = Page + Convert.ToInt32((decimal)PageChar / VarCharacter * Length_Pre_1);
                                if (groupFlag > 1)
                                {
                                    Page = Page + Convert.ToInt32((decimal)PageChar / VarCharacter * Length_Pre_n);
                                }
                                Enumerated_n = (Convert.ToInt32(Math.Floor((decimal)(Page / this.contentWidth)))) + 1;
                            }
                        }
                        // Rounding can push the last fields past the final page, so the page
                        // number is capped at Num_File_Report.
                        if (Enumerated_n > this.report.Num_File_Report)
                        {
                            Enumerated_n = report.Num_File_Report;
                        }
                        Row.Row["Page_No"] = Enumerated_n;
                        // The previous field's page is kept to detect when the next field starts a
                        // new page.
                        Enumerated_1 = Enumerated_n;
                        RowIndex += 1;
                    }
                }
            }
        }
    }
}
