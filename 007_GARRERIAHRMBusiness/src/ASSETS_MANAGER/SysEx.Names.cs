// Names that Hr_Tech_Inspect_Assets.GetAssetByInputMonth.cs read as SysEx.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SysEx
	{
		public const string CodeTemplate = "CodeTemplate";
		public const string CodeTemplate1 = "CodeTemplate1";
		public const string CodeTemplate2 = "CodeTemplate2";
		public const string CodeTemplate3 = "CodeTemplate3";
		public const string CodeTemplate4 = "CodeTemplate4";
		public const string FilterBlock = "FilterBlock";
		public const string FilterGroup = "FilterGroup";
		public const string FilterRoom = "FilterRoom";
		public const string FilterStatus = "FilterStatus";
		public const string FilterType = "FilterType";
	}
}
