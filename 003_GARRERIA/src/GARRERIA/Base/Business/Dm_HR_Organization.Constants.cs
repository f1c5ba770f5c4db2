namespace GARRERIA.Base.Business
{
	/// <summary>
	/// Table DM_HR_ORGANIZATION and its column names, as the business class reads and writes them.
	/// </summary>
	public static partial class cls_Dm_HR_Organization
	{
		public const string TableName = "DM_HR_ORGANIZATION";
		public static readonly string TableNameOfCode = string.Empty;
		public static readonly string TableNameOfRetrieveCode = string.Empty;
		public const string _CHILD_ORGANIZATION = "CHILD_ORGANIZATION";
		public const string _CREATED_DATE = "CREATED_DATE";
		public const string _CREATED_USER_ID = "CREATED_USER_ID";
		public const string _ID = "ID";
		public const string _INDEX_VIEW_RPT = "INDEX_VIEW_RPT";
		public const string _LIST_CHILD_ORGANIZATION = "LIST_CHILD_ORGANIZATION";
		public const string _LIST_INDEX_VIEW_RPT = "LIST_INDEX_VIEW_RPT";
		public const string _LIST_PARENT_ORGANIZATION = "LIST_PARENT_ORGANIZATION";
		public const string _LIST_PARENT_PR_ORGANIZATION = "LIST_PARENT_PR_ORGANIZATION";
		public const string _NOTE = "NOTE";
		public const string _ORGANIZATION_CODE = "ORGANIZATION_CODE";
		public const string _ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string _ORGANIZATION_NAME = "ORGANIZATION_NAME";
		public const string _ORGANIZATION_NAME_EN = "ORGANIZATION_NAME_EN";
		public const string _ORGANIZATION_NAME_OTHER = "ORGANIZATION_NAME_OTHER";
		public const string _ORGANIZATION_TYPE = "ORGANIZATION_TYPE";
		public const string _PARENT_ORGANIZATION_ID = "PARENT_ORGANIZATION_ID";
		public const string _PARENT_ORGANIZATION_ID_OLD = "PARENT_ORGANIZATION_ID_OLD";
		public const string _PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
		public const string _PR_ORGANIZATION_ID_OLD = "PR_ORGANIZATION_ID_OLD";
		public const string _RETRIEVE_CODE = "RETRIEVE_CODE";
		public const string _RETRIEVE_NAME = "RETRIEVE_NAME";
		public const string _STATUS = "STATUS";
		public const string _TABLE_NAME = "DM_HR_ORGANIZATION";
		public const string _UPDATED_DATE = "UPDATED_DATE";
		public const string _UPDATED_USER_ID = "UPDATED_USER_ID";
	}

	/// <summary>
	/// Table DM_ORGANIZATION and its column names, as the business class reads and writes them.
	/// </summary>
	public static partial class cls_Dm_Organization
	{
		public const string TableName = "DM_ORGANIZATION";
		public static readonly string TableNameOfCode = string.Empty;
		public static readonly string TableNameOfRetrieveCode = string.Empty;
		public const string _ORGANIZATION_NAME = "ORGANIZATION_NAME";
		public const string _RETRIEVE_CODE = "RETRIEVE_CODE";
		public static readonly char _SPLIT_CHAR;
	}

	/// <summary>
	/// Table DM_HR_JOBTITLES and its column names, as the business class reads and writes them.
	/// </summary>
	public static partial class cls_Dm_HR_JobTitles
	{
		public const string TableName = "DM_HR_JOBTITLES";
		public const string _JOB_TITLE_ID = "JOB_TITLE_ID";
		public const string _JOB_TITLE_NAME = "JOB_TITLE_NAME";
	}

	/// <summary>
	/// Table DM_PRS_REGION and its column names, as the business class reads and writes them.
	/// </summary>
	public static partial class cls_Dm_Prs_Region
	{
		public const string TableName = "DM_PRS_REGION";
		public const string _REGION_ID = "REGION_ID";
		public const string _REGION_NAME = "REGION_NAME";
	}
}
