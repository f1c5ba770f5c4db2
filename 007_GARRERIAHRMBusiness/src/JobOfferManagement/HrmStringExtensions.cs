namespace GARRERIA.HRMBusiness
{
	/// <summary>
	/// Text checks and joins the business classes call on strings (s.IsEquals(x), s.TryIntParse(0),
	/// s.v_ConCat(a, b), ...) and on row values (o.ToDecimal(), o.ToInt(), o.ToDateTime(), o.CStr() ...).
	/// </summary>
	internal static class HrmStringExtensions
	{
		internal static int TryIntParse(this string value, int defaultValue)
		{
			int result;
			return int.TryParse(value, out result) ? result : defaultValue;
		}

		internal static bool ObjectEquals(this string value, object other)
		{
			return string.Equals(value, other == null ? null : other.ToString());
		}

		internal static bool IsEquals(this string value, string other)
		{
			return string.Equals(value, other);
		}

		internal static bool StringIsEqual(this string value, string other)
		{
			return string.Equals(value, other);
		}

		internal static bool v_Equals(this string value, string other)
		{
			return string.Equals(value, other);
		}

		internal static bool notEquals(this string value, string other)
		{
			return !string.Equals(value, other);
		}

		internal static bool NotNullOrEmpty(this string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		internal static string v_ConCat(this string value, params string[] others)
		{
			return value + string.Concat(others);
		}

		/// <summary>
		/// Replaces the first occurrence of oldValue only.
		/// </summary>
		internal static string ReplaceFirst(this string value, string oldValue, string newValue)
		{
			int index = string.IsNullOrEmpty(oldValue) ? -1 : value.IndexOf(oldValue, System.StringComparison.Ordinal);
			return index < 0 ? value : value.Substring(0, index) + newValue + value.Substring(index + oldValue.Length);
		}
	
		internal static bool Equal(this string value, string other)
		{
			return string.Equals(value, other);
		}

		/// <summary>
		/// A row or setting value as a number; an empty value (null, DBNull, not a number) is zero.
		/// </summary>
		internal static decimal ToDecimal(this object value)
		{
			decimal result;
			return value != null && value != System.DBNull.Value && decimal.TryParse(value.ToString(), out result) ? result : decimal.Zero;
		}

		/// <summary>
		/// A row or setting value as a flag: true, "true" or a non-zero number.
		/// </summary>
		internal static bool ToBoolean(this object value)
		{
			if (value == null || value == System.DBNull.Value)
			{
				return false;
			}
			bool parsedBool;
			if (bool.TryParse(value.ToString(), out parsedBool))
			{
				return parsedBool;
			}
			decimal number;
			return decimal.TryParse(value.ToString(), out number) && number != decimal.Zero;
		}

		/// <summary>
		/// A row or setting value as a whole number; an empty value (null, DBNull, not a number) is zero.
		/// </summary>
		internal static int ToInt(this object value)
		{
			int result;
			return value != null && value != System.DBNull.Value && int.TryParse(value.ToString(), out result) ? result : 0;
		}

		/// <summary>
		/// A row value as a date; an empty value (null, DBNull) is DateTime.MinValue.
		/// </summary>
		internal static System.DateTime ToDateTime(this object value)
		{
			return value == null || value == System.DBNull.Value ? System.DateTime.MinValue : System.Convert.ToDateTime(value);
		}

		/// <summary>
		/// A row value as text; an empty value (null, DBNull) is the empty text.
		/// </summary>
		internal static string CStr(this object value)
		{
			return value == null || value == System.DBNull.Value ? string.Empty : value.ToString();
		}
	}
}
