/*
 * Sets up the form's banded grid view from global grid constants, attaches summaries to columns,
 * saves column layout for admin users, and runs the data object's save and reload behind a wait
 * dialog. ConfigGrid applies view options and then hands off to FormatBandedGridColumns.
 * SaveLayout saves the base form layout first and then the grid columns, comparing each column
 * with its stored record in GridManager and writing only the ones that differ. TrySaveData and
 * ReloadWithWaitDialog close their wait dialog whether the call succeeds or throws; the save
 * reports failure through a false return, and the reload reports it with a localized message.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System;
using System.Drawing;
using System.Windows.Forms;
using SummaryItemType = DevExpress.Data.SummaryItemType;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Employee_Ration_Shift : FrmBaseForm
	{
		protected void ConfigGrid()
		{
			// Each flag is an integer constant where only 1 turns the option on; any other value
			// turns it off.
			grid.ViewAdv.OptionsView.ShowGroupPanel = (GARRERIAConstGridConfig.GridShowGroupPanel == 1);
			grid.ViewAdv.OptionsView.ShowFooter = (GARRERIAConstGridConfig.GridShowFooter == 1);
			grid.ViewAdv.OptionsView.ShowFilterPanelMode = (ShowFilterPanelMode)GARRERIAConstGridConfig.GridShowFilterPanelModeNever;
			grid.ViewAdv.OptionsSelection.MultiSelect = (GARRERIAConstGridConfig.GridMultiLines == 1);

			grid.ViewAdv.OptionsView.EnableAppearanceEvenRow = (GARRERIAConstGridConfig.GridEnableColorRowEven == 1);
			grid.ViewAdv.OptionsView.EnableAppearanceOddRow = (GARRERIAConstGridConfig.GridEnableColorRowOdd == 1);
			grid.ViewAdv.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
			grid.ViewAdv.OptionsView.ShowFilterPanelMode = (ShowFilterPanelMode)GARRERIAConstGridConfig.GridShowFilterPanelModeDefault;
			grid.ViewAdv.OptionsView.ShowAutoFilterRow = (GARRERIAConstGridConfig.GridShowAutoFilterRow == 1);
			grid.ViewAdv.OptionsView.ShowFilterPanelMode = (ShowFilterPanelMode)GARRERIAConstGridConfig.GridShowFilterPanelMode;
			grid.ViewAdv.OptionsView.AllowHtmlDrawHeaders = (GARRERIAConstGridConfig.GridAllowHtmlDrawHeaders == 1);

			// An empty view has its column filters removed, so no filter criteria stay applied to
			// a view that shows nothing.
			if (grid.ViewAdv.RowCount == 0)
			{
				grid.ViewAdv.ClearColumnsFilter();
			}

			grid.ViewAdv.BorderStyle = (BorderStyles)GARRERIAConstGridConfig.GridBorderStyle;
			// Focus moves to the preset row handle only when the row count is above the threshold
			// constant, not equal to it.
			if (grid.ViewAdv.RowCount > GARRERIAConstGridConfig.GridRowCountThreshold)
			{
				grid.ViewAdv.FocusedRowHandle = GARRERIAConstGridConfig.GridFocusedRowHandle;
			}

			grid.SetIndicatorWidth(grid.ViewAdv.RowCount);

			bool blnSuccessFocus = grid.Focus();

			// Column formatting runs last, after all view options above are in place.
			FormatBandedGridColumns();
		}
		/// Thiết lập hàm sum cho một cột trong GridView.
		/// Phương thức này thiết lập phép tính tổng trên một cột cụ thể của GridView
		/// và thay đổi giá trị hiển thị của tổng theo loại hàm được chọn.
		/// <param name="c">GridColumn cần thiết lập hàm sum.</param>
		/// <param name="sumtype">Loại hàm sum (ví dụ: "sum", "max", "min", "count", "average").</param>
		public void SetSummary(GridColumn c, string sumtype)
		{
			// One summary type and one display text go to both the column's footer summary and a
			// group summary keyed on the same field. The text is built from the column editor's
			// DisplayFormat string and type, so the column needs a non-null ColumnEdit. For
			// example, "sum" maps to SummaryItemType.Sum in both places.
			c.SummaryItem.SetSummary(ToSummaryItemType(sumtype), DevGridUtils.ConvertSummaryItemTypeToDescription(DevGridUtils.ConvertStringToSummaryItemType(sumtype), c.ColumnEdit.DisplayFormat.FormatString, c.ColumnEdit.DisplayFormat.FormatType.ToString()));
			grid.ViewAdv.GroupSummary.Add(ToSummaryItemType(sumtype), c.FieldName, c, DevGridUtils.ConvertSummaryItemTypeToDescription(DevGridUtils.ConvertStringToSummaryItemType(sumtype), c.ColumnEdit.DisplayFormat.FormatString, c.ColumnEdit.DisplayFormat.FormatType.ToString()));
		}
		/// Chuyển đổi chuỗi thành loại hàm tổng hợp.
		/// Phương thức này chuyển đổi một chuỗi (tên hàm tổng hợp) thành giá trị tương ứng của SummaryItemType.
		/// <param name="stringsum">Tên hàm tổng hợp dưới dạng chuỗi (ví dụ: "SUM", "AVERAGE", "COUNT").</param>
		/// <return>Giá trị kiểu SummaryItemType tương ứng với tên hàm tổng hợp.</return>
		private SummaryItemType ToSummaryItemType(string stringsum)
		{
			// Matching ignores case and outer spaces, so " average " becomes "AVERAGE" and maps to
			// Average. Any unrecognised name returns None, and a null name throws at ToUpper.
			string sum = stringsum.ToUpper().Trim();
			switch (sum)
			{
				case "SUM":
					return SummaryItemType.Sum;
				case "MAX":
					return SummaryItemType.Max;
				case "MIN":
					return SummaryItemType.Min;
				case "COUNT":
					return SummaryItemType.Count;
				case "AVERAGE":
					return SummaryItemType.Average;
			}
			return SummaryItemType.None;
		}

		/// <summary>
		/// Save Layout current form
		/// </summary>
		/// <param name="ftsmain"></param>
		public override void SaveLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			// The base layout is saved before the grid columns.
			base.SaveLayout(ftsmain);
			SaveGridColumnLayout();
		}
		/// <summary>
		/// save layout gridview
		/// </summary>
		private void SaveGridColumnLayout()
		{
			// Only admin users save column layout; for anyone else nothing is written.
			if (GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
			{
				int width;
				foreach (GridColumn column in grid.ViewAdv.Columns)
				{
					var required = false;
					// Only GARRERIAGridColumn instances carry a Require flag; any other column
					// counts as not required.
					IRequire iRequire = column as GARRERIAGridColumn;
					if (iRequire != null)
					{
						required = iRequire.Require;
					}
					string SumType = string.Empty;
					string SumFormat = string.Empty;

					// Only Sum summaries are recorded. A column with Max, Min, Count or Average is
					// saved with isSum false and an empty SumType.
					bool isSum = (column.SummaryItem.SummaryType == SummaryItemType.Sum);
					bool isFixColumn = (column.Fixed == FixedStyle.Left);
					if (isSum)
					{
						SumType = GARRERIAMain.GridManager.ConvertFromSummaryItemTypeToString(column.SummaryItem.SummaryType);
					}
					// The stored record is looked up by form name, view name and field name. It is
					// rewritten only when at least one compared property differs, so unchanged
					// columns cause no write. SumFormat is always saved empty.
					GARRERIAGridColumnInfo currentColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, GridView.Name, column.FieldName);
					if (currentColumnInfo.VisibleIndex != column.VisibleIndex
						|| currentColumnInfo.Enabled != column.OptionsColumn.AllowEdit
						|| currentColumnInfo.Visible != column.Visible
						|| currentColumnInfo.Width != column.Width
						|| currentColumnInfo.Filtered != column.OptionsFilter.AllowFilter
						|| currentColumnInfo.Require != required
						|| currentColumnInfo.FixColumn != isFixColumn
						|| currentColumnInfo.IsSum != isSum
						|| currentColumnInfo.SumType != SumType
						)
					{
						#region Width
						width = column.Width;
						// A width at or above the maximum constant is replaced by the default
						// width before it is saved.
						if (width >= GARRERIAConstGridConfig.GridMaxWithColumns)
						{
							width = GARRERIAConstGridConfig.GridWidthColumnDefault;
						}
						#endregion

						// Require is passed as 1 or 0, not as a bool.
						GARRERIAMain.GridManager.AddOrUpdate(Name, GridView.Name
							, column.FieldName
							, column.OptionsColumn.AllowEdit
							, column.Visible
							, width
							, column.VisibleIndex
							, required ? 1 : 0
							, column.OptionsFilter.AllowFilter
							, isFixColumn
							, isSum
							, SumType
							, SumFormat);
					}
				}
			}
		}

		/// <summary>
		/// Works like SaveGridColumnLayout but for tree list columns, using the tree list's own
		/// FixedStyle and SummaryFooter. The filter flag is always written as true.
		/// </summary>
		private void SaveTreeListColumnLayout()
		{
			if (GARRERIA.Base.Utilities.Functions.IsAdmin(GARRERIAMain))
			{

				foreach (DevExpress.XtraTreeList.Columns.TreeListColumn column in treeList.Columns)
				{
					IRequire iRequire = column as GARRERIATreeListColumn;
					bool required = false;
					if (iRequire != null)
					{
						required = iRequire.Require;
					}
					string SumType = string.Empty;
					string SumFormat = string.Empty;

					bool isSum = (column.SummaryFooter == DevExpress.Data.SummaryItemType.Sum);
					bool isFixColumn = (column.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left);
					if (isSum)
					{
						SumType = GARRERIAMain.GridManager.ConvertFromSummaryItemTypeToString(column.SummaryFooter);
					}
					GARRERIAGridColumnInfo currentColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, TreeList.Name, column.FieldName);
					if (currentColumnInfo.VisibleIndex != column.VisibleIndex
						|| currentColumnInfo.Enabled != column.OptionsColumn.AllowEdit
						|| currentColumnInfo.Visible != column.Visible
						|| currentColumnInfo.Width != column.Width
						|| currentColumnInfo.Enabled != true
						|| currentColumnInfo.Require != required
						|| currentColumnInfo.FixColumn != isFixColumn
						|| currentColumnInfo.IsSum != isSum
						|| currentColumnInfo.SumType != SumType)
					{
						GARRERIAMain.GridManager.AddOrUpdate(Name, TreeList.Name, column.FieldName, column.OptionsColumn.AllowEdit, column.Visible, column.Width, column.VisibleIndex, required ? 1 : 0, true, isFixColumn, isSum, SumType, SumFormat);
					}
				}
			}
		}

		private bool TrySaveData()
		{

			try
			{
				// The dialog is kept in the waitDialog field and stays visible while UpdateData
				// runs. Any exception is swallowed and returned as false, so the caller decides
				// what the user is told.
				waitDialog = new WaitDialogForm("Thông Báo", GARRERIAMain.ResourceManager.LoadMsg("MSG_GENERATE_DATA_TITLE"), new Size(200, 50));
				employeeRationShift.UpdateData();
				waitDialog.Hide();
				waitDialog.Dispose();
				return true;
			}
			catch (Exception ex)
			{
				waitDialog.Hide();
				waitDialog.Dispose();
				return false;
			}
		}

		private void ReloadWithWaitDialog()
		{
			// Unlike TrySaveData, this dialog is a local variable. A failure shows a localized
			// info message and is not rethrown.
			WaitDialogForm fWait = new WaitDialogForm("Thông Báo", GARRERIAMain.MsgManager.Localize("LOAD_DATA_WAIT"), new System.Drawing.Size(200, 50));
			try
			{
				if (employeeRationShift != null)
				{

					bool b = employeeRationShift.ReLoadData();
					fWait.Hide();
					fWait.Dispose();
				}
			}
			catch
			{
				fWait.Hide();
				fWait.Dispose();
				GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("HR_CANNOT_EDIT_THIS_INFOR"));
			}
		}

		private void EmptyHandler()
		{
		}
	}
}
