namespace GARRERIA.Base.Utilities
{
	public static partial class Constants
	{
		// System variables that count cache versions (FrmCache raises them by one), each the
		// name it states.
		public const string CacheSystemValue = "CacheSystemValue";
		public const string CacheMenu = "CacheMenu";
		public const string CacheData = "CacheData";
		public const string CacheVisit = "CacheVisit";
	}
}
