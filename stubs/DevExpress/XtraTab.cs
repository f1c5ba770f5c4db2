// Stand-in for DevExpress.XtraTab on System.Windows.Forms (a TabControl whose pages can be hidden),
// with only the members GARRERIA calls. Written from GARRERIA's call sites; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top = 0, Bottom = 1, Left = 2, Right = 3 }
    public enum TabOrientation { Default = 0, Horizontal = 1, Vertical = 2 }
    public enum TabButtonShowMode { Default = 0, Always, Never, WhenNeeded, ActiveTabOnly }
    public enum TabPageImagePosition { None = 0, Near, Center, Far }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage page) { Page = page; PageIndex = page == null ? -1 : page.TabIndexInControl; }
        public XtraTabPage Page { get; private set; }
        public int PageIndex { get; private set; }
    }
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public class TabPageCancelEventArgs : TabPageEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page) : base(page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A page; hidden pages (PageVisible = false) are taken out of the tab strip.</summary>
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public bool PageVisible { get { return pageVisible; } set { pageVisible = value; OwnerControl?.SyncPages(); } }
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
        public Image Image { get; set; }
        public int TabPageWidth { get; set; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public XtraTabControl TabControl { get { return OwnerControl; } }
        internal XtraTabControl OwnerControl { get; set; }
        internal int TabIndexInControl { get { return OwnerControl == null ? -1 : OwnerControl.TabPages.IndexOf(this); } }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return pages.Count; } }
        public XtraTabPage this[int index] { get { return pages[index]; } }
        public XtraTabPage Add(XtraTabPage page) { Insert(pages.Count, page); return page; }
        public XtraTabPage Add(string text) { return Add(new XtraTabPage(text)); }
        public void AddRange(XtraTabPage[] items) { foreach (var p in items) { p.OwnerControl = owner; pages.Add(p); } owner.SyncPages(); }
        public void Insert(int index, XtraTabPage page) { page.OwnerControl = owner; pages.Insert(Math.Min(index, pages.Count), page); owner.SyncPages(); }
        public void Remove(XtraTabPage page) { if (pages.Remove(page)) { page.OwnerControl = null; owner.SyncPages(); } }
        public void RemoveAt(int index) { Remove(pages[index]); }
        public void Clear() { foreach (var p in pages) p.OwnerControl = null; pages.Clear(); owner.SyncPages(); }
        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public bool Contains(XtraTabPage page) { return pages.Contains(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    /// <summary>Tab control over System.Windows.Forms.TabControl.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage lastSelected;
        bool syncing;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        public new XtraTabPageCollection TabPages { get; private set; }
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && base.TabPages.Contains(value)) SelectedTab = value; }
        }
        public int SelectedTabPageIndex
        {
            get { var p = SelectedTabPage; return p == null ? -1 : TabPages.IndexOf(p); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }
        public TabHeaderLocation HeaderLocation
        {
            get { return (TabHeaderLocation)(int)Alignment; }
            set { Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top; }
        }
        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public DefaultBoolean ShowTabHeader { get { return ItemSize.Height <= 1 ? DefaultBoolean.False : DefaultBoolean.Default; } set { if (value == DefaultBoolean.False) { Appearance = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; } } }
        public TabButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public string PaintStyleName { get; set; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }
        public bool MultiLine { get { return Multiline; } set { Multiline = value; } }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public new event TabPageEventHandler Selected;
        public new event TabPageCancelEventHandler Selecting;
        public new event TabPageCancelEventHandler Deselecting;
        public new event TabPageEventHandler Deselected;
        public event EventHandler CloseButtonClick;

        public void BeginInit() { }
        public void EndInit() { SyncPages(); }

        /// <summary>Shows the visible pages, in collection order.</summary>
        internal void SyncPages()
        {
            if (syncing) return;
            syncing = true;
            try
            {
                var sel = SelectedTab;
                int i = 0;
                foreach (var p in TabPages)
                {
                    bool shown = base.TabPages.Contains(p);
                    if (p.PageVisible)
                    {
                        if (!shown) base.TabPages.Insert(Math.Min(i, base.TabPages.Count), p);
                        else if (base.TabPages.IndexOf(p) != i) { base.TabPages.Remove(p); base.TabPages.Insert(Math.Min(i, base.TabPages.Count), p); }
                        i++;
                    }
                    else if (shown) base.TabPages.Remove(p);
                }
                for (int k = base.TabPages.Count - 1; k >= 0; k--)
                {
                    var xp = base.TabPages[k] as XtraTabPage;
                    if (xp == null || !TabPages.Contains(xp)) base.TabPages.RemoveAt(k);
                }
                if (sel != null && base.TabPages.Contains(sel)) SelectedTab = sel;
            }
            finally { syncing = false; }
            if (SelectedTabPage != lastSelected) OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing) return;
            var page = e.TabPage as XtraTabPage;
            var c = new TabPageCancelEventArgs(page);
            Selecting?.Invoke(this, c);
            var ch = new TabPageChangingEventArgs(lastSelected, page);
            SelectedPageChanging?.Invoke(this, ch);
            if (c.Cancel || ch.Cancel || (page != null && !page.PageEnabled)) e.Cancel = true;
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            if (syncing) return;
            var c = new TabPageCancelEventArgs(e.TabPage as XtraTabPage);
            Deselecting?.Invoke(this, c);
            if (c.Cancel) e.Cancel = true;
        }

        protected override void OnDeselected(TabControlEventArgs e) { base.OnDeselected(e); Deselected?.Invoke(this, new TabPageEventArgs(e.TabPage as XtraTabPage)); }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            if (page == lastSelected) return;
            var prev = lastSelected;
            lastSelected = page;
            Selected?.Invoke(this, new TabPageEventArgs(page));
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }
    }
}
