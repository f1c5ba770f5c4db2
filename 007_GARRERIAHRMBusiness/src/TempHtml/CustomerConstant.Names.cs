// Names that Rpt_Email_Contract_Appendix_Extension.html.cs read as CustomerConstant.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class CustomerConstant
	{
		public const int ETS = 0;
	}
}
