// Names that Hr_Tech_Inspect_Assets.3.cs read as SettingParameter.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class SettingParameter
	{
		public const string DateFormat = "DateFormat";
		public const string MainTableName = "MainTableName";
	}
}
