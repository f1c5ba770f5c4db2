// Names that Rq_Advance_Payment.cs read as OMCApplication.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class OMCApplication
	{
		public const string OMCCatalog = "OMCCatalog";
	}
}
