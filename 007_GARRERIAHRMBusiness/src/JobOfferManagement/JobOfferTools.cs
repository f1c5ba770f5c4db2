// Key helpers that Job_Transaction.SycnCheck.cs, .11.cs and .16.cs call as Utils.X, GuidTool.X and
// FunctionBase.X; written from their callers.
using System;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static class Utils
	{
		/// <summary>Gives the key a new Guid.</summary>
		internal static void GeneNewGuid(ref Guid key)
		{
			key = Guid.NewGuid();
		}

		/// <summary>True when the two key texts are the same.</summary>
		internal static bool CheckSameKeys(string key1, string key2)
		{
			return string.Equals(key1, key2);
		}
	}

	internal static class GuidTool
	{
		internal static Guid NewGuid()
		{
			return Guid.NewGuid();
		}
	}

	internal static class FunctionBase
	{
		internal static Guid GetNewGUID()
		{
			return Guid.NewGuid();
		}
	}
}
