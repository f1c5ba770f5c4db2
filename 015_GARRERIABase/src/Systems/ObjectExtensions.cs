using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Conversions the forms call on the values they read (configuration values, cells).
	/// </summary>
	public static class ObjectExtensions
	{
		/// <summary>False for null, DBNull and empty text; true for true, a non-zero number, "true", "1" and "y".</summary>
		public static bool ToBool(this object value)
		{
			if (value == null || value == DBNull.Value) return false;
			if (value is bool) return (bool)value;
			if (value is IConvertible && !(value is string) && !(value is DateTime) && !(value is char)) return Convert.ToDecimal(value) != 0;
			string trimmedText = value.ToString().Trim();
			return trimmedText == "1" || string.Equals(trimmedText, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(trimmedText, "y", StringComparison.OrdinalIgnoreCase);
		}
	}
}
