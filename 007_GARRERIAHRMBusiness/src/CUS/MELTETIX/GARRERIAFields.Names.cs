// Names that MELTETIX_Service_Bill_Payment.cs read as GARRERIAFields.X.
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
	internal static partial class GARRERIAFields
	{
		public const string ID = "ID";
		public const string NAME = "NAME";
	}
}
