// Members that Ofm_Equipment_Provide reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Equipment_Provide
	{
		public const string MustCheckOrganization = "MustCheckOrganization";
	}
}
