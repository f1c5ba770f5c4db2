namespace GARRERIA.Base.Forms
{
	/// <summary>Command bar of the listing forms (New, Edit, Delete, Choose, Close ...): the base forms' bar.</summary>
	public class GARRERIASelectItemToolbar : GARRERIAEditFormToolbar
	{
		public GARRERIASelectItemToolbar()
		{
			this.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.OpenVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.SwichViewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ChangeIDVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.DepositVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.CheckInVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.MoneyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.UnequalVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.AddExpressionVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ExpressionCalculationVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
			this.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}
	}
}
