// Names that Dm_Entrance.cs, Dm_Guest_Eating_Room.cs, Dm_Issue_Place.cs ... read as ShareTableName.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class ShareTableName
	{
		public const string DM_ENTRANCE_TABLATE = "DM_ENTRANCE_TABLATE";
		public const string DM_GUEST_EATING_ROOM_TABLATE = "DM_GUEST_EATING_ROOM_TABLATE";
		public const string DM_ISSUE_PLACE_TABLE = "DM_ISSUE_PLACE_TABLE";
		public const string DM_KEY_DIRECTIVE_TABLE = "DM_KEY_DIRECTIVE_TABLE";
		public const string ORGANIZATION_TABLE = "ORGANIZATION_TABLE";
		public const string USERS_TABLE = "USERS_TABLE";
	}
}
