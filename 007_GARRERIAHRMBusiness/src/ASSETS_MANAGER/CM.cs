// The condition steps that Asm_Assets_Working_Logs.cs calls as CM.Statement(prefix, field, value, kind)
// (a condition to join on with CmStr.Str_Format) and CM.Statement(sql, condition).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class CM
	{
		/// <summary>" AND prefix+field = 'value'" (the caller has doubled the quotes of the value).</summary>
		internal static string Statement(string prefix, string field, string value, int kind)
		{
			return string.Concat(" AND ", prefix, field, " = '", value, "'");
		}

		/// <summary>The statement with the condition joined on by AND.</summary>
		internal static string Statement(string sql, string condition)
		{
			return string.Concat(sql, " AND ", condition);
		}
	}
}
