// Names that MELTETIX_Customer_Card_Reward.cs read as LibQueryNewHR.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class LibQueryNewHR
	{
		public const string CAPTAIN_AUDIT_GET_EMPTY_SELECT = "CAPTAIN_AUDIT_GET_EMPTY_SELECT";
		public const string MELTETIX_CUSTOMER_CARD_REWARD_SELECT = "MELTETIX_CUSTOMER_CARD_REWARD_SELECT";
		public const string MELTETIX_CUSTOMER_CARD_REWARD_SELECT_BY_FRKEY = "MELTETIX_CUSTOMER_CARD_REWARD_SELECT_BY_FRKEY";
	}
}
