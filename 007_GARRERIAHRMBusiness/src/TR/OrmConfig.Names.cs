// Names that Rq_Advance_Payment.cs read as OrmConfig.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class OrmConfig
	{
		public const string OMC_SHEET_CONFIG = "OMC_SHEET_CONFIG";
		public const string OMC_SHEET_CONFIG_SELECT = "OMC_SHEET_CONFIG_SELECT";
		public const string OMC_SHEET_CONFIG_TABNO = "OMC_SHEET_CONFIG_TABNO";
	}
}
