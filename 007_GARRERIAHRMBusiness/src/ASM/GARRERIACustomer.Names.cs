// Names that As_Asset_PositionManager.cs read as GARRERIACustomer.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIACustomer
	{
		public const int Tornenia = 0;
	}
}
