// Text steps that JALMETEC_Dm_Reward.cs and JALMETEC_Dm_Employee_Reward.cs call as StringHelper.X.
namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
	internal static class StringHelper
	{
		internal static bool IsValid(string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		internal static string Concat(string first, string second)
		{
			return string.Concat(first, " ", second);
		}
	}
}
