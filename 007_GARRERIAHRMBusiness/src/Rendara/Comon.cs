namespace GARRERIA.HRMBusiness.Rendara
{
	/// <summary>
	/// Value conversions the Rendara business classes read as Comon.X: a text that does not hold a
	/// number or a flag converts to zero or false.
	/// </summary>
	internal static class Comon
	{
		internal static int ToInt32(object value)
		{
			int result;
			return value != null && int.TryParse(value.ToString(), out result) ? result : 0;
		}

		internal static double ToDouble(object value)
		{
			double result;
			return value != null && double.TryParse(value.ToString(), out result) ? result : 0d;
		}

		internal static bool ToBool(object value)
		{
			bool result;
			return value != null && bool.TryParse(value.ToString(), out result) && result;
		}
	}
}
