using System;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
	public partial class Hr_Assets_Transfer_V3
	{
		/// <summary>
		/// The class reads its packed texts as GetValue.Text(n); the payload is not in the source
		/// tree, so a text reads as empty. The other members join, compare and convert the values.
		/// </summary>
		private new static class GetValue
		{
			internal static string Text(int index)
			{
				return string.Empty;
			}

			internal static string Formatting(params string[] values)
			{
				return string.Concat(values);
			}

			internal static bool CompareText(string first, string second)
			{
				return string.Equals(first, second);
			}

			internal static bool ToBool(object value)
			{
				bool parsed;
				return value != null && bool.TryParse(value.ToString(), out parsed) && parsed;
			}
		}
	}
}
