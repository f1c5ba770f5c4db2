// Names that MELTETIX_Customer_Card.cs read as D_CH.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class D_CH
	{
	}
}
