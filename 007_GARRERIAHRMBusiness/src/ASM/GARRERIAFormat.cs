namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	/// Arithmetic on amounts the depreciation code reads as GARRERIAFormat.X.
	/// </summary>
	internal static class GARRERIAFormat
	{
		internal static decimal Multi(decimal first, decimal second)
		{
			return first * second;
		}

		internal static decimal Minus(decimal first, decimal second)
		{
			return first - second;
		}

		internal static bool IsSameAs(decimal first, decimal second)
		{
			return first == second;
		}
	}
}
