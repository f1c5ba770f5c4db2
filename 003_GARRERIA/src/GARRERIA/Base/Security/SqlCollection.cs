namespace GARRERIA.Base.Security
{
	/// <summary>
	/// SQL pieces of the organisation lists. The statements are not in the source tree: each reads empty.
	/// </summary>
	public static partial class SqlCollection
	{
		public static readonly string FILTERING_SORTING_CLAUSE = string.Empty;
		public static readonly string HR_GET_INFO_WITH_CONDITION = string.Empty;
		public static readonly string HR_GET_INFO_WITH_CONDITION_2 = string.Empty;
		public static readonly string HR_GET_INFO_WITH_CONDITION_3 = string.Empty;
		public static readonly string HR_ORGANIZATION_SELECT_INFO = string.Empty;
		public static readonly string ORGANIZATION_SELECT_INFO = string.Empty;
		public static readonly string ORGANIZATION_SORTING_CLAUSE = string.Empty;
	}
}
