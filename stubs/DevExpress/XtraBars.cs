// Stand-in for DevExpress.XtraBars (bar items, bar manager, popup menu) on System.Windows.Forms,
// with only the members GARRERIA calls. Written from GARRERIA's call sites; not DevExpress code.
// Bar items are shown as ToolStrip items; a click raises ItemClick with e.Item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always = 0, Never = 1, OnlyInCustomizing = 2, OnlyInRuntime = 3, OnlyInExtendedMenu = 4 }
    public enum BarButtonStyle { Default = 0, Check = 1, DropDown = 2, CheckDropDown = 3 }
    public enum MenuDrawMode { Default = 0, LargeImagesText = 1, LargeImagesTextDescription = 2, SmallImagesText = 3 }
    public enum BarDockStyle { None = 0, Left = 1, Top = 2, Right = 3, Bottom = 4, Standalone = 5 }
    public enum BarItemPaintStyle { Standard = 0, Caption = 1, CaptionGlyph = 2, CaptionInMenu = 3 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command shown on bars, menus and ribbon groups.</summary>
    public class BarItem : Component
    {
        string caption = string.Empty;
        BarItemVisibility visibility;
        bool enabled = true;
        Image glyph, largeGlyph;
        string hint;

        /// <summary>Raised after a shown property changes, so the places that show the item can follow.</summary>
        internal event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
        public string Name { get; set; } = string.Empty;
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; OnChanged(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; OnChanged(); } }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public int LargeWidth { get; set; }
        public int Width { get; set; }
        public string Description { get; set; }
        public string Hint { get { return hint; } set { hint = value; OnChanged(); } }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; } = Ribbon.RibbonItemStyles.All;
        public BarItemPaintStyle PaintStyle { get; set; }
        public Utils.ImageOptions ImageOptions { get; } = new Utils.ImageOptions();
        public BarManager Manager { get; set; }
        public Utils.SuperToolTip SuperTip { get; set; }
        public Shortcut ItemShortcut { get; set; }
        public event ItemClickEventHandler ItemClick;

        /// <summary>The image shown for this item (large if asked and present).</summary>
        internal Image GetImage(bool large)
        {
            Image img = large ? (largeGlyph ?? glyph) : (glyph ?? largeGlyph);
            return img ?? ImageOptions.Image;
        }

        public void PerformClick() { PerformClick(null); }
        internal void PerformClick(BarItemLink link)
        {
            if (!enabled) return;
            OnClick(link);
        }
        protected virtual void OnClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

        public override string ToString() { return caption; }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
        public bool ActAsDropDown { get; set; }
        public object DropDownControl { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
    }

    public class BarStaticItem : BarItem { public StringAlignment TextAlignment { get; set; } }

    public class BarCheckItem : BarItem
    {
        bool check;
        public bool Checked { get { return check; } set { check = value; OnChanged(); } }
        protected override void OnClick(BarItemLink link) { Checked = !Checked; base.OnClick(link); }
    }

    public class BarEditItem : BarItem
    {
        object editValue;
        public RepositoryItem Edit { get; set; }
        public object EditValue { get { return editValue; } set { editValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public int EditWidth { get; set; }
        public event EventHandler EditValueChanged;
    }

    /// <summary>A menu-like item that opens its own links.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
    }

    /// <summary>A place where an item is shown (in a menu, group or bar).</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption { get { return Item.Caption; } }
        public object Data { get; set; }
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        internal event EventHandler CollectionChanged;
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var l = new BarItemLink(item, beginGroup);
            links.Add(l);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
            return l;
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItemLink link) { links.Remove(link); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public void Clear() { links.Clear(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        public int Count { get { return links.Count; } }
        public BarItemLink this[int index] { get { return links[index]; } }
        public IEnumerator<BarItemLink> GetEnumerator() { return links.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return links.GetEnumerator(); }
    }

    /// <summary>Designer form of a link: the item and whether a group starts before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public new void Add(LinkPersistInfo info) { base.Add(info); if (info.Item != null) links.Add(info.Item, info.BeginGroup); }
        public new void AddRange(IEnumerable<LinkPersistInfo> infos) { foreach (var i in infos) Add(i); }
    }

    public class BarItems : List<BarItem>
    {
        public BarItem this[string name] { get { return Find(i => i.Name == name); } }
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawBorder { get; set; } = true;
    }

    /// <summary>A tool bar; shown as a ToolStrip in its manager's top dock control.</summary>
    public class Bar
    {
        public Bar() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public bool Visible { get; set; } = true;
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public BarManager Manager { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
    }

    public class Bars : List<Bar> { }

    /// <summary>Area of a form where bars dock.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : List<BarDockControl> { }

    /// <summary>Holds the bar items of a form and shows its bars.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; } = new BarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void BeginInit() { }
        public void EndInit()
        {
            foreach (var i in Items) { i.Manager = this; i.ItemClick -= OnItemClick; i.ItemClick += OnItemClick; }
            var top = DockControls.Find(d => d.Dock == DockStyle.Top);
            if (top == null) return;
            foreach (var bar in Bars)
            {
                if (bar.ItemLinks.Count == 0) continue;
                var strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
                BarItemView.Fill(strip.Items, bar.ItemLinks, false);
                top.Controls.Add(strip);
                top.Height += strip.PreferredSize.Height;
            }
        }
        void OnItemClick(object sender, ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
    }

    /// <summary>A context menu of bar items.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarItemLinkCollection ItemLinks { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
        public string Name { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() { ItemLinks.Clear(); }

        public void ShowPopup(Point screenPoint)
        {
            var menu = new ContextMenuStrip();
            BarItemView.Fill(menu.Items, ItemLinks, true);
            menu.Closed += (s, e) => menu.BeginInvoke(new Action(menu.Dispose));
            menu.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }
        public void HidePopup() { }
    }

    /// <summary>Builds ToolStrip items for bar item links and keeps them in step with the items.</summary>
    internal static class BarItemView
    {
        public static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, bool menu, object images = null, object largeImages = null)
        {
            foreach (var link in links)
            {
                if (link.Item == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(Create(link, menu, false, images, largeImages));
            }
        }

        static Image FromList(object list, int index)
        {
            if (index < 0) return null;
            var il = list as ImageList;
            if (il != null) return index < il.Images.Count ? il.Images[index] : null;
            var ic = list as Utils.ImageCollection;
            if (ic != null) return index < ic.Images.Count ? ic.Images[index] : null;
            return null;
        }

        public static Image ResolveImage(BarItem item, bool large, object images, object largeImages)
        {
            Image img = item.GetImage(large);
            if (img != null) return img;
            if (large) img = FromList(largeImages, item.LargeImageIndex);
            return img ?? FromList(images, item.ImageIndex);
        }

        public static ToolStripItem Create(BarItemLink link, bool menu, bool large, object images = null, object largeImages = null)
        {
            BarItem item = link.Item;
            ToolStripItem ti;
            var sub = item as BarSubItem;
            if (sub != null)
            {
                ToolStripDropDownItem dd = menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                Fill(dd.DropDownItems, sub.ItemLinks, true, images, largeImages);
                ti = dd;
            }
            else if (item is BarStaticItem) ti = new ToolStripLabel();
            else if (menu) ti = new ToolStripMenuItem();
            else ti = new ToolStripButton();
            if (!(item is BarSubItem)) ti.Click += (s, e) => item.PerformClick(link);
            ti.Tag = item;
            if (large && !menu)
            {
                ti.TextImageRelation = TextImageRelation.ImageAboveText;
                ti.ImageScaling = ToolStripItemImageScaling.None;
                ti.AutoSize = true;
            }
            EventHandler sync = (s, e) =>
            {
                ti.Text = item.Caption;
                ti.Image = ResolveImage(item, large, images, largeImages);
                ti.ToolTipText = string.IsNullOrEmpty(item.Hint) ? item.Caption : item.Hint;
                ti.Enabled = item.Enabled;
                ti.Available = link.Visible && (item.Visibility == BarItemVisibility.Always || item.Visibility == BarItemVisibility.OnlyInRuntime);
            };
            sync(null, EventArgs.Empty);
            item.Changed += sync;
            ti.Disposed += (s, e) => item.Changed -= sync;
            return ti;
        }
    }
}
