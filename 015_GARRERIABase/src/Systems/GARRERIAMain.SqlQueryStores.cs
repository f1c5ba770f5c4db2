namespace GARRERIA.Base.Systems
{
	public partial class GARRERIAMain
	{
		[System.NonSerialized]
		VirtualSQLCollection _virtualSQLCollection;

		/// <summary>The statements of the grid band settings (CastHelpers.GridBandConfigTable).</summary>
		internal VirtualSQLCollection VirtualSQLCollection
		{
			get
			{
				if (_virtualSQLCollection == null)
					_virtualSQLCollection = new VirtualSQLCollection();
				return _virtualSQLCollection;
			}
		}

		[System.NonSerialized]
		SqlQueryDictionary _rs;

		/// <summary>The query store Sys_Group_Manager reads its statements from (GetQueryDictionary).</summary>
		internal SqlQueryDictionary RS
		{
			get
			{
				if (_rs == null)
					_rs = new SqlQueryDictionary();
				return _rs;
			}
		}
	}

	/// <summary>
	/// The store of SQL statements by store name and query name (Sys_Group_Manager: "Sql_Business",
	/// "GetArrayEmployeeID" ...), with the values the caller hands in for the statement. The store is
	/// not in the source tree and this class holds none of it: a statement reads as empty, as the
	/// other query stores of the tree do (015 App/Input Hidden007_misc.cs).
	/// </summary>
	internal class SqlQueryDictionary
	{
		internal string GetQueryDictionary(string storeName, string queryName, params string[] values)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Statements GridBandConfigTable runs, as its callers use them: load_grid_band_config is
	/// formatted with the table and the band id column and takes the band id as @Value_Id;
	/// load_grid_column_by_band_id takes the band id and key under their column names and gives
	/// the captions.
	/// </summary>
	internal class VirtualSQLCollection
	{
		internal readonly string load_grid_band_config = "SELECT * FROM {0} WHERE {1} = @Value_Id";
		internal readonly string load_grid_column_by_band_id = "SELECT Caption FROM grid_band_config WHERE Id_band = @Id_band AND [Key] = @Key";
	}
}
