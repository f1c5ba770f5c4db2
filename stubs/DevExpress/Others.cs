// Stand-in for the remaining DevExpress parts GARRERIA uses (XtraCharts, XtraBars.Docking / Alerter /
// Navigation / Docking2010, XtraNavBar, XtraPdfViewer, XtraRichEdit, XtraSpreadsheet, Pdf, Export ...)
// on System.Windows.Forms, with only the members GARRERIA calls. Written from GARRERIA's call sites;
// not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar = 0, StackedBar, FullStackedBar, SideBySideStackedBar, SideBySideFullStackedBar, Pie, Pie3D, Doughnut, Doughnut3D, Funnel, Funnel3D, Point, Bubble, Line, StepLine, Spline, ScatterLine, Area, StackedArea, FullStackedArea, SplineArea, Bar3D = 30, Line3D = 40 }
    public enum ScaleType { Qualitative = 0, Numerical = 1, DateTime = 2, Auto = 3 }
    public enum BarSeriesLabelPosition { Auto = 0, Top = 1, Center = 2, TopInside = 3, BottomInside = 4 }
    public enum PieSeriesLabelPosition { Inside = 0, Outside, TwoColumns, Radial, Tangent }
    public enum ResolveOverlappingMode { None = 0, Default, HideOverlapped, JustifyAroundPoint, JustifyAllAroundPoint }
    public enum TextOrientation { Horizontal = 0, TopToBottom = 1, BottomToTop = 2 }
    public enum FillMode { Empty = 0, Solid = 1, Gradient = 2, Hatch = 3 }

    public class ChartTitle { public string Text { get; set; } public Font Font { get; set; } public Color TextColor { get; set; } public bool Visible { get; set; } = true; }
    public class ChartTitleCollection : List<ChartTitle> { public new int Add(ChartTitle t) { base.Add(t); return Count - 1; } }
    public class Legend { public string Name { get; set; } public bool Visible { get; set; } = true; }
    public class SeriesViewBase : ISupportInitialize { public void BeginInit() { } public void EndInit() { } public Color Color { get; set; } }
    public class BarSeriesView : SeriesViewBase { }
    public class LineSeriesView : SeriesViewBase { }
    public class PieSeriesView : SeriesViewBase { }
    public class Pie3DSeriesView : PieSeriesView { }
    public class SeriesLabelBase { public string TextPattern { get; set; } public bool Visible { get; set; } = true; public TextOrientation TextOrientation { get; set; } }
    public class BarSeriesLabel : SeriesLabelBase { public BarSeriesLabelPosition Position { get; set; } }
    public class PieSeriesLabel : SeriesLabelBase { public PieSeriesLabelPosition Position { get; set; } public ResolveOverlappingMode ResolveOverlappingMode { get; set; } }
    public class PointOptions { public string Pattern { get; set; } }
    /// <summary>One colour of a palette.</summary>
    public class PaletteEntry { public PaletteEntry(Color color) { Color = color; } public Color Color { get; set; } }
    public class Palette : List<PaletteEntry> { public Palette(string name) { Name = name; } public string Name { get; private set; } }

    /// <summary>A data series: arguments and values from a data source.</summary>
    public class Series
    {
        public Series() : this(string.Empty, ViewType.Bar) { }
        public Series(string name, ViewType viewType)
        {
            Name = name; ViewType = viewType;
            View = viewType == ViewType.Pie || viewType == ViewType.Doughnut ? new PieSeriesView() : viewType == ViewType.Pie3D || viewType == ViewType.Doughnut3D ? (SeriesViewBase)new Pie3DSeriesView() : viewType == ViewType.Line || viewType == ViewType.Spline ? (SeriesViewBase)new LineSeriesView() : new BarSeriesView();
            Label = View is PieSeriesView ? (SeriesLabelBase)new PieSeriesLabel() : new BarSeriesLabel();
        }
        public string Name { get; set; }
        public ViewType ViewType { get; private set; }
        public SeriesViewBase View { get; set; }
        public SeriesLabelBase Label { get; set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public List<string> ValueDataMembers { get; } = new List<string>();
        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public PointOptions LegendPointOptions { get; } = new PointOptions();
        public PointOptions PointOptions { get; } = new PointOptions();
        public bool Visible { get; set; } = true;
        public List<KeyValuePair<string, double>> Points { get; } = new List<KeyValuePair<string, double>>();
    }

    public class SeriesTemplate : Series { }

    /// <summary>Draws its series as bars, lines or a pie from their data source.</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true); BackColor = Color.White; }
        public Legend Legend { get; } = new Legend();
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public List<Series> Series { get; } = new List<Series>();
        public Series[] SeriesSerializable { get { return Series.ToArray(); } set { Series.Clear(); if (value != null) Series.AddRange(value); Invalidate(); } }
        public SeriesTemplate SeriesTemplate { get; } = new SeriesTemplate();
        public object DataSource { get; set; }
        public string SeriesDataMember { get; set; }
        public string PaletteName { get; set; }
        public int PaletteEntriesCount { get { return Colors.Length; } }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void Animate() { Invalidate(); }
        public void RefreshData() { Invalidate(); }
        public void SaveToStream(Stream stream) { var w = new StreamWriter(stream); foreach (var s in Series) w.WriteLine(string.Join("\t", s.Name, (int)s.ViewType, s.ArgumentDataMember, string.Join(",", s.ValueDataMembers))); w.Flush(); }
        public void SaveToFile(string path) { using (var f = File.Create(path)) SaveToStream(f); }
        public void LoadFromStream(Stream stream)
        {
            var r = new StreamReader(stream);
            var list = new List<Series>();
            string line;
            while ((line = r.ReadLine()) != null)
            {
                var p = line.Split('\t');
                int vt;
                if (p.Length < 4 || !int.TryParse(p[1], out vt)) continue;
                var s = new Series(p[0], (ViewType)vt) { ArgumentDataMember = p[2] };
                s.ValueDataMembers.AddRange(p[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                list.Add(s);
            }
            if (list.Count > 0) SeriesSerializable = list.ToArray();
        }
        public void LoadFromFile(string path) { if (File.Exists(path)) using (var f = File.OpenRead(path)) LoadFromStream(f); }
        public void ShowPrintPreview() { }
        public void ExportToImage(string path, System.Drawing.Imaging.ImageFormat format) { using (var b = new Bitmap(Math.Max(1, Width), Math.Max(1, Height))) { DrawToBitmap(b, ClientRectangle); b.Save(path, format); } }

        static readonly Color[] Colors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate, Color.Teal, Color.OliveDrab };

        /// <summary>Points of a series: (argument, value) from its data source or the chart's.</summary>
        List<KeyValuePair<string, double>> PointsOf(Series s)
        {
            if (s.Points.Count > 0) return s.Points;
            var r = new List<KeyValuePair<string, double>>();
            var list = ListBindingHelper.GetList(s.DataSource ?? DataSource) as IList;
            if (list == null || s.ValueDataMembers.Count == 0) return r;
            foreach (var row in list)
            {
                object a = XtraEditors.Repository.RepositoryItemValue.Get(row, s.ArgumentDataMember);
                object v = XtraEditors.Repository.RepositoryItemValue.Get(row, s.ValueDataMembers[0]);
                double d;
                if (v != null && !(v is DBNull) && double.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                    r.Add(new KeyValuePair<string, double>(Convert.ToString(a), d));
            }
            return r;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var area = Rectangle.Inflate(ClientRectangle, -20, -20);
            int y0 = area.Top;
            foreach (var t in Titles) { TextRenderer.DrawText(g, t.Text, t.Font ?? new Font(Font, FontStyle.Bold), new Rectangle(area.Left, y0, area.Width, 20), Color.Black, TextFormatFlags.HorizontalCenter); y0 += 22; }
            area = Rectangle.FromLTRB(area.Left, y0, area.Right, area.Bottom);
            var series = Series.Where(s => s.Visible).ToList();
            if (series.Count == 0 || area.Width < 10 || area.Height < 10) return;
            var first = series[0];
            var pts = PointsOf(first);
            if (pts.Count == 0) return;
            if (first.View is PieSeriesView)
            {
                double total = pts.Sum(p => Math.Abs(p.Value));
                if (total <= 0) return;
                int d = Math.Min(area.Width / 2, area.Height);
                var pie = new Rectangle(area.Left, area.Top, d, d);
                float start = 0;
                for (int i = 0; i < pts.Count; i++)
                {
                    float sweep = (float)(360 * Math.Abs(pts[i].Value) / total);
                    using (var b = new SolidBrush(Colors[i % Colors.Length])) g.FillPie(b, pie, start, sweep);
                    TextRenderer.DrawText(g, pts[i].Key + ": " + pts[i].Value.ToString("N0"), Font, new Point(pie.Right + 10, area.Top + i * 18), Colors[i % Colors.Length]);
                    start += sweep;
                }
                return;
            }
            double max = series.SelectMany(s => PointsOf(s)).Select(p => p.Value).DefaultIfEmpty(0).Max();
            double min = Math.Min(0, series.SelectMany(s => PointsOf(s)).Select(p => p.Value).DefaultIfEmpty(0).Min());
            if (max - min <= 0) max = min + 1;
            int plotBottom = area.Bottom - 18;
            g.DrawLine(Pens.Gray, area.Left, plotBottom, area.Right, plotBottom);
            int n = pts.Count;
            float slot = area.Width / (float)n;
            for (int si = 0; si < series.Count; si++)
            {
                var sp = PointsOf(series[si]);
                using (var b = new SolidBrush(Colors[si % Colors.Length]))
                using (var pen = new Pen(Colors[si % Colors.Length], 2))
                {
                    PointF? prev = null;
                    for (int i = 0; i < sp.Count && i < n; i++)
                    {
                        float h = (float)((sp[i].Value - min) / (max - min) * (plotBottom - area.Top));
                        float x = area.Left + i * slot;
                        if (series[si].View is LineSeriesView)
                        {
                            var p = new PointF(x + slot / 2, plotBottom - h);
                            if (prev.HasValue) g.DrawLine(pen, prev.Value, p);
                            prev = p;
                        }
                        else
                        {
                            float w = slot * 0.8f / series.Count;
                            g.FillRectangle(b, x + slot * 0.1f + si * w, plotBottom - h, Math.Max(1, w - 1), h);
                        }
                        if (si == 0) TextRenderer.DrawText(g, sp[i].Key, Font, new Rectangle((int)x, plotBottom + 2, (int)slot, 16), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                    }
                }
            }
        }
    }
}

namespace DevExpress.XtraCharts.Designer
{
    /// <summary>Chart editing window: lists the chart's series.</summary>
    public class ChartDesigner
    {
        readonly ChartControl chart;
        public ChartDesigner(object chart) { this.chart = chart as ChartControl; }
        public DialogResult ShowDialog()
        {
            using (var f = new Form { Text = "Chart", Size = new Size(400, 300), StartPosition = FormStartPosition.CenterParent })
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                if (chart != null) foreach (var s in chart.Series) list.Items.Add(s.Name + " (" + s.ViewType + ")");
                f.Controls.Add(list);
                return f.ShowDialog();
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton = 0, CheckButton = 1 }
    public interface IButton { string Caption { get; } bool Visible { get; } }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float = 0, Top = 1, Bottom = 2, Left = 3, Right = 4, Fill = 5 }
    public enum DockVisibility { Visible = 0, Hidden = 1, AutoHide = 2 }

    public class CustomHeaderButtonImageOptions : ImageOptions { }

    public class CustomHeaderButton : Docking2010.IButton
    {
        public CustomHeaderButton() { }
        public CustomHeaderButton(string caption, bool isChecked, CustomHeaderButtonImageOptions imageOptions, Docking2010.ButtonStyle style, string toolTip, int width, bool enabled, object superTip, bool useCaption, bool isLeft, bool visible, SerializableAppearanceObject appearance, object tag, int groupIndex)
        { Caption = caption; Checked = isChecked; ImageOptions = imageOptions; Style = style; ToolTip = toolTip; Enabled = enabled; Visible = visible; Tag = tag; }
        public string Caption { get; set; }
        public bool Checked { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public CustomHeaderButtonImageOptions ImageOptions { get; set; }
        public Docking2010.ButtonStyle Style { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }

    public class DockPanelOptions { public bool ShowCloseButton { get; set; } = true; public bool ShowAutoHideButton { get; set; } = true; public bool ShowMaximizeButton { get; set; } = true; public bool AllowFloating { get; set; } = true; }

    /// <summary>A panel docked at a side of the form, holding a ControlContainer.</summary>
    public class DockPanel : Panel
    {
        DockVisibility visibility;
        public DockPanel() { }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public Size FloatSize { get; set; }
        public bool FloatVertical { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public List<CustomHeaderButton> CustomHeaderButtons { get; } = new List<CustomHeaderButton>();
        public ControlContainer ControlContainer { get { return Controls.OfType<ControlContainer>().FirstOrDefault(); } }
        public new DockingStyle Dock
        {
            get { var d = base.Dock; return d == DockStyle.Top ? DockingStyle.Top : d == DockStyle.Bottom ? DockingStyle.Bottom : d == DockStyle.Left ? DockingStyle.Left : d == DockStyle.Right ? DockingStyle.Right : d == DockStyle.Fill ? DockingStyle.Fill : DockingStyle.Float; }
            set { base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None; }
        }
        public DockVisibility Visibility { get { return visibility; } set { visibility = value; Visible = value != DockVisibility.Hidden; } }
        public event EventHandler ClosingPanel;
        public event EventHandler ClosedPanel;
        public void Close() { ClosingPanel?.Invoke(this, EventArgs.Empty); Visibility = DockVisibility.Hidden; ClosedPanel?.Invoke(this, EventArgs.Empty); }
        public void Show() { Visibility = DockVisibility.Visible; }
    }

    public class ControlContainer : Panel { }
    public class AutoHideContainer : Panel { }

    public class DockPanelCollection : List<DockPanel>
    {
        public new void AddRange(IEnumerable<DockPanel> panels) { base.AddRange(panels); }
        public DockPanel this[string name] { get { return Find(p => p.Name == name); } }
    }

    public class DockManager : Component, ISupportInitialize
    {
        Control form;
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public Control Form { get { return form; } set { form = value; } }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        public DockPanelCollection Panels { get { return RootPanels; } }
        public Helpers.StringUniqueCollection TopZIndexControls { get; } = new Helpers.StringUniqueCollection();
        public List<AutoHideContainer> AutoHideContainers { get; } = new List<AutoHideContainer>();
        public void BeginInit() { }
        public void EndInit() { }
        public DockPanel AddPanel(DockingStyle dock) { var p = new DockPanel { Dock = dock }; p.Controls.Add(new ControlContainer { Dock = DockStyle.Fill }); RootPanels.Add(p); form?.Controls.Add(p); return p; }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public class StringUniqueCollection : List<string>
    {
        public new void AddRange(IEnumerable<string> items) { foreach (var s in items) if (!Contains(s)) Add(s); }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormCloseReason { UserClosing = 0, Programmatic = 1, TimeOut = 2 }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class AlertButton
    {
        public AlertButton() { }
        public AlertButton(Image image) { Image = image; }
        public Image Image { get; set; }
        public string Hint { get; set; }
        public string Name { get; set; }
        public bool Down { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class AlertButtonCollection : List<AlertButton>
    {
        public AlertButton PinButton { get; } = new AlertButton { Name = "pin" };
        public AlertButton CloseButton { get; } = new AlertButton { Name = "close" };
    }

    public class AlertViewInfo
    {
        readonly AlertForm form;
        internal AlertViewInfo(AlertForm form) { this.form = form; }
        public Rectangle CaptionRectangle { get { return new Rectangle(8, 6, Math.Max(0, form.ClientSize.Width - 16), 20); } }
        public Rectangle TextRectangle { get { return new Rectangle(8, 28, Math.Max(0, form.ClientSize.Width - 16), Math.Max(0, form.ClientSize.Height - 34)); } }
    }

    /// <summary>A small window shown near the bottom right of the screen.</summary>
    public class AlertForm : Form
    {
        readonly Label caption, text;
        internal AlertForm(AlertControl owner, AlertInfo info)
        {
            Owner_ = owner;
            Info = info;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 120);
            caption = new Label { AutoSize = false, Font = new Font(Font, FontStyle.Bold) };
            text = new Label { AutoSize = false };
            Controls.Add(caption);
            Controls.Add(text);
            ViewInfo = new AlertViewInfo(this);
        }
        internal AlertControl Owner_ { get; private set; }
        public AlertInfo Info { get; private set; }
        public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
        public AlertViewInfo ViewInfo { get; private set; }
        public bool AllowHtmlText { get; set; }
        public double OpacityLevel { get { return Opacity; } set { Opacity = Math.Max(0.05, Math.Min(1, value)); } }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            caption.Bounds = ViewInfo.CaptionRectangle; caption.Text = Info.Caption;
            text.Bounds = ViewInfo.TextRectangle; text.Text = Info.Text;
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(wa.Right - Width - 8, wa.Bottom - Height - 8);
        }
    }

    public class AlertFormList : List<AlertForm> { }

    public class AlertFormEventArgs : EventArgs
    {
        public AlertFormEventArgs(AlertForm form) { AlertForm = form; }
        public AlertForm AlertForm { get; private set; }
        public AlertInfo Info { get { return AlertForm.Info; } }
    }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

    public class AlertFormClosingEventArgs : CancelEventArgs
    {
        public AlertFormClosingEventArgs(AlertForm form, AlertFormCloseReason reason) { AlertForm = form; CloseReason = reason; }
        public AlertForm AlertForm { get; private set; }
        public AlertFormCloseReason CloseReason { get; private set; }
    }
    public delegate void AlertFormClosingEventHandler(object sender, AlertFormClosingEventArgs e);

    public class AlertButtonClickEventArgs : EventArgs
    {
        public AlertButtonClickEventArgs(AlertButton button, AlertForm form) { Button = button; AlertForm = form; }
        public AlertButton Button { get; private set; }
        public AlertForm AlertForm { get; private set; }
        public string ButtonName { get { return Button == null ? string.Empty : Button.Name ?? string.Empty; } }
    }
    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);

    public class AlertButtonDownChangedEventArgs : AlertButtonClickEventArgs
    {
        public AlertButtonDownChangedEventArgs(AlertButton button, AlertForm form) : base(button, form) { }
        public bool Down { get { return Button != null && Button.Down; } }
    }
    public delegate void AlertButtonDownChangedEventHandler(object sender, AlertButtonDownChangedEventArgs e);

    /// <summary>Shows alert windows; raises BeforeFormShow / FormClosing / ButtonClick.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public AlertFormList AlertFormList { get; } = new AlertFormList();
        public List<AlertButton> Buttons { get; } = new List<AlertButton>();
        public int AutoFormDelay { get; set; } = 7000;
        public bool AutoHeight { get; set; }
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowPinButton { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;
        public bool AllowHtmlText { get; set; }
        public event AlertFormEventHandler BeforeFormShow;
        public event AlertFormEventHandler FormLoad;
        public event AlertFormClosingEventHandler FormClosing;
        public event AlertButtonClickEventHandler ButtonClick;
        public event AlertButtonDownChangedEventHandler ButtonDownChanged;
        public event AlertClickEventHandler AlertClick;

        public void Show(Form owner) { Show(owner, string.Empty, string.Empty); }
        public void Show(Form owner, string caption, string text) { Show(owner, new AlertInfo(caption, text)); }
        public void Show(Form owner, string caption, string text, Image image) { Show(owner, new AlertInfo(caption, text) { Image = image }); }
        public void Show(Form owner, AlertInfo info)
        {
            var f = new AlertForm(this, info);
            f.Buttons.AddRange(Buttons);
            var strip = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 26, FlowDirection = FlowDirection.RightToLeft };
            foreach (var b in Buttons)
            {
                var captured = b;
                var btn = new Button { Image = b.Image, Width = 28, Height = 22, FlatStyle = FlatStyle.Flat };
                btn.Click += (s, e) => ButtonClick?.Invoke(this, new AlertButtonClickEventArgs(captured, f));
                strip.Controls.Add(btn);
            }
            if (ShowPinButton)
            {
                var pin = new CheckBox { Text = "Pin", Appearance = Appearance.Button, AutoSize = true };
                pin.CheckedChanged += (s, e) => { f.Buttons.PinButton.Down = pin.Checked; ButtonDownChanged?.Invoke(this, new AlertButtonDownChangedEventArgs(f.Buttons.PinButton, f)); };
                strip.Controls.Add(pin);
            }
            f.Controls.Add(strip);
            f.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info, f));
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(f));
            bool programmatic = false;
            f.FormClosing += (s, e) =>
            {
                var a = new AlertFormClosingEventArgs(f, programmatic || e.CloseReason != CloseReason.UserClosing ? AlertFormCloseReason.Programmatic : AlertFormCloseReason.UserClosing);
                FormClosing?.Invoke(this, a);
                if (a.Cancel) { e.Cancel = true; programmatic = false; }
            };
            f.FormClosed += (s, e) => AlertFormList.Remove(f);
            AlertFormList.Add(f);
            FormLoad?.Invoke(this, new AlertFormEventArgs(f));
            if (owner != null) f.Show(owner); else f.Show();
            if (AutoFormDelay > 0)
            {
                var t = new Timer { Interval = AutoFormDelay };
                t.Tick += (s, e) => { if (f.Buttons.PinButton.Down) return; t.Dispose(); programmatic = true; if (!f.IsDisposed) f.Close(); };
                t.Start();
            }
        }
    }

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info, AlertForm form) { Info = info; AlertForm = form; }
        public AlertInfo Info { get; private set; }
        public AlertForm AlertForm { get; private set; }
    }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
}

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
        public string PageText { get; set; }
        public Image Image { get; set; }
    }

    public class NavigationPage : NavigationPageBase
    {
        public List<Docking2010.IButton> CustomHeaderButtons { get; } = new List<Docking2010.IButton>();
    }

    public class NavigationPageCollection : List<NavigationPageBase>
    {
        readonly NavigationPane owner;
        internal NavigationPageCollection(NavigationPane owner) { this.owner = owner; }
        public new void Add(NavigationPageBase p) { base.Add(p); owner.SyncPages(); }
        public new void AddRange(IEnumerable<NavigationPageBase> pages) { base.AddRange(pages); owner.SyncPages(); }
    }

    public class PageProperties
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCollapseButton { get; set; } = true;
        public bool ShowExpandButton { get; set; } = true;
    }

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; private set; }
        public NavigationPageBase Page { get; private set; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    /// <summary>Page buttons on the left; the selected page fills the rest.</summary>
    public class NavigationPane : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 40, FlowDirection = FlowDirection.TopDown };
        NavigationPageBase selected;
        public NavigationPane() { Pages = new NavigationPageCollection(this); Controls.Add(buttons); }
        public NavigationPageCollection Pages { get; private set; }
        public PageProperties PageProperties { get; } = new PageProperties();
        public Size RegularSize { get; set; }
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        public NavigationPageBase SelectedPage
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                var old = selected;
                selected = value;
                foreach (var p in Pages) { p.Visible = p == value; if (p == value) { p.Dock = DockStyle.Fill; p.BringToFront(); } }
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }
        public int SelectedPageIndex { get { return Pages.IndexOf(selected); } set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; } }
        public void BeginInit() { }
        public void EndInit() { SyncPages(); }
        internal void SyncPages()
        {
            buttons.Controls.Clear();
            foreach (var p in Pages)
            {
                var captured = p;
                var b = new Button { Text = string.IsNullOrEmpty(p.PageText) ? p.Caption : p.PageText, Width = 36, Height = 80, Image = p.Image };
                b.Click += (s, e) => SelectedPage = captured;
                buttons.Controls.Add(b);
                if (!Controls.Contains(p)) Controls.Add(p);
            }
            if (selected == null && Pages.Count > 0) SelectedPage = Pages[0];
        }
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default = 0, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
    public enum SkinExplorerBarViewScrollStyle { Default = 0, ScrollButtons, ScrollBar, ScrollUpDown }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarItem : Component
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public int SmallImageIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        internal void RaiseLinkClicked(NavBarItemLink link) { LinkPressed?.Invoke(this, new NavBarLinkEventArgs(link)); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
    }

    public class NavBarItemLinkCollection : List<NavBarItemLink>
    {
        readonly NavBarGroup owner;
        internal NavBarItemLinkCollection(NavBarGroup owner) { this.owner = owner; }
        public new void Add(NavBarItemLink l) { l.Group = owner; base.Add(l); }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
        public new void AddRange(IEnumerable<NavBarItemLink> links) { foreach (var l in links) Add(l); }
    }

    public class NavBarGroup : Component
    {
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Expanded { get; set; }
        public bool Visible { get; set; } = true;
        public bool NavigationPaneVisible { get; set; } = true;
        public NavBarGroupStyle GroupStyle { get; set; }
        public int SmallImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public NavBarItemLinkCollection ItemLinks { get; private set; }
        public object Tag { get; set; }
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public new void Add(NavBarGroup g) { base.Add(g); owner.Rebuild(); }
        public NavBarGroup Add(string caption) { var g = new NavBarGroup(caption); Add(g); return g; }
        public NavBarGroup this[string name] { get { return Find(g => g.Name == name || g.Caption == name); } }
        public new void AddRange(IEnumerable<NavBarGroup> groups) { base.AddRange(groups); owner.Rebuild(); }
    }

    public class NavBarItemCollection : List<NavBarItem>
    {
        public NavBarItem Add(string caption) { var i = new NavBarItem(caption); Add(i); return i; }
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; } = 180;
        public bool ShowExpandButton { get; set; } = true;
        public bool ShowOverflowPanel { get; set; } = true;
        public bool ShowSplitter { get; set; } = true;
        public bool ShowGroupImageInHeader { get; set; }
    }

    /// <summary>Groups of link items, shown as a tree of captions; clicking a link raises LinkClicked.</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, ShowLines = false, FullRowSelect = true, HideSelection = false };
        bool initializing;
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Controls.Add(tree);
            tree.NodeMouseClick += (s, e) =>
            {
                var link = e.Node.Tag as NavBarItemLink;
                if (link != null) { link.Item.RaiseLinkClicked(link); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link)); }
                var g = e.Node.Tag as NavBarGroup;
                if (g != null) ActiveGroup = g;
            };
        }
        public NavBarGroupCollection Groups { get; private set; }
        public NavBarItemCollection Items { get; } = new NavBarItemCollection();
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public object View { get; set; }
        public NavBarGroup ActiveGroup { get; set; }
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public SkinExplorerBarViewScrollStyle SkinExplorerBarViewScrollStyle { get; set; }
        public string ContentButtonHint { get; set; }
        public Control DesignSurfaceControl { get; set; }
        public bool HideGroupCaptions { get; set; }
        public object LargeImages { get; set; }
        public object SmallImages { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public event NavBarLinkEventHandler LinkClicked;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }

        internal void Rebuild()
        {
            if (initializing) return;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (var g in Groups.Where(g => g.Visible))
            {
                var gn = new TreeNode(g.Caption ?? g.Name) { Tag = g, NodeFont = new Font(Font, FontStyle.Bold) };
                foreach (var l in g.ItemLinks.Where(l => l.Item.Visible)) gn.Nodes.Add(new TreeNode(l.Item.Caption ?? l.Item.Name) { Tag = l, ToolTipText = l.Item.Hint });
                tree.Nodes.Add(gn);
                gn.Expand();
            }
            tree.EndUpdate();
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class BaseViewInfoRegistrator { }
    public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator { }
    public class SkinExplorerBarViewInfoRegistrator : BaseViewInfoRegistrator { }
    public class NavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator { }
}

namespace DevExpress.XtraPdfViewer
{
    /// <summary>Holds a PDF document; shows its size and can save or hand it to the system viewer.</summary>
    public class PdfViewer : Control
    {
        byte[] data;
        readonly Label info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        public PdfViewer() { Controls.Add(info); }
        public string DocumentCreator { get; set; }
        public string DocumentProducer { get; set; }
        public string DocumentFilePath { get; private set; }
        public bool IsDocumentOpened { get { return data != null; } }
        public void LoadDocument(Stream stream) { var ms = new MemoryStream(); stream.CopyTo(ms); data = ms.ToArray(); info.Text = "PDF document (" + data.Length + " bytes)"; }
        public void LoadDocument(string path) { DocumentFilePath = path; using (var f = File.OpenRead(path)) LoadDocument(f); }
        public bool SaveDocument(string path) { if (data == null) return false; File.WriteAllBytes(path, data); return true; }
        public void SaveDocument(Stream stream) { if (data != null) stream.Write(data, 0, data.Length); }
        public void CloseDocument() { data = null; info.Text = string.Empty; }
        public void ClearSelection() { }
        public void Print()
        {
            if (data == null) return;
            string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(tmp, data);
            try { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(tmp) { UseShellExecute = true }); } catch (Exception) { }
        }
    }
}

namespace DevExpress.XtraRichEdit
{
    /// <summary>Rich text box that loads RTF or plain text files.</summary>
    public class RichEditControl : RichTextBox
    {
        public bool LoadDocument(string path)
        {
            if (!File.Exists(path)) return false;
            try { LoadFile(path, path.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase) ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText); }
            catch (Exception) { Text = File.ReadAllText(path); }
            return true;
        }
        public void SaveDocument(string path) { SaveFile(path, path.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase) ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.PlainText); }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : DataGridView { }
    public class SpreadsheetFormulaBar : TextBox { public SpreadsheetControl SpreadsheetControl { get; set; } }
}

namespace DevExpress.Pdf
{
    /// <summary>Drawing surface of a PDF page (drawn through System.Drawing).</summary>
    public class PdfGraphics : IDisposable
    {
        readonly Graphics g;
        public PdfGraphics(Graphics g) { this.g = g; }
        public void DrawString(string text, Font font, SolidBrush brush, float x, float y) { g?.DrawString(text, font, brush, x, y); }
        public void DrawString(string text, Font font, SolidBrush brush, int x, int y) { g?.DrawString(text, font, brush, x, y); }
        public void Dispose() { }
    }
}

namespace DevExpress.Export
{
    public class XlFormattingObject { }
}

namespace DevExpress.DataAccess.Native.Json
{
    public class JArray : List<object> { }
}

namespace DevExpress.XtraReports.UserDesigner.Native
{
    public class PropertyGridService { }
}
