namespace GARRERIA.Base.Layout
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// How FlowLayout places each row of controls. The other names are the same placements
    /// under the names the forms use.
    /// </summary>
    public enum FlowAlignment
    {
        /// <summary>Rows start at the near (left) margin.</summary>
        Near = 0,
        /// <summary>Rows are centred.</summary>
        Center = 1,
        /// <summary>Rows end at the far (right) margin.</summary>
        Far = 2,
        /// <summary>The controls of a row are spread over the width.</summary>
        Justify = 3,
        /// <summary>One control a row, each as wide as the container allows.</summary>
        Vertical = 4,
        Left = Near,
        LEFT = Near,
        Leading = Near,
        Top = Near,
        TopLeft = Near,
        TopRow = Near,
        LeftOrTop = Near,
        NearToFar = Near,
        Horizontal = Near,
        ChildList = Near,
        SingleLeast = Near,
        CommonSize = Near,
        Centre = Center,
        CenterBottom = Center,
        Right = Far,
        RightToLeft = Far,
    }

    /// <summary>
    /// Lays the visible child controls of the container out in rows, left to right in the order
    /// of the container's Controls, wrapping at the container's width.
    /// </summary>
    public class FlowLayout : LayoutManager
    {
        private FlowAlignment alignment = FlowAlignment.Center;
        private int hGap = 5;
        private int vGap = 5;
        private int topMargin = 5;
        private int bottomMargin = 5;
        private int horzNearMargin = 5;
        private int horzFarMargin = 5;
        private bool autoHeight;
        private bool laying;
        private readonly Dictionary<Control, FlowLayoutConstraints> constraints = new Dictionary<Control, FlowLayoutConstraints>();

        public FlowLayout()
        {
        }

        public FlowLayout(FlowAlignment alignment)
        {
            this.alignment = alignment;
        }

        public FlowLayout(Control container)
        {
            this.ContainerControl = container;
        }

        public FlowAlignment Alignment { get { return alignment; } set { alignment = value; LayoutContainer(); } }
        public int HGap { get { return hGap; } set { hGap = value; LayoutContainer(); } }
        public int VGap { get { return vGap; } set { vGap = value; LayoutContainer(); } }
        public int TopMargin { get { return topMargin; } set { topMargin = value; LayoutContainer(); } }
        public int BottomMargin { get { return bottomMargin; } set { bottomMargin = value; LayoutContainer(); } }
        public int HorzNearMargin { get { return horzNearMargin; } set { horzNearMargin = value; LayoutContainer(); } }
        public int HorzFarMargin { get { return horzFarMargin; } set { horzFarMargin = value; LayoutContainer(); } }

        /// <summary>When set, the container's height follows the height of its rows.</summary>
        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; LayoutContainer(); } }

        /// <summary>How the control is placed in the flow (null for the default).</summary>
        public void SetConstraints(Control control, FlowLayoutConstraints constraint)
        {
            if (constraint == null)
                this.constraints.Remove(control);
            else
                this.constraints[control] = constraint;
            LayoutContainer();
        }

        public FlowLayoutConstraints GetConstraints(Control control)
        {
            FlowLayoutConstraints constraint;
            return this.constraints.TryGetValue(control, out constraint) ? constraint : null;
        }

        public override void LayoutContainer()
        {
            Control container = this.ContainerControl;
            if (container == null || !this.AutoLayout || this.laying)
                return;
            this.laying = true;
            try
            {
                int width = container.ClientSize.Width;
                int right = width - this.horzFarMargin;
                int y = this.topMargin;
                List<Control> row = new List<Control>();
                int rowWidth = 0;
                foreach (Control c in container.Controls)
                {
                    if (!c.Visible)
                        continue;
                    if (this.alignment == FlowAlignment.Vertical)
                    {
                        c.SetBounds(this.horzNearMargin, y, Math.Max(c.Width, 0), c.Height);
                        y += c.Height + this.vGap;
                        continue;
                    }
                    int needed = row.Count == 0 ? c.Width : rowWidth + this.hGap + c.Width;
                    FlowLayoutConstraints constraint = GetConstraints(c);
                    bool newLine = constraint != null && constraint.Active && constraint.NewLine;
                    if (row.Count > 0 && (newLine || this.horzNearMargin + needed > right))
                    {
                        y = this.PlaceRow(row, rowWidth, y, right) + this.vGap;
                        row.Clear();
                        needed = c.Width;
                    }
                    row.Add(c);
                    rowWidth = needed;
                }
                if (row.Count > 0)
                    y = this.PlaceRow(row, rowWidth, y, right) + this.vGap;
                if (this.autoHeight)
                {
                    int height = y - this.vGap + this.bottomMargin;
                    container.Height = height + (container.Height - container.ClientSize.Height);
                }
            }
            finally
            {
                this.laying = false;
            }
        }

        /// <summary>Places one row at y and returns the row's bottom.</summary>
        private int PlaceRow(List<Control> row, int rowWidth, int y, int right)
        {
            int space = right - this.horzNearMargin - rowWidth;
            int x = this.horzNearMargin;
            int gap = this.hGap;
            if (this.alignment == FlowAlignment.Center)
                x += Math.Max(space, 0) / 2;
            else if (this.alignment == FlowAlignment.Far)
                x += Math.Max(space, 0);
            else if (this.alignment == FlowAlignment.Justify && row.Count > 1 && space > 0)
                gap += space / (row.Count - 1);
            int bottom = y;
            foreach (Control c in row)
            {
                c.Location = new System.Drawing.Point(x, y);
                x += c.Width + gap;
                bottom = Math.Max(bottom, y + c.Height);
            }
            return bottom;
        }
    }
}
