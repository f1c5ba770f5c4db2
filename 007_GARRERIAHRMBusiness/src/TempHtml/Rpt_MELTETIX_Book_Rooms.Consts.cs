// Members that Rpt_MELTETIX_Book_Rooms reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_MELTETIX_Book_Rooms
	{
		public const string SqlString_SELECT = "";
	}
}
