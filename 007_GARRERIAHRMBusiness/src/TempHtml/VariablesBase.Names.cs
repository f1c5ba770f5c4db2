// Names that Rpt_Email_Reset_Password.cs read as VariablesBase.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class VariablesBase
	{
		public const string FIN_DATE_FORMAT = "FIN_DATE_FORMAT";
	}
}
