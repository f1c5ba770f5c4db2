using GARRERIA.HRMBusiness.Building;

namespace GARRERIA.HRMUI.Building
{
	/// <summary>
	/// Holds the building manager the listing falls back to after it disposes its own one
	/// (FrmHr_Building_Listing): none unless one is set.
	/// </summary>
	internal static class BuildingManagerHolder
	{
		internal static Hr_Building_Manager Manager;
	}
}
