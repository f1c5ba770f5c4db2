using System;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	/// <summary>
	/// Text helpers the asset classes read as GARRERIAStringUtil.X: joining the pieces of a filter
	/// and reading a row value as text.
	/// </summary>
	internal static class GARRERIAStringUtil
	{
		internal static string ConcatFilter(params string[] values)
		{
			return string.Concat(values);
		}

		internal static string Null2Str(object value)
		{
			return value == null || value == DBNull.Value ? string.Empty : value.ToString();
		}
	}
}
