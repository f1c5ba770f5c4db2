// The text comparison that Dm_Shift_Locker.cs calls as EPDataConverter.StrCompare(a, b).
namespace GARRERIA.HRMBusiness.VM
{
	internal static class EPDataConverter
	{
		/// <summary>The two texts are equal.</summary>
		internal static bool StrCompare(string a, string b)
		{
			return string.Equals(a, b);
		}
	}
}
