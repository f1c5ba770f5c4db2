using System;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>FrmDataList whose records are edited in layout-control forms (FrmDataEditDetail_Layout).</summary>
	public partial class FrmDataList_Layout : FrmDataList
	{
		protected GARRERIAForm frmDataEditDetail_Layout;

		public FrmDataList_Layout()
		{
		}

		public FrmDataList_Layout(GARRERIAMain ftsmain, string tablename)
			: base(ftsmain, tablename)
		{
			HookGrid();
		}

		public FrmDataList_Layout(GARRERIAMain ftsmain, string tablename, string condition)
			: base(ftsmain, tablename, condition)
		{
			HookGrid();
		}

		public FrmDataList_Layout(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			HookGrid();
		}

		private void HookGrid()
		{
			this.grid.ViewGrid.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.GridView1_CustomDrawRowIndicator);
		}

		/// <summary>Numbers the rows in the indicator column.</summary>
		protected virtual void GridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
		{
			if (e.Info.IsRowIndicator && e.RowHandle >= 0)
			{
				e.Info.DisplayText = (e.RowHandle + 1).ToString();
			}
		}

		/// <summary>Shows the layout edit form built by GetfrmDataEditDetail.</summary>
		public override void ShowFormEditor(bool isnew)
		{
			this.frmDataEditDetail_Layout = null;
			base.ShowFormEditor(isnew);
			if (this.frmDataEditDetail == null && this.frmDataEditDetail_Layout != null)
			{
				this.frmDataEditDetail_Layout.ShowDialog(this);
			}
		}
	}
}
