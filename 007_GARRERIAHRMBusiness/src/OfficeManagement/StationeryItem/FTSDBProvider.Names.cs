// Names that Ofm_Plan_Stationery.cs read as FTSDBProvider.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	internal static partial class FTSDBProvider
	{
		public static class BUILDER_ENGINE
		{
			public const string BracketsAND = "BracketsAND";
			public const string CHARWITHSPACE = "CHARWITHSPACE";
		}
	}
}
