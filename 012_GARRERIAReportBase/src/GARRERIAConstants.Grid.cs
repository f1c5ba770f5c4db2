namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The grids' column settings the report forms use: shown or hidden, widths, and the menu id
	/// that names a form's saved layout.
	/// </summary>
	public static partial class GARRERIAConstants
	{
		public static class GridVisible
		{
			public const string TRUE = "True";
			public const string FALSE = "False";
		}

		public static class GridWidth
		{
			public const int C_NO = 40;
			public const int C_ACMASTERID = 80;
			public const int C_AMOUNT = 100;
			public const int C_CONSTAMOUNT = 100;
		}

		public enum eMenuID
		{
			Report_Formula = 1
		}
	}
}
