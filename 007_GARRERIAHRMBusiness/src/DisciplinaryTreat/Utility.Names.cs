// The text step that Rpt_Dt_Rewards.cs calls as Utility.MergeStrings(parts).
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static class Utility
	{
		internal static string MergeStrings(string[] parts)
		{
			return string.Concat(parts);
		}
	}
}
