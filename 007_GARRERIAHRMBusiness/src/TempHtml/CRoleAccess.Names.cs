// Names that Rpt_Email_Reset_Password.cs read as CRoleAccess.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class CRoleAccess
	{
		public const string _fcnb_input2 = "_fcnb_input2";
	}
}
