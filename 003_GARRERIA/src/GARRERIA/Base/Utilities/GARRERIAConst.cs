namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// Table names and resource ids of the user and Excel template screens, each the name it states.
	/// </summary>
	public static partial class GARRERIAConst
	{
		public const string MessError_GARRERIAResourceName = "MessError_GARRERIAResourceName";
		public const string Sys_Excel_Template_Col_ID = "ID";
		public const string Sys_Excel_Template_TableName = "SYS_EXCEL_TEMPLATE";
		public static class TableName
		{
			public const string TableManagerNameEVO = "TableManagerNameEVO";
			public const string User = "SEC_USER";
		}
	}
}
