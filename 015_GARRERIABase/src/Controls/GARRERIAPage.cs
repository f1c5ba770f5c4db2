using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Preview of a printed page (A4, portrait or landscape) with its margins drawn as dashed
	/// lines. Margins are in hundredths of an inch, as the report's.
	/// </summary>
	public class GARRERIAPage : Control
	{
		private const int PageWidth = 827;
		private const int PageHeight = 1169;
		private bool landscape;
		private int topMargin = 100;
		private int bottomMargin = 100;
		private int leftMargin = 100;
		private int rightMargin = 100;

		public GARRERIAPage()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		[DefaultValue(false)]
		public bool Landscape
		{
			get { return landscape; }
			set { landscape = value; Invalidate(); }
		}

		[DefaultValue(100)]
		public int TopMargin
		{
			get { return topMargin; }
			set { topMargin = value; Invalidate(); }
		}

		[DefaultValue(100)]
		public int BottomMargin
		{
			get { return bottomMargin; }
			set { bottomMargin = value; Invalidate(); }
		}

		[DefaultValue(100)]
		public int LeftMargin
		{
			get { return leftMargin; }
			set { leftMargin = value; Invalidate(); }
		}

		[DefaultValue(100)]
		public int RightMargin
		{
			get { return rightMargin; }
			set { rightMargin = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			float w = landscape ? PageHeight : PageWidth;
			float h = landscape ? PageWidth : PageHeight;
			float scale = Math.Min((Width - 10) / w, (Height - 10) / h);
			if (scale <= 0)
				return;
			RectangleF page = new RectangleF((Width - w * scale) / 2, (Height - h * scale) / 2, w * scale, h * scale);
			e.Graphics.FillRectangle(Brushes.Gray, page.X + 3, page.Y + 3, page.Width, page.Height);
			e.Graphics.FillRectangle(Brushes.White, page);
			e.Graphics.DrawRectangle(Pens.Black, page.X, page.Y, page.Width, page.Height);
			using (Pen pen = new Pen(Color.SteelBlue))
			{
				pen.DashStyle = DashStyle.Dash;
				float left = page.X + leftMargin * scale, right = page.Right - rightMargin * scale;
				float top = page.Y + topMargin * scale, bottom = page.Bottom - bottomMargin * scale;
				e.Graphics.DrawLine(pen, left, page.Y, left, page.Bottom);
				e.Graphics.DrawLine(pen, right, page.Y, right, page.Bottom);
				e.Graphics.DrawLine(pen, page.X, top, page.Right, top);
				e.Graphics.DrawLine(pen, page.X, bottom, page.Right, bottom);
			}
		}
	}
}
