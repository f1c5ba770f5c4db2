// Members that JobTran_StatusView reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class JobTran_StatusView
	{
		public const string TABLE_QUERY = "";
	}
}
