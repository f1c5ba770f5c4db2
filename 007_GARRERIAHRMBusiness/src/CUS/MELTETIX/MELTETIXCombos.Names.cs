// Names that MELTETIX_Service_Bill_Payment.cs read as MELTETIXCombos.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class MELTETIXCombos
	{
		public const string MELTETIX_CUSTOMER = "MELTETIX_CUSTOMER";
		public const string MELTETIX_PAY_BY = "MELTETIX_PAY_BY";
		public const string MELTETIX_SERVICE_BILL = "MELTETIX_SERVICE_BILL";
		public const string MELTETIX_TIMES = "MELTETIX_TIMES";
		public const string STATUS = "STATUS";
	}
}
