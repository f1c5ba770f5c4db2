/*
 * Builds a banded grid of employee ration shifts for the days from dayStart to dayEnd. It first
 * sums meal amounts from the detail table into three totals, which become the widths of the info,
 * set-info and title bands. It then creates one band per day, and a later loop finds those bands
 * again by name to place that day's check columns. Field columns from employeeRationShift go into
 * these bands before BindData runs and StyleRowCell is attached. The grid is built only when
 * filterKeyword is empty.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.Data;
using System.Drawing;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Employee_Ration_Shift : FrmBaseForm
	{
		/// <summary>
		/// Rebuilds the grid from the current employeeRationShift data set. It reads the form
		/// fields dayStart, dayEnd, shiftCount and filterKeyword, so these must be set before it is
		/// called.
		/// </summary>
		private void LoadShiftGrid()
		{
			// The data source is cleared before anything else, so the grid is left unbound even
			// when the method returns early below.
			grid.DataSource = null;
			int fontSize = 39;
			int columnWidth = 81;
			int finalAmount = 0;
			int finalAmount2 = 0;
			int finalAmount4 = 0;
			// These are comma-separated DietType codes passed to Functions.InList; each row is
			// tested against them in this order.
			string dietBefor = "3,4";
			string dietOn = "5,6";
			string dietNight = "7,8,9";
			// Each detail row adds its GetMealAmount to at most one total: the first DietType
			// group that matches wins. GetMealType must unbox as short and GetMealAmount as int,
			// and a DBNull in either column makes the cast throw.
			foreach (DataRow row in ((ObjectBase)employeeRationShift).DataSet.Tables[HRMConstantsBase.Hr_Employee_Ration_Shift_DETAIL].Rows)
			{
				if (Functions.InList(row["DietType"].ToString(), dietBefor))
				{
					// Within each group, only one GetMealType adds to the total. For example, a
					// row with DietType 3 and GetMealType 5 adds nothing, because group 3,4 counts
					// only type 3.
					if ((short)row["GetMealType"] == 3)
					{
						finalAmount += (int)row["GetMealAmount"];
					}
				}
				else if (Functions.InList(row["DietType"].ToString(), dietOn))
				{
					if ((short)row["GetMealType"] == 5)
					{
						finalAmount2 += (int)row["GetMealAmount"];
					}
				}
				else if (Functions.InList(row["DietType"].ToString(), dietNight))
				{
					if ((short)row["GetMealType"] == 7)
					{
						finalAmount4 += (int)row["GetMealAmount"];
					}
				}
			}
			// With a non-empty keyword the method stops here, so the three totals are discarded
			// and no bands or columns are created.
			if (filterKeyword.Length != 0)
			{
				return;
			}
			// The grid is built over the DEMO table, while the totals above come from the DETAIL
			// table.
			grid.CreateGrid(((ObjectBase)employeeRationShift).DataSet, ((ObjectBase)employeeRationShift).DataSet.Tables["Hr_Employee_Ration_Shift_DEMO"], "Hr_Employee_Ration_Shift_DEMO");
			DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand = grid.CreateBand("ColInfo", base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Ration_Shift_Info", "ColInfo"), showCaption: true);
			gridBand.AppearanceHeader.Font = new Font("Calibri", fontSize, FontStyle.Bold);
			gridBand.AppearanceHeader.Options.UseFont = true;
			gridBand.AppearanceHeader.Options.UseTextOptions = true;
			gridBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridBand.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
			gridBand.OptionsBand.FixedWidth = true;
			gridBand.RowCount = 2;
			// The info band is pinned to the left with a fixed width, so employee identity columns
			// stay visible while the day bands scroll.
			gridBand.Fixed = FixedStyle.Left;
			// The band width comes straight from the meal total. A total of 0 gives a zero-width
			// band.
			gridBand.Width = finalAmount;
			gridBand.OptionsBand.ShowCaption = true;
			// Days are counted by day-of-month within dayStart's month and year. For day 1 to day
			// 30, 30 bands are made. If dayEnd.Day is below dayStart.Day, no day bands are made,
			// and a day beyond the month's length makes the DateTime constructor throw.
			for (int i = dayStart.Day; i <= dayEnd.Day; i++)
			{
				string dayName = string.Empty;
				DateTime currentDay = new DateTime(dayStart.Year, dayStart.Month, i);
				// Sunday is handled before the switch, which covers Monday to Saturday, so every
				// weekday gets a localized label.
				if (currentDay.DayOfWeek.Equals(DayOfWeek.Sunday))
				{
					dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText("CN", "CN");
				}
				else
				{
					switch (currentDay.DayOfWeek)
					{
					case DayOfWeek.Monday:
						dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText("T2", "T2");
						break;
					case DayOfWeek.Tuesday:
						dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText("T3", "T3");
						break;
					case DayOfWeek.Wednesday:
						dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText("T4", "T4");
						break;
					case DayOfWeek.Thursday:
						dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText("T5", "T5");
						break;
					case DayOfWeek.Friday:
						dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText("T6", "T6");
						break;
					case DayOfWeek.Saturday:
						dayName = base.GARRERIAMain.ResourceManager.GetLocalizedText("T7", "T7");
						break;
					}
				}
				// The band name "ColDateTime" plus the day number is the key that the second day
				// loop uses to look the band up, so both must stay in step.
				DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2 = grid.CreateBand("ColDateTime" + i, i.ToString() + "5,91" + base.GARRERIAMain.ResourceManager.GetLocalizedText("ColDateTime" + dayName, dayName), showCaption: true);
				gridBand2.AppearanceHeader.Font = new Font("Calibri", fontSize, FontStyle.Bold);
				gridBand2.AppearanceHeader.Options.UseFont = true;
				gridBand2.AppearanceHeader.Options.UseTextOptions = true;
				gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
				gridBand2.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
				gridBand2.AppearanceHeader.ForeColor = Color.Black;
			}
			DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3 = grid.CreateBand("ColSetInfo", base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Ration_Shift_SetInfo", "ColSetInfo"), showCaption: true);
			gridBand3.AppearanceHeader.Font = new Font("Calibri", fontSize, FontStyle.Bold);
			gridBand3.AppearanceHeader.Options.UseFont = true;
			gridBand3.AppearanceHeader.Options.UseTextOptions = true;
			gridBand3.AppearanceHeader.ForeColor = Color.Black;
			gridBand3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridBand3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
			// The set-info and title bands take their widths from the second and third meal
			// totals.
			gridBand3.Width = finalAmount2;
			DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4 = grid.CreateBand("ColTitle", base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_Ration_Shift_Title", "ColTitle"), showCaption: true);
			gridBand4.AppearanceHeader.Font = new Font("Calibri", fontSize, FontStyle.Bold);
			gridBand4.AppearanceHeader.Options.UseFont = true;
			gridBand4.AppearanceHeader.ForeColor = Color.Black;
			gridBand4.AppearanceHeader.Options.UseTextOptions = true;
			gridBand4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridBand4.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
			gridBand4.OptionsBand.ShowCaption = true;
			gridBand4.Width = finalAmount4;
			// Identity and employee fields all go into the left info band.
			grid.SetNumberColumn(employeeRationShift.GetFieldInfo("Id"), 2, gridBand, 1, 0);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("Code"), true, gridBand, 3, 1);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("Name"), true, gridBand, 4, 1);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("CostCenterId"), true, gridBand, 5, 1);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("WorkID"), true, gridBand, 6, 1);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("ReportID"), true, gridBand, 7, 1);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("HrDesignationID"), true, gridBand, 8, 1);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("HrStaffTypeID"), true, gridBand, 9, 1);
			for (int j = dayStart.Day; j <= dayEnd.Day; j++)
			{
				// This retrieves the band created for the same day in the first loop. The cast
				// assumes ViewAdv is a BandedGridView.
				DevExpress.XtraGrid.Views.BandedGrid.GridBand band = ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)grid.ViewAdv).Bands["ColDateTime" + j];
				// The width scales with the shift count. With shiftCount 3, each day band is 81 ×
				// 3 = 243 wide.
				band.Width = columnWidth * shiftCount;
				// Each day gets four check fields named by prefix plus day number, for example
				// Before_12. The data set must contain a field for every day in the range.
				grid.SetCheckColumn(employeeRationShift.GetFieldInfo("Before_" + j), band, 0, 1);
				grid.SetCheckColumn(employeeRationShift.GetFieldInfo("On_" + j), band, 1, 1);
				grid.SetCheckColumn(employeeRationShift.GetFieldInfo("Night_" + j), band, 2, 1);
				grid.SetCheckColumn(employeeRationShift.GetFieldInfo("Shift_" + j), band, 3, 0);
				band.OptionsBand.FixedWidth = true;
				band.AutoFillDown = true;
			}
			// Allowance amounts fill the set-info band.
			grid.SetNumberColumn(employeeRationShift.GetFieldInfo("BasicAmount"), 0, gridBand3, 0, 0);
			grid.SetNumberColumn(employeeRationShift.GetFieldInfo("BeforeAmount"), 1, gridBand3, 1, 0);
			grid.SetNumberColumn(employeeRationShift.GetFieldInfo("HotAmount"), 2, gridBand3, 1, 0);
			grid.SetNumberColumn(employeeRationShift.GetFieldInfo("PollutionAmount"), 3, gridBand3, 1, 0);
			grid.SetNumberColumn(employeeRationShift.GetFieldInfo("DangerAmount"), 4, gridBand3, 1, 0);
			// Audit and note fields go into the title band. CreatedDate is shown with a 24-hour
			// timestamp format.
			grid.SetDateTimeColumn(employeeRationShift.GetFieldInfo("CreatedDate"), gridBand4, 9, 1, "yyyy-MM-dd HH:mm:ss");
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("CreatedBy"), false, gridBand4, 8, 1);
			grid.SetTextColumn(employeeRationShift.GetFieldInfo("Note"), false, gridBand4, 10, 1);
			grid.SetCheckColumn(employeeRationShift.GetFieldInfo("IsAutomatedByShift"), gridBand4, 12, 1);
			// Data is bound only after every band and column exists. The RowCellStyle handler is
			// attached afterwards, so StyleRowCell styles cells of the finished view.
			grid.BindData();
			((GridView)grid.ViewAdv).RowCellStyle += StyleRowCell;
		}
	}
}
