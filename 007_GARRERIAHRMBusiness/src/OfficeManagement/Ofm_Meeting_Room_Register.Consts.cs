// Names that Ofm_Meeting_Room_Register.RenderHolidayAndUpdate.cs, Ofm_Meeting_Room_Register.ConfirmMail.cs read as Ofm_Meeting_Room_Register.X.Y.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Room_Register
	{
		public const string APPROVED_BOOKING = "APPROVED_BOOKING";
		public const string CHECK_DELETE = "CHECK_DELETE";
		public const string CREATE_BY = "CREATE_BY";
		public const string CREATE_BY_ID = "CREATE_BY_ID";
		public const string CREATE_BY_ORG_ID = "CREATE_BY_ORG_ID";
		public const string CREATE_BY_POSITION_ID = "CREATE_BY_POSITION_ID";
		public const string CREATE_BY_SECTION_ID = "CREATE_BY_SECTION_ID";
		public const string ConfigEmployeeFlow = "ConfigEmployeeFlow";
		public const string DateRange = "DateRange";
		public const string END = "END";
		public const string IDX_NAME = "IDX_NAME";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string MSG_ID = "MSG_ID";
		public const string RS_CHECK_ROOM_EMPTY = "RS_CHECK_ROOM_EMPTY";
		public const string RS_DELETE_EMPLOYEE = "RS_DELETE_EMPLOYEE";
		public const string RS_NOT_PERMISSION = "RS_NOT_PERMISSION";
		public const string RS_NOT_PERMISSION_EVENT = "RS_NOT_PERMISSION_EVENT";
		public const string START = "START";
		public const string STATUS_ID = "STATUS_ID";
		public const string SYM_SCH_JOB_TRAN_CONFIG_EMPLOYEE = "SYM_SCH_JOB_TRAN_CONFIG_EMPLOYEE";
		public const string TRAN_ID = "TRAN_ID";
		public const string TYPE_ID = "TYPE_ID";
		public const string cot_End_Time = "cot_End_Time";
		public const string cot_ID = "cot_ID";
		public const string cot_Meeting_Date = "cot_Meeting_Date";
		public const string cot_Note = "cot_Note";
		public const string cot_Purpose = "cot_Purpose";
		public const string cot_Room_ID = "cot_Room_ID";
		public const string cot_Start_Time = "cot_Start_Time";
		public const string cot_Status = "cot_Status";
		public const string cot_Type = "cot_Type";
		public const string tableName = "Ofm_Meeting_Room_Register";
		public static class MEETING_ID
		{
			public const string FieldName = "FieldName";
		}
	}
}
