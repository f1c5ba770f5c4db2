// Names that As_Asset_Warranty.cs read as GARRERIATranState.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class GARRERIATranState
	{
		public const string TRANSTATUS_NEW = "TRANSTATUS_NEW";
		public const string TRANSTATUS_PENDING = "TRANSTATUS_PENDING";
	}
}
