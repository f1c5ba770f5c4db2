// Stand-in for DevExpress.XtraEditors.Repository (editor settings objects: the "Properties" of each
// editor, also used as grid cell editors) on System.Windows.Forms, with only the members GARRERIA calls.
// Written from GARRERIA's call sites; not DevExpress code.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; plain values, with a change signal to the editor that owns them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        string nullText = string.Empty;
        internal event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        public string Name { get; set; }
        public object Tag { get; set; }
        /// <summary>Name of the editor type these settings are for (e.g. "TextEdit", "LookUpEdit").</summary>
        public virtual string EditorTypeName
        {
            get
            {
                string n;
                lock (editorNames)
                {
                    if (!editorNames.TryGetValue(GetType(), out n)) using (var e = CreateEditorInstance()) editorNames[GetType()] = n = e.GetType().Name;
                }
                return n;
            }
        }
        static readonly System.Collections.Generic.Dictionary<Type, string> editorNames = new System.Collections.Generic.Dictionary<Type, string>();
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string NullText { get { return nullText; } set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        BorderStyles borderStyle = BorderStyles.Default;
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public ContextMenu ContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public BaseEdit OwnerEdit { get; internal set; }
        public bool IsLoading { get; private set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event CancelEventHandler Validating;

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        internal void RaiseEnter(object sender) { Enter?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseLeave(object sender) { Leave?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseDoubleClick(object sender) { DoubleClick?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }

        public virtual void BeginInit() { IsLoading = true; }
        public virtual void EndInit() { IsLoading = false; OnPropertiesChanged(); }
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }

        /// <summary>The text shown for a value when not editing.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            string text = editValue == null || editValue is DBNull ? NullText : DisplayFormat.GetDisplayText(editValue);
            var h = CustomDisplayText;
            if (h != null) { var e = new CustomDisplayTextEventArgs(editValue, text); h(this, e); text = e.DisplayText; }
            return text;
        }
        public virtual string GetDisplayText(FormatInfo format, object editValue) { return format == null ? GetDisplayText(editValue) : format.GetDisplayText(editValue); }

        /// <summary>An editor control using these settings (for in-place editing in grids).</summary>
        public BaseEdit CreateEditor()
        {
            BaseEdit e = CreateEditorInstance();
            e.SetProperties(this);
            return e;
        }
        protected virtual BaseEdit CreateEditorInstance() { return new TextEdit(); }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            readOnly = item.readOnly; AutoHeight = item.AutoHeight; nullText = item.nullText; AllowNullInput = item.AllowNullInput; BorderStyle = item.BorderStyle;
            Appearance.Assign(item.Appearance); DisplayFormat.FormatString = item.DisplayFormat.FormatString; DisplayFormat.FormatType = item.DisplayFormat.FormatType;
            EditFormat.FormatString = item.EditFormat.FormatString; EditFormat.FormatType = item.EditFormat.FormatType;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char passwordChar;
        int maxLength;
        CharacterCasing casing;
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get; set; }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return casing; } set { casing = value; OnPropertiesChanged(); } }
        public bool ValidateOnEnterKey { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public DefaultBoolean UseAdvancedMode { get; set; }
        public bool UseMaskAsDisplayFormat { get { return Mask.UseMaskAsDisplayFormat; } set { Mask.UseMaskAsDisplayFormat = value; } }
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
        public bool HideSelection { get; set; } = true;
        public HorzAlignment TextAlignment { get { return Appearance.TextOptions.HAlignment; } set { Appearance.TextOptions.HAlignment = value; } }

        public override string GetDisplayText(object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && editValue is IFormattable && !(editValue is Enum))
            {
                try { return ((IFormattable)editValue).ToString(Mask.EditMask, null); } catch (FormatException) { }
            }
            return base.GetDisplayText(editValue);
        }
        protected override BaseEdit CreateEditorInstance() { return new TextEdit(); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); AddDefaultButtons(); }
        protected virtual void AddDefaultButtons() { Buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, EditorButton b) { var e = new ButtonPressedEventArgs(b); ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
        protected override BaseEdit CreateEditorInstance() { return new ButtonEdit(); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override void AddDefaultButtons() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ImmediatePopup { get; set; }
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;
        internal bool RaiseQueryPopUp(object sender) { var e = new CancelEventArgs(); QueryPopUp?.Invoke(sender, e); return !e.Cancel; }
        internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); }
        internal void RaiseClosed(object sender) { Closed?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = CreateItems(); Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        protected virtual ComboBoxItemCollection CreateItems() { return new ComboBoxItemCollection(); }
        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public bool UseCtrlScroll { get; set; }
        public bool AllowDropDownWhenReadOnly { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
        protected override BaseEdit CreateEditorInstance() { return new ComboBoxEdit(); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItems() { return new ImageComboBoxItemCollection(); }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(object editValue)
        {
            var item = Items.GetItem(editValue);
            return item != null ? item.ToString() : base.GetDisplayText(editValue);
        }
        protected override BaseEdit CreateEditorInstance() { return new ImageComboBoxEdit(); }
    }

    /// <summary>Reads rows and field values of any data source (DataTable, DataView, list of objects).</summary>
    internal static class ListSource
    {
        public static IList GetList(object dataSource, string dataMember = null)
        {
            if (dataSource == null) return null;
            var ds = dataSource as DataSet;
            if (ds != null)
            {
                if (!string.IsNullOrEmpty(dataMember) && ds.Tables.Contains(dataMember)) return ds.Tables[dataMember].DefaultView;
                return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            }
            var list = ListBindingHelper.GetList(dataSource, string.IsNullOrEmpty(dataMember) ? null : dataMember) as IList;
            if (list != null) return list;
            var en = ListBindingHelper.GetList(dataSource) as IEnumerable;
            if (en == null) return null;
            var l = new ArrayList(); foreach (var o in en) l.Add(o); return l;
        }

        public static PropertyDescriptorCollection GetProperties(IList list)
        {
            if (list == null) return PropertyDescriptorCollection.Empty;
            return ListBindingHelper.GetListItemProperties(list);
        }

        public static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            var drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            var dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd == null ? null : pd.GetValue(row);
        }

        public static bool ValuesEqual(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { }
            }
            return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.Ordinal);
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = string.Empty, valueMember = string.Empty;
        public object DataSource { get { return dataSource; } set { dataSource = value; OnDataSourceChanged(); OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public int PopupWidth { get; set; }
        public int DropDownRows { get; set; } = 7;
        public SearchMode SearchMode { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public bool ThrowExceptionOnInvalidLookUpEditValueType { get; set; }
        protected virtual void OnDataSourceChanged() { }

        internal IList List { get { return ListSource.GetList(dataSource); } }
        public int RowCount { get { var l = List; return l == null ? 0 : l.Count; } }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int i = GetDataSourceRowIndex(ValueMember, keyValue);
            return i < 0 ? null : List[i];
        }
        public object GetDataSourceRowByDisplayValue(object displayValue)
        {
            int i = GetDataSourceRowIndex(DisplayMember, displayValue);
            return i < 0 ? null : List[i];
        }
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            var l = List;
            if (l == null) return -1;
            for (int i = 0; i < l.Count; i++) if (ListSource.ValuesEqual(ListSource.GetValue(l[i], fieldName), value)) return i;
            return -1;
        }
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            var l = List;
            return l == null || rowIndex < 0 || rowIndex >= l.Count ? null : ListSource.GetValue(l[rowIndex], fieldName);
        }
        public object GetDataSourceValue(object fieldName, int rowIndex) { return GetDataSourceValue(Convert.ToString(fieldName), rowIndex); }
        public object GetKeyValue(int rowIndex) { return GetDataSourceValue(ValueMember, rowIndex); }
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            int i = GetDataSourceRowIndex(ValueMember, keyValue);
            return i < 0 ? null : GetDataSourceValue(DisplayMember, i);
        }
        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            int i = GetDataSourceRowIndex(ValueMember, editValue);
            if (i < 0) return string.IsNullOrEmpty(ValueMember) ? base.GetDisplayText(editValue) : string.Empty;
            return Convert.ToString(GetDataSourceValue(DisplayMember, i));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public HeaderClickMode HeaderClickMode { get; set; }
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public int AutoSearchColumnIndex { get; set; }
        public int SortColumnIndex { get; set; }
        public bool CaseSensitiveSearch { get; set; }

        /// <summary>Makes a column for every field of the data source.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor pd in ListSource.GetProperties(List))
                Columns.Add(new LookUpColumnInfo(pd.Name, pd.DisplayName, 0));
        }
        public void ForceInitialize() { if (Columns.Count == 0 && DataSource != null) PopulateColumns(); }
        protected override BaseEdit CreateEditorInstance() { return new LookUpEdit(); }
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public object View { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new GridLookUpEdit(); }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEdit { }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        protected override void AddDefaultButtons() { }
        public bool TimeEditStyle { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d"; EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "d"; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return VistaTimeProperties; } }
        protected override BaseEdit CreateEditorInstance() { return new DateEdit(); }

        /// <summary>Format used to show a date: display format, else the mask when it doubles as display format.</summary>
        internal string DisplayPattern
        {
            get
            {
                if (Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask)) return Mask.EditMask;
                return string.IsNullOrEmpty(DisplayFormat.FormatString) ? "d" : DisplayFormat.FormatString;
            }
        }
        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime) return ((DateTime)editValue).ToString(DisplayPattern);
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        protected override void AddDefaultButtons() { Buttons.Add(new EditorButton(ButtonPredefines.SpinUp)); Buttons.Add(new EditorButton(ButtonPredefines.SpinDown)); }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public event SpinEventHandler Spin;
        internal bool RaiseSpin(object sender, bool up) { var e = new SpinEventArgs(up); Spin?.Invoke(sender, e); return e.Handled; }
        protected override BaseEdit CreateEditorInstance() { return new SpinEdit(); }
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public int Precision { get; set; } = 2;
        protected override BaseEdit CreateEditorInstance() { return new CalcEdit(); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public int LinesCount { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new MemoEdit(); }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemMemoEdit { }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public int MaxItemCount { get; set; } = 20;
        protected override BaseEdit CreateEditorInstance() { return new MRUEdit(); }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        protected override void AddDefaultButtons() { }
        public event EventHandler OpenLink;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = string.Empty;
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public HorzAlignment GlyphAlignment { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); }

        internal CheckState StateOf(object value)
        {
            if (ListSource.ValuesEqual(value, ValueChecked)) return CheckState.Checked;
            if (ListSource.ValuesEqual(value, ValueUnchecked)) return CheckState.Unchecked;
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return AllowGrayed ? CheckState.Indeterminate : NullStyle == StyleIndeterminate.Checked ? CheckState.Checked : CheckState.Unchecked;
        }
        internal object ValueOf(CheckState state)
        {
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        }
        public override string GetDisplayText(object editValue)
        {
            var st = StateOf(editValue);
            if (st == CheckState.Checked && DisplayValueChecked != null) return DisplayValueChecked;
            if (st == CheckState.Unchecked && DisplayValueUnchecked != null) return DisplayValueUnchecked;
            return st == CheckState.Checked ? "True" : st == CheckState.Unchecked ? "False" : string.Empty;
        }
        protected override BaseEdit CreateEditorInstance() { return new CheckEdit(); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public PictureStoreMode PictureStoreMode { get; set; }
        public int CustomHeight { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public override string GetDisplayText(object editValue) { return string.Empty; }
        protected override BaseEdit CreateEditorInstance() { return new PictureEdit(); }
    }

    public class RepositoryItemImageEdit : RepositoryItemPictureEdit { }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowColorDialog { get; set; } = true;
        public bool ShowCustomColors { get; set; } = true;
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool StoreColorAsInteger { get; set; }
        public HorzAlignment ColorAlignment { get; set; }
        public override string GetDisplayText(object editValue)
        {
            if (editValue is Color) return ((Color)editValue).Name;
            if (editValue is int) return Color.FromArgb((int)editValue).Name;
            return base.GetDisplayText(editValue);
        }
        protected override BaseEdit CreateEditorInstance() { return new ColorEdit(); }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        protected override BaseEdit CreateEditorInstance() { return new ProgressBarControl(); }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar { }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public int DropDownRows { get; set; } = 7;

        /// <summary>Items from the data source (if any), else the Items list.</summary>
        internal CheckedListBoxItemCollection EffectiveItems()
        {
            var list = ListSource.GetList(DataSource);
            if (list == null) return Items;
            var r = new CheckedListBoxItemCollection();
            foreach (var row in list)
                r.Add(new CheckedListBoxItem(ListSource.GetValue(row, ValueMember), Convert.ToString(ListSource.GetValue(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember))));
            return r;
        }
        public override string GetDisplayText(object editValue)
        {
            string s = Convert.ToString(editValue);
            if (string.IsNullOrEmpty(s)) return NullText;
            var items = EffectiveItems();
            var parts = s.Split(SeparatorChar);
            for (int i = 0; i < parts.Length; i++)
            {
                string p = parts[i].Trim();
                foreach (var it in items) if (Convert.ToString(it.Value) == p) { p = it.ToString(); break; }
                parts[i] = p;
            }
            return string.Join(SeparatorChar + " ", parts);
        }
        protected override BaseEdit CreateEditorInstance() { return new CheckedComboBoxEdit(); }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        internal object RaiseQueryResultValue(object sender, object value) { var e = new QueryResultValueEventArgs { Value = value }; QueryResultValue?.Invoke(sender, e); return e.Value; }
        public override string GetDisplayText(object editValue)
        {
            var e = new QueryDisplayTextEventArgs(editValue, Convert.ToString(editValue));
            QueryDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }
        protected override BaseEdit CreateEditorInstance() { return new PopupContainerEdit(); }
    }

    public class QueryResultValueEventArgs : EventArgs { public object Value { get; set; } }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object value, string text) { EditValue = value; DisplayText = text; }
        public object EditValue { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);
}
