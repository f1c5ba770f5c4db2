/*
 * Builds one list entry for each day in the given date's month, pairing the bare day number as a
 * key with a label made of the day number and a fixed weekday code; it also disposes the form's
 * components.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.TimeKeeping {
    public partial class FrmHr_Shift_Plan_V4_Editlist : GARRERIA.Base.Forms.FrmDataEditList {
	List<ObjectInfo> BuildMonthDayList(DateTime date) {
	    List<ObjectInfo> Rs = new List<ObjectInfo>();
	    var Month = date.Month;
	    var Year = date.Year;

	    // DaysInMonth handles leap years, so February 2024 gives 29 entries and the loop never
	    // builds an invalid date.
	    var Days = DateTime.DaysInMonth(Year, Month);
	    for (int i = 1; i <= Days; i++) {
		var d = new DateTime(Year, Month, i);
		string sDayofweek = GetDayLabel(d);
		// For the 5th, the key is "5" and the label comes from GetDayLabel.
		Rs.Add(new ObjectInfo(i.ToString(), sDayofweek));
	    }
	    return Rs;
	}
	string GetDayLabel(DateTime date) {
	    var DayOfWeek = date.DayOfWeek;

	    var Day = date.Day;
	    switch (DayOfWeek) {
		case DayOfWeek.Monday:
		    return Day + " " + "T2";
		case DayOfWeek.Tuesday:
		    return Day + " " + "T3";
		case DayOfWeek.Wednesday:
		    return Day + " " + "T4";
		case DayOfWeek.Thursday:
		    return Day + " " + "T5";
		case DayOfWeek.Friday:
		    return Day + " " + "T6";
		case DayOfWeek.Saturday:
		    return Day + " " + "T7";
		case DayOfWeek.Sunday:
		    return Day + " " + "CN";
		default:
		    break;
	    }
	    // Only reached for a DayOfWeek value outside the seven named cases.
	    return "";
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing) {
	    if (disposing) {
		if (components != null) {
		    components.Dispose();
		}
	    }
	    // Base disposal runs whether or not disposing is true.
	    base.Dispose(disposing);
	}
    }
}
