using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// GARRERIAShadowPanel whose background runs from BackColor at the top to GradientColor at
	/// the bottom.
	/// </summary>
	public class GARRERIAShadowPanel2 : GARRERIAShadowPanel
	{
		private Color gradientColor = Color.Empty;

		public Color GradientColor
		{
			get { return gradientColor; }
			set { gradientColor = value; Invalidate(); }
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (gradientColor.IsEmpty || Width <= 0 || Height <= 0)
			{
				base.OnPaintBackground(e);
				return;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, gradientColor, LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(brush, ClientRectangle);
		}
	}
}
