// Members that Rpt_Email_Send_Driver reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Email_Send_Driver
	{
		public const string table_name = "Rpt_Email_Send_Driver";
	}
}
