// Names that GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran.cs, Job_Tran_Message.ObjectSwitch.cs read as Job_Tran_Group.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Group
	{
		public const string ADDITION_TIMEKEEPING = "ADDITION_TIMEKEEPING";
		public const string ANSWER_CONFIRM_BUSINESS_TRAVEL = "ANSWER_CONFIRM_BUSINESS_TRAVEL";
		public const string ANSWER_CONFIRM_DRIVER = "ANSWER_CONFIRM_DRIVER";
		public const string ANSWER_CONFIRM_MOVE = "ANSWER_CONFIRM_MOVE";
		public const string ANSWER_CONFIRM_OUTOFWORK = "ANSWER_CONFIRM_OUTOFWORK";
		public const string ANSWER_CONFIRM_OUTWORK = "ANSWER_CONFIRM_OUTWORK";
		public const string ANSWER_CONFIRM_SHIFT_SWITCHING = "ANSWER_CONFIRM_SHIFT_SWITCHING";
		public const string ANSWER_CONFIRM_TIMEKEEPING_FORGOT_ERR = "ANSWER_CONFIRM_TIMEKEEPING_FORGOT_ERR";
		public const string ANSWER_FEEDBACK = "ANSWER_FEEDBACK";
		public const string ANSWER_LEAVE = "ANSWER_LEAVE";
		public const string ANSWER_LEAVE_2 = "ANSWER_LEAVE_2";
		public const string ASSIGNMENT_MANAGEMENT_EMPLOYEE = "ASSIGNMENT_MANAGEMENT_EMPLOYEE";
		public const string ASSIGNMENT_MANAGEMENT_EMPLOYEE_MANAGER = "ASSIGNMENT_MANAGEMENT_EMPLOYEE_MANAGER";
		public const string BOOKING_ROOM = "BOOKING_ROOM";
		public const string BUSINESS_TRAVEL = "BUSINESS_TRAVEL";
		public const string CANCEL_ROOM = "CANCEL_ROOM";
		public const string CHANGE_TIMEKEEPING = "CHANGE_TIMEKEEPING";
		public const string DAYOFF = "DAYOFF";
		public const string DAYOFF_DETAIL = "DAYOFF_DETAIL";
		public const string DAYOFF_ONLY = "DAYOFF_ONLY";
		public const string DAY_OFF_HOURS = "DAY_OFF_HOURS";
		public const string DAY_OFF_HOURS_2 = "DAY_OFF_HOURS_2";
		public const string DISPATCH = "DISPATCH";
		public const string DOC_LETTER = "DOC_LETTER";
		public const string DOC_LETTER_2 = "DOC_LETTER_2";
		public const string DOT = ".";
		public const string EMERGENCY_TIMEKEEPING = "EMERGENCY_TIMEKEEPING";
		public const string FORGOT_CARD = "FORGOT_CARD";
		public const string HR_PLAN_OVERTIME = "HR_PLAN_OVERTIME";
		public const string HR_PLAN_OVERTIME_2 = "HR_PLAN_OVERTIME_2";
		public const string HR_PLAN_OVERTIME_DETAIL = "HR_PLAN_OVERTIME_DETAIL";
		public const string INCOMPLETE_HOURS = "INCOMPLETE_HOURS";
		public const string INCOMPLETE_HOURS_2 = "INCOMPLETE_HOURS_2";
		public const string INCOMPLETE_HOURS_3 = "INCOMPLETE_HOURS_3";
		public const string LATE_MESSENGER_TIMEKEEPING = "LATE_MESSENGER_TIMEKEEPING";
		public const string MOVE = "MOVE";
		public const string MOVE_2 = "MOVE_2";
		public const string NEWGOT = "NEWGOT";
		public const string OUTWORK = "OUTWORK";
		public const string SHIFT_SWITCHING = "SHIFT_SWITCHING";
		public const string SHIFT_SWITCHING_2 = "SHIFT_SWITCHING_2";
		public const string TRAINNING_LIST = "TRAINNING_LIST";
		public const string TRAINNING_REGIS = "TRAINNING_REGIS";
		public const string TRAINNING_REGIS_OTHERS = "TRAINNING_REGIS_OTHERS";
		public const string TRAVEL_2 = "TRAVEL_2";
		public const string _GroupCode = "_GroupCode";
		public const string _GroupName = "_GroupName";
		public const string _UpdateDate = "_UpdateDate";
		public const string _UpdateUser = "_UpdateUser";
		public const string _User_Lang = "_User_Lang";
		public const string __tableName = "Job_Tran_Group";
		public const string column_id = "column_id";
	}
}
