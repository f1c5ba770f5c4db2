// Names that MELTETIX_Customer_Card.cs read as MELTETIX_STATUS.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class MELTETIX_STATUS
	{
		public const string P_MELTETIX_STATUS = "P_MELTETIX_STATUS";
	}
}
