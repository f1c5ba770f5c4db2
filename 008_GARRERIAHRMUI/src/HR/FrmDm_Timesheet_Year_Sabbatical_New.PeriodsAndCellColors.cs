/*
 * Lets the user pick a yearly reporting period for the sabbatical timesheet grid, feeds that
 * period into the business object's query parameters, and colors grid cells by their values.
 * LoadPeriods fills the period combo and preselects the current year's period. OnPeriodChanged
 * copies the selected period's start and end onto the form and the business object, writes them as
 * quoted date strings into ParaSQL, and then calls LoadData. ColorGridCells styles each cell and
 * records every colored cell with the grid through AddListItemCellColor.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmDm_Timesheet_Year_Sabbatical_New : FrmDataEditList
	{
		/// <summary>
		/// Column checks run in order and only the first matching branch applies. Rows whose handle
		/// is below the looked-up threshold are left unstyled.
		/// </summary>
		private void ColorGridCells(object sender, RowCellStyleEventArgs e)
		{
			try
			{
				if (e.RowHandle >= Lookups.IntLookup.Get(486704))
				{
					if (e.Column.Name == Lookups.StringLookup.Get(510355) || e.Column.Name == Lookups.StringLookup.Get(1470421))
					{
						object cellValue = this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName);
						// A DBNull cell counts as zero, so an empty balance is painted YellowGreen
						// like a real zero.
						decimal cellAmount = cellValue is DBNull ? decimal.Zero : Convert.ToDecimal(cellValue);
						if (cellAmount == decimal.Zero)
						{
							e.Appearance.BackColor = Color.YellowGreen;
							// The grid records the cell's display text rather than its raw value,
							// along with the field and color.
							this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Color.YellowGreen);
						}
						else if (cellAmount < decimal.Zero)
						{
							e.Appearance.BackColor = Color.OrangeRed;
							this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Color.OrangeRed);
						}
					}
					else if (e.Column.FieldName.StartsWith(Lookups.StringLookup.Get(6458)) || e.Column.FieldName.StartsWith(Lookups.StringLookup.Get(1470660)) || e.Column.FieldName == Lookups.StringLookup.Get(510344) || e.Column.FieldName == Lookups.StringLookup.Get(510140))
					{
						if ((e.CellValue is DBNull ? decimal.Zero : Convert.ToDecimal(e.CellValue)) == decimal.Zero)
						{
							// Setting the text color equal to the background hides zero values
							// while leaving them in the data. A cell holding 0 therefore looks
							// blank.
							e.Appearance.ForeColor = e.Appearance.BackColor;
						}
					}
					else if (e.Column.Name == Lookups.StringLookup.Get(25636))
					{
						// Any status that differs from the default employee status marks the cell
						// red. A null cell value throws here and is handled by the catch below.
						if (this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain))
						{
							e.Appearance.BackColor = Color.Red;
							this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName), Color.Red);
						}
					}
					else if (e.Column.ColumnType == typeof(decimal))
					{
						if ((e.CellValue is DBNull ? decimal.Zero : Convert.ToDecimal(e.CellValue)) == decimal.Zero)
						{
							e.Appearance.ForeColor = e.Appearance.BackColor;
						}
					}
				}
			}
			catch (Exception e2)
			{
				// The exception is reported, not rethrown, so painting continues with whatever
				// appearance was already set.
				this.GARRERIAMain.ExceptionManager.ProcessException(e2);
			}
		}

		private void HandleUnusedEvent(object sender, EventArgs e)
		{
		}

		private void LoadPeriods()
		{
			// When the flag is true, periods are loaded from the business layer. Otherwise two
			// periods are built here from the configured start month.
			if (Convert.ToBoolean(this.GARRERIAMain.SystemVars["Is_Default_Custom_TimeSheet"]))
			{
				ArrayList reportPeriodArraylist = ReportPeriod.LoadReportPeriodByYear_PR(this.GARRERIAMain, 2);

				this.WorkTypeComboBox.Set(reportPeriodArraylist);
				// Index 0 is selected first, so if no period starts in the current year, the first
				// one stays selected.
				this.WorkTypeComboBox.ComboBox.SelectedIndex = 0;
				for (int i = 0; i < this.WorkTypeComboBox.ComboBox.Properties.Items.Count; i = i + 1)
				{
					if (((ReportPeriod)this.WorkTypeComboBox.ComboBox.Properties.Items[i]).DayStart.Year == this.GARRERIAMain.DayStartOfCurrentYear.Year)
					{
						this.WorkTypeComboBox.ComboBox.SelectedIndex = i;
						break;
					}
				}
			}
			else
			{
				// The month must be between 1 and 12, or the DateTime constructor below throws,
				// and this method does not catch it.
				int custom_timesheet_month_start = Convert.ToInt16(this.GARRERIAMain.SystemVars["Custom_Timesheet_Month_Start"].ToString());

				ArrayList reportPeriodArraylist = new ArrayList();
				String label_name = this.GARRERIAMain.MsgManager.Localize("M_Custom_TimeSheet");

				// Each custom period starts on the 16th of the configured month. This first one is
				// shifted by a looked-up number of years.
				DateTime startDay = new DateTime(this.GARRERIAMain.DayStartOfCurrentYear.Year, custom_timesheet_month_start, 16).AddYears(Lookups.IntLookup.Get(486728));
				ReportPeriod rp = new ReportPeriod(label_name + " " + this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).Year.ToString(), this.GARRERIAMain.DayStartOfFirstYear, startDay, startDay.AddYears(Lookups.IntLookup.Get(486732)).AddDays(-1), this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1));
				reportPeriodArraylist.Add(rp);

				startDay = new DateTime(this.GARRERIAMain.DayStartOfCurrentYear.Year, custom_timesheet_month_start, 16);
				// With start month M, the period runs from the 16th of month M to the 15th of
				// month M one year later.
				rp = new ReportPeriod(label_name + " " + this.GARRERIAMain.DayStartOfCurrentYear.Year.ToString(), this.GARRERIAMain.DayStartOfFirstYear, startDay, startDay.AddYears(1).AddDays(-1), this.GARRERIAMain.DayStartOfCurrentYear);
				reportPeriodArraylist.Add(rp);


				this.WorkTypeComboBox.Set(reportPeriodArraylist);
				this.WorkTypeComboBox.ComboBox.SelectedIndex = 0;
				for (int i = 0; i < this.WorkTypeComboBox.ComboBox.Properties.Items.Count; i = i + 1)
				{
					if (((ReportPeriod)this.WorkTypeComboBox.ComboBox.Properties.Items[i]).DayStart.Year == this.GARRERIAMain.DayStartOfCurrentYear.Year)
					{
						this.WorkTypeComboBox.ComboBox.SelectedIndex = i;
						break;
					}
				}
			}
		}


		#region Method

		private void OnPeriodChanged(object sender, ComboChangedEventArgs e)
		{
			try
			{
				if (this.WorkTypeComboBox != null)
				{
					if (WorkTypeComboBox.ComboBox.SelectedIndex >= 0)
					{
						// Every combo item is expected to be a ReportPeriod, or this cast throws.
						ReportPeriod rp = (ReportPeriod)this.WorkTypeComboBox.ComboBox.SelectedItem;
						this.DayStart = rp.DayStart;
						this.endDate = rp.DayEnd;

						// The business object keeps the same range, so later loads query the
						// selected period.
						businessObject.mDay_Start = rp.DayStart;
						businessObject.mDay_End = rp.DayEnd;

						// Without ParaSQL, the dates are stored but no reload happens.
						if (businessObject.ParaSQL != null)
						{
							// Dates are written as yyyy-MM-dd and wrapped on both sides in the
							// same looked-up string.
							businessObject.ParaSQL["@MDay_Start"] = Lookups.StringLookup.Get(6511) + this.DayStart.ToString("yyyy-MM-dd") + Lookups.StringLookup.Get(6511);
							businessObject.ParaSQL["@MDay_End"] = Lookups.StringLookup.Get(6511) + this.endDate.ToString("yyyy-MM-dd") + Lookups.StringLookup.Get(6511);

							// Both Sunday parameters come from the period end date, formatted with
							// two different looked-up patterns.
							businessObject.ParaSQL["@Sunday_Start"] = Lookups.StringLookup.Get(6511) + this.endDate.ToString(Lookups.StringLookup.Get(183510)) + Lookups.StringLookup.Get(6511);
							businessObject.ParaSQL["@Sunday_End"] = Lookups.StringLookup.Get(6511) + this.endDate.ToString(Lookups.StringLookup.Get(183538)) + Lookups.StringLookup.Get(6511);

							businessObject.ParaSQL["@Combo_Tree_Item_ID"] = Functions.PopulateString(FilterText);
							businessObject.ParaSQL["@Year_2"] = Lookups.StringLookup.Get(6511) + FilterText + Lookups.StringLookup.Get(6511);

							// LoadData runs only after every parameter has been set.
							LoadData();
						}
					}
				}

			}
			catch (GARRERIAException garreriaE)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(garreriaE);
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		#endregion
	}
}
