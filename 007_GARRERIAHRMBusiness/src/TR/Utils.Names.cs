// Steps that Dm_Ceiling_Project.cs calls as Utils.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static class Utils
	{
		/// <summary>The value is set: neither empty nor equal to the given empty value.</summary>
		internal static bool CheckNull(string value, string emptyValue)
		{
			return !string.IsNullOrEmpty(value) && !string.Equals(value, emptyValue);
		}

		/// <summary>sql with what follows word (its WHERE part) replaced by condition; without word, word and condition are appended.</summary>
		internal static string ReplaceBetween(string sql, string word, string condition)
		{
			int index = sql.IndexOf(word, System.StringComparison.OrdinalIgnoreCase);
			return index < 0 ? string.Concat(sql, " ", word, " ", condition) : string.Concat(sql.Substring(0, index + word.Length), " ", condition);
		}
	}
}
