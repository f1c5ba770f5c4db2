// Stand-in for DevExpress.XtraEditors (editors, buttons, labels, panels, forms) on System.Windows.Forms,
// with only the members GARRERIA calls. Written from GARRERIA's call sites; not DevExpress code.
// Editors hold an EditValue, show it through a plain WinForms control inside, and raise
// EditValueChanging / EditValueChanged / TextChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>How the expression editor of an unbound column is shown.</summary>
    public enum ExpressionEditorMode { Default, Standard, AutoComplete }

    /// <summary>How closely the editors follow the settings of older versions.</summary>
    public enum SettingsCompatibilityMode { Latest, v18_2, v19_1 }

    /// <summary>Settings shared by all the editors of the program.</summary>
    public static class WindowsFormsSettings
    {
        public static SettingsCompatibilityMode DefaultSettingsCompatibilityMode { get; set; }
    }

    public enum ImageLocation { Default = 0, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default = 0, None = 1, Horizontal = 2, Vertical = 3 }
    public enum LineLocation { Default = 0, Top, Bottom, Left, Right, Center }
    public enum ShowNullValuePromptOptions { Default = 0, EmptyValue = 1, EditorFocused = 2, EditorReadOnly = 4, NullValue = 8 }
    public enum LineOrientation { Default = 0, Horizontal, Vertical }

    /// <summary>Base of the stand-in controls: tool tips and look-and-feel settings.</summary>
    public class BaseControl : Control
    {
        static readonly ToolTip sharedTip = new ToolTip();
        string toolTip, toolTipTitle;

        public string ToolTip { get { return toolTip; } set { toolTip = value; ApplyToolTip(); } }
        public string ToolTipTitle { get { return toolTipTitle; } set { toolTipTitle = value; ApplyToolTip(); } }
        public ToolTipIconType ToolTipIconType { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public object StyleController { get; set; }

        void ApplyToolTip()
        {
            string text = string.IsNullOrEmpty(toolTipTitle) ? toolTip : toolTipTitle + Environment.NewLine + toolTip;
            sharedTip.SetToolTip(this, text);
            foreach (Control c in Controls) sharedTip.SetToolTip(c, text);
        }
    }

    /// <summary>A control drawn with an Appearance and a border style.</summary>
    public class BaseStyleControl : BaseControl
    {
        BorderStyles borderStyle = BorderStyles.Default;
        public BaseStyleControl() { SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

        protected Color PaintBackColor { get { return Appearance.Options.UseBackColor || !Appearance.BackColor.IsEmpty ? Appearance.BackColor : BackColor; } }
        protected Color PaintForeColor { get { return Appearance.Options.UseForeColor || !Appearance.ForeColor.IsEmpty ? (Appearance.ForeColor.IsEmpty ? ForeColor : Appearance.ForeColor) : ForeColor; } }
        protected Font PaintFont { get { return Appearance.HasFont ? Appearance.Font : Font; } }
    }

    /// <summary>Base of all editors: holds EditValue and the editor's Properties.</summary>
    public class BaseEdit : BaseControl
    {
        static readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        RepositoryItem properties;
        object editValue;
        string errorText;

        public BaseEdit()
        {
            SetProperties(CreateRepositoryItem());
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        internal void SetProperties(RepositoryItem item)
        {
            if (properties != null) properties.PropertiesChanged -= OnRepositoryChanged;
            properties = item;
            item.OwnerEdit = this;
            item.PropertiesChanged += OnRepositoryChanged;
            OnPropertiesChanged();
        }
        void OnRepositoryChanged(object sender, EventArgs e) { if (!IsDisposed) OnPropertiesChanged(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && properties != null) properties.PropertiesChanged -= OnRepositoryChanged;
            base.Dispose(disposing);
        }
        protected virtual void OnPropertiesChanged() { }

        public RepositoryItem Properties { get { return properties; } }
        public string EditorTypeName { get { return GetType().Name; } }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, false); }
        }

        public object OldEditValue { get; private set; }
        public BorderStyles BorderStyle { get { return properties.BorderStyle; } set { properties.BorderStyle = value; } }
        /// <summary>Shortcut for Properties.ReadOnly.</summary>
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        public bool IsModified { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public bool InplaceType { get; set; }
        public virtual bool IsEditorActive { get { return ContainsFocus; } }
        public virtual string DisplayText { get { return properties.GetDisplayText(editValue); } }
        public string ErrorText
        {
            get { return errorText; }
            set { errorText = value; errors.SetError(this, value ?? string.Empty); }
        }
        public ErrorIconAlignment ErrorIconAlignment { get { return errors.GetIconAlignment(this); } set { errors.SetIconAlignment(this, value); } }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>Sets the value, raising EditValueChanging (which may cancel) and EditValueChanged.</summary>
        protected internal bool SetEditValue(object value, bool byUser)
        {
            if (Equals(value, editValue) || ((value == null || value is DBNull) && (editValue == null || editValue is DBNull) && (value == null) == (editValue == null)))
            {
                if (!byUser) UpdateDisplay();
                return true;
            }
            var e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            OldEditValue = editValue;
            editValue = e.NewValue;
            if (byUser) IsModified = true;
            if (!byUser) UpdateDisplay();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            properties.RaiseEditValueChanging(this, e);
            EditValueChanging?.Invoke(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the current value in the inner control.</summary>
        protected virtual void UpdateDisplay() { Invalidate(); }

        protected string GetDisplayTextCore(object value)
        {
            string text = properties.GetDisplayText(value);
            var h = CustomDisplayText;
            if (h != null) { var e = new CustomDisplayTextEventArgs(value, text); h(this, e); text = e.DisplayText; }
            return text;
        }

        public virtual bool DoValidate() { return Validate(); }
        public new bool Validate() { var e = new CancelEventArgs(); OnValidating(e); if (!e.Cancel) OnValidated(EventArgs.Empty); return !e.Cancel; }
        public virtual void Reset() { EditValue = null; }
        public virtual void SelectAll() { }
        public void SendKey(Keys key) { }

        /// <summary>Moves focus to the next control when Enter is pressed and EnterMoveNextControl is set.</summary>
        internal bool HandleEnterKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !e.Control && !e.Alt && EnterMoveNextControl)
            {
                Control root = (Control)FindForm() ?? Parent;
                if (root != null) root.SelectNextControl(this, !e.Shift, true, true, true);
                e.Handled = true; e.SuppressKeyPress = true;
                return true;
            }
            return false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            properties.RaiseKeyDown(this, e);
            base.OnKeyDown(e);
            if (!e.Handled) HandleEnterKey(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e) { properties.RaiseKeyPress(this, e); base.OnKeyPress(e); }
        protected override void OnEnter(EventArgs e) { properties.RaiseEnter(this); base.OnEnter(e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this); }
        protected override void OnClick(EventArgs e) { properties.RaiseClick(this); base.OnClick(e); }
        protected override void OnDoubleClick(EventArgs e) { properties.RaiseDoubleClick(this); base.OnDoubleClick(e); }
        protected override void OnValidating(CancelEventArgs e) { properties.RaiseValidating(this, e); base.OnValidating(e); }

        /// <summary>Forwards the events of an inner control as this editor's own.</summary>
        protected void Forward(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.MouseMove += (s, e) => OnMouseMove(e);
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.GotFocus += (s, e) => OnGotFocus(e);
            inner.LostFocus += (s, e) => OnLostFocus(e);
        }

        protected void ApplyAppearance(Control inner)
        {
            var a = Enabled ? properties.Appearance : properties.AppearanceDisabled;
            var n = properties.Appearance;
            if (a.Options.UseBackColor || !a.BackColor.IsEmpty) inner.BackColor = a.BackColor;
            else if (n.Options.UseBackColor || !n.BackColor.IsEmpty) inner.BackColor = n.BackColor;
            if (a.Options.UseForeColor || !a.ForeColor.IsEmpty) inner.ForeColor = a.ForeColor.IsEmpty ? ForeColor : a.ForeColor;
            if (n.HasFont) inner.Font = n.Font;
        }
    }

    /// <summary>Single-line text editor: a TextBox inside a bordered control.</summary>
    public partial class TextEdit : BaseEdit
    {
        readonly TextBox box;
        bool updating;

        public TextEdit()
        {
            box = CreateTextBox();
            box.BorderStyle = System.Windows.Forms.BorderStyle.None;
            box.Dock = DockStyle.Fill;
            Padding = new Padding(3, 3, 2, 2);
            BackColor = SystemColors.Window;
            Controls.Add(box);
            Forward(box);
            box.TextChanged += OnBoxTextChanged;
            box.Enter += (s, e) => { if (!Properties.ReadOnly) ShowText(true); };
            box.Leave += (s, e) => { CommitText(); ShowText(false); };
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            OnPropertiesChanged();
        }

        protected virtual TextBox CreateTextBox() { return new TextBox(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
        public TextBox MaskBox { get { return box; } }

        public string PromptText { get; set; }
        public Font PromptFont { get; set; }
        public Color PromptForeColor { get; set; }

        public override string Text
        {
            get { return box == null ? base.Text : box.Text; }
            set
            {
                if (box == null) { base.Text = value; return; }
                SetEditValue(ParseText(value ?? string.Empty), false);
                if (box.Text != (value ?? string.Empty) && EditValue is string) SetBoxText(value ?? string.Empty);
            }
        }

        public override bool Focused { get { return box.Focused || base.Focused; } }
        /// <summary>Puts the focus into the text box.</summary>
        public new bool Focus() { return box.Focus(); }
        public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
        public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
        public override void SelectAll() { box.SelectAll(); }
        public void DeselectAll() { box.DeselectAll(); }
        public void Select(int start, int length) { box.Select(start, length); }
        public void Cut() { box.Cut(); }
        public void Copy() { box.Copy(); }
        public void Paste() { box.Paste(); }
        public void Undo() { box.Undo(); }
        public void ScrollToCaret() { box.ScrollToCaret(); }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!box.Focused && box.CanFocus) box.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ApplyAppearance(box); Invalidate(); }

        protected override void OnPropertiesChanged()
        {
            if (box == null) return;
            var p = Properties;
            box.ReadOnly = p.ReadOnly || TextStyle == TextEditStyles.DisableTextEditor;
            box.Visible = TextStyle != TextEditStyles.HideTextEditor;
            box.PasswordChar = p.UseSystemPasswordChar ? '*' : p.PasswordChar;
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.CharacterCasing = p.CharacterCasing;
            box.ContextMenu = p.ContextMenu;
            if (p.ContextMenuStrip != null) box.ContextMenuStrip = p.ContextMenuStrip;
            var h = p.Appearance.TextOptions.HAlignment;
            box.TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            Padding = p.BorderStyle == BorderStyles.NoBorder ? new Padding(1) : new Padding(3, 3, 2, 2);
            ApplyAppearance(box);
            BackColor = box.BackColor;
            UpdateDisplay();
        }

        internal virtual TextEditStyles TextStyle { get { return TextEditStyles.Standard; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Properties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Focused ? SystemColors.Highlight : SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void UpdateDisplay() { ShowText(box != null && box.Focused && !Properties.ReadOnly); }

        /// <summary>Puts the value into the text box, formatted for editing or for display.</summary>
        void ShowText(bool editing)
        {
            if (box == null) return;
            SetBoxText(editing ? GetEditText(EditValue) : GetDisplayTextCore(EditValue));
        }

        void SetBoxText(string text)
        {
            if (box.Text == text) return;
            updating = true;
            try { box.Text = text; }
            finally { updating = false; }
        }

        /// <summary>Text for editing: the edit format, else the plain value.</summary>
        protected virtual string GetEditText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            var p = Properties;
            if (!string.IsNullOrEmpty(p.EditFormat.FormatString) && p.EditFormat.FormatType != FormatType.None) return p.EditFormat.GetDisplayText(value);
            if (p.Mask.MaskType == MaskType.Numeric && value is IFormattable && !string.IsNullOrEmpty(p.Mask.EditMask))
            {
                try { return ((IFormattable)value).ToString(p.Mask.EditMask, null); } catch (FormatException) { }
            }
            if (value is DateTime && p.Mask.MaskType == MaskType.DateTime && !string.IsNullOrEmpty(p.Mask.EditMask)) return ((DateTime)value).ToString(p.Mask.EditMask);
            return Convert.ToString(value);
        }

        /// <summary>Turns typed text into a value of the same kind as the current one (number, date or text).</summary>
        protected virtual object ParseText(string text)
        {
            object current = EditValue;
            var mask = Properties.Mask;
            bool numeric = mask.MaskType == MaskType.Numeric || IsNumber(current) || Properties.EditFormat.FormatType == FormatType.Numeric;
            bool date = mask.MaskType == MaskType.DateTime || current is DateTime;
            if (text.Length == 0) return numeric || date ? (current is DBNull ? current : null) : (object)text;
            if (numeric)
            {
                decimal d;
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) || decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                {
                    if (current != null && !(current is DBNull) && IsNumber(current))
                    {
                        try { return Convert.ChangeType(d, current.GetType(), CultureInfo.InvariantCulture); } catch (OverflowException) { }
                    }
                    return d;
                }
                return current;
            }
            if (date)
            {
                DateTime dt;
                if (!string.IsNullOrEmpty(mask.EditMask) && DateTime.TryParseExact(text, mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)) return dt;
                if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)) return dt;
                return current;
            }
            return text;
        }

        internal static bool IsNumber(object v)
        {
            return v is decimal || v is int || v is long || v is short || v is double || v is float || v is byte || v is uint || v is ulong || v is ushort || v is sbyte;
        }

        void OnBoxTextChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                int caret = box.SelectionStart;
                string typed = box.Text;
                if (!OnUserTyped(typed))
                {
                    updating = true;
                    try { box.Text = GetEditText(EditValue); box.SelectionStart = Math.Min(caret, box.Text.Length); }
                    finally { updating = false; }
                }
            }
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Called as the user types; returns false when the change was refused.</summary>
        protected virtual bool OnUserTyped(string text) { return SetEditValue(ParseText(text), true); }

        /// <summary>Called when the user leaves the editor, to settle the typed text.</summary>
        protected virtual void CommitText() { }
    }

    /// <summary>Text editor with buttons at its side.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> buttonControls = new List<Button>();

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal override TextEditStyles TextStyle { get { return Properties.TextEditStyle; } }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (MaskBox == null) return;
            foreach (var b in buttonControls) { Controls.Remove(b); b.Dispose(); }
            buttonControls.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                var btn = new Button
                {
                    Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = eb.Width > 0 ? eb.Width : 18,
                    Text = eb.Image == null ? eb.Glyph : string.Empty,
                    Image = eb.Image,
                    Enabled = eb.Enabled,
                    TabStop = false,
                    FlatStyle = FlatStyle.Flat,
                    Margin = Padding.Empty,
                    Font = new Font(FontFamily.GenericSansSerif, 6.5f),
                    Tag = eb
                };
                btn.FlatAppearance.BorderSize = 0;
                EditorButton captured = eb;
                btn.Click += (s, e) => { if (!Properties.ReadOnly || captured.Kind != ButtonPredefines.Combo) PerformClick(captured); };
                buttonControls.Add(btn);
                Controls.Add(btn);
            }
        }

        /// <summary>Acts as if the button were clicked.</summary>
        public void PerformClick(EditorButton button) { OnClickButton(button); }

        protected virtual void OnClickButton(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, button);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (EditorButton eb in Properties.Buttons)
                if (eb.Visible && eb.Enabled && eb.Shortcut != null && eb.Shortcut.IsExist && eb.Shortcut.Key == e.KeyData) { PerformClick(eb); e.Handled = true; return; }
        }
    }

    /// <summary>Editor with a drop-down part shown in a ToolStripDropDown.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;
        bool accepting;

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Closed;

        /// <summary>The control shown in the drop-down; null when this editor has none.</summary>
        protected virtual Control CreatePopupControl() { return null; }
        /// <summary>Takes the value chosen in the drop-down.</summary>
        protected virtual void AcceptPopupValue(Control popup) { }

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled) return;
            var q = new CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            if (q.Cancel || !Properties.RaiseQueryPopUp(this)) return;
            Control c = CreatePopupControl();
            if (c == null) return;
            var host = new ToolStripControlHost(c) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty, Size = c.Size };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
            dropDown.Items.Add(host);
            var dd = dropDown;
            dd.Closed += (s, e) =>
            {
                if (accepting) AcceptPopupValue(c);
                accepting = false;
                var ce = new CloseUpEventArgs(EditValue, true);
                Properties.RaiseCloseUp(this, ce);
                CloseUp?.Invoke(this, ce);
                Properties.RaiseClosed(this);
                Closed?.Invoke(this, EventArgs.Empty);
                if (dropDown == dd) dropDown = null;
                OnPopupClosed(c);
            };
            dd.Show(this, new Point(0, Height));
            Properties.RaisePopup(this);
            Popup?.Invoke(this, EventArgs.Empty);
            c.Focus();
        }

        protected virtual void OnPopupClosed(Control popup) { }

        /// <summary>Closes the drop-down taking its value.</summary>
        public void ClosePopup() { if (dropDown != null) { accepting = true; dropDown.Close(); } }
        /// <summary>Closes the drop-down without taking its value.</summary>
        public void CancelPopup() { if (dropDown != null) { accepting = false; dropDown.Close(); } }

        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen) CancelPopup(); else ShowPopup();
                return;
            }
            base.OnClickButton(button);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) && !IsPopupOpen) { ShowPopup(); e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (TextStyle != TextEditStyles.Standard && e.Button == MouseButtons.Left && !IsPopupOpen) ShowPopup();
        }
    }

    /// <summary>Editor with a list of items; EditValue is the chosen item.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        int lastIndex = -1;
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        internal static object ItemValue(object item) { var ci = item as ComboBoxItem; return ci != null ? ci.Value : item; }

        public int SelectedIndex
        {
            get
            {
                object v = EditValue;
                if (v == null || v is DBNull) return -1;
                var items = Properties.Items;
                for (int i = 0; i < items.Count; i++) if (Equals(items[i], v) || Equals(ItemValue(items[i]), v)) return i;
                string s = Convert.ToString(v);
                for (int i = 0; i < items.Count; i++) if (Convert.ToString(ItemValue(items[i])) == s) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : EditValue; }
            set { EditValue = ItemValue(value); }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex)
            {
                lastIndex = i;
                Properties.RaiseSelectedIndexChanged(this);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override object ParseText(string text)
        {
            foreach (var it in Properties.Items) if (string.Equals(Convert.ToString(it), text, StringComparison.CurrentCultureIgnoreCase)) return ItemValue(it);
            return text;
        }

        protected override string GetEditText(object value) { return GetDisplayTextCore(value); }

        protected override Control CreatePopupControl()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Font = Font };
            foreach (var it in Properties.Items) list.Items.Add(it);
            list.SelectedIndex = SelectedIndex;
            int rows = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows));
            list.Size = new Size(Math.Max(Width, 80), rows * list.ItemHeight + 4);
            list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) ClosePopup(); };
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; }
            };
            return list;
        }

        protected override void AcceptPopupValue(Control popup)
        {
            var list = (ListBox)popup;
            if (list.SelectedIndex >= 0) SelectedIndex = list.SelectedIndex;
            MaskBox.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!IsPopupOpen && !e.Alt && !Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && Properties.Items.Count > 0)
            {
                int i = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                SelectedIndex = Math.Max(0, Math.Min(Properties.Items.Count - 1, i));
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
    }

    /// <summary>Combo box that remembers the texts entered.</summary>
    public class MRUEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMRUEdit(); }
        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }
        protected override void CommitText()
        {
            string t = Text;
            if (string.IsNullOrEmpty(t)) return;
            var items = Properties.Items;
            for (int i = items.Count - 1; i >= 0; i--) if (Convert.ToString(items[i]) == t) items.RemoveAt(i);
            items.Insert(0, t);
            while (items.Count > Properties.MaxItemCount && items.Count > 0) items.RemoveAt(items.Count - 1);
        }
    }

    /// <summary>Editor whose value is a key of a row of a data source, showing the row's display field.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEditBase(); }
        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        public int ItemIndex
        {
            get { return Properties.GetDataSourceRowIndex(Properties.ValueMember, EditValue); }
            set { EditValue = value < 0 ? null : Properties.GetKeyValue(value); }
        }

        public object GetSelectedDataRow() { int i = ItemIndex; var l = Properties.List; return i < 0 || l == null ? null : l[i]; }
        public object GetColumnValue(string fieldName) { return Properties.GetDataSourceValue(fieldName, ItemIndex); }

        protected override string GetEditText(object value) { return GetDisplayTextCore(value); }
        protected override bool OnUserTyped(string text) { return true; }

        /// <summary>Finds the row whose display text matches what was typed.</summary>
        protected override void CommitText()
        {
            string t = MaskBox.Text;
            if (t == GetDisplayTextCore(EditValue)) return;
            if (t.Length == 0) { SetEditValue(null, true); return; }
            var l = Properties.List;
            if (l != null)
            {
                string dm = string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.ValueMember : Properties.DisplayMember;
                int found = -1;
                for (int i = 0; i < l.Count && found < 0; i++) if (string.Equals(Convert.ToString(ListSourceValue(l[i], dm)), t, StringComparison.CurrentCultureIgnoreCase)) found = i;
                for (int i = 0; i < l.Count && found < 0; i++) if (Convert.ToString(ListSourceValue(l[i], dm)).StartsWith(t, StringComparison.CurrentCultureIgnoreCase)) found = i;
                if (found >= 0) { SetEditValue(Properties.GetKeyValue(found), true); UpdateDisplay(); return; }
            }
            UpdateDisplay();
        }

        static object ListSourceValue(object row, string field) { return RepositoryItemLookUpEditBase_Access.GetValue(row, field); }

        /// <summary>Fields shown as columns of the drop-down.</summary>
        protected virtual List<LookUpColumnInfo> PopupColumns()
        {
            var r = new List<LookUpColumnInfo>();
            string dm = string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.ValueMember : Properties.DisplayMember;
            r.Add(new LookUpColumnInfo(dm, dm, 0));
            return r;
        }
        protected virtual bool PopupShowHeader { get { return false; } }

        protected override Control CreatePopupControl()
        {
            var l = Properties.List;
            if (l == null) return null;
            var grid = new DataGridView
            {
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                ColumnHeadersVisible = PopupShowHeader, AutoGenerateColumns = false, BackgroundColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Font = Font
            };
            foreach (var c in PopupColumns())
            {
                if (!c.Visible || string.IsNullOrEmpty(c.FieldName)) continue;
                var col = new DataGridViewTextBoxColumn { DataPropertyName = c.FieldName, HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption };
                if (c.Width > 0) col.FillWeight = c.Width;
                if (!string.IsNullOrEmpty(c.FormatString)) col.DefaultCellStyle.Format = c.FormatString;
                grid.Columns.Add(col);
            }
            grid.DataSource = l;
            int rows = Math.Max(1, Math.Min(l.Count, Properties.DropDownRows));
            grid.Size = new Size(Math.Max(Width, Properties.PopupWidth), rows * 22 + (PopupShowHeader ? 24 : 0) + 4);
            int current = ItemIndex;
            grid.DataBindingComplete += (s, e) => { if (current >= 0 && current < grid.Rows.Count) { grid.ClearSelection(); grid.Rows[current].Selected = true; grid.CurrentCell = grid.Rows[current].Cells.Count > 0 ? grid.Rows[current].Cells[0] : null; } };
            grid.CellClick += (s, e) => { if (e.RowIndex >= 0) ClosePopup(); };
            grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; }
            };
            return grid;
        }

        protected override void AcceptPopupValue(Control popup)
        {
            var grid = (DataGridView)popup;
            if (grid.CurrentRow != null && grid.CurrentRow.Index >= 0) SetEditValue(Properties.GetKeyValue(grid.CurrentRow.Index), true);
            UpdateDisplay();
            MaskBox.Focus();
        }

        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); }
    }

    internal static class RepositoryItemLookUpEditBase_Access
    {
        public static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            var drv = row as System.Data.DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            var pd = TypeDescriptor.GetProperties(row).Find(field, true);
            return pd == null ? null : pd.GetValue(row);
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected override bool PopupShowHeader { get { return Properties.ShowHeader; } }
        protected override List<LookUpColumnInfo> PopupColumns()
        {
            if (Properties.Columns.Count == 0) return base.PopupColumns();
            return new List<LookUpColumnInfo>(Properties.Columns);
        }
    }

    public class GridLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
    }

    public class SearchLookUpEdit : GridLookUpEdit { }

    /// <summary>Date editor with a calendar drop-down; EditValue is a DateTime or null.</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string)
                {
                    DateTime d;
                    value = DateTime.TryParse((string)value, out d) ? (object)d : null;
                }
                base.EditValue = value;
            }
        }

        protected override string GetEditText(object value)
        {
            if (value is DateTime)
            {
                var p = Properties;
                string f = !string.IsNullOrEmpty(p.Mask.EditMask) ? p.Mask.EditMask : !string.IsNullOrEmpty(p.EditFormat.FormatString) ? p.EditFormat.FormatString : p.DisplayPattern;
                try { return ((DateTime)value).ToString(f); } catch (FormatException) { return ((DateTime)value).ToString("d"); }
            }
            return base.GetEditText(value);
        }

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            var p = Properties;
            DateTime d;
            foreach (var f in new[] { p.Mask.EditMask, p.EditFormat.FormatString, p.DisplayFormat.FormatString })
                if (!string.IsNullOrEmpty(f) && f.Length > 1 && DateTime.TryParseExact(text, f, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return Clamp(d);
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return Clamp(d);
            return EditValue;
        }

        protected override bool OnUserTyped(string text) { return true; }
        protected override void CommitText()
        {
            object v = ParseText(MaskBox.Text);
            SetEditValue(v, true);
            UpdateDisplay();
        }

        DateTime Clamp(DateTime d)
        {
            var p = Properties;
            if (p.MinValue != DateTime.MinValue && d < p.MinValue) d = p.MinValue;
            if (p.MaxValue != DateTime.MinValue && d > p.MaxValue) d = p.MaxValue;
            return d;
        }

        protected override Control CreatePopupControl()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1, ShowToday = Properties.ShowToday, ShowWeekNumbers = Properties.ShowWeekNumbers };
            if (EditValue is DateTime) cal.SetDate((DateTime)EditValue);
            cal.DateSelected += (s, e) => ClosePopup();
            cal.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; }
                else if (e.KeyCode == Keys.Delete && Properties.ShowClear) { CancelPopup(); SetEditValue(null, true); e.Handled = true; }
            };
            cal.Size = cal.PreferredSize.IsEmpty ? new Size(230, 170) : cal.PreferredSize;
            return cal;
        }

        protected override void AcceptPopupValue(Control popup)
        {
            var cal = (MonthCalendar)popup;
            DateTime d = cal.SelectionStart.Date;
            if (EditValue is DateTime) d = d + ((DateTime)EditValue).TimeOfDay;
            SetEditValue(Clamp(d), true);
            UpdateDisplay();
            MaskBox.Focus();
        }
    }

    /// <summary>Number editor with up/down buttons; EditValue is a decimal.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { base.EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        public event SpinEventHandler Spin;

        public decimal Value
        {
            get { try { return EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); } catch (FormatException) { return 0m; } }
            set { EditValue = Clamp(value); }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value != null && !(value is DBNull) && !(value is decimal))
                {
                    decimal d;
                    if (TextEdit.IsNumber(value)) value = Convert.ToDecimal(value);
                    else if (decimal.TryParse(Convert.ToString(value), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) value = d;
                }
                base.EditValue = value;
            }
        }

        decimal Clamp(decimal v)
        {
            var p = Properties;
            if (!p.IsFloatValue) v = Math.Round(v);
            if (p.MaxValue > p.MinValue) v = Math.Max(p.MinValue, Math.Min(p.MaxValue, v));
            return v;
        }

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            decimal d;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return Clamp(d);
            return EditValue;
        }

        void DoSpin(bool up)
        {
            if (Properties.ReadOnly) return;
            var e = new SpinEventArgs(up);
            Spin?.Invoke(this, e);
            if (e.Handled || Properties.RaiseSpin(this, up)) return;
            SetEditValue(Clamp(Value + (up ? Properties.Increment : -Properties.Increment)), true);
            UpdateDisplay();
        }

        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.Up) DoSpin(true);
            else if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.Down) DoSpin(false);
            else base.OnClickButton(button);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { DoSpin(e.KeyCode == Keys.Up); e.Handled = true; return; }
            base.OnKeyDown(e);
        }
    }

    /// <summary>Number editor (the calculator drop-down is not provided).</summary>
    public class CalcEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }
        public decimal Value { get { try { return Convert.ToDecimal(EditValue ?? 0m); } catch (Exception) { return 0m; } } set { EditValue = value; } }
        public Control Calculator { get { return this; } }
        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            decimal d;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : EditValue;
        }
    }

    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { MaskBox.Multiline = true; MaskBox.AcceptsReturn = true; MaskBox.ScrollBars = ScrollBars.Vertical; Size = new Size(100, 96); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
        public string[] Lines { get { return MaskBox.Lines; } set { MaskBox.Lines = value; } }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (MaskBox == null) return;
            MaskBox.Multiline = true;
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.WordWrap = Properties.WordWrap;
            MaskBox.AcceptsReturn = Properties.AcceptsReturn;
            MaskBox.AcceptsTab = Properties.AcceptsTab;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter breaks the line in a memo instead of moving to the next control.
            if (e.KeyCode == Keys.Enter && Properties.AcceptsReturn) { Properties.RaiseKeyDown(this, e); return; }
            base.OnKeyDown(e);
        }
    }

    public class MemoExEdit : MemoEdit { }

    /// <summary>Check box editor; EditValue follows Properties.ValueChecked / ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box;
        bool updating;

        public CheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill, AutoSize = false, BackColor = Color.Transparent };
            SetStyle(ControlStyles.Selectable, false);
            Controls.Add(box);
            Forward(box);
            box.CheckStateChanged += (s, e) =>
            {
                if (updating) return;
                SetEditValue(Properties.ValueOf(box.CheckState), true);
            };
            base.EditValue = false;
            OnPropertiesChanged();
            UpdateDisplay();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked { get { return CheckState == CheckState.Checked; } set { EditValue = Properties.ValueOf(value ? CheckState.Checked : CheckState.Unchecked); } }
        public CheckState CheckState { get { return Properties.StateOf(EditValue); } set { EditValue = Properties.ValueOf(value); } }
        public override string Text { get { return Properties == null ? base.Text : Properties.Caption; } set { if (Properties == null) base.Text = value; else Properties.Caption = value; } }
        public override bool Focused { get { return box.Focused || base.Focused; } }
        public new bool Focus() { return box.Focus(); }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!box.Focused && box.CanFocus) box.Focus(); }

        protected override void OnPropertiesChanged()
        {
            if (box == null) return;
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
            box.ThreeState = Properties.AllowGrayed;
            box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : Properties.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            ApplyAppearance(box);
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ApplyAppearance(box); }

        protected override void UpdateDisplay()
        {
            if (box == null) return;
            updating = true;
            try { box.CheckState = Properties.StateOf(EditValue); }
            finally { updating = false; }
        }

        protected override void OnEditValueChanged()
        {
            UpdateDisplay();
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this);
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Toggle() { Checked = !Checked; }
    }

    /// <summary>Picture editor; EditValue is an image or its bytes.</summary>
    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box;
        public PictureEdit()
        {
            box = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Normal };
            Controls.Add(box);
            Forward(box);
            box.ContextMenuStrip = BuildMenu();
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image
        {
            get { return box.Image; }
            set { EditValue = value; }
        }

        protected override void UpdateDisplay()
        {
            if (box == null) return;
            object v = EditValue;
            box.Image = v as Image ?? (v is byte[] ? ByteImageConverter.FromByteArray((byte[])v) : null);
        }

        protected override void OnPropertiesChanged()
        {
            if (box == null) return;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical: box.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: box.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: box.SizeMode = PictureBoxSizeMode.Normal; break;
            }
            ApplyAppearance(box);
        }

        ContextMenuStrip BuildMenu()
        {
            var m = new ContextMenuStrip();
            m.Items.Add("Load...", null, (s, e) => LoadImage());
            m.Items.Add("Delete", null, (s, e) => { if (!Properties.ReadOnly) SetEditValue(null, true); UpdateDisplay(); });
            m.Opening += (s, e) => { e.Cancel = !Properties.ShowMenu || Properties.ReadOnly; };
            return m;
        }

        public void LoadImage()
        {
            using (var dlg = new OpenFileDialog { Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All files|*.*" })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                var bytes = System.IO.File.ReadAllBytes(dlg.FileName);
                SetEditValue(Properties.PictureStoreMode == PictureStoreMode.ByteArray || EditValue is byte[] ? (object)bytes : ByteImageConverter.FromByteArray(bytes), true);
                UpdateDisplay();
            }
        }
    }

    /// <summary>Colour editor; the button opens a colour dialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemColorEdit(); }
        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }
        public Color Color
        {
            get
            {
                object v = EditValue;
                if (v is Color) return (Color)v;
                if (v is int) return Color.FromArgb((int)v);
                if (v is string && ((string)v).Length > 0) { try { return ColorTranslator.FromHtml((string)v); } catch (Exception) { } }
                return Color.Empty;
            }
            set { EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value; }
        }
        protected override string GetEditText(object value) { return GetDisplayTextCore(value); }
        protected override bool OnUserTyped(string text) { return true; }
        public override void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            using (var dlg = new ColorDialog { Color = Color, FullOpen = Properties.ShowCustomColors })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    SetEditValue(Properties.StoreColorAsInteger ? (object)dlg.Color.ToArgb() : dlg.Color, true);
                    UpdateDisplay();
                }
            }
        }
    }

    /// <summary>Progress bar; EditValue is the position.</summary>
    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar;
        public ProgressBarControl()
        {
            bar = new ProgressBar { Dock = DockStyle.Fill };
            Controls.Add(bar);
            base.EditValue = 0;
            OnPropertiesChanged();
        }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        public int Position { get { try { return Convert.ToInt32(EditValue ?? 0); } catch (Exception) { return 0; } } set { EditValue = value; } }
        public void Increment(int value) { Position = Position + value; }
        public void PerformStep() { Position = Position + Properties.Step; }
        public void ResetProgress() { Position = Properties.Minimum; }
        protected override void OnPropertiesChanged()
        {
            if (bar == null) return;
            bar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Step = Properties.Step;
            UpdateDisplay();
        }
        protected override void UpdateDisplay()
        {
            if (bar == null) return;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
            bar.Update();
        }
    }

    public class MarqueeProgressBarControl : ProgressBarControl { }

    /// <summary>Combo with checkable items; EditValue is the checked values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
        protected override string GetEditText(object value) { return GetDisplayTextCore(value); }
        protected override bool OnUserTyped(string text) { return true; }

        public void CheckAll() { SetChecked(true); }
        public void UnCheckAll() { SetChecked(false); }
        void SetChecked(bool on)
        {
            var vals = new List<string>();
            if (on) foreach (var it in Properties.EffectiveItems()) vals.Add(Convert.ToString(it.Value));
            EditValue = string.Join(Properties.SeparatorChar + " ", vals);
        }
        public void RefreshEditValue() { UpdateDisplay(); }

        HashSet<string> CheckedValues()
        {
            var set = new HashSet<string>();
            foreach (var p in Convert.ToString(EditValue).Split(Properties.SeparatorChar)) if (p.Trim().Length > 0) set.Add(p.Trim());
            return set;
        }

        protected override Control CreatePopupControl()
        {
            var items = Properties.EffectiveItems();
            var set = CheckedValues();
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, Font = Font, Tag = items };
            foreach (var it in items) list.Items.Add(it, set.Contains(Convert.ToString(it.Value)) || it.CheckState == CheckState.Checked && EditValue == null);
            int rows = Math.Max(1, Math.Min(items.Count, Properties.DropDownRows));
            list.Size = new Size(Math.Max(Width, 120), rows * list.ItemHeight + 8);
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { CancelPopup(); e.Handled = true; }
            };
            return list;
        }

        protected override void AcceptPopupValue(Control popup)
        {
            var list = (CheckedListBox)popup;
            var vals = new List<string>();
            for (int i = 0; i < list.Items.Count; i++)
            {
                var it = (CheckedListBoxItem)list.Items[i];
                it.CheckState = list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
                if (it.CheckState == CheckState.Checked) vals.Add(Convert.ToString(it.Value));
            }
            SetEditValue(string.Join(Properties.SeparatorChar + " ", vals), true);
            UpdateDisplay();
        }
    }

    /// <summary>Editor whose drop-down is a PopupContainerControl from the form.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
        protected override string GetEditText(object value) { return GetDisplayTextCore(value); }
        protected override bool OnUserTyped(string text) { return true; }
        protected override Control CreatePopupControl()
        {
            var c = Properties.PopupControl;
            if (c == null) return null;
            c.OwnerEdit = this;
            c.Visible = true;
            if (c.Width < Width) c.Width = Width;
            return c;
        }
        protected override void AcceptPopupValue(Control popup)
        {
            SetEditValue(Properties.RaiseQueryResultValue(this, EditValue), true);
            UpdateDisplay();
        }
    }

    public class BlobBaseEdit : PopupBaseEdit { }

    /// <summary>Button drawn by the stand-in; raises Click and sets the form's DialogResult.</summary>
    public class SimpleButton : BaseStyleControl, IButtonControl
    {
        bool pressed, hot, isDefault;
        Image image;

        public SimpleButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            Size = new Size(75, 23);
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public Image Image { get { return image ?? ImageOptions.Image; } set { image = value; Invalidate(); } }
        public SimpleButtonImageOptions ImageOptions { get; private set; }
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public object ImageList { get { return ImageOptions.ImageList; } set { ImageOptions.ImageList = value; } }
        public HorzAlignment ImageAlignment { get; set; }
        public BorderStyles ButtonStyle { get; set; } = BorderStyles.Default;
        public DialogResult DialogResult { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); TabStop = value; } }
        public bool AutoWidthInLayoutControl { get; set; }
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public bool AllowHtmlDraw { get; set; }
        public new bool AutoSize { get { return base.AutoSize; } set { base.AutoSize = value; } }

        public void NotifyDefault(bool value) { isDefault = value; Invalidate(); }
        public void PerformClick() { if (CanSelect || Enabled) OnClick(EventArgs.Empty); }

        protected override void OnClick(EventArgs e)
        {
            if (DialogResult != DialogResult.None)
            {
                Form f = FindForm();
                if (f != null) f.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        internal Image CurrentImage
        {
            get
            {
                if (image != null) return image;
                if (ImageOptions.Image != null) return ImageOptions.Image;
                int i = ImageOptions.ImageIndex;
                if (i < 0) return null;
                var il = ImageOptions.ImageList as ImageList;
                if (il != null && i < il.Images.Count) return il.Images[i];
                var ic = ImageOptions.ImageList as ImageCollection;
                if (ic != null && i < ic.Images.Count) return ic.Images[i];
                return null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            var r = ClientRectangle;
            Color back = PaintBackColor;
            if (back.IsEmpty || back == Color.Transparent) back = SystemColors.Control;
            using (var b = new SolidBrush(pressed ? ControlPaint.Dark(back, 0.05f) : hot ? ControlPaint.Light(back, 0.4f) : back)) g.FillRectangle(b, r);
            Color border = Appearance.Options.UseBorderColor && !Appearance.BorderColor.IsEmpty ? Appearance.BorderColor : SystemColors.ControlDark;
            if (ButtonStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(g, r, (Focused || isDefault) && Enabled ? SystemColors.Highlight : border, ButtonBorderStyle.Solid);
            Rectangle content = Rectangle.Inflate(r, -4, -2);
            Image img = CurrentImage;
            if (img != null)
            {
                Size isz = img.Size;
                Rectangle ir;
                var loc = ImageOptions.Location;
                bool hasText = !string.IsNullOrEmpty(Text);
                if (!hasText || loc == ImageLocation.MiddleCenter) ir = new Rectangle(content.X + (content.Width - isz.Width) / 2, content.Y + (content.Height - isz.Height) / 2, isz.Width, isz.Height);
                else if (loc == ImageLocation.TopCenter) { ir = new Rectangle(content.X + (content.Width - isz.Width) / 2, content.Y, isz.Width, isz.Height); content = Rectangle.FromLTRB(content.Left, ir.Bottom, content.Right, content.Bottom); }
                else if (loc == ImageLocation.BottomCenter) { ir = new Rectangle(content.X + (content.Width - isz.Width) / 2, content.Bottom - isz.Height, isz.Width, isz.Height); content = Rectangle.FromLTRB(content.Left, content.Top, content.Right, ir.Top); }
                else if (loc == ImageLocation.MiddleRight || loc == ImageLocation.TopRight || loc == ImageLocation.BottomRight) { ir = new Rectangle(content.Right - isz.Width, content.Y + (content.Height - isz.Height) / 2, isz.Width, isz.Height); content = Rectangle.FromLTRB(content.Left, content.Top, ir.Left - 2, content.Bottom); }
                else { ir = new Rectangle(content.X, content.Y + (content.Height - isz.Height) / 2, isz.Width, isz.Height); content = Rectangle.FromLTRB(ir.Right + 2, content.Top, content.Right, content.Bottom); }
                if (Enabled) g.DrawImage(img, ir); else ControlPaint.DrawImageDisabled(g, img, ir.X, ir.Y, back);
                if (!hasText) return;
            }
            var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            if (Appearance.TextOptions.WordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak;
            if (Appearance.TextOptions.HAlignment == HorzAlignment.Near) flags = (flags & ~TextFormatFlags.HorizontalCenter) | TextFormatFlags.Left;
            else if (Appearance.TextOptions.HAlignment == HorzAlignment.Far) flags = (flags & ~TextFormatFlags.HorizontalCenter) | TextFormatFlags.Right;
            TextRenderer.DrawText(g, Text, PaintFont, content, Enabled ? PaintForeColor : SystemColors.GrayText, flags);
        }

        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { pressed = true; if (AllowFocus) Focus(); Invalidate(); } base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = false; Invalidate(); base.OnMouseUp(e); }
        protected override void OnMouseEnter(EventArgs e) { hot = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hot = false; pressed = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }
        protected override void OnTextChanged(EventArgs e) { Invalidate(); base.OnTextChanged(e); }
        protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }
        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Space || base.IsInputKey(keyData); }
        protected override void OnKeyUp(KeyEventArgs e) { if (e.KeyCode == Keys.Space) PerformClick(); base.OnKeyUp(e); }
        protected override bool ProcessMnemonic(char charCode)
        {
            if (CanSelect && IsMnemonic(charCode, Text)) { PerformClick(); return true; }
            return base.ProcessMnemonic(charCode);
        }
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size t = TextRenderer.MeasureText(Text ?? string.Empty, PaintFont);
            Image img = CurrentImage;
            int w = t.Width + 16 + (img != null ? img.Width + 4 : 0);
            int h = Math.Max(t.Height, img != null ? img.Height : 0) + 8;
            return new Size(w, h);
        }
    }

    public class SimpleButtonImageOptions : ImageOptions
    {
        readonly Control owner;
        internal SimpleButtonImageOptions(Control owner) { this.owner = owner; }
        public ImageLocation Location { get; set; }
        public bool AllowGlyphSkinning { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
    }

    public enum ImageAlignToText { None = 0, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ShowArrowButton { get; set; } = true;
    }

    public class CheckButton : SimpleButton
    {
        bool check;
        public bool Checked { get { return check; } set { check = value; Invalidate(); CheckedChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler CheckedChanged;
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    /// <summary>A text label drawn with its Appearance.</summary>
    public class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
            Size = new Size(63, 13);
        }
        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; FitSize(); } }
        public LineLocation LineLocation { get; set; }
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        public bool LineVisible { get; set; }
        public LineOrientation LineOrientation { get; set; }
        public bool AllowHtmlString { get; set; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public bool UseMnemonic { get; set; } = true;
        public override bool AutoSize { get { return autoSizeMode != LabelAutoSizeMode.None; } set { AutoSizeMode = value ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; } }

        TextFormatFlags Flags
        {
            get
            {
                var t = Appearance.TextOptions;
                TextFormatFlags f = TextFormatFlags.NoPrefix;
                f |= t.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : t.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
                f |= t.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : t.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
                if (t.WordWrap == WordWrap.Wrap || autoSizeMode == LabelAutoSizeMode.Vertical) f |= TextFormatFlags.WordBreak;
                return f;
            }
        }

        void FitSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None || autoSizeMode == LabelAutoSizeMode.Vertical && Width <= 0) return;
            Size s = autoSizeMode == LabelAutoSizeMode.Vertical
                ? TextRenderer.MeasureText(Text ?? string.Empty, PaintFont, new Size(Width, int.MaxValue), Flags | TextFormatFlags.WordBreak)
                : TextRenderer.MeasureText(Text ?? string.Empty, PaintFont, Size.Empty, TextFormatFlags.NoPrefix);
            if (autoSizeMode == LabelAutoSizeMode.Vertical) Height = s.Height;
            else Size = new Size(s.Width, Math.Max(s.Height, 13));
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitSize(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); FitSize(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = PaintBackColor;
            if (!back.IsEmpty && back.A > 0 && back != Color.Transparent) using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, PaintFont, ClientRectangle, Enabled ? PaintForeColor : SystemColors.GrayText, Flags);
            if (BorderStyle != BorderStyles.NoBorder && BorderStyle != BorderStyles.Default)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (LineVisible || LineLocation != LineLocation.Default)
            {
                using (var p = new Pen(SystemColors.ControlDark) { DashStyle = LineStyle })
                {
                    int y = LineLocation == LineLocation.Top ? 0 : LineLocation == LineLocation.Center ? Height / 2 : Height - 1;
                    e.Graphics.DrawLine(p, 0, y, Width, y);
                }
            }
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public event EventHandler<EventArgs> HyperlinkClick;
    }

    /// <summary>Panel with an Appearance and DevExpress border styles.</summary>
    public class PanelControl : XtraScrollableControl, ISupportInitialize
    {
        BorderStyles borderStyle = BorderStyles.Default;
        public PanelControl() { AutoScroll = false; SetStyle(ControlStyles.ResizeRedraw, true); }
        public new BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
        public virtual bool ShowCaption { get; set; }
        public Image ContentImage { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public void BeginInit() { }
        public void EndInit() { ApplyAppearance(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ContentImage != null) e.Graphics.DrawImage(ContentImage, 0, 0);
            if (borderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public enum GroupElementLocation { Default = 0, BeforeText, AfterText }
    public enum GroupStyle { Default = 0, Title, Light, Standard, Card }

    /// <summary>Panel with a caption bar at its top.</summary>
    public class GroupControl : PanelControl
    {
        const int CaptionHeight = 20;
        bool showCaption = true;
        public GroupControl() { ShowCaption = true; }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public override bool ShowCaption { get { return showCaption; } set { showCaption = value; PerformLayout(); Invalidate(); } }
        public Locations CaptionLocation { get; set; }
        public GroupStyle GroupStyle { get; set; }
        public List<object> CustomHeaderButtons { get; } = new List<object>();

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                if (!showCaption) return r;
                return Rectangle.FromLTRB(r.Left + 1, r.Top + CaptionHeight, r.Right - 1, r.Bottom - 1);
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            var cap = new Rectangle(0, 0, Width, CaptionHeight);
            Color back = AppearanceCaption.Options.UseBackColor && !AppearanceCaption.BackColor.IsEmpty ? AppearanceCaption.BackColor : SystemColors.ControlLight;
            using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, cap);
            Font f = AppearanceCaption.HasFont ? AppearanceCaption.Font : new Font(Font, FontStyle.Bold);
            Color fore = AppearanceCaption.Options.UseForeColor && !AppearanceCaption.ForeColor.IsEmpty ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, f, Rectangle.Inflate(cap, -4, 0), fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }
    }

    /// <summary>Panel shown in a PopupContainerEdit's drop-down.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; BorderStyle = BorderStyles.Simple; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>Scrollable panel with an Appearance.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public bool FireScrollEventOnMouseWheel { get; set; }

        protected void ApplyAppearance()
        {
            if ((Appearance.Options.UseBackColor || !Appearance.BackColor.IsEmpty) && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseFont && Appearance.HasFont) Font = Appearance.Font;
        }
        protected override void OnHandleCreated(EventArgs e) { ApplyAppearance(); base.OnHandleCreated(e); }
    }

    /// <summary>Form with look-and-feel settings.</summary>
    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public bool AllowFormSkin { get; set; } = true;
        public DefaultBoolean AllowMdiBar { get; set; }
        public bool ShowMdiChildCaptionInParentTitle { get; set; }
        public string HtmlText { get { return Text; } set { Text = value; } }
        public Image IconOptionsImage { get; set; }
        protected override void OnHandleCreated(EventArgs e)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont && Appearance.HasFont) Font = Appearance.Font;
            base.OnHandleCreated(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        protected override void OnHandleCreated(EventArgs e)
        {
            if ((Appearance.Options.UseBackColor || !Appearance.BackColor.IsEmpty) && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            base.OnHandleCreated(e);
        }
    }

    /// <summary>Message boxes, shown with the standard MessageBox.</summary>
    public static class XtraMessageBox
    {
        public static bool AllowCustomLookAndFeel { get; set; }
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    }

    public class SplitterControl : Splitter
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class SplitContainerControl : SplitContainer
    {
        public SplitterPanel Panel1Control { get { return Panel1; } }
        public int SplitterPosition { get { return SplitterDistance; } set { SplitterDistance = value; } }
        public bool Horizontal { get { return Orientation == Orientation.Vertical; } set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public int ArrowHeight { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public int ArrowWidth { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class SeparatorControl : Control
    {
        public int LineThickness { get; set; } = 1;
        protected override void OnPaint(PaintEventArgs e)
        {
            using (var p = new Pen(SystemColors.ControlDark, LineThickness)) e.Graphics.DrawLine(p, 0, Height / 2, Width, Height / 2);
        }
    }

    /// <summary>List box with an Appearance and DevExpress border styles.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public new BorderStyles BorderStyle { get; set; }
        public int ItemCount { get { return Items.Count; } }
        public object GetItem(int index) { return Items[index]; }
        public object GetItemValue(int index) { var item = Items[index]; return string.IsNullOrEmpty(ValueMember) ? item : FilterItemOnProperty(item, ValueMember); }
        public string GetItemText(int index) { return GetItemText(Items[index]); }
        public void BeginInit() { }
        public void EndInit()
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont && Appearance.HasFont) Font = Appearance.Font;
        }
    }

    /// <summary>List of check boxes; Items hold value, description and check state.</summary>
    public class CheckedListBoxControl : BaseStyleControl, ISupportInitialize
    {
        readonly CheckedListBox list;
        object dataSource;
        string displayMember = string.Empty, valueMember = string.Empty;
        bool updating;

        public CheckedListBoxControl()
        {
            list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            Controls.Add(list);
            Items = new CheckedListBoxItemCollection();
            Items.CollectionChanged += (s, e) => Fill();
            list.ItemCheck += (s, e) =>
            {
                if (updating || e.Index < 0 || e.Index >= Items.Count) return;
                Items[e.Index].CheckState = e.NewValue;
                BeginInvokeIfCreated(() => ItemCheck?.Invoke(this, new ItemCheckEventArgs(e.Index, e.NewValue, e.CurrentValue)));
            };
            list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            list.DoubleClick += (s, e) => OnDoubleClick(e);
            list.Click += (s, e) => OnClick(e);
            list.KeyDown += (s, e) => OnKeyDown(e);
        }

        void BeginInvokeIfCreated(Action a) { if (IsHandleCreated) BeginInvoke(a); else a(); }

        public CheckedListBoxItemCollection Items { get; private set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; FillFromSource(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; FillFromSource(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; FillFromSource(); } }
        public int ItemHeight { get { return list.ItemHeight; } set { } }
        public bool CheckOnClick { get { return list.CheckOnClick; } set { list.CheckOnClick = value; } }
        public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }
        public object SelectedItem { get { return list.SelectedItem; } }
        public int ItemCount { get { return Items.Count; } }
        public event ItemCheckEventHandler ItemCheck;
        public event EventHandler SelectedIndexChanged;

        /// <summary>Values of the checked items.</summary>
        public List<object> CheckedItems { get { var r = new List<object>(); foreach (var i in Items) if (i.CheckState == CheckState.Checked) r.Add(i.Value); return r; } }
        public List<int> CheckedIndices { get { var r = new List<int>(); for (int i = 0; i < Items.Count; i++) if (Items[i].CheckState == CheckState.Checked) r.Add(i); return r; } }

        public CheckedListBoxItem GetItem(int index) { return Items[index]; }
        public object GetItemValue(int index) { return Items[index].Value; }
        public string GetItemText(int index) { return Items[index].ToString(); }
        public bool GetItemChecked(int index) { return Items[index].CheckState == CheckState.Checked; }
        public CheckState GetItemCheckState(int index) { return Items[index].CheckState; }
        public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }
        public void SetItemCheckState(int index, CheckState state) { Items[index].CheckState = state; updating = true; try { list.SetItemCheckState(index, state); } finally { updating = false; } }
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }
        public void BeginInit() { }
        public void EndInit() { }

        void FillFromSource()
        {
            var l = ListSourceHelper.GetList(dataSource);
            if (l == null) return;
            Items.BeginUpdate();
            Items.Clear();
            foreach (var row in l)
                Items.Add(new CheckedListBoxItem(RepositoryItemLookUpEditBase_Access.GetValue(row, valueMember), Convert.ToString(RepositoryItemLookUpEditBase_Access.GetValue(row, string.IsNullOrEmpty(displayMember) ? valueMember : displayMember))));
            Items.EndUpdate();
        }

        /// <summary>Refreshes the inner list when an item's check state was set directly.</summary>
        public void RefreshItems() { Fill(); }

        void Fill()
        {
            updating = true;
            try
            {
                list.BeginUpdate();
                list.Items.Clear();
                foreach (var it in Items) list.Items.Add(it, it.CheckState);
                list.EndUpdate();
            }
            finally { updating = false; }
        }
    }

    internal static class ListSourceHelper
    {
        public static IList GetList(object ds)
        {
            if (ds == null) return null;
            var set = ds as System.Data.DataSet;
            if (set != null) return set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
            return ListBindingHelper.GetList(ds) as IList;
        }
    }

    /// <summary>Shares one look for several controls.</summary>
    public class StyleController : Component
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows error icons next to controls, over System.Windows.Forms.ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }
        public void SetError(Control control, string text) { provider.SetError(control, text ?? string.Empty); }
        public void SetError(Control control, string text, ErrorType type) { SetError(control, text); }
        public string GetError(Control control) { return provider.GetError(control); }
        public void ClearErrors() { provider.Clear(); }
        public bool HasErrors { get { return false; } }
    }

    public enum ErrorType { None = 0, Default, Information, Warning, Critical, User1 }

    public class ValidationRule { public string ErrorText { get; set; } public ErrorType ErrorType { get; set; } public virtual bool Validate(Control control, object value) { return true; } }

    public class DXValidationProvider : Component
    {
        readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }
        public void SetValidationRule(Control control, ValidationRule rule) { if (rule == null) rules.Remove(control); else rules[control] = rule; }
        public ValidationRule GetValidationRule(Control control) { ValidationRule r; return rules.TryGetValue(control, out r) ? r : null; }
        public bool Validate()
        {
            bool ok = true;
            foreach (var kv in rules)
            {
                object v = kv.Key is BaseEdit ? ((BaseEdit)kv.Key).EditValue : kv.Key.Text;
                bool valid = kv.Value.Validate(kv.Key, v);
                provider.SetError(kv.Key, valid ? string.Empty : kv.Value.ErrorText ?? string.Empty);
                ok &= valid;
            }
            return ok;
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Settings of a dialog shown by the stand-in's message boxes.</summary>
    public class XtraDialogArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
    }
}
