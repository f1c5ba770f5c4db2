// Names that Rpt_MELTETIX_Customer_Card_Reward.cs read as FTSERPGlobal.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class FTSERPGlobal
	{
		public static class SystemVar
		{
			public const string CustomerId = "CustomerId";
			public const string CustomerName = "CustomerName";
		}
	}
}
