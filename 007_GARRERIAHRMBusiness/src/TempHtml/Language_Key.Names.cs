// Names that Rpt_Email_Reset_Password.cs read as Language_Key.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Language_Key
	{
		public const string _FORGET_VIEW_ = "_FORGET_VIEW_";
	}
}
