// Text steps that As_Assets_Position_Map.cs and As_Assets_Repair_Price.cs call as SharedFunctions.X / Util.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class SharedFunctions
	{
		internal static string FormatString(string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}

	internal static class Util
	{
		/// <summary>The lines joined by separator.</summary>
		internal static string ConvertListToText(string separator, params string[] lines)
		{
			return string.Join(separator, lines);
		}
	}
}
