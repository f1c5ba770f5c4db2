// Names that Ofm_Meeting_Room_Register.ConfirmMail.cs, Ofm_Meeting_Schedule_Manager.cs read as Ofm_Meeting_Schedule.X.Y.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Schedule
	{
		public const string CODEFieldName = "CODEFieldName";
		public const string DATEFieldName = "DATEFieldName";
		public const string Email_ = "Email_";
		public const string IDFieldName = "IDFieldName";
		public const string Room_ = "Room_";
		public const string Time_From_ = "Time_From_";
		public const string Time_To_ = "Time_To_";
		public static class Email
		{
			public const string FieldName = "FieldName";
		}
		public static class MEET_SCHEDULE_ID
		{
			public const string FieldName = "FieldName";
		}
	}
}
