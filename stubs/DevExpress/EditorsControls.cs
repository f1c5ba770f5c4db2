// Stand-in for DevExpress (DevExpress.XtraEditors.Controls, .Mask) on System.Windows.Forms, with only the
// members GARRERIA calls. Written from GARRERIA's call sites; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public enum ToolTipAnchor { Default = 0, Object, Cursor }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder = 0, Simple = 1, Flat = 2, HotFlat = 3, UltraFlat = 4, Style3D = 5, Office2003 = 6, Default = 7, Skin = 8, WindowsXP = 9, SimpleFull = 10, None = NoBorder }
    public enum TextEditStyles { Standard = 0, DisableTextEditor = 1, HideTextEditor = 2 }
    public enum ButtonPredefines { Glyph = 0, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinRight, SpinLeft, SpinUp, SpinDown, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, DropDown }
    public enum PictureSizeMode { Clip = 0, Stretch = 1, Zoom = 2, StretchHorizontal = 3, StretchVertical = 4, Squeeze = 5, StretchImage = Stretch }
    public enum PictureStoreMode { Default = 0, Image = 1, ByteArray = 2 }
    public enum SearchMode { Default = 0, AutoFilter = 1, AutoComplete = 2, OnlyInPopup = 3, AutoSearch = 4 }
    public enum BestFitMode { None = 0, BestFit = 1, BestFitResizePopup = 2 }
    public enum PopupBorderStyles { Default = 0, Simple = 1, Flat = 2, Style3D = 3, NoBorder = 4 }
    public enum HeaderClickMode { Default = 0, AutoSearch = 1, Sorting = 2 }
    public enum StyleIndeterminate { Inactive = 0, Unchecked = 1, Checked = 2 }
    public enum CheckStyles { Standard = 0, Radio = 1 }
    public enum ShowDropDown { SingleClick = 0, DoubleClick = 1, Never = 2 }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class SpinEventArgs : HandledEventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; private set; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string text) { Value = value; DisplayText = text; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool accept) { Value = value; AcceptValue = accept; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class EditorButtonImageOptions : ImageOptions
    {
        public bool EnableTransparency { get; set; } = true;
        public XtraEditors.ImageLocation Location { get; set; }
    }

    /// <summary>A button shown at the side of a ButtonEdit.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions.Location = imageLocation; ImageOptions.Image = image; Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
            if (appearance != null) Appearance.Assign(appearance);
        }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled,
            string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            if (imageOptions != null) ImageOptions = imageOptions;
            Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
            if (appearance != null) Appearance.Assign(appearance);
        }

        bool visible = true, enabled = true;
        internal event EventHandler Changed;
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = string.Empty;
        public int Width { get; set; } = -1;
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool IsLeft { get; set; }
        public bool IsDefaultButton { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public KeyShortcut Shortcut { get; set; } = KeyShortcut.Empty;
        public AppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        internal EditorButtonCollection Collection { get; set; }

        /// <summary>Text shown on the button when it has no image.</summary>
        internal string Glyph
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: return "\u25BC";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B2";
                    case ButtonPredefines.SpinDown: return "\u25BC";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "\u25C0";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "\u25B6";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "\u00D7";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "\u2713";
                    case ButtonPredefines.Search: return "\u2315";
                    case ButtonPredefines.Glyph: return string.Empty;
                    default: return "\u2026";
                }
            }
        }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        internal event EventHandler CollectionChanged;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        public int VisibleCount { get { int n = 0; foreach (var b in this) if (b.Visible) n++; return n; } }
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; item.Changed += OnButtonChanged; base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Changed -= OnButtonChanged; base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { foreach (var b in this) b.Changed -= OnButtonChanged; base.ClearItems(); OnChanged(); }
        void OnButtonChanged(object s, EventArgs e) { OnChanged(); }
        void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An entry of a combo box list holding a value.</summary>
    public class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public class ComboBoxItemCollection : System.Collections.CollectionBase
    {
        internal event EventHandler CollectionChanged;
        public object this[int index] { get { return InnerList[index]; } set { InnerList[index] = value; Changed(); } }
        public int Add(object item) { int i = InnerList.Add(item); Changed(); return i; }
        public void AddRange(object[] items) { foreach (var i in items) InnerList.Add(i); Changed(); }
        public void AddRange(System.Collections.ICollection items) { foreach (var i in items) InnerList.Add(i); Changed(); }
        public void Insert(int index, object item) { InnerList.Insert(index, item); Changed(); }
        public void Remove(object item) { InnerList.Remove(item); Changed(); }
        public new void RemoveAt(int index) { InnerList.RemoveAt(index); Changed(); }
        public new void Clear() { InnerList.Clear(); Changed(); }
        public bool Contains(object item) { return InnerList.Contains(item); }
        public int IndexOf(object item) { return InnerList.IndexOf(item); }
        public void CopyTo(object[] array, int index) { InnerList.CopyTo(array, index); }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        void Changed() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : base(value) { }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int imageIndex) : base(description) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description ?? base.ToString(); }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void Add(string description, object value, int imageIndex) { Add(new ImageComboBoxItem(description, value, imageIndex)); }
        public ImageComboBoxItem GetItem(object value) { foreach (var o in this) { var i = o as ImageComboBoxItem; if (i != null && Equals(i.Value, value)) return i; } return null; }
    }

    /// <summary>A column shown in a LookUpEdit's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName, 0) { }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 0) { }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName, fieldName, width) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
        public HorzAlignment Alignment { get; set; }
        public Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public new int Add(LookUpColumnInfo column) { base.Add(column); return Count - 1; }
        public LookUpColumnInfo this[string fieldName] { get { return Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); } }
        public int VisibleCount { get { return FindAll(c => c.Visible).Count; } }
    }

    /// <summary>Converts images to and from byte arrays.</summary>
    public static class ByteImageConverter
    {
        public static Image FromByteArray(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            try { using (var ms = new MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms)); }
            catch (ArgumentException) { return null; }
        }
        public static byte[] ToByteArray(Image image, System.Drawing.Imaging.ImageFormat format)
        {
            if (image == null) return null;
            using (var ms = new MemoryStream()) { image.Save(ms, format ?? System.Drawing.Imaging.ImageFormat.Png); return ms.ToArray(); }
        }
        public static byte[] ToByteArray(Image image) { return ToByteArray(image, System.Drawing.Imaging.ImageFormat.Png); }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() { return Description ?? (Value == null ? string.Empty : Value.ToString()); }
    }

    public class CheckedListBoxItemCollection : System.Collections.ObjectModel.Collection<CheckedListBoxItem>
    {
        internal event EventHandler CollectionChanged;
        public void Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public void Add(object value, string description) { base.Add(new CheckedListBoxItem(value, description)); }
        public void Add(object value, bool isChecked) { base.Add(new CheckedListBoxItem(value, isChecked)); }
        public void Add(object value, string description, CheckState state, bool enabled) { base.Add(new CheckedListBoxItem(value, description, state) { Enabled = enabled }); }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) base.Add(i); }
        public CheckedListBoxItem this[object value] { get { foreach (var i in this) if (Equals(i.Value, value)) return i; return null; } }
        public void BeginUpdate() { }
        public void EndUpdate() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, CheckedListBoxItem item) { base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None = 0, DateTime = 1, DateTimeAdvancingCaret = 2, Numeric = 3, RegEx = 4, Regular = 5, Simple = 6, Custom = 7, TimeSpan = 8 }
    public enum AutoCompleteType { Default = 0, None = 1, Strong = 2, Optimistic = 3 }

    /// <summary>Edit mask of a text editor.</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public AutoCompleteType AutoComplete { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool BeepOnError { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }

    /// <summary>Newer-style mask settings: a mask manager name and its mask.</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public string MaskManagerType { get; set; }
        public void Set(string key, object value) { values[key] = value; }
        public object Get(string key) { object v; return values.TryGetValue(key, out v) ? v : null; }
    }
}

namespace DevExpress.Data.Mask
{
    public class NumericMaskManager { }
    public class DateTimeMaskManager { }
    public class RegExpMaskManager { }
}
