// Names that Rpt_Training_Test.cs read as FIELD.X.
namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
	internal static partial class FIELD
	{
		public const string COMPANY_ADDRESS = "COMPANY_ADDRESS";
		public const string COMPANY_NAME = "COMPANY_NAME";
	}
}
