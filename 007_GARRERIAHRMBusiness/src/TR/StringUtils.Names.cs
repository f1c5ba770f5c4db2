// The check that Job_Planning.cs calls as StringUtils.IsNotNull(value, emptyValue).
namespace GARRERIA.HRMBusiness.TR
{
	internal static class StringUtils
	{
		/// <summary>The value is set: neither null nor equal to the given empty value.</summary>
		internal static bool IsNotNull(string value, string emptyValue)
		{
			return value != null && !string.Equals(value, emptyValue);
		}
	}
}
