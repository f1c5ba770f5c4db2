// Names that MELTETIX_Customer_Card.cs read as MELTETIX_RESULT.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class MELTETIX_RESULT
	{
		public const string TableName = "MELTETIX_RESULT";
	}
}
