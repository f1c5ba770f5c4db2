// Table and column names of the mail settings that FrmDm_Company_EditDetail reads as Emlthcfg.X
// (the settings list it opens and the SMTP column it copies); each constant is the name it stands for.
namespace GARRERIA.ShareUI.HRM
{
	internal static class Emlthcfg
	{
		public const string EMLTHSETCTY = "EMLTHSETCTY";
		public const string EMLTHSMTP = "EMLTHSMTP";
	}
}
