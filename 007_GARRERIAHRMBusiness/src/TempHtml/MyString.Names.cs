// Names that Rpt_BillingIntruction.cs read as MyString.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class MyString
	{
		public const string Empty = "";
	}
}
