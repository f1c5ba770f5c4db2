// Table and column names that FrmDm_Position_EditDetail reads as DataInfo.X for its lookups; each
// name constant is the name it stands for.
namespace GARRERIA.ShareUI.HRM
{
	internal static class DataInfo
	{
		public const string Dm_Department = "Dm_Department";
		public const string Dm_Position = "Dm_Position";
		public const string Dm_Section = "Dm_Section";
		public const string Hr_Organization = "Hr_Organization";
		public const string NameVN = "NameVN";
		public const string Sec_Department = "Sec_Department";
		public const string Sec_Section = "Sec_Section";
		// The list the position lookup opens: the grid list.
		public const GARRERIA.Base.Controls.ListType gListDmPosition = GARRERIA.Base.Controls.ListType.GRID;
	}
}
