// Names that Rpt_Email_Reset_Password.cs read as Prefix.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Prefix
	{
		public const string i_PAR_ = "i_PAR_";
	}
}
