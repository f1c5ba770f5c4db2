// Names that Hr_Tech_Inspect_Assets.GetAssetByInputMonth.cs read as SettingParameter.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SettingParameter
	{
		public const string DateFormat = "DateFormat";
		public const string MainTableName = "MainTableName";
	}
}
