namespace GARRERIA.HRMBusiness.MES
{
	/// <summary>
	/// Joins the pieces of the texts the MES classes build (ms.cas / ms.cass).
	/// </summary>
	internal static class ms
	{
		internal static string cas(params string[] values)
		{
			return string.Concat(values);
		}

		internal static string ca(params string[] values)
		{
			return string.Concat(values);
		}

		internal static bool e(string first, string second)
		{
			return string.Equals(first, second);
		}

		internal static string cass(string first, string second)
		{
			return string.Concat(first, second);
		}
	}
}
