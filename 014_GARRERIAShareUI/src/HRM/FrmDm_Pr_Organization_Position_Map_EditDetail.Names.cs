// Names that FrmDm_Pr_Organization_Position_Map_EditDetail reads through these classes: Global.BIND_TEXT
// is the control property its inputs bind (Text); its two flags (the data object's isempty and the
// code case) are off; the lookup names are the names they stand for.
namespace GARRERIA.ShareUI.HRM
{
	internal static class Global
	{
		public const string BIND_TEXT = "Text";
		public const bool UseTreeControl = false;
		public const bool ShowIDCase = false;
	}

	internal static class Dm_Hr_Position
	{
		public const string POSITION_NAME = "POSITION_NAME";
	}

	internal static class Dm_Hr_Job_Position
	{
		public const string JOB_POSITION_NAME = "JOB_POSITION_NAME";
	}

	internal static class Dm_Hr_Position_Level
	{
		public const string POSITION_LEVEL_ID = "POSITION_LEVEL_ID";
		public const string POSITION_LEVEL_NAM = "POSITION_LEVEL_NAM";
	}
}
