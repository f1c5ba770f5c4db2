/*
 * Formats every column of the form's banded grid view: header alignment and font, plus each
 * column's caption, visibility, read-only state, width and position, and finally hooks
 * DrawBandHeader to the view's band-header drawing. Names absent from captionText are matched by
 * prefix and shown or hidden according to hasFirstShift through hasFourthShift. The other names
 * are matched exactly, and most take width and visibility from the SYS_Varchar_List row found by
 * the column name. Any column whose row has ISsummary 1 is passed to SetSummary. The grid's
 * columns, the shift flags, captionText and that table must be in place before the call.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IntConstants = global::Resources.IntConstants;
using StringTable = global::Resources.StringTable;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_Ration_Shift : FrmBaseForm
    {
        /// <summary>
        /// grid.ViewAdv must hold a BandedGridView, or both casts throw InvalidCastException. Each
        /// call adds one more DrawBandHeader subscription to CustomDrawBandHeader, because the
        /// handler is attached with += after the loop.
        /// </summary>
        private void FormatBandedGridColumns()
        {
            // Shared by every lookup in the loop. Each branch assigns it before reading it, and
            // the lookup after the branches assigns it again, so no value carries over between
            // columns.
            DataRow findRow;
            // Visits every column, hidden ones included. A column hidden earlier can be shown
            // again below, and each column reaches the summary and header-font steps at the end of
            // the body.
            foreach (BandedGridColumn col in ((BandedGridView)grid.ViewAdv).Columns)
            {
                // Set first for every column, so the vertical centring also holds for columns that
                // no branch below matches.
                col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                // Splits the columns in two. Names absent from captionText go through the four
                // shift prefix tests, and names present in it go through the exact-name tests
                // below. A name that equals one of the exact strings but is missing from
                // captionText never reaches its branch.
                if (!Functions.InList(col.Name, captionText))
                {
                    // IndexOf(...) == 0 means the name begins with the prefix. The prefix tests
                    // run in order and the first match wins, so a name starting with two of the
                    // prefixes is handled only by the earlier one. A name matching none keeps its
                    // caption and visibility.
                    if (col.Name.IndexOf(StringTable.Get(651281)) == 0)
                    {
                        // With the shift present, the column gets a localized caption and the
                        // visibility stored under one constant. Without it, only visibility
                        // changes, taken from a different constant, and the caption stays as it
                        // was.
                        if (hasFirstShift)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652415), StringTable.Get(652490));
                            // The stored integer becomes a bool: any non-zero value shows the
                            // column and zero hides it.
                            col.Visible = IntConstants.Get(229128) != 0;
                        }
                        else
                        {
                            col.Visible = IntConstants.Get(229132) != 0;
                        }
                    }
                    else
                    if (col.Name.IndexOf(StringTable.Get(652300)) == 0)
                    {
                        // Same pattern as the first group, keyed on hasSecondShift and its own
                        // caption and visibility constants.
                        if (hasSecondShift)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652499), StringTable.Get(652566));
                            col.Visible = IntConstants.Get(229136) != 0;
                        }
                        else
                        {
                            col.Visible = IntConstants.Get(229140) != 0;
                        }
                    }
                    else
                    if (col.Name.IndexOf(StringTable.Get(652285)) == 0)
                    {
                        // Same pattern, keyed on hasThirdShift.
                        if (hasThirdShift)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652575), StringTable.Get(652644));
                            col.Visible = IntConstants.Get(229144) != 0;
                        }
                        else
                        {
                            col.Visible = IntConstants.Get(229148) != 0;
                        }
                    }
                    else
                    if (col.Name.IndexOf(StringTable.Get(652272)) == 0)
                    {
                        // Same pattern, keyed on hasFourthShift.
                        if (hasFourthShift)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652651), StringTable.Get(652718));
                            col.Visible = IntConstants.Get(229152) != 0;
                        }
                        else
                        {
                            col.Visible = IntConstants.Get(229156) != 0;
                        }
                    }
                }
                else
                if (col.Name == StringTable.Get(4996))
                {
                    // Fixed layout of width 70 and visible index 97, with read-only taken from a
                    // constant. This branch does not consult SYS_Varchar_List, so that table does
                    // not affect its width or visibility.
                    col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652725), StringTable.Get(314548));
                    col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    col.OptionsColumn.ReadOnly = IntConstants.Get(229164) != 0;
                    col.Width = 70;
                    // In a DevExpress grid view a non-negative VisibleIndex also makes the column
                    // visible, so this column is shown whatever its earlier state.
                    col.VisibleIndex = 97;
                }
                else
                if (col.Name == StringTable.Get(1110))
                {
                    // Same fixed layout as the previous branch, placed at visible index 98, one
                    // position after it, and also without a table lookup.
                    col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652804), StringTable.Get(288195));
                    col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                    col.OptionsColumn.ReadOnly = IntConstants.Get(229180) != 0;
                    col.Width = 70;
                    col.VisibleIndex = 98;
                }
                else
                if (col.Name == StringTable.Get(3199))
                {
                    // Rows.Find with an object array searches by primary key values in key order,
                    // so the table's primary key must have exactly two columns or Find throws. No
                    // match returns null.
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    // The null check short-circuits before the indexer, so a missing row hides the
                    // column instead of throwing. IsOrderTable is unboxed straight to short, so it
                    // must hold Int16 values; an Int32 or DBNull value throws
                    // InvalidCastException. Example: 1 shows and sizes the column, and 0 hides it.
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652887), StringTable.Get(29850));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229212) != 0;
                        // Lst_ColumnWidth must hold Int32 values for this unboxing cast to
                        // succeed. A stored 120 gives a 120-pixel column.
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                        // Position comes from a constant, not from the row, so the row decides
                        // only width and whether the column appears.
                        col.VisibleIndex = IntConstants.Get(229216);
                    }
                    else
                    {
                        // Only visibility changes here; caption, read-only state and width keep
                        // their previous values.
                        col.Visible = (false);
                    }
                }
                else
                if (col.Name == StringTable.Get(3162))
                {
                    // Same lookup-driven pattern, repeated below for each exact name with its own
                    // caption text and constants.
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(652984), StringTable.Get(653077));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229244) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                        col.VisibleIndex = IntConstants.Get(229248);
                    }
                    else
                    {
                        col.Visible = (false);
                    }
                }
                else
                if (col.Name == StringTable.Get(10391))
                {
                    // This branch sets no caption, so a shown column keeps its existing one.
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229276) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                        col.VisibleIndex = IntConstants.Get(229280);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(5273))
                {
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653098), StringTable.Get(6730));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229308) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                        col.VisibleIndex = IntConstants.Get(229312);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(3509))
                {
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653185), StringTable.Get(24816));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229340) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                        col.VisibleIndex = IntConstants.Get(229344);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(401856))
                {
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653268), StringTable.Get(653363));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229372) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                        col.VisibleIndex = IntConstants.Get(229376);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(26092))
                {
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653392), StringTable.Get(286427));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229404) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                        col.VisibleIndex = IntConstants.Get(229408);
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(645624))
                {
                    // This branch and the next set no read-only flag and no visible index, so
                    // those stay as they were.
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653473), StringTable.Get(60926));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(42156))
                {
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653552), StringTable.Get(8800));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(4591))
                {
                    // This branch and the next take read-only from a constant and width from the
                    // row, but leave the visible index unchanged.
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653619), StringTable.Get(653690));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229484) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name == StringTable.Get(4662))
                {
                    findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                    if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                    {
                        col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653719), StringTable.Get(653802));
                        col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                        col.OptionsColumn.ReadOnly = IntConstants.Get(229512) != 0;
                        col.Width = (int)findRow["Lst_ColumnWidth"];
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
                else
                if (col.Name.IndexOf(StringTable.Get(402600)) == 0)
                {
                    // Reached only for captionText names that begin with the prefix tested just
                    // above. A prefixed name matching none of the five exact names keeps its
                    // layout but still gets the summary and font steps.
                    if (col.Name == StringTable.Get(652384))
                    {
                        findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                        if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653839), StringTable.Get(652490));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = (int)findRow["Lst_ColumnWidth"];
                            // Lst_ColumnType 1 makes the column read-only, and any other value
                            // leaves it editable. This field is also unboxed to short, so it must
                            // hold Int16.
                            col.OptionsColumn.ReadOnly = ((short)findRow["Lst_ColumnType"] == 1) ? true : false;
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else
                    if (col.Name == StringTable.Get(652361))
                    {
                        findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                        if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(653926), StringTable.Get(652566));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = (int)findRow["Lst_ColumnWidth"];
                            col.OptionsColumn.ReadOnly = ((short)findRow["Lst_ColumnType"] == 1) ? true : false;
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else
                    if (col.Name == StringTable.Get(652336))
                    {
                        findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                        if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(654015), StringTable.Get(652644));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = (int)findRow["Lst_ColumnWidth"];
                            col.OptionsColumn.ReadOnly = ((short)findRow["Lst_ColumnType"] == 1) ? true : false;
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else
                    if (col.Name == StringTable.Get(652313))
                    {
                        findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                        if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(654096), StringTable.Get(652718));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = (int)findRow["Lst_ColumnWidth"];
                            col.OptionsColumn.ReadOnly = ((short)findRow["Lst_ColumnType"] == 1) ? true : false;
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                    else
                    if (col.Name == StringTable.Get(299364))
                    {
                        findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                        if (findRow != null && (short)findRow["IsOrderTable"] == 1)
                        {
                            col.Caption = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(654175), StringTable.Get(314076));
                            col.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
                            col.Width = (int)findRow["Lst_ColumnWidth"];
                            col.OptionsColumn.ReadOnly = ((short)findRow["Lst_ColumnType"] == 1) ? true : false;
                        }
                        else
                        {
                            col.Visible = false;
                        }
                    }
                }

                // Looked up again for every column, whatever branch ran, including shift columns
                // and columns just hidden. Summaries are therefore set independently of
                // visibility.
                findRow = employeeRationShift.DataSet.Tables["SYS_Varchar_List"].Rows.Find(new object[] { "Lst_ID", col.Name });
                if (findRow != null)
                {
                    // ISsummary is unboxed to short as well. A value of 1 calls SetSummary, and
                    // any other value leaves the column's summary untouched here.
                    if ((short)findRow["ISsummary"] == 1)
                    {
                        // ToString turns a DBNull summaryFormat into an empty string rather than
                        // throwing.
                        SetSummary(col, findRow["summaryFormat"].ToString());
                    }
                }
                // Applied after all branches, so every column, hidden or not, gets a bold header
                // font built from a stored family name and a stored float size, with a new Font
                // per column.
                col.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(229696), FontStyle.Bold);
                // In DevExpress appearances the UseFont and UseTextOptions flags make this
                // column's own Font and TextOptions take effect instead of the view's defaults.
                // The alignment and wrapping set here depend on them.
                col.AppearanceHeader.Options.UseFont = (true);
                col.AppearanceHeader.Options.UseTextOptions = (true);
                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                // Lets long localized captions break across lines in the header instead of staying
                // on one line within the widths set above.
                col.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            }
            ((BandedGridView)grid.ViewAdv).CustomDrawBandHeader += new BandHeaderCustomDrawEventHandler(DrawBandHeader);
        }
    }
}
