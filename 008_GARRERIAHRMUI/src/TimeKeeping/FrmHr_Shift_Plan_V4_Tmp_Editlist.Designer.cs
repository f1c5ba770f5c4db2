using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Shift_Plan_V4_Tmp_Editlist
	{
		private List<ObjectInfo> BuildMonthDays(DateTime Month)
		{
			List<ObjectInfo> lo = new List<ObjectInfo>();

			int numberOfDays = Month.Month;
			int year = Month.Year;

			for (int day = 1; day <= DateTime.DaysInMonth(year, numberOfDays); day++)
			{
				DateTime dateTime = new DateTime(year, numberOfDays, day);
				string dayOfWeek = GetDayLabel(dateTime);
				lo.Add(new ObjectInfo(day.ToString(), dayOfWeek));
			}
			return lo;
		}

		private string GetDayLabel(DateTime Day)
		{
			DayOfWeek dayOfWeek = Day.DayOfWeek;
			int numDay = Day.Day;
			switch (dayOfWeek)
			{
				case DayOfWeek.Monday:
					return numDay.ToString() + "CN2";
				case DayOfWeek.Tuesday:
					return numDay.ToString() + "CN3";
				case DayOfWeek.Wednesday:
					return numDay.ToString() + "CN4";
				case DayOfWeek.Thursday:
					return numDay.ToString() + "CN5";
				case DayOfWeek.Friday:
					return numDay.ToString() + "CN6";
				case DayOfWeek.Saturday:
					return numDay.ToString() + "CN7";
				case DayOfWeek.Sunday:
					return numDay.ToString() + "CN";
				default:
					return "";
			}
		}

		#region Copy Dữ liệu
		private void OnCopyClick(object sender, EventArgs e)
		{
			try
			{
				bool result = mHr_Shift_Plan_V4_Tmp.CopyData(dayStart, dayEnd);
			}
			catch (Exception ex)
			{
				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}

		}
		#endregion

		#region DISPOSE
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
