using System;
using System.Drawing;
using System.Windows.Forms;
using App.Input;

namespace GARRERIA.Base.Layout
{
	/// <summary>
	/// This class represent a bound of a control, like a bounds Rectangle,
	/// but provides uniform acces to left, top, right and bottom,
	/// even on RTL.
	/// (left, top) is always the coordinates of upper left corner,
	/// regardless of rtl to get the top-right point, use Right,Top.
	/// </summary>
	public partial class ControlBounds
	{
		private Rectangle _bounds;
		private Control _control;
		private bool _rtl;
		private RTLMatrix _rtlMatrix;
		private bool _updating;

		public ControlBounds(Rectangle bounds, Control c)
			: this(bounds, c, false)
		{
		}

		/// <summary>
		/// Usefull for using multiple change at a time
		/// without refetching control (1 instead of 6)
		/// </summary>
		public void BeginUpdate()
		{
			// Updates do not nest: a second BeginUpdate throws instead of counting.
			if (_updating)
				throw new System.Exception(PackedStringTable.ReadPackedString(21006));

			_updating = true;
		}

		public void EndUpdate()
		{
			if (!_updating)
				throw new System.Exception(PackedStringTable.ReadPackedString(21109));
			_updating = false;

			// All changes cached while updating reach the control here, in one bounds assignment.
			CommitBounds();
		}

		internal void ReadControlBounds()
		{
			if (_rtl)
			{
				// Only the position is refreshed from the control; both branches keep the cached
				// size.
				var rectangle = TransformRectangle(_control.Bounds);
				rectangle.Size = _bounds.Size;
				_bounds = rectangle;
			}
			else
				_bounds.Location = _control.Location;
		}

		private Rectangle TransformRectangle(Rectangle rectangle)
		{
			var point = _rtlMatrix.TransformPoint(new Point(rectangle.Left, rectangle.Top));
			// Mirroring turns the left edge into the right one, so the width is subtracted; e.g.
			// an edge mapped to 190 with width 50 gives X = 140.
			point.X -= rectangle.Width;
			return new Rectangle(point, rectangle.Size);
		}

		/// <summary>
		/// Do not commit changes : no rtl conversion etc
		/// </summary>
		internal void SetBoundsWithoutUpdate(Rectangle bounds)
		{
			// The control is left untouched; this value reaches it only on a later commit.
			_bounds = bounds;
		}

		public override string ToString()
		{
			return _bounds.ToString();
		}

		private void CommitBounds()
		{
			if (!IsRtl)
				_control.Bounds = _bounds;
			else
				_control.Bounds = TransformRectangle(_bounds);
		}

		public Rectangle Bounds
		{
			get
			{
				return _bounds;
			}
			set
			{
				_bounds = value;
				if (!_updating)
					CommitBounds();
			}
		}

		public int Height
		{
			get
			{
				return _bounds.Height;
			}
			set
			{
				_bounds.Height = value;
				// Height needs no mirroring, as it does not move the control horizontally.
				if (!_updating)
					_control.Height = value;
			}
		}

		public Point Location
		{
			get
			{
				return new Point(_bounds.X, _bounds.Y);
			}
			set
			{
				_bounds.X = value.X;
				_bounds.Y = value.Y;
				if (!_updating)
				{
					if (!IsRtl)
						_control.Location = value;
					else
					{
						var point = _rtlMatrix.TransformPoint(value);
						point.X -= Width;
						_control.Location = point;
					}
				}
			}
		}

		private bool IsRtl
		{
			get
			{
				return _rtl;
			}
		}

		public int Width
		{
			get
			{
				return _bounds.Width;
			}
			set
			{
				_bounds.Width = value;
				if (!_updating)
				{
					if (!IsRtl)
					{
						_control.Width = value;
					}
					else
					{
						var rectangle = _bounds;
						rectangle.Width = value;
						var transformed = TransformRectangle(rectangle);
						// In RTL a width change moves the left edge, so X is recomputed while the
						// control's current Y is kept.
						_control.Location = new Point(transformed.X, _control.Location.Y);
						_control.Width = transformed.Width;
					}
				}
			}
		}
	}
}
