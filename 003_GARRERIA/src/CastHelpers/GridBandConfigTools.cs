namespace CastHelpers
{
	/// <summary>
	/// The values a new grid band gets. They are not in the source tree (empty).
	/// </summary>
	internal static class GridBandConfigTools
	{
		public static readonly string Background = string.Empty;
		public static readonly string Font_Family = string.Empty;
		public static readonly string Font_Size = string.Empty;
		public static readonly string Font_Style = string.Empty;
		public static readonly string Sort_Order = string.Empty;
	}
}
