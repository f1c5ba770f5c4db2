// String helpers that the TR classes call on a string by these names; written from their callers.
namespace GARRERIA.HRMBusiness.TR
{
	internal static class TrStringExtensions
	{
		/// <summary>True when the text is one of the items of a comma list.</summary>
		internal static bool In(this string text, string list)
		{
			return GARRERIA.Base.Utilities.Functions.InList(text, list);
		}
	}
}
