// Names that Rpt_Dg_Import_Book.cs read as msgs.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class msgs
	{
		public const string REP_LABEL_DATE = "REP_LABEL_DATE";
		public const string REP_LABEL_MONTH = "REP_LABEL_MONTH";
		public const string REP_LABEL_YEAR = "REP_LABEL_YEAR";
	}
}
