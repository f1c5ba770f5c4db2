// Names that As_Asset_Dep_Info.cs read as Asset_Dep_Constant.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Asset_Dep_Constant
	{
		public const int ONDAY = 0;
	}
}
