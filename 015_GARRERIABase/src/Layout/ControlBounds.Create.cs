using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Layout
{
	public partial class ControlBounds
	{
		/// <summary>
		/// Bounds of c; with rtl the bounds are kept mirrored within the parent's client width.
		/// </summary>
		public ControlBounds(Rectangle bounds, Control c, bool rtl)
		{
			_control = c;
			_rtl = rtl;
			if (rtl)
				_rtlMatrix = new RTLMatrix(0, 0, c.Parent != null ? c.Parent.ClientSize.Width : c.Width);
			_bounds = bounds;
		}

		/// <summary>
		/// The control was resized or moved outside this object: read its size and position again.
		/// </summary>
		internal void NotifyDimensionsHaveChanged()
		{
			_bounds.Size = _control.Size;
			ReadControlBounds();
		}
	}
}
