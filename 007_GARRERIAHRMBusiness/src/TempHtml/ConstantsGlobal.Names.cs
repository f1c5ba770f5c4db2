// Names that Rpt_MELTETIX_Service_Other.cs read as ConstantsGlobal.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class ConstantsGlobal
	{
		public const string COMPANY_CODE = "COMPANY_CODE";
		public const string TABLE_SOURCE = "TABLE_SOURCE";
	}
}
