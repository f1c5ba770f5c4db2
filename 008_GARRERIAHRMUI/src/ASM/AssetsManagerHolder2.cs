using GARRERIA.HRMBusiness.ASM;

namespace GARRERIA.HRMUI.ASM
{
	/// <summary>
	/// A typed empty value, as the holders of Resources/HiddenResources.cs: FrmHr_Maintenance_Assets_Listing
	/// sets its disposed manager variable to it, so the variable holds no manager afterwards.
	/// </summary>
	internal static class AssetsManagerHolder2
	{
		internal static Hr_Maintenance_Assets_Manager AssetsManager { get { return null; } }
	}
}
