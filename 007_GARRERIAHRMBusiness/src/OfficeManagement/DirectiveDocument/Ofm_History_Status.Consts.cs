// Members that Ofm_History_Status reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	public partial class Ofm_History_Status
	{
		public const string IS_DEBUG = "IS_DEBUG";
	}
}
