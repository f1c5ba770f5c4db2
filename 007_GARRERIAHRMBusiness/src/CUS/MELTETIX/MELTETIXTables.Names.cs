// Names that MELTETIX_Service_Bill_Payment.cs read as MELTETIXTables.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class MELTETIXTables
	{
		public const string SERVICE_BILL = "SERVICE_BILL";
		public const string SERVICE_BILL_PAYMENT = "SERVICE_BILL_PAYMENT";
	}
}
