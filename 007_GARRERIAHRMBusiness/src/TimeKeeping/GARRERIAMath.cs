// The arithmetic helper that Hr_Plan_Stoppage.cs calls as GARRERIAMath.Div.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
	internal static class GARRERIAMath
	{
		/// <summary>The quotient of value and divisor.</summary>
		internal static decimal Div(decimal value, decimal divisor)
		{
			return value / divisor;
		}
	}
}
