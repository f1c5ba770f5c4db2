// The statement maker that As_Assets_Catalog_Details.cs calls as GARRERIAStringUtil.BuildCommandText(text, args).
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class GARRERIAStringUtil
	{
		/// <summary>The text with {n} filled by the arguments and the $REQUIRE mark turned into a WHERE
		/// that the conditions after it (AND ...) join.</summary>
		internal static string BuildCommandText(string text, params object[] args)
		{
			return string.Format(text, args).Replace("$REQUIRE", "WHERE 1=1");
		}
	}
}
