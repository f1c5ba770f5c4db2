// Stand-in for DevExpress.XtraLayout on System.Windows.Forms, with only the members GARRERIA calls.
// Written from GARRERIA's call sites; not DevExpress code. A LayoutControl places each item's
// control at the item's bounds (after a caption label of TextSize width) when the layout is applied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always = 0, Never = 1, OnlyInCustomization = 2, OnlyInRuntime = 3 }
    public enum LayoutType { Horizontal = 0, Vertical = 1 }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get { return Left; } set { Left = Right = Top = Bottom = value; } }
        public static readonly Padding Empty = new Padding(0);
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions = 0, AutoSize = 1, CustomSize = 2 }
    public enum TextAlignModeGroup { UseParentOptions = 0, AlignLocal, AlignWithChildren, AutoSize, CustomSize }
    public enum SizeConstraintsType { Default = 0, SupportHorzAlignment = 1, Custom = 2 }
    public enum TextAlignMode { AlignInGroups = 0, AlignInLayoutControl, AutoSize, CustomSize }

    /// <summary>An element of a layout: bounds, caption and visibility.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Rectangle Bounds { get { return new Rectangle(Location, Size); } }
        public int X { get { return Location.X; } }
        public int Y { get { return Location.Y; } }
        public LayoutVisibility Visibility { get; set; }
        public bool Visible { get { return Visibility != LayoutVisibility.Never && Visibility != LayoutVisibility.OnlyInCustomization; } }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Locations TextLocation { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Spacing { get; set; }
        public Utils.Padding Padding { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public object Tag { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutControl Owner { get; internal set; }
        public bool AllowHotTrack { get; set; }
        public string OptionsToolTipText { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutItem : BaseLayoutItem { }

    /// <summary>An item holding a control.</summary>
    public class LayoutControlItem : LayoutItem
    {
        public Control Control { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public bool ContentVisible { get; set; } = true;
        public int ImageIndex { get; set; } = -1;
    }

    public class EmptySpaceItem : BaseLayoutItem { }
    public class SimpleSeparator : BaseLayoutItem { }
    public class SimpleLabelItem : BaseLayoutItem { }
    public class SplitterItem : BaseLayoutItem { }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        readonly List<BaseLayoutItem> list = new List<BaseLayoutItem>();
        readonly LayoutControlGroup owner;
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }
        public int Count { get { return list.Count; } }
        public BaseLayoutItem this[int index] { get { return list[index]; } }
        public BaseLayoutItem this[string name] { get { return list.Find(i => i.Name == name); } }
        public void Add(BaseLayoutItem item) { item.Parent = owner; list.Add(item); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BaseLayoutItem item) { list.Remove(item); }
        public void Clear() { list.Clear(); }
        public bool Contains(BaseLayoutItem item) { return list.Contains(item); }
        public IEnumerator<BaseLayoutItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A group of items (the layout root or a sub-group).</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; private set; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public LayoutType LayoutMode { get; set; }
        public TextAlignModeGroup TextAlignMode { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get; set; } = true;
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        public EmptySpaceItem AddEmptySpaceItem() { var i = new EmptySpaceItem(); Items.Add(i); return i; }
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        public List<LayoutControlGroup> TabPages { get; } = new List<LayoutControlGroup>();
        public LayoutControlGroup SelectedTabPage { get; set; }
        public int SelectedTabPageIndex { get { return TabPages.IndexOf(SelectedTabPage); } set { SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; } }
        public LayoutControlGroup AddTabPage(string text) { var g = new LayoutControlGroup { Text = text }; TabPages.Add(g); return g; }
    }

    public class OptionsSerialization
    {
        public bool DiscardOldItems { get; set; }
        public bool RestoreAppearanceItemCaption { get; set; }
        public bool RestoreLayoutItemText { get; set; } = true;
        public bool RestoreRootGroupSpacing { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public bool ShowPropertyGrid { get; set; }
        public bool ShowLayoutTreeView { get; set; } = true;
        public bool ShowLoadButton { get; set; } = true;
        public bool ShowSaveButton { get; set; } = true;
    }

    public class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
        public bool AllowHotTrack { get; set; }
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
    }

    public class OptionsItemText
    {
        public TextAlignMode TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>Container that places its controls by the layout items of Root.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        readonly Dictionary<LayoutControlItem, Label> captions = new Dictionary<LayoutControlItem, Label>();
        LayoutControlGroup root;
        bool initializing;
        Type customizationFormType;

        public LayoutControl() { Size = new Size(300, 200); }

        public LayoutControlGroup Root { get { return root ?? (Root = new LayoutControlGroup { Name = "Root" }); } set { root = value; if (value != null) value.Owner = this; if (!initializing) ApplyLayout(); } }
        public bool AllowCustomizationMenu { get; set; } = true;
        public Form CustomizationForm { get; private set; }
        public OptionsSerialization OptionsSerialization { get; } = new OptionsSerialization();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public List<BaseLayoutItem> HiddenItems { get; } = new List<BaseLayoutItem>();
        public event EventHandler ShowCustomization;
        public event EventHandler HideCustomization;

        public void RegisterUserCustomizatonForm(Type formType) { customizationFormType = formType; }
        public void ShowCustomizationForm()
        {
            ShowCustomization?.Invoke(this, EventArgs.Empty);
            if (customizationFormType == null || CustomizationForm != null) return;
            CustomizationForm = Activator.CreateInstance(customizationFormType) as Form;
            if (CustomizationForm == null) return;
            CustomizationForm.FormClosed += (s, e) => { CustomizationForm = null; HideCustomization?.Invoke(this, EventArgs.Empty); };
            CustomizationForm.Show(FindForm());
        }
        public void HideCustomizationForm() { CustomizationForm?.Close(); }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ApplyLayout(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; ApplyLayout(); }
        public LayoutControlItem AddItem(string text, Control control) { if (!Controls.Contains(control)) Controls.Add(control); var i = Root.AddItem(text, control); ApplyLayout(); return i; }
        public LayoutControlGroup AddGroup(string text) { return Root.AddGroup(text); }
        public BaseLayoutItem GetItemByControl(Control control) { return FindItem(Root, control); }

        static LayoutControlItem FindItem(LayoutControlGroup g, Control c)
        {
            foreach (var i in g.Items)
            {
                var li = i as LayoutControlItem;
                if (li != null && li.Control == c) return li;
                var sub = i as LayoutControlGroup;
                if (sub != null) { var r = FindItem(sub, c); if (r != null) return r; }
            }
            return null;
        }

        /// <summary>Puts every item's control at its place, with its caption in front.</summary>
        public void ApplyLayout()
        {
            if (initializing || root == null) return;
            SuspendLayout();
            Place(root, Point.Empty, true);
            ResumeLayout(true);
        }

        void Place(LayoutControlGroup g, Point offset, bool parentVisible)
        {
            foreach (var item in g.Items)
            {
                bool visible = parentVisible && item.Visible;
                var sub = item as LayoutControlGroup;
                if (sub != null)
                {
                    var inner = sub.GroupBordersVisible ? new Point(offset.X + sub.Location.X + 5, offset.Y + sub.Location.Y + 22) : new Point(offset.X + sub.Location.X, offset.Y + sub.Location.Y);
                    Place(sub, inner, visible);
                    continue;
                }
                var tab = item as TabbedControlGroup;
                if (tab != null) { foreach (var p in tab.TabPages) Place(p, new Point(offset.X + tab.Location.X + 5, offset.Y + tab.Location.Y + 26), visible && (tab.SelectedTabPage ?? (tab.TabPages.Count > 0 ? tab.TabPages[0] : null)) == p); continue; }
                var li = item as LayoutControlItem;
                if (li == null || li.Control == null) continue;
                if (li.Control.Parent != this) Controls.Add(li.Control);
                Rectangle r = new Rectangle(li.Location.X + offset.X, li.Location.Y + offset.Y, li.Size.Width, li.Size.Height);
                if (r.Width <= 0 || r.Height <= 0) { li.Control.Visible = visible; continue; }
                int textWidth = 0;
                Label cap;
                captions.TryGetValue(li, out cap);
                if (li.TextVisible && !string.IsNullOrEmpty(li.Text))
                {
                    textWidth = li.TextSize.Width > 0 ? li.TextSize.Width : TextRenderer.MeasureText(li.Text, Font).Width;
                    if (cap == null) { cap = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft }; captions[li] = cap; Controls.Add(cap); }
                    cap.Text = li.Text;
                    cap.Bounds = new Rectangle(r.X + 2, r.Y, textWidth, Math.Min(r.Height, Math.Max(li.TextSize.Height, 20)));
                    cap.Visible = visible;
                    textWidth += li.TextToControlDistance;
                }
                else if (cap != null) cap.Visible = false;
                li.Control.Bounds = new Rectangle(r.X + 2 + textWidth, r.Y + 2, Math.Max(1, r.Width - textWidth - 4), Math.Max(1, r.Height - 4));
                li.Control.Visible = visible && li.ContentVisible;
            }
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ApplyLayout(); }

        public void SaveLayoutToStream(Stream stream)
        {
            var w = new StreamWriter(stream);
            foreach (var i in All(Root)) w.WriteLine(string.Join("\t", i.Name, i.Location.X, i.Location.Y, i.Size.Width, i.Size.Height, (int)i.Visibility));
            w.Flush();
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var items = new Dictionary<string, BaseLayoutItem>();
            foreach (var i in All(Root)) if (!string.IsNullOrEmpty(i.Name)) items[i.Name] = i;
            var r = new StreamReader(stream);
            string line;
            while ((line = r.ReadLine()) != null)
            {
                var p = line.Split('\t');
                BaseLayoutItem it;
                int x, y, w, h, v;
                if (p.Length < 6 || !items.TryGetValue(p[0], out it) || !int.TryParse(p[1], out x) || !int.TryParse(p[2], out y) || !int.TryParse(p[3], out w) || !int.TryParse(p[4], out h) || !int.TryParse(p[5], out v)) continue;
                it.Location = new Point(x, y); it.Size = new Size(w, h); it.Visibility = (LayoutVisibility)v;
            }
            ApplyLayout();
        }
        public void SaveLayoutToXml(string path) { using (var f = File.Create(path)) SaveLayoutToStream(f); }
        public void RestoreLayoutFromXml(string path) { if (File.Exists(path)) using (var f = File.OpenRead(path)) RestoreLayoutFromStream(f); }

        static IEnumerable<BaseLayoutItem> All(LayoutControlGroup g)
        {
            foreach (var i in g.Items)
            {
                yield return i;
                var sub = i as LayoutControlGroup;
                if (sub != null) foreach (var s in All(sub)) yield return s;
            }
        }
    }
}

namespace DevExpress.XtraLayout.Customization
{
    /// <summary>Base for a user customization form registered on a LayoutControl.</summary>
    public class UserCustomizationForm : Form { }
}
