// Stand-in for DevExpress (DevExpress.Utils, LookAndFeel, Skins, UserSkins) on System.Windows.Forms,
// with only the members GARRERIA calls. Written from GARRERIA's call sites; not DevExpress code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True = 0, False = 1, Default = 2 }
    public enum HorzAlignment { Default = 0, Near = 1, Center = 2, Far = 3 }
    public enum VertAlignment { Default = 0, Top = 1, Center = 2, Bottom = 3 }
    public enum WordWrap { Default = 0, Wrap = 1, NoWrap = 2, None = NoWrap }
    public enum Trimming { Default = 0, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None = 0, Numeric = 1, DateTime = 2, Custom = 3 }
    public enum ToolTipIconType { None = 0, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipType { Default = 0, Standard, SuperTip, Flyout }
    public enum ToolTipLocation { Default = 0, Fixed, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum Locations { Default = 0, Top, Bottom, Left, Right }

    /// <summary>Flags telling which appearance values are in use.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool HighPriority { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }

        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            return sf;
        }
    }

    public enum HKeyPrefix { Default = 0, None, Show, Hide }

    /// <summary>Colours, font and text layout of a visual element.</summary>
    public partial class AppearanceObject
    {
        Font font;
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; } }
        public FontStyle FontStyleDelta { get; set; }
        public float FontSizeDelta { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        internal bool HasFont { get { return font != null; } }

        public Brush GetForeBrush(Drawing.GraphicsCache cache) { return new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor); }
        public Brush GetBackBrush(Drawing.GraphicsCache cache) { return new SolidBrush(BackColor.IsEmpty ? SystemColors.Control : BackColor); }
        public Font GetFont() { return Font; }
        public Color GetForeColor() { return ForeColor; }
        public Color GetBackColor() { return BackColor; }
        public StringFormat GetStringFormat() { return TextOptions.GetStringFormat(); }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var b = GetForeBrush(cache)) using (var sf = GetStringFormat())
                cache.Graphics.DrawString(text, Font, b, bounds, sf);
        }

        public void FillRectangle(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            using (var b = GetBackBrush(cache)) cache.Graphics.FillRectangle(b, bounds);
        }

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            BackColor = source.BackColor; BackColor2 = source.BackColor2; ForeColor = source.ForeColor; BorderColor = source.BorderColor;
            font = source.font; Image = source.Image;
            Options.UseFont = source.Options.UseFont; Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseBorderColor = source.Options.UseBorderColor; Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment; TextOptions.WordWrap = source.TextOptions.WordWrap;
        }

        public void Reset()
        {
            BackColor = BackColor2 = ForeColor = BorderColor = Color.Empty; font = null; Image = null;
            Options = new AppearanceOptions(); TextOptions = new TextOptions();
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Format string + type applied to a value for display.</summary>
    public class FormatInfo
    {
        /// <summary>When set, values are formatted with the current thread's culture.</summary>
        public static bool AlwaysUseThreadFormat { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return Convert.ToString(value);
            try
            {
                if (FormatString.Contains("{")) return string.Format(Format, FormatString, value);
                var f = value as IFormattable;
                if (f != null) return f.ToString(FormatString, Format);
            }
            catch (FormatException) { }
            return Convert.ToString(value);
        }
    }

    /// <summary>A small modeless window that shows a caption while work runs.</summary>
    public partial class WaitDialogForm : Form
    {
        readonly Label label;
        string title = string.Empty;
        string caption = string.Empty;

        public WaitDialogForm() : this(string.Empty, string.Empty, new Size(260, 50)) { }
        public WaitDialogForm(string caption) : this(caption, string.Empty, new Size(260, 50)) { }
        public WaitDialogForm(string caption, string title) : this(caption, title, new Size(260, 50)) { }
        public WaitDialogForm(string caption, Size size) : this(caption, string.Empty, size) { }
        public WaitDialogForm(string caption, string title, Size size)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            TopMost = true;
            ClientSize = size;
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(label);
            this.title = title ?? string.Empty;
            SetCaption(caption);
            Show();
            Refresh();
        }

        public string Caption { get { return caption; } set { SetCaption(value); } }
        public string Title { get { return title; } set { title = value ?? string.Empty; Text = title; } }

        public void SetCaption(string newCaption)
        {
            caption = newCaption ?? string.Empty;
            Text = title;
            label.Text = string.IsNullOrEmpty(title) ? caption : caption + Environment.NewLine + title;
            if (Visible) label.Refresh();
        }
    }

    /// <summary>Image list with named keys.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { Images = new Images(this); }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }
        public Images Images { get; private set; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionStreamer ImageStream { get; set; }
        public Color TransparentColor { get; set; }
        public void AddImage(Image image) { Images.Add(image); }
        public void AddImage(Image image, string key) { Images.Add(image); Images.SetKeyName(Images.Count - 1, key); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Images : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        internal Images(ImageCollection owner) { }
        public void SetKeyName(int index, string name) { keys[index] = name; }
        public string[] Keys { get { var r = new string[Count]; for (int i = 0; i < Count; i++) { string k; r[i] = keys.TryGetValue(i, out k) ? k : string.Empty; } return r; } }
        public Image this[string key] { get { foreach (var kv in keys) if (kv.Value == key && kv.Key < Count) return this[kv.Key]; return null; } }
    }

    [Serializable]
    public class ImageCollectionStreamer { }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public Image LargeImage { get; set; }
        public Image SvgImage { get; set; }
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
        public override string ToString() { return Key == Keys.None ? string.Empty : Key.ToString(); }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class OptionsColumnLayout
    {
        public bool RemoveOldColumns { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool AddNewColumns { get; set; } = true;
        public bool StoreLayout { get; set; } = true;
    }

    public class OptionsLayoutGrid
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
        public bool StoreVisualOptions { get; set; }
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
        public Image Image { get; set; }
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : ToolTipItem { }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public Padding Padding { get; set; }
        public bool AllowHtmlText { get; set; }
        public override string ToString() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text ?? string.Empty)); }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point point) { SelectedControl = control; ControlMousePosition = point; }
        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
        public object SelectedObject { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Tool tips for controls, over a System.Windows.Forms.ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        Control hintOwner;
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public static ToolTipController DefaultController { get; } = new ToolTipController();
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = Math.Max(0, Math.Min(value, 32767)); } }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void SetToolTip(Control control, string text) { if (control == null) return; texts[control] = text; Apply(control); }
        public string GetToolTip(Control control) { string s; return control != null && texts.TryGetValue(control, out s) ? s : string.Empty; }
        public void SetTitle(Control control, string title) { if (control == null) return; titles[control] = title; Apply(control); }
        public string GetTitle(Control control) { string s; return control != null && titles.TryGetValue(control, out s) ? s : string.Empty; }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { IconType = type; }
        public void SetSuperTip(Control control, SuperToolTip superTip) { SetToolTip(control, superTip == null ? string.Empty : superTip.ToString()); }

        void Apply(Control control)
        {
            string title = GetTitle(control), text = GetToolTip(control);
            tip.SetToolTip(control, string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text);
        }

        public void ShowHint(string text, Point screenPoint) { ShowHint(text, string.Empty, ToolTipLocation.Default, screenPoint); }
        public void ShowHint(string text) { ShowHint(text, Cursor.Position); }
        public void ShowHint(string text, string title, ToolTipLocation location, Point screenPoint)
        {
            HideHint();
            var f = Form.ActiveForm;
            if (f == null) return;
            hintOwner = f;
            tip.Show(string.IsNullOrEmpty(title) ? text : title + Environment.NewLine + text, f, f.PointToClient(screenPoint), Math.Max(AutoPopDelay, 3000));
        }
        public void HideHint() { if (hintOwner != null) { tip.Hide(hintOwner); hintOwner = null; } }

        protected virtual void OnGetActiveObjectInfo(ToolTipControllerGetActiveObjectInfoEventArgs e) { GetActiveObjectInfo?.Invoke(this, e); }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public static class ControlUtils
    {
        /// <summary>Keeps a window of the given size inside the working area of the screen holding the point.</summary>
        public static Point CalcLocation(Point location, Point pt, Size size)
        {
            Rectangle wa = Screen.FromPoint(pt).WorkingArea;
            int x = Math.Max(wa.Left, Math.Min(location.X, wa.Right - size.Width));
            int y = Math.Max(wa.Top, Math.Min(location.Y, wa.Bottom - size.Height));
            return new Point(x, y);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps the Graphics a painter draws on.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; PaintArgs = e; }
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; private set; }
        public PaintEventArgs PaintArgs { get; private set; }
        public Brush GetSolidBrush(Color color) { return new SolidBrush(color); }
        public Pen GetPen(Color color) { return new Pen(color); }
        public void FillRectangle(Brush brush, Rectangle r) { Graphics.FillRectangle(brush, r); }
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void DrawRectangle(Pen pen, Rectangle r) { Graphics.DrawRectangle(pen, r); }
        public void DrawString(string s, Font font, Brush brush, Rectangle r, StringFormat sf) { Graphics.DrawString(s, font, brush, r, sf); }
        public void Dispose() { }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache?.Graphics; } }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat = 0, UltraFlat = 1, Style3D = 2, Office2003 = 3, Skin = 4 }

    /// <summary>Holds skin/look settings; drawing is plain WinForms so they only hold their values.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string ActiveSkinName { get { return UseDefaultLookAndFeel && this != Default ? Default.SkinName : SkinName; } }
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; UseDefaultLookAndFeel = false; }
        public void SetDefaultStyle() { UseDefaultLookAndFeel = true; }
    }

    /// <summary>Component whose LookAndFeel is the application's default one.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }
        public static void EnableFormSkins() { AllowFormSkins = true; }
        public static void DisableFormSkins() { AllowFormSkins = false; }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins { public static bool Registered { get; private set; } public static void Register() { Registered = true; } }
    public static class OfficeSkins { public static bool Registered { get; private set; } public static void Register() { Registered = true; } }
}

namespace DevExpress.Utils.Zip
{
    /// <summary>Only makes the namespace exist: 003 PaletteUtils names it in a using and uses none of it.</summary>
    internal static class NamespaceMarker { }
}
