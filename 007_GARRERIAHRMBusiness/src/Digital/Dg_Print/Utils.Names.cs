using System;

// The step that Rpt_Training_Test.cs calls as Utils.Rounding(score): the score as the rounded whole number.
namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
	internal static class Utils
	{
		internal static int Rounding(decimal value)
		{
			return (int)Math.Round(value, MidpointRounding.AwayFromZero);
		}
	}
}
