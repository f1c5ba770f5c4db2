using System;

// The date step that Rpt_Evaluation_Email.cs calls as DateTimeUtility.ToDBDate(value of a row).
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static class DateTimeUtility
	{
		internal static DateTime ToDBDate(object value)
		{
			return Convert.ToDateTime(value);
		}
	}
}
