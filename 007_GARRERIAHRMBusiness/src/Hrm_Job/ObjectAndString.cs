using System;

namespace GARRERIA.HRMBusiness
{
	/// <summary>
	/// Conversions of row and setting values that the business classes read as ObjectAndString.X:
	/// an empty value (null or DBNull) gives the empty text, zero or false.
	/// </summary>
	internal static partial class ObjectAndString
	{
		internal static string ObjectToString(object value)
		{
			return value == null || value == DBNull.Value ? string.Empty : value.ToString();
		}

		internal static decimal ObjectToDecimal(object value)
		{
			decimal result;
			return decimal.TryParse(ObjectToString(value), out result) ? result : decimal.Zero;
		}

		internal static bool ObjectToBool(object value)
		{
			string trimmedText = ObjectToString(value).Trim();
			bool parsedBool;
			if (bool.TryParse(trimmedText, out parsedBool))
			{
				return parsedBool;
			}
			decimal number;
			return decimal.TryParse(trimmedText, out number) && number != decimal.Zero;
		}
	}
}
