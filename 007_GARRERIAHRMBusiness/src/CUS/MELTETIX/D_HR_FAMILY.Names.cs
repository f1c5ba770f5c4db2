// Names that MELTETIX_Customer_Card.cs read as D_HR_FAMILY.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class D_HR_FAMILY
	{
		public const string TABLENAME = "D_HR_FAMILY";
	}
}
