// Table names that FrmDm_Industrial_Zone_List (TableNameList.X) and FrmDm_Hospital_List (TableNames.X)
// open: each is the table of the business object the form loads (Dm_Industrial_Zone, Dm_Hospital).
namespace GARRERIA.ShareUI.HRM
{
	internal static class TableNameList
	{
		public const string DM_INDUSTRIAL_ZONE = "DM_INDUSTRIAL_ZONE";
	}

	internal static class TableNames
	{
		public const string Dm_Hospital_TableName = "DM_HEALTH_CHECK_CENTER";
	}
}
