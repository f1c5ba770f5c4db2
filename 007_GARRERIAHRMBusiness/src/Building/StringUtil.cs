// The join that Hr_Building_Maintenance.cs calls as StringUtil.ConcatStrings(parts).
namespace GARRERIA.HRMBusiness.Building
{
	internal static class StringUtil
	{
		/// <summary>The parts of a statement joined in order.</summary>
		internal static string ConcatStrings(string[] parts)
		{
			return string.Concat(parts);
		}
	}
}
