// Names that Hr_Building_Provider_Detail.cs read as Hr_Building_Provider_Manager.X.Y.
namespace GARRERIA.HRMBusiness.Building
{
	public partial class Hr_Building_Provider_Manager
	{
		public const string colpr_key = "colpr_key";
	}
}
