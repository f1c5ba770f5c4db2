namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Builds the plain SQL texts that load a table (Sys_Report_Total_Config appends its own
	/// Where to them).
	/// </summary>
	public class QueryManager
	{
		/// <summary>The text that reads every column and row of table: "Select * From table ".</summary>
		internal string GetSqlLoadAll(string verb, string table)
		{
			return verb + " * From " + table + " ";
		}
	}
}
