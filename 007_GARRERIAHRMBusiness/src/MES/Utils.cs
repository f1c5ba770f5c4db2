namespace GARRERIA.HRMBusiness.MES
{
	/// <summary>
	/// Helpers the MES classes read as Utils.X.
	/// </summary>
	internal static class Utils
	{
		/// <summary>
		/// The value is set: neither empty nor equal to the given empty value.
		/// </summary>
		internal static bool IsHasValue(string value, string emptyValue)
		{
			return !string.IsNullOrEmpty(value) && !string.Equals(value, emptyValue);
		}

		internal static string ConcatSqlWhere(params string[] values)
		{
			return string.Concat(values);
		}

		internal static string FormatSqlWhere(string[] values)
		{
			return string.Concat(values);
		}

		internal static string[] CreateStringArray(int length)
		{
			return new string[length];
		}
	}
}
