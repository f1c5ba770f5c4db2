// Text comparisons that Hr_Inv_Asset_Manager.cs calls as Strings.Equal / Strings.NotEqual.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static class Strings
	{
		internal static bool Equal(string first, string second)
		{
			return string.Equals(first, second);
		}

		internal static bool NotEqual(string first, string second)
		{
			return !string.Equals(first, second);
		}
	}
}
