// Names that As_Assets.cs read as FTSDMList.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class FTSDMList
	{
		public const string TAB_Organization = "TAB_Organization";
	}
}
