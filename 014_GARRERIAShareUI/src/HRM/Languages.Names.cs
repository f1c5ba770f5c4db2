// Names that the HRM forms read as Languages.X (the table FrmDm_Extremely_Heavy_Work_List opens)
// and SysLanguage.X (whether the interface runs in English).
using System.Threading;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.HRM
{
	internal static class Languages
	{
		public const string Dm_Extremely_Heavy_Work = "Dm_Extremely_Heavy_Work";
	}

	internal static class SysLanguage
	{
		public static bool IsEnglish
		{
			get { return Thread.CurrentThread.CurrentUICulture.Name == Language.EN; }
		}
	}
}
