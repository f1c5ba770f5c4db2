/*
 * Orders list view rows for a GARRERIAListView. It reads each row's text in the view's SortColumn,
 * lets the view's CompareData compare the two texts by SortType, and reverses the sign when
 * SortOrder is false.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GARRERIA.Base.Controls
{
    internal class ListViewFilterSorter : System.Collections.IComparer
    {
        private readonly GARRERIAListView cmp_lstvew;

        public ListViewFilterSorter(GARRERIAListView listview)
        {
            cmp_lstvew = listview;
        }
        public int Compare(object o1, object o2)
        {
            int result = 0;
            // When either item is null the result stays 0, so the negation below still yields 0
            // and the pair counts as equal.
            if (o1 != null && o2 != null)
            {

                var cmp_data = cmp_lstvew.ItemText((ListViewItem)o1, cmp_lstvew.SortColumn);
                var cmp_data1 = cmp_lstvew.ItemText((ListViewItem)o2, cmp_lstvew.SortColumn);
                result = cmp_lstvew.CompareData(cmp_data, cmp_data1, cmp_lstvew.SortType, false);
            }
            if (!cmp_lstvew.SortOrder) return result * -1;
            return result;
        }
    }
}
