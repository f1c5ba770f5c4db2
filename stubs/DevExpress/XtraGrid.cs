// Stand-in for DevExpress.XtraGrid (GridControl, views, columns, event args) on System.Windows.Forms,
// with only the members GARRERIA calls. Written from GARRERIA's call sites; not DevExpress code.
// A GridControl shows its view's rows in a DataGridView. Row handles are row positions in the
// view's list (a DataView over the source table, filtered and sorted by the view). Cells are edited
// with the column's repository editor placed over the cell (the view's ActiveEditor).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default = 0, Value = 1, DisplayText = 2, Custom = 3 }
    public enum FormatConditionEnum { None = 0, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum GridFooterMode { None = 0, Default }

    public class RepositoryItemCollection : List<RepositoryItem> { }
    public class ViewCollection : List<BaseView> { }

    public class EmbeddedNavigator
    {
        public Padding Margin { get; set; }
        public bool Visible { get; set; }
        public object Buttons { get; } = new object();
        public string TextStringFormat { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Grid: shows its MainView's rows (from DataSource/DataMember) in a DataGridView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        internal readonly DataGridView Grid;
        internal readonly Panel Footer;
        object dataSource;
        string dataMember = string.Empty;
        BaseView mainView;
        bool initializing;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false, BackgroundColor = SystemColors.Window, RowHeadersWidth = 24,
                EditMode = DataGridViewEditMode.EditProgrammatically, BorderStyle = System.Windows.Forms.BorderStyle.None
            };
            Grid.DataError += (s, e) => { e.ThrowException = false; };
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false, BackColor = SystemColors.Control };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Size = new Size(400, 200);
        }

        public object DataSource { get { return dataSource; } set { dataSource = value; OnDataChanged(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? string.Empty; OnDataChanged(); } }
        public ToolTipController ToolTipController { get; set; }
        public BaseView MainView
        {
            get { if (mainView == null) MainView = new GridView(); return mainView; }
            set
            {
                if (mainView == value) return;
                if (mainView != null) mainView.Detach();
                mainView = value;
                if (value != null) { if (!Views.Contains(value)) Views.Add(value); value.Attach(this); if (!initializing) OnDataChanged(); }
            }
        }
        public BaseView FocusedView { get { return MainView; } set { MainView = value; } }
        internal bool HasMainView { get { return mainView != null; } }
        public BaseView DefaultView { get { return MainView; } }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public ViewCollection Views { get { return ViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public object LevelTree { get; } = new object();

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; OnDataChanged(); }
        public void BeginUpdate() { Grid.SuspendLayout(); }
        public void EndUpdate() { Grid.ResumeLayout(); }
        public void ForceInitialize() { OnDataChanged(); }
        public void RefreshDataSource() { OnDataChanged(); }
        public BaseView GetViewAt(Point pt) { return MainView; }

        void OnDataChanged()
        {
            if (initializing) return;
            if (Grid.BindingContext == null) Grid.BindingContext = BindingContext ?? new BindingContext();
            if (mainView != null) mainView.Rebind();
        }

        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); }

        public void ShowPrintPreview() { Export.GridExport.ShowPreview(MainView as ColumnView); }
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        public void Print() { ShowPrintPreview(); }
        public void ExportToXls(string path) { Export.GridExport.ToCsv(MainView as ColumnView, path, '\t'); }
        public void ExportToXlsx(string path) { Export.GridExport.ToCsv(MainView as ColumnView, path, '\t'); }
        public void ExportToCsv(string path) { Export.GridExport.ToCsv(MainView as ColumnView, path, ','); }
        public void ExportToText(string path) { Export.GridExport.ToCsv(MainView as ColumnView, path, '\t'); }
        public void ExportToHtml(string path) { Export.GridExport.ToHtml(MainView as ColumnView, path); }
        public void ExportToPdf(string path) { Export.GridExport.ToHtml(MainView as ColumnView, path); }
        public void ExportToXls(string path, object options) { ExportToXls(path); }
        public void ExportToXlsx(string path, object options) { ExportToXlsx(path); }
    }

    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object SummaryValue { get; internal set; }
        public object Tag { get; set; }
        public string GetDisplayText(object value) { return string.IsNullOrEmpty(DisplayFormat) ? Convert.ToString(value) : string.Format(DisplayFormat.Contains("{") ? DisplayFormat : "{0:" + DisplayFormat + "}", value); }
        public void SetSummary(SummaryItemType type, string format) { SummaryType = type; DisplayFormat = format; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public string SummaryText { get { return SummaryType == SummaryItemType.None ? string.Empty : GetDisplayText(SummaryValue); } }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat) : base(type, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : List<GridGroupSummaryItem>
    {
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName) { return Add(type, fieldName, null, null); }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showInColumn) { return Add(type, fieldName, showInColumn, null); }
        public GridGroupSummaryItem Add(SummaryItemType type, string fieldName, GridColumn showInColumn, string displayFormat)
        {
            var i = new GridGroupSummaryItem(type, fieldName, showInColumn, displayFormat);
            Add(i);
            return i;
        }
    }

    /// <summary>A rule that colours rows/cells whose value meets a condition.</summary>
    public class StyleFormatCondition
    {
        public StyleFormatCondition() { }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) { Condition = condition; Column = column; Tag = tag; Value1 = value1; }
        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1, object value2, bool applyToRow) : this(condition, column, tag, value1) { Value2 = value2; ApplyToRow = applyToRow; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public string Expression { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;

        internal bool Matches(ColumnView view, int rowHandle)
        {
            if (!Enabled) return false;
            if (Condition == FormatConditionEnum.Expression) return !string.IsNullOrEmpty(Expression) && view.EvaluateExpression(Expression, rowHandle);
            if (Column == null) return false;
            object v = view.GetRowCellValue(rowHandle, Column);
            int c = Compare(v, Value1);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c == 0;
                case FormatConditionEnum.NotEqual: return c != 0;
                case FormatConditionEnum.Less: return c < 0;
                case FormatConditionEnum.Greater: return c > 0;
                case FormatConditionEnum.LessOrEqual: return c <= 0;
                case FormatConditionEnum.GreaterOrEqual: return c >= 0;
                case FormatConditionEnum.Between: return c >= 0 && Compare(v, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return c < 0 || Compare(v, Value2) > 0;
                default: return false;
            }
        }

        internal static int Compare(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null ? 0 : a == null ? -1 : 1;
            if (TextEdit.IsNumber(a) || TextEdit.IsNumber(b))
            {
                decimal x, y;
                if (decimal.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out x) &&
                    decimal.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out y)) return x.CompareTo(y);
            }
            if (a is DateTime && b is DateTime) return ((DateTime)a).CompareTo((DateTime)b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }

    public class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public new int Add(StyleFormatCondition c) { base.Add(c); return Count - 1; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None = 0, Left = 1, Right = 2, Near = Left }
    public enum ColumnFilterType { None = 0, Value = 1, Custom = 2, AutoFilter = 3, Auto = 4, Column = 5, Or = 6, Search = 7 }
    public enum ColumnFilterMode { Value = 0, DisplayText = 1 }
    public enum AutoFilterCondition { Default = 0, Like, Equals, Contains, BeginsWith, EndsWith }
    public enum FilterPopupMode { Default = 0, List, CheckedList, DateSmart, Date }

    /// <summary>A filter on one column (a criteria string such as "[Col] = 'x'").</summary>
    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString) : this(filterString, string.Empty) { }
        public ColumnFilterInfo(string filterString, string displayText) { FilterString = filterString ?? string.Empty; DisplayText = displayText; Type = string.IsNullOrEmpty(filterString) ? ColumnFilterType.None : ColumnFilterType.Custom; }
        public ColumnFilterInfo(string filterString, string displayText, object value, ColumnFilterType type) : this(filterString, displayText) { Value = value; Type = type; }
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString) : this(filterString, string.Empty) { Type = type; Value = value; }
        public ColumnFilterInfo(ColumnFilterType type, object value, string filterString, string displayText) : this(filterString, displayText) { Type = type; Value = value; }
        public string FilterString { get; private set; } = string.Empty;
        public string DisplayText { get; private set; }
        public object Value { get; private set; }
        public ColumnFilterType Type { get; private set; }
        public object FilterCriteria { get { return FilterString; } }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowGroup { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool TabStop { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool Printable { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public FilterPopupMode FilterPopupMode { get; set; }
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>A column of a view: field, caption, position, editor, format, filter, sort and summary.</summary>
    public class GridColumn : Component
    {
        string fieldName = string.Empty, caption;
        bool visible;
        int visibleIndex = -1, width = 75;
        ColumnSortOrder sortOrder;
        ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
        internal int absoluteIndex = -1;

        public GridColumn() { }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed(); } }
        public string Name { get; set; } = string.Empty;
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }
        public string CustomizationCaption { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.Count(c => c.visible && c != this && c.visibleIndex >= 0);
                if (!value) visibleIndex = -1;
                Changed();
            }
        }
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int AbsoluteIndex { get { return View == null ? absoluteIndex : View.Columns.IndexOf(this); } set { absoluteIndex = value; } }
        public int ColumnHandle { get { return AbsoluteIndex; } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public RepositoryItem RealColumnEdit { get { return ColumnEdit; } }
        public FixedStyle Fixed { get; set; }
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public int SortIndex { get; set; } = -1;
        public int GroupIndex { get; set; } = -1;
        public int ImageIndex { get; set; } = -1;
        public ColumnView View { get; internal set; }
        public bool IsUnbound { get { return UnboundType != UnboundColumnType.Bound; } }

        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value ?? ColumnFilterInfo.Empty; if (View != null) View.ApplyFilterAndSort(); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; if (value != ColumnSortOrder.None && SortIndex < 0) SortIndex = 0; if (View != null) View.ApplyFilterAndSort(); }
        }

        /// <summary>Type of the values of this column.</summary>
        public Type ColumnType
        {
            get
            {
                switch (UnboundType)
                {
                    case UnboundColumnType.Integer: return typeof(int);
                    case UnboundColumnType.Decimal: return typeof(decimal);
                    case UnboundColumnType.DateTime: return typeof(DateTime);
                    case UnboundColumnType.String: return typeof(string);
                    case UnboundColumnType.Boolean: return typeof(bool);
                    case UnboundColumnType.Object: return typeof(object);
                }
                return View == null ? typeof(object) : View.GetFieldType(fieldName);
            }
        }

        public void ClearFilter() { FilterInfo = ColumnFilterInfo.Empty; }
        public void Group() { GroupIndex = 0; }
        public void UnGroup() { GroupIndex = -1; }
        public void BestFit() { }
        public override string ToString() { return Caption; }
        void Changed() { if (View != null) View.OnColumnsChanged(); }
    }

    public class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string format) { var i = new GridColumnSummaryItem(type, fieldName, format); Add(i); return i; }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[int index] { get { return (GridColumn)InnerList[index]; } }
        /// <summary>The column with this field name (or, failing that, this name); null if none.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in InnerList) if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
            foreach (GridColumn c in InnerList) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }
        public GridColumn ColumnByName(string name) { foreach (GridColumn c in InnerList) if (c.Name == name) return c; return null; }
        public GridColumn GetColumnByFieldName(string fieldName) { return ColumnByFieldName(fieldName); }
        public void Add(GridColumn column) { Insert(InnerList.Count, column); }
        public void Insert(int index, GridColumn column)
        {
            if (column == null || InnerList.Contains(column)) return;
            column.View = view;
            InnerList.Insert(Math.Min(index, InnerList.Count), column);
            view.OnColumnsChanged();
        }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { if (c != null && !InnerList.Contains(c)) { c.View = view; InnerList.Add(c); } } view.OnColumnsChanged(); }
        public GridColumn AddField(string fieldName) { var c = view.CreateColumn(); c.FieldName = fieldName; c.Name = "col" + fieldName; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void Remove(GridColumn column) { if (InnerList.Contains(column)) { InnerList.Remove(column); column.View = null; view.OnColumnsChanged(); } }
        public new void RemoveAt(int index) { Remove(this[index]); }
        public new void Clear() { foreach (GridColumn c in InnerList) c.View = null; InnerList.Clear(); view.OnColumnsChanged(); }
        public bool Contains(GridColumn column) { return InnerList.Contains(column); }
        public int IndexOf(GridColumn column) { return InnerList.IndexOf(column); }
        public new IEnumerator<GridColumn> GetEnumerator() { return InnerList.Cast<GridColumn>().GetEnumerator(); }
        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default = 0, ShowAlways = 1, Never = 2, ByColumn = 3 }
    public enum ScrollVisibility { Never = 0, Always = 1, Auto = 2 }
    public enum NewItemRowPosition { None = 0, Top = 1, Bottom = 2 }
    public enum EditorShowMode { Default = 0, MouseDown, MouseUp, Click, MouseDownFocused }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AllowAddRows { get; set; }
        public bool AllowDeleteRows { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public object UnboundColumnExpressionEditorMode { get; set; }
    }

    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class ColumnViewOptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowViewCaption { get; set; }
        public bool ShowButtonMode { get; set; }
    }

    public class ViewFilter
    {
        readonly ColumnView view;
        internal ViewFilter(ColumnView view) { this.view = view; }
        public void Clear() { view.ClearColumnsFilter(); view.ActiveFilterString = string.Empty; }
        public bool IsEmpty { get { return string.IsNullOrEmpty(view.ActiveFilterString) && view.Columns.All(c => string.IsNullOrEmpty(c.FilterInfo.FilterString)); } }
        public override string ToString() { return view.ActiveFilterString; }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public void Add(GridColumn column, ColumnSortOrder order) { column.SortOrder = order; }
        public new void Clear() { foreach (var c in view.Columns) c.SortOrder = ColumnSortOrder.None; }
        public void ClearAndAddRange(GridColumnSortInfo[] infos) { Clear(); foreach (var i in infos) i.Column.SortOrder = i.SortOrder; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prev, GridColumn focused) { PrevFocusedColumn = prev; FocusedColumn = focused; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGet, object row) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; IsGetData = isGet; Row = row; }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public int RowHandle { get { return ListSourceRowIndex; } }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Row { get; private set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string text) { RowHandle = rowHandle; ListSourceRowIndex = rowHandle; Column = column; Value = value; DisplayText = text; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public int RowHandle { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public int GroupRowHandle { get { return GridControl.InvalidRowHandle; } }
        public bool IsForGroupRow { get { return false; } }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; Appearance = appearance; }
        public Utils.Drawing.GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
        public void DefaultDraw() { }
    }

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowCellCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object value, string text)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Column = column; CellValue = value; DisplayText = text; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public object Cell { get { return null; } }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(Utils.Drawing.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, object info)
            : base(cache, bounds, appearance) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; private set; }
        public object Info { get; private set; }
        public ObjectPainter Painter { get; } = new ObjectPainter();
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    /// <summary>Draws the default look of a grid element (used by custom-draw handlers).</summary>
    public class ObjectPainter
    {
        public void DrawObject(object info)
        {
            var h = info as global::DevExpress.XtraGrid.Drawing.GridColumnInfoArgs;
            if (h == null || h.Cache == null) return;
            var g = h.Cache.Graphics;
            using (var b = new SolidBrush(SystemColors.Control)) g.FillRectangle(b, h.Bounds);
            ControlPaint.DrawBorder(g, h.Bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var a = h.Appearance;
            TextRenderer.DrawText(g, h.Caption, a != null && a.HasFontValue ? a.Font : Control.DefaultFont, h.CaptionRect,
                a != null && !a.ForeColor.IsEmpty ? a.ForeColor : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>Base of grid views.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        GridControl attachedTo;
        /// <summary>The grid showing this view; setting it on a grid without a main view makes this the main view.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; if (value != null && !value.HasMainView) value.MainView = this; }
        }
        /// <summary>True once the view's handlers are on this grid (they are added once per grid).</summary>
        internal bool AttachOnce(GridControl grid) { if (attachedTo == grid) return false; attachedTo = grid; return true; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string ViewCaption { get; set; }
        public bool IsLoading { get; private set; }
        public virtual int RowCount { get { return 0; } }
        public virtual BaseEdit ActiveEditor { get { return null; } }
        public bool IsEditing { get { return ActiveEditor != null; } }
        public object EditingValue { get { return ActiveEditor == null ? null : ActiveEditor.EditValue; } set { if (ActiveEditor != null) ActiveEditor.EditValue = value; } }
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseLeave;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        public event EventHandler DataSourceChanged;
        public event EventHandler Layout;

        internal virtual void Attach(GridControl grid) { gridControl = grid; }
        internal virtual void Detach() { }
        internal virtual void Rebind() { }
        public void BeginInit() { IsLoading = true; }
        public void EndInit() { IsLoading = false; }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void BeginDataUpdate() { BeginUpdate(); }
        public virtual void EndDataUpdate() { EndUpdate(); }
        public virtual void RefreshData() { Rebind(); }
        public virtual void LayoutChanged() { }
        public void Invalidate() { if (GridControl != null) GridControl.Grid.Invalidate(); }
        public void Focus() { if (GridControl != null) GridControl.Grid.Focus(); }
        public bool IsFocusedView { get { return GridControl != null && GridControl.ContainsFocus; } }
        public void SaveLayoutToXml(string path) { }
        public void SaveLayoutToXml(string path, OptionsLayoutGrid options) { }
        public void RestoreLayoutFromXml(string path) { }
        public void RestoreLayoutFromXml(string path, OptionsLayoutGrid options) { }
        public void SaveLayoutToStream(System.IO.Stream s) { }
        public void RestoreLayoutFromStream(System.IO.Stream s) { }
        public void SaveLayoutToRegistry(string path) { }
        public void RestoreLayoutFromRegistry(string path) { }
        public void ExportToXls(string path) { GridControl?.ExportToXls(path); }
        public void ExportToXlsx(string path) { GridControl?.ExportToXlsx(path); }
        public void ExportToCsv(string path) { GridControl?.ExportToCsv(path); }
        public void ExportToHtml(string path) { GridControl?.ExportToHtml(path); }
        public void ExportToPdf(string path) { GridControl?.ExportToPdf(path); }
        public void ExportToXls(string path, object options) { ExportToXls(path); }
        public void ExportToXlsx(string path, object options) { ExportToXlsx(path); }
        public void ExportToExcelOld(string path) { ExportToXls(path); }
        public void ShowPrintPreview() { GridControl?.ShowPrintPreview(); }
        public void Print() { GridControl?.Print(); }

        internal bool RaiseValidatingEditor(BaseContainerValidateEditorEventArgs e) { ValidatingEditor?.Invoke(this, e); return e.Valid; }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        internal void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
        internal void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }
        internal void RaiseLostFocus(EventArgs e) { LostFocus?.Invoke(this, e); }
        internal void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseLayout() { Layout?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A view with columns over the rows of the grid's data source.</summary>
    public partial class ColumnView : BaseView
    {
        IList list;
        DataView ownView;
        readonly Dictionary<object, Dictionary<GridColumn, object>> unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
        int focusedHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        string activeFilterString = string.Empty;
        int updateLevel;
        bool syncing, columnsDirty;
        BaseEdit activeEditor;
        int editorRow;
        GridColumn editorColumn;

        public ColumnView() { Columns = CreateColumnCollection(); SortInfo = new GridColumnSortInfoCollection(this); ActiveFilter = new ViewFilter(this); }
        public ColumnView(GridControl grid) : this() { grid.MainView = this; }

        internal virtual GridColumnCollection CreateColumnCollection() { return new GridColumnCollection(this); }
        internal virtual GridColumn CreateColumn() { return new GridColumn(); }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public ViewFilter ActiveFilter { get; private set; }
        ColumnViewOptionsBehavior optionsBehavior;
        ColumnViewOptionsSelection optionsSelection;
        ColumnViewOptionsView optionsView;
        public ColumnViewOptionsBehavior OptionsBehavior { get { return optionsBehavior ?? (optionsBehavior = CreateOptionsBehavior()); } }
        public ColumnViewOptionsSelection OptionsSelection { get { return optionsSelection ?? (optionsSelection = CreateOptionsSelection()); } }
        public ColumnViewOptionsView OptionsView { get { return optionsView ?? (optionsView = CreateOptionsView()); } }
        internal virtual ColumnViewOptionsBehavior CreateOptionsBehavior() { return new ColumnViewOptionsBehavior(); }
        internal virtual ColumnViewOptionsSelection CreateOptionsSelection() { return new ColumnViewOptionsSelection(); }
        internal virtual ColumnViewOptionsView CreateOptionsView() { return new ColumnViewOptionsView(); }
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public object ActiveFilterCriteria { get { return activeFilterString; } set { ActiveFilterString = Convert.ToString(value); } }
        public bool ActiveFilterEnabled { get; set; } = true;
        public string FindFilterText { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event EventHandler ColumnFilterChanged;
        public event EventHandler SelectionChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event EventHandler RowCountChanged;

        public string ActiveFilterString
        {
            get { return activeFilterString; }
            set { activeFilterString = value ?? string.Empty; ApplyFilterAndSort(); }
        }

        /// <summary>The rows shown, in order.</summary>
        internal IList List { get { return list; } }
        public override int RowCount { get { return list == null ? 0 : list.Count; } }
        public int DataRowCount { get { return RowCount; } }
        public override BaseEdit ActiveEditor { get { return activeEditor; } }

        internal override void Attach(GridControl grid)
        {
            bool first = AttachOnce(grid);
            base.Attach(grid);
            if (!first) return;
            var g = grid.Grid;
            g.CurrentCellChanged += (s, e) => SyncFromGrid();
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += OnCellPainting;
            g.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { RaiseDoubleClick(EventArgs.Empty); ShowEditor(); } };
            g.CellClick += OnCellClick;
            g.KeyDown += OnGridKeyDown;
            g.KeyPress += OnGridKeyPress;
            g.KeyUp += (s, e) => RaiseKeyUp(e);
            g.MouseDown += (s, e) => RaiseMouseDown(e);
            g.MouseUp += (s, e) => RaiseMouseUp(e);
            g.MouseMove += (s, e) => RaiseMouseMove(e);
            g.MouseLeave += (s, e) => RaiseMouseLeave(e);
            g.GotFocus += (s, e) => RaiseGotFocus(e);
            g.LostFocus += (s, e) => RaiseLostFocus(e);
            g.SelectionChanged += (s, e) => { if (!syncing) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            g.Scroll += (s, e) => PlaceEditor();
            g.ColumnWidthChanged += (s, e) => { var c = e.Column.Tag as GridColumn; if (c != null && !syncing) { syncing = true; c.Width = e.Column.Width; syncing = false; } };
            g.Paint += (s, e) => { if (columnsDirty) BuildColumns(); };
            grid.Footer.Paint += PaintFooter;
        }

        /// <summary>Reads the data source again and rebuilds the shown rows and columns.</summary>
        internal override void Rebind()
        {
            if (GridControl == null) return;
            HideEditor();
            object ds = GridControl.DataSource;
            string dm = GridControl.DataMember;
            ownView = null;
            DataTable table = ds as DataTable;
            var set = ds as DataSet;
            if (set != null) table = !string.IsNullOrEmpty(dm) && set.Tables.Contains(dm) ? set.Tables[dm] : set.Tables.Count > 0 && string.IsNullOrEmpty(dm) ? set.Tables[0] : null;
            if (table != null) { ownView = new DataView(table); list = ownView; }
            else if (ds is DataView) { ownView = (DataView)ds; list = ownView; }
            else list = Repository_ListSource(ds, dm);
            if (ownView != null) ownView.ListChanged += (s, e) => OnListChanged(e);
            unbound.Clear();
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            ApplyFilterAndSort();
            BuildColumns();
            var g = GridControl.Grid;
            syncing = true;
            try { g.DataSource = list; }
            finally { syncing = false; }
            FillUnboundCells();
            int old = focusedHandle;
            focusedHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            SyncToGrid();
            RaiseDataSourceChanged();
            if (old != focusedHandle) OnFocusedRowChanged(old);
            UpdateTotalSummary();
        }

        static IList Repository_ListSource(object ds, string dm)
        {
            if (ds == null) return null;
            var l = ListBindingHelper.GetList(ds, string.IsNullOrEmpty(dm) ? null : dm) as IList;
            if (l != null) return l;
            var en = ListBindingHelper.GetList(ds) as IEnumerable;
            if (en == null) return null;
            var a = new ArrayList(); foreach (var o in en) a.Add(o); return a;
        }

        void OnListChanged(ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset)
            {
                RowCountChanged?.Invoke(this, EventArgs.Empty);
                if (focusedHandle >= RowCount || (focusedHandle < 0 && RowCount > 0))
                {
                    int old = focusedHandle;
                    focusedHandle = RowCount > 0 ? Math.Min(Math.Max(focusedHandle, 0), RowCount - 1) : GridControl.InvalidRowHandle;
                    if (old != focusedHandle) OnFocusedRowChanged(old);
                }
            }
            if (updateLevel == 0 && GridControl != null && GridControl.Footer.Visible) { UpdateTotalSummary(); }
        }

        public void PopulateColumns()
        {
            var props = ListBindingHelper.GetListItemProperties(list ?? (object)new object[0]);
            var cols = new List<GridColumn>();
            int i = 0;
            foreach (PropertyDescriptor pd in props)
            {
                var c = CreateColumn();
                c.FieldName = pd.Name; c.Name = "col" + pd.Name; c.Caption = pd.DisplayName;
                c.VisibleIndex = i++;
                cols.Add(c);
            }
            Columns.AddRange(cols.ToArray());
        }
        public void PopulateColumns(object dataSource) { PopulateColumns(); }

        internal Type GetFieldType(string field)
        {
            if (ownView != null && ownView.Table.Columns.Contains(field)) return ownView.Table.Columns[field].DataType;
            if (list != null) { var pd = ListBindingHelper.GetListItemProperties(list).Find(field, true); if (pd != null) return pd.PropertyType; }
            return typeof(object);
        }

        internal void OnColumnsChanged()
        {
            if (syncing) return;
            columnsDirty = true;
            if (GridControl != null && updateLevel == 0) GridControl.Grid.Invalidate();
        }

        /// <summary>Makes the DataGridView columns from the visible columns, in VisibleIndex order.</summary>
        internal void BuildColumns()
        {
            columnsDirty = false;
            if (GridControl == null) return;
            var g = GridControl.Grid;
            bool old = syncing;
            syncing = true;
            try
            {
                g.Columns.Clear();
                var shown = Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
                foreach (var c in shown)
                {
                    DataGridViewColumn dc;
                    bool check = c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && c.ColumnType == typeof(bool));
                    if (check) dc = new DataGridViewCheckBoxColumn { ThreeState = false };
                    else if (c.ColumnEdit is RepositoryItemPictureEdit) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    else dc = new DataGridViewTextBoxColumn();
                    if (!c.IsUnbound) dc.DataPropertyName = c.FieldName;
                    dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    dc.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : string.Empty;
                    dc.Width = Math.Max(c.Width, 5);
                    dc.Tag = c;
                    dc.ToolTipText = c.ToolTip;
                    dc.SortMode = c.OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                    dc.Frozen = c.Fixed == FixedStyle.Left;
                    ApplyColumnStyle(c, dc);
                    g.Columns.Add(dc);
                }
                ApplyViewStyle();
            }
            finally { syncing = old; }
            FillUnboundCells();
            if (focusedColumn == null || !focusedColumn.Visible) focusedColumn = Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).FirstOrDefault();
            SyncToGrid();
        }

        internal virtual void ApplyViewStyle() { }

        static void ApplyColumnStyle(GridColumn c, DataGridViewColumn dc)
        {
            var a = c.AppearanceCell;
            if (!a.BackColor.IsEmpty) dc.DefaultCellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) dc.DefaultCellStyle.ForeColor = a.ForeColor;
            if (a.HasFontValue) dc.DefaultCellStyle.Font = a.Font;
            var h = a.TextOptions.HAlignment;
            if (h == HorzAlignment.Default && c.ColumnEdit != null) h = c.ColumnEdit.Appearance.TextOptions.HAlignment;
            if (h == HorzAlignment.Default && TextEdit.IsNumberType(c.ColumnType)) h = HorzAlignment.Far;
            dc.DefaultCellStyle.Alignment = h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            if (a.TextOptions.WordWrap == WordWrap.Wrap) dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            var hh = c.AppearanceHeader;
            if (hh.HasFontValue) dc.HeaderCell.Style.Font = hh.Font;
            if (!hh.ForeColor.IsEmpty) dc.HeaderCell.Style.ForeColor = hh.ForeColor;
            if (!hh.BackColor.IsEmpty) dc.HeaderCell.Style.BackColor = hh.BackColor;
            if (hh.TextOptions.WordWrap == WordWrap.Wrap) dc.HeaderCell.Style.WrapMode = DataGridViewTriState.True;
        }

        // ---- rows and values ----

        public object GetRow(int rowHandle) { return IsDataRow(rowHandle) ? list[rowHandle] : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetDataRow(int rowHandle) { var drv = GetRow(rowHandle) as DataRowView; return drv == null ? GetRow(rowHandle) as DataRow : drv.Row; }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }
        public bool IsDataRow(int rowHandle) { return list != null && rowHandle >= 0 && rowHandle < list.Count; }
        public bool IsValidRowHandle(int rowHandle) { return IsDataRow(rowHandle); }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsGroupRow(int rowHandle) { return false; }
        public int GetRowHandle(int dataSourceIndex) { return IsDataRow(dataSourceIndex) ? dataSourceIndex : GridControl.InvalidRowHandle; }
        public int GetDataSourceRowIndex(int rowHandle) { return rowHandle; }
        public int GetVisibleRowHandle(int visibleIndex) { return IsDataRow(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle; }
        public int GetVisibleIndex(int rowHandle) { return rowHandle; }
        public int GetNextVisibleRow(int rowHandle) { return IsDataRow(rowHandle + 1) ? rowHandle + 1 : GridControl.InvalidRowHandle; }

        GridColumn Column(string fieldName) { return Columns[fieldName]; }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            object row = GetRow(rowHandle);
            if (row == null) return null;
            if (column.IsUnbound) return GetUnbound(rowHandle, row, column);
            return RepositoryItemValue.Get(row, column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var c = Column(fieldName);
            if (c != null) return GetRowCellValue(rowHandle, c);
            object row = GetRow(rowHandle);
            return row == null ? null : RepositoryItemValue.Get(row, fieldName);
        }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }

        object GetUnbound(int rowHandle, object row, GridColumn column)
        {
            Dictionary<GridColumn, object> d;
            object v = null;
            if (unbound.TryGetValue(row, out d) && d.TryGetValue(column, out v)) { }
            if (!string.IsNullOrEmpty(column.UnboundExpression)) v = EvaluateValue(column.UnboundExpression, rowHandle);
            var e = new CustomColumnDataEventArgs(column, rowHandle, v, true, row);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            object row = GetRow(rowHandle);
            if (row == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (column.IsUnbound)
            {
                Dictionary<GridColumn, object> d;
                if (!unbound.TryGetValue(row, out d)) unbound[row] = d = new Dictionary<GridColumn, object>();
                d[column] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, value, false, row));
                RefreshRowCells(rowHandle);
            }
            else RepositoryItemValue.Set(row, column.FieldName, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (GridControl != null && GridControl.Footer.Visible) UpdateTotalSummary();
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var c = Column(fieldName);
            if (c != null) { SetRowCellValue(rowHandle, c, value); return; }
            object row = GetRow(rowHandle);
            if (row != null) RepositoryItemValue.Set(row, fieldName, value);
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
        public void SetFocusedValue(object value) { SetRowCellValue(FocusedRowHandle, FocusedColumn, value); }
        public object FocusedValue { get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); } }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return string.Empty;
            object v = GetRowCellValue(rowHandle, column);
            return DisplayText(rowHandle, column, v);
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Column(fieldName)); }
        public string GetFocusedDisplayText() { return GetRowCellDisplayText(FocusedRowHandle, FocusedColumn); }

        internal string DisplayText(int rowHandle, GridColumn column, object v)
        {
            string text;
            if (column.ColumnEdit != null && !(column.ColumnEdit is RepositoryItemCheckEdit)) text = column.ColumnEdit.GetDisplayText(v);
            else if (!string.IsNullOrEmpty(column.DisplayFormat.FormatString)) text = column.DisplayFormat.GetDisplayText(v);
            else text = v == null || v is DBNull ? string.Empty : Convert.ToString(v);
            var h = CustomColumnDisplayText;
            if (h != null) { var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, v, text); h(this, e); text = e.DisplayText; }
            return text;
        }

        void FillUnboundCells()
        {
            if (GridControl == null || list == null) return;
            var g = GridControl.Grid;
            if (g.Rows.Count == 0) return;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = dc.Tag as GridColumn;
                if (c == null || !c.IsUnbound) continue;
                for (int i = 0; i < g.Rows.Count && i < list.Count; i++) g.Rows[i].Cells[dc.Index].Value = GetRowCellValue(i, c);
            }
        }

        void RefreshRowCells(int rowHandle)
        {
            if (GridControl == null) return;
            var g = GridControl.Grid;
            if (rowHandle < 0 || rowHandle >= g.Rows.Count) return;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = dc.Tag as GridColumn;
                if (c != null && c.IsUnbound) g.Rows[rowHandle].Cells[dc.Index].Value = GetRowCellValue(rowHandle, c);
            }
            g.InvalidateRow(rowHandle);
        }

        public void RefreshRow(int rowHandle) { RefreshRowCells(rowHandle); }
        public void RefreshRowCell(int rowHandle, GridColumn column) { RefreshRowCells(rowHandle); }
        public override void RefreshData() { if (ownView == null) Rebind(); else { FillUnboundCells(); GridControl?.Grid.Invalidate(); UpdateTotalSummary(); } }

        // ---- focus and selection ----

        public int FocusedRowHandle
        {
            get { return focusedHandle; }
            set
            {
                if (value == focusedHandle) return;
                if (!IsDataRow(value) && value != GridControl.InvalidRowHandle) return;
                CloseEditor();
                int old = focusedHandle;
                focusedHandle = value;
                SyncToGrid();
                OnFocusedRowChanged(old);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (value == focusedColumn) return;
                var old = focusedColumn;
                focusedColumn = value;
                SyncToGrid();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(old, value));
            }
        }

        protected virtual void OnFocusedRowChanged(int prev) { FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focusedHandle)); }

        void SyncToGrid()
        {
            if (GridControl == null || syncing) return;
            var g = GridControl.Grid;
            syncing = true;
            try
            {
                if (focusedHandle >= 0 && focusedHandle < g.Rows.Count && g.Columns.Count > 0)
                {
                    int col = 0;
                    if (focusedColumn != null) foreach (DataGridViewColumn dc in g.Columns) if (dc.Tag == focusedColumn) col = dc.Index;
                    if (g.Columns[col].Visible) g.CurrentCell = g.Rows[focusedHandle].Cells[col];
                    if (!OptionsSelection.MultiSelect) { g.ClearSelection(); g.Rows[focusedHandle].Selected = true; }
                }
            }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        void SyncFromGrid()
        {
            if (syncing || GridControl == null) return;
            var cell = GridControl.Grid.CurrentCell;
            if (cell == null) return;
            var col = GridControl.Grid.Columns[cell.ColumnIndex].Tag as GridColumn;
            if (col != focusedColumn) { var old = focusedColumn; focusedColumn = col; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(old, col)); }
            if (cell.RowIndex != focusedHandle && IsDataRow(cell.RowIndex))
            {
                HideEditorCommit();
                int old = focusedHandle;
                focusedHandle = cell.RowIndex;
                OnFocusedRowChanged(old);
            }
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public int[] GetSelectedRows()
        {
            if (GridControl == null || !GridControl.Grid.IsHandleCreated) return IsDataRow(focusedHandle) ? new[] { focusedHandle } : new int[0];
            var r = new SortedSet<int>();
            foreach (DataGridViewRow row in GridControl.Grid.SelectedRows) if (IsDataRow(row.Index)) r.Add(row.Index);
            foreach (DataGridViewCell cell in GridControl.Grid.SelectedCells) if (IsDataRow(cell.RowIndex)) r.Add(cell.RowIndex);
            if (r.Count == 0 && IsDataRow(focusedHandle)) r.Add(focusedHandle);
            return r.ToArray();
        }
        public void SelectRow(int rowHandle) { if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Grid.Rows.Count) GridControl.Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Grid.Rows.Count) GridControl.Grid.Rows[rowHandle].Selected = false; }
        public void SelectRange(int startRowHandle, int endRowHandle) { for (int i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i); }
        public void SelectAll() { GridControl?.Grid.SelectAll(); }
        public void ClearSelection() { GridControl?.Grid.ClearSelection(); }
        public bool IsRowSelected(int rowHandle) { return GetSelectedRows().Contains(rowHandle); }

        public void MoveFirst() { if (RowCount > 0) FocusedRowHandle = 0; }
        public void MoveLast() { if (RowCount > 0) FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { if (IsDataRow(focusedHandle + 1)) FocusedRowHandle = focusedHandle + 1; }
        public void MovePrev() { if (IsDataRow(focusedHandle - 1)) FocusedRowHandle = focusedHandle - 1; }
        public void MoveBy(int delta) { int h = Math.Max(0, Math.Min(RowCount - 1, focusedHandle + delta)); if (IsDataRow(h)) FocusedRowHandle = h; }
        public void MoveNextPage() { MoveBy(GridControl == null ? 20 : Math.Max(1, GridControl.Grid.DisplayedRowCount(false))); }
        public void MovePrevPage() { MoveBy(-(GridControl == null ? 20 : Math.Max(1, GridControl.Grid.DisplayedRowCount(false)))); }

        /// <summary>Handle of the first row whose field equals the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < RowCount; i++) if (StyleFormatCondition.Compare(GetRowCellValue(i, fieldName), value) == 0) return i;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int i = Math.Max(0, startRowHandle); i < RowCount; i++) if (StyleFormatCondition.Compare(GetRowCellValue(i, column), value) == 0) return i;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            for (int i = Math.Max(0, startRowHandle); i < RowCount; i++) if (GetRowCellDisplayText(i, column) == text) return i;
            return GridControl.InvalidRowHandle;
        }

        // ---- adding and deleting ----

        public void AddNewRow()
        {
            CloseEditor();
            var bl = list as IBindingList;
            if (bl == null || !bl.AllowNew) return;
            object item = bl.AddNew();
            var drv = item as DataRowView;
            int handle = list.IndexOf(item);
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(handle));
            if (drv != null) drv.EndEdit();
            handle = list.IndexOf(item);
            if (handle >= 0) { int old = focusedHandle; focusedHandle = handle; SyncToGrid(); if (old != handle) OnFocusedRowChanged(old); }
        }

        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            CloseEditor();
            var drv = row as DataRowView;
            if (drv != null) drv.Delete();
            else if (!list.IsFixedSize && !list.IsReadOnly) list.Remove(row);
        }
        public void DeleteSelectedRows() { foreach (int h in GetSelectedRows().OrderByDescending(x => x)) DeleteRow(h); }

        public bool UpdateCurrentRow() { if (!CloseEditor()) return false; var drv = GetRow(focusedHandle) as DataRowView; if (drv != null && drv.IsEdit) drv.EndEdit(); return true; }
        public void CancelUpdateCurrentRow() { HideEditor(); var drv = GetRow(focusedHandle) as DataRowView; if (drv != null && drv.IsEdit) drv.CancelEdit(); }

        public override void BeginUpdate() { updateLevel++; GridControl?.Grid.SuspendLayout(); }
        public override void EndUpdate()
        {
            if (updateLevel > 0) updateLevel--;
            if (GridControl == null) return;
            GridControl.Grid.ResumeLayout();
            if (updateLevel == 0) { if (columnsDirty) BuildColumns(); GridControl.Grid.Invalidate(); }
        }
        public void BeginSort() { BeginUpdate(); }
        public void EndSort() { EndUpdate(); }
        public void BeginSelection() { }
        public void EndSelection() { }

        // ---- filtering and sorting ----

        public void ClearColumnsFilter()
        {
            foreach (var c in Columns) c.FilterInfoSilent(ColumnFilterInfo.Empty);
            ApplyFilterAndSort();
        }
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; }

        /// <summary>Applies the view filter, column filters and column sort orders to the shown rows.</summary>
        internal void ApplyFilterAndSort()
        {
            if (ownView == null) return;
            var parts = new List<string>();
            if (ActiveFilterEnabled && !string.IsNullOrEmpty(activeFilterString)) parts.Add(activeFilterString);
            foreach (var c in Columns) if (!string.IsNullOrEmpty(c.FilterInfo.FilterString)) parts.Add(c.FilterInfo.FilterString);
            string filter = string.Join(" AND ", parts.Select(p => "(" + Criteria.ToRowFilter(p) + ")"));
            try { ownView.RowFilter = filter; }
            catch (Exception) { try { ownView.RowFilter = string.Empty; } catch (Exception) { } }
            var sorts = Columns.Where(c => c.SortOrder != ColumnSortOrder.None && !c.IsUnbound && ownView.Table.Columns.Contains(c.FieldName)).OrderBy(c => c.SortIndex)
                .Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC"));
            try { ownView.Sort = string.Join(", ", sorts); } catch (Exception) { }
            FillUnboundCells();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
            if (focusedHandle >= RowCount || (focusedHandle < 0 && RowCount > 0))
            {
                int old = focusedHandle;
                focusedHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
                if (old != focusedHandle) OnFocusedRowChanged(old);
            }
        }

        internal bool EvaluateExpression(string expression, int rowHandle)
        {
            object v = EvaluateValue(expression, rowHandle);
            return v is bool && (bool)v;
        }

        /// <summary>Evaluates a criteria/expression for one row through a DataColumn expression.</summary>
        internal object EvaluateValue(string expression, int rowHandle)
        {
            var row = GetDataRow(rowHandle);
            if (row == null) return null;
            try
            {
                var t = row.Table.Clone();
                var c = new DataColumn("__expr", typeof(object)) { Expression = Criteria.ToRowFilter(expression) };
                t.Columns.Add(c);
                t.ImportRow(row);
                return t.Rows[0]["__expr"];
            }
            catch (Exception) { return null; }
        }

        /// <summary>Lets the user edit a column's UnboundExpression in the expression editor form.</summary>
        public void ShowUnboundExpressionEditor(GridColumn column)
        {
            if (column == null) return;
            using (var f = new XtraEditors.Design.UnboundColumnExpressionEditorForm(column, null))
            {
                if (f.ShowDialog(GridControl == null ? null : GridControl.FindForm()) == DialogResult.OK)
                {
                    column.UnboundExpression = f.Expression;
                    RefreshData();
                }
            }
        }

        // ---- in-place editing ----

        public void ShowEditor()
        {
            if (GridControl == null || activeEditor != null) return;
            var col = focusedColumn;
            int h = focusedHandle;
            if (col == null || !IsDataRow(h) || !CanEdit(col)) return;
            var ce = new CancelEventArgs();
            ShowingEditor?.Invoke(this, ce);
            if (ce.Cancel) return;
            RepositoryItem item = GetRowCellRepositoryItem(h, col);
            if (item is RepositoryItemCheckEdit) { SetRowCellValue(h, col, ((RepositoryItemCheckEdit)item).ValueOf(((RepositoryItemCheckEdit)item).StateOf(GetRowCellValue(h, col)) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked)); return; }
            BaseEdit ed;
            if (item != null) ed = item.CreateEditor();
            else
            {
                var te = new TextEdit();
                if (!string.IsNullOrEmpty(col.DisplayFormat.FormatString)) { te.Properties.DisplayFormat.FormatString = col.DisplayFormat.FormatString; te.Properties.DisplayFormat.FormatType = col.DisplayFormat.FormatType; }
                ed = te;
            }
            ed.InplaceType = true;
            editorRow = h; editorColumn = col;
            ed.EditValue = GetRowCellValue(h, col);
            ed.IsModified = false;
            activeEditor = ed;
            GridControl.Grid.Controls.Add(ed);
            PlaceEditor();
            ed.EditValueChanged += (s, e) => { if (activeEditor == ed) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(editorRow, editorColumn, ed.EditValue)); };
            ed.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && !(ed is MemoEdit)) { e.Handled = true; if (CloseEditor()) GridControl.Grid.Focus(); }
                else if (e.KeyCode == Keys.Escape) { e.Handled = true; HideEditor(); GridControl.Grid.Focus(); }
                else if (e.KeyCode == Keys.Tab) { e.Handled = true; if (CloseEditor()) { GridControl.Grid.Focus(); MoveFocusedColumn(e.Shift ? -1 : 1); } }
            };
            ed.Leave += (s, e) => { if (activeEditor == ed && !(ed is PopupBaseEdit && ((PopupBaseEdit)ed).IsPopupOpen)) CloseEditor(); };
            ed.Focus();
            ed.SelectAll();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        void MoveFocusedColumn(int delta)
        {
            var shown = Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
            int i = shown.IndexOf(focusedColumn) + delta;
            if (i >= 0 && i < shown.Count) FocusedColumn = shown[i];
        }

        internal virtual RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column) { return column.ColumnEdit; }

        bool CanEdit(GridColumn col)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && col.OptionsColumn.AllowEdit && !col.OptionsColumn.ReadOnly
                && (col.ColumnEdit == null || !col.ColumnEdit.ReadOnly);
        }

        void PlaceEditor()
        {
            if (activeEditor == null || GridControl == null) return;
            var g = GridControl.Grid;
            int ci = -1;
            foreach (DataGridViewColumn dc in g.Columns) if (dc.Tag == editorColumn) ci = dc.Index;
            if (ci < 0 || editorRow >= g.Rows.Count) { activeEditor.Visible = false; return; }
            Rectangle r = g.GetCellDisplayRectangle(ci, editorRow, false);
            activeEditor.Bounds = r.Height > 0 ? r : new Rectangle(0, 0, 0, 0);
            activeEditor.Visible = r.Height > 0;
        }

        /// <summary>Validates the editor's value and writes it to the cell; false (editor stays) when invalid.</summary>
        public bool CloseEditor()
        {
            var ed = activeEditor;
            if (ed == null) return true;
            if (ed.IsModified || !Equals(ed.EditValue, GetRowCellValue(editorRow, editorColumn)))
            {
                var e = new BaseContainerValidateEditorEventArgs(ed.EditValue);
                if (!RaiseValidatingEditor(e))
                {
                    ed.ErrorText = string.IsNullOrEmpty(e.ErrorText) ? "Invalid value" : e.ErrorText;
                    return false;
                }
                ed.ErrorText = null;
                object v = e.Value;
                var col = editorColumn;
                int row = editorRow;
                RemoveEditor();
                SetRowCellValue(row, col, v);
            }
            else RemoveEditor();
            return true;
        }
        public bool PostEditor() { return CloseEditor(); }
        public void HideEditor() { RemoveEditor(); }
        void HideEditorCommit() { if (activeEditor != null && !CloseEditor()) RemoveEditor(); }

        void RemoveEditor()
        {
            var ed = activeEditor;
            if (ed == null) return;
            activeEditor = null;
            if (GridControl != null) GridControl.Grid.Controls.Remove(ed);
            ed.Dispose();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            RaiseClick(EventArgs.Empty);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var col = GridControl.Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null || !CanEdit(col)) return;
            bool check = GridControl.Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn;
            if (check || OptionsBehavior.EditorShowMode == EditorShowMode.Click || OptionsBehavior.EditorShowMode == EditorShowMode.MouseDown) ShowEditor();
        }

        void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F2 || (e.KeyCode == Keys.Enter && activeEditor == null && focusedColumn != null && CanEdit(focusedColumn))) { ShowEditor(); e.Handled = true; }
            else if (e.KeyCode == Keys.Space && focusedColumn != null && GetRowCellRepositoryItem(focusedHandle, focusedColumn) is RepositoryItemCheckEdit) { ShowEditor(); e.Handled = true; }
        }

        void OnGridKeyPress(object sender, KeyPressEventArgs e)
        {
            RaiseKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || activeEditor != null) return;
            ShowEditor();
            var te = activeEditor as TextEdit;
            if (te != null && te.MaskBox.Visible && !te.MaskBox.ReadOnly) { te.MaskBox.Text = e.KeyChar.ToString(); te.MaskBox.SelectionStart = 1; e.Handled = true; }
        }

        // ---- painting ----

        internal virtual void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !IsDataRow(e.RowIndex)) return;
            var col = GridControl.Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (col == null) return;
            if (!(GridControl.Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(GridControl.Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn))
            {
                object v = col.IsUnbound ? GetRowCellValue(e.RowIndex, col) : e.Value;
                if (col.ColumnEdit != null || !string.IsNullOrEmpty(col.DisplayFormat.FormatString) || CustomColumnDisplayText != null)
                {
                    e.Value = DisplayText(e.RowIndex, col, v);
                    e.FormattingApplied = true;
                }
            }
            else if (GridControl.Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && col.ColumnEdit is RepositoryItemCheckEdit)
            {
                e.Value = ((RepositoryItemCheckEdit)col.ColumnEdit).StateOf(e.Value) == CheckState.Checked;
                e.FormattingApplied = true;
            }
            else if (GridControl.Grid.Columns[e.ColumnIndex] is DataGridViewImageColumn && e.Value is byte[])
            {
                e.Value = ByteImageConverter.FromByteArray((byte[])e.Value);
                e.FormattingApplied = true;
            }
            var a = new AppearanceObject();
            foreach (var fc in FormatConditions)
                if ((fc.ApplyToRow || fc.Column == col || fc.Column == null) && fc.Matches(this, e.RowIndex)) a.Assign(fc.Appearance);
            ApplyRowStyles(e.RowIndex, col, a);
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.HasFontValue) e.CellStyle.Font = a.Font;
        }

        internal virtual void ApplyRowStyles(int rowHandle, GridColumn column, AppearanceObject appearance) { }

        internal virtual void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e) { }

        // ---- summaries ----

        public void UpdateSummary() { UpdateTotalSummary(); }

        /// <summary>Computes the columns' footer summaries over the shown rows.</summary>
        public virtual void UpdateTotalSummary()
        {
            foreach (var c in Columns)
            {
                var s = c.SummaryItem;
                if (s.SummaryType == SummaryItemType.None) continue;
                s.SummaryValue = Compute(s.SummaryType, string.IsNullOrEmpty(s.FieldName) ? c : Columns[s.FieldName] ?? c, s, true);
            }
            if (GridControl != null) GridControl.Footer.Invalidate();
        }

        internal object Compute(SummaryItemType type, GridColumn column, object item, bool total)
        {
            int n = RowCount;
            if (type == SummaryItemType.Count) return n;
            if (type == SummaryItemType.Custom)
            {
                var e = new CustomSummaryEventArgs(GridControl.InvalidRowHandle, null, item, CustomSummaryProcess.Start, total);
                RaiseCustomSummary(e);
                for (int i = 0; i < n; i++)
                {
                    var ce = new CustomSummaryEventArgs(i, GetRowCellValue(i, column), item, CustomSummaryProcess.Calculate, total) { TotalValue = e.TotalValue };
                    RaiseCustomSummary(ce);
                    e.TotalValue = ce.TotalValue;
                }
                var fe = new CustomSummaryEventArgs(GridControl.InvalidRowHandle, null, item, CustomSummaryProcess.Finalize, total) { TotalValue = e.TotalValue };
                RaiseCustomSummary(fe);
                return fe.TotalValue;
            }
            decimal sum = 0; int count = 0; object min = null, max = null;
            for (int i = 0; i < n; i++)
            {
                object v = GetRowCellValue(i, column);
                if (v == null || v is DBNull) continue;
                if (min == null || StyleFormatCondition.Compare(v, min) < 0) min = v;
                if (max == null || StyleFormatCondition.Compare(v, max) > 0) max = v;
                try { sum += Convert.ToDecimal(v, CultureInfo.InvariantCulture); count++; } catch (Exception) { }
            }
            switch (type)
            {
                case SummaryItemType.Sum: return sum;
                case SummaryItemType.Average: return count == 0 ? 0m : sum / count;
                case SummaryItemType.Min: return min;
                case SummaryItemType.Max: return max;
                default: return null;
            }
        }

        internal virtual void RaiseCustomSummary(CustomSummaryEventArgs e) { }

        void PaintFooter(object sender, PaintEventArgs e)
        {
            if (GridControl == null) return;
            var g = GridControl.Grid;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = dc.Tag as GridColumn;
                if (c == null || c.SummaryItem.SummaryType == SummaryItemType.None) continue;
                Rectangle r = g.GetColumnDisplayRectangle(dc.Index, false);
                if (r.Width <= 0) continue;
                r = new Rectangle(r.X, 2, r.Width, GridControl.Footer.Height - 4);
                string text;
                try { text = c.SummaryItem.SummaryText; } catch (FormatException) { text = Convert.ToString(c.SummaryItem.SummaryValue); }
                TextRenderer.DrawText(e.Graphics, text, g.Font, r, SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
        public DefaultBoolean ShowAllTableValuesInFilterPopup { get; set; }
    }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    /// <summary>Turns a DevExpress-style criteria string into a DataView row filter.</summary>
    internal static class Criteria
    {
        public static string ToRowFilter(string criteria)
        {
            if (string.IsNullOrEmpty(criteria)) return string.Empty;
            string s = criteria;
            s = Regex.Replace(s, @"\bIsNull\s*\(\s*(\[[^\]]+\])\s*\)", "ISNULL($1, '') = ''", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bContains\s*\(\s*(\[[^\]]+\])\s*,\s*'([^']*)'\s*\)", "CONVERT($1, 'System.String') LIKE '%$2%'", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bStartsWith\s*\(\s*(\[[^\]]+\])\s*,\s*'([^']*)'\s*\)", "CONVERT($1, 'System.String') LIKE '$2%'", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bEndsWith\s*\(\s*(\[[^\]]+\])\s*,\s*'([^']*)'\s*\)", "CONVERT($1, 'System.String') LIKE '%$2'", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"#(\d{4}-\d{2}-\d{2}[^#]*)#", "#$1#");
            s = s.Replace("==", "=").Replace("!=", "<>");
            s = Regex.Replace(s, @"\bIif\s*\(", "IIF(", RegexOptions.IgnoreCase);
            return s;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    internal static class GridColumnExtensions
    {
        internal static void FilterInfoSilent(this GridColumn c, ColumnFilterInfo info)
        {
            var f = typeof(GridColumn).GetField("filterInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            f.SetValue(c, info);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Reads and writes a field of a row object (DataRowView, DataRow or plain object).</summary>
    internal static class RepositoryItemValue
    {
        public static object Get(object row, string field)
        {
            var drv = row as DataRowView;
            if (drv != null) return drv.Row.RowState == DataRowState.Detached || drv.Row.Table.Columns.Contains(field) ? (drv.Row.Table.Columns.Contains(field) ? drv[field] : null) : null;
            var dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd == null ? null : pd.GetValue(row);
        }

        public static void Set(object row, string field, object value)
        {
            var drv = row as DataRowView;
            DataRow dr = drv != null ? drv.Row : row as DataRow;
            if (dr != null)
            {
                if (!dr.Table.Columns.Contains(field)) return;
                var col = dr.Table.Columns[field];
                dr[field] = ConvertTo(value, col.DataType);
                return;
            }
            if (row == null) return;
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            if (pd != null && !pd.IsReadOnly) pd.SetValue(row, ConvertTo(value, pd.PropertyType) is DBNull ? null : ConvertTo(value, pd.PropertyType));
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && type != typeof(string))) return DBNull.Value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value) || t == typeof(object)) return value;
            try
            {
                if (t == typeof(bool) && value is string) return bool.Parse((string)value);
                if (t == typeof(Guid)) return value is Guid ? value : new Guid(Convert.ToString(value));
                if (t == typeof(byte[])) return value;
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value; }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class TextEdit
    {
        internal static bool IsNumberType(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(double) || t == typeof(float) || t == typeof(byte);
        }
    }
}

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        public bool HasFontValue { get { return HasFont; } }
    }
}
