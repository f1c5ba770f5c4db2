// Names that MELTETIX_Service_Bill_Payment.cs read as GARRERIAParameters.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class GARRERIAParameters
	{
		public const string STATUS_DATE = "STATUS_DATE";
	}
}
