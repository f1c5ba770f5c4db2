// String helpers that the JobOfferManagement classes call on a string by these names and that no
// class of the tree gives them in this namespace; written from their callers.
using System;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static class JobOfferStringExtensions
	{
		/// <summary>True when the text is one of the items of a comma list.</summary>
		internal static bool In(this string text, string list)
		{
			return GARRERIA.Base.Utilities.Functions.InList(text, list);
		}

		internal static bool EqualsIgnoreCase(this string text, string other)
		{
			return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
		}
	}
}
