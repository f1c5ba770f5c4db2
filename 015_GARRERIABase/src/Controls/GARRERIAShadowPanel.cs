using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Panel (DevExpress PanelControl) filled with SkinBackColor and framed by a line of
	/// BorderColor with corners rounded by RoundedSize; NoBorderColor leaves the frame out.
	/// BlankWidth is the blank margin kept inside the frame.
	/// </summary>
	public class GARRERIAShadowPanel : PanelControl
	{
		private Color borderColor = Color.Empty;
		private Color skinBackColor = Color.Empty;
		private bool noBorderColor;
		private Size roundedSize = Size.Empty;
		private int blankWidth;

		public GARRERIAShadowPanel()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		public Color SkinBackColor
		{
			get { return skinBackColor; }
			set
			{
				skinBackColor = value;
				if (!value.IsEmpty)
					this.BackColor = value;
				Invalidate();
			}
		}

		[DefaultValue(false)]
		public bool NoBorderColor
		{
			get { return noBorderColor; }
			set { noBorderColor = value; Invalidate(); }
		}

		/// <summary>
		/// False leaves the frame out, like NoBorderColor.
		/// </summary>
		[DefaultValue(true)]
		public bool UseBorderColor
		{
			get { return !noBorderColor; }
			set { NoBorderColor = !value; }
		}

		public Size RoundedSize
		{
			get { return roundedSize; }
			set { roundedSize = value; Invalidate(); }
		}

		[DefaultValue(0)]
		public int BlankWidth
		{
			get { return blankWidth; }
			set
			{
				blankWidth = value;
				this.Padding = new Padding(value);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (noBorderColor || borderColor.IsEmpty || borderColor == Color.Transparent)
			{
				base.OnPaint(e);
				return;
			}
			if (ContentImage != null)
				e.Graphics.DrawImage(ContentImage, 0, 0);
			Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
			using (Pen pen = new Pen(borderColor))
			{
				if (roundedSize.Width <= 0 || roundedSize.Height <= 0)
				{
					e.Graphics.DrawRectangle(pen, r);
					return;
				}
				using (GraphicsPath path = new GraphicsPath())
				{
					int w = roundedSize.Width, h = roundedSize.Height;
					path.AddArc(r.X, r.Y, w, h, 180, 90);
					path.AddArc(r.Right - w, r.Y, w, h, 270, 90);
					path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
					path.AddArc(r.X, r.Bottom - h, w, h, 90, 90);
					path.CloseFigure();
					SmoothingMode mode = e.Graphics.SmoothingMode;
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.DrawPath(pen, path);
					e.Graphics.SmoothingMode = mode;
				}
			}
		}
	}
}
