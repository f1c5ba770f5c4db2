// Text checks that Dm_Recruitment_Group.cs calls as StringBusinessRules.IsNullOrEmpty(value, emptyValue)
// and Hr_Candidate_Benefit.cs as text.SafeTrim().
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static class StringBusinessRules
	{
		/// <summary>The value is empty or equal to the given empty value.</summary>
		internal static bool IsNullOrEmpty(string value, string emptyValue)
		{
			return string.IsNullOrEmpty(value) || string.Equals(value, emptyValue);
		}

		/// <summary>The text trimmed; null reads as empty.</summary>
		internal static string SafeTrim(this string value)
		{
			return value == null ? string.Empty : value.Trim();
		}
	}
}
