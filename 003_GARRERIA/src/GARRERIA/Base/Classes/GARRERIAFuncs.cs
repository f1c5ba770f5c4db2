namespace GARRERIA.Base.Classes
{
	/// <summary>
	/// Report parameter names and message ids of the permission report, each its own name.
	/// </summary>
	public static partial class GARRERIAFuncs
	{
		public const string LANGUAGE_12 = "LANGUAGE_12";
		public const string LANGUAGE_148 = "LANGUAGE_148";
		public const string LANGUAGE_191 = "LANGUAGE_191";
		public const string PARAM_DATE_END = "PARAM_DATE_END";
		public const string PARAM_DATE_START = "PARAM_DATE_START";
		public const string PARAM_GROUPS = "PARAM_GROUPS";
		public const string PARAM_LANGUAGE = "PARAM_LANGUAGE";
	}
}
