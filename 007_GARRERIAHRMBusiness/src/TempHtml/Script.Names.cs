// Names that Rpt_Email_Billing_Statement.cs read as Script.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Script
	{
		public const string Rpt_Billing_Statement = "";
		public const string Rpt_Billing_Statement_Final_Statement_Note = "";
	}
}
