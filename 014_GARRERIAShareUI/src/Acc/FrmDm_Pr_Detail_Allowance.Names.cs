// Names that FrmDm_Pr_Detail_Allowance_List and FrmDm_Pr_Detail_Allowance_EditList read through
// these classes: the table (DbTableName), its columns (IDbDictionary, FIELD_ prefix), the lookup
// list of allowances (ReferenceItemSC) and the condition marker (Crypto) are the names they stand
// for; the column flags (ColumnInfo, pnTextFooter) are off and D_2D is two decimal places.
namespace GARRERIA.ShareUI.Acc
{
	internal static class DbTableName
	{
		public const string DM_PR_DETAIL_ALLOWANCE = "Dm_Pr_Detail_Allowance";
	}

	internal static class IDbDictionary
	{
		public const string FIELD_CUNDOFLAG_DATE = "CUNDOFLAG_DATE";
		public const string FIELD_FINDEXID = "FINDEXID";
		public const string FIELD_FORDERING = "FORDERING";
	}

	internal static class Crypto
	{
		public const string csIDReferenceListNull = "csIDReferenceListNull";
	}

	internal static class ColumnInfo
	{
		public const bool EnableFilter = false;
		public const bool Visible = false;
	}

	internal static class GridColumnInfo
	{
		public const int D_2D = 2;
	}

	internal static class pnTextFooter
	{
		public const bool Enable = false;
	}
}

namespace GARRERIA.Base.Classes
{
	internal static class ReferenceItemSC
	{
		public const string ALLOWANCE_ID = "ALLOWANCE_ID";
	}
}
