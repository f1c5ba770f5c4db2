/*
 * Extends the DevExpress chart control and adds two small option classes for bar label settings.
 * FTChartControl runs designer-style setup that names the legend and starts with no series. It
 * also offers a static helper that appends a title to any chart. ChartBarLabelPositionItem and
 * ChartBarLabelOrientationTextItem each pair a DevExpress enum value with a display name and keep
 * shared preset instances in static lists. Their ToString returns that name, so a control that
 * lists the items shows readable text, and their lookup methods scan the lists and return the
 * shared preset, or null when nothing matches.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using System.Collections.Generic;
using System.ComponentModel;

namespace GARRERIA.Base.Controls
{
    /// <summary>
    /// ใช้ DevExpress 20.2 only
    /// </summary>
    public class FTChartControl : ChartControl
    {
        // DevExpress Chart ChartControl
        // https://docs.devexpress.com/WindowsForms/8829/controls-and-libraries/charts
        // ChartControl.Titles Collection
        // https://docs.devexpress.com/WindowsForms/DevExpress.XtraCharts.ChartControl.Titles

        private BarManager _barManager;
        private PopupMenu popupManager;

        private IContainer components;

        public FTChartControl() : base()
        {
            InitializeComponent();
        }

        public BarManager barManager
        {
            get { return _barManager; }
            set { _barManager = value; }
        }
        public static void SetTitleChart(ChartControl chart, string titlename)
        {
            // A null chart is ignored. Otherwise a new title is appended after any existing ones,
            // so calling this twice on the same chart leaves two titles rather than replacing the
            // first.
            if (chart != null)
            {
                ChartTitle newTitle = new ChartTitle();
                newTitle.Text = titlename;
                int indTitle = chart.Titles.Add(newTitle);
            }
        }

        /// <summary>
        /// The container is disposed only on an explicit dispose and only when one exists.
        /// base.Dispose runs in every case, so the chart still releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// BeginInit and EndInit bracket the settings so the chart applies them as one batch, and
        /// SuspendLayout with ResumeLayout(false) holds layout off until the end. The empty
        /// SeriesSerializable array means a new control carries no series.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // FTChartControl
            // 
            this.Legend.Name = "chartLegend";
            this.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
    /// <summary>
    /// Bar Series LabelPosition
    /// </summary>
    public class ChartBarLabelPositionItem
    {
        /// <summary>
        /// Shared presets: the lists and the lookup below hand back these same instances, so items
        /// can be compared by reference.
        /// </summary>
        public static ChartBarLabelPositionItem topInsidePositionList =
            new ChartBarLabelPositionItem(BarSeriesLabelPosition.TopInside, "Top Inside");
        public static ChartBarLabelPositionItem centerPositionList =
            new ChartBarLabelPositionItem(BarSeriesLabelPosition.Center, "Center");
        public static ChartBarLabelPositionItem bottomInsidePositionList =
            new ChartBarLabelPositionItem(BarSeriesLabelPosition.BottomInside, "Bottom Inside");
        public static ChartBarLabelPositionItem topPositionList =
            new ChartBarLabelPositionItem(BarSeriesLabelPosition.Top, "Top");

        private BarSeriesLabelPosition _position;
        private string _name;

        /// <summary>
        /// Static fields initialize in declaration order, so the presets above must stay declared
        /// before this list or it would hold nulls. The stacked list offers only the three inside
        /// positions and leaves out Top.
        /// </summary>
        public static List<ChartBarLabelPositionItem> stackedPositionsList = new List<ChartBarLabelPositionItem>()
            {
                topInsidePositionList,
                centerPositionList,
                bottomInsidePositionList
            };
        public static List<ChartBarLabelPositionItem> allPositionsList = new List<ChartBarLabelPositionItem>()
            {
                topPositionList,
                topInsidePositionList,
                centerPositionList,
                bottomInsidePositionList
            };
        /// <summary>
        /// Returns the shared list itself, not a copy, so adding or removing items through it
        /// changes the choices for every caller.
        /// </summary>
        public static List<ChartBarLabelPositionItem> StackedPositions
        {
            get { return stackedPositionsList; }
        }
        public static List<ChartBarLabelPositionItem> AllPositions
        {
            get { return allPositionsList; }
        }
        /// <summary>
        /// Scans the four presets in order. For example, TopInside returns topInsidePositionList,
        /// while any enum value not among them returns null, so callers must check for null.
        /// </summary>
        public static ChartBarLabelPositionItem GetItemByPosition(BarSeriesLabelPosition position)
        {
            foreach (ChartBarLabelPositionItem item in AllPositions)
            {
                if (item.Position.Equals(position))
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Position and Name have private setters, so an item is fixed once it is built.
        /// </summary>
        public ChartBarLabelPositionItem(BarSeriesLabelPosition labelPosition, string labelName)
        {
            this.Position = labelPosition;
            Name = labelName;
        }

        public BarSeriesLabelPosition Position
        {
            get { return _position; }
            private set { _position = value; }
        }

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        public override string ToString()
        {
            return Name;
        }
    }
    /// <summary>
    /// Chart Label text direction
    /// </summary>
    public class ChartBarLabelOrientationTextItem
    {
        public static ChartBarLabelOrientationTextItem BottomToTopOrientation =
            new ChartBarLabelOrientationTextItem(TextOrientation.BottomToTop, "BottomToTop");
        public static ChartBarLabelOrientationTextItem TopToBottomOrientation =
            new ChartBarLabelOrientationTextItem(TextOrientation.TopToBottom, "TopToBottom");
        public static ChartBarLabelOrientationTextItem HorizontalOrientation =
            new ChartBarLabelOrientationTextItem(TextOrientation.Horizontal, "Horizontal");

        private TextOrientation _textOrientation;
        private string _name;

        /// <summary>
        /// Like the position lists, this depends on the three presets above being initialized
        /// first.
        /// </summary>
        public static List<ChartBarLabelOrientationTextItem> GetAllOrientationList = new List<ChartBarLabelOrientationTextItem>()
            {
                BottomToTopOrientation,
                TopToBottomOrientation,
                HorizontalOrientation
            };
        /// <summary>
        /// Despite its name, this matches on the ChartTextOrientation of the given item and returns
        /// the shared preset. A separately built Horizontal item maps to HorizontalOrientation,
        /// while a null argument or an unmatched value returns null.
        /// </summary>
        public static ChartBarLabelOrientationTextItem GetItemByPosition(ChartBarLabelOrientationTextItem orientationitem)
        {
            foreach (ChartBarLabelOrientationTextItem item in GetAllOrientationList)
            {
                if (orientationitem != null && item.ChartTextOrientation.Equals(orientationitem.ChartTextOrientation))
                    return item;
            }
            return null;
        }
        public ChartBarLabelOrientationTextItem(TextOrientation textOrientation, string labelName)
        {
            ChartTextOrientation = textOrientation;
            Name = labelName;
        }

        public TextOrientation ChartTextOrientation
        {
            get { return _textOrientation; }
            private set { _textOrientation = value; }
        }

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }


        public override string ToString()
        {
            return Name;
        }
    }

}
