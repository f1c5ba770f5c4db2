/*
 * Orders two list view items by passing their text in the list view's current sort column to the
 * list view's CompareValues, with its sort type. When SortOrder is false, the result is multiplied
 * by a stored factor.
 */
using CastHelpers;
namespace CastHelpers
{
	internal class ListViewItemComparer : System.Collections.IComparer
	{
		private readonly GARRERIA.Base.Controls.GARRERIAListView listView;
		public ListViewItemComparer(GARRERIA.Base.Controls.GARRERIAListView listView)
		{
			this.listView = listView;
		}
		public int Compare(object o1, object o2)
		{
			// This stored value stays the result when either item is null.
			int c = EmbeddedDataReader.ReadInt32(73064);
			if (o1 != null)
			{
				if (o2 != null)
				{
					string d = this.listView.GetSubItemText(ListViewItemCaster.ToListViewItem(o1), this.listView.SortColumn);
					string e = this.listView.GetSubItemText(ListViewItemCaster.ToListViewItem(o2), this.listView.SortColumn);
					c = this.listView.CompareValues(d, e, this.listView.SortType, EmbeddedDataReader.ReadInt32(73068) != 0);
				}
			}
			if (!this.listView.SortOrder)
			{
				return c * EmbeddedDataReader.ReadInt32(73072);
			}
			return c;
		}
	}
}
