// The query step that Bio_Purchase_Order.cs calls as GARRERIAUtils.FormatQuery(sql, condition).
namespace GARRERIA.HRMBusiness.BRATENO
{
	internal static class GARRERIAUtils
	{
		/// <summary>The query with the condition appended.</summary>
		internal static string FormatQuery(string sql, string condition)
		{
			return string.Concat(sql, condition);
		}
	}
}
