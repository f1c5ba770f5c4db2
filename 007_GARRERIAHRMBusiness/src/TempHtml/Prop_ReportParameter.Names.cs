// Names that Rpt_Email_Dg_Export_Items.cs read as Prop_ReportParameter.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Prop_ReportParameter
	{
		public const string REPORTPARAMETER = "REPORTPARAMETER";
	}
}
