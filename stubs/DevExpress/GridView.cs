// Stand-in for DevExpress.XtraGrid.Views.Grid / BandedGrid / Card / Layout (and hit info, drawing
// args, export) on System.Windows.Forms, with only the members GARRERIA calls.
// Written from GARRERIA's call sites; not DevExpress code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>What a column header custom-draw handler sees of the header.</summary>
    public class GridColumnInfoArgs : Utils.Drawing.ObjectInfoArgs
    {
        public string Caption { get; set; }
        public Rectangle CaptionRect { get; set; }
        public List<object> InnerElements { get; } = new List<object>();
        public GridColumn Column { get; set; }
        public AppearanceObject Appearance { get; set; }
    }

    public class GridFooterCellInfoArgs
    {
        public string DisplayText { get; set; }
        public object Value { get; set; }
        public Rectangle Bounds { get; set; }
    }

    public class RowIndicatorInfoArgs
    {
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get; set; } = true;
        public int ImageIndex { get; set; } = -1;
        public Rectangle Bounds { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Drawing;

    public enum DrawFocusRectStyle { None = 0, CellFocus = 1, RowFocus = 2, RowFullFocus = 3 }
    public enum GridMultiSelectMode { RowSelect = 0, CellSelect = 1, CheckBoxRowSelect = 2 }
    public enum GridMenuType { User = 0, Summary, Column, Group, Row, AutoFilter }
    public enum GridGroupPanelMode { Default = 0 }

    public class GridOptionsView : ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowChildrenInGroupPanel { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool ShowPreview { get; set; }
        public int GroupFooterShowMode { get; set; }
        public Base.NewItemRowPosition NewItemRowPosition { get; set; }
        public bool BestFitMaxRowCount { get; set; }
        public bool ShowHorzLines { get { return ShowHorizontalLines; } set { ShowHorizontalLines = value; } }
        public bool ShowVertLines { get { return ShowVerticalLines; } set { ShowVerticalLines = value; } }
    }

    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowFixedGroups { get; set; }
        public bool AllowPartialGroups { get; set; }
        public bool AutoUpdateTotalSummary { get; set; } = true;
        public bool AllowCellMerge { get; set; }
    }

    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool ShowCheckBoxSelectorInColumnHeader { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool UsePrintStyles { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int State { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool HighPriority { get; set; }
        public int State { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, GridColumn column, GridColumnInfoArgs info)
            : base(cache, info.Bounds, info.Appearance) { Column = column; Info = info; }
        public GridColumn Column { get; private set; }
        public GridColumnInfoArgs Info { get; private set; }
        public ObjectPainter Painter { get; } = new ObjectPainter();
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    public class FooterCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public FooterCellCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, int rowHandle, GridColumn column, GridFooterCellInfoArgs info, AppearanceObject appearance)
            : base(cache, info.Bounds, appearance) { RowHandle = rowHandle; Column = column; Info = info; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public GridFooterCellInfoArgs Info { get; private set; }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, int rowHandle, RowIndicatorInfoArgs info, AppearanceObject appearance)
            : base(cache, info.Bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; private set; }
        public RowIndicatorInfoArgs Info { get; private set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class CellMergeEventArgs : EventArgs
    {
        public CellMergeEventArgs(GridColumn column, int rowHandle1, int rowHandle2, object value1, object value2) { Column = column; RowHandle1 = rowHandle1; RowHandle2 = rowHandle2; CellValue1 = value1; CellValue2 = value2; }
        public GridColumn Column { get; private set; }
        public int RowHandle1 { get; private set; }
        public int RowHandle2 { get; private set; }
        public object CellValue1 { get; private set; }
        public object CellValue2 { get; private set; }
        public bool Merge { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CellMergeEventHandler(object sender, CellMergeEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item, object value) { RowHandle = rowHandle; Column = column; RepositoryItem = item; CellValue = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
        public object CellValue { get; private set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(GridMenuType type, GridHitInfo hitInfo, Point point) { MenuType = type; HitInfo = hitInfo; Point = point; }
        public GridMenuType MenuType { get; private set; }
        public GridHitInfo HitInfo { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; } = true;
        public ContextMenuStrip Menu { get; set; }
    }
    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class PopupMenuShowingEventArgs : GridMenuEventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType type, GridHitInfo hitInfo, Point point) : base(type, hitInfo, point) { }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>The grid view: rows and columns with styles, summaries and custom drawing.</summary>
    public class GridView : ColumnView
    {
        GridControl gridAttached;
        public GridView() { }
        public GridView(GridControl grid) : this() { grid.MainView = this; }

        internal override ColumnViewOptionsBehavior CreateOptionsBehavior() { return new GridOptionsBehavior(); }
        internal override ColumnViewOptionsSelection CreateOptionsSelection() { return new GridOptionsSelection(); }
        internal override ColumnViewOptionsView CreateOptionsView() { return new GridOptionsView(); }
        public new GridOptionsBehavior OptionsBehavior { get { return (GridOptionsBehavior)base.OptionsBehavior; } }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)base.OptionsSelection; } }
        public new GridOptionsView OptionsView { get { return (GridOptionsView)base.OptionsView; } }
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int FooterPanelHeight { get; set; } = -1;
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public string GroupPanelText { get; set; }
        public string NewItemRowText { get; set; }
        public string GroupFormat { get; set; }
        public int GroupCount { get { return Columns.Count(c => c.GroupIndex >= 0); } }
        public int TopRowIndex
        {
            get { return GridControl == null ? 0 : Math.Max(0, GridControl.Grid.FirstDisplayedScrollingRowIndex); }
            set { if (GridControl != null && value >= 0 && value < GridControl.Grid.Rows.Count) GridControl.Grid.FirstDisplayedScrollingRowIndex = value; }
        }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CellMergeEventHandler CellMerge;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event GridMenuEventHandler ShowGridMenu;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler TopRowChanged;
        public event RowClickEventHandler RowClick;

        internal override void Attach(GridControl grid)
        {
            bool first = gridAttached != grid;
            gridAttached = grid;
            base.Attach(grid);
            if (!first) return;
            grid.Grid.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var hi = CalcHitInfo(e.Location);
                var type = hi.InColumnPanel ? GridMenuType.Column : hi.InRow ? GridMenuType.Row : GridMenuType.User;
                var a = new PopupMenuShowingEventArgs(type, hi, e.Location);
                ShowGridMenu?.Invoke(this, a);
                PopupMenuShowing?.Invoke(this, a);
                if (a.Allow && a.Menu != null) a.Menu.Show(grid.Grid, e.Location);
            };
            grid.Grid.Scroll += (s, e) => { if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty); };
            grid.Grid.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex)); };
            grid.Grid.Paint += (s, e) => ApplyViewStyle();
            grid.Grid.RowPostPaint += OnRowPostPaint;
        }

        /// <summary>Carries the view options over to the DataGridView.</summary>
        internal override void ApplyViewStyle()
        {
            if (GridControl == null) return;
            var g = GridControl.Grid;
            var o = OptionsView;
            Set(g.ColumnHeadersVisible, o.ShowColumnHeaders, v => g.ColumnHeadersVisible = v);
            Set(g.RowHeadersVisible, o.ShowIndicator, v => g.RowHeadersVisible = v);
            bool multi = OptionsSelection.MultiSelect;
            Set(g.MultiSelect, multi, v => g.MultiSelect = v);
            var mode = multi && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect || FocusRectStyle == DrawFocusRectStyle.CellFocus && !multi && false
                ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (g.SelectionMode != mode) g.SelectionMode = mode;
            var fill = o.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (g.AutoSizeColumnsMode != fill) g.AutoSizeColumnsMode = fill;
            var rows = o.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            if (g.AutoSizeRowsMode != rows) g.AutoSizeRowsMode = rows;
            if (RowHeight > 0 && g.RowTemplate.Height != RowHeight) g.RowTemplate.Height = RowHeight;
            if (ColumnPanelRowHeight > 0 && g.ColumnHeadersHeight != ColumnPanelRowHeight) { g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; g.ColumnHeadersHeight = ColumnPanelRowHeight; }
            Color even = o.EnableAppearanceEvenRow ? Appearance.EvenRow.BackColor : Color.Empty;
            if (g.AlternatingRowsDefaultCellStyle.BackColor != even) g.AlternatingRowsDefaultCellStyle.BackColor = even;
            Color odd = o.EnableAppearanceOddRow ? Appearance.OddRow.BackColor : Color.Empty;
            if (!odd.IsEmpty && g.RowsDefaultCellStyle.BackColor != odd) g.RowsDefaultCellStyle.BackColor = odd;
            var hp = Appearance.HeaderPanel;
            if (hp.HasFontValue && g.ColumnHeadersDefaultCellStyle.Font != hp.Font) g.ColumnHeadersDefaultCellStyle.Font = hp.Font;
            if (!hp.ForeColor.IsEmpty && g.ColumnHeadersDefaultCellStyle.ForeColor != hp.ForeColor) g.ColumnHeadersDefaultCellStyle.ForeColor = hp.ForeColor;
            if (Appearance.Row.HasFontValue && g.DefaultCellStyle.Font != Appearance.Row.Font) g.DefaultCellStyle.Font = Appearance.Row.Font;
            var sb = HorzScrollVisibility == ScrollVisibility.Never ? (VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.None : ScrollBars.Vertical) : (VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both);
            if (g.ScrollBars != sb) g.ScrollBars = sb;
            bool footer = o.ShowFooter;
            if (GridControl.Footer.Visible != footer) { GridControl.Footer.Visible = footer; if (footer) UpdateTotalSummary(); }
        }

        static void Set(bool current, bool wanted, Action<bool> set) { if (current != wanted) set(wanted); }

        internal override RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
        {
            var item = column.ColumnEdit;
            var h = CustomRowCellEditForEditing ?? CustomRowCellEdit;
            if (h != null) { var e = new CustomRowCellEditEventArgs(rowHandle, column, item, GetRowCellValue(rowHandle, column)); h(this, e); item = e.RepositoryItem; }
            return item;
        }

        internal override void ApplyRowStyles(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            if (RowStyle != null)
            {
                var r = new RowStyleEventArgs(rowHandle, new AppearanceObject());
                RowStyle(this, r);
                if (!r.Appearance.BackColor.IsEmpty) appearance.BackColor = r.Appearance.BackColor;
                if (!r.Appearance.ForeColor.IsEmpty) appearance.ForeColor = r.Appearance.ForeColor;
                if (r.Appearance.HasFontValue) appearance.Font = r.Appearance.Font;
            }
            if (RowCellStyle != null)
            {
                var a = new AppearanceObject();
                var e = new RowCellStyleEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), a);
                RowCellStyle(this, e);
                if (!a.BackColor.IsEmpty) appearance.BackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) appearance.ForeColor = a.ForeColor;
                if (a.HasFontValue) appearance.Font = a.Font;
            }
        }

        internal override void RaiseCustomSummary(CustomSummaryEventArgs e) { CustomSummaryCalculate?.Invoke(this, e); }

        internal override void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var g = GridControl.Grid;
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && CustomDrawColumnHeader != null)
            {
                var col = g.Columns[e.ColumnIndex].Tag as GridColumn;
                var a = new AppearanceObject();
                a.Assign(Appearance.HeaderPanel);
                if (col != null) { if (col.AppearanceHeader.HasFontValue) a.Font = col.AppearanceHeader.Font; if (!col.AppearanceHeader.ForeColor.IsEmpty) a.ForeColor = col.AppearanceHeader.ForeColor; }
                if (!a.HasFontValue) a.Font = e.CellStyle.Font ?? g.Font;
                if (a.ForeColor.IsEmpty) a.ForeColor = e.CellStyle.ForeColor;
                var cache = new Utils.Drawing.GraphicsCache(e.Graphics);
                var info = new GridColumnInfoArgs { Caption = col == null ? string.Empty : col.Caption, Bounds = e.CellBounds, CaptionRect = Rectangle.Inflate(e.CellBounds, -3, -1), Column = col, Cache = cache, Appearance = a };
                var args = new ColumnHeaderCustomDrawEventArgs(cache, col, info);
                CustomDrawColumnHeader(this, args);
                if (!args.Handled)
                {
                    e.PaintBackground(e.CellBounds, false);
                    var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis;
                    if (a.TextOptions.WordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak;
                    TextRenderer.DrawText(e.Graphics, info.Caption, a.Font, info.CaptionRect, a.ForeColor.IsEmpty ? SystemColors.ControlText : a.ForeColor, flags);
                }
                e.Handled = true;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && CustomDrawCell != null && IsDataRow(e.RowIndex))
            {
                var col = g.Columns[e.ColumnIndex].Tag as GridColumn;
                if (col == null) return;
                var a = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font ?? g.Font };
                var cache = new Utils.Drawing.GraphicsCache(e.Graphics);
                string text = Convert.ToString(e.FormattedValue);
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, a, e.RowIndex, col, GetRowCellValue(e.RowIndex, col), text);
                CustomDrawCell(this, args);
                if (args.Handled) { e.Handled = true; return; }
                if (args.DisplayText != text)
                {
                    e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                    TextRenderer.DrawText(e.Graphics, args.DisplayText, a.Font, Rectangle.Inflate(e.CellBounds, -2, 0),
                        (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : a.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    e.Handled = true;
                }
            }
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null || !GridControl.Grid.RowHeadersVisible) return;
            var b = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, GridControl.Grid.RowHeadersWidth, e.RowBounds.Height);
            var info = new RowIndicatorInfoArgs { Bounds = b };
            var cache = new Utils.Drawing.GraphicsCache(e.Graphics);
            var args = new RowIndicatorCustomDrawEventArgs(cache, e.RowIndex, info, new AppearanceObject());
            CustomDrawRowIndicator(this, args);
            if (!string.IsNullOrEmpty(info.DisplayText))
                TextRenderer.DrawText(e.Graphics, info.DisplayText, GridControl.Grid.Font, b, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var hi = new GridHitInfo { HitPoint = pt, View = this, RowHandle = GridControl.InvalidRowHandle };
            if (GridControl == null) return hi;
            var t = GridControl.Grid.HitTest(pt.X, pt.Y);
            if (t.ColumnIndex >= 0) hi.Column = GridControl.Grid.Columns[t.ColumnIndex].Tag as GridColumn;
            switch (t.Type)
            {
                case DataGridViewHitTestType.Cell: hi.RowHandle = t.RowIndex; hi.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: hi.RowHandle = t.RowIndex; hi.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: hi.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader: hi.HitTest = GridHitTest.ColumnPanel; break;
                default: hi.HitTest = GridHitTest.EmptyRow; break;
            }
            return hi;
        }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        public object GetViewInfo() { return new GridViewInfo(this); }

        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupRow(int rowHandle) { }
        public void CollapseGroupRow(int rowHandle) { }
        public bool GetRowExpanded(int rowHandle) { return true; }
        public void SetRowExpanded(int rowHandle, bool expanded) { }
        public void BestFitColumns()
        {
            if (GridControl == null) return;
            foreach (DataGridViewColumn c in GridControl.Grid.Columns) c.Width = Math.Max(c.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true), 20);
        }
        public void ShowCustomization() { }
        public void HideCustomization() { }
        public void ShowFilterEditor(GridColumn column) { }
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        public void FocusInvalidRow() { }
        public void SelectCell(int rowHandle, GridColumn column) { SelectCells(rowHandle, column, rowHandle, column); }

        public void SelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn)
        {
            if (GridControl == null) return;
            var g = GridControl.Grid;
            int c1 = -1, c2 = -1;
            foreach (DataGridViewColumn dc in g.Columns) { if (dc.Tag == startColumn) c1 = dc.Index; if (dc.Tag == endColumn) c2 = dc.Index; }
            if (c1 < 0 || c2 < 0) return;
            for (int r = Math.Min(startRowHandle, endRowHandle); r <= Math.Max(startRowHandle, endRowHandle); r++)
                for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
                    if (r >= 0 && r < g.Rows.Count) g.Rows[r].Cells[c].Selected = true;
        }

        public GridCell[] GetSelectedCells()
        {
            var r = new List<GridCell>();
            if (GridControl == null) return r.ToArray();
            foreach (DataGridViewCell c in GridControl.Grid.SelectedCells) r.Add(new GridCell(c.RowIndex, GridControl.Grid.Columns[c.ColumnIndex].Tag as GridColumn));
            return r.ToArray();
        }

        public void CopyToClipboard()
        {
            if (GridControl == null) return;
            var o = GridControl.Grid.GetClipboardContent();
            if (o != null) Clipboard.SetDataObject(o);
        }

        public override void UpdateTotalSummary() { base.UpdateTotalSummary(); foreach (var s in GroupSummary) s.SummaryValue = Compute(s.SummaryType, Columns[s.FieldName], s, false); }
        public void UpdateGroupSummary() { UpdateTotalSummary(); }
    }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None = 0, Column, ColumnEdge, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, EmptyRow, Footer, GroupPanel, FilterPanel }

    public class GridHitInfo
    {
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Point HitPoint { get; set; }
        public GridHitTest HitTest { get; set; }
        public GridView View { get; set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        public bool InGroupRow { get { return false; } }
        public bool InFooter { get { return HitTest == GridHitTest.Footer; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }

    public class GridCellInfo
    {
        public GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds) { RowHandle = rowHandle; Column = column; Bounds = bounds; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class GridGroupRowInfo
    {
        public string GroupText { get; set; }
        public string GroupValueText { get; set; }
        public GridColumn Column { get; set; }
        public int RowHandle { get; set; }
    }

    public class GridViewInfo
    {
        readonly GridView view;
        public GridViewInfo(GridView view) { this.view = view; }
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
        {
            var g = view.GridControl.Grid;
            foreach (DataGridViewColumn dc in g.Columns)
                if (dc.Tag == column && rowHandle >= 0 && rowHandle < g.Rows.Count) return new GridCellInfo(rowHandle, column, g.GetCellDisplayRectangle(dc.Index, rowHandle, false));
            return null;
        }
        public GridCellInfo GetGridCellInfo(GridHitInfo hi) { return GetGridCellInfo(hi.RowHandle, hi.Column); }
        public GridCellInfo GetGridCellInfo(int rowHandle, int columnIndex) { return columnIndex >= 0 && columnIndex < view.Columns.Count ? GetGridCellInfo(rowHandle, view.Columns[columnIndex]) : null; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Grid;

    public class OptionsBand
    {
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool AllowHotTrack { get; set; } = true;
    }

    /// <summary>A header over a group of banded columns.</summary>
    public class GridBand : System.ComponentModel.Component
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); Children = new GridBandCollection(null, this); }
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; } = 100;
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int RowCount { get; set; } = 1;
        public bool AutoFillDown { get; set; }
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridBandColumnCollection Columns { get; private set; }
        public GridBandCollection Children { get; private set; }
        public GridBand ParentBand { get; internal set; }
        public BandedGridView View { get; internal set; }
        public int Index { get { return View == null ? -1 : View.Bands.IndexOf(this); } }
        public bool HasChildren { get { return Children.Count > 0; } }
        public override string ToString() { return Caption; }
    }

    public class GridBandCollection : List<GridBand>
    {
        readonly BandedGridView view;
        readonly GridBand parent;
        internal GridBandCollection(BandedGridView view, GridBand parent) { this.view = view; this.parent = parent; }
        public new GridBand Add(GridBand band) { band.View = view; band.ParentBand = parent; base.Add(band); return band; }
        public GridBand AddBand(string caption) { return Add(new GridBand { Caption = caption }); }
        public new void AddRange(IEnumerable<GridBand> bands) { foreach (var b in bands) Add(b); }
        public GridBand this[string name] { get { return Find(b => b.Name == name || b.Caption == name); } }
        public int VisibleBandCount { get { return FindAll(b => b.Visible).Count; } }
    }

    public class GridBandColumnCollection : List<BandedGridColumn>
    {
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        public new void Add(BandedGridColumn column) { column.OwnerBand = band; base.Add(column); }
        public new void AddRange(IEnumerable<BandedGridColumn> columns) { foreach (var c in columns) Add(c); }
        public new void Remove(BandedGridColumn column) { if (base.Remove(column)) column.OwnerBand = null; }
    }

    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }
        public int RowCount { get; set; } = 1;
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        internal BandedGridColumnCollection(ColumnView view) : base(view) { }
        public new BandedGridColumn this[int index] { get { return (BandedGridColumn)base[index]; } }
        public new BandedGridColumn this[string fieldName] { get { return base[fieldName] as BandedGridColumn; } }
        public new BandedGridColumn ColumnByFieldName(string fieldName) { return base.ColumnByFieldName(fieldName) as BandedGridColumn; }
        public new BandedGridColumn AddField(string fieldName) { return (BandedGridColumn)base.AddField(fieldName); }
        public new BandedGridColumn AddVisible(string fieldName) { return (BandedGridColumn)base.AddVisible(fieldName); }
    }

    public class BandHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public BandHeaderCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, GridBand band, Drawing.GridColumnInfoArgs info)
            : base(cache, info.Bounds, info.Appearance) { Band = band; Info = info; }
        public GridBand Band { get; private set; }
        public Drawing.GridColumnInfoArgs Info { get; private set; }
        public ObjectPainter Painter { get; } = new ObjectPainter();
    }
    public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);

    public class BandedGridOptionsView : GridOptionsView
    {
        public bool ShowBands { get; set; } = true;
    }

    /// <summary>Grid view whose columns sit under bands (bands are held; columns are shown in band order).</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this, null); }
        public BandedGridView(GridControl grid) : this() { grid.MainView = this; }
        internal override GridColumnCollection CreateColumnCollection() { return new BandedGridColumnCollection(this); }
        internal override GridColumn CreateColumn() { return new BandedGridColumn(); }
        internal override ColumnViewOptionsView CreateOptionsView() { return new BandedGridOptionsView(); }
        public new BandedGridOptionsView OptionsView { get { return (BandedGridOptionsView)base.OptionsView; } }
        public new BandedGridColumnCollection Columns { get { return (BandedGridColumnCollection)base.Columns; } }
        public GridBandCollection Bands { get; private set; }
        public int BandPanelRowHeight { get; set; } = -1;
        public event BandHeaderCustomDrawEventHandler CustomDrawBandHeader;
    }

    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl grid) : this() { grid.MainView = this; }
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : ColumnView
    {
        public CardView() { }
        public CardView(GridControl grid) : this() { grid.MainView = this; }
        public string CardCaptionFormat { get; set; }
        public int CardWidth { get; set; } = 200;
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewOptionsBehavior : ColumnViewOptionsBehavior { }

    public class LayoutView : ColumnView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : this() { grid.MainView = this; }
        internal override ColumnViewOptionsBehavior CreateOptionsBehavior() { return new LayoutViewOptionsBehavior(); }
        public new LayoutViewOptionsBehavior OptionsBehavior { get { return (LayoutViewOptionsBehavior)base.OptionsBehavior; } }
        public string CardCaptionFormat { get; set; }
    }
}

namespace DevExpress.XtraGrid.Export
{
    public class AdvBandedViewExportLink { }

    /// <summary>Writes a view's shown columns and rows to a text table or HTML file, or previews them.</summary>
    internal static class GridExport
    {
        static List<GridColumn> Shown(ColumnView v) { return v.Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList(); }

        public static void ToCsv(ColumnView v, string path, char sep)
        {
            if (v == null) return;
            var cols = Shown(v);
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(sep.ToString(), cols.Select(c => Quote(c.Caption, sep))));
            for (int i = 0; i < v.RowCount; i++) sb.AppendLine(string.Join(sep.ToString(), cols.Select(c => Quote(v.GetRowCellDisplayText(i, c), sep))));
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        static string Quote(string s, char sep) { s = s ?? string.Empty; return s.IndexOf(sep) >= 0 || s.Contains("\"") || s.Contains("\n") ? "\"" + s.Replace("\"", "\"\"") + "\"" : s; }

        public static void ToHtml(ColumnView v, string path)
        {
            if (v == null) return;
            var cols = Shown(v);
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\"><tr>");
            foreach (var c in cols) sb.Append("<th>").Append(System.Net.WebUtility.HtmlEncode(c.Caption)).Append("</th>");
            sb.Append("</tr>");
            for (int i = 0; i < v.RowCount; i++)
            {
                sb.Append("<tr>");
                foreach (var c in cols) sb.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(v.GetRowCellDisplayText(i, c))).Append("</td>");
                sb.Append("</tr>");
            }
            sb.Append("</table></body></html>");
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        public static void ShowPreview(ColumnView v)
        {
            if (v == null) return;
            var cols = Shown(v);
            using (var f = new Form { Text = "Preview", Size = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen })
            {
                var g = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
                foreach (var c in cols) g.Columns.Add(c.FieldName, c.Caption);
                for (int i = 0; i < v.RowCount; i++) g.Rows.Add(cols.Select(c => (object)v.GetRowCellDisplayText(i, c)).ToArray());
                f.Controls.Add(g);
                f.ShowDialog();
            }
        }
    }
}
