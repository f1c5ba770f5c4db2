using System;
using GARRERIA.Base;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
	/// <summary>
	/// DAU KI RENBEVAN LUONG HAY CUOI KI TINH LUONG
	/// </summary>
	public class Period_Payroll
	{
		public Period_Payroll()
		{
		}
		public static void GetPeriodDate(GARRERIAMain mGarreriaMain, DateTime inStartDate, DateTime inEndDate, out DateTime StartDate, out DateTime EndDate)
		{

			StartDate = DateTime.Today;
			EndDate = DateTime.Today;
			int startPeriod = 0;
			int endPeriod = 0;
			try
			{
				// A missing or non-numeric setting leaves the day at 0.
				startPeriod = Convert.ToInt16(mGarreriaMain.SystemVars["10specialConstant_StartPeriodPayroll"]);
			}
			catch
			{}
			try
			{
				endPeriod = Convert.ToInt16(mGarreriaMain.SystemVars["10specialConstant_EndPeriodPayroll"]);
			}
			catch
			{}
			// When both days are equal, including both unset, the input dates are used unchanged.
			if (startPeriod != endPeriod)
			{
				if (startPeriod == 1)
				{
					StartDate = inStartDate;
				}
				else if (startPeriod > 1 && (startPeriod < 31))
				{
					// The start day falls in the month after inStartDate. Example: inStartDate in
					// March with startPeriod 26 gives 26 April.
					StartDate = new DateTime(inStartDate.AddMonths(1).Year, inStartDate.AddMonths(1).Month, startPeriod);
				}
				// Only endPeriod 31 keeps inEndDate; the return also skips the else branch. Any
				// other value from 2 to 30 uses that day in inEndDate's month.
				if (endPeriod == 31)
				{
					EndDate = inEndDate;
					return;
				}
				if (endPeriod > 1 && endPeriod <= 30)
				{
					EndDate = new DateTime(inEndDate.Year, inEndDate.Month, Math.Min(endPeriod, DateTime.DaysInMonth(inEndDate.Year, inEndDate.Month)));
					return;
				}
			}
			else
			{
                StartDate = inStartDate;
                EndDate = inEndDate;
            }

        }

    }
}
