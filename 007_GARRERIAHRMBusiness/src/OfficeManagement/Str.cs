using System;

// The text and date steps that Ofm_Emp_Out_Info.cs calls as Str.IsNullOrEmpty(value, emptyValue),
// Str.Convert2StrSQL(date, employeeId, format), Date.FirstDayOfMonth(date) and Now.SystemDateTime().
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static class Str
	{
		/// <summary>The value is empty: null, "" or equal to the given empty value.</summary>
		internal static bool IsNullOrEmpty(string value, string emptyValue)
		{
			return string.IsNullOrEmpty(value) || string.Equals(value, emptyValue);
		}

		/// <summary>The date as SQL text (yyyy-MM-dd); the employee and the format name do not change it.</summary>
		internal static string Convert2StrSQL(DateTime date, string employeeId, string format)
		{
			return date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	internal static class Date
	{
		internal static DateTime FirstDayOfMonth(DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1);
		}
	}

	internal static class Now
	{
		/// <summary>The current date and time of this machine.</summary>
		internal static DateTime SystemDateTime()
		{
			return DateTime.Now;
		}
	}
}
