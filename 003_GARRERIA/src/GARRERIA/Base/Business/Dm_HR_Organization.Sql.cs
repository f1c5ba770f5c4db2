namespace GARRERIA.Base.Business
{
	/// <summary>
	/// SQL of the organisation tree. The statements are not in the source tree: each reads empty.
	/// </summary>
	public static partial class Dm_HR_Organization_SqlInfo
	{
		public static readonly string CHECK_EXIST_CHILD_ORGANIZATION = string.Empty;
		public static readonly string GET_ALL_ID_INFO_NODE_CHILD = string.Empty;
		public static readonly string GET_ALL_ID_INFO_NODE_CHILD_CONDITION = string.Empty;
		public static readonly string GET_HR_ORGANIZATIONS_INFO = string.Empty;
		public static readonly string GET_ID_INFO_NODE_CHILD = string.Empty;
		public static readonly string GET_ORGANIZATION_ID_PARENT = string.Empty;
		public static readonly string SELECT_ALL_ID_INFO_FROM_PROCESS_LAYOUT_TABLE = string.Empty;
		public static readonly string SELECT_ALL_ID_INFO_NODE_PARENT = string.Empty;
	}
}
