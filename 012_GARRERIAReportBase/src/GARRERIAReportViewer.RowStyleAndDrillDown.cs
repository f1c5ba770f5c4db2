/*
 * Supplies the viewer's handlers for a report built on a template table. Header rows get a style
 * from line-type marker cells, zero-amount rows are deleted from the table, and group rows have
 * adjacent cells merged. Clicks drill into the clicked row, a logo picture is loaded, and total
 * cells reset a per-column entry in one of five hashtables. The handlers share the report object,
 * its DataSet, the template table name and the viewer's row and table fields, and
 * ProcessGroupLevels drives MergeGroupCells over the five group levels.
 */
namespace GARRERIA.ReportBase
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Tools;
    using Support;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;

    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        private void ApplyRowStyle(object sender, PrintEventArgs e)
        {
            // The branch depends on which marker columns exist in the template table; with neither
            // column the row style is left unchanged.
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Line_Type_Tmp") >= 0)
            {
                if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Line_Type1_Tmp") >= 0)
                {
                    XRTableCell cell = (XRTableCell) this.headerRow.Cells["Line_Type_Tmp"];
                    XRTableCell cell2 = (XRTableCell) this.headerRow.Cells["Line_Type1_Tmp"];
                    // With both columns, "C" in the first marker gives a B style and "C" in the
                    // second gives a C style, e.g. first "C" and second "X" yields TableRow3_B,
                    // while first "X" and second "C" yields TableRow31_C.
                    if (cell.Text == "C")
                    {
                        if (cell2.Text == "C")
                        {
                            this.headerRow.StyleName = "TableRow3_BC";
                        }
                        else
                        {
                            this.headerRow.StyleName = "TableRow3_B";
                        }
                    }
                    else
                    {
                        if (cell2.Text == "C")
                        {
                            this.headerRow.StyleName = "TableRow31_C";
                            return;
                        }
                        this.headerRow.StyleName = "TableRow3";
                    }
                    return;
                }
                // With only the first marker column, "C" selects TableRow3_B and any other text
                // selects TableRow3.
                if (((XRTableCell) this.headerRow.Cells["Line_Type_Tmp"]).Text == "C")
                {
                    this.headerRow.StyleName = "TableRow3_B";
                }
                else
                {
                    this.headerRow.StyleName = "TableRow3";
                }
            }
            else if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("Line_Type1_Tmp") >= 0)
            {
                // With only the second marker column, "C" selects TableRow31_C and any other text
                // selects TableRow3.
                if (((XRTableCell) this.headerRow.Cells["Line_Type1_Tmp"]).Text == "C")
                {
                    this.headerRow.StyleName = "TableRow31_C";
                }
                else
                {
                    this.headerRow.StyleName = "TableRow3";
                }
            }
        }

        private void DeleteZeroRows()
        {
            // Rows are removed only when the table has a TOTAL column and the report's Formula
            // flag is set.
            if (this.report.DataSet.Tables[this.report.Template_Table_Tmp].Columns.IndexOf("TOTAL") >= 0)
            {
                if (this.report.Formula)
                {
                    IEnumerator rowEnumerator = this.report.DataSet.Tables[this.report.Template_Table_Tmp].Rows.GetEnumerator();
                    try
                    {
                        while (rowEnumerator.MoveNext())
                        {
                            DataRow current = (DataRow) rowEnumerator.Current;
                            // Deleted rows can stay in the collection until changes are accepted,
                            // and reading their values throws, so they are skipped.
                            if (current.RowState != DataRowState.Deleted)
                            {
                                // The value is unboxed as short, so AMOUNT must hold an Int16; any
                                // other stored type throws InvalidCastException.
                                if ((short) current["AMOUNT"] == 0)
                                {
                                    current.Delete();
                                    // Delete can take a newly added row out of the collection and
                                    // break the enumerator, so the scan stops and restarts by
                                    // recursion from the first row; with three zero rows the
                                    // method runs four times, the last pass finding none.
                                    this.DeleteZeroRows();
                                    return;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed if it supports it, even when the cast or the
                        // delete throws.
                        IDisposable disposable = rowEnumerator as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }
        }

        private void ProcessGroupLevels()
        {
            // Only levels 0 to 4 are visited, and merging happens only for a level that has a
            // group field but no group table.
            for (int i = 0; i < 5; i += 1)
            {
                if (this.report.Group_Field[i] != string.Empty)
                {
                    if (this.report.Group_Table[i] == string.Empty)
                    {
                        this.MergeGroupCells(i);
                    }
                }
            }
        }

        private void MergeGroupCells(int num_deep)
        {
            XRTable table = null;
            XRTableRow row = null;
            // Picks the table and row for the level; a level outside 0 to 4 leaves both null.
            switch (num_deep)
            {
                case 0:
                {
                    table = this.Level0Table;
                    row = this.GroupRow0;
                    break;
                }
                case 1:
                {
                    table = this.Level1Table;
                    row = this.GroupRow1;
                    break;
                }
                case 2:
                {
                    table = this.Level2Table;
                    row = this.GroupRow2;
                    break;
                }
                case 3:
                {
                    table = this.Level3Table;
                    row = this.GroupRow3;
                    break;
                }
                case 4:
                {
                    table = this.Level4Table;
                    row = this.GroupRow4;
                    break;
                }
                default:
                    break;
            }
            // The first-field value is fetched at every level, the last-field value only at the
            // level equal to the stored number.
            this.GetFirstFieldValue();
            if (num_deep == EmbeddedData.ReadInt(29140))
            {
                this.GetLastFieldValue();
            }
            // Cells are merged only when the report's Part equals the stored number.
            if (this.report.Part == EmbeddedData.ReadInt(29144))
            {
                string str3 = this.report.Group_Field[num_deep];
                XRTableCell cell = null;
                XRTableCell cell2 = null;
                // The two cells are looked up by name; any exception leaves them null, so no merge
                // happens.
                try
                {
                    cell = (XRTableCell) row.Cells["GROUP_" + Convert.ToString(EmbeddedData.ReadInt(29148) - num_deep) + str3];
                    cell2 = (XRTableCell) row.Cells["GROUP_" + Convert.ToString(num_deep + EmbeddedData.ReadInt(29152))];
                }
                catch (Exception)
                {
                }
                // BeginInit and EndInit bracket the removal and resize so the table lays out once
                // afterwards.
                table.BeginInit();
                if ((cell != null) && (cell2 != null))
                {
                    // The cells merge when the second starts within the stored tolerance of the
                    // first one's right edge: widths 80 and 40 become one cell of width 120 and
                    // the second cell is removed.
                    if (Math.Abs(cell2.Left - cell.Right) < EmbeddedData.ReadInt(29156))
                    {
                        // The combined width is taken before cell2 leaves the row.
                        int width = cell.Width + cell2.Width;
                        row.Cells.Remove(cell2);
                        cell.Width = width;
                    }
                }
                table.EndInit();
            }
        }

        private void DrillDownOnClick(object sender, PreviewMouseEventArgs e)
        {
            // The brick's Value must be a DataRowView, otherwise the cast throws; its underlying
            // row is passed to the report's drill-down.
            this.report.DrillDown(((DataRowView) ((Brick) e.Brick).Value).Row);
        }

        private void DrillDownFromBrick(object sender, PreviewMouseEventArgs e)
        {
            // Same behaviour as DrillDownOnClick, for a second event hookup.
            this.report.DrillDown(((DataRowView) ((Brick) e.Brick).Value).Row);
        }

        private void LoadLogoImage(object sender, PrintEventArgs e)
        {
            // The default file is Images\Logo.png under the application path, replaced by the
            // AppTry-prefixed configured logo name when that file exists.
            string str = Functions.GetPathName() + @"Images\Logo.png";
            if (this.garreriaMain.LOGO_FILE_NAME.Length > 0)
            {
                if (Functions.FileExists(Functions.GetPathName() + "AppTry" + this.garreriaMain.LOGO_FILE_NAME))
                {
                    str = Functions.GetPathName() + "AppTry" + this.garreriaMain.LOGO_FILE_NAME;
                }
            }
            // An image from Functions.LoadLogo takes precedence; the file on disk is used only
            // when it returns null and the viewer is not in web mode.
            Image image = Functions.LoadLogo(this.garreriaMain);
            if (image != null)
            {
                ((XRPictureBox) sender).Image = image;
                ((XRPictureBox) sender).Sizing = (ImageSizeMode) EmbeddedData.ReadInt(29164);
            }
            else if (!this.garreriaMain.IsWeb && Functions.FileExists(str))
            {
                ((XRPictureBox) sender).Image = new Bitmap(str);
                ((XRPictureBox) sender).Sizing = (ImageSizeMode) EmbeddedData.ReadInt(29168);
            }
        }

        private void AccumulateTotals(object sender, EventArgs e)
        {
            XRTableCell cell = (XRTableCell) sender;
            // Cells without a data binding are ignored; the first binding's member is the key.
            if (cell.DataBindings.Count > 0)
            {
                decimal zeroTotal;
                string dataMember = cell.DataBindings[0].DataMember;
                Hashtable hashtable2 = null;
                // The name must equal a prefix plus the bound member, e.g. member TOTAL matches
                // lblIss_N_TOTAL and selects SecondTotals; the prefixes differ, so at most one
                // table is chosen.
                if (cell.Name == "lblExcRate_" + dataMember)
                {
                    hashtable2 = this.FirstTotals;
                }
                if (cell.Name == "lblIss_N_" + dataMember)
                {
                    hashtable2 = this.SecondTotals;
                }
                if (cell.Name == "lblIss_Rated_" + dataMember)
                {
                    hashtable2 = this.ThirdTotals;
                }
                if (cell.Name == "lblIss_L_" + dataMember)
                {
                    hashtable2 = this.FourthTotals;
                }
                if (cell.Name == "lblIss_DP_" + dataMember)
                {
                    hashtable2 = this.FifthTotals;
                }
                if (hashtable2 != null)
                {
                    zeroTotal = 0m;
                    // Hashtable.Add throws on a duplicate key, so an existing entry is removed
                    // first; either way the member's entry ends at zero.
                    if (hashtable2[dataMember] != null)
                    {
                        hashtable2.Remove(dataMember);
                        hashtable2.Add(dataMember, zeroTotal);
                    }
                    else
                    {
                        hashtable2.Add(dataMember, zeroTotal);
                    }
                }
            }
        }
    }
}
