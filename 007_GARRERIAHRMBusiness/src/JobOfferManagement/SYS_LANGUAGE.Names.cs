// Names that Error_Log.cs read as SYS_LANGUAGE.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class SYS_LANGUAGE
	{
		public const int VN = 0;
	}
}
