// Names that TemplateHtm.cs read as UtilityData.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class UtilityData
	{
		public static class SYS
		{
			public const string USP_SYS_TEMPLATES_HISOTRY_R_BYWEB = "USP_SYS_TEMPLATES_HISOTRY_R_BYWEB";
		}
	}
}
