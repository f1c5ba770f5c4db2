namespace GARRERIA.Base.Business
{
	/// <summary>
	/// Names of the e-mail configuration table, each the name it states.
	/// </summary>
	public static partial class GARRERIAMaster_Config
	{
		public const string _Content = "Content";
		public const string _TableName = "TableName";
	}

	/// <summary>
	/// Table names of the report list.
	/// </summary>
	public static partial class CommonDataSet
	{
		public const string SYS_REPORT_ACCESS_TABLE = "SYS_REPORT_ACCESS_TABLE";
	}

	/// <summary>
	/// Menu ids of the report list, each its own name.
	/// </summary>
	public static partial class GARRERIAMenu
	{
		public const string MENU_ONLYVALUE = "MENU_ONLYVALUE";
	}
}
