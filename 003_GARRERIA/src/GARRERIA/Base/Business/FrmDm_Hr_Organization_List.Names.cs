namespace GARRERIA.Base.Business
{
	/// <summary>
	/// Column and table names and resource ids of the organisation list, each the name it states; the separator is not in the source tree (empty).
	/// </summary>
	public static partial class GARRERIAStringResources
	{
		public const string CHAR_STAR = "*";
		public const string COL_CREATED_BY_NAME = "CREATED_BY_NAME";
		public const string COL_EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string COL_FOUNDER = "FOUNDER";
		public const string COL_IS_ACTIVED = "IS_ACTIVED";
		public const string COL_IS_SELECTED = "IS_SELECTED";
		public const string COL_MANAGER_ID = "MANAGER_ID";
		public const string COL_ORGANIZATION_ADDRESS = "ORGANIZATION_ADDRESS";
		public const string COL_ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string COL_ORGANIZATION_NAME = "ORGANIZATION_NAME";
		public const string COL_ORGANIZATION_NAME_EN = "ORGANIZATION_NAME_EN";
		public const string COL_ORGANIZATION_PATH = "ORGANIZATION_PATH";
		public const string COL_ORGANIZATION_PATH_EN = "ORGANIZATION_PATH_EN";
		public const string COL_ORGANIZATION_TYPE_ID = "ORGANIZATION_TYPE_ID";
		public const string COL_PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
		public const string COL_RECORD_STATUS = "RECORD_STATUS";
		public const string COL_RECORD_STATUS_ID = "RECORD_STATUS_ID";
		public const string COL_SORT_INDEX = "SORT_INDEX";
		public const string COL_UPDATED_BY_NAME = "UPDATED_BY_NAME";
		public const string MENU_SELECT_ALL = "MENU_SELECT_ALL";
		public const string MENU_UNSELECT_ALL = "MENU_UNSELECT_ALL";
		public const string ORGANIZAITON_TITLE = "ORGANIZAITON_TITLE";
		public static readonly string STR_SEPARATOR = string.Empty;
		public const string TABLE_EMPLOYEE = "EMPLOYEE";
		public const string TABLE_RECORD_STATUS = "RECORD_STATUS";
	}
}
