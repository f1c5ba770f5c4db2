/*
 * Draws a small status tile on a panel: an orange border, a round swatch filled with the colour
 * ObjRoom gives for the current room status, and a caption of the form "text: count" beside it.
 * The three properties store values and call Invalidate, so each change leads to OnPaint, which
 * redraws everything from the fields; nothing is cached between paints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GARRERIA.Base.Dar.Object
{
    public class RoomStatusCount : Panel
    {
        /// <summary>
        /// The defaults are count 0, status Vacant and empty text, so a fresh control paints ": 0"
        /// beside the Vacant colour.
        /// </summary>
        int mCount;
        RoomStatus mStatus = RoomStatus.Vacant;
        string mText = string.Empty;

        #region Constructors and Overrides.

        public RoomStatusCount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the outline as four anti-aliased lines and then puts back the caller's smoothing
        /// mode, so the helper never leaves its setting on the shared Graphics; DrawRound and
        /// FillRound follow the same pattern.
        /// </summary>
        private void DrawRectangle(Graphics g, Pen p, Rectangle rc)
        {
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawLine(p, rc.Left, rc.Top, rc.Right, rc.Top);
            g.DrawLine(p, rc.Right, rc.Top, rc.Right, rc.Height);
            g.DrawLine(p, rc.Right, rc.Height, rc.Left, rc.Height);
            g.DrawLine(p, rc.Left, rc.Height, rc.Left, rc.Top);
            g.SmoothingMode = mode;
        }

        private void DrawRound(Graphics g, Pen p, Rectangle rc)
        {
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawEllipse(p, rc);
            g.SmoothingMode = mode;
        }

        private void FillRound(Graphics g, Brush br, Rectangle rc)
        {
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(br, rc);
            g.SmoothingMode = mode;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The border rectangle is pulled in by one pixel on every side so the one-pixel pen
            // stays inside the client area; a 100x40 panel gives (1, 1, 98, 38).
            Rectangle rc = new Rectangle(0, 0, Width, Height);
            rc.X++;
            rc.Y++;
            rc.Width -= 2;
            rc.Height -= 2;

            Graphics g = e.Graphics;
            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Color c = Color.DarkOrange;
            using (Pen p = new Pen(c))
            {
                DrawRectangle(g, p, rc);
            }

            // The 16x16 swatch sits 8 pixels from the left and is centred vertically: for Height
            // 40 its top is (40-16)/2 = 12, so it spans y 12 to 28, and the caption at x 32 uses
            // the same top.
            rc = new Rectangle(8, (this.Height - 16) / 2, 16, 16);
            c = Color.Black;
            using (Pen p = new Pen(c))
            {
                DrawRound(g, p, rc);
            }

            c = ObjRoom.GetStatusColor(mStatus);
            // The fill is painted after the black outline, so it covers the outline's inner half;
            // its colour depends only on mStatus.
            FillRound(g, new SolidBrush(c), rc);

            // The mode is restored before the caption is drawn, so the text uses the caller's
            // smoothing setting rather than anti-aliasing.
            g.SmoothingMode = mode;
            c = Color.Black;
            e.Graphics.DrawString(mText + ": " + mCount.ToString(), this.Font, new SolidBrush(c), 32, (this.Height - 16) / 2, StringFormat.GenericDefault);
        }

        #endregion

        #region Public properties.

        /// <summary>
        /// Each setter repaints the control even when the new value equals the old one.
        /// </summary>
        public RoomStatus Status
        {
            get { return mStatus; }
            set { mStatus = value; this.Invalidate(); }
        }

        public int Count
        {
            get { return mCount; }
            set { mCount = value; this.Invalidate(); }
        }

        public string Text
        {
            get { return mText; }
            set { mText = value; this.Invalidate(); }
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
