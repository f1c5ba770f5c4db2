// Names that MELTETIX_Customer_Card.cs read as O_MELTETIX_CUSTOMER_CARD.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class O_MELTETIX_CUSTOMER_CARD
	{
		public const string MASTER = "MASTER";
	}
}
