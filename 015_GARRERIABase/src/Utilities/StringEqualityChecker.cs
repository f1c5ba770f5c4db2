using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// String comparison the HR and report forms use for their settings and codes.
	/// </summary>
	public static class StringEqualityChecker
	{
		/// <summary>Ordinal equality (null equals null).</summary>
		public static bool AreEqual(string a, string b)
		{
			return string.Equals(a, b, StringComparison.Ordinal);
		}
	}

}
