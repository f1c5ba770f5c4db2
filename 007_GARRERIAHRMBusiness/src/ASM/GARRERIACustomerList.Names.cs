// Names that As_Assets.cs read as GARRERIACustomerList.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIACustomerList
	{
		public const int EvroRio = 0;
	}
}
