using System;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_V4 : ObjectBase
	{
		private static decimal fnGetHourStd(DateTime traIn, DateTime traOut, DateTime amIn, DateTime amOut, DateTime pmIn, DateTime pmOut, int iStdDay)
        {
			if (traIn == GARRERIAMain.DATETIME_MIN || traOut == GARRERIAMain.DATETIME_MIN)
				return 0;
			// A zero or negative span yields 0 before any shift clipping.
			if (traOut.CompareTo(traIn) <= 0)
				return 0;

			decimal[] arrHour = new decimal[2];
			arrHour[0] = 0;
			arrHour[1] = 0;

			// Clock-out inside the morning window counts only morning time and leaves the
			// afternoon part at 0.
			if (traOut.CompareTo(amIn) > 0 && traOut.CompareTo(amOut) <= 0)//Ve trong buoi sang
			{
				if (traIn.CompareTo(amIn) >= 0)
					arrHour[0] = fnRound(traOut - traIn, iStdDay);
				else
					arrHour[0] = fnRound(traOut - amIn, iStdDay);
				arrHour[1] = 0;
			}
			else if (traOut.CompareTo(amOut) > 0)//Ve sau gio tan ca sang
			{
				if (traIn.CompareTo(amIn) <= 0)//Vao truoc hoac bang gio vao sang
					arrHour[0] = fnRound(amOut - amIn, iStdDay);
				else if (traIn.CompareTo(amOut) < 0)//Vao trong buoi sang
					arrHour[0] = fnRound(amOut - traIn, iStdDay);
				else
					arrHour[0] = 0;

				// The afternoon part is clipped to the pmIn to pmOut window, mirroring the morning
				// rules.
				if (traOut.CompareTo(pmIn) > 0 && traOut.CompareTo(pmOut) <= 0)//Ve trong buoi chieu
				{
					if (traIn.CompareTo(pmIn) >= 0)
						arrHour[1] = fnRound(traOut - traIn, iStdDay);
					else
						arrHour[1] = fnRound(traOut - pmIn, iStdDay);
				}
				else if (traOut.CompareTo(pmOut) > 0)//Ve sau gio tan ca chieu
				{
					if (traIn.CompareTo(pmIn) <= 0)//Vao truoc hoac bang gio vao chieu
						arrHour[1] = fnRound(pmOut - pmIn, iStdDay);
					else if (traIn.CompareTo(pmOut) <= 0)//Vao trong buoi chieu
						arrHour[1] = fnRound(pmOut - traIn, iStdDay);
					else
						arrHour[1] = 0;
				}
				else
					arrHour[1] = 0;
			}
			else
			{
				arrHour[0] = 0;
				arrHour[1] = 0;
			}

			return arrHour[0] + arrHour[1];
		}

		private static decimal fnRound(TimeSpan time, int iStdDay)
		{
			// Only the Hours and Minutes components are read, so seconds never add to the result
			// and whole days in the span are not counted.
			int iHour = time.Hours;
			int iMinu = time.Minutes;
			// For 3h45m this is 225 / 60 = 3.75 before Functions.Round applies iStdDay.
			return Functions.Round(Convert.ToDecimal(iHour * 60 + iMinu) / 60m, iStdDay);
		}
	}
}
