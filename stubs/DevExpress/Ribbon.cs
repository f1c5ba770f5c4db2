// Stand-in for DevExpress.XtraBars.Ribbon on System.Windows.Forms, with only the members GARRERIA calls.
// Written from GARRERIA's call sites; not DevExpress code. The ribbon is drawn as a tab control
// (one tab per page), each group a tool strip of its bar items with the group caption under it;
// the application button opens the application menu. Clicking a button raises the item's ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class RibbonPageGroup : Component
    {
        bool visible = true;
        string text = string.Empty;
        public RibbonPageGroup() { ItemLinks = new RibbonPageGroupItemLinkCollection(); ItemLinks.CollectionChanged += (s, e) => OnChanged(); }
        public RibbonPageGroup(string text) : this() { Text = text; }
        internal event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public string Text { get { return text; } set { text = value ?? string.Empty; OnChanged(); } }
        public string Name { get; set; }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public Image Glyph { get; set; }
        public object Tag { get; set; }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; private set; }
        public RibbonPage Page { get; internal set; }
        public override string ToString() { return text; }
    }

    public class RibbonPageGroupItemLinkCollection : BarItemLinkCollection { }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        readonly RibbonPage owner;
        internal RibbonPageGroupCollection(RibbonPage owner) { this.owner = owner; }
        public new void Add(RibbonPageGroup g) { g.Page = owner; base.Add(g); owner.NotifyStructure(); }
        public new void AddRange(IEnumerable<RibbonPageGroup> groups) { foreach (var g in groups) { g.Page = owner; base.Add(g); } owner.NotifyStructure(); }
        public new void Remove(RibbonPageGroup g) { base.Remove(g); owner.NotifyStructure(); }
        public RibbonPageGroup this[string text] { get { return Find(g => g.Text == text || g.Name == text); } }
        public RibbonPageGroup GetGroupByName(string name) { return Find(g => g.Name == name); }
    }

    public class RibbonPage : Component
    {
        bool visible = true;
        string text = string.Empty;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        internal event EventHandler Changed;
        internal void NotifyStructure() { Changed?.Invoke(this, EventArgs.Empty); }
        public string Text { get { return text; } set { text = value ?? string.Empty; NotifyStructure(); } }
        public string Name { get; set; }
        public bool Visible { get { return visible; } set { visible = value; NotifyStructure(); } }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public RibbonPageGroupCollection Groups { get; private set; }
        public RibbonControl Ribbon { get; internal set; }
        public override string ToString() { return text; }
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        readonly RibbonControl owner;
        internal RibbonPageCollection(RibbonControl owner) { this.owner = owner; }
        public new void Add(RibbonPage p) { p.Ribbon = owner; base.Add(p); owner.OnPagesChanged(); }
        public new void AddRange(IEnumerable<RibbonPage> pages) { foreach (var p in pages) { p.Ribbon = owner; base.Add(p); } owner.OnPagesChanged(); }
        public new void Insert(int index, RibbonPage p) { p.Ribbon = owner; base.Insert(index, p); owner.OnPagesChanged(); }
        public new void Remove(RibbonPage p) { base.Remove(p); owner.OnPagesChanged(); }
        public RibbonPage this[string text] { get { return Find(p => p.Text == text || p.Name == text); } }
        public RibbonPage GetPageByName(string name) { return Find(p => p.Name == name); }
    }

    public class RibbonBarItems : BarItems
    {
        public new void AddRange(IEnumerable<BarItem> items) { base.AddRange(items); }
    }

    /// <summary>The menu opened by the ribbon's application button.</summary>
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public bool ShowRightPane { get; set; }
        public int RightPaneWidth { get; set; }
    }

    public enum ShowPageHeadersMode { Default = 0, Show, Hide, ShowOnMultiplePages }
    public enum RibbonControlStyle { Default = 0, Office2007, Office2010, Office2013, MacOffice, Office2019 }

    public class RibbonStatusBar : Control
    {
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    /// <summary>A ribbon: application menu, pages of groups of bar items.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip appStrip;
        readonly ToolStripDropDownButton appButton;
        readonly TabControl tabs;
        readonly Dictionary<RibbonPage, TabPage> tabPages = new Dictionary<RibbonPage, TabPage>();
        RibbonPage selectedPage;
        bool initializing, built, updatingTabs;
        object appMenu;
        string appButtonText;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Items = new RibbonBarItems();
            Dock = DockStyle.Top;
            Height = 145;
            tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (updatingTabs) return;
                var tp = tabs.SelectedTab;
                selectedPage = tp == null ? null : tp.Tag as RibbonPage;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            };
            appStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            appButton = new ToolStripDropDownButton("\u2261") { ShowDropDownArrow = false };
            appButton.DropDownOpening += (s, e) => FillApplicationMenu();
            appButton.DropDownItems.Add(new ToolStripMenuItem());
            appStrip.Items.Add(appButton);
            Controls.Add(tabs);
            Controls.Add(appStrip);
        }

        public RibbonPageCollection Pages { get; private set; }
        public RibbonBarItems Items { get; private set; }
        public object ApplicationButtonDropDownControl { get { return appMenu; } set { appMenu = value; var m = value as ApplicationMenu; if (m != null) m.Ribbon = this; } }
        public string ApplicationButtonText { get { return appButtonText; } set { appButtonText = value; appButton.Text = string.IsNullOrEmpty(value) ? "\u2261" : value; } }
        public Image ApplicationIcon { get { return appButton.Image; } set { appButton.Image = value; } }
        public string ApplicationCaption { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public bool Minimized { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool ShowExpandCollapseButton { get; set; } = true;
        public DefaultBoolean ShowCategoryInCaption { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public BarManager Manager { get; } = new BarManager();
        public event EventHandler SelectedPageChanged;

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                TabPage tp;
                if (value != null && tabPages.TryGetValue(value, out tp) && tabs.TabPages.Contains(tp)) tabs.SelectedTab = tp;
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Build(); }

        internal void OnPagesChanged() { if (!initializing && built) Build(); }

        void FillApplicationMenu()
        {
            appButton.DropDownItems.Clear();
            var menu = appMenu as PopupMenu;
            if (menu != null) BarItemView.Fill(appButton.DropDownItems, menu.ItemLinks, true, Images, LargeImages);
            if (appButton.DropDownItems.Count == 0) appButton.DropDownItems.Add(new ToolStripMenuItem { Enabled = false });
        }

        /// <summary>Makes the tab pages and group strips from Pages.</summary>
        void Build()
        {
            built = true;
            SuspendLayout();
            updatingTabs = true;
            foreach (var tp in tabPages.Values) tp.Dispose();
            tabPages.Clear();
            tabs.TabPages.Clear();
            foreach (var page in Pages)
            {
                var tp = new TabPage(page.Text) { Tag = page };
                var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (var group in page.Groups) flow.Controls.Add(BuildGroup(group));
                tp.Controls.Add(flow);
                tabPages[page] = tp;
                page.Changed -= OnPageChanged;
                page.Changed += OnPageChanged;
            }
            updatingTabs = false;
            UpdateTabs();
            ResumeLayout(true);
        }

        Control BuildGroup(RibbonPageGroup group)
        {
            var box = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(2), BorderStyle = BorderStyle.FixedSingle };
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true, CanOverflow = false, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow, BackColor = Color.Transparent };
            var caption = new Label { AutoSize = true, Anchor = AnchorStyles.None, ForeColor = SystemColors.GrayText };
            Action fill = () =>
            {
                strip.Items.Clear();
                foreach (var link in group.ItemLinks)
                {
                    if (link.Item == null) continue;
                    if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    strip.Items.Add(BarItemView.Create(link, false, true, Images, LargeImages));
                }
                caption.Text = group.Text;
                box.Visible = group.Visible;
            };
            fill();
            int linkCount = group.ItemLinks.Count;
            group.Changed += (s, e) =>
            {
                if (group.ItemLinks.Count != linkCount) { linkCount = group.ItemLinks.Count; fill(); }
                caption.Text = group.Text;
                box.Visible = group.Visible;
            };
            box.Controls.Add(strip);
            box.Controls.Add(caption);
            return box;
        }

        void OnPageChanged(object sender, EventArgs e)
        {
            var page = (RibbonPage)sender;
            TabPage tp;
            if (!tabPages.TryGetValue(page, out tp)) return;
            var flow = (FlowLayoutPanel)tp.Controls[0];
            if (flow.Controls.Count != page.Groups.Count)
            {
                flow.Controls.Clear();
                foreach (var g in page.Groups) flow.Controls.Add(BuildGroup(g));
            }
            tp.Text = page.Text;
            UpdateTabs();
        }

        /// <summary>Shows a tab for each visible page, in page order.</summary>
        void UpdateTabs()
        {
            updatingTabs = true;
            var keep = selectedPage;
            var wanted = new List<TabPage>();
            foreach (var page in Pages) { TabPage tp; if (page.Visible && tabPages.TryGetValue(page, out tp)) wanted.Add(tp); }
            bool same = wanted.Count == tabs.TabPages.Count;
            for (int i = 0; same && i < wanted.Count; i++) same = tabs.TabPages[i] == wanted[i];
            if (!same)
            {
                tabs.TabPages.Clear();
                tabs.TabPages.AddRange(wanted.ToArray());
            }
            updatingTabs = false;
            TabPage sel;
            if (keep != null && tabPages.TryGetValue(keep, out sel) && wanted.Contains(sel)) tabs.SelectedTab = sel;
            else if (tabs.TabPages.Count > 0) selectedPage = (RibbonPage)tabs.SelectedTab.Tag;
        }
    }

    /// <summary>A form that shows a ribbon at its top.</summary>
    public class RibbonForm : XtraForm
    {
        RibbonControl ribbon;
        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; if (value != null && !Controls.Contains(value)) Controls.Add(value); }
        }
        public RibbonStatusBar StatusBar { get; set; }
        public bool AllowFormGlass { get; set; }
    }
}
