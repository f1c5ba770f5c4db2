// Names that Hr_Assets.cs read as SecurityObjectCollection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class SecurityObjectCollection
	{
		public const string HR_ASSETS_CODE = "HR_ASSETS_CODE";
	}
}
