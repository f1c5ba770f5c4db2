// Names that Hr_Tech_Inspect_Assets.3.cs read as Std.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Std
	{
		public const string CurrentDate = "CurrentDate";
	}
}
