// Names that Rpt_Email_Reset_Password.cs read as PAGE.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class PAGE
	{
		public const string _FORGET_VIEW_ = "_FORGET_VIEW_";
	}
}
