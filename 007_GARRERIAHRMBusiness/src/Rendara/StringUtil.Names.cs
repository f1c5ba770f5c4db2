// The text step that Mes_Product.cs calls as StringUtil.Concatenate(sql, part).
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static class StringUtil
	{
		internal static string Concatenate(string first, string second)
		{
			return string.Concat(first, " ", second);
		}
	}
}
