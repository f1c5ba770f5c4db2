using System;

namespace GARRERIA.HRMBusiness.CDM
{
	/// <summary>
	/// Value helpers the CDM classes read as GARRERIAUtils.X.
	/// </summary>
	internal static class GARRERIAUtils
	{
		/// <summary>
		/// "1" or "true" (any case) is true; anything else is false.
		/// </summary>
		internal static bool CBool(string value)
		{
			bool parsed;
			return value == "1" || (bool.TryParse(value, out parsed) && parsed);
		}

		internal static bool CBool(int value)
		{
			return value != 0;
		}

		/// <summary>
		/// The decimal equals the other value read as a decimal ("0" reads as 0).
		/// </summary>
		internal static bool Equal(decimal value, object other)
		{
			return value == Convert.ToDecimal(other, System.Globalization.CultureInfo.InvariantCulture);
		}

		internal static bool StringCompare(string first, string second)
		{
			return string.Equals(first, second);
		}
	}
}
