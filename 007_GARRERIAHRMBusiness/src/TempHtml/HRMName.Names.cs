// Names that Rpt_Email_Reset_Password.cs read as HRMName.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class HRMName
	{
		public const string Key_Application_One = "Key_Application_One";
	}
}
