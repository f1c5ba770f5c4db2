using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// GARRERIADataGrid over a banded view (ViewAdv): CreateBand adds a header band and the
	/// Set...Column overloads that take a band put their column under it.
	/// </summary>
	public class GARRERIADataGridAdvance : GARRERIADataGrid
	{
		public GARRERIADataGridAdvance() : base(new AdvBandedGridView())
		{
		}

		[Browsable(false)]
		public AdvBandedGridView ViewAdv
		{
			get { return (AdvBandedGridView)ViewGrid; }
		}

		/// <summary>
		/// Adds a top-level band; fixedLeft keeps it at the left while scrolling.
		/// </summary>
		public GridBand CreateBand(string name, string caption, bool fixedLeft)
		{
			GridBand band = new GridBand();
			band.Name = name;
			band.Caption = caption;
			if (fixedLeft)
				band.Fixed = FixedStyle.Left;
			ViewAdv.Bands.Add(band);
			return band;
		}

		private GridColumn InBand(GridColumn column, GridBand band)
		{
			BandedGridColumn banded = column as BandedGridColumn;
			if (banded != null && band != null)
			{
				if (banded.OwnerBand != null)
					banded.OwnerBand.Columns.Remove(banded);
				band.Columns.Add(banded);
			}
			return column;
		}

		public GridColumn SetTextColumn(FieldInfo fieldInfo, bool upper, GridBand band)
		{
			return InBand(SetTextColumn(fieldInfo, upper), band);
		}

		public GridColumn SetTextColumn(FieldInfo fieldInfo, bool upper, GridBand band, HorzAlignment headerAlignment, HorzAlignment cellAlignment)
		{
			GridColumn column = SetTextColumn(fieldInfo, upper, band);
			column.AppearanceHeader.TextOptions.HAlignment = headerAlignment;
			column.AppearanceCell.TextOptions.HAlignment = cellAlignment;
			return column;
		}

		public GridColumn SetNumberColumn(FieldInfo fieldInfo, int decimalPlace, GridBand band)
		{
			return InBand(SetNumberColumn(fieldInfo, decimalPlace), band);
		}

		/// <summary>
		/// Number column under band shown with format (when not empty) and the given alignment.
		/// </summary>
		public GridColumn SetNumberColumn(FieldInfo fieldInfo, int decimalPlace, GridBand band, string format, HorzAlignment alignment)
		{
			GridColumn column = SetNumberColumn(fieldInfo, decimalPlace, band);
			if (format != null && format.Length > 0)
				column.DisplayFormat.FormatString = format;
			column.AppearanceCell.TextOptions.HAlignment = alignment;
			return column;
		}

		public GridColumn SetCheckColumn(FieldInfo fieldInfo, GridBand band)
		{
			return InBand(SetCheckColumn(fieldInfo), band);
		}

		public GridColumn SetComboMultiColumn(FieldInfo fieldInfo, object dataSource, string displayMember, string valueMember, ComboComType type, bool allowBlank, GridBand band)
		{
			return InBand(SetComboMultiColumn(fieldInfo, dataSource, displayMember, valueMember, type, allowBlank), band);
		}

		/// <summary>
		/// Writes the rows to an Excel file the user picks.
		/// </summary>
		public void ExportToXLS()
		{
			ExportToXLSX(true, "XLS");
		}
	}
}
