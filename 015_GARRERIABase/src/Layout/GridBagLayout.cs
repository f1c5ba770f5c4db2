namespace GARRERIA.Base.Layout
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Where a control sits inside its cell when it is smaller than the cell.</summary>
    public enum AnchorTypes
    {
        Center = 0,
        North = 1,
        NorthEast = 2,
        East = 3,
        SouthEast = 4,
        South = 5,
        SouthWest = 6,
        West = 7,
        NorthWest = 8,
    }

    /// <summary>In which directions a control is stretched to fill its cell.</summary>
    public enum FillType
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3,
    }

    /// <summary>Space kept free around a control inside its cell.</summary>
    [Serializable]
    public class Insets
    {
        public Insets()
        {
        }

        public Insets(int left, int top, int right, int bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}", this.Left, this.Top, this.Right, this.Bottom);
        }
    }

    /// <summary>
    /// The cell of a control in a GridBagLayout: its column and row, how many cells it spans, how
    /// extra space is shared, and how the control fills its cell.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(GridBagConstraintsConverter))]
    public class GridBagConstraints
    {
        private Insets insets = new Insets();

        public GridBagConstraints()
        {
            this.CellSpanX = 1;
            this.CellSpanY = 1;
            this.IsEmpty = true;
        }

        public GridBagConstraints(int gridPosX, int gridPosY, int cellSpanX, int cellSpanY, double weightX, double weightY,
            AnchorTypes anchor, FillType fill, Insets insets, int ipadX, int ipadY, bool isEmpty)
        {
            this.GridPosX = gridPosX;
            this.GridPosY = gridPosY;
            this.CellSpanX = cellSpanX;
            this.CellSpanY = cellSpanY;
            this.WeightX = weightX;
            this.WeightY = weightY;
            this.Anchor = anchor;
            this.Fill = fill;
            this.Insets = insets;
            this.IpadX = ipadX;
            this.IpadY = ipadY;
            this.IsEmpty = isEmpty;
        }

        [DefaultValue(0)] public int GridPosX { get; set; }
        [DefaultValue(0)] public int GridPosY { get; set; }
        [DefaultValue(1)] public int CellSpanX { get; set; }
        [DefaultValue(1)] public int CellSpanY { get; set; }
        [DefaultValue(0.0)] public double WeightX { get; set; }
        [DefaultValue(0.0)] public double WeightY { get; set; }
        [DefaultValue(AnchorTypes.Center)] public AnchorTypes Anchor { get; set; }
        [DefaultValue(FillType.None)] public FillType Fill { get; set; }
        [DefaultValue(0)] public int IpadX { get; set; }
        [DefaultValue(0)] public int IpadY { get; set; }
        [Browsable(false)] public bool IsEmpty { get; set; }

        public Insets Insets
        {
            get { return this.insets; }
            set { this.insets = value ?? new Insets(); }
        }

        private bool ShouldSerializeInsets()
        {
            return this.insets.Left != 0 || this.insets.Top != 0 || this.insets.Right != 0 || this.insets.Bottom != 0;
        }

        internal GridBagConstraints Clone()
        {
            return new GridBagConstraints(this.GridPosX, this.GridPosY, this.CellSpanX, this.CellSpanY, this.WeightX, this.WeightY,
                this.Anchor, this.Fill, new Insets(this.insets.Left, this.insets.Top, this.insets.Right, this.insets.Bottom),
                this.IpadX, this.IpadY, false);
        }
    }

    /// <summary>
    /// Lays the container's controls out on a grid of columns and rows: each control takes the
    /// cell its constraints name. A column is as wide as its widest control (plus IpadX and the
    /// insets), a row as high as its highest; space left over goes to the columns and rows by
    /// their weights.
    /// </summary>
    public class GridBagLayout : LayoutManager
    {
        private readonly Dictionary<Control, GridBagConstraints> constraints = new Dictionary<Control, GridBagConstraints>();
        private readonly Dictionary<Control, Size> preferred = new Dictionary<Control, Size>();
        private bool laying;

        public GridBagLayout()
        {
        }

        public GridBagLayout(Control container)
        {
            this.ContainerControl = container;
        }

        /// <summary>Gives the control a copy of the constraints, so one object can be reused.</summary>
        public void SetConstraints(Control control, GridBagConstraints constraints)
        {
            this.constraints[control] = constraints.Clone();
            this.preferred[control] = control.Size;
            this.LayoutContainer();
        }

        public GridBagConstraints GetConstraints(Control control)
        {
            GridBagConstraints c;
            return this.constraints.TryGetValue(control, out c) ? c : null;
        }

        public override void LayoutContainer()
        {
            Control container = this.ContainerControl;
            if (container == null || !this.AutoLayout || this.laying)
                return;
            this.laying = true;
            try
            {
                List<Control> controls = new List<Control>();
                int cols = 0, rows = 0, minX = int.MaxValue, minY = int.MaxValue;
                foreach (Control c in container.Controls)
                {
                    GridBagConstraints gc;
                    if (!c.Visible || !this.constraints.TryGetValue(c, out gc))
                        continue;
                    controls.Add(c);
                    minX = Math.Min(minX, gc.GridPosX);
                    minY = Math.Min(minY, gc.GridPosY);
                    cols = Math.Max(cols, gc.GridPosX + Math.Max(gc.CellSpanX, 1));
                    rows = Math.Max(rows, gc.GridPosY + Math.Max(gc.CellSpanY, 1));
                }
                if (controls.Count == 0)
                    return;
                cols -= minX;
                rows -= minY;
                int[] widths = new int[cols], heights = new int[rows];
                double[] weightsX = new double[cols], weightsY = new double[rows];
                // Single-cell controls first, then the spanning ones take what they still lack
                // from their last column / row.
                foreach (bool spanning in new bool[] { false, true })
                    foreach (Control c in controls)
                    {
                        GridBagConstraints gc = this.constraints[c];
                        int x = gc.GridPosX - minX, y = gc.GridPosY - minY;
                        int sx = Math.Max(gc.CellSpanX, 1), sy = Math.Max(gc.CellSpanY, 1);
                        Size size = this.CellSize(c, gc);
                        if ((sx > 1) == spanning)
                        {
                            int have = Sum(widths, x, sx);
                            if (size.Width > have)
                                widths[x + sx - 1] += size.Width - have;
                            weightsX[x + sx - 1] = Math.Max(weightsX[x + sx - 1], gc.WeightX);
                        }
                        if ((sy > 1) == spanning)
                        {
                            int have = Sum(heights, y, sy);
                            if (size.Height > have)
                                heights[y + sy - 1] += size.Height - have;
                            weightsY[y + sy - 1] = Math.Max(weightsY[y + sy - 1], gc.WeightY);
                        }
                    }
                Share(widths, weightsX, container.ClientSize.Width - Sum(widths, 0, cols));
                Share(heights, weightsY, container.ClientSize.Height - Sum(heights, 0, rows));
                foreach (Control c in controls)
                {
                    GridBagConstraints gc = this.constraints[c];
                    int x = gc.GridPosX - minX, y = gc.GridPosY - minY;
                    int sx = Math.Max(gc.CellSpanX, 1), sy = Math.Max(gc.CellSpanY, 1);
                    Insets ins = gc.Insets;
                    Rectangle cell = new Rectangle(Sum(widths, 0, x) + ins.Left, Sum(heights, 0, y) + ins.Top,
                        Sum(widths, x, sx) - ins.Left - ins.Right, Sum(heights, y, sy) - ins.Top - ins.Bottom);
                    Size size = this.preferred[c];
                    int w = (gc.Fill == FillType.Horizontal || gc.Fill == FillType.Both) ? cell.Width : Math.Min(size.Width, cell.Width);
                    int h = (gc.Fill == FillType.Vertical || gc.Fill == FillType.Both) ? cell.Height : Math.Min(size.Height, cell.Height);
                    int left = cell.X + (cell.Width - w) / 2, top = cell.Y + (cell.Height - h) / 2;
                    switch (gc.Anchor)
                    {
                        case AnchorTypes.West: case AnchorTypes.NorthWest: case AnchorTypes.SouthWest: left = cell.X; break;
                        case AnchorTypes.East: case AnchorTypes.NorthEast: case AnchorTypes.SouthEast: left = cell.Right - w; break;
                    }
                    switch (gc.Anchor)
                    {
                        case AnchorTypes.North: case AnchorTypes.NorthWest: case AnchorTypes.NorthEast: top = cell.Y; break;
                        case AnchorTypes.South: case AnchorTypes.SouthWest: case AnchorTypes.SouthEast: top = cell.Bottom - h; break;
                    }
                    c.SetBounds(left, top, Math.Max(w, 0), Math.Max(h, 0));
                }
            }
            finally
            {
                this.laying = false;
            }
        }

        public override bool CanExtend(object extendee)
        {
            Control c = extendee as Control;
            return c != null && c.Parent == this.ContainerControl;
        }

        private Size CellSize(Control c, GridBagConstraints gc)
        {
            Size size = this.preferred.ContainsKey(c) ? this.preferred[c] : c.Size;
            return new Size(size.Width + gc.IpadX + gc.Insets.Left + gc.Insets.Right,
                size.Height + gc.IpadY + gc.Insets.Top + gc.Insets.Bottom);
        }

        private static int Sum(int[] values, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count && i < values.Length; i++)
                sum += values[i];
            return sum;
        }

        private static void Share(int[] sizes, double[] weights, int extra)
        {
            double total = 0;
            foreach (double w in weights)
                total += w;
            if (extra <= 0 || total <= 0)
                return;
            for (int i = 0; i < sizes.Length; i++)
                sizes[i] += (int)(extra * weights[i] / total);
        }
    }
}
