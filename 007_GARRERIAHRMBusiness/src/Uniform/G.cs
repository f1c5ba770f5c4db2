using System;

namespace GARRERIA.HRMBusiness.Uniform
{
	/// <summary>
	/// Small value helpers Hr_Uniform_Info reads as G.X: comparisons and arithmetic on the amounts,
	/// text checks and the date-range check.
	/// </summary>
	internal static class G
	{
		internal static bool IsNotNullOrEmpty(string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Both dates are set.
		/// </summary>
		internal static bool HasData(DateTime start, DateTime end)
		{
			return start != default(DateTime) && end != default(DateTime);
		}

		internal static bool StringNE(string first, string second)
		{
			return !string.Equals(first, second);
		}

		internal static void Zezo(ref decimal value)
		{
			value = decimal.Zero;
		}

		internal static decimal Subtract(decimal first, decimal second)
		{
			return first - second;
		}

		internal static decimal Divide(decimal first, decimal second)
		{
			return first / second;
		}

		internal static bool IsEQ(decimal first, decimal second)
		{
			return first == second;
		}

		internal static bool IsGE(decimal first, decimal second)
		{
			return first >= second;
		}
	}
}
