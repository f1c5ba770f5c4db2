// The text step that Rpt_Assets_Purchase.cs and Rpt_Assets_Purchase_Reposne.cs call as
// GARRERIAUtils.ExtendString(text, value, separator): the text extended by the value after the separator.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class GARRERIAUtils
	{
		internal static string ExtendString(string text, string value, string separator)
		{
			return string.Concat(text, separator, value);
		}
	}
}
