// Members that Dg_Plan_Source_Detail reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Digital
{
	public partial class Dg_Plan_Source_Detail
	{
		public const string OrganizationIdKey = "OrganizationIdKey";
	}
}
