using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// List view that sorts by the clicked column (again: the other way round), comparing the
	/// column's texts as SortType says, and shades every second row with ShadeColor.
	/// </summary>
	public class GARRERIAListView : ListView
	{
		private int sortColumn;
		private bool sortOrder = true;
		private LVFDataType sortType = LVFDataType.String;
		private Color shadeColor = Color.Empty;

		[DefaultValue(0)]
		public int SortColumn
		{
			get { return sortColumn; }
			set { sortColumn = value; }
		}

		/// <summary>
		/// True sorts ascending, false descending.
		/// </summary>
		[DefaultValue(true)]
		public bool SortOrder
		{
			get { return sortOrder; }
			set { sortOrder = value; }
		}

		[DefaultValue(LVFDataType.String)]
		public LVFDataType SortType
		{
			get { return sortType; }
			set { sortType = value; }
		}

		public Color ShadeColor
		{
			get { return shadeColor; }
			set { shadeColor = value; ShadeRows(); }
		}

		/// <summary>
		/// Text of the item in the given column (0 is the item's own text).
		/// </summary>
		public string GetSubItemText(ListViewItem item, int column)
		{
			if (column <= 0)
				return item.Text;
			return column < item.SubItems.Count ? item.SubItems[column].Text : string.Empty;
		}

		public string ItemText(ListViewItem item, int column)
		{
			return GetSubItemText(item, column);
		}

		/// <summary>
		/// Compares two texts as text, numbers or dates; a text that is not a number or date
		/// sorts first.
		/// </summary>
		public int CompareValues(string x, string y, LVFDataType type, bool caseSensitive)
		{
			switch (type)
			{
				case LVFDataType.Number:
					decimal dx, dy;
					bool okx = decimal.TryParse(x, out dx), oky = decimal.TryParse(y, out dy);
					if (okx && oky) return dx.CompareTo(dy);
					return okx.CompareTo(oky);
				case LVFDataType.Date:
					DateTime tx, ty;
					bool vx = DateTime.TryParse(x, out tx), vy = DateTime.TryParse(y, out ty);
					if (vx && vy) return tx.CompareTo(ty);
					return vx.CompareTo(vy);
				default:
					return string.Compare(x, y, !caseSensitive);
			}
		}

		public int CompareData(string x, string y, LVFDataType type, bool caseSensitive)
		{
			return CompareValues(x, y, type, caseSensitive);
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			if (e.Column == sortColumn)
				sortOrder = !sortOrder;
			else
			{
				sortColumn = e.Column;
				sortOrder = true;
			}
			this.ListViewItemSorter = new ListViewFilterSorter(this);
			this.Sort();
			ShadeRows();
			base.OnColumnClick(e);
		}

		private void ShadeRows()
		{
			if (shadeColor.IsEmpty)
				return;
			for (int i = 0; i < Items.Count; i++)
				Items[i].BackColor = i % 2 == 1 ? shadeColor : BackColor;
		}
	}
}
