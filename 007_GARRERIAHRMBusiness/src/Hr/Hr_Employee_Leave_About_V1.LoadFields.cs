/*
 * Builds the column metadata list for this leave business object. For each column it asks the
 * shared field manager for one FieldInfo, passing the object's TableName, the column name, its
 * DbType and a TestMode flag. LoadFields first replaces FieldCollection with an empty list and
 * then appends entries in a fixed sequence, so each field's index matches the order of the Add
 * calls. The columns hold identifiers, amounts and day counts, dates, Boolean flags, approver,
 * proxy and reception names with suffixed variants, and form and hour settings. After every field
 * is registered, ExcludedFieldList is set to the single name Id.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
		{
		public partial class Hr_Employee_Leave_About_V1 : Base.Classes.ObjectBase
		{
		/// <summary>
		/// Overrides the ObjectBase hook, so code holding a base reference reaches this version.
		/// Every entry dereferences GARRERIAMain to reach FieldManager and reads TableName, so both
		/// must be set before the call. If GARRERIAMain is null, the very first Add throws a
		/// NullReferenceException. At that point the fresh list already exists but is still empty.
		/// </summary>
		public override void LoadFields()
		{
			// A new list is assigned on every call rather than clearing or appending to the old
			// one. Running LoadFields twice therefore leaves exactly one set of entries instead of
			// two. Any FieldInfo objects held in the earlier list stop being reachable through
			// this object.
			this.FieldCollection = new List<FieldInfo>();

			// Id is added first, so it sits at index 0 of FieldCollection. Its type is Int32,
			// covering -2,147,483,648 to 2,147,483,647. The same name is written into
			// ExcludedFieldList at the end of the method, but that assignment leaves this entry in
			// the list.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.Int32, new UserInfo().TestMode));
			// Each line constructs its own UserInfo only to read TestMode, so the flag is read
			// separately for every field at the moment of that Add. The four arguments are the
			// table name shared by all entries, the column name exactly as written, its DbType,
			// and that flag.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount", DbType.Single, new UserInfo().TestMode));
			// Amount and the two percent columns use DbType.Single, a 32-bit float with about
			// seven significant digits. A value such as 12.25 or 0.5 is held exactly. 0.1 is kept
			// only as the nearest binary fraction, so an equality test against a decimal literal
			// can miss by a tiny margin.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AmountPercent", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AmountPercentAI", DbType.Single, new UserInfo().TestMode));
			// Cancel is registered as Boolean and cancelDate as DateTime. Column names are passed
			// verbatim, including the lower-case first letter of cancelDate. Renaming a column
			// therefore means changing the matching string on its line.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cancel", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cancelDate", DbType.DateTime, new UserInfo().TestMode));
			// CreatedBy is an Int32 and CreatedDate a DateTime. UpdatedBy and UpdatedDate, further
			// down, repeat the same pair of types.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedDate", DbType.DateTime, new UserInfo().TestMode));
			// DayCount and DayCountAI are Single, so a count can carry a fraction. A half day,
			// 0.5, is stored exactly. So is 1.5, since both are sums of powers of two. A value
			// like 0.3 is not, so these counts may sum to slightly off totals.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DayCount", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DayCountAI", DbType.Single, new UserInfo().TestMode));
			// EndDateConfirm and StartDateConfirm are registered as Int32, while EndLeaveDate and
			// StartLeaveDate are DateTime. The confirm columns therefore carry whole numbers and
			// the leave columns carry date and time values.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EndDateConfirm", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EndLeaveDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IP", DbType.String, new UserInfo().TestMode));
			// LastDateAI is a DateTime, unlike DayCountAI and AmountPercentAI, which are Single.
			// The shared suffix does not mean a shared type.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastDateAI", DbType.DateTime, new UserInfo().TestMode));
			// LeaveName, LeaveReason and Note are DbType.String, which denotes variable-length
			// Unicode text. No length limit is passed in any of these calls.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveName", DbType.String, new UserInfo().TestMode));
			// Identifier-style columns such as this one, ReferenceID and the many columns ending
			// in ID below are Int32. Each holds whole numbers within the signed 32-bit range.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveRegsiterId", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveReason", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StartDateConfirm", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StartLeaveDate", DbType.DateTime, new UserInfo().TestMode));
			// StaticNo is registered as an ordinary Int32 entry. Nothing in this method gives it
			// special handling.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StaticNo", DbType.Int32, new UserInfo().TestMode));
			// The TestMode column is a normal Int32 entry in the list. It is separate from the
			// UserInfo TestMode value that is passed as an argument on every line.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TestMode", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedBy", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UseType", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UserIdAgree", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UserIdRequest", DbType.Int32, new UserInfo().TestMode));
			// LeaveTimeRemain is Int32, so it holds whole numbers only. The OnDay and OnHours
			// variants that follow are Single, so they can carry fractions such as 0.25 or 3.5.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveTimeRemain", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveTimeRemainOnDay", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveTimeRemainOnHours", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReferenceID", DbType.Int32, new UserInfo().TestMode));
			// TimeCount is an Int32. It keeps whole units, unlike DayCount, which is Single.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeCount", DbType.Int32, new UserInfo().TestMode));
			// ExtendLeaveDate is registered as Int32, so a read through this metadata yields an
			// integer rather than a DateTime. ExtendLeaveDateReason beside it is a String.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExtendLeaveDate", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExtendLeaveDateReason", DbType.String, new UserInfo().TestMode));
			// IsExtend, IsExtendLeaveReceive and, further down, IsExtendReceive are three separate
			// Boolean entries. Their names differ only by suffix, so each string must be matched
			// exactly.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsExtend", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsExtendLeaveReceive", DbType.Boolean, new UserInfo().TestMode));
			// LastLeaveDay and LastLeaveDayReceive are DateTime values. LastLeaveMonth and
			// LastLeaveMonthReceive are Int32, so the month pair carries plain numbers rather than
			// dates.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastLeaveDay", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastLeaveDayReceive", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastLeaveMonth", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastLeaveMonthReceive", DbType.Int32, new UserInfo().TestMode));
			// ApprovalID, CallBackID, RecoveryID and EndLeavedateCancelID are consecutive Int32
			// identifier columns. Each is its own entry, and nothing here links them to one
			// another.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CallBackID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RecoveryID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EndLeavedateCancelID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FileTypeID", DbType.Int32, new UserInfo().TestMode));
			// EmployeeID here and HR_EmployeeID further down are distinct names. Each gets its own
			// Int32 entry in the collection.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeID", DbType.Int32, new UserInfo().TestMode));
			// This run of Boolean flags is registered one column at a time. The method sets no
			// relation between them, so several can be set independently as far as this metadata
			// goes.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsHalfDay", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsLeaveTime", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsExtendReceive", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPregnant", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPrivate", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsSick", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsSickBaby", DbType.Boolean, new UserInfo().TestMode));
			// IsSickBaby720 is a separate Boolean column from IsSickBaby. The trailing digits are
			// part of the name string passed to the field manager.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsSickBaby720", DbType.Boolean, new UserInfo().TestMode));
			// EmployeeCode and EmployeeName are Strings. The suffixed EmployeeName_es and
			// EmployeeName_en appear much later, so the three name variants are not adjacent in
			// the list.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeCode", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeName", DbType.String, new UserInfo().TestMode));
			// LastStartDateDifferent is a DateTime. OrdinaryNumber and ReferenceOrdinaryNumber
			// after it are a pair of Int32 columns.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastStartDateDifferent", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrdinaryNumber", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReferenceOrdinaryNumber", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ES", DbType.Int32, new UserInfo().TestMode));
			// NotNeedAutoID and DataDelete are Boolean columns. They are added here like any other
			// field, and this method gives neither a special role.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NotNeedAutoID", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DataDelete", DbType.Boolean, new UserInfo().TestMode));
			// ViTriViecLamID and LeaveTypeID are Int32 identifiers. LeaveCode next to them is a
			// String, so code and type identifier use different storage types.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ViTriViecLamID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveTypeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveCode", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Persenal", DbType.Int32, new UserInfo().TestMode));
			// IsLeaveDay, Ok_Phep_Nam, ByDate, IsDetail and IsOutLeave are Booleans.
			// EmployeeType_ID in the middle of the run is an Int32.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsLeaveDay", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ok_Phep_Nam", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeType_ID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ByDate", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsDetail", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsOutLeave", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_EmployeeID", DbType.Int32, new UserInfo().TestMode));
			// ApplicationSessionID is a String, not an Int32 as most ID-suffixed columns are.
			// ApplicationSessionID_181_4 further down is a second String column with its own
			// entry.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApplicationSessionID", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_JobPostingCategoryID", DbType.Int32, new UserInfo().TestMode));
			// IsPostpartum and IsPostpartum180 are separate Boolean columns. The trailing digits
			// are part of the column name.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPostpartum", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPostpartum180", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPiecework", DbType.Boolean, new UserInfo().TestMode));
			// PrivateType, AccommodationOption, OnLeaveRestriction and Agencies are Int32, so each
			// stores a whole number. IPublic between them is Boolean.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PrivateType", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AccommodationOption", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IPublic", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OnLeaveRestriction", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Agencies", DbType.Int32, new UserInfo().TestMode));
			// List<T>.Add does not reject repeated names, so adding a column twice would produce
			// two entries. Names that differ only by a suffix, like Persenal and Persenal1, are
			// distinct entries.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Persenal1", DbType.Int32, new UserInfo().TestMode));
			// UnreasonableLeave and ReasonableLeave are separate Booleans. This method places no
			// rule on their combination.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UnreasonableLeave", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReasonableLeave", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApplicationSessionID_181_4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FollowCategoryID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_JobPostingID", DbType.Int32, new UserInfo().TestMode));
			// DayMatEmployee is a DateTime. IsProcess is a Boolean.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DayMatEmployee", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsProcess", DbType.Boolean, new UserInfo().TestMode));
			// Both HR_EmployeeID-prefixed columns are Int32 identifiers, registered separately
			// from HR_EmployeeID itself.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_EmployeeID_NguoiNghi", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_EmployeeID_CongViecTamGiao", DbType.Int32, new UserInfo().TestMode));
			// Email and PhoneNumber are String columns, so a phone number keeps leading zeros and
			// symbols rather than being parsed as a number.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PhoneNumber", DbType.String, new UserInfo().TestMode));
			// CallNoAddLeave and Nghi_tra_phep are Booleans. DateOfBirth between them is a
			// DateTime.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CallNoAddLeave", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateOfBirth", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nghi_tra_phep", DbType.Boolean, new UserInfo().TestMode));
			// ApproveLevel, ApproveLevelDeadlineHours, ApproveLevelEmail and ApproveStatus are all
			// Int32. A deadline can therefore be 36 hours but not 1.5 hours, because fractions
			// cannot be stored.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproveLevel", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproveLevelDeadlineHours", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproveLevelEmail", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproveStatus", DbType.Int32, new UserInfo().TestMode));
			// ApprovalEmployeeID is the Int32 key. The name columns that follow are Strings.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalNote", DbType.String, new UserInfo().TestMode));
			// ApprovalDate is a DateTime, and ApproveDate further down is a separate DateTime
			// column. The two names differ, so each has its own entry.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalDate", DbType.DateTime, new UserInfo().TestMode));
			// The base approver name and its _es and _en variants are three separate String
			// fields. Code that shows a name picks one of the three by its exact column name.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_en", DbType.String, new UserInfo().TestMode));
			// Hr_Department_Name is a String. Its _es and _en variants are added later, after
			// DepartmentID, rather than next to it.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Department_Name", DbType.String, new UserInfo().TestMode));
			// RevokedEmployeeID is an Int32. ListReason is a String, so several reasons would have
			// to be carried inside one text value.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RevokedEmployeeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ListReason", DbType.String, new UserInfo().TestMode));
			// IsRelax and IsSick2 are Booleans. IsSick2 is separate from IsSick registered
			// earlier.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsRelax", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsSick2", DbType.Boolean, new UserInfo().TestMode));
			// Approver names for numbers 2 through 6 follow one pattern: base name, _es, then _en.
			// Five numbers times three variants gives 15 String entries on consecutive lines.
			// Together with the first approver's three, that makes 18 approver name fields.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_es2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_en2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_es3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_en3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_es4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_en4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_es5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_en5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_es6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName_en6", DbType.String, new UserInfo().TestMode));
			// DepartmentID falls between the numbered approver names and ApprovalEmployeeName2_2.
			// List order follows the Add calls, not alphabetical or grouped by name.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DepartmentID", DbType.Int32, new UserInfo().TestMode));
			// ApprovalEmployeeName2_2 is its own String column, distinct from
			// ApprovalEmployeeName2. It has no _es or _en variant in this list.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalEmployeeName2_2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Department_Name_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Department_Name_en", DbType.String, new UserInfo().TestMode));
			// Holidays is a Boolean, added between the department name variants and the employee
			// name variants.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Holidays", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeName_en", DbType.String, new UserInfo().TestMode));
			// LeaveReasonDetail is a String separate from LeaveReason. SwitchEmployee is a
			// Boolean.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveReasonDetail", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SwitchEmployee", DbType.Boolean, new UserInfo().TestMode));
			// ProxyEmployeeID is the Int32 key. The proxy name columns that follow use the same
			// layout as the approver names: a first base/_es/_en trio, then numbers 2 to 6. That
			// gives 3 + 15 = 18 String entries.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_en", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_es2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_en2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_es3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_en3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_es4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_en4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_es5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_en5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_es6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ProxyEmployeeName_en6", DbType.String, new UserInfo().TestMode));
			// LeaveScheduleFormID is one of several Int32 form identifiers. The rest are grouped
			// near the end of the method.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveScheduleFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproveDate", DbType.DateTime, new UserInfo().TestMode));
			// The reception approver names repeat the 18-entry pattern of base, _es and _en for
			// the first name and numbers 2 to 6. ApprovalReceptionEmployeeName2_2 is added after
			// them as a 19th String.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_en", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_es2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_en2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_es3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_en3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_es4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_en4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_es5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_en5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_es6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName_en6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovalReceptionEmployeeName2_2", DbType.String, new UserInfo().TestMode));
			// SendMailToken is a String column. This method registers it like any other text
			// field.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SendMailToken", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AM", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PM", DbType.Boolean, new UserInfo().TestMode));
			// LeaveAgain, IsHaveReoccur and IsCheckEdit are Booleans. FixedLeave after them is an
			// Int32, so it holds a whole number rather than a flag.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveAgain", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsHaveReoccur", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsCheckEdit", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FixedLeave", DbType.Int32, new UserInfo().TestMode));
			// LeaveAfter is a Boolean added between FixedLeave and the test-mode columns.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveAfter", DbType.Boolean, new UserInfo().TestMode));
			// TestModeDayCount is Single, like DayCount, so it can hold 0.5 exactly. TestModeDate
			// is a DateTime. Both are ordinary entries, independent of the TestMode argument.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TestModeDayCount", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TestModeDate", DbType.DateTime, new UserInfo().TestMode));
			// The FormID columns from LeaveDateFormID to ExtendDateFormID are all Int32
			// identifiers. They are added in this fixed order, so their indexes in FieldCollection
			// follow it.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveDateFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LeaveNumberFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproveOneFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddLeaveMonthFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddLeaveMonthReceiveFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExtendToFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExtendDateFormID", DbType.Int32, new UserInfo().TestMode));
			// DeadlineHours, ExtendToHours and ExtendsHours are Int32, so each keeps whole hours
			// only. MailAgain, added between them, is a Boolean.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DeadlineHours", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MailAgain", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExtendToHours", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExtendsHours", DbType.Int32, new UserInfo().TestMode));
			// Set only after every field is in the list. It is a plain string holding the one name
			// Id, so excluding another column means editing this string. Id itself stays at index
			// 0 of FieldCollection.
			this.ExcludedFieldList = "Id";
		}
	}
}
