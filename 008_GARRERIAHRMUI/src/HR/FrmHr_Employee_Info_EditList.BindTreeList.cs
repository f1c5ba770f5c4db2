/*
 * Fills the category tree from the employee-category table, sets its column visibility from system
 * settings, and recomputes the grid's indicator width when the tree focus changes.
 */
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Data;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_Info_EditList : FrmDataEditList
	{
		public override void BindTreeList()
		{
			treeList.CreateTreeList(DataObject.DataSet.Tables[HR_Employee_Category.strTableName], "Name", "Code");
			treeList.SetTextColumn(DataObject.GetFieldInfo("Name"), SystemProperty.IsShowColumnVietName);
			treeList.SetTextColumn(DataObject.GetFieldInfo("Code"), SystemProperty.IsShowColumnCode);
			// Description is shown only when SystemViewCaptionType is above zero.
			treeList.SetTextColumn(DataObject.GetFieldInfo("Description"), SystemProperty.SystemViewCaptionType > 0);
			treeList.BindData();
		}

		public override void FocusedNodeChanged(TreeListNode node)
		{
			// The node argument is unused; width depends only on the grid's current row count.
			grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
		}

		public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
		{
			// Any exception while wrapping header text is swallowed.
			try
			{
				if (e.Column != null)
				{
					e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
				}
			}
			catch
			{ }
		}
	}
}
