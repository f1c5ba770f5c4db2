using System;

namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
	/// <summary>
	/// Text helpers the print classes read as sUtils.X and SQLString.X: joining the pieces of the
	/// HTML they build, comparing a parameter name or a value read from the database.
	/// </summary>
	internal static class sUtils
	{
		internal static bool IsCompare(string first, string second)
		{
			return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
		}

		internal static string Concat(params string[] values)
		{
			return string.Concat(values);
		}
	}

	internal static class SQLString
	{
		/// <summary>
		/// Compares as the database does: without regard to case.
		/// </summary>
		internal static bool IsDbStringEqual(string first, string second)
		{
			return string.Equals(first, second, StringComparison.OrdinalIgnoreCase);
		}

		internal static string Commacat(string first, string second)
		{
			return string.Concat(first, second);
		}

		internal static string Wrcat(params string[] values)
		{
			return string.Concat(values);
		}

		internal static string[] ArrayCreate(int length)
		{
			return new string[length];
		}
	}
}
