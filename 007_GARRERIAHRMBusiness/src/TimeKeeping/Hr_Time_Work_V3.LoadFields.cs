/*
 * Builds the column list for Hr_Time_Work_V3, an ObjectBase subclass, by overriding LoadFields.
 * Each call replaces FieldCollection with a fresh list and appends one FieldInfo per column, 160
 * in all. Every entry comes from GARRERIAMain.FieldManager.GetFieldInfo, given the instance's
 * TableName, a column-name literal, a System.Data.DbType and the flag true. The list keeps the
 * insertion order shown: person and organisation keys, daily hour totals, leave data, overtime
 * ranges, audit columns, then many request-id columns. Once the list is complete, the method
 * assigns ExcludedFieldList a comma-separated name string.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_V3 : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Every lookup reads TableName at the moment it is made, so TableName must already hold
		/// the intended table before this runs. Nothing is returned; the results are left in
		/// FieldCollection and ExcludedFieldList for whatever later reads them.
		/// </summary>
		public override void LoadFields()
		{
			// A new list is created on every call rather than appending to the old one, so calling
			// LoadFields twice does not double the entries. Any reference taken to the previous
			// list still holds the previous contents.
			FieldCollection = new List<FieldInfo>();
			// Key and organisation columns are all Int32. Each name literal is passed exactly as
			// written, so "DeparmentID" here is the spelling any code that looks up this column by
			// name must use.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PERSONID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PersonNr", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CompanyID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DeparmentID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TeamID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ShiftID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TimekeepingID", DbType.Int32,true));
			// WorkDate is the only DateTime among the first 23 entries; every other date or time
			// column appears from the audit block onward.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"WorkDate", DbType.DateTime,true));
			// Hour quantities are declared Decimal so fractional values keep their precision. For
			// example, 7.5 hours stays 7.5, where an Int32 column would hold only 7 or 8.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HOURATWORK", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PAYHOURATWORK", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"BREAKINGHOUR", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"EXTRAHOUR", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"BACKDATEHOUR", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NIGHTSHIFTHOUR", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HOURHOLIDAY", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LEAVEDAY", DbType.Decimal,true));
			// LeaveType is the Int32 partner of the Decimal LEAVEDAY above. The same
			// amount-and-type pairing repeats only for the suffixes 5 and 6 further down.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveType", DbType.Int32,true));
			// VERIFIED is one of only two Boolean columns in the list; ISPOSEDSHIFT is the other.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"VERIFIED", DbType.Boolean,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TOIL", DbType.Decimal,true));
			// DbType.AnsiString describes non-Unicode character data. Every text column in this
			// list uses it: NOTE, IMPORTNOTE, the two audit user columns, RemarkForAbsence,
			// RejectReasonOverTime, LeaveDayRemark and the six LeaveDay exceptions. None uses
			// DbType.String.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NOTE", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"IMPORTNOTE", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RecognizeID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"TimekeepingValue", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Rank", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ISPOSEDSHIFT", DbType.Boolean,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HOURHOLIDAY2", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HOURHOLIDAY3", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LEAVEDAY5", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveType5", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LEAVEDAY6", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveType6", DbType.Int32,true));
			// Status and StatusLatest are described as Decimal, not Int32. Unlike the Int32 status
			// columns further down, code reading them through these descriptors should expect
			// decimal values.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Status", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"StatusLatest", DbType.Decimal,true));
			// Audit columns pair a user column typed AnsiString with a timestamp typed DateTime,
			// first for modification and then for creation.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Modified_By", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MODIFIED_Date", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Created_By", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Created_Date", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RemarkForAbsence", DbType.AnsiString,true));
			// The unsuffixed overtime range is RankOverTimeFrom and RankOverTimeTo (DateTime) with
			// RankOverTimeHours (Decimal). RankOverLunchTimeHours is inserted before the numbered
			// hours. The hours then continue with suffixes 2 through 10, giving ten
			// RankOverTimeHours values in all.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeFrom", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeTo", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeConfirmBy", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RejectReasonOverTime", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverLunchTimeHours", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours2", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours3", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours4", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours5", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours6", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours7", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours8", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours9", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"RankOverTimeHours10", DbType.Decimal,true));
			// HoursFrom and HoursTo come in nine DateTime pairs, suffixes 2 through 10, which is
			// 18 entries. Their suffixes line up with RankOverTimeHours2 to RankOverTimeHours10
			// above; the unsuffixed range uses the RankOverTime names instead.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom2", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo2", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom3", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo3", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom4", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo4", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom5", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo5", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom6", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo6", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom7", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo7", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom8", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo8", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom9", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo9", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursFrom10", DbType.DateTime,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"HoursTo10", DbType.DateTime,true));
			// DAYTYPE, DAYTYPE2 and DAYTYPE3 are Int32 codes, added in that order.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DAYTYPE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DAYTYPE2", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"DAYTYPE3", DbType.Int32,true));
			// REQEST_ID_LEAVEDAY1 is registered here, apart from the other LEAVEDAY request ids
			// below. Position in the list follows insertion order, so it comes before the
			// maternity and insurance columns.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY1", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"MaternityHours", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PaternityHourStatus", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"InsuranceHoursWork", DbType.Decimal,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"InsuranceHoursStatus", DbType.Int32,true));
			// OTBreakHourFrom is declared Int32, not DateTime like the HoursFrom columns, so its
			// value is handled as a whole number.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OTBreakHourFrom", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"OverTimeStatus", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDayRemark", DbType.AnsiString,true));
			// Sessions (Int32) and exceptions (AnsiString) are each registered for suffixes 1
			// through 6, six of each. The LEAVEDAY amount columns above exist only unsuffixed and
			// for 5 and 6.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay1Session", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay2Session", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay3Session", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay4Session", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay5Session", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay6Session", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay1Exception", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay2Exception", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay3Exception", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay4Exception", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay5Exception", DbType.AnsiString,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"LeaveDay6Exception", DbType.AnsiString,true));
			// The remaining LEAVEDAY request ids are inserted in the order 2, 12, 3, 13, 4, 5, 6,
			// 7. Together with REQEST_ID_LEAVEDAY1, the suffixes covered are 1 to 7 plus 12 and
			// 13.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY2", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY12", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY3", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY13", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY4", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY5", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY6", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LEAVEDAY7", DbType.Int32,true));
			// Each kind-specific request id is one Int32 column. The "REQEST_ID_" prefix is part
			// of the literal and must be matched exactly when these columns are referenced by
			// name.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_BEREAVEMENT", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_CHILDBIRTH", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_SICK", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_SICK_NO_CERT", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_EMERGENCY", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_FAMILY_EVENT", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_INSURANCE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LATE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_MARRIED", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_MATERNITY", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_MORNING_LEAVE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_NIGHTSHIFT", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_OUTSIDE_MEETING", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PATERNITY", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_ROTARY_SHIFT_BASED", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_SCHOOL_LEAVE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_SENIOR_EMPLOYEE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_SHORT_STOP", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_UNPAID_LEAVE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_OTHER5", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_OTHER6", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_EXCEPTIONAL", DbType.Int32,true));
			// Nine public-holiday request ids, suffixes 1 through 9, are registered with the
			// literal spelling "PUBLICHOLLIDAY". These are distinct names from the
			// PUBLICHOLIDAYnREQUESTID columns at the end of the list.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY1", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY2", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY3", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY4", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY5", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY6", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY7", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY8", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLLIDAY9", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_LATE_ENTRY", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_BUSINESS_TRAVEL", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_MATERNITY_ADD", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_ANNUAL_ADDITIONAL", DbType.Int32,true));
			// PUBLICHOLIDAYINAPPLEAVE is registered unsuffixed and then with suffixes 1 through
			// 10, eleven columns in all, all Int32.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYBEFOREMATER", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE1", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE2", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE3", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE4", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE5", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE6", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE7", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE8", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE9", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQEST_ID_PUBLICHOLIDAYINAPPLEAVE10", DbType.Int32,true));
			// This name starts with "REQUEST_ID_", unlike the "REQEST_ID_" columns above. A lookup
			// that builds names from one common prefix would miss either this column or the
			// others.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"REQUEST_ID_PUBLICHOLIDAYAFTER", DbType.Int32,true));
			// Ten Int32 columns, PUBLICHOLIDAY1REQUESTID to PUBLICHOLIDAY10REQUESTID, put the
			// number between the two words. They are the last entries added, which brings the list
			// to 160.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY1REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY2REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY3REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY4REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY5REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY6REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY7REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY8REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY9REQUESTID", DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PUBLICHOLIDAY10REQUESTID", DbType.Int32,true));
			// Runs after the list is complete and replaces any earlier value of ExcludedFieldList.
			// It is a single comma-separated string with no spaces. PAYHOURATWORK and HOURATWORK
			// are both still registered in FieldCollection above, and the third name,
			// ExcludedFieldList, matches no column added here.
			ExcludedFieldList = "PAYHOURATWORK,HOURATWORK,ExcludedFieldList";
		}
	}
}
