// Names that Hr_Assets_V2_Tmp.cs read as MyConstants.X.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static partial class MyConstants
	{
		public const string VERSION = "VERSION";
	}
}
