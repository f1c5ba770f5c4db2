using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
		{
		/// <summary>
		/// Describes one employee leave record as a list of typed fields. The list is built by
		/// LoadFields rather than by properties, so each column exists only as a name-and-type pair
		/// registered through the field manager under this object's TableName.
		/// </summary>
		public class Hr_Employee_Leave_About_V1 : Base.Classes.ObjectBase
		{
		/// <summary>
		/// Rebuilds the field list from scratch on every call. Assigning a new list before adding
		/// means a second call replaces the earlier fields instead of appending duplicates, and any
		/// FieldInfo a caller held from the earlier list is no longer part of FieldCollection.
		/// </summary>
		public override void LoadFields()
		{
			// This must come before any Add call below. Those calls add to whatever list
			// FieldCollection holds, so without a fresh list here they would add onto the previous
			// contents or onto a null reference.
			this.FieldCollection = new List<FieldInfo>();

			// Every registration below reads TestMode from a newly constructed UserInfo. The flag
			// is therefore read once per field, not once per call, and each field gets the value
			// UserInfo reports at the moment its own line runs.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Id", DbType.Int32, new UserInfo().TestMode));
			// Amount, AmountPercent and AmountPercentAI are DbType.Single. A single-precision
			// float holds about seven significant digits, so a value such as 12345.678 can come
			// back as 12345.68. Any exact comparison on these amounts has to allow for that.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Amount", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "AmountPercent", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "AmountPercentAI", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Cancel", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "cancelDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "CreatedBy", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "CreatedDate", DbType.DateTime, new UserInfo().TestMode));
			// DayCount and DayCountAI are Single, so fractional day counts such as 0.5 fit.
			// LeaveTimeRemain and TimeCount further down are Int32 and hold whole numbers only.
			// Changing one of these types also changes how values round between the object and the
			// column.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "DayCount", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "DayCountAI", DbType.Single, new UserInfo().TestMode));
			// EndDateConfirm and StartDateConfirm are Int32, not DateTime or Boolean. Whatever
			// they hold is a whole number, and they are read as numbers, not dates.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EndDateConfirm", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EndLeaveDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IP", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LastDateAI", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveName", DbType.String, new UserInfo().TestMode));
			// Column names are passed exactly as written, including spellings such as
			// LeaveRegsiterId and Persenal. The string is the only link between this field and the
			// column registered under TableName, so changing a letter here without changing the
			// column breaks that link.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveRegsiterId", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveReason", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Note", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "StartDateConfirm", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "StartLeaveDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "StaticNo", DbType.Int32, new UserInfo().TestMode));
			// TestMode appears twice on this line: once as a column name being registered, and
			// once as the UserInfo flag passed to AddField. The two are separate. Renaming the
			// column does not touch the flag.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "TestMode", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "UpdatedBy", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "UpdatedDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "UseType", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "UserIdAgree", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "UserIdRequest", DbType.Int32, new UserInfo().TestMode));
			// The remaining-leave figures are split by type. LeaveTimeRemain is Int32, while
			// LeaveTimeRemainOnDay and LeaveTimeRemainOnHours are Single, so only the day and hour
			// figures can carry fractions.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveTimeRemain", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveTimeRemainOnDay", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveTimeRemainOnHours", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ReferenceID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "TimeCount", DbType.Int32, new UserInfo().TestMode));
			// ExtendLeaveDate is Int32 although its name suggests a date. Values bound to it must
			// be whole numbers, and a DateTime assigned to it does not match its registered type.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ExtendLeaveDate", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ExtendLeaveDateReason", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsExtend", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsExtendLeaveReceive", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LastLeaveDay", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LastLeaveDayReceive", DbType.DateTime, new UserInfo().TestMode));
			// LastLeaveMonth and LastLeaveMonthReceive are Int32, while LastLeaveDay and
			// LastLeaveDayReceive just above are DateTime. Day and month are therefore kept in
			// different shapes and are not derived from each other here.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LastLeaveMonth", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LastLeaveMonthReceive", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "CallBackID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "RecoveryID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EndLeavedateCancelID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "FileTypeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EmployeeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsHalfDay", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsLeaveTime", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsExtendReceive", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsPregnant", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsPrivate", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsSick", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsSickBaby", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsSickBaby720", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EmployeeCode", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EmployeeName", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LastStartDateDifferent", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "OrdinaryNumber", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ReferenceOrdinaryNumber", DbType.Int32, new UserInfo().TestMode));
			// ES is registered as an Int32 column and nothing more.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ES", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "NotNeedAutoID", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "DataDelete", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ViTriViecLamID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveTypeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveCode", DbType.String, new UserInfo().TestMode));
			// Persenal here and Persenal1 further down are two separate Int32 columns. Each must
			// keep its own exact name.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Persenal", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsLeaveDay", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Ok_Phep_Nam", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EmployeeType_ID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ByDate", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsDetail", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsOutLeave", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "HR_EmployeeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApplicationSessionID", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "HR_JobPostingCategoryID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsPostpartum", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsPostpartum180", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsPiecework", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "PrivateType", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "AccommodationOption", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IPublic", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "OnLeaveRestriction", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Agencies", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Persenal1", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "UnreasonableLeave", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ReasonableLeave", DbType.Boolean, new UserInfo().TestMode));
			// This name carries a numeric suffix as part of the column name. It is a separate
			// String column from ApplicationSessionID above, not a derived value.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApplicationSessionID_181_4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "FollowCategoryID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "HR_JobPostingID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "DayMatEmployee", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsProcess", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "HR_EmployeeID_NguoiNghi", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "HR_EmployeeID_CongViecTamGiao", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Email", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "PhoneNumber", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "CallNoAddLeave", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "DateOfBirth", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Nghi_tra_phep", DbType.Boolean, new UserInfo().TestMode));
			// ApproveLevel, ApproveLevelDeadlineHours, ApproveLevelEmail and ApproveStatus are all
			// Int32, so level, deadline and status are stored as whole-number codes, not text or
			// booleans.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApproveLevel", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApproveLevelDeadlineHours", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApproveLevelEmail", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApproveStatus", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeID", DbType.Int32, new UserInfo().TestMode));
			// From here the approver, proxy and reception names repeat in groups of three: a base
			// column plus _es and _en variants. The groups are numbered from none up to 6. Adding
			// a language or a level means adding every matching column in the same pattern,
			// because none of them are generated from the others.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalNote", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_en", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Hr_Department_Name", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "RevokedEmployeeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ListReason", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsRelax", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsSick2", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_es2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_en2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_es3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_en3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_es4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_en4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_es5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_en5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_es6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName_en6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "DepartmentID", DbType.Int32, new UserInfo().TestMode));
			// ApprovalEmployeeName2_2 sits outside the numbered triplets and has no _es or _en
			// partner. The same holds for ApprovalReceptionEmployeeName2_2 further down.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalEmployeeName2_2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Hr_Department_Name_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Hr_Department_Name_en", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "Holidays", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "EmployeeName_en", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveReasonDetail", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "SwitchEmployee", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_en", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_es2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_en2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_es3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_en3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_es4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_en4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_es5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_en5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_es6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ProxyEmployeeName_en6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveScheduleFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApproveDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_es", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_en", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_es2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_en2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_es3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_en3", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_es4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_en4", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_es5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_en5", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_es6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName_en6", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApprovalReceptionEmployeeName2_2", DbType.String, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "SendMailToken", DbType.String, new UserInfo().TestMode));
			// AM and PM are independent booleans, so the field list itself does not stop both from
			// being true or both false at once.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "AM", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "PM", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveAgain", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsHaveReoccur", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "IsCheckEdit", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "FixedLeave", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveAfter", DbType.Boolean, new UserInfo().TestMode));
			// TestModeDayCount (Single) and TestModeDate (DateTime) are ordinary columns. They are
			// not filled from the UserInfo TestMode flag passed to AddField.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "TestModeDayCount", DbType.Single, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "TestModeDate", DbType.DateTime, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveDateFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "LeaveNumberFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ApproveOneFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "AddLeaveMonthFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "AddLeaveMonthReceiveFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ExtendToFormID", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ExtendDateFormID", DbType.Int32, new UserInfo().TestMode));
			// DeadlineHours, ExtendToHours and ExtendsHours are Int32, so hour amounts here are
			// whole hours only. A value such as 1.5 hours cannot be represented in these columns.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "DeadlineHours", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "MailAgain", DbType.Boolean, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ExtendToHours", DbType.Int32, new UserInfo().TestMode));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, "ExtendsHours", DbType.Int32, new UserInfo().TestMode));
			// Set after the list is complete. This keeps Id in FieldCollection while marking it to
			// be left out of generated statements, so the database supplies the key. The value is
			// a single column name, so if another column ever needs excluding, this string has to
			// list it in whatever form ExcludedFieldList expects.
			this.ExcludedFieldList = "Id";
		}
	}
}
