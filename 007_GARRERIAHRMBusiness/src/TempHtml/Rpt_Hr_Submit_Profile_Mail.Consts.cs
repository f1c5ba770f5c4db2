// Members that Rpt_Hr_Submit_Profile_Mail reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Hr_Submit_Profile_Mail
	{
		public const string Sel_Proc = "Sel_Proc";
	}
}
