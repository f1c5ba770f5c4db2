// The check that As_Asset_Rq.cs calls as Utils.IsValidValue(value, emptyValue).
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class Utils
	{
		/// <summary>The value is set: neither empty nor equal to the given empty value.</summary>
		internal static bool IsValidValue(string value, string emptyValue)
		{
			return !string.IsNullOrEmpty(value) && !string.Equals(value, emptyValue);
		}
	}
}
