// The step that Ofm_Emp_Out_Info_Detail.cs calls on its statement as sql.StringAppend(separator, clause).
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static class SqlTextExtensions
	{
		/// <summary>The text followed by the parts, in order.</summary>
		internal static string StringAppend(this string sql, params string[] parts)
		{
			return string.Concat(sql, string.Concat(parts));
		}
	}
}
