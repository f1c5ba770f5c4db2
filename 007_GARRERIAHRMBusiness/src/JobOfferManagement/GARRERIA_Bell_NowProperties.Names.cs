// Names that Job_Transaction.UpdateGlobalBellWhenUpdateTran.cs read as GARRERIA_Bell_NowProperties.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GARRERIA_Bell_NowProperties
	{
		public const string ADR_CC = "ADR_CC";
		public const string ASSIGN_DATE = "ASSIGN_DATE";
		public const string ASSIGN_EMP = "ASSIGN_EMP";
		public const string CONTENT = "CONTENT";
		public const string MINI_AVATAR = "MINI_AVATAR";
		public const string REF_NOTIFY_ITEM_ID = "REF_NOTIFY_ITEM_ID";
		public const string URL_ACTION = "URL_ACTION";
	}
}
