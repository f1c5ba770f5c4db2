namespace GARRERIA.ShareUI.Common
{
	/// <summary>
	/// The slots of the SqlClient connection string FrmRestore joins, in the order they are joined.
	/// </summary>
	public enum StringDatabasePath
	{
		dataSource,
		setDataSource,
		initialCatalog,
		setInitialCatalog,
		userID,
		setUserID,
		password,
		setPassword
	}

	/// <summary>
	/// The slots of the OLE DB connection string FrmRestore joins, in the order they are joined.
	/// </summary>
	public enum StringOfAdvanceConnection
	{
		sourceOfProvider,
		dataSource,
		setDataSource,
		initialCatalog,
		setInitialCatalog,
		persistSecure,
		setUserID,
		password,
		setPassword
	}
}
