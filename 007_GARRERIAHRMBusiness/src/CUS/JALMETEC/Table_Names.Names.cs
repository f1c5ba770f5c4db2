// Names that JALMETEC_Meeting_Room_Result.cs read as Table_Names.X.
namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
	internal static partial class Table_Names
	{
		public const string NAME_TABLE_HRM_DEPARTMENT = "NAME_TABLE_HRM_DEPARTMENT";
		public const string NAME_TABLE_JALMETEC_MEETING_ROOM = "NAME_TABLE_JALMETEC_MEETING_ROOM";
		public const string NAME_TABLE_JALMETEC_MEETING_ROOM_RESULT = "NAME_TABLE_JALMETEC_MEETING_ROOM_RESULT";
		public const string NAME_TABLE_STATUS_RESULT = "NAME_TABLE_STATUS_RESULT";
	}
}
