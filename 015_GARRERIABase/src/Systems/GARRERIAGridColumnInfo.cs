/*
 * Holds per-column grid settings: width, enabled state, visibility and display order, required and
 * filter flags, fixed position, summary options and caption.
 */
using System;

namespace GARRERIA.Base.Systems
{
	public class GARRERIAGridColumnInfo
	{
		public int Width;
		public bool Enabled;
		public bool Visible;
		public int VisibleIndex;
		public bool Require;
		public bool Filtered;
		public bool FixColumn;
		public bool IsSum;
		public string SumType; // SUM or COUNT
		public string SumFormat;
		public string DisplayName;
		/// <summary>
		/// Copies each argument into the matching public field without checks; every field stays
		/// writable afterwards.
		/// </summary>
		public GARRERIAGridColumnInfo(int width,	bool enabled,bool visible, int visibleindex,bool require,bool filtered, bool fixcolumn,
									bool issum, String sumtype, String sumformat, string displayname)
		{
			Width = width;
			Enabled = enabled;
			Visible = visible;
			VisibleIndex = visibleindex;
			Require = require;
			Filtered = filtered;
			FixColumn = fixcolumn;
			IsSum = issum;
			SumType = sumtype;
			SumFormat = sumformat;
			DisplayName = displayname;
		}
	}
}
