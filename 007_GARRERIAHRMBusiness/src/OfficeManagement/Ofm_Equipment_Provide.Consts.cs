// Members that Ofm_Equipment_Provide reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Equipment_Provide
	{
		/// <summary>The table (LoadDataByID selects from it).</summary>
		public const string TABLE_NAME = "Ofm_Equipment_Provide";
		/// <summary>The flag the first constructor passes to the base (nodanhmuc).</summary>
		public const bool MustCheckOrganization = false;
	}
}
