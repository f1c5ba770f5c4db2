// System-variable ids that FrmDm_Pr_Detail_Sync_List reads as PublicVars.X (the addresses it loads
// the synchronised lists from); each constant is the id it stands for.
namespace GARRERIA.ShareUI.Acc
{
	internal static class PublicVars
	{
		public const string SystemVar_LinkDMDongBoDmlJson = "SystemVar_LinkDMDongBoDmlJson";
		public const string SystemVar_LinkDMDongBoDmlXML = "SystemVar_LinkDMDongBoDmlXML";
	}
}
