// Names that JALMETEC_Meeting_Room_Result.cs read as ColumnName.X.
namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
	internal static partial class ColumnName
	{
		public const string DisplayMember = "DisplayMember";
		public const string ValueMember = "ValueMember";
		public static class JALMETEC
		{
			public static class MEETING_ROOM_RESULT
			{
				public const string author = "author";
				public const string department_id = "department_id";
				public const string file = "file";
				public const string html_value = "html_value";
				public const string pr_key = "pr_key";
				public const string result = "result";
				public const string start_process = "start_process";
				public const string status = "status";
				public const string time_emergency = "time_emergency";
				public const string title = "title";
				public const string type_manager = "type_manager";
				public const string uodated_process = "uodated_process";
			}
		}
	}
}
