// The message id that Asm_AssetTransaction_Type_List.cs builds as CmStr.Str_Format(prefix, code).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class CmStr
	{
		internal static string Str_Format(string prefix, string code)
		{
			return string.Concat(prefix, code);
		}
	}
}
