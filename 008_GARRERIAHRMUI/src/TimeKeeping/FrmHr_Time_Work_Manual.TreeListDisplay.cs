/*
 * Links a tree list to a banded grid and custom-paints that grid. Focusing a tree node puts a
 * custom column filter on the grid, built from the node's key value, and then hands the node to
 * FocusedNodeChanged. Band headers get an orange fill, and day bands that fall on a Sunday or
 * holiday get a red shade. Cells in status columns are coloured by their value. ConfigTreeList
 * applies the stored column layout and subscribes the focus handler only if autoExpand is already
 * true, so ShowTreeList must be set before ConfigTreeList is called.
 */
#region

using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using FixedStyle = DevExpress.XtraTreeList.Columns.FixedStyle;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping;

public partial class FrmHr_Time_Work_Manual : FrmBaseForm
{
    #region Event DevControl

    /// <summary>
    /// A filter goes on groupColumnName when a group column is configured and the node has
    /// children; otherwise it goes on detailColumnName. A root node clears all filters instead when
    /// allowEditing is set.
    /// </summary>
    private void OnTreeListFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        var gridView = (BandedGridView)grid.ViewAdv;
        // A null node returns here, so FocusedNodeChanged is not called for it.
        if (e.Node == null) return;
        if (e.Node.ParentNode == null)
        {
            if (allowEditing)
            {
                gridView.ClearColumnsFilter();
            }
            else
            {
                // The key value is read from the DataRowView that the tree returns for the node,
                // so the tree must be bound to DataView rows that contain keyField.
                var gcValue = ((DataRowView)treeList.GetDataRecordByNode(e.Node))[keyField].ToString();
                // An empty groupColumnName means there is no grouping level, so every node filters
                // on the detail column.
                if (groupColumnName != string.Empty)
                {
                    if (e.Node.HasChildren)
                    {
                        var gcolumn = gridView.Columns[groupColumnName];
                        // The filter string is joined from looked-up text pieces placed around the
                        // column name and the key value; the group and detail branches use
                        // different pieces.
                        var filterCondition = new[] { Helpers2.TextLookup.Get(384423), groupColumnName, Helpers2.TextLookup.Get(651242), gcValue, Helpers2.TextLookup.Get(651263) };
                        gcolumn.FilterInfo = new ColumnFilterInfo(string.Concat(filterCondition), string.Empty, gcValue, ColumnFilterType.Custom);
                    }
                    else
                    {
                        var gcolumn = gridView.Columns[detailColumnName];
                        var filterCondition = new[] { Helpers2.TextLookup.Get(384423), detailColumnName, Helpers2.TextLookup.Get(651270), gcValue, Helpers2.TextLookup.Get(6511) };
                        gcolumn.FilterInfo = new ColumnFilterInfo(string.Concat(filterCondition), string.Empty, gcValue, ColumnFilterType.Custom);
                    }
                }
                else
                {
                    var gcolumn = gridView.Columns[detailColumnName];
                    var filterCondition = new[] { Helpers2.TextLookup.Get(384423), detailColumnName, Helpers2.TextLookup.Get(651270), gcValue, Helpers2.TextLookup.Get(6511) };
                    gcolumn.FilterInfo = new ColumnFilterInfo(string.Concat(filterCondition), string.Empty, gcValue, ColumnFilterType.Custom);
                }
            }

        }
        else
        {
            // Child nodes clear every column filter first, unlike the root branch, so a filter
            // left on the other column does not combine with the new one.
            gridView.ClearColumnsFilter();

            var gcValue = ((DataRowView)treeList.GetDataRecordByNode(e.Node))[keyField].ToString();
            if (groupColumnName != string.Empty)
            {
                if (e.Node.HasChildren)
                {
                    var gcolumn = gridView.Columns[groupColumnName];
                    var filterCondition = new[] { Helpers2.TextLookup.Get(384423), groupColumnName, Helpers2.TextLookup.Get(651242), gcValue, Helpers2.TextLookup.Get(651263) };
                    // Only here is the filter's value wrapped on both sides in looked-up text; the
                    // other branches pass gcValue unchanged.
                    gcolumn.FilterInfo = new ColumnFilterInfo(string.Concat(filterCondition), string.Empty,
                        string.Concat(Helpers2.TextLookup.Get(11829), gcValue, Helpers2.TextLookup.Get(11829)),
                        ColumnFilterType.Custom);
                }
                else
                {
                    var gcolColumn = gridView.Columns[detailColumnName];
                    var filterCondition = new[] { Helpers2.TextLookup.Get(384423), detailColumnName, Helpers2.TextLookup.Get(651270), gcValue, Helpers2.TextLookup.Get(6511) };
                    gcolColumn.FilterInfo = new ColumnFilterInfo(
                        string.Concat(filterCondition), string.Empty, gcValue, ColumnFilterType.Custom);
                }

            }
            else
            {
                var gcolColumn = gridView.Columns[detailColumnName];
                var filterCondition = new[] { Helpers2.TextLookup.Get(384423), detailColumnName, Helpers2.TextLookup.Get(651270), gcValue, Helpers2.TextLookup.Get(6511) };
                gcolColumn.FilterInfo = new ColumnFilterInfo(string.Concat(filterCondition), string.Empty, gcValue,
                    ColumnFilterType.Custom);
            }
        }
        FocusedNodeChanged(e.Node);
    }

    /// <summary>
    /// Handled is set to true at the end, so the default header painting is replaced completely by
    /// this drawing.
    /// </summary>
    private void OnBandHeaderCustomDraw(object sender, BandHeaderCustomDrawEventArgs e)
    {
        e.Graphics.FillRectangle(Brushes.Orange, e.Bounds);
        e.Appearance.DrawString(e.Cache, e.Info.Caption, e.Info.CaptionRect);
        // Bands not listed in excludedBandNames are treated as day bands whose name ends with an
        // underscore followed by the day number.
        if (e.Band != null)
            if (!e.Band.Name.InList(excludedBandNames))
            {
                // Example: for band "D_15", IndexOf gives 1, plus one gives 2, and Substring(2, 2)
                // yields "15", so the 15th of PeriodStart's month is used. With no underscore,
                // IndexOf returns -1 and the whole name is parsed.
                var indexDay = e.Band.Name.IndexOf('_');
                indexDay += 1;
                var day = Convert.ToInt16(e.Band.Name.Substring(indexDay, e.Band.Name.Length - indexDay));
                var curdateDay = new DateTime(PeriodStart.Year, PeriodStart.Month, day);
                // Holidays take precedence: a holiday is filled red, and a Sunday that is not a
                // holiday is filled dark red.
                if (curdateDay.DayOfWeek == DayOfWeek.Sunday || workManual.IsHoliday(curdateDay))
                {
                    var bounds = e.Info.Bounds;
                    if (workManual.IsHoliday(curdateDay))
                        using (var brush = new SolidBrush(Color.Red))
                        {
                            e.Cache.Graphics.FillRectangle(brush, bounds);
                        }
                    else
                        using (var brush = new SolidBrush(Color.DarkRed))
                        {
                            e.Cache.Graphics.FillRectangle(brush, bounds);
                        }

                    // The caption is drawn again because the coloured fill covers the one drawn
                    // earlier.
                    using (var brush = new SolidBrush(e.Appearance.ForeColor))
                    {
                        var captionSize = e.Graphics.MeasureString(e.Info.Caption, e.Appearance.Font);
                        bounds.X = (bounds.Width - Convert.ToInt32(captionSize.Width)) / 2;
                        e.Cache.DrawString(e.Info.Caption, e.Appearance.Font, brush, e.Info.CaptionRect, e.Appearance.TextOptions.GetStringFormat());
                    }
                }
            }

        // Draws the left edge, the top edge and a right-edge segment running from one pixel to 24
        // pixels above the bottom.
        e.Graphics.DrawLine(Pens.DarkBlue, e.Bounds.Location, new Point(e.Bounds.X, e.Bounds.Bottom));
        e.Graphics.DrawLine(Pens.DarkBlue, e.Bounds.Location, new Point(e.Bounds.Right, e.Bounds.Y));
        e.Graphics.DrawLine(Pens.DarkBlue, new Point(e.Bounds.Right, e.Bounds.Bottom - 1),
            new Point(e.Bounds.Right, e.Bounds.Bottom - 24));
        e.Handled = true;
    }

    /// <summary>
    /// Colours cells in columns whose name contains a looked-up text. Examples: 1.5 becomes Violet;
    /// 0.5 doubles to exactly 1, which is not above 1, so it becomes YellowGreen; 0 or a negative
    /// value becomes LightSeaGreen; 0.8 or 1 doubles to more than 1, so no colour is set.
    /// </summary>
    private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
    {
        try
        {
            var gridView = (BandedGridView)grid.ViewAdv;
            // Negative row handles are skipped, so only data rows are coloured.
            if (e.RowHandle >= 0)
            {
                if (e.Column.Name.IndexOf(Helpers2.TextLookup.Get(313775)) >= 0)
                {
                    var statusValue = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, e.Column.FieldName));

                    if (statusValue > 1)
                        e.Appearance.BackColor = Color.Violet;
                    else if (!(statusValue * 2 > 1))
                        if (statusValue > 0)
                            e.Appearance.BackColor = Color.YellowGreen;
                        else
                            e.Appearance.BackColor = Color.LightSeaGreen;
                }
            }
        }
        catch (Exception exception)
        {
            // Any exception, such as a value Convert.ToDecimal cannot convert, goes to the shared
            // exception manager instead of leaving the paint event.
            GARRERIAMain.ExceptionManager.ProcessException(exception);
        }
    }
    #endregion
    #region Public Method

    /// <summary>
    /// The first pass sets each column's VisibleIndex from the stored layout, keyed by form Name,
    /// DataSourceDef and field name. The second pass then sets VisibleIndex to -1 for every column,
    /// while width, editability, caption, fixing and summary come from the loaded column info.
    /// </summary>
    public void ConfigTreeList()
    {
        foreach (TreeListColumn treeListColumn in treeList.Columns)
        {
            treeListColumn.VisibleIndex = GARRERIAMain.GridManager.GetColumnIndex(Name, GARRERIAGlobals.DataSourceDef, treeListColumn.FieldName,
                treeListColumn.AbsoluteIndex);
        }
        foreach (TreeListColumn itemColumn in treeList.Columns)
        {
            var device = GARRERIAMain.GridManager.LoadColumnInfo(Name, GARRERIAGlobals.DataSourceDef, itemColumn.FieldName);
            itemColumn.VisibleIndex = -1;
            itemColumn.Width = device.Width;
            itemColumn.OptionsColumn.AllowEdit = device.Enabled;
            itemColumn.Caption = device.DisplayName;
            itemColumn.Fixed = device.FixColumn ? FixedStyle.Near : FixedStyle.None;
            if (device.IsSum) treeList.SetSummary(itemColumn, device.SumType);
        }
        // Each call made while autoExpand is true subscribes the handler once more.
        if (autoExpand) treeList.FocusedNodeChanged += OnTreeListFocusedNodeChanged;
    }

    /// <summary>
    /// Keeps autoExpand and the tree's visibility in step. Changing it after ConfigTreeList neither
    /// attaches nor detaches the focus handler.
    /// </summary>
    public bool ShowTreeList
    {
        get => autoExpand;

        set
        {
            autoExpand = value;
            treeList.Visible = autoExpand;
        }
    }

    #endregion
}
