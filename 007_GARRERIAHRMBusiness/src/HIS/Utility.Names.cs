// The text step that HIS_Transaction_Team.cs calls as Utility.ConcatString(parts).
namespace GARRERIA.HRMBusiness.HIS
{
	internal static class Utility
	{
		internal static string ConcatString(params string[] parts)
		{
			return string.Concat(parts);
		}
	}
}
