using System;
using System.Collections;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// A named date range (month, quarter, year ...) of the working year, with the start dates of
	/// the first and of the current fiscal year that reports measure balances from.
	/// </summary>
	[Serializable]
	public class ReportPeriod
	{
		string mReportPeriodName;
		DateTime mDayStart;
		DateTime mDayEnd;
		DateTime mDayStartOfFirstYear;
		DateTime mDayStartOfCurrentYear;

		public ReportPeriod(string name, DateTime daystart, DateTime dayend)
			: this(name, daystart, daystart, dayend, daystart)
		{
		}

		public ReportPeriod(string name, DateTime daystartoffirstyear, DateTime daystart, DateTime dayend, DateTime daystartofcurrentyear)
		{
			mReportPeriodName = name;
			mDayStartOfFirstYear = daystartoffirstyear;
			mDayStart = daystart;
			mDayEnd = dayend;
			mDayStartOfCurrentYear = daystartofcurrentyear;
		}

		#region Properties
		public string ReportPeriodName
		{
			get { return mReportPeriodName; }
			set { mReportPeriodName = value; }
		}

		public DateTime DayStart
		{
			get { return mDayStart; }
			set { mDayStart = value; }
		}

		public DateTime DayEnd
		{
			get { return mDayEnd; }
			set { mDayEnd = value; }
		}

		public DateTime DayStartOfFirstYear
		{
			get { return mDayStartOfFirstYear; }
		}

		public DateTime DayStartOfCurrentYear
		{
			get { return mDayStartOfCurrentYear; }
		}

		public DateTime DayEndOfCurrentYear
		{
			get { return mDayStartOfCurrentYear.AddYears(1).AddDays(-1); }
		}

		/// <summary>
		/// First day of the month of DayEnd.
		/// </summary>
		public DateTime DayStartOfMonth
		{
			get { return new DateTime(mDayEnd.Year, mDayEnd.Month, 1); }
		}

		/// <summary>
		/// First day of the fiscal quarter that holds DayEnd.
		/// </summary>
		public DateTime DayStartOfQuarter
		{
			get
			{
				int months = (mDayEnd.Year - mDayStartOfCurrentYear.Year) * 12 + mDayEnd.Month - mDayStartOfCurrentYear.Month;
				if (mDayEnd.Day < mDayStartOfCurrentYear.Day)
					months--;
				return mDayStartOfCurrentYear.AddMonths(months - ((months % 3) + 3) % 3);
			}
		}

		/// <summary>
		/// The period of the same length just before this one: whole months when the period is
		/// made of whole months, days otherwise.
		/// </summary>
		public DateTime DayStartLastPeriod
		{
			get
			{
				int months = WholeMonths();
				return months > 0 ? mDayStart.AddMonths(-months) : mDayStart.AddDays(-((mDayEnd - mDayStart).Days + 1));
			}
		}

		public DateTime DayEndLastPeriod
		{
			get { return mDayStart.AddDays(-1); }
		}

		public DateTime DayStart1Quarter { get { return mDayStartOfCurrentYear; } }
		public DateTime DayEnd1Quarter { get { return mDayStartOfCurrentYear.AddMonths(3).AddDays(-1); } }
		public DateTime DayStart2Quarter { get { return mDayStartOfCurrentYear.AddMonths(3); } }
		public DateTime DayEnd2Quarter { get { return mDayStartOfCurrentYear.AddMonths(6).AddDays(-1); } }
		public DateTime DayStart3Quarter { get { return mDayStartOfCurrentYear.AddMonths(6); } }
		public DateTime DayEnd3Quarter { get { return mDayStartOfCurrentYear.AddMonths(9).AddDays(-1); } }
		public DateTime DayStart4Quarter { get { return mDayStartOfCurrentYear.AddMonths(9); } }
		public DateTime DayEnd4Quarter { get { return mDayStartOfCurrentYear.AddMonths(12).AddDays(-1); } }
		#endregion

		int WholeMonths()
		{
			if (mDayStart.Day != 1 || mDayEnd.AddDays(1).Day != 1)
				return 0;
			return (mDayEnd.Year - mDayStart.Year) * 12 + mDayEnd.Month - mDayStart.Month + 1;
		}

		public override string ToString()
		{
			return mReportPeriodName;
		}

		#region Period lists
		public static ArrayList LoadReportPeriod(GARRERIAMain ftsmain)
		{
			return LoadReportPeriod(ftsmain, false);
		}

		/// <summary>
		/// The months, quarters and the whole of the working year; with withoption an entry for a
		/// range of the user's choice (the whole year until changed) comes first.
		/// </summary>
		public static ArrayList LoadReportPeriod(GARRERIAMain ftsmain, bool withoption)
		{
			ArrayList periods = new ArrayList();
			if (withoption)
				periods.Add(Create(ftsmain, Text(ftsmain, "REPORT_PERIOD_OPTION"), ftsmain.DayStartOfCurrentYear, 12));
			periods.AddRange(Months(ftsmain, ftsmain.DayStartOfCurrentYear));
			periods.AddRange(LoadReportPeriodByQuarter(ftsmain));
			periods.Add(Create(ftsmain, Text(ftsmain, "YEAR") + " " + ftsmain.DayStartOfCurrentYear.Year, ftsmain.DayStartOfCurrentYear, 12));
			return periods;
		}

		public static ArrayList LoadReportPeriodByMonth(GARRERIAMain ftsmain)
		{
			return LoadReportPeriodByMonth(ftsmain, false);
		}

		public static ArrayList LoadReportPeriodByMonth(GARRERIAMain ftsmain, bool withoption)
		{
			return LoadReportPeriodByMonth(ftsmain, 0, withoption);
		}

		/// <summary>
		/// The months of the working year moved by yearoffset years (0 this year, -1 the year
		/// before), with the option entry first when withoption.
		/// </summary>
		public static ArrayList LoadReportPeriodByMonth(GARRERIAMain ftsmain, int yearoffset, bool withoption)
		{
			DateTime yearstart = ftsmain.DayStartOfCurrentYear.AddYears(yearoffset);
			ArrayList periods = new ArrayList();
			if (withoption)
				periods.Add(Create(ftsmain, Text(ftsmain, "REPORT_PERIOD_OPTION"), yearstart, 12));
			periods.AddRange(Months(ftsmain, yearstart));
			return periods;
		}

		public static ArrayList LoadReportPeriodByQuarter(GARRERIAMain ftsmain)
		{
			ArrayList periods = new ArrayList();
			for (int q = 0; q < 4; q++)
				periods.Add(Create(ftsmain, Text(ftsmain, "QUARTER") + " " + (q + 1), ftsmain.DayStartOfCurrentYear.AddMonths(q * 3), 3));
			return periods;
		}

		/// <summary>Quarter (1 to 4) of the calendar year that date falls in.</summary>
		public static int GetQuarter(DateTime date)
		{
			return (date.Month - 1) / 3 + 1;
		}

		public static ArrayList LoadReportPeriodByMonth_PR(GARRERIAMain ftsmain)
		{
			return LoadReportPeriodByMonth_PR(ftsmain, false);
		}

		/// <summary>
		/// Payroll months of the working year; with addoldmonths those of the year before first.
		/// </summary>
		public static ArrayList LoadReportPeriodByMonth_PR(GARRERIAMain ftsmain, bool addoldmonths)
		{
			ArrayList periods = new ArrayList();
			if (addoldmonths)
				periods.AddRange(Months(ftsmain, ftsmain.DayStartOfCurrentYear.AddYears(-1)));
			periods.AddRange(Months(ftsmain, ftsmain.DayStartOfCurrentYear));
			return periods;
		}

		/// <summary>
		/// Payroll years from the first fiscal year to the working year, each starting on the first
		/// day of month.
		/// </summary>
		public static ArrayList LoadReportPeriodByYear_PR(GARRERIAMain ftsmain, int month)
		{
			ArrayList periods = new ArrayList();
			if (month < 1 || month > 12)
				month = ftsmain.DayStartOfCurrentYear.Month;
			for (int year = ftsmain.DayStartOfFirstYear.Year; year <= ftsmain.DayStartOfCurrentYear.Year; year++)
				periods.Add(Create(ftsmain, Text(ftsmain, "YEAR") + " " + year, new DateTime(year, month, 1), 12));
			return periods;
		}

		/// <summary>
		/// The payroll months (with the months of the year before when addoldmonths), quarters and
		/// year.
		/// </summary>
		public static ArrayList LoadReportPeriod_PR(GARRERIAMain ftsmain, bool addoldmonths)
		{
			ArrayList periods = LoadReportPeriodByMonth_PR(ftsmain, addoldmonths);
			periods.AddRange(LoadReportPeriodByQuarter(ftsmain));
			periods.Add(Create(ftsmain, Text(ftsmain, "YEAR") + " " + ftsmain.DayStartOfCurrentYear.Year, ftsmain.DayStartOfCurrentYear, 12));
			return periods;
		}

		/// <summary>
		/// The range daystart to dayend cut into periods of months months (12 when not positive);
		/// the last ends on dayend.
		/// </summary>
		public static ArrayList LoadReportPeriodByYear(GARRERIAMain ftsmain, int months, DateTime daystart, DateTime dayend)
		{
			ArrayList periods = new ArrayList();
			if (months <= 0)
				months = 12;
			for (DateTime start = daystart.Date; start <= dayend.Date; start = start.AddMonths(months))
			{
				DateTime end = start.AddMonths(months).AddDays(-1);
				if (end > dayend.Date)
					end = dayend.Date;
				string name = months == 12 ? Text(ftsmain, "YEAR") + " " + start.Year : start.ToString("dd/MM/yyyy") + " - " + end.ToString("dd/MM/yyyy");
				periods.Add(new ReportPeriod(name, ftsmain.DayStartOfFirstYear, start, end, ftsmain.DayStartOfCurrentYear));
			}
			return periods;
		}

		/// <summary>
		/// The payroll month that holds day (the calendar month when none does) into daystart and
		/// dayend.
		/// </summary>
		public static void GetDayStartDayEnd(GARRERIAMain ftsmain, DateTime day, ref DateTime daystart, ref DateTime dayend)
		{
			foreach (ReportPeriod period in LoadReportPeriodByMonth_PR(ftsmain, true))
			{
				if (period.DayStart <= day.Date && day.Date <= period.DayEnd)
				{
					daystart = period.DayStart;
					dayend = period.DayEnd;
					return;
				}
			}
			daystart = new DateTime(day.Year, day.Month, 1);
			dayend = daystart.AddMonths(1).AddDays(-1);
		}

		/// <summary>
		/// Plan years: the working year and the count - 1 years after it.
		/// </summary>
		public static ArrayList LoadReportPeriodByYearPlan(GARRERIAMain ftsmain, int count)
		{
			ArrayList periods = new ArrayList();
			for (int i = 0; i < Math.Max(count, 1); i++)
			{
				DateTime start = ftsmain.DayStartOfCurrentYear.AddYears(i);
				periods.Add(Create(ftsmain, Text(ftsmain, "YEAR") + " " + start.Year, start, 12));
			}
			return periods;
		}

		/// <summary>
		/// The name of a month (1 to 12).
		/// </summary>
		public static string GetMonth(GARRERIAMain ftsmain, int month)
		{
			return Text(ftsmain, "MONTH") + " " + month;
		}

		static ArrayList Months(GARRERIAMain ftsmain, DateTime yearstart)
		{
			ArrayList periods = new ArrayList();
			for (int m = 0; m < 12; m++)
			{
				DateTime start = yearstart.AddMonths(m);
				periods.Add(Create(ftsmain, GetMonth(ftsmain, start.Month) + "/" + start.Year, start, 1));
			}
			return periods;
		}

		static ReportPeriod Create(GARRERIAMain ftsmain, string name, DateTime start, int months)
		{
			return new ReportPeriod(name, ftsmain.DayStartOfFirstYear, start, start.AddMonths(months).AddDays(-1), ftsmain.DayStartOfCurrentYear);
		}

		static string Text(GARRERIAMain ftsmain, string code)
		{
			return ftsmain.MsgManager == null ? code : ftsmain.MsgManager.Localize(code);
		}
		#endregion
	}
}
