namespace CastHelpers
{
	/// <summary>
	/// Column names of SYS_GRID_BAND_CONFIG, each the name it states.
	/// </summary>
	public static partial class fieldsogrid_band_config
	{
		public const string Background = "Background";
		public const string Caption = "Caption";
		public const string Fixed = "Fixed";
		public const string Font_Family = "Font_Family";
		public const string Font_Size = "Font_Size";
		public const string Font_Style = "Font_Style";
		public const string Foreground = "Foreground";
		public const string Horz_Alignment = "Horz_Alignment";
		public const string Id_band = "Id_band";
		public const string Key = "Key";
		public const string Locked = "Locked";
		public const string Sort_Order = "Sort_Order";
		public const string Text_Options = "Text_Options";
		public const string Vert_Alignment = "Vert_Alignment";
		public const string Width = "Width";
		public const string Word_Wrap = "Word_Wrap";
		public const string is_expanded = "is_expanded";
	}
}
