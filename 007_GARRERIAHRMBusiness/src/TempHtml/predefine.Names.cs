// Names that Rpt_Email_EContract_Extension.cs read as predefine.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class predefine
	{
		public static class CustomerList
		{
			public const int VALNENO = 0;
		}
	}
}
