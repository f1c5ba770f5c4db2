// Names that FrmDm_Hr_Time_Work_Column_Round_EditDetail reads as Class.X (the "cn" constants name
// the lookup tables and columns it offers; each is the name after its prefix) and ObjectNames (the
// business objects that say whether their key column may still be edited).
namespace GARRERIA.ShareUI.HRM
{
	internal static class Class
	{
		public static class CommonConst
		{
			public const string cnTABLE_FILTER = "TABLE_FILTER";
		}
		public static class HR
		{
			public static class Dm_Hr_Time_Work_Column_Round
			{
				public const string cnDM_COLUMN_ROUND_CON_DATE = "DM_COLUMN_ROUND_CON_DATE";
				public const string cnDM_HR_TIME_WORK_COLUMN = "DM_HR_TIME_WORK_COLUMN";
			}
		}
	}

	internal interface ObjectNames
	{
		bool AllowEdit { get; }
	}
}
