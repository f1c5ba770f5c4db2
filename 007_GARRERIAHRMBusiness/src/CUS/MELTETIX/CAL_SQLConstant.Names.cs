// Names that MELTETIX_Customer_Card.cs read as CAL_SQLConstant.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class CAL_SQLConstant
	{
		public const string SELECT = "";
	}
}
