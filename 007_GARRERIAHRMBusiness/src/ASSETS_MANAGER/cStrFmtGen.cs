// The text join that Rpt_Assets_Maintanance_Plan.cs calls as cStrFmtGen.AddTexts(parts).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class cStrFmtGen
	{
		/// <summary>The parts joined in order (the caller puts its own separators between them).</summary>
		internal static string AddTexts(string[] parts)
		{
			return string.Concat(parts);
		}
	}
}
