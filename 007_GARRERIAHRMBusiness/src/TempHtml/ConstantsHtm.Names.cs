// Names that Rpt_MELTETIX_Service_Other.cs read as ConstantsHtm.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class ConstantsHtm
	{
		public const string Rpt_MELTETIX_Service_Other = "Rpt_MELTETIX_Service_Other";
		public const string TABLE_NAME = "ConstantsHtm";
	}
}
